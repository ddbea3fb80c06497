/// <summary>
/// Tentacle piece 1 of the snake (Macka1_Take fires Verb_Macka1_Take). See Macka.
/// </summary>
[AdventureItem(AdventureItemType.Macka1)]
public class Macka1 : Macka
{
	public Macka1() : base(0) { }

	public Macka1(GameBinaryReader reader) : base(reader, 0) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Macka1_Take, AdventureState.ItemTaken)]
	public void Wzieta(StateEventArgs args)
	{
		TakeFromScene();
	}
}

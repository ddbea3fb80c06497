/// <summary>
/// Tentacle piece 2 of the snake (Macka2_Take fires Verb_Macka2_Take). See Macka.
/// </summary>
[AdventureItem(AdventureItemType.Macka2)]
public class Macka2 : Macka
{
	public Macka2() : base(1) { }

	public Macka2(GameBinaryReader reader) : base(reader, 1) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Macka2_Take, AdventureState.ItemTaken)]
	public void Wzieta(StateEventArgs args)
	{
		TakeFromScene();
	}
}

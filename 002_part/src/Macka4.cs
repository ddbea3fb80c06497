/// <summary>
/// Tentacle piece 4 of the snake (Macka4_Take fires Verb_Macka4_Take). See Macka.
/// </summary>
[AdventureItem(AdventureItemType.Macka4)]
public class Macka4 : Macka
{
	public Macka4() : base(3) { }

	public Macka4(GameBinaryReader reader) : base(reader, 3) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Macka4_Take, AdventureState.ItemTaken)]
	public void Wzieta(StateEventArgs args)
	{
		TakeFromScene();
	}
}

/// <summary>
/// Tentacle piece 9 of the snake (Macka9_Take fires Verb_Macka9_Take). See Macka.
/// </summary>
[AdventureItem(AdventureItemType.Macka9)]
public class Macka9 : Macka
{
	public Macka9() : base(8) { }

	public Macka9(GameBinaryReader reader) : base(reader, 8) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Macka9_Take, AdventureState.ItemTaken)]
	public void Wzieta(StateEventArgs args)
	{
		TakeFromScene();
	}
}

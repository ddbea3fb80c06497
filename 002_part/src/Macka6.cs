/// <summary>
/// Tentacle piece 6 of the snake (Macka6_Take fires Verb_Macka6_Take). See Macka.
/// </summary>
[AdventureItem(AdventureItemType.Macka6)]
public class Macka6 : Macka
{
	public Macka6() : base(5) { }

	public Macka6(GameBinaryReader reader) : base(reader, 5) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Macka6_Take, AdventureState.ItemTaken)]
	public void Wzieta(StateEventArgs args)
	{
		TakeFromScene();
	}
}

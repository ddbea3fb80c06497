/// <summary>
/// Tentacle piece 7 of the snake (Macka7_Take fires Verb_Macka7_Take). See Macka.
/// </summary>
[AdventureItem(AdventureItemType.Macka7)]
public class Macka7 : Macka
{
	public Macka7() : base(6) { }

	public Macka7(GameBinaryReader reader) : base(reader, 6) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Macka7_Take, AdventureState.ItemTaken)]
	public void Wzieta(StateEventArgs args)
	{
		TakeFromScene();
	}
}

/// <summary>
/// Tentacle piece 3 of the snake (Macka3_Take fires Verb_Macka3_Take). See Macka.
/// </summary>
[AdventureItem(AdventureItemType.Macka3)]
public class Macka3 : Macka
{
	public Macka3() : base(2) { }

	public Macka3(GameBinaryReader reader) : base(reader, 2) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Macka3_Take, AdventureState.ItemTaken)]
	public void Wzieta(StateEventArgs args)
	{
		TakeFromScene();
	}
}

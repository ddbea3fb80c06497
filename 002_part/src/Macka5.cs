/// <summary>
/// Tentacle piece 5 of the snake (Macka5_Take fires Verb_Macka5_Take). See Macka.
/// </summary>
[AdventureItem(AdventureItemType.Macka5)]
public class Macka5 : Macka
{
	public Macka5() : base(4) { }

	public Macka5(GameBinaryReader reader) : base(reader, 4) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Macka5_Take, AdventureState.ItemTaken)]
	public void Wzieta(StateEventArgs args)
	{
		TakeFromScene();
	}
}

/// <summary>
/// Tentacle piece 8 of the snake (Macka8_Take fires Verb_Macka8_Take). See Macka.
/// </summary>
[AdventureItem(AdventureItemType.Macka8)]
public class Macka8 : Macka
{
	public Macka8() : base(7) { }

	public Macka8(GameBinaryReader reader) : base(reader, 7) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Macka8_Take, AdventureState.ItemTaken)]
	public void Wzieta(StateEventArgs args)
	{
		TakeFromScene();
	}
}

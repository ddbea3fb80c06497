/// <summary>
/// The barrel lying in the chute (the item's own class is not here; written from the scene's
/// cutscenes): Reksio takes it (beczka_take fires Verb_BeczkaZsypTake and puts it on the bar; Pingiel comments).
/// See RupiecZsyp.
/// </summary>
[AdventureItem(AdventureItemType.BeczkaZsyp)]
public class BeczkaZsyp : RupiecZsyp
{
	public BeczkaZsyp()
		: base(AdventureItemType.BeczkaZsyp, ZsypConsts.Colliders.beczka, ZsypConsts.Cutscenes.beczka_take)
	{
	}

	public BeczkaZsyp(GameBinaryReader reader) : base(reader, ZsypConsts.Colliders.beczka, ZsypConsts.Cutscenes.beczka_take) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_BeczkaZsypTake, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		TakeFromScene();
	}
}

/// <summary>
/// The bowl lying in the chute (the item's own class is not here; written from the scene's
/// cutscenes): Reksio takes it (miska_take fires Verb_MiskaZsypTake and puts it on the bar; Reksio comments).
/// See RupiecZsyp.
/// </summary>
[AdventureItem(AdventureItemType.MiskaZsyp)]
public class MiskaZsyp : RupiecZsyp
{
	public MiskaZsyp()
		: base(AdventureItemType.MiskaZsyp, ZsypConsts.Colliders.miska, ZsypConsts.Cutscenes.miska_take)
	{
	}

	public MiskaZsyp(GameBinaryReader reader) : base(reader, ZsypConsts.Colliders.miska, ZsypConsts.Cutscenes.miska_take) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_MiskaZsypTake, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		TakeFromScene();
	}
}

/// <summary>
/// The second ski lying in the chute (the item's own class is not here; written from the scene's
/// cutscenes): Reksio takes it (narta2_take fires Verb_Narta2ZsypTake and puts it on the bar; Reksio comments).
/// See RupiecZsyp.
/// </summary>
[AdventureItem(AdventureItemType.Narta2Zsyp)]
public class Narta2Zsyp : RupiecZsyp
{
	public Narta2Zsyp()
		: base(AdventureItemType.Narta2Zsyp, ZsypConsts.Colliders.narta2, ZsypConsts.Cutscenes.narta2_take)
	{
	}

	public Narta2Zsyp(GameBinaryReader reader) : base(reader, ZsypConsts.Colliders.narta2, ZsypConsts.Cutscenes.narta2_take) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_Narta2ZsypTake, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		TakeFromScene();
	}
}

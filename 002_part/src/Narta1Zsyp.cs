/// <summary>
/// The first ski lying in the chute (the item's own class is not here; written from the scene's
/// cutscenes): Reksio takes it (narta1_take fires Verb_Narta1ZsypTake and puts it on the bar; Pingiel comments).
/// See RupiecZsyp.
/// </summary>
[AdventureItem(AdventureItemType.Narta1Zsyp)]
public class Narta1Zsyp : RupiecZsyp
{
	public Narta1Zsyp()
		: base(AdventureItemType.Narta1Zsyp, ZsypConsts.Colliders.narta1, ZsypConsts.Cutscenes.narta1_take)
	{
	}

	public Narta1Zsyp(GameBinaryReader reader) : base(reader, ZsypConsts.Colliders.narta1, ZsypConsts.Cutscenes.narta1_take) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_Narta1ZsypTake, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		TakeFromScene();
	}
}

/// <summary>
/// The washing machine lying in the chute (the item's own class is not here; written from the scene's
/// cutscenes): Reksio takes it (pralka_take fires Verb_PralkaZsypTake and puts it on the bar; Reksio comments).
/// See RupiecZsyp.
/// </summary>
[AdventureItem(AdventureItemType.PralkaZsyp)]
public class PralkaZsyp : RupiecZsyp
{
	public PralkaZsyp()
		: base(AdventureItemType.PralkaZsyp, ZsypConsts.Colliders.pralka, ZsypConsts.Cutscenes.pralka_take)
	{
	}

	public PralkaZsyp(GameBinaryReader reader) : base(reader, ZsypConsts.Colliders.pralka, ZsypConsts.Cutscenes.pralka_take) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_PralkaZsypTake, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		TakeFromScene();
	}
}

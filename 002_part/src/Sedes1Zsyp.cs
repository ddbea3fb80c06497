/// <summary>
/// The first toilet seat lying in the chute (the item's own class is not here; written from the scene's
/// cutscenes): Reksio takes it (sedes1_take fires Verb_Sedes1ZsypTake and puts it on the bar; Pingiel comments).
/// See RupiecZsyp.
/// </summary>
[AdventureItem(AdventureItemType.Sedes1Zsyp)]
public class Sedes1Zsyp : RupiecZsyp
{
	public Sedes1Zsyp()
		: base(AdventureItemType.Sedes1Zsyp, ZsypConsts.Colliders.sedes1, ZsypConsts.Cutscenes.sedes1_take)
	{
	}

	public Sedes1Zsyp(GameBinaryReader reader) : base(reader, ZsypConsts.Colliders.sedes1, ZsypConsts.Cutscenes.sedes1_take) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_Sedes1ZsypTake, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		TakeFromScene();
	}
}

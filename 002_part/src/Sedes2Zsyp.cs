/// <summary>
/// The second toilet seat lying in the chute (the item's own class is not here; written from the scene's
/// cutscenes): Reksio takes it (sedes2_take fires Verb_Sedes2ZsypTake and puts it on the bar; Reksio comments).
/// See RupiecZsyp.
/// </summary>
[AdventureItem(AdventureItemType.Sedes2Zsyp)]
public class Sedes2Zsyp : RupiecZsyp
{
	public Sedes2Zsyp()
		: base(AdventureItemType.Sedes2Zsyp, ZsypConsts.Colliders.sedes2, ZsypConsts.Cutscenes.sedes2_take)
	{
	}

	public Sedes2Zsyp(GameBinaryReader reader) : base(reader, ZsypConsts.Colliders.sedes2, ZsypConsts.Cutscenes.sedes2_take) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_Sedes2ZsypTake, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		TakeFromScene();
	}
}

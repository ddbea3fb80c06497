/// <summary>
/// The screw in front of the mayor's seat (the item's own class is not here; written from the
/// scene's cutscenes). By hand Kretes only looks at it (epizod2_srubka_use); with the screwdriver
/// he takes it (epizod2_srubka_take gives the screws, Srubki, and fires Verb_SrubkaPSB_Take), and
/// it leaves the scene.
/// See SrubkaBase.
/// </summary>
[AdventureItem(AdventureItemType.SrubkaPSB)]
public class SrubkaPSB : SrubkaBase
{
	public SrubkaPSB()
		: base(Location.PrzedSiedzibaBurmistrza, AdventureItemType.SrubkaPSB, PSBConsts.Colliders.Srubka, PSBConsts.Cutscenes.epizod2_srubka_use, PSBConsts.Cutscenes.epizod2_srubka_take)
	{
	}

	public SrubkaPSB(GameBinaryReader reader) : base(reader, PSBConsts.Colliders.Srubka, PSBConsts.Cutscenes.epizod2_srubka_use, PSBConsts.Cutscenes.epizod2_srubka_take) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_SrubkaPSB_Take, AdventureState.ItemFinished)]
	public void Wzieta(StateEventArgs args)
	{
		TakeFromScene();
	}
}

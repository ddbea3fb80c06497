/// <summary>
/// The screw in the prison wall (the item's own class is not here; written from the scene's
/// cutscenes). By hand Kretes cannot get it out (SrubkaUse); with the screwdriver he unscrews it
/// (SrubkaOdkrecam gives the screws, Srubki, and fires Verb_WiezienieSrubkaTake), and it leaves
/// the wall.
/// See SrubkaBase.
/// </summary>
[AdventureItem(AdventureItemType.WiezienieSrubki)]
public class WiezienieSrubki : SrubkaBase
{
	public WiezienieSrubki()
		: base(Location.Wiezienie, AdventureItemType.WiezienieSrubki, WiezienieConsts.Colliders.Srubka, WiezienieConsts.Cutscenes.SrubkaUse, WiezienieConsts.Cutscenes.SrubkaOdkrecam)
	{
	}

	public WiezienieSrubki(GameBinaryReader reader) : base(reader, WiezienieConsts.Colliders.Srubka, WiezienieConsts.Cutscenes.SrubkaUse, WiezienieConsts.Cutscenes.SrubkaOdkrecam) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_WiezienieSrubkaTake, AdventureState.ItemFinished)]
	public void Odkrecona(StateEventArgs args)
	{
		TakeFromScene();
	}
}

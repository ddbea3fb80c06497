/// <summary>
/// The screw at the market (the item's own class is not here; written from the scene's
/// cutscenes). By hand Kretes only looks at it (srubka_use); with the screwdriver he unscrews it
/// (srubka_odkrecam gives the screws, Srubki, and fires Verb_RynekSrubkaTake), and it leaves the
/// scene.
/// See SrubkaBase.
/// </summary>
[AdventureItem(AdventureItemType.RynekSrubki)]
public class RynekSrubki : SrubkaBase
{
	public RynekSrubki()
		: base(Location.Rynek, AdventureItemType.RynekSrubki, RynekConsts.Colliders.srubka, RynekConsts.Cutscenes.srubka_use, RynekConsts.Cutscenes.srubka_odkrecam)
	{
	}

	public RynekSrubki(GameBinaryReader reader) : base(reader, RynekConsts.Colliders.srubka, RynekConsts.Cutscenes.srubka_use, RynekConsts.Cutscenes.srubka_odkrecam) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_RynekSrubkaTake, AdventureState.ItemFinished)]
	public void Odkrecona(StateEventArgs args)
	{
		TakeFromScene();
	}
}

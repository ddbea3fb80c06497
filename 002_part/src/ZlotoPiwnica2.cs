/// <summary>
/// The gold among the junk of the second cellar (the item's own class is not here; written from the
/// scene's cutscenes): Kretes looks at it (zloto_use). See OgladanyPrzedmiotBase.
/// </summary>
[AdventureItem(AdventureItemType.ZlotoPiwnica2, AdventureState.ItemSpawned)]
public class ZlotoPiwnica2 : OgladanyPrzedmiotBase
{
	public ZlotoPiwnica2()
		: base(Location.PiwnicaKretesa2, AdventureItemType.ZlotoPiwnica2, Piwnica2Consts.Colliders.zloto, Piwnica2Consts.Cutscenes.zloto_use)
	{
	}

	public ZlotoPiwnica2(GameBinaryReader reader) : base(reader, Piwnica2Consts.Colliders.zloto, Piwnica2Consts.Cutscenes.zloto_use) { }
}

/// <summary>
/// The saucer among the junk of the second cellar (the item's own class is not here; written from
/// the scene's cutscenes): Kretes looks at it (spodek_use). See OgladanyPrzedmiotBase.
/// </summary>
[AdventureItem(AdventureItemType.SpodekPiwnica2, AdventureState.ItemSpawned)]
public class SpodekPiwnica2 : OgladanyPrzedmiotBase
{
	public SpodekPiwnica2()
		: base(Location.PiwnicaKretesa2, AdventureItemType.SpodekPiwnica2, Piwnica2Consts.Colliders.spodek, Piwnica2Consts.Cutscenes.spodek_use)
	{
	}

	public SpodekPiwnica2(GameBinaryReader reader) : base(reader, Piwnica2Consts.Colliders.spodek, Piwnica2Consts.Cutscenes.spodek_use) { }
}

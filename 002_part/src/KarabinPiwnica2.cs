/// <summary>
/// The rifle among the junk of the second cellar (the item's own class is not here; written from
/// the scene's cutscenes): Kretes looks at it (karabin_use). See OgladanyPrzedmiotBase.
/// </summary>
[AdventureItem(AdventureItemType.KarabinPiwnica2, AdventureState.ItemSpawned)]
public class KarabinPiwnica2 : OgladanyPrzedmiotBase
{
	public KarabinPiwnica2()
		: base(Location.PiwnicaKretesa2, AdventureItemType.KarabinPiwnica2, Piwnica2Consts.Colliders.karabin, Piwnica2Consts.Cutscenes.karabin_use)
	{
	}

	public KarabinPiwnica2(GameBinaryReader reader) : base(reader, Piwnica2Consts.Colliders.karabin, Piwnica2Consts.Cutscenes.karabin_use) { }
}

/// <summary>
/// The torture rack among the junk of the second cellar (the item's own class is not here; written
/// from the scene's cutscenes): Kretes looks at it (tortury_use). See OgladanyPrzedmiotBase.
/// </summary>
[AdventureItem(AdventureItemType.TorturyPiwnica2, AdventureState.ItemSpawned)]
public class TorturyPiwnica2 : OgladanyPrzedmiotBase
{
	public TorturyPiwnica2()
		: base(Location.PiwnicaKretesa2, AdventureItemType.TorturyPiwnica2, Piwnica2Consts.Colliders.tortury, Piwnica2Consts.Cutscenes.tortury_use)
	{
	}

	public TorturyPiwnica2(GameBinaryReader reader) : base(reader, Piwnica2Consts.Colliders.tortury, Piwnica2Consts.Cutscenes.tortury_use) { }
}

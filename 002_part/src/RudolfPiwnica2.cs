/// <summary>
/// Rudolf among the junk of the second cellar (the item's own class is not here; written from the
/// scene's cutscenes): Kretes looks at it (rudolf_use). See OgladanyPrzedmiotBase.
/// </summary>
[AdventureItem(AdventureItemType.RudolfPiwnica2, AdventureState.ItemSpawned)]
public class RudolfPiwnica2 : OgladanyPrzedmiotBase
{
	public RudolfPiwnica2()
		: base(Location.PiwnicaKretesa2, AdventureItemType.RudolfPiwnica2, Piwnica2Consts.Colliders.rudolf, Piwnica2Consts.Cutscenes.rudolf_use)
	{
	}

	public RudolfPiwnica2(GameBinaryReader reader) : base(reader, Piwnica2Consts.Colliders.rudolf, Piwnica2Consts.Cutscenes.rudolf_use) { }
}

/// <summary>
/// A thing at the dump (Wysypisko) that Kretes takes (Haczyk, PlakatWysypisko, Sprej,
/// ZnakWysypisko): its take cutscene fires the class's Take trigger and puts it on the bar; it
/// leaves the scene.
/// </summary>
public abstract class RzeczWysypisko : PrzedmiotDoWzieciaBase
{
	// The bar button's frame (the art's numbering is not here).
	protected RzeczWysypisko(AdventureItemType item, int itemCollider)
		: base(Location.Wysypisko, item, new int[] { 0 }, itemCollider)
	{
	}

	protected RzeczWysypisko(GameBinaryReader reader, int itemCollider)
		: base(reader, itemCollider)
	{
	}
}

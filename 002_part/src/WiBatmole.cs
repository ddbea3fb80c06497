/// <summary>
/// The bat-mole up in the prison yard (the item's own class is not here; written from the scene's
/// cutscenes): Kretes looks at it (batmole_talk1). See OgladanyPrzedmiotBase.
/// </summary>
[AdventureItem(AdventureItemType.WiBatmole, AdventureState.ItemSpawned)]
public class WiBatmole : OgladanyPrzedmiotBase
{
	public WiBatmole()
		: base(Location.Wiezienie, AdventureItemType.WiBatmole, WiezienieConsts.Colliders.batmole, WiezienieConsts.Cutscenes.batmole_talk1)
	{
	}

	public WiBatmole(GameBinaryReader reader) : base(reader, WiezienieConsts.Colliders.batmole, WiezienieConsts.Cutscenes.batmole_talk1) { }
}

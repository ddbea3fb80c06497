/// <summary>
/// The poster on the market's wall (the item's own class is not here; written from the scene's
/// cutscenes): Kretes takes it (epizod2_Plakat_talk_1 fires Verb_RynekPlakat3Take), and it leaves
/// the wall for the inventory bar.
/// See PrzedmiotOdEpizodu2.
/// </summary>
[AdventureItem(AdventureItemType.PlakatRynek)]
public class PlakatRynek : PrzedmiotOdEpizodu2
{
	// The bar button's frame (the art's numbering is not here).
	public PlakatRynek()
		: base(Location.Rynek, AdventureItemType.PlakatRynek, new int[] { 0 }, RynekConsts.Colliders.plakat1, RynekConsts.Cutscenes.epizod2_Plakat_talk_1)
	{
	}

	public PlakatRynek(GameBinaryReader reader) : base(reader, RynekConsts.Colliders.plakat1, RynekConsts.Cutscenes.epizod2_Plakat_talk_1) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_RynekPlakat3Take, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		TakeFromScene();
	}
}

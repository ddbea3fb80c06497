/// <summary>
/// The cheese poster at Sergio's stall (the item's own class is not here; written from the scene's
/// cutscenes): Kretes asks Sergio for it and takes it (epizod2_ramon_plakat_serowy_take fires
/// Verb_RynekPlakatSerowyTake), and it leaves the stall for the inventory bar.
/// See PrzedmiotOdEpizodu2.
/// </summary>
[AdventureItem(AdventureItemType.PlakatSerowy)]
public class PlakatSerowy : PrzedmiotOdEpizodu2
{
	// The bar button's frame (the art's numbering is not here).
	public PlakatSerowy()
		: base(Location.Rynek, AdventureItemType.PlakatSerowy, new int[] { 0 }, RynekConsts.Colliders.plakatSerowy, RynekConsts.Cutscenes.epizod2_ramon_plakat_serowy_take)
	{
	}

	public PlakatSerowy(GameBinaryReader reader) : base(reader, RynekConsts.Colliders.plakatSerowy, RynekConsts.Cutscenes.epizod2_ramon_plakat_serowy_take) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_RynekPlakatSerowyTake, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		TakeFromScene();
	}
}

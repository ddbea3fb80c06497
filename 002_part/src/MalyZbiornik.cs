using UnityEngine;

/// <summary>
/// The small tank of the rats' nest that feeds the shaft through the butterfly valve (the item's
/// own class is not here; written from the scene's cutscenes). It fills once both the duck and the
/// plaster are taken (the second take fires Verb_MalyZbiornikPelny); the shaft is filled from it
/// (the valve's fill cutscenes empty it into the shaft and fill it again). Nothing is clicked on it.
/// </summary>
[AdventureItem(AdventureItemType.MalyZbiornik, AdventureState.ItemSpawned)]
public class MalyZbiornik : AdventureItem
{
	public MalyZbiornik()
		: base(Location.GniazdoSzczurow, AdventureItemType.MalyZbiornik, ObjectType.Item, AdventureItemFlags.Default)
	{
	}

	public MalyZbiornik(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_MalyZbiornikPelny, AdventureState.Zbiornik_Pelen)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}
}

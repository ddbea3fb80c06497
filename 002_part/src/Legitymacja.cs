using UnityEngine;

/// <summary>
/// The ID card Kretes fishes out of the market's well (the item's own class is not here; written
/// from the cutscenes that pass it on): carried from Verb_E2_Dostalem_Legitymacje, with its bar
/// button, until it goes to Lucinda at the dump (Verb_E2_LegitymacjaTask_Done takes it off the bar);
/// the one it is given to answers, so it has no handlers of its own.
/// </summary>
[AdventureItem(AdventureItemType.Legitymacja)]
public class Legitymacja : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public Legitymacja()
		: base(Location.Rynek, AdventureItemType.Legitymacja, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public Legitymacja(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_Dostalem_Legitymacje, AdventureState.ItemTaken)]
	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_E2_LegitymacjaTask_Done, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}
}

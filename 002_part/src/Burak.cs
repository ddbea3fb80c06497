using UnityEngine;

/// <summary>
/// The beet Bianca gives Kretes for the onion (the item's own class is not here; written from the
/// scene's cutscenes): carried from Verb_RynekDostalemBuraka, handed to Lucinda with
/// Verb_RynekLucindaDostalaBuraka.
/// </summary>
[AdventureItem(AdventureItemType.Burak)]
public class Burak : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public Burak()
		: base(Location.Rynek, AdventureItemType.Burak, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public Burak(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_RynekDostalemBuraka, AdventureState.ItemTaken)]
	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_RynekLucindaDostalaBuraka, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}
}

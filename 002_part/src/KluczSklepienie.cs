using UnityEngine;

/// <summary>
/// The key that Xavier gives in his first talk (Verb_KluczSklepienieTake: onto the bar) and that
/// opens the vault's door (Verb_KluczSklepienieUse: drzwi_open takes it off the bar). It never lies
/// in the scene (the item's own class is not here; written from the vault's cutscenes).
/// </summary>
[AdventureItem(AdventureItemType.KluczSklepienie)]
public class KluczSklepienie : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public KluczSklepienie()
		: base(Location.Sklepienie, AdventureItemType.KluczSklepienie, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public KluczSklepienie(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_KluczSklepienieTake, AdventureState.ItemTaken)]
	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_KluczSklepienieUse, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		CleanObject();
	}
}

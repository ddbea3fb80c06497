using UnityEngine;

/// <summary>
/// The cheese Kretes carries in episode 2 (the item's own class is not here; written from the
/// cutscenes that pass it on). It comes from the market (Verb_E2_Dostalem_Ser, with its bar
/// button) and goes to the mayor (ser_give fires Verb_BurmistrzSerTake and takes it off the bar);
/// the one it is given to answers, so it has no handlers of its own.
/// </summary>
[AdventureItem(AdventureItemType.Ser)]
public class Ser : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public Ser()
		: base(Location.Rynek, AdventureItemType.Ser, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public Ser(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_Dostalem_Ser, AdventureState.ItemTaken)]
	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_BurmistrzSerTake, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}
}

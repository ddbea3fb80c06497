using UnityEngine;

/// <summary>
/// The shepherd's crook of the village (the item's own class is not here; written from the
/// village's and the chute's cutscenes): taken in the village (Verb_PastoralWioskaTake, it goes on
/// the bar), it is carried to the chute, where the ending uses it on the balloons and takes it off
/// the bar. Only its carrying is here; its place in the village is the village's.
/// </summary>
[AdventureItem(AdventureItemType.PastoralWioska)]
public class PastoralWioska : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public PastoralWioska()
		: base(Location.Wioska, AdventureItemType.PastoralWioska, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public PastoralWioska(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_PastoralWioskaTake, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}
}

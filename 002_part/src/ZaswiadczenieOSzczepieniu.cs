using UnityEngine;

/// <summary>
/// The vaccination certificate (the item's own class is not here; written from the scenes'
/// cutscenes): the guard gives it behind the prison screen (Verb_Parawan_Szczepienie puts it on
/// the inventory bar), and Lucinda at the dump takes it with the other attachments.
/// </summary>
[AdventureItem(AdventureItemType.ZaswiadczenieOSzczepieniu)]
public class ZaswiadczenieOSzczepieniu : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public ZaswiadczenieOSzczepieniu()
		: base(Location.Wiezienie, AdventureItemType.ZaswiadczenieOSzczepieniu, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public ZaswiadczenieOSzczepieniu(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_Parawan_Szczepienie, AdventureState.ItemTaken)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}
}

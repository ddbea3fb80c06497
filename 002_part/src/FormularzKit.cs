using UnityEngine;

/// <summary>
/// The form kit (the item's own class is not here; written from the scenes' cutscenes): given in
/// front of the mayor's seat (Verb_FormularzDostalem puts it on the inventory bar) and taken by
/// Lucinda in the prison, which finishes the form kit task (Verb_E2_FormularzKitTask_Done).
/// </summary>
[AdventureItem(AdventureItemType.FormularzKit)]
public class FormularzKit : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public FormularzKit()
		: base(Location.PrzedSiedzibaBurmistrza, AdventureItemType.FormularzKit, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public FormularzKit(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_FormularzDostalem, AdventureState.ItemTaken)]
	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_E2_FormularzKitTask_Done, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}
}

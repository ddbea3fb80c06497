using UnityEngine;

/// <summary>
/// The screws Kretes gathers (the item's own class is not here; written from the scenes'
/// cutscenes): taken in front of the mayor's seat, on the market and in the prison, carried on
/// the inventory bar, and handed over at the dump, which finishes the screws task.
/// </summary>
[AdventureItem(AdventureItemType.Srubki)]
public class Srubki : AdventureItem
{
	public Srubki()
		: base(Location.Any, AdventureItemType.Srubki, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public Srubki(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_SrubkaPSB_Take, AdventureState.ItemTaken)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_RynekSrubkaTake, AdventureState.ItemTaken)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_WiezienieSrubkaTake, AdventureState.ItemTaken)]
	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_E2_SrubkiTask_Done, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}
}

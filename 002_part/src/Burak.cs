using UnityEngine;

/// <summary>
/// The beet Bianca gives Kretes for the onion (the item's own class is not here; written from the
/// scene's cutscenes): until then her beets lie at her stall, and asked about them she talks of
/// them (epizod2_burak_talk_1); carried from Verb_RynekDostalemBuraka, handed to Lucinda with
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

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Pytaj(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_burak_talk_1);
	}

	/// <summary>
	/// Her beets are asked about at the stall until Kretes has his.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation || CurrentState != AdventureState.ItemNotSpawnedYet)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[RynekConsts.Colliders.burak]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

using UnityEngine;

/// <summary>
/// The onion lying at the market (the item's own class is not here; written from the scene's
/// cutscenes). It lies there from the start of episode 2; cebula_take fires Verb_CebulaTake: it
/// leaves the scene for the inventory bar. Bianca takes it in exchange for a beet
/// (Verb_RynekDostalemBuraka); the other stall keepers only talk about it.
/// </summary>
[AdventureItem(AdventureItemType.Cebula)]
public class Cebula : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public Cebula()
		: base(Location.Rynek, AdventureItemType.Cebula, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public Cebula(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode2, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_RynekDostalemBuraka, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_CebulaTake, AdventureState.ItemTaken)]
	public void Wzieta(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.cebula_take);
	}

	/// <summary>
	/// Lying in the scene until taken; a taken onion is not there on entry or after a load.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider cebula = ManagerScript.CurrentScene.Colliders[RynekConsts.Colliders.cebula];
		if (CurrentState != AdventureState.ItemSpawned)
		{
			cebula.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(cebula);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

using UnityEngine;

/// <summary>
/// The pipe in the snake's cave (the item's own class is not here; written from the cave's
/// cutscenes). It lies there until Reksio takes it (rura_take fires Verb_RuraGrotaTake: it leaves
/// the scene for the inventory bar); used on the elephant it is loaded onto it (the elephant picks
/// the cutscene, which fires Verb_RuraGrotaUse). Anything else Reksio cannot do with it.
/// </summary>
[AdventureItem(AdventureItemType.RuraGrota, AdventureState.ItemSpawned)]
public class RuraGrota : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public RuraGrota()
		: base(Location.GrotaWeza, AdventureItemType.RuraGrota, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public RuraGrota(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_RuraGrotaUse, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_RuraGrotaTake, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GrotaWezaConsts.Cutscenes.rura_take);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void DontUseWith(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
	}

	/// <summary>
	/// Lying in the scene until taken; once loaded, its part on the elephant (ruraSlon) and its
	/// blocker (blokerRury) show again on entry and after a load.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider item = ManagerScript.CurrentScene.Colliders[GrotaWezaConsts.Colliders.rura];
		if (CurrentState == AdventureState.ItemFinished)
		{
			ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.ruraSlon].SetActiveRecursively(true);
			ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.blokerRury].SetActiveRecursively(true);
		}
		if (CurrentState != AdventureState.ItemSpawned)
		{
			item.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(item);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

using UnityEngine;

/// <summary>
/// The first plate in the snake's cave (the item's own class is not here; written from the cave's
/// cutscenes). It lies there until Reksio takes it (talerz1_take fires Verb_Talerz1GrotaTake: it
/// leaves the scene for the inventory bar); used on the elephant it is loaded onto it (the elephant
/// picks the cutscene, which fires Verb_Talerz1GrotaUse). Anything else Reksio cannot do with it.
/// </summary>
[AdventureItem(AdventureItemType.Talerz1Grota, AdventureState.ItemSpawned)]
public class Talerz1Grota : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public Talerz1Grota()
		: base(Location.GrotaWeza, AdventureItemType.Talerz1Grota, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public Talerz1Grota(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_Talerz1GrotaUse, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Talerz1GrotaTake, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GrotaWezaConsts.Cutscenes.talerz1_take);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void DontUseWith(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
	}

	/// <summary>
	/// Lying in the scene until taken; once loaded, its part on the elephant (talerz1Slon) shows again
	/// on entry and after a load.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider item = ManagerScript.CurrentScene.Colliders[GrotaWezaConsts.Colliders.talerz1];
		if (CurrentState == AdventureState.ItemFinished)
		{
			ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.talerz1Slon].SetActiveRecursively(true);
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

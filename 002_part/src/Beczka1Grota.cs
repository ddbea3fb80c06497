using UnityEngine;

/// <summary>
/// The first barrel in the snake's cave (the item's own class is not here; written from the cave's
/// cutscenes). It lies there until Reksio takes it (beczka1_take fires Verb_Beczka1GrotaTake: it
/// leaves the scene for the inventory bar); used on the elephant it is loaded onto it (the elephant
/// picks the cutscene, which fires Verb_Beczka1GrotaUse). Anything else Reksio cannot do with it.
/// </summary>
[AdventureItem(AdventureItemType.Beczka1Grota, AdventureState.ItemSpawned)]
public class Beczka1Grota : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public Beczka1Grota()
		: base(Location.GrotaWeza, AdventureItemType.Beczka1Grota, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public Beczka1Grota(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_Beczka1GrotaUse, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_Beczka1GrotaTake, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GrotaWezaConsts.Cutscenes.beczka1_take);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void DontUseWith(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
	}

	/// <summary>
	/// Lying in the scene until taken; once loaded, its part on the elephant (beczka1Slon) and its
	/// blocker (blokerBeczka1) show again on entry and after a load.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider item = ManagerScript.CurrentScene.Colliders[GrotaWezaConsts.Colliders.beczka1];
		if (CurrentState == AdventureState.ItemFinished)
		{
			ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.beczka1Slon].SetActiveRecursively(true);
			ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.blokerBeczka1].SetActiveRecursively(true);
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

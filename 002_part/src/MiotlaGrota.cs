using UnityEngine;

/// <summary>
/// The broom in the snake's cave (the item's own class is not here; written from the cave's
/// cutscenes). It lies there until Reksio takes it (miotla_take fires Verb_MiotlaGrotaTake: it
/// leaves the scene for the inventory bar); used on the elephant it is loaded onto it (the elephant
/// picks the cutscene, which fires Verb_MiotlaGrotaUse). Anything else Reksio cannot do with it.
/// </summary>
[AdventureItem(AdventureItemType.MiotlaGrota, AdventureState.ItemSpawned)]
public class MiotlaGrota : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public MiotlaGrota()
		: base(Location.GrotaWeza, AdventureItemType.MiotlaGrota, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public MiotlaGrota(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_MiotlaGrotaUse, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_MiotlaGrotaTake, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GrotaWezaConsts.Cutscenes.miotla_take);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void DontUseWith(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
	}

	/// <summary>
	/// Lying in the scene until taken; once loaded, its part on the elephant (miotlaSlon) shows again
	/// on entry and after a load.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider item = ManagerScript.CurrentScene.Colliders[GrotaWezaConsts.Colliders.miotla];
		if (CurrentState == AdventureState.ItemFinished)
		{
			ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.miotlaSlon].SetActiveRecursively(true);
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

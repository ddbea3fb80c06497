using UnityEngine;

/// <summary>
/// The bowl lying in the chute (the item's own class is not here; written from the scene's
/// cutscenes): Reksio takes it (miska_take fires Verb_MiskaZsypTake and puts it on the bar; Reksio comments).
/// </summary>
[AdventureItem(AdventureItemType.MiskaZsyp)]
public class MiskaZsyp : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public MiskaZsyp()
		: base(Location.Zsyp, AdventureItemType.MiskaZsyp, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public MiskaZsyp(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_MiskaZsypTake, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(ZsypConsts.Cutscenes.miska_take);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.ItemNotSpawnedYet)]
	public void DontUseWith(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
	}

	/// <summary>
	/// Lying in the chute until taken; a taken one is not there on entry or after a load.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider collider = ManagerScript.CurrentScene.Colliders[ZsypConsts.Colliders.miska];
		if (CurrentState != AdventureState.ItemNotSpawnedYet)
		{
			collider.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(collider);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

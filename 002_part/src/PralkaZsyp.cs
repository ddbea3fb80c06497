using UnityEngine;

/// <summary>
/// The washing machine lying in the chute (the item's own class is not here; written from the scene's
/// cutscenes): Reksio takes it (pralka_take fires Verb_PralkaZsypTake and puts it on the bar; Reksio comments).
/// </summary>
[AdventureItem(AdventureItemType.PralkaZsyp)]
public class PralkaZsyp : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public PralkaZsyp()
		: base(Location.Zsyp, AdventureItemType.PralkaZsyp, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public PralkaZsyp(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_PralkaZsypTake, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(ZsypConsts.Cutscenes.pralka_take);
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
		ObserverCollider collider = ManagerScript.CurrentScene.Colliders[ZsypConsts.Colliders.pralka];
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

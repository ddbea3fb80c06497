using UnityEngine;

/// <summary>
/// The first toilet seat lying in the chute (the item's own class is not here; written from the scene's
/// cutscenes): Reksio takes it (sedes1_take fires Verb_Sedes1ZsypTake and puts it on the bar; Pingiel comments).
/// </summary>
[AdventureItem(AdventureItemType.Sedes1Zsyp)]
public class Sedes1Zsyp : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public Sedes1Zsyp()
		: base(Location.Zsyp, AdventureItemType.Sedes1Zsyp, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public Sedes1Zsyp(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_Sedes1ZsypTake, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(ZsypConsts.Cutscenes.sedes1_take);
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
		ObserverCollider collider = ManagerScript.CurrentScene.Colliders[ZsypConsts.Colliders.sedes1];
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

using UnityEngine;

/// <summary>
/// The box at the bottom of the snake (the item's own class is not here; written from the scene's
/// cutscenes). It lies on the bottom path from the episode's start; a click plays its take
/// (PudelkoTake fires Verb_PudelkoUse: it leaves the scene for the bar), which ends the level:
/// Reksio fades out and comes back to the snake's cave.
/// </summary>
[AdventureItem(AdventureItemType.Pudelko)]
public class Pudelko : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public Pudelko()
		: base(Location.WnetrzeWeza, AdventureItemType.Pudelko, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public Pudelko(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode4, AdventureState.ItemSpawned)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_PudelkoUse, AdventureState.ItemTaken)]
	public void Wziete(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WWConsts.Cutscenes.PudelkoTake);
	}

	/// <summary>
	/// Lying in the scene until taken; a taken box is not there on entry or after a load.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider pudelko = ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.Pudelko];
		if (CurrentState != AdventureState.ItemNotSpawnedYet && CurrentState != AdventureState.ItemSpawned)
		{
			pudelko.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(pudelko);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

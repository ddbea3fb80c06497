using UnityEngine;

/// <summary>
/// The feather inside the snake (the item's own class is not here; written from the scene's
/// cutscenes and the instruments). It lies on the bottom-left path from the episode's start; a
/// click plays its take (PiorkoTake fires Verb_PiorkoUse: it leaves the scene for the bar), and
/// carried it is used on the instruments (Instrumenty answers). The box's take clears it off the bar.
/// </summary>
[AdventureItem(AdventureItemType.Piorko)]
public class Piorko : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public Piorko()
		: base(Location.WnetrzeWeza, AdventureItemType.Piorko, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public Piorko(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode4, AdventureState.ItemSpawned)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_PiorkoUse, AdventureState.ItemTaken)]
	public void Wziete(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WWConsts.Cutscenes.PiorkoTake);
	}

	/// <summary>
	/// Lying in the scene until taken; a taken feather is not there on entry or after a load.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider piorko = ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.Piorko];
		if (CurrentState != AdventureState.ItemNotSpawnedYet && CurrentState != AdventureState.ItemSpawned)
		{
			piorko.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(piorko);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

using UnityEngine;

/// <summary>
/// The poster on the prison wall (the item's own class is not here; written from the scene's
/// cutscenes). Kretes takes it (PlakatTake fires Verb_PlakatUse): it leaves the wall for the
/// inventory bar, until Fernando buys it in front of the mayor's seat.
/// </summary>
[AdventureItem(AdventureItemType.Plakat)]
public class Plakat : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public Plakat()
		: base(Location.Wiezienie, AdventureItemType.Plakat, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public Plakat(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode2, AdventureState.ItemSpawned)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_PlakatUse, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.PlakatTake);
	}

	/// <summary>
	/// On the wall until taken; a taken poster is not there on entry or after a load.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider plakat = ManagerScript.CurrentScene.Colliders[WiezienieConsts.Colliders.Plakat];
		if (CurrentState != AdventureState.ItemSpawned)
		{
			plakat.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(plakat);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

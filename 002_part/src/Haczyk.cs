using UnityEngine;

/// <summary>
/// The magnetic hook lying at the dump (Wysypisko). Kretes picks it up (haczyk_take fires
/// Verb_HaczykTake and finishes E2_HaczykTask): it leaves the scene for the inventory bar. At the
/// market it goes onto the fishing rod (Verb_RynekWedkaHaczykMix).
/// </summary>
[AdventureItem(AdventureItemType.Haczyk)]
public class Haczyk : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public Haczyk()
		: base(Location.Wysypisko, AdventureItemType.Haczyk, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public Haczyk(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_HaczykTake, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_RynekWedkaHaczykMix, AdventureState.ItemUsed)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.haczyk_take);
	}

	/// <summary>
	/// Lying at the dump until taken; a taken hook is not there on entry or after a load.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider haczyk = ManagerScript.CurrentScene.Colliders[WysypiskoConsts.Colliders.haczyk];
		if (CurrentState != AdventureState.ItemNotSpawnedYet)
		{
			haczyk.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(haczyk);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

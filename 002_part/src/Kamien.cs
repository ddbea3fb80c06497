using UnityEngine;

/// <summary>
/// The stone in the prison yard, in episode 3 (the item's own class is not here; written from the
/// scenes' cutscenes). Taking it (KamienTake fires Verb_KamienUse) puts it on the inventory bar
/// and ends the visit: Kretes goes to the dump. Back in the prison he throws it at the windows
/// (OknaWiezienie); at Reksio's window he is found (Verb_ReksioWiezienieOdnaleziony) and the
/// stone is gone.
/// </summary>
[AdventureItem(AdventureItemType.Kamien)]
public class Kamien : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public Kamien()
		: base(Location.Wiezienie, AdventureItemType.Kamien, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public Kamien(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode3, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_ReksioWiezienieOdnaleziony, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_KamienUse, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.KamienTake);
	}

	/// <summary>
	/// Lying in the yard only in episode 3 until taken.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider kamien = ManagerScript.CurrentScene.Colliders[WiezienieConsts.Colliders.Kamien];
		if (CurrentState != AdventureState.ItemSpawned)
		{
			kamien.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(kamien);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

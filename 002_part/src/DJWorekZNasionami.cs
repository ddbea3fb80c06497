using UnityEngine;

/// <summary>
/// The sack of seeds on the lake bed (the item's own class is not here; written from the scene's
/// cutscenes). Kretes takes it (epizod5_worekznasionami_take fires Verb_DJWorekZNasionami_Take:
/// it leaves the scene for the inventory bar) and carries it to the end of the episode, where the
/// vault's last cutscene takes it off the bar.
/// </summary>
[AdventureItem(AdventureItemType.DJWorekZNasionami, AdventureState.ItemSpawned)]
public class DJWorekZNasionami : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public DJWorekZNasionami()
		: base(Location.DnoJeziora, AdventureItemType.DJWorekZNasionami, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public DJWorekZNasionami(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_DJWorekZNasionami_Take, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(DnoJezioraConsts.Cutscenes.epizod5_worekznasionami_take);
	}

	/// <summary>
	/// Lying in the scene until taken; a taken sack is not there on entry or after a load.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider worek = ManagerScript.CurrentScene.Colliders[DnoJezioraConsts.Colliders.WorekZNasionami];
		if (CurrentState != AdventureState.ItemSpawned)
		{
			worek.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(worek);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

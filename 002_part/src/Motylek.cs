using UnityEngine;

/// <summary>
/// The butterfly valve handle lying in the rats' nest on path L5 (the item's own class is not here;
/// written from the scene's cutscenes). Using it plays motylek_take, which hides it and fires
/// Verb_MotylekTake: it leaves the scene for the bar. Put on the broken pipe (MotylekRura) it is
/// used up (Verb_MotylekRuraFix).
/// </summary>
[AdventureItem(AdventureItemType.Motylek, AdventureState.ItemSpawned)]
public class Motylek : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public Motylek()
		: base(Location.GniazdoSzczurow, AdventureItemType.Motylek, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public Motylek(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_MotylekRuraFix, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_MotylekTake, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GniazdoSzczurowConsts.Cutscenes.motylek_take);
	}

	/// <summary>
	/// Lying in the scene until taken; a taken handle is not there on entry or after a load.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider motylek = ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.motylek1];
		if (CurrentState != AdventureState.ItemSpawned)
		{
			motylek.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(motylek);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

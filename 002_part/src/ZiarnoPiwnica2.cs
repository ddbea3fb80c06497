using UnityEngine;

/// <summary>
/// The grain in the second cellar (the item's own class is not here; written from the scene's
/// cutscenes). Kretes takes it (ziarno_take fires Verb_ZiarnoPiwnica2Take); it goes into the bowl on
/// the inventory bar (Verb_MiskaZiarnoPiwnica2Mix), where the bowl answers the mix.
/// </summary>
[AdventureItem(AdventureItemType.ZiarnoPiwnica2, AdventureState.ItemSpawned)]
public class ZiarnoPiwnica2 : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public ZiarnoPiwnica2()
		: base(Location.PiwnicaKretesa2, AdventureItemType.ZiarnoPiwnica2, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 1 })
	{
	}

	public ZiarnoPiwnica2(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_ZiarnoPiwnica2Take, AdventureState.ItemTaken)]
	public void Wziete(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_MiskaZiarnoPiwnica2Mix, AdventureState.ItemFinished)]
	public void Wsypane(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(Piwnica2Consts.Cutscenes.ziarno_take);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider ziarno = ManagerScript.CurrentScene.Colliders[Piwnica2Consts.Colliders.ziarno];
		if (CurrentState != AdventureState.ItemSpawned)
		{
			ziarno.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(ziarno);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

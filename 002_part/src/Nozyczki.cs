using UnityEngine;

/// <summary>
/// The scissors lying in the rats' nest on path L3 (the item's own class is not here; written from
/// the scene's cutscenes). Using them plays nozyczki_take, which hides them and fires
/// Verb_NozyczkiUse: they leave the scene for the bar. The king is cut free with them
/// (uwalniam_krola takes them off the bar).
/// </summary>
[AdventureItem(AdventureItemType.Nozyczki, AdventureState.ItemSpawned)]
public class Nozyczki : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public Nozyczki()
		: base(Location.GniazdoSzczurow, AdventureItemType.Nozyczki, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public Nozyczki(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_NozyczkiUse, AdventureState.ItemTaken)]
	public void Wziete(StateEventArgs args)
	{
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GniazdoSzczurowConsts.Cutscenes.nozyczki_take);
	}

	/// <summary>
	/// Lying in the scene until taken; taken scissors are not there on entry or after a load.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider nozyczki = ManagerScript.CurrentScene.Colliders[GniazdoSzczurowConsts.Colliders.nozyczki];
		if (CurrentState != AdventureState.ItemSpawned)
		{
			nozyczki.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(nozyczki);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

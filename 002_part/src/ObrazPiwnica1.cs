using UnityEngine;

/// <summary>
/// The picture of the first cellar (the item's own class is not here; written from the scene's
/// cutscenes). Until the notebook lesson ends (Verb_Tutorial3) Reksio only walks to it; then he
/// takes it (obraz_take fires Verb_ObrazPiwnica1Take: it leaves the scene for the inventory bar) and
/// puts it on the pushed washing machine (obraz_put fires Verb_PralkaObrazPiwnica1Mix), which the
/// machine answers.
/// </summary>
[AdventureItem(AdventureItemType.ObrazPiwnica1)]
public class ObrazPiwnica1 : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public ObrazPiwnica1()
		: base(Location.PiwnicaKretesa1, AdventureItemType.ObrazPiwnica1, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 1 })
	{
	}

	public ObrazPiwnica1(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_Tutorial3, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_PralkaObrazPiwnica1Mix, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_ObrazPiwnica1Take, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Move(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(Piwnica1Consts.Cutscenes.obrazMove);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(Piwnica1Consts.Cutscenes.obraz_take);
	}

	/// <summary>
	/// Lying in the scene until taken; a taken picture is not there on entry or after a load.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider obraz = ManagerScript.CurrentScene.Colliders[Piwnica1Consts.Colliders.Obraz];
		if (CurrentState != AdventureState.ItemNotSpawnedYet && CurrentState != AdventureState.ItemSpawned)
		{
			obraz.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(obraz);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

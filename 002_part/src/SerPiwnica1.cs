using UnityEngine;

/// <summary>
/// The cheese of the first cellar (the item's own class is not here; written from the scene's
/// cutscenes). Until the notebook lesson ends (Verb_Tutorial3) Reksio only walks to it; then he
/// takes it (ser_take fires Verb_SerPiwnica1Take: it leaves the scene for the inventory bar) and
/// puts it on the pushed washing machine (ser_put fires Verb_PralkaSerPiwnica1Mix), which the
/// machine answers.
/// </summary>
[AdventureItem(AdventureItemType.SerPiwnica1)]
public class SerPiwnica1 : AdventureItem
{
	// The bar button's frame (the art's numbering is not here).
	public SerPiwnica1()
		: base(Location.PiwnicaKretesa1, AdventureItemType.SerPiwnica1, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { 0 })
	{
	}

	public SerPiwnica1(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_Tutorial3, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemTaken, AdventureTrigger.Verb_PralkaSerPiwnica1Mix, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_SerPiwnica1Take, AdventureState.ItemTaken)]
	public void Wziety(StateEventArgs args)
	{
		SetActive(false);
		DetachObject();
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Move(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(Piwnica1Consts.Cutscenes.serMove);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(Piwnica1Consts.Cutscenes.ser_take);
	}

	/// <summary>
	/// Lying in the scene until taken; a taken cheese is not there on entry or after a load.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ObserverCollider ser = ManagerScript.CurrentScene.Colliders[Piwnica1Consts.Colliders.Ser];
		if (CurrentState != AdventureState.ItemNotSpawnedYet && CurrentState != AdventureState.ItemSpawned)
		{
			ser.gameObject.SetActiveRecursively(false);
			return;
		}
		AddGraphicsObjects(ser);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

using UnityEngine;

/// <summary>
/// The saucer on the third shelf of the first cellar (the item's own class is not here; written
/// from the scene's cutscenes), only looked at: until the notebook lesson ends (Verb_Tutorial3)
/// Reksio walks to it (spodekMove), then the narrator says what it is (spodek).
/// </summary>
[AdventureItem(AdventureItemType.SpodekPiwnica1)]
public class SpodekPiwnica1 : AdventureItem
{
	public SpodekPiwnica1()
		: base(Location.PiwnicaKretesa1, AdventureItemType.SpodekPiwnica1, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public SpodekPiwnica1(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_Tutorial3, AdventureState.ItemSpawned)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Move(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(Piwnica1Consts.Cutscenes.spodekMove);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Look(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(Piwnica1Consts.Cutscenes.spodek);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[Piwnica1Consts.Colliders.Spodek]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

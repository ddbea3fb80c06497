using UnityEngine;

/// <summary>
/// The second shelf of the first cellar (the item's own class is not here; written from the scene's
/// cutscenes), only looked at: until the notebook lesson ends (Verb_Tutorial3) Reksio walks to it
/// (regal2Move), then the narrator says what it is (regal2).
/// </summary>
[AdventureItem(AdventureItemType.Regal2Piwnica1)]
public class Regal2Piwnica1 : AdventureItem
{
	public Regal2Piwnica1()
		: base(Location.PiwnicaKretesa1, AdventureItemType.Regal2Piwnica1, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public Regal2Piwnica1(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_Tutorial3, AdventureState.ItemSpawned)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Move(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(Piwnica1Consts.Cutscenes.regal2Move);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Look(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(Piwnica1Consts.Cutscenes.regal2);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[Piwnica1Consts.Colliders.Regal2]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

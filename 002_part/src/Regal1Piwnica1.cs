using UnityEngine;

/// <summary>
/// The first shelf of the first cellar (the item's own class is not here; written from the scene's
/// cutscenes), only looked at: until the notebook lesson ends (Verb_Tutorial3) Reksio walks to it
/// (regal1Move), then the narrator says what it is (regal1).
/// </summary>
[AdventureItem(AdventureItemType.Regal1Piwnica1)]
public class Regal1Piwnica1 : AdventureItem
{
	public Regal1Piwnica1()
		: base(Location.PiwnicaKretesa1, AdventureItemType.Regal1Piwnica1, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public Regal1Piwnica1(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_Tutorial3, AdventureState.ItemSpawned)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Move(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(Piwnica1Consts.Cutscenes.regal1Move);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Look(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(Piwnica1Consts.Cutscenes.regal1);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[Piwnica1Consts.Colliders.Regal1]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

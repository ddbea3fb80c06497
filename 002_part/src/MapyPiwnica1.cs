using UnityEngine;

/// <summary>
/// The maps on the third shelf of the first cellar (the item's own class is not here; written from
/// the scene's cutscenes), only looked at: until the notebook lesson ends (Verb_Tutorial3) Reksio
/// walks to it (mapyMove), then the narrator says what it is (mapy).
/// </summary>
[AdventureItem(AdventureItemType.MapyPiwnica1)]
public class MapyPiwnica1 : AdventureItem
{
	public MapyPiwnica1()
		: base(Location.PiwnicaKretesa1, AdventureItemType.MapyPiwnica1, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public MapyPiwnica1(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_Tutorial3, AdventureState.ItemSpawned)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Move(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(Piwnica1Consts.Cutscenes.mapyMove);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Look(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(Piwnica1Consts.Cutscenes.mapy);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[Piwnica1Consts.Colliders.Mapy]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

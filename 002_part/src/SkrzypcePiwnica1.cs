using UnityEngine;

/// <summary>
/// The violin on the third shelf of the first cellar (the item's own class is not here; written
/// from the scene's cutscenes), only looked at: until the notebook lesson ends (Verb_Tutorial3)
/// Reksio walks to it (skrzypceMove), then the narrator says what it is (skrzypce).
/// </summary>
[AdventureItem(AdventureItemType.SkrzypcePiwnica1)]
public class SkrzypcePiwnica1 : AdventureItem
{
	public SkrzypcePiwnica1()
		: base(Location.PiwnicaKretesa1, AdventureItemType.SkrzypcePiwnica1, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public SkrzypcePiwnica1(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_Tutorial3, AdventureState.ItemSpawned)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Move(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(Piwnica1Consts.Cutscenes.skrzypceMove);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Look(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(Piwnica1Consts.Cutscenes.skrzypce);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[Piwnica1Consts.Colliders.Skrzypce]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

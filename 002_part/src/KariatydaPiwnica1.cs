using UnityEngine;

/// <summary>
/// The caryatid of the first cellar (the item's own class is not here; written from the scene's
/// cutscenes), only looked at: until the notebook lesson ends (Verb_Tutorial3) Reksio walks to it
/// (kariatydaMove), then the narrator says what it is (kariatyda).
/// </summary>
[AdventureItem(AdventureItemType.KariatydaPiwnica1)]
public class KariatydaPiwnica1 : AdventureItem
{
	public KariatydaPiwnica1()
		: base(Location.PiwnicaKretesa1, AdventureItemType.KariatydaPiwnica1, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public KariatydaPiwnica1(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_Tutorial3, AdventureState.ItemSpawned)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Move(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(Piwnica1Consts.Cutscenes.kariatydaMove);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Look(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(Piwnica1Consts.Cutscenes.kariatyda);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[Piwnica1Consts.Colliders.Kariatyda]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

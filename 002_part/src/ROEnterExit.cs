using UnityEngine;

/// <summary>
/// The way in and out of the resistance's hideout (collider EnterExit), back to the dump. Its
/// state picks the entry cutscene (RuchOporuScript.StartScene): spawned at the start of episode 3,
/// the first entry (epizod2_kretes_enter_1) moves it on to RO_EnterExit_Episode2_Entered, after
/// which Kretes comes in by the second entry. Using it walks Kretes out (kretes_exit_1).
/// </summary>
[AdventureItem(AdventureItemType.ROEnterExit)]
public class ROEnterExit : AdventureItem
{
	public ROEnterExit()
		: base(Location.RuchOporu, AdventureItemType.ROEnterExit, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public ROEnterExit(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode3, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_ROEnterExit_Episode2_FirstEnter, AdventureState.RO_EnterExit_Episode2_Entered)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	[Verb(AdventureVerb.Use, AdventureState.RO_EnterExit_Episode2_Entered)]
	public void Wyjdz(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RuchOporuConsts.Cutscenes.kretes_exit_1);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[RuchOporuConsts.Colliders.EnterExit]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

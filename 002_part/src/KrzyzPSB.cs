using UnityEngine;

/// <summary>
/// The cross (the road sign) in front of the mayor's seat (the item's own class is not here;
/// written from the scene's cutscenes). Going to it brings the watching digger over to talk about
/// it, in episode 2 and in episode 3 with other lines.
/// </summary>
[AdventureItem(AdventureItemType.KrzyzPSB)]
public class KrzyzPSB : AdventureItem
{
	public KrzyzPSB()
		: base(Location.PrzedSiedzibaBurmistrza, AdventureItemType.KrzyzPSB, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public KrzyzPSB(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode2, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode3, AdventureState.ItemSpawned)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Ogladaj(VerbEventArgs args)
	{
		if (ManagerScript.CurrentEpisode == Episode.Episode3)
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod3_krzyz_talk_1);
		else
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_krzyz_talk_1);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[PSBConsts.Colliders.ZnakDrogowy]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

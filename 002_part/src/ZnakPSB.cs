using UnityEngine;

/// <summary>
/// The sign on the machine in front of the mayor's seat (the item's own class is not here; written
/// from the scene's cutscenes). When Kretes reaches for it in episode 2, the watching digger comes
/// over and keeps him off it (epizod2_znak_talk_1); it stays where it is.
/// </summary>
[AdventureItem(AdventureItemType.ZnakPSB)]
public class ZnakPSB : AdventureItem
{
	public ZnakPSB()
		: base(Location.PrzedSiedzibaBurmistrza, AdventureItemType.ZnakPSB, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public ZnakPSB(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode2, AdventureState.ItemSpawned)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Wez(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_znak_talk_1);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[PSBConsts.Colliders.ZnakMaszyny]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

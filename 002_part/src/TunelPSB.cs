using UnityEngine;

/// <summary>
/// The tunnel in front of the mayor's seat (the item's own class is not here; written from the
/// scene's cutscenes). In episode 5 Kretes only has a word about it (epizod5_tunel_talk_1).
/// </summary>
[AdventureItem(AdventureItemType.TunelPSB)]
public class TunelPSB : AdventureItem
{
	public TunelPSB()
		: base(Location.PrzedSiedzibaBurmistrza, AdventureItemType.TunelPSB, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public TunelPSB(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode5, AdventureState.ItemSpawned)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void Ogladaj(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod5_tunel_talk_1);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[PSBConsts.Colliders.Tunel]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

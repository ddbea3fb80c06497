using UnityEngine;

/// <summary>
/// The painting in the mayor's office (the item's own class is not here; written from the office's
/// cutscenes and hints). In episode 2 Kretes looks at it and the mayor talks about it (obraz_use1);
/// in episode 5 his first look (obraz_use2) starts the monument task (Verb_E5_PomnikTask_Start) and
/// later looks give his other line (obraz_use3).
/// </summary>
[AdventureItem(AdventureItemType.ObrazSiedzibaWnetrze)]
public class ObrazSiedzibaWnetrze : AdventureItem
{
	public ObrazSiedzibaWnetrze()
		: base(Location.SiedzibaBurmistrza, AdventureItemType.ObrazSiedzibaWnetrze, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public ObrazSiedzibaWnetrze(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E5_PomnikTask_Start, AdventureState.ItemUsed)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Look(VerbEventArgs args)
	{
		if (ManagerScript.CurrentEpisode != Episode.Episode5)
			CutsceneScript.PlayCutsceneOnce(SiedzibaConsts.Cutscenes.obraz_use1);
		else if (CurrentState == AdventureState.ItemUsed)
			CutsceneScript.PlayCutsceneOnce(SiedzibaConsts.Cutscenes.obraz_use3);
		else
			CutsceneScript.PlayCutsceneOnce(SiedzibaConsts.Cutscenes.obraz_use2);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[SiedzibaConsts.Colliders.obraz]);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

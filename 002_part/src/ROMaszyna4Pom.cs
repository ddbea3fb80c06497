using UnityEngine;

/// <summary>
/// The machine in room 4 of the resistance's hideout. Before the task of opening the chute Kretes
/// only looks at it (epizod2_maszyna4Pom_talk_1). With the task begun (Verb_E3_OtworzycZsypTask_Start)
/// its use cutscene walks Kretes to it and calls ShowPulpit by name: the machine's panel
/// (MaszynaScript) gets its eye and pudding frames and pops up over the scene for the lever puzzle.
/// Solved, the panel plays epizod2_maszyna4Pom_talk_2, whose Verb_E3_OtworzycZsypTask_Done leaves
/// the machine wrecked (talk_3 when used again). Its three pictures show the state.
/// </summary>
[AdventureItem(AdventureItemType.ROMaszyna4Pom)]
public class ROMaszyna4Pom : AdventureItem
{
	public ROMaszyna4Pom()
		: base(Location.RuchOporu, AdventureItemType.ROMaszyna4Pom, ObjectType.Item, AdventureItemFlags.CanHighlight)
	{
	}

	public ROMaszyna4Pom(GameBinaryReader reader)
		: base(reader)
	{
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E3_OtworzycZsypTask_Start, AdventureState.ItemSpawned)]
	[Trigger(AdventureState.ItemSpawned, AdventureTrigger.Verb_E3_OtworzycZsypTask_Done, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
		if (ManagerScript.CurrentLocation == ItemLocation)
			ShowState(args.Destination);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Look(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RuchOporuConsts.Cutscenes.epizod2_maszyna4Pom_talk_1);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemSpawned)]
	public void UseMaszyna(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RuchOporuConsts.Cutscenes.epizod2_maszyna4Pom_use_1);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemFinished)]
	public void Zniszczona(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RuchOporuConsts.Cutscenes.epizod2_maszyna4Pom_talk_3);
	}

	public void ShowPulpit()
	{
		MaszynaScript pulpit = Object.FindObjectOfType(typeof(MaszynaScript)) as MaszynaScript;
		if (pulpit == null)
			return;
		pulpit.SetMaszynaFrames();
		pulpit.Show();
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		ShowState(CurrentState);
		AddGraphicsObjects(ManagerScript.CurrentScene.Colliders[RuchOporuConsts.Colliders.Maszyna4Pom]);
		AttachObject();
	}

	void ShowState(AdventureState state)
	{
		GameObject[] objects = ManagerScript.CurrentScene.SceneObjects;
		objects[RuchOporuConsts.Objects.Maszyna4PomNieaktywna].SetActive(state == AdventureState.ItemNotSpawnedYet);
		objects[RuchOporuConsts.Objects.Maszyna4PomAktywna].SetActive(state == AdventureState.ItemSpawned);
		objects[RuchOporuConsts.Objects.Maszyna4PomZniszczona].SetActive(state == AdventureState.ItemFinished);
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

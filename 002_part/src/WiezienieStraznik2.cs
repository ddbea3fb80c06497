using UnityEngine;

/// <summary>
/// The second prison guard (the character's own class is not here; written from the scene's
/// cutscenes). He goes through the same story as the first guard (WiezienieStraznik1) and opens
/// the same talks; his own short answers are Straznik2Talk1 and, once the screen is ready, his
/// order to go behind it (Straznik2Talk2). The screen scene (ParawanWiezienie) is his too.
/// </summary>
[AdventureItem(AdventureItemType.WiezienieStraznik2)]
public class WiezienieStraznik2 : StraznikBase
{
	public WiezienieStraznik2()
		: base(Location.Wiezienie, AdventureItemType.WiezienieStraznik2)
	{
	}

	public WiezienieStraznik2(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode2, AdventureState.NPCSpawned)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode3, AdventureState.NPCSpawned)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode5, AdventureState.NPCSpawned)]
	[Trigger(AdventureState.NPCSpawned, AdventureTrigger.Verb_StaznicyGadka1, AdventureState.NPCStraznicyTalk1Finished)]
	[Trigger(AdventureState.NPCStraznicyTalk1Finished, AdventureTrigger.Verb_E2_SzczepienieTask_Start, AdventureState.NPCStraznicyZadanieSczepienie1)]
	[Trigger(AdventureState.NPCStraznicyZadanieSczepienie1, AdventureTrigger.Verb_Parawan_Gotowy, AdventureState.NPCStraznicyZadanieSczepienie2)]
	[Trigger(AdventureState.NPCStraznicyZadanieSczepienie2, AdventureTrigger.Verb_Parawan_Szczepienie, AdventureState.NPCStraznicyZadanieSczepienie3)]
	[Trigger(AdventureState.NPCStraznicyZadanieSczepienie3, AdventureTrigger.Verb_Straznik2Use, AdventureState.NPCStraznicyTalk2Finished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.Any)]
	public void Talk(VerbEventArgs args)
	{
		if (ManagerScript.CurrentEpisode == Episode.Episode3)
			CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.epizod3_straznicy_talk_1);
		else if (ManagerScript.CurrentEpisode == Episode.Episode5)
			CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.epizod5_straznicy_talk_1);
		else if (CurrentState == AdventureState.NPCSpawned)
			CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.StraznicyTalk1);
		else if (CurrentState == AdventureState.NPCStraznicyZadanieSczepienie1)
			CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.StraznicyTalk2);
		else if (CurrentState == AdventureState.NPCStraznicyZadanieSczepienie2)
			CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.Straznik2Talk2);
		else if (CurrentState == AdventureState.NPCStraznicyZadanieSczepienie3)
			CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.StraznicyTalk3);
		else if (CurrentState == AdventureState.NPCStraznicyTalk2Finished)
			CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.StraznicyTalk4);
		else
			CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.Straznik2Talk1);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void PerformUseWith(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location == ItemLocation)
			InitNPC(WiezienieConsts.Objects.Straznik2Object, WiezienieConsts.Objects.straznik2_start, 0);
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

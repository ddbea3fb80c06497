using UnityEngine;

/// <summary>
/// The first prison guard (the character's own class is not here; written from the scene's
/// cutscenes). Both guards answer the same story: the first talk (StraznicyTalk1) sends Kretes to
/// the mayor (Verb_StaznicyGadka1); once the vaccination task is on (Verb_E2_SzczepienieTask_Start)
/// they send him behind the screen (StraznicyTalk2, Verb_Parawan_Gotowy), vaccinated
/// (Verb_Parawan_Szczepienie) they talk again (StraznicyTalk3, Verb_Straznik1Use) and then repeat
/// themselves (StraznicyTalk4). Between these he gets a short refusal (Straznik1Talk1). Episodes
/// 3 and 5 have one talk each. Nothing can be handed to him.
/// </summary>
[AdventureItem(AdventureItemType.WiezienieStraznik1)]
public class WiezienieStraznik1 : StraznikBase
{
	public WiezienieStraznik1()
		: base(Location.Wiezienie, AdventureItemType.WiezienieStraznik1)
	{
	}

	public WiezienieStraznik1(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode2, AdventureState.NPCSpawned)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode3, AdventureState.NPCSpawned)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode5, AdventureState.NPCSpawned)]
	[Trigger(AdventureState.NPCSpawned, AdventureTrigger.Verb_StaznicyGadka1, AdventureState.NPCStraznicyTalk1Finished)]
	[Trigger(AdventureState.NPCStraznicyTalk1Finished, AdventureTrigger.Verb_E2_SzczepienieTask_Start, AdventureState.NPCStraznicyZadanieSczepienie1)]
	[Trigger(AdventureState.NPCStraznicyZadanieSczepienie1, AdventureTrigger.Verb_Parawan_Gotowy, AdventureState.NPCStraznicyZadanieSczepienie2)]
	[Trigger(AdventureState.NPCStraznicyZadanieSczepienie2, AdventureTrigger.Verb_Parawan_Szczepienie, AdventureState.NPCStraznicyZadanieSczepienie3)]
	[Trigger(AdventureState.NPCStraznicyZadanieSczepienie3, AdventureTrigger.Verb_Straznik1Use, AdventureState.NPCStraznicyTalk2Finished)]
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
		else if (CurrentState == AdventureState.NPCStraznicyZadanieSczepienie3)
			CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.StraznicyTalk3);
		else if (CurrentState == AdventureState.NPCStraznicyTalk2Finished)
			CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.StraznicyTalk4);
		else
			CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.Straznik1Talk1);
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
			InitNPC(WiezienieConsts.Objects.Straznik1Object, WiezienieConsts.Objects.straznik1_look, 0);
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

using UnityEngine;

/// <summary>
/// A prison guard (WiezienieStraznik1, WiezienieStraznik2; the characters' own classes are not
/// here; written from the scene's cutscenes). Both guards answer the same story: the first talk
/// (StraznicyTalk1) sends Kretes to the mayor (Verb_StaznicyGadka1); once the vaccination task is
/// on (Verb_E2_SzczepienieTask_Start) they send him behind the screen (StraznicyTalk2,
/// Verb_Parawan_Gotowy), vaccinated (Verb_Parawan_Szczepienie) they talk again (StraznicyTalk3,
/// the guard's own Use trigger) and then repeat themselves (StraznicyTalk4). Between these each
/// gives his own short refusal, and behind the screen his own order. Episodes 3 and 5 have one
/// talk each. Nothing can be handed to him.
/// </summary>
public abstract class WiezienieStraznikBase : StraznikBase
{
	/// <summary>
	/// His scene object and start point (WiezienieConsts.Objects), his short refusal and his order
	/// to go behind the screen (WiezienieConsts.Cutscenes; the first guard's order is his refusal).
	/// </summary>
	private readonly int npcObject;
	private readonly int startPoint;
	private readonly int refusal;
	private readonly int screenOrder;

	protected WiezienieStraznikBase(AdventureItemType item, int npcObject, int startPoint, int refusal, int screenOrder)
		: base(Location.Wiezienie, item)
	{
		this.npcObject = npcObject;
		this.startPoint = startPoint;
		this.refusal = refusal;
		this.screenOrder = screenOrder;
	}

	protected WiezienieStraznikBase(GameBinaryReader reader, int npcObject, int startPoint, int refusal, int screenOrder)
		: base(reader)
	{
		this.npcObject = npcObject;
		this.startPoint = startPoint;
		this.refusal = refusal;
		this.screenOrder = screenOrder;
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode2, AdventureState.NPCSpawned)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode3, AdventureState.NPCSpawned)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode5, AdventureState.NPCSpawned)]
	[Trigger(AdventureState.NPCSpawned, AdventureTrigger.Verb_StaznicyGadka1, AdventureState.NPCStraznicyTalk1Finished)]
	[Trigger(AdventureState.NPCStraznicyTalk1Finished, AdventureTrigger.Verb_E2_SzczepienieTask_Start, AdventureState.NPCStraznicyZadanieSczepienie1)]
	[Trigger(AdventureState.NPCStraznicyZadanieSczepienie1, AdventureTrigger.Verb_Parawan_Gotowy, AdventureState.NPCStraznicyZadanieSczepienie2)]
	[Trigger(AdventureState.NPCStraznicyZadanieSczepienie2, AdventureTrigger.Verb_Parawan_Szczepienie, AdventureState.NPCStraznicyZadanieSczepienie3)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
		if (CurrentState == AdventureState.NPCStraznicyTalk1Finished && ManagerScript.TriggerEnabled(AdventureTrigger.Verb_E2_SzczepienieTask_Start))
			Trigger(AdventureTrigger.Verb_E2_SzczepienieTask_Start);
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
			CutsceneScript.PlayCutsceneOnce(screenOrder);
		else if (CurrentState == AdventureState.NPCStraznicyZadanieSczepienie3)
			CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.StraznicyTalk3);
		else if (CurrentState == AdventureState.NPCStraznicyTalk2Finished)
			CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.StraznicyTalk4);
		else
			CutsceneScript.PlayCutsceneOnce(refusal);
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
			InitNPC(npcObject, startPoint, 0);
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

using UnityEngine;

/// <summary>
/// Sergio at his stall at the market (the character's own class is not here; written from the
/// scene's cutscenes). His first talk fires Verb_RynekSergioTalk1, later ones are his second talk;
/// once Kretes is after the cheese (Verb_E2_ZdobycSerTask_Start) he names its price (talk 3 fires
/// Verb_RynekSergioAfterTalk3 and starts the money task), and asks after the money until the task
/// is done (Verb_E2_PieniadzeTask_Done); then the piesos buy the cheese (usePesos_2 fires
/// Verb_E2_Dostalem_Ser), before that they are not enough (usePesos_1). In episode 5 he talks
/// until Kretes seeks Xavier (Verb_E6_XavierTask_Start), then tells of the vault (talk 7 fires
/// Verb_E5_OdkrycieSklepienia); once Kretes has been there (Verb_SklepienieLinaFirst) the three
/// stall keepers send him to the lake bed (epizod5_kretes_talk_4). The onion and any other item
/// get their own answers.
/// </summary>
[AdventureItem(AdventureItemType.SergioRynek)]
public class SergioRynek : StojacyNPCBase
{
	public SergioRynek()
		: base(Location.Rynek, AdventureItemType.SergioRynek, RynekConsts.Objects.SergioObject, RynekConsts.Objects.sergioStart)
	{
	}

	public SergioRynek(GameBinaryReader reader) : base(reader, RynekConsts.Objects.SergioObject, RynekConsts.Objects.sergioStart) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_RynekSergioTalk1, AdventureState.Rynek_SergioAfterTalk1)]
	[Trigger(AdventureState.Rynek_SergioAfterTalk1, AdventureTrigger.Verb_RynekSergioAfterTalk3, AdventureState.Rynek_SergioZadanieSer0)]
	[Trigger(AdventureState.Rynek_SergioZadanieSer0, AdventureTrigger.Verb_E2_PieniadzeTask_Done, AdventureState.Rynek_SergioZadanieSer1)]
	[Trigger(AdventureState.Rynek_SergioZadanieSer1, AdventureTrigger.Verb_E2_Dostalem_Ser, AdventureState.Rynek_SergioZadaniePoSerze)]
	[Trigger(AdventureState.Any, AdventureTrigger.StartEpisode5, AdventureState.Rynek_SergioPrzedXavier)]
	[Trigger(AdventureState.Rynek_SergioPrzedXavier, AdventureTrigger.Verb_E6_XavierTask_Start, AdventureState.Rynek_SergioXavier)]
	[Trigger(AdventureState.Rynek_SergioXavier, AdventureTrigger.Verb_E5_OdkrycieSklepienia, AdventureState.Rynek_SergioPoXavier)]
	[Trigger(AdventureState.Rynek_SergioPoXavier, AdventureTrigger.Verb_SklepienieLinaFirst, AdventureState.Rynek_SergioBiancaRamonPrzedDnoJeziora)]
	[Trigger(AdventureState.Rynek_SergioBiancaRamonPrzedDnoJeziora, AdventureTrigger.Verb_E5_OdkrycieDnaJeziora, AdventureState.Rynek_SergioBiancaRamonPoDnoJeziora)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Talk1(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_sergio_talk_1);
	}

	[Verb(AdventureVerb.Use, AdventureState.Rynek_SergioAfterTalk1)]
	public void Talk2(VerbEventArgs args)
	{
		if (ManagerScript.TriggerEnabled(AdventureTrigger.Verb_E2_ZdobycSerTask_Start))
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_sergio_talk_3);
		else
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_sergio_talk_2);
	}

	[Verb(AdventureVerb.Use, AdventureState.Rynek_SergioZadanieSer0)]
	[Verb(AdventureVerb.Use, AdventureState.Rynek_SergioZadanieSer1)]
	public void Talk4(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_sergio_talk_4);
	}

	[Verb(AdventureVerb.Use, AdventureState.Rynek_SergioZadaniePoSerze)]
	public void Talk5(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_sergio_talk_5);
	}

	[Verb(AdventureVerb.Use, AdventureState.Rynek_SergioPrzedXavier)]
	[Verb(AdventureVerb.Use, AdventureState.Rynek_SergioPoXavier)]
	[Verb(AdventureVerb.Use, AdventureState.Rynek_SergioBiancaRamonPoDnoJeziora)]
	public void Talk6(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod5_sergio_talk_6);
	}

	[Verb(AdventureVerb.Use, AdventureState.Rynek_SergioXavier)]
	public void Talk7(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod5_sergio_talk_7);
	}

	[Verb(AdventureVerb.Use, AdventureState.Rynek_SergioBiancaRamonPrzedDnoJeziora)]
	public void DnoJeziora(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod5_kretes_talk_4);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void Daj(VerbEventArgs args)
	{
		AdventureItemType item = args.UseWith != null ? args.UseWith.Item : AdventureItemType.Kretes;
		if (item == AdventureItemType.Cebula)
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_sergio_useCebula_1);
		else if (item == AdventureItemType.Piesos && CurrentState == AdventureState.Rynek_SergioZadanieSer1)
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_sergio_usePesos_2);
		else if (item == AdventureItemType.Piesos)
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_sergio_usePesos_1);
		else
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_sergio_useItem_1);
	}
}

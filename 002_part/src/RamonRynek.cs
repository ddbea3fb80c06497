using UnityEngine;

/// <summary>
/// Ramon at his stall at the market (the character's own class is not here; written from the
/// scene's cutscenes). His first talk fires Verb_RynekRamonTalk1, later ones are his second talk;
/// once Kretes needs money for the cheese (Verb_E2_PieniadzeTask_Start) Ramon offers him the farm's
/// sweet potatoes (talk 3 starts the farm task), asks for them until they come (the sweet
/// potatoes' talk fires Verb_E2_FarmaTask_Done and pays piesos), then has his fifth talk. In
/// episode 5 he has his sixth, and once Kretes has been in the vault (Verb_SklepienieLinaFirst)
/// the three stall keepers send him to the lake bed (epizod5_kretes_talk_4). The onion and any
/// other item get their own answers.
/// </summary>
[AdventureItem(AdventureItemType.RamonRynek)]
public class RamonRynek : StojacyNPCBase
{
	public RamonRynek()
		: base(Location.Rynek, AdventureItemType.RamonRynek, RynekConsts.Objects.RamonObject, RynekConsts.Objects.ramonStart)
	{
	}

	public RamonRynek(GameBinaryReader reader) : base(reader, RynekConsts.Objects.RamonObject, RynekConsts.Objects.ramonStart) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_RynekRamonTalk1, AdventureState.Rynek_RamonAfterTalk1)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_PieniadzeTask_Start, AdventureState.Rynek_RamonZadanieSer)]
	[Trigger(AdventureState.Rynek_RamonAfterTalk1, AdventureTrigger.Verb_E2_PieniadzeTask_Start, AdventureState.Rynek_RamonZadanieSer)]
	[Trigger(AdventureState.Rynek_RamonZadanieSer, AdventureTrigger.Verb_E2_FarmaTask_Start, AdventureState.Rynek_RamonZadanieBataty)]
	[Trigger(AdventureState.Rynek_RamonZadanieBataty, AdventureTrigger.Verb_E2_FarmaTask_Done, AdventureState.Rynek_RamonZadanieBatatyDone)]
	[Trigger(AdventureState.Any, AdventureTrigger.StartEpisode5, AdventureState.Rynek_BiancaRamonPrzedXavier)]
	[Trigger(AdventureState.Rynek_BiancaRamonPrzedXavier, AdventureTrigger.Verb_SklepienieLinaFirst, AdventureState.Rynek_SergioBiancaRamonPrzedDnoJeziora)]
	[Trigger(AdventureState.Rynek_SergioBiancaRamonPrzedDnoJeziora, AdventureTrigger.Verb_E5_OdkrycieDnaJeziora, AdventureState.Rynek_SergioBiancaRamonPoDnoJeziora)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Talk1(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_ramon_talk_1);
	}

	[Verb(AdventureVerb.Use, AdventureState.Rynek_RamonAfterTalk1)]
	public void Talk2(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_ramon_talk_2);
	}

	[Verb(AdventureVerb.Use, AdventureState.Rynek_RamonZadanieSer)]
	public void Talk3(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_ramon_talk_3);
	}

	[Verb(AdventureVerb.Use, AdventureState.Rynek_RamonZadanieBataty)]
	public void Talk4(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_ramon_talk_4);
	}

	[Verb(AdventureVerb.Use, AdventureState.Rynek_RamonZadanieBatatyDone)]
	public void Talk5(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_ramon_talk_5);
	}

	[Verb(AdventureVerb.Use, AdventureState.Rynek_BiancaRamonPrzedXavier)]
	[Verb(AdventureVerb.Use, AdventureState.Rynek_SergioBiancaRamonPoDnoJeziora)]
	public void Talk6(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod5_ramon_talk_6);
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
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_ramon_useCebula_1);
		else if (item == AdventureItemType.Bataty && CurrentState == AdventureState.Rynek_RamonZadanieBataty)
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_ramon_useBataty_1);
		else
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_ramon_useItem_1);
	}
}

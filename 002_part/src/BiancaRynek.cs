using UnityEngine;

/// <summary>
/// Bianca at her stall at the market (the character's own class is not here; written from the
/// scene's cutscenes). She chats until Lucinda has asked Kretes for a beet (Verb_RynekLucindaTalk1),
/// then talks about her beets; for the onion she gives him one (Verb_RynekDostalemBuraka). While
/// Kretes earns the cheese's money (Verb_E2_PieniadzeTask_Start) she has her fourth talk, after
/// the cheese (Verb_E2_Dostalem_Ser) her fifth. In episode 3 she tells of the spray (talk 6 fires
/// Verb_E3_BinacaMowiOSprayu); in episode 5 she has her seventh talk, and once Kretes has been in
/// the vault (Verb_SklepienieLinaFirst) the three stall keepers send him to the lake bed
/// (epizod5_kretes_talk_4). Any other item gets her one answer.
/// </summary>
[AdventureItem(AdventureItemType.BiancaRynek)]
public class BiancaRynek : StojacyNPCBase
{
	public BiancaRynek()
		: base(Location.Rynek, AdventureItemType.BiancaRynek, RynekConsts.Objects.BiancaObject, RynekConsts.Objects.biancaStart)
	{
	}

	public BiancaRynek(GameBinaryReader reader) : base(reader, RynekConsts.Objects.BiancaObject, RynekConsts.Objects.biancaStart) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_RynekLucindaTalk1, AdventureState.Rynek_BiancaAfterTalk0)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_RynekDostalemBuraka, AdventureState.Rynek_BiancaAfterCebula)]
	[Trigger(AdventureState.Rynek_BiancaAfterTalk0, AdventureTrigger.Verb_RynekDostalemBuraka, AdventureState.Rynek_BiancaAfterCebula)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_PieniadzeTask_Start, AdventureState.Rynek_BiancaZadanieSer)]
	[Trigger(AdventureState.Rynek_BiancaAfterTalk0, AdventureTrigger.Verb_E2_PieniadzeTask_Start, AdventureState.Rynek_BiancaZadanieSer)]
	[Trigger(AdventureState.Rynek_BiancaAfterCebula, AdventureTrigger.Verb_E2_PieniadzeTask_Start, AdventureState.Rynek_BiancaZadanieSer)]
	[Trigger(AdventureState.Rynek_BiancaZadanieSer, AdventureTrigger.Verb_E2_Dostalem_Ser, AdventureState.Rynek_BiancaZadaniePoSerze)]
	[Trigger(AdventureState.Any, AdventureTrigger.StartEpisode5, AdventureState.Rynek_BiancaRamonPrzedXavier)]
	[Trigger(AdventureState.Rynek_BiancaRamonPrzedXavier, AdventureTrigger.Verb_SklepienieLinaFirst, AdventureState.Rynek_SergioBiancaRamonPrzedDnoJeziora)]
	[Trigger(AdventureState.Rynek_SergioBiancaRamonPrzedDnoJeziora, AdventureTrigger.Verb_E5_OdkrycieDnaJeziora, AdventureState.Rynek_SergioBiancaRamonPoDnoJeziora)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	/// <summary>
	/// Episode 3 has no state of hers: a new game of that episode finds her at the start.
	/// </summary>
	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Talk1(VerbEventArgs args)
	{
		if (ManagerScript.CurrentEpisode == Episode.Episode3)
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod3_bianca_talk_6);
		else
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_bianca_talk_1);
	}

	[Verb(AdventureVerb.Use, AdventureState.Rynek_BiancaAfterTalk0)]
	public void Talk2(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_bianca_talk_2);
	}

	[Verb(AdventureVerb.Use, AdventureState.Rynek_BiancaAfterCebula)]
	public void Talk3(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_bianca_talk_3);
	}

	[Verb(AdventureVerb.Use, AdventureState.Rynek_BiancaZadanieSer)]
	public void Talk4(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_bianca_talk_4);
	}

	[Verb(AdventureVerb.Use, AdventureState.Rynek_BiancaZadaniePoSerze)]
	public void Talk5(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_bianca_talk_5);
	}

	[Verb(AdventureVerb.Use, AdventureState.Rynek_BiancaRamonPrzedXavier)]
	[Verb(AdventureVerb.Use, AdventureState.Rynek_SergioBiancaRamonPoDnoJeziora)]
	public void Talk7(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod5_bianca_talk_7);
	}

	[Verb(AdventureVerb.Use, AdventureState.Rynek_SergioBiancaRamonPrzedDnoJeziora)]
	public void DnoJeziora(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod5_kretes_talk_4);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void Daj(VerbEventArgs args)
	{
		if (args.UseWith != null && args.UseWith.Item == AdventureItemType.Cebula && CurrentState != AdventureState.Rynek_BiancaAfterCebula)
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_bianca_useCebula_1);
		else
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_bianca_useItem_1);
	}
}

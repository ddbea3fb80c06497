using UnityEngine;

/// <summary>
/// Bianca at her stall at the market (the character's own class is not here; written from the
/// scene's cutscenes). She chats until Lucinda has asked Kretes for a beet (Verb_RynekLucindaTalk1),
/// then talks about her beets; for the onion she gives him one (Verb_RynekDostalemBuraka). Any
/// other item gets her one answer.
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
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Talk1(VerbEventArgs args)
	{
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

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void Daj(VerbEventArgs args)
	{
		if (args.UseWith != null && args.UseWith.Item == AdventureItemType.Cebula && CurrentState != AdventureState.Rynek_BiancaAfterCebula)
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_bianca_useCebula_1);
		else
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_bianca_useItem_1);
	}
}

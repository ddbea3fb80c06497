using UnityEngine;

/// <summary>
/// Sergio at his stall at the market (the character's own class is not here; written from the
/// scene's cutscenes). His first talk fires Verb_RynekSergioTalk1, later ones are his second talk;
/// the onion and any other item get their own answers.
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
		CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_sergio_talk_2);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void Daj(VerbEventArgs args)
	{
		if (args.UseWith != null && args.UseWith.Item == AdventureItemType.Cebula)
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_sergio_useCebula_1);
		else
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_sergio_useItem_1);
	}
}

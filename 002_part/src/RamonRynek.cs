using UnityEngine;

/// <summary>
/// Ramon at his stall at the market (the character's own class is not here; written from the
/// scene's cutscenes). His first talk fires Verb_RynekRamonTalk1, later ones are his second talk;
/// the onion and any other item get their own answers.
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

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void Daj(VerbEventArgs args)
	{
		if (args.UseWith != null && args.UseWith.Item == AdventureItemType.Cebula)
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_ramon_useCebula_1);
		else
			CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.epizod2_ramon_useItem_1);
	}
}

using UnityEngine;

/// <summary>
/// The guard at the gate of the mayor's seat (the item's own class is not here; written from the
/// scene's cutscenes). His first talk tells Kretes he needs a pass (it fires Verb_StraznikTalk1);
/// later talks repeat his refusal. Given the pass (Glejt) he lets Kretes through the gate into
/// SiedzibaBurmistrza; any other item is turned down. In episode 3 he has one talk of his own.
/// </summary>
[AdventureItem(AdventureItemType.Straznik1PSB)]
public class Straznik1PSB : StraznikBase
{
	public Straznik1PSB()
		: base(Location.PrzedSiedzibaBurmistrza, AdventureItemType.Straznik1PSB)
	{
	}

	public Straznik1PSB(GameBinaryReader reader)
		: base(reader)
	{
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode2, AdventureState.NPCSpawned)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode3, AdventureState.NPCSpawned)]
	[Trigger(AdventureState.NPCSpawned, AdventureTrigger.Verb_StraznikTalk1, AdventureState.NPCTalk1Finished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCSpawned)]
	public void Talk1(VerbEventArgs args)
	{
		if (ManagerScript.CurrentEpisode == Episode.Episode3)
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod3_straznik1_talk_1);
		else
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_straznik1_talk_1);
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCTalk1Finished)]
	public void Talk3(VerbEventArgs args)
	{
		if (ManagerScript.CurrentEpisode == Episode.Episode3)
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod3_straznik1_talk_1);
		else
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_straznik1_talk_3);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.NPCSpawned)]
	[Verb(AdventureVerb.UseWith, AdventureState.NPCTalk1Finished)]
	public void PerformUseWith(VerbEventArgs args)
	{
		if (args.UseWith != null && args.UseWith.Item == AdventureItemType.Glejt && ManagerScript.CurrentEpisode == Episode.Episode2)
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_straznik1_useGlejt_1);
		else if (ManagerScript.CurrentEpisode == Episode.Episode2)
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_straznik1_useItem_1);
		else
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location == ItemLocation)
			InitNPC(PSBConsts.Objects.StraznikObject, PSBConsts.Objects.straznik_start, 0);
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

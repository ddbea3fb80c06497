using UnityEngine;

/// <summary>
/// The digger at work in front of the mayor's seat (the character's own class is not here;
/// written from the scene's cutscenes). He does not stop hammering: when Kretes speaks to him, his
/// watching mate (Kopacz2) turns round and answers.
/// </summary>
[AdventureItem(AdventureItemType.Kopacz1)]
public class Kopacz1 : KopaczPracujacyBase
{
	public Kopacz1()
		: base(Location.PrzedSiedzibaBurmistrza, AdventureItemType.Kopacz1)
	{
	}

	public Kopacz1(GameBinaryReader reader)
		: base(reader)
	{
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode2, AdventureState.NPCSpawned)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode3, AdventureState.NPCSpawned)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCSpawned)]
	public void Talk(VerbEventArgs args)
	{
		if (ManagerScript.CurrentEpisode != Episode.Episode3)
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_kopacz2_talk_1);
		else if (ManagerScript.TriggerEnabled(AdventureTrigger.Verb_KopaczeEp3_Gadka1))
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod3_kopacz2_talk_2);
		else
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod3_kopacz2_talk_1);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location == ItemLocation)
			InitNPC(PSBConsts.Objects.Kopacz1, PSBConsts.Objects.kopacz_pra_start, false);
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

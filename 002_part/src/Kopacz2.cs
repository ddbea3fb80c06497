using UnityEngine;

/// <summary>
/// The digger who watches the work in front of the mayor's seat (the character's own class is not
/// here; written from the scene's cutscenes). He answers Kretes's talks, and those about the
/// siren, the cross and the sign. In episode 3 his first talk fires Verb_KopaczeEp3_Gadka1, and
/// the second follows from then on.
/// </summary>
[AdventureItem(AdventureItemType.Kopacz2)]
public class Kopacz2 : KopaczObserwujacyBase
{
	public Kopacz2()
		: base(Location.PrzedSiedzibaBurmistrza, AdventureItemType.Kopacz2)
	{
	}

	public Kopacz2(GameBinaryReader reader)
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
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_kopacz2_talk_2);
		else if (ManagerScript.TriggerEnabled(AdventureTrigger.Verb_KopaczeEp3_Gadka1))
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod3_kopacz2_talk_2);
		else
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod3_kopacz2_talk_1);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location == ItemLocation)
			InitNPC(PSBConsts.Objects.Kopacz2, PSBConsts.Objects.kopacz_obs_start);
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

using UnityEngine;

/// <summary>
/// Lucinda in front of the mayor's seat (the character's own class is not here; written from the
/// scene's cutscenes). She chats until the guard has asked Kretes for a pass; then she sends him
/// to the third office window (epizod2_lucinda_talk_2 starts that task) and repeats it until the
/// form kit task is on, when she hands him the kit (epizod2_lucinda_talk_4, Verb_FormularzDostalem);
/// after that she has one more talk.
/// </summary>
[AdventureItem(AdventureItemType.LucindaPSB)]
public class LucindaPSB : LucindaBase
{
	public LucindaPSB()
		: base(Location.PrzedSiedzibaBurmistrza, AdventureItemType.LucindaPSB)
	{
	}

	public LucindaPSB(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode2, AdventureState.NPCSpawned)]
	[Trigger(AdventureState.NPCSpawned, AdventureTrigger.Verb_E2_Okienko_3Task_Start, AdventureState.NPCTalk1Finished)]
	[Trigger(AdventureState.NPCTalk1Finished, AdventureTrigger.Verb_FormularzDostalem, AdventureState.NPCTalk2Finished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCSpawned)]
	public void Talk1(VerbEventArgs args)
	{
		if (ManagerScript.TriggerEnabled(AdventureTrigger.Verb_StraznikTalk1))
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_lucinda_talk_2);
		else
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_lucinda_talk_1);
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCTalk1Finished)]
	public void Talk2(VerbEventArgs args)
	{
		if (ManagerScript.TriggerEnabled(AdventureTrigger.Verb_E2_FormularzKitTask_Start))
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_lucinda_talk_4);
		else
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_lucinda_talk_3);
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCTalk2Finished)]
	public void Talk3(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_lucinda_talk_5);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location == ItemLocation)
			InitNPC(PSBConsts.Objects.LucindaObject, PSBConsts.Objects.lucinda_start);
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

using UnityEngine;

/// <summary>
/// Kogut in the snake's cave (the character's own class is not here; written from the cave's
/// cutscenes and the order of its lines and hints). His first talk (kogut_talk_first fires
/// Verb_KogutUse) is followed by a repeat line (kogut_talk_second) until Reksio has been out to the
/// village (the way out fires Verb_DrzwiGrotaWioskaUse; the hint of that stage shows the way out,
/// then Kogut); then he hands out the elephant task (kogut_start_task fires Verb_ElephantTask), and
/// after that he only reminds Reksio of it (kogut_poucza). He takes nothing.
/// </summary>
[AdventureItem(AdventureItemType.Kogut)]
public class Kogut : StojacyNPCBase
{
	public Kogut()
		: base(Location.GrotaWeza, AdventureItemType.Kogut, GrotaWezaConsts.Objects.KogutObject, GrotaWezaConsts.Objects.kogutStart)
	{
	}

	public Kogut(GameBinaryReader reader) : base(reader, GrotaWezaConsts.Objects.KogutObject, GrotaWezaConsts.Objects.kogutStart) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_KogutUse, AdventureState.NPCTalk1Finished)]
	[Trigger(AdventureState.NPCTalk1Finished, AdventureTrigger.Verb_DrzwiGrotaWioskaUse, AdventureState.NPCTalk2Finished)]
	[Trigger(AdventureState.NPCTalk2Finished, AdventureTrigger.Verb_ElephantTask, AdventureState.NPCTalk3Finished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Talk1(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GrotaWezaConsts.Cutscenes.kogut_talk_first);
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCTalk1Finished)]
	public void Talk2(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GrotaWezaConsts.Cutscenes.kogut_talk_second);
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCTalk2Finished)]
	public void StartTask(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GrotaWezaConsts.Cutscenes.kogut_start_task);
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCTalk3Finished)]
	public void Poucza(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GrotaWezaConsts.Cutscenes.kogut_poucza);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void DontUseWith(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
	}
}

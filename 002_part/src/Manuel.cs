using UnityEngine;

/// <summary>
/// Manuel in the snake's cave (the character's own class is not here; written from the cave's
/// cutscenes). The first talk (manuel_talk_first) ends with the blast that opens the hole and fires
/// Verb_ManuelUse; then he repeats his line until Kogut hands out the elephant task
/// (Verb_ElephantTask), after which he has another; once Reksio is spat out by the snake
/// (Verb_WazWyplucie) he has his last one. He takes nothing.
/// </summary>
[AdventureItem(AdventureItemType.Manuel)]
public class Manuel : StojacyNPCBase
{
	public Manuel()
		: base(Location.GrotaWeza, AdventureItemType.Manuel, GrotaWezaConsts.Objects.ManuelObject, GrotaWezaConsts.Objects.manuelStart)
	{
	}

	public Manuel(GameBinaryReader reader) : base(reader, GrotaWezaConsts.Objects.ManuelObject, GrotaWezaConsts.Objects.manuelStart) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_ManuelUse, AdventureState.NPCTalk1Finished)]
	[Trigger(AdventureState.NPCTalk1Finished, AdventureTrigger.Verb_ElephantTask, AdventureState.NPCTalk2Finished)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_WazWyplucie, AdventureState.NPCTalk3Finished)]
	[Trigger(AdventureState.NPCTalk1Finished, AdventureTrigger.Verb_WazWyplucie, AdventureState.NPCTalk3Finished)]
	[Trigger(AdventureState.NPCTalk2Finished, AdventureTrigger.Verb_WazWyplucie, AdventureState.NPCTalk3Finished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Talk1(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GrotaWezaConsts.Cutscenes.manuel_talk_first);
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCTalk1Finished)]
	public void Talk2(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GrotaWezaConsts.Cutscenes.manuel_talk_second);
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCTalk2Finished)]
	public void Talk3(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GrotaWezaConsts.Cutscenes.manuel_talk_third);
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCTalk3Finished)]
	public void Talk4(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GrotaWezaConsts.Cutscenes.manuel_talk_po_wezu);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void DontUseWith(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
	}
}

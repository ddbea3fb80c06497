using UnityEngine;

/// <summary>
/// Xavier, hammering in the vault (the character's own class is not here; written from the vault's
/// cutscenes). The first talk gives Kretes the key and the photo task (Verb_XavierTalk1), the second
/// tells more (Verb_XavierTalk2); once the rope was asked about he tells where the lake bed is
/// (Xavier_talk_5), otherwise he repeats himself. Once the lake bed is known he has his last talk
/// (Xavier_talk_end) and is done (ItemFinished, where the vault's entry wstep1 leaves out his
/// reply): then Kretes only says his line without stopping him (Xavier_talk_4).
/// </summary>
[AdventureItem(AdventureItemType.Xavier, AdventureState.NPCSpawned)]
public class Xavier : AdventureNPC
{
	public Xavier()
		: base(Location.Sklepienie, AdventureItemType.Xavier, ObjectType.NPC, NPCFlags.HasAnimations | NPCFlags.Clickable)
	{
	}

	public Xavier(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.NPCSpawned, AdventureTrigger.Verb_XavierTalk1, AdventureState.NPCTalk1Finished)]
	[Trigger(AdventureState.NPCTalk1Finished, AdventureTrigger.Verb_XavierTalk2, AdventureState.NPCTalk2Finished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCSpawned)]
	public void Talk1(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(SklepienieConsts.Cutscenes.Xavier_talk_1);
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCTalk1Finished)]
	public void Talk2(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(SklepienieConsts.Cutscenes.Xavier_talk_2);
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCTalk2Finished)]
	public void Talk3(VerbEventArgs args)
	{
		if (ManagerScript.TriggerEnabled(AdventureTrigger.Verb_SklepienieLinaFirst) && !ManagerScript.TriggerEnabled(AdventureTrigger.Verb_E5_OdkrycieDnaJeziora))
			CutsceneScript.PlayCutsceneOnce(SklepienieConsts.Cutscenes.Xavier_talk_5);
		else if (ManagerScript.TriggerEnabled(AdventureTrigger.Verb_E5_OdkrycieDnaJeziora))
		{
			if (CutsceneScript.PlayCutsceneOnce(SklepienieConsts.Cutscenes.Xavier_talk_end) == CutsceneStatus.Started)
				SetState(AdventureState.ItemFinished);
		}
		else
			CutsceneScript.PlayCutsceneOnce(SklepienieConsts.Cutscenes.Xavier_talk_3);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemFinished)]
	public void Talk4(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(SklepienieConsts.Cutscenes.Xavier_talk_4);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void PerformUseWith(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
	}

	/// <summary>
	/// Made at XavierStart on the first entry; he hammers (the loop the talks stop and start again).
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		GameObject obj = ManagerScript.CurrentScene.SceneObjects[SklepienieConsts.Objects.XavierObject];
		if (obj == null)
		{
			obj = ManagerScript.InstantiateNPC(Item, SklepienieConsts.Objects.XavierStart);
			ManagerScript.CurrentScene.SceneObjects[SklepienieConsts.Objects.XavierObject] = obj;
		}
		InitComponents(obj);
		NPCAnimation[XavierAnimations.Przybija].wrapMode = WrapMode.Loop;
		NPCAnimation.Play(XavierAnimations.Przybija);
		SoundSystem.Instance.PlayEvent(SoundSystemEvents.SklepienieSpeech.Sklepienie.sfxSklMlotekLoop);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

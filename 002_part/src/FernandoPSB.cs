using UnityEngine;

/// <summary>
/// Fernando in front of the mayor's seat. In episode 2 he sends Kretes off (epizod2_fernando_talk_1)
/// until the guard has asked Kretes for a pass; then he tells him of the market and opens it on the
/// map (talk_2, Verb_FernandoTalk2) and afterwards repeats himself (talk_3). Once the identity card
/// task is on he has his long talk (talk_4, Verb_FernandoTalk4), and once Kretes must find money he
/// offers him the posters (talk_5 starts their task). He buys the posters Kretes brings: the poster
/// cutscene calls UsunPlakat between Kretes handing one over and Fernando paying, which takes that
/// poster out of Kretes's inventory. When the poster task is done he has only his last line (talk_8).
/// The identity card gets his answer; any other item the answer to a wrong item. In episode 3 he
/// waits for the camera with the mayor's photo, takes it and walks away (epizod3_fernando_useAparat_1).
/// </summary>
[AdventureItem(AdventureItemType.FernandoPSB)]
public class FernandoPSB : FernandoBase
{
	// The posters that the scene's cheats hand over for him.
	private static readonly AdventureItemType[] Plakaty = new AdventureItemType[]
	{
		AdventureItemType.Plakat, AdventureItemType.PlakatWysypisko, AdventureItemType.PlakatRynek,
		AdventureItemType.PlakatSerowy, AdventureItemType.PlakatFarma
	};

	// The poster being handed over.
	private AdventureItemType plakat = AdventureItemType.Plakat;

	public FernandoPSB()
		: base(Location.PrzedSiedzibaBurmistrza, AdventureItemType.FernandoPSB)
	{
	}

	public FernandoPSB(GameBinaryReader reader)
		: base(reader)
	{
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	public void UsunPlakat()
	{
		ManagerScript.RemoveItemUI(plakat);
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode2, AdventureState.NPCSpawned)]
	[Trigger(AdventureState.Any, AdventureTrigger.StartEpisode3, AdventureState.NPCSpawned)]
	[Trigger(AdventureState.NPCSpawned, AdventureTrigger.Verb_FernandoTalk2, AdventureState.NPCTalk1Finished)]
	[Trigger(AdventureState.NPCTalk1Finished, AdventureTrigger.Verb_FernandoTalk4, AdventureState.NPCTalk2Finished)]
	[Trigger(AdventureState.NPCTalk2Finished, AdventureTrigger.Verb_E2_PlakatyTask_Start, AdventureState.NPCTalk3Finished)]
	[Trigger(AdventureState.NPCTalk3Finished, AdventureTrigger.Verb_E2_PlakatyTask_Done, AdventureState.NPCTalk4Finished)]
	[Trigger(AdventureState.NPCSpawned, AdventureTrigger.Verb_E3_FotaBurmistrzaTask_Done, AdventureState.NPCFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCSpawned)]
	public void Talk1(VerbEventArgs args)
	{
		if (ManagerScript.CurrentEpisode == Episode.Episode3)
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod3_fernando_talk_1);
		else if (ManagerScript.TriggerEnabled(AdventureTrigger.Verb_StraznikTalk1))
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_fernando_talk_2);
		else
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_fernando_talk_1);
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCTalk1Finished)]
	public void Talk2(VerbEventArgs args)
	{
		if (ManagerScript.TriggerEnabled(AdventureTrigger.Verb_E2_LegitymacjaTask_Start))
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_fernando_talk_4);
		else
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_fernando_talk_3);
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCTalk2Finished)]
	public void Talk3(VerbEventArgs args)
	{
		if (ManagerScript.TriggerEnabled(AdventureTrigger.Verb_E2_PieniadzeTask_Start))
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_fernando_talk_5);
		else
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_fernando_talk_3);
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCTalk3Finished)]
	public void Talk4(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_fernando_talk_3);
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCTalk4Finished)]
	public void Talk5(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_fernando_talk_8);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void UseItem(VerbEventArgs args)
	{
		AdventureItem dany = args.UseWith;
		if (ManagerScript.CurrentEpisode == Episode.Episode3)
		{
			if (dany != null && dany.Item == AdventureItemType.AparatSiedziba && CurrentState == AdventureState.NPCSpawned)
				CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod3_fernando_useAparat_1);
			else
				CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
		}
		else if (dany != null && dany.Item == AdventureItemType.Legitymacja)
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_fernando_useLegitymacja_1);
		else if (dany != null && CurrentState == AdventureState.NPCTalk3Finished && System.Array.IndexOf(Plakaty, dany.Item) >= 0)
		{
			plakat = dany.Item;
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_fernando_usePlakat_1);
		}
		else
			CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_fernando_useItem_1);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		// Gone with the camera in episode 3.
		if (CurrentState == AdventureState.NPCFinished)
			ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.FernandoObject].SetActiveRecursively(false);
		else
			InitNPC(PSBConsts.Objects.FernandoObject, PSBConsts.Objects.fernandoStart, 0);
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

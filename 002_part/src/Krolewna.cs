using UnityEngine;

/// <summary>
/// The princess of the village (the character's own class is not here; written from the village's
/// cutscenes). She sets the spy test in the opening and repeats her line (krolewna_talk0) until she
/// is given the puffball's heart (purchawa_give fires Verb_PurchawaWioskaGive); then she has her
/// long talk (krolewna_talk1 fires Verb_KrolewnaTalk) and a repeat line (krolewna_talk2). When
/// Reksio comes back from the cave after the elephant (Verb_KrolewnaTalk1) she waits for the box
/// (krolewna_talk3); the box given (krolewna_use_pudelko fires Verb_PuszkaUse) finishes her, and she
/// has her last line (krolewna_talk4). She takes nothing else.
/// </summary>
[AdventureItem(AdventureItemType.Krolewna)]
public class Krolewna : AdventureNPC
{
	public Krolewna()
		: base(Location.Wioska, AdventureItemType.Krolewna, ObjectType.NPC, NPCFlags.HasAnimations | NPCFlags.Clickable)
	{
	}

	public Krolewna(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_PurchawaWioskaGive, AdventureState.NPCTalk1Finished)]
	[Trigger(AdventureState.NPCTalk1Finished, AdventureTrigger.Verb_KrolewnaTalk, AdventureState.NPCTalk2Finished)]
	[Trigger(AdventureState.NPCTalk1Finished, AdventureTrigger.Verb_KrolewnaTalk1, AdventureState.NPCTalk3Finished)]
	[Trigger(AdventureState.NPCTalk2Finished, AdventureTrigger.Verb_KrolewnaTalk1, AdventureState.NPCTalk3Finished)]
	[Trigger(AdventureState.NPCTalk3Finished, AdventureTrigger.Verb_PuszkaUse, AdventureState.ItemFinished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Talk0(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WioskaConsts.Cutscenes.krolewna_talk0);
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCTalk1Finished)]
	public void Talk1(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WioskaConsts.Cutscenes.krolewna_talk1);
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCTalk2Finished)]
	public void Talk2(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WioskaConsts.Cutscenes.krolewna_talk2);
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCTalk3Finished)]
	public void Talk3(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WioskaConsts.Cutscenes.krolewna_talk3);
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemFinished)]
	public void Talk4(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WioskaConsts.Cutscenes.krolewna_talk4);
	}

	/// <summary>
	/// The puffball's heart during the test, the box once she waits for it; anything else not.
	/// </summary>
	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void Daj(VerbEventArgs args)
	{
		AdventureItemType with = args.UseWith != null ? args.UseWith.Item : AdventureItemType.None;
		if (with == AdventureItemType.PurchawaWioska && CurrentState == AdventureState.ItemNotSpawnedYet)
			CutsceneScript.PlayCutsceneOnce(WioskaConsts.Cutscenes.purchawa_give);
		else if (with == AdventureItemType.Pudelko && CurrentState == AdventureState.NPCTalk3Finished)
			CutsceneScript.PlayCutsceneOnce(WioskaConsts.Cutscenes.krolewna_use_pudelko);
		else
			CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.ReksioNoCanDo);
	}

	/// <summary>
	/// She stands in the village: the scene's object when it has one, otherwise a new one at her start.
	/// </summary>
	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location != ItemLocation)
			return;
		GameObject go = ManagerScript.CurrentScene.SceneObjects[WioskaConsts.Objects.KrolewnaObject];
		if (go == null)
		{
			go = ManagerScript.InstantiateNPC(Item, WioskaConsts.Objects.krolewnaStart);
			ManagerScript.CurrentScene.SceneObjects[WioskaConsts.Objects.KrolewnaObject] = go;
		}
		InitComponents(go);
		AttachObject();
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

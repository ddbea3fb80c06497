using UnityEngine;

/// <summary>
/// Alfredo in the resistance's hideout, there from the start of episode 3. Talking to him before
/// the first talk of the two (epizod2_alfredofernando_talk_1, Verb_ROAlfredoFernandoTalk2) gets
/// epizod2_alfredo_talk_1; then the second talk (alfredofernando_talk_2, Verb_ROAlfredoFernandoTalk3);
/// after it their closing instructions again (alfredofernando_talk_3). The photos
/// (Verb_ROAlfredoFernandoTalk4) and the way back from the magnifier (Talk5) move him on.
/// </summary>
[AdventureItem(AdventureItemType.AlfredoRO)]
public class AlfredoRO : AlfredoBase
{
	public AlfredoRO()
		: base(Location.RuchOporu, AdventureItemType.AlfredoRO)
	{
	}

	public AlfredoRO(GameBinaryReader reader) : base(reader) { }

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode3, AdventureState.NPCSpawned)]
	[Trigger(AdventureState.NPCSpawned, AdventureTrigger.Verb_ROAlfredoFernandoTalk2, AdventureState.RO_AlfredoFernandoTalk2)]
	[Trigger(AdventureState.RO_AlfredoFernandoTalk2, AdventureTrigger.Verb_ROAlfredoFernandoTalk3, AdventureState.RO_AlfredoFernandoTalk3)]
	[Trigger(AdventureState.RO_AlfredoFernandoTalk3, AdventureTrigger.Verb_ROAlfredoFernandoTalk4, AdventureState.RO_AlfredoFernandoTalk4)]
	[Trigger(AdventureState.RO_AlfredoFernandoTalk4, AdventureTrigger.Verb_ROAlfredoFernandoTalk5, AdventureState.RO_AlfredoFernandoTalk5)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCSpawned)]
	public void Talk1(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RuchOporuConsts.Cutscenes.epizod2_alfredo_talk_1);
	}

	[Verb(AdventureVerb.Use, AdventureState.RO_AlfredoFernandoTalk2)]
	public void Talk2(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RuchOporuConsts.Cutscenes.epizod2_alfredofernando_talk_2);
	}

	[Verb(AdventureVerb.Use, AdventureState.RO_AlfredoFernandoTalk3)]
	[Verb(AdventureVerb.Use, AdventureState.RO_AlfredoFernandoTalk4)]
	[Verb(AdventureVerb.Use, AdventureState.RO_AlfredoFernandoTalk5)]
	public void Talk3(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(RuchOporuConsts.Cutscenes.epizod2_alfredofernando_talk_3);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void UseItem(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location == ItemLocation)
			InitNPC(RuchOporuConsts.Objects.Alfredo, RuchOporuConsts.Objects.alfredoStart, 0);
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

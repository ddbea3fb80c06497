using UnityEngine;

/// <summary>
/// Alfredo at the dump. He pays Kretes for work in the sorting hall: coming back from it calls
/// BylemWSortowni, and the pay talk calls KasaOdebrana once the pay is handed over; the flag
/// (BylWSortowni) is saved so the pay is still owed after a load. Talking to him: the first talk
/// (alfredo_talk_0, Verb_AlfredoTalk0), then the one that gives the pipes task (alfredo_talk_1)
/// until the last valve is closed (zawor_sukces fires Verb_E2_RuryTask_Done); an item used on him
/// gets his refusal (afredo_use_item).
/// </summary>
[AdventureItem(AdventureItemType.AlfredoWy)]
public class AlfredoWy : AlfredoBase
{
	private bool bylWSortowni;

	public AlfredoWy()
		: base(Location.Wysypisko, AdventureItemType.AlfredoWy)
	{
	}

	public AlfredoWy(GameBinaryReader reader)
		: base(reader)
	{
		bylWSortowni = reader.ReadBoolean();
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
		writer.Write(bylWSortowni);
	}

	/// <summary>
	/// Kretes has worked in the sorting hall and has pay to collect.
	/// </summary>
	public bool BylWSortowni
	{
		get { return bylWSortowni; }
	}

	public void BylemWSortowni()
	{
		bylWSortowni = true;
	}

	public void KasaOdebrana()
	{
		bylWSortowni = false;
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_AlfredoTalk0, AdventureState.NPCTalk1Finished)]
	[Trigger(AdventureState.NPCTalk1Finished, AdventureTrigger.Verb_E2_RuryTask_Done, AdventureState.NPCTalk2Finished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Talk0(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.alfredo_talk_0);
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCTalk1Finished)]
	public void Talk1(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.alfredo_talk_1);
	}

	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void UseItem(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.afredo_use_item);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location == ItemLocation)
			InitNPC(WysypiskoConsts.Objects.AlfredoObject, WysypiskoConsts.Objects.alfredoStart);
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

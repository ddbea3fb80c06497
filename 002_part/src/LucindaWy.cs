using UnityEngine;

/// <summary>
/// Lucinda at the office window of the dump (Wysypisko). Kretes first reports at the window
/// (lucinda_okienko finishes the third-window task), then she lists the attachments he must bring
/// (lucinda_talk_0 starts their tasks) and later only repeats it (lucinda_talk_1). She takes the
/// attachments handed to her: the cheese, the identity card, the vaccination certificate and the
/// screws, these only when all three were gathered; anything else is nonsense to her.
/// </summary>
[AdventureItem(AdventureItemType.LucindaWy)]
public class LucindaWy : LucindaBase
{
	public LucindaWy() : base(Location.Wysypisko, AdventureItemType.LucindaWy) { }

	public LucindaWy(GameBinaryReader reader) : base(reader) { }

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_Okienko_3Task_Done, AdventureState.NPCTalk1Finished)]
	[Trigger(AdventureState.NPCTalk1Finished, AdventureTrigger.Verb_E2_ZalacznikTask_Start, AdventureState.NPCTalk2Finished)]
	[Trigger(AdventureState.NPCTalk2Finished, AdventureTrigger.Verb_E2_ZalacznikTask_Done, AdventureState.NPCTalk3Finished)]
	public void ItemAllowedTransitions(StateEventArgs args)
	{
	}

	[Verb(AdventureVerb.Use, AdventureState.ItemNotSpawnedYet)]
	public void Okienko(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.lucinda_okienko);
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCTalk1Finished)]
	public void Talk0(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.lucinda_talk_0);
	}

	[Verb(AdventureVerb.Use, AdventureState.NPCTalk2Finished)]
	[Verb(AdventureVerb.Use, AdventureState.NPCTalk3Finished)]
	public void Talk1(VerbEventArgs args)
	{
		CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.lucinda_talk_1);
	}

	/// <summary>
	/// While the attachments are being gathered she takes each of them; the screws only when the
	/// three (before the mayor's seat, on the market, in the prison) have been gathered.
	/// </summary>
	[Verb(AdventureVerb.UseWith, AdventureState.Any)]
	public void Daj(VerbEventArgs args)
	{
		AdventureItemType item = args.UseWith != null ? args.UseWith.Item : AdventureItemType.None;
		int cutscene = WysypiskoConsts.Cutscenes.lucinda_bzdura;
		if (CurrentState == AdventureState.NPCTalk2Finished)
		{
			if (item == AdventureItemType.Ser)
				cutscene = WysypiskoConsts.Cutscenes.lucinda_ser;
			else if (item == AdventureItemType.Legitymacja)
				cutscene = WysypiskoConsts.Cutscenes.lucinda_legitymacja;
			else if (item == AdventureItemType.ZaswiadczenieOSzczepieniu)
				cutscene = WysypiskoConsts.Cutscenes.lucinda_talk_2;
			else if (item == AdventureItemType.Srubki)
				cutscene = WszystkieSrubki ? WysypiskoConsts.Cutscenes.srubki_ok : WysypiskoConsts.Cutscenes.srubki_za_malo;
		}
		CutsceneScript.PlayCutsceneOnce(cutscene);
	}

	private bool WszystkieSrubki
	{
		get
		{
			return ManagerScript.TriggerEnabled(AdventureTrigger.Verb_SrubkaPSB_Take)
				&& ManagerScript.TriggerEnabled(AdventureTrigger.Verb_RynekSrubkaTake)
				&& ManagerScript.TriggerEnabled(AdventureTrigger.Verb_WiezienieSrubkaTake);
		}
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
		if (location == ItemLocation)
			InitNPC(WysypiskoConsts.Objects.LucindaObject, WysypiskoConsts.Objects.lucindaStart);
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		DetachObject();
		CleanObject();
	}
}

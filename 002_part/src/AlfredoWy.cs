using UnityEngine;

/// <summary>
/// Alfredo at the dump. He pays Kretes for work in the sorting hall: coming back from it calls
/// BylemWSortowni, and the pay talk calls KasaOdebrana once the pay is handed over; the flag
/// (BylWSortowni) is saved so the pay is still owed after a load. Talking to him: the first talk
/// (alfredo_talk_0, Verb_AlfredoTalk0), then the one that gives the pipes task (alfredo_talk_1)
/// until the last valve is closed (zawor_sukces fires Verb_E2_RuryTask_Done); then his later talks
/// in their order, alfredo_talk_3 to alfredo_talk_6, and alfredo_talk_7, which gives the sorting
/// job. With the job he pays Kretes back from the hall (alfredo_talk_8), sends him there before he
/// has been (alfredo_talk_9), and takes him off it when he comes back with no pay owed
/// (alfredo_talk_10, Verb_E2_SortowanieTask_Done); after the job, alfredo_talk_11. The talk reached
/// before the job (rozmowa) is saved. An item used on him gets his refusal (afredo_use_item).
/// </summary>
[AdventureItem(AdventureItemType.AlfredoWy)]
public class AlfredoWy : AlfredoBase
{
	private bool bylWSortowni;

	/// <summary>
	/// The talks after the pipes task, before the sorting job, in their order.
	/// </summary>
	private static readonly int[] rozmowy = new int[]
	{
		WysypiskoConsts.Cutscenes.alfredo_talk_3, WysypiskoConsts.Cutscenes.alfredo_talk_4,
		WysypiskoConsts.Cutscenes.alfredo_talk_5, WysypiskoConsts.Cutscenes.alfredo_talk_6,
		WysypiskoConsts.Cutscenes.alfredo_talk_7,
	};
	private int rozmowa;

	public AlfredoWy()
		: base(Location.Wysypisko, AdventureItemType.AlfredoWy)
	{
	}

	public AlfredoWy(GameBinaryReader reader)
		: base(reader)
	{
		bylWSortowni = reader.ReadBoolean();
		rozmowa = reader.ReadInt32();
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
		writer.Write(bylWSortowni);
		writer.Write(rozmowa);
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

	[Verb(AdventureVerb.Use, AdventureState.NPCTalk2Finished)]
	public void Talk2(VerbEventArgs args)
	{
		if (ManagerScript.CheckItemState(AdventureItemType.E2_SortowanieTask, AdventureState.TaskInProgress))
		{
			if (bylWSortowni)
				CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.alfredo_talk_8);
			else if (ManagerScript.TriggerEnabled(AdventureTrigger.Verb_SortowniaFirstEnter))
				CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.alfredo_talk_10);
			else
				CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.alfredo_talk_9);
		}
		else if (ManagerScript.CheckItemState(AdventureItemType.E2_SortowanieTask, AdventureState.TaskFinished))
			CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.alfredo_talk_11);
		else
		{
			if (CutsceneScript.PlayCutsceneOnce(rozmowy[rozmowa]) == CutsceneStatus.Started && rozmowa < rozmowy.Length - 1)
				rozmowa++;
		}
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

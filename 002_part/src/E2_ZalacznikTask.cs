/*
 * Tracks two separate sets of four bits. zalacznikiFlags records which of the ZdobycSer,
 * Legitymacja, Szczepienie and Srubki tasks have sent their Done trigger, and completing that set
 * queues the LucindaAuto cutscene once. zalaczonePrzedmioty records the four Dostalem triggers,
 * and once it is full the manager is told to fire Verb_E2_ZdobylemZalaczniki. Each of these
 * triggers loops the task from TaskInProgress back to TaskInProgress, so TaskInProgrss sees every
 * one of them, while CheckTrigger fills the second set by polling the manager instead.
 */
using UnityEngine;

[AdventureItem(AdventureItemType.E2_ZalacznikTask)]
public class E2_ZalacznikTask : AdventureTask
{
	/// <summary>
	/// Bits for sub-tasks reported done; starts at Brak and is only ever added to.
	/// </summary>
	private ZalacznikiFlags zalacznikiFlags;
	/// <summary>
	/// Bits for Dostalem triggers received. It is filled apart from zalacznikiFlags, so one set can
	/// be complete while the other is not.
	/// </summary>
	private ZalaczonePrzedmioty zalaczonePrzedmioty;

	public E2_ZalacznikTask()
		: base(SoundSystemEvents.TasksSpeech.Tasks.task_09, 3, AdventureItemType.E2_ZalacznikTask)
	{
		zalacznikiFlags = ZalacznikiFlags.Brak;
		zalaczonePrzedmioty = ZalaczonePrzedmioty.Brak;
	}

	public E2_ZalacznikTask(GameBinaryReader reader)
		: base(reader)
	{
		// Both sets are stored as ints and read in the order Write uses.
		zalacznikiFlags = (ZalacznikiFlags)reader.ReadInt32();
		zalaczonePrzedmioty = (ZalaczonePrzedmioty)reader.ReadInt32();
	}

	/// <summary>
	/// Masks of the four required bits. The checks below AND the stored values with them, so any
	/// other bits do not affect completeness.
	/// </summary>
	private static ZalacznikiFlags zalacznikiGotowe = ZalacznikiFlags.Ser | ZalacznikiFlags.Legitymacja | ZalacznikiFlags.Szczepienie | ZalacznikiFlags.Srubki;
	private static ZalaczonePrzedmioty zalaczonePrzedmiotyGotowe = ZalaczonePrzedmioty.Ser | ZalaczonePrzedmioty.Legitymacja | ZalaczonePrzedmioty.Szczepienie  | ZalaczonePrzedmioty.Srubki;

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
		writer.Write((int)zalacznikiFlags);
		writer.Write((int)zalaczonePrzedmioty);
	}

	/// <summary>
	/// Start enters TaskInProgress, the eight sub-task and Dostalem triggers keep it there, and
	/// only Verb_E2_ZalacznikTask_Done finishes it; the work happens in TaskInProgrss, not in this
	/// empty handler.
	/// </summary>
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_ZalacznikTask_Start, AdventureState.TaskInProgress)]
	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_ZdobycSerTask_Done, AdventureState.TaskInProgress)]
	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_LegitymacjaTask_Done, AdventureState.TaskInProgress)]
	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_SzczepienieTask_Done, AdventureState.TaskInProgress)]
	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_SrubkiTask_Done, AdventureState.TaskInProgress)]
	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_Dostalem_Ser, AdventureState.TaskInProgress)]
	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_Dostalem_Legitymacje, AdventureState.TaskInProgress)]
	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_Dostalem_Szczepienie, AdventureState.TaskInProgress)]
	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_Dostalem_Srubki, AdventureState.TaskInProgress)]
	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_ZalacznikTask_Done, AdventureState.TaskFinished)]
	public void AvailableTrasitions(StateEventArgs args)
	{
	}

	[State(AdventureState.TaskInProgress, StateMode.Enter)]
	public void TaskInProgrss(StateEventArgs args)
	{
		// Snapshot taken before any bit is added, so the cutscene test below can tell a set that
		// just became complete from one that already was.
		ZalacznikiFlags poprzednieFlagi = zalacznikiFlags;

		// At most one of these checks matches, since each compares the single trigger that caused
		// this entry; the Start trigger matches none and leaves both sets unchanged.
		if(args.Trigger.Equals(AdventureTrigger.Verb_E2_ZdobycSerTask_Done))
		{
			zalacznikiFlags |= ZalacznikiFlags.Ser;
		}

		if(args.Trigger.Equals(AdventureTrigger.Verb_E2_LegitymacjaTask_Done))
		{
			zalacznikiFlags |= ZalacznikiFlags.Legitymacja;
		}

		if(args.Trigger.Equals(AdventureTrigger.Verb_E2_SzczepienieTask_Done))
		{
			zalacznikiFlags |= ZalacznikiFlags.Szczepienie;
		}

		if(args.Trigger.Equals(AdventureTrigger.Verb_E2_SrubkiTask_Done))
		{
			zalacznikiFlags |= ZalacznikiFlags.Srubki;
		}

		// The cutscene is queued only on the entry that sets the last of the four.
		if((zalacznikiFlags & zalacznikiGotowe) == zalacznikiGotowe && (poprzednieFlagi & zalacznikiGotowe) != zalacznikiGotowe)
		{
			CutsceneManager.Instance.GlobalBreakLock = true;
			CutsceneManager.Instance.QueueCutscene(GlobalCutscenes.LucindaAuto);
		}

		if(args.Trigger.Equals(AdventureTrigger.Verb_E2_Dostalem_Ser))
		{
			zalaczonePrzedmioty |= ZalaczonePrzedmioty.Ser;
		}

		if(args.Trigger.Equals(AdventureTrigger.Verb_E2_Dostalem_Legitymacje))
		{
			zalaczonePrzedmioty |= ZalaczonePrzedmioty.Legitymacja;
		}

		if(args.Trigger.Equals(AdventureTrigger.Verb_E2_Dostalem_Szczepienie))
		{
			zalaczonePrzedmioty |= ZalaczonePrzedmioty.Szczepienie;
		}

		if(args.Trigger.Equals(AdventureTrigger.Verb_E2_Dostalem_Srubki))
		{
			zalaczonePrzedmioty |= ZalaczonePrzedmioty.Srubki;
		}

		// This check has no previous-value test, unlike the cutscene check, so it fires on each
		// entry while all four items are set.
		if((zalaczonePrzedmioty & zalaczonePrzedmiotyGotowe) == zalaczonePrzedmiotyGotowe)
		{
			ManagerScript.Trigger(AdventureTrigger.Verb_E2_ZdobylemZalaczniki);
		}
	}

	/// <summary>
	/// Rebuilds zalaczonePrzedmioty from the manager's TriggerEnabled answers for the four Dostalem
	/// triggers rather than from one incoming trigger. Bits are only added, and the same
	/// completeness check fires Verb_E2_ZdobylemZalaczniki. It does not touch zalacznikiFlags or
	/// the cutscene.
	/// </summary>
	public void CheckTrigger()
	{
		if(ManagerScript.TriggerEnabled(AdventureTrigger.Verb_E2_Dostalem_Ser))
		{
			zalaczonePrzedmioty |= ZalaczonePrzedmioty.Ser;
		}

		if(ManagerScript.TriggerEnabled(AdventureTrigger.Verb_E2_Dostalem_Legitymacje))
		{
			zalaczonePrzedmioty |= ZalaczonePrzedmioty.Legitymacja;
		}

		if(ManagerScript.TriggerEnabled(AdventureTrigger.Verb_E2_Dostalem_Szczepienie))
		{
			zalaczonePrzedmioty |= ZalaczonePrzedmioty.Szczepienie;
		}

		if(ManagerScript.TriggerEnabled(AdventureTrigger.Verb_E2_Dostalem_Srubki))
		{
			zalaczonePrzedmioty |= ZalaczonePrzedmioty.Srubki;
		}

		if((zalaczonePrzedmioty & zalaczonePrzedmiotyGotowe) == zalaczonePrzedmiotyGotowe)
		{
			ManagerScript.Trigger(AdventureTrigger.Verb_E2_ZdobylemZalaczniki);
		}
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		// Clears the manager and cutscene references on leaving.
		ManagerScript = null;
		CutsceneScript = null;
	}
}

using UnityEngine;

/// <summary>
/// Episode 6 task: unmask the mayor. Starts on Verb_E6_ZdemaskowacBurmistrzaTask_Start and finishes
/// on Verb_E6_ZdemaskowacBurmistrzaTask_Done. It counts the clues about the rats, the mayor and his
/// costume; the costume clues come from the photos and from the notices read around the town
/// (incTriggerKostium), and at KostiumLimit of them the costume can be used (TriggerKostiumCheck).
/// </summary>
[AdventureItem(AdventureItemType.E6_ZdemaskowacBurmistrzaTask)]
public class E6_ZdemaskowacBurmistrzaTask : AdventureTask
{
	/// <summary>
	/// Costume clues needed; PhotosScript starts the magnet task at the same count.
	/// </summary>
	public static readonly int KostiumLimit = 6;

	public int TriggerSzczury;
	public int TriggerBurmistrz;
	public int TriggerKostium;

	/// <summary>
	/// No spoken task line was recorded past task_29, so the note plays none (-1).
	/// </summary>
	public E6_ZdemaskowacBurmistrzaTask()
		: base(-1, 3, AdventureItemType.E6_ZdemaskowacBurmistrzaTask)
	{
	}

	/// <summary>
	/// Reads the three counters after the base task, in the order Write puts them.
	/// </summary>
	public E6_ZdemaskowacBurmistrzaTask(GameBinaryReader reader)
		: base(reader)
	{
		TriggerSzczury = reader.ReadInt32();
		TriggerBurmistrz = reader.ReadInt32();
		TriggerKostium = reader.ReadInt32();
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
		writer.Write(TriggerSzczury);
		writer.Write(TriggerBurmistrz);
		writer.Write(TriggerKostium);
	}

	/// <summary>
	/// Read by the location cutscenes through ConditionalGroupCutscene right after incTriggerKostium.
	/// </summary>
	public bool TriggerKostiumCheck
	{
		get { return TriggerKostium >= KostiumLimit; }
	}

	/// <summary>
	/// One more costume clue; the location cutscenes call it by name (InvokeMethodCutscene).
	/// </summary>
	public void incTriggerKostium()
	{
		TriggerKostium++;
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E6_ZdemaskowacBurmistrzaTask_Start, AdventureState.TaskInProgress)]
	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E6_ZdemaskowacBurmistrzaTask_Done, AdventureState.TaskFinished)]
	public void AvailableTrasitions(StateEventArgs args)
	{
		_EnterTaskInProgress(args);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		// Scene references are dropped on leaving a location.
		ManagerScript = null;
		CutsceneScript = null;
	}
}

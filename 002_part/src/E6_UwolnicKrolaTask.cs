using UnityEngine;

/// <summary>
/// Episode 6 task: free the mole king. Starts on Verb_E6_UwolnicKrolaTask_Start and finishes when
/// the king is freed in the rats' nest (Verb_KrolKretowUwolniony). The magnifier details about the
/// king, Xavier and the secret passage found on the photos are counted here and saved with it.
/// </summary>
[AdventureItem(AdventureItemType.E6_UwolnicKrolaTask)]
public class E6_UwolnicKrolaTask : AdventureTask
{
	public int TriggerXavier;
	public int TriggerKrol;
	public int TriggerPrzejscie;

	/// <summary>
	/// No spoken task line was recorded past task_29, so the note plays none (-1).
	/// </summary>
	public E6_UwolnicKrolaTask()
		: base(-1, 3, AdventureItemType.E6_UwolnicKrolaTask)
	{
	}

	/// <summary>
	/// Reads the three counters after the base task, in the order Write puts them.
	/// </summary>
	public E6_UwolnicKrolaTask(GameBinaryReader reader)
		: base(reader)
	{
		TriggerXavier = reader.ReadInt32();
		TriggerKrol = reader.ReadInt32();
		TriggerPrzejscie = reader.ReadInt32();
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
		writer.Write(TriggerXavier);
		writer.Write(TriggerKrol);
		writer.Write(TriggerPrzejscie);
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E6_UwolnicKrolaTask_Start, AdventureState.TaskInProgress)]
	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_KrolKretowUwolniony, AdventureState.TaskFinished)]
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

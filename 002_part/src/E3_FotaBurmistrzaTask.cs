/*
 * Two-step task: the Start trigger moves it from not spawned to in progress, and the Done trigger
 * moves it to finished. Both transitions go through the shared AvailableTrasitions handler.
 */
using UnityEngine;

[AdventureItem(AdventureItemType.E3_FotaBurmistrzaTask)]
public class E3_FotaBurmistrzaTask : AdventureTask
{
	public E3_FotaBurmistrzaTask()
		: base(SoundSystemEvents.TasksSpeech.Tasks.task_19, 3, AdventureItemType.E3_FotaBurmistrzaTask)
	{
	}

	/// <summary>
	/// Reads only what the base task wrote, because there are no extra fields here.
	/// </summary>
	public E3_FotaBurmistrzaTask(GameBinaryReader reader)
		: base(reader)
	{
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E3_FotaBurmistrzaTask_Done, AdventureState.TaskFinished)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E3_FotaBurmistrzaTask_Start, AdventureState.TaskInProgress)]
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
		// Clears the manager and cutscene references on leaving.
		ManagerScript = null;
		CutsceneScript = null;
	}
}

/*
 * Plain task that goes from not spawned to in progress on its Start trigger and to finished on its
 * Done trigger. It has no fields of its own to save.
 */
using UnityEngine;

[AdventureItem(AdventureItemType.E2_WindaTask)]
public class E2_WindaTask : AdventureTask
{
	public E2_WindaTask()
		: base(SoundSystemEvents.TasksSpeech.Tasks.task_02, 3, AdventureItemType.E2_WindaTask)
	{
	}

	public E2_WindaTask(GameBinaryReader reader)
		: base(reader)
	{
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_WindaTask_Done, AdventureState.TaskFinished)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_WindaTask_Start, AdventureState.TaskInProgress)]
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
		// Nulls the manager and cutscene references when the location is left, whatever the task's
		// state.
		ManagerScript = null;
		CutsceneScript = null;
	}
}

/*
 * Saveable task with two transitions: its Start trigger takes it from not spawned to in progress,
 * and its Done trigger finishes it. The same Done trigger is one of the four that E2_ZalacznikTask
 * records as a completed sub-task.
 */
using UnityEngine;

[AdventureItem(AdventureItemType.E2_SrubkiTask)]
public class E2_SrubkiTask : AdventureTask
{
	public E2_SrubkiTask()
		: base(SoundSystemEvents.TasksSpeech.Tasks.task_11, 3, AdventureItemType.E2_SrubkiTask)
	{
	}

	public E2_SrubkiTask(GameBinaryReader reader)
		: base(reader)
	{
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_SrubkiTask_Done, AdventureState.TaskFinished)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_SrubkiTask_Start, AdventureState.TaskInProgress)]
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
		// Clears the manager and cutscene references on leaving the location.
		ManagerScript = null;
		CutsceneScript = null;
	}
}

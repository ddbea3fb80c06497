/*
 * Task with three states in sequence: StartEpisode4 moves it from not spawned to not started,
 * Verb_ElephantTask starts it, and Verb_ElephantTaskDone finishes it. Its start trigger is
 * declared only from TaskNotStartedYet, so the episode trigger must come first.
 */
using UnityEngine;

[AdventureItem(AdventureItemType.E4_ElephantTask)]
public class E4_ElephantTask : AdventureTask
{
	public E4_ElephantTask()
		: base(SoundSystemEvents.TasksSpeech.Tasks.task_27, 3, AdventureItemType.E4_ElephantTask)
	{
	}

	public E4_ElephantTask(GameBinaryReader reader)
		: base(reader)
	{
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.StartEpisode4, AdventureState.TaskNotStartedYet)]
	[Trigger(AdventureState.TaskNotStartedYet, AdventureTrigger.Verb_ElephantTask, AdventureState.TaskInProgress)]
	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_ElephantTaskDone, AdventureState.TaskFinished)]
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
		// Drops the manager and cutscene references on leaving.
		ManagerScript = null;
		CutsceneScript = null;
	}
}

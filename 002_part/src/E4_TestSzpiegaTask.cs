/*
 * Task started by Verb_SzpiegTask from the not-spawned state and finished by Verb_SzpiegTaskDone.
 * The Done trigger is also declared from AdventureState.Any as well as from in progress, so
 * finishing is not tied to having started.
 */
using UnityEngine;

[AdventureItem(AdventureItemType.E4_TestSzpiegaTask)]
public class E4_TestSzpiegaTask : AdventureTask
{
	public E4_TestSzpiegaTask()
		: base(SoundSystemEvents.TasksSpeech.Tasks.task_26, 3, AdventureItemType.E4_TestSzpiegaTask)
	{
	}

	public E4_TestSzpiegaTask(GameBinaryReader reader)
		: base(reader)
	{
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_SzpiegTask, AdventureState.TaskInProgress)]
	[Trigger(AdventureState.Any, AdventureTrigger.Verb_SzpiegTaskDone, AdventureState.TaskFinished)]
	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_SzpiegTaskDone, AdventureState.TaskFinished)]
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

/*
 * Saveable adventure task that goes from not spawned to in progress on its Start trigger and to
 * finished on its Done trigger, keeping no state of its own beyond the base task.
 */
using UnityEngine;

[AdventureItem(AdventureItemType.E2_RuryTask)]
public class E2_RuryTask : AdventureTask
{
	public E2_RuryTask()
		: base(SoundSystemEvents.TasksSpeech.Tasks.task_04, 3, AdventureItemType.E2_RuryTask)
	{
	}

	public E2_RuryTask(GameBinaryReader reader)
		: base(reader)
	{
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_RuryTask_Start, AdventureState.TaskInProgress)]
	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_RuryTask_Done, AdventureState.TaskFinished)]
	public void Epsiode2(StateEventArgs args)
	{
		_EnterTaskInProgress(args);
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		// Drops the manager and cutscene references when the player leaves the location, whatever
		// the task's state.
		ManagerScript = null;
		CutsceneScript = null;
	}


}

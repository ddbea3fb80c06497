/*
 * Task that starts on its Start trigger and ends on its Done trigger, saving only base data.
 * E2_ZalacznikTask also listens for that Done trigger to set its Ser flag, so finishing here can
 * complete that task's set of four.
 */
using UnityEngine;

[AdventureItem(AdventureItemType.E2_ZdobycSerTask)]
public class E2_ZdobycSerTask : AdventureTask
{
	public E2_ZdobycSerTask()
		: base(SoundSystemEvents.TasksSpeech.Tasks.task_13, 3, AdventureItemType.E2_ZdobycSerTask)
	{
	}

	public E2_ZdobycSerTask(GameBinaryReader reader)
		: base(reader)
	{
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_ZdobycSerTask_Start, AdventureState.TaskInProgress)]
	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_ZdobycSerTask_Done, AdventureState.TaskFinished)]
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
		// Releases the manager and cutscene references on leaving.
		ManagerScript = null;
		CutsceneScript = null;
	}
}

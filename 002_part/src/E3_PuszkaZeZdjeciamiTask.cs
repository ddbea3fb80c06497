/*
 * Task with a single path: not spawned, then in progress on its Start trigger, then finished on
 * its Done trigger. It saves no data beyond the base task.
 */
using UnityEngine;

[AdventureItem(AdventureItemType.E3_PuszkaZeZdjeciamiTask)]
public class E3_PuszkaZeZdjeciamiTask : AdventureTask
{
	public E3_PuszkaZeZdjeciamiTask()
		: base(SoundSystemEvents.TasksSpeech.Tasks.task_25, 3, AdventureItemType.E3_PuszkaZeZdjeciamiTask)
	{
	}

	public E3_PuszkaZeZdjeciamiTask(GameBinaryReader reader)
		: base(reader)
	{
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E3_PuszkaZeZdjeciamiTask_Start, AdventureState.TaskInProgress)]
	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E3_PuszkaZeZdjeciamiTask_Done, AdventureState.TaskFinished)]
	public void AvailableTrasitions(StateEventArgs args)
	{
		// Both listed transitions call into the same base helper with the event arguments.
		_EnterTaskInProgress(args);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		// Clears the references held to the manager and cutscene scripts.
		ManagerScript = null;
		CutsceneScript = null;
	}
}

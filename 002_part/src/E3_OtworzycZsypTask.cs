/*
 * Task that starts on its Start trigger and finishes on its Done trigger. That Done trigger also
 * drives E3_UwolnicReksiaTask, moving it one step toward finished.
 */
using UnityEngine;

[AdventureItem(AdventureItemType.E3_OtworzycZsypTask)]
public class E3_OtworzycZsypTask : AdventureTask
{
	public E3_OtworzycZsypTask()
		: base(SoundSystemEvents.TasksSpeech.Tasks.task_23, 3, AdventureItemType.E3_OtworzycZsypTask)
	{
	}

	/// <summary>
	/// Restores base state only, mirroring Write, which adds no fields of its own.
	/// </summary>
	public E3_OtworzycZsypTask(GameBinaryReader reader)
		: base(reader)
	{
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E3_OtworzycZsypTask_Done, AdventureState.TaskFinished)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E3_OtworzycZsypTask_Start, AdventureState.TaskInProgress)]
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
		// Clears the manager and cutscene references when leaving.
		ManagerScript = null;
		CutsceneScript = null;
	}
}

/*
 * Task that moves from not spawned to in progress on its Start trigger and from in progress to
 * finished on its Done trigger. It has no fields of its own.
 */
using UnityEngine;

[AdventureItem(AdventureItemType.E4_WydostacSieTask)]
public class E4_WydostacSieTask : AdventureTask
{
	public E4_WydostacSieTask()
		: base(SoundSystemEvents.TasksSpeech.Tasks.task_28, 3, AdventureItemType.E4_WydostacSieTask)
	{
	}

	public E4_WydostacSieTask(GameBinaryReader reader)
		: base(reader)
	{
	}

	/// <summary>
	/// Writes base data only, matching the reader constructor.
	/// </summary>
	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E4_WydostacSieTask_Start, AdventureState.TaskInProgress)]
	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E4_WydostacSieTask_Done, AdventureState.TaskFinished)]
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
		// Leaving the location clears the manager and cutscene references.
		ManagerScript = null;
		CutsceneScript = null;
	}
}

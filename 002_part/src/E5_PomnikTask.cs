using UnityEngine;

/// <summary>
/// Task of the notebook's list: starts on Verb_E5_PomnikTask_Start and finishes on
/// Verb_E5_PomnikTask_Done; it adds no saved state beyond the base task. No spoken task line was
/// recorded past task_29, so the note plays none (-1).
/// </summary>
[AdventureItem(AdventureItemType.E5_PomnikTask)]
public class E5_PomnikTask : AdventureTask
{
	public E5_PomnikTask()
		: base(-1, 3, AdventureItemType.E5_PomnikTask)
	{
	}

	public E5_PomnikTask(GameBinaryReader reader)
		: base(reader)
	{
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E5_PomnikTask_Start, AdventureState.TaskInProgress)]
	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E5_PomnikTask_Done, AdventureState.TaskFinished)]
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
		// Scene references are dropped on leaving a location.
		ManagerScript = null;
		CutsceneScript = null;
	}
}

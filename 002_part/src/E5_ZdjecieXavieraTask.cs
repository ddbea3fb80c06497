using UnityEngine;

/// <summary>
/// Task of the notebook's list: starts on Verb_ZdjecieXavieraTask and finishes on
/// Verb_ZdjecieXavieraDone; it adds no saved state beyond the base task. No spoken task line was
/// recorded past task_29, so the note plays none (-1).
/// </summary>
[AdventureItem(AdventureItemType.E5_ZdjecieXavieraTask)]
public class E5_ZdjecieXavieraTask : AdventureTask
{
	public E5_ZdjecieXavieraTask()
		: base(-1, 3, AdventureItemType.E5_ZdjecieXavieraTask)
	{
	}

	public E5_ZdjecieXavieraTask(GameBinaryReader reader)
		: base(reader)
	{
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_ZdjecieXavieraTask, AdventureState.TaskInProgress)]
	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_ZdjecieXavieraDone, AdventureState.TaskFinished)]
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

/*
 * Task that starts on its Start trigger and finishes on its Done trigger, storing nothing beyond
 * the base task's saved data. E2_ZalacznikTask listens for the same Done trigger and sets its
 * Szczepienie flag from it.
 */
using UnityEngine;

[AdventureItem(AdventureItemType.E2_SzczepienieTask)]
public class E2_SzczepienieTask : AdventureTask
{
	public E2_SzczepienieTask()
		: base(SoundSystemEvents.TasksSpeech.Tasks.task_10, 3, AdventureItemType.E2_SzczepienieTask)
	{
	}

	/// <summary>
	/// Restores only base state, which matches Write, since Write adds no fields of its own.
	/// </summary>
	public E2_SzczepienieTask(GameBinaryReader reader)
		: base(reader)
	{
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_SzczepienieTask_Start, AdventureState.TaskInProgress)]
	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_SzczepienieTask_Done, AdventureState.TaskFinished)]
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
		ManagerScript = null;
		CutsceneScript = null;
	}
}

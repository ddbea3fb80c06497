/*
 * Task driven by two triggers. Verb_E3_OdszukacRuchuOporuTask_Start takes it from not spawned to
 * in progress, and Verb_E3_OdszukacRuchuOporuTask_Done finishes it. It saves nothing beyond base
 * data.
 */
using UnityEngine;

[AdventureItem(AdventureItemType.E3_OdszukacRuchOporuTask)]
public class E3_OdszukacRuchOporuTask : AdventureTask
{
	public E3_OdszukacRuchOporuTask()
		: base(SoundSystemEvents.TasksSpeech.Tasks.task_20, 3, AdventureItemType.E3_OdszukacRuchOporuTask)
	{
	}

	public E3_OdszukacRuchOporuTask(GameBinaryReader reader)
		: base(reader)
	{
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E3_OdszukacRuchuOporuTask_Start, AdventureState.TaskInProgress)]
	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E3_OdszukacRuchuOporuTask_Done, AdventureState.TaskFinished)]
	public void AvailableTrasitions(StateEventArgs args)
	{
		// Shared by both transitions; the base helper receives the event arguments for either one.
		_EnterTaskInProgress(args);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		// Drops the manager and cutscene references on leaving the location.
		ManagerScript = null;
		CutsceneScript = null;
	}
}

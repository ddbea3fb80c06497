/*
 * Task that enters progress on Verb_E3_SpotkacRuchuOporuTask_Start and finishes on
 * Verb_E3_SpotkacRuchuOporuTask_Done. It persists nothing beyond what the base task writes.
 */
using UnityEngine;

[AdventureItem(AdventureItemType.E3_SpotkacRuchuOporuTask)]
public class E3_SpotkacRuchuOporuTask : AdventureTask
{
	public E3_SpotkacRuchuOporuTask()
		: base(SoundSystemEvents.TasksSpeech.Tasks.task_21, 3, AdventureItemType.E3_SpotkacRuchuOporuTask)
	{
	}

	/// <summary>
	/// Reads only base data; keep this in step with Write if fields are ever added.
	/// </summary>
	public E3_SpotkacRuchuOporuTask(GameBinaryReader reader)
		: base(reader)
	{
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E3_SpotkacRuchuOporuTask_Start, AdventureState.TaskInProgress)]
	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E3_SpotkacRuchuOporuTask_Done, AdventureState.TaskFinished)]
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
		// Manager and cutscene references are dropped on leaving, in any state.
		ManagerScript = null;
		CutsceneScript = null;
	}
}

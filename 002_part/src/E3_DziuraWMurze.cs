/*
 * Task that goes from not spawned to in progress on its Start trigger and to finished on its Done
 * trigger. E3_UwolnicReksiaTask listens for the same Done trigger as one of the two steps it
 * counts.
 */
using UnityEngine;

[AdventureItem(AdventureItemType.E3_DziuraWMurze)]
public class E3_DziuraWMurze : AdventureTask
{
	public E3_DziuraWMurze()
		: base(SoundSystemEvents.TasksSpeech.Tasks.task_24, 3, AdventureItemType.E3_DziuraWMurze)
	{
	}

	public E3_DziuraWMurze(GameBinaryReader reader)
		: base(reader)
	{
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E3_DziuraWMurze_Start, AdventureState.TaskInProgress)]
	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E3_DziuraWMurze_Done, AdventureState.TaskFinished)]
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
		// Drops the manager and cutscene references when the location is left.
		ManagerScript = null;
		CutsceneScript = null;
	}
}

/*
 * Task that becomes in progress on Verb_E5_BadaniePuszki_Start and finished on
 * Verb_E5_BadaniePuszki_Done. Its save data is the base task's alone.
 */
using UnityEngine;

[AdventureItem(AdventureItemType.E5_BadaniePuszki)]
public class E5_BadaniePuszki : AdventureTask
{
	public E5_BadaniePuszki()
		: base(SoundSystemEvents.TasksSpeech.Tasks.task_29, 3, AdventureItemType.E5_BadaniePuszki)
	{
	}

	public E5_BadaniePuszki(GameBinaryReader reader)
		: base(reader)
	{
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E5_BadaniePuszki_Start, AdventureState.TaskInProgress)]
	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E5_BadaniePuszki_Done, AdventureState.TaskFinished)]
	public void AvailableTrasitions(StateEventArgs args)
	{
		// Called for both transitions; the Done trigger is declared only from the in-progress
		// state.
		_EnterTaskInProgress(args);
	}

	[Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
	public void EnterLocation(Location location)
	{
	}

	[Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
	public void LeaveLocation(Location location)
	{
		// Clears the manager and cutscene references when the location is left.
		ManagerScript = null;
		CutsceneScript = null;
	}
}

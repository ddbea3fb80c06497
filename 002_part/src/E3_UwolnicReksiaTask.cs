/*
 * Completes once two other tasks are done. Its Start trigger puts it in TaskInProgress1, the first
 * Done trigger from E3_OtworzycZsypTask or E3_DziuraWMurze moves it to TaskInProgress2, and the
 * next one finishes it. On finishing it fires its own Done trigger, and only after that does
 * CheckPlayMovie switch scenes.
 */
using UnityEngine;

[AdventureItem(AdventureItemType.E3_UwolnicReksiaTask)]
public class E3_UwolnicReksiaTask : AdventureTask
{
	public E3_UwolnicReksiaTask()
		: base(SoundSystemEvents.TasksSpeech.Tasks.task_22, 3, AdventureItemType.E3_UwolnicReksiaTask)
	{
	}

	public E3_UwolnicReksiaTask(GameBinaryReader reader)
		: base(reader)
	{
	}

	public override void Write(GameBinaryWriter writer)
	{
		base.Write(writer);
	}

	/// <summary>
	/// Example: in TaskInProgress1, Verb_E3_DziuraWMurze_Done gives TaskInProgress2, and then
	/// Verb_E3_OtworzycZsypTask_Done gives TaskFinished; the opposite order ends the same way.
	/// </summary>
	[Trigger(AdventureState.TaskInProgress2, AdventureTrigger.Verb_E3_OtworzycZsypTask_Done, AdventureState.TaskFinished)]
	[Trigger(AdventureState.TaskInProgress2, AdventureTrigger.Verb_E3_DziuraWMurze_Done, AdventureState.TaskFinished)]
	[Trigger(AdventureState.TaskInProgress1, AdventureTrigger.Verb_E3_OtworzycZsypTask_Done, AdventureState.TaskInProgress2)]
	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E3_UwolnicReksiaTask_Start, AdventureState.TaskInProgress1)]
	[Trigger(AdventureState.TaskInProgress1, AdventureTrigger.Verb_E3_DziuraWMurze_Done, AdventureState.TaskInProgress2)]
	public void AvailableTrasitions(StateEventArgs args)
	{
		_EnterTaskInProgress(args);
	}

	[State(AdventureState.TaskFinished, StateMode.Enter)]
	public void TaskFinished(StateEventArgs args)
	{
		ManagerScript.Trigger(AdventureTrigger.Verb_E3_UwolnicReksiaTask_Done);
	}

	public void CheckPlayMovie()
	{
		if (CurrentState == AdventureState.TaskFinished)
		{
			// The movie fields are set before the faded change to the movie scene, with Epizod as
			// the location to return to.
			AdventureManager.ClearPustakScene = true;
			ManagerScript.MovieIndex = Movies.Uwolnienie;
			ManagerScript.MovieBackLocation = Location.Epizod;
			ManagerScript.SetLocationWithFadeout(Location.PlayMovieScene);
		}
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

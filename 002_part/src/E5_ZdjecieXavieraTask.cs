/// <summary>
/// Task of the notebook's list: starts on Verb_ZdjecieXavieraTask and finishes on
/// Verb_ZdjecieXavieraDone; see NotatnikTaskBase.
/// </summary>
[AdventureItem(AdventureItemType.E5_ZdjecieXavieraTask)]
public class E5_ZdjecieXavieraTask : NotatnikTaskBase
{
	public E5_ZdjecieXavieraTask()
		: base(AdventureItemType.E5_ZdjecieXavieraTask)
	{
	}

	public E5_ZdjecieXavieraTask(GameBinaryReader reader)
		: base(reader)
	{
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_ZdjecieXavieraTask, AdventureState.TaskInProgress)]
	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_ZdjecieXavieraDone, AdventureState.TaskFinished)]
	public void AvailableTrasitions(StateEventArgs args)
	{
		_EnterTaskInProgress(args);
	}
}

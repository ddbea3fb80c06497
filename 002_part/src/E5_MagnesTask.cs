/// <summary>
/// Task of the notebook's list: starts on Verb_E5_MagnesTask_Start and finishes on
/// Verb_E5_MagnesTask_Done; see NotatnikTaskBase.
/// </summary>
[AdventureItem(AdventureItemType.E5_MagnesTask)]
public class E5_MagnesTask : NotatnikTaskBase
{
	public E5_MagnesTask()
		: base(AdventureItemType.E5_MagnesTask)
	{
	}

	public E5_MagnesTask(GameBinaryReader reader)
		: base(reader)
	{
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E5_MagnesTask_Start, AdventureState.TaskInProgress)]
	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E5_MagnesTask_Done, AdventureState.TaskFinished)]
	public void AvailableTrasitions(StateEventArgs args)
	{
		_EnterTaskInProgress(args);
	}
}

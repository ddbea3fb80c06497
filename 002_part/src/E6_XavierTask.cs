/// <summary>
/// Task of the notebook's list: starts on Verb_E6_XavierTask_Start and finishes on
/// Verb_E6_XavierTask_Done; see NotatnikTaskBase.
/// </summary>
[AdventureItem(AdventureItemType.E6_XavierTask)]
public class E6_XavierTask : NotatnikTaskBase
{
	public E6_XavierTask()
		: base(AdventureItemType.E6_XavierTask)
	{
	}

	public E6_XavierTask(GameBinaryReader reader)
		: base(reader)
	{
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E6_XavierTask_Start, AdventureState.TaskInProgress)]
	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E6_XavierTask_Done, AdventureState.TaskFinished)]
	public void AvailableTrasitions(StateEventArgs args)
	{
		_EnterTaskInProgress(args);
	}
}

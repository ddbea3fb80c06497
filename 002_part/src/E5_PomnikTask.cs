/// <summary>
/// Task of the notebook's list: starts on Verb_E5_PomnikTask_Start and finishes on
/// Verb_E5_PomnikTask_Done; see NotatnikTaskBase.
/// </summary>
[AdventureItem(AdventureItemType.E5_PomnikTask)]
public class E5_PomnikTask : NotatnikTaskBase
{
	public E5_PomnikTask()
		: base(AdventureItemType.E5_PomnikTask)
	{
	}

	public E5_PomnikTask(GameBinaryReader reader)
		: base(reader)
	{
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E5_PomnikTask_Start, AdventureState.TaskInProgress)]
	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E5_PomnikTask_Done, AdventureState.TaskFinished)]
	public void AvailableTrasitions(StateEventArgs args)
	{
		_EnterTaskInProgress(args);
	}
}

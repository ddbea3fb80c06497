/// <summary>
/// Task of the notebook's list: starts on Verb_E5_GdzieSzaletTask_Start and finishes on
/// Verb_E5_GdzieSzaletTask_Done; see NotatnikTaskBase.
/// </summary>
[AdventureItem(AdventureItemType.E5_GdzieSzaletTask)]
public class E5_GdzieSzaletTask : NotatnikTaskBase
{
	public E5_GdzieSzaletTask()
		: base(AdventureItemType.E5_GdzieSzaletTask)
	{
	}

	public E5_GdzieSzaletTask(GameBinaryReader reader)
		: base(reader)
	{
	}

	[Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E5_GdzieSzaletTask_Start, AdventureState.TaskInProgress)]
	[Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E5_GdzieSzaletTask_Done, AdventureState.TaskFinished)]
	public void AvailableTrasitions(StateEventArgs args)
	{
		_EnterTaskInProgress(args);
	}
}

/// <summary>
/// The hints of a task, one or more per task state; the task hands its state changes to
/// EnterTaskInProgress and the hint of the state it entered becomes the current one.
/// </summary>
public class TaskHint
{
	public TaskHintItem[] Items;
	protected TaskHintItem current;

	public TaskHint(params TaskHintItem[] items)
	{
		Items = items;
	}

	public void EnterTaskInProgress(StateEventArgs args)
	{
		current = null;
		foreach (TaskHintItem item in Items)
		{
			if (item.State == args.Destination || item.State == AdventureState.Any)
			{
				current = item;
				if (item.State == args.Destination) break;
			}
		}
	}

	/// <summary>
	/// The current hint when it is meant for the location and outranks priority, which is then
	/// raised to the hint's own; otherwise null.
	/// </summary>
	public TaskHintItem GetHintMessage(ref int priority, Location loc)
	{
		if (current == null || current.Priority <= priority)
			return null;
		if (current.Location != Location.Any && current.Location != loc)
			return null;
		priority = current.Priority;
		return current;
	}

	public TaskHintGroup[] GetHintGroup(TaskHintItem hint)
	{
		return hint == null ? null : hint.Groups;
	}

	public TaskHintItem CheckMessage()
	{
		return current;
	}
}

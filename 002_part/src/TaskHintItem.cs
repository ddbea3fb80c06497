/// <summary>
/// One hint of a task: its message, the task state and location it is meant for, its priority
/// against the other tasks' hints, and the steps (groups) the hint overlay walks through.
/// </summary>
public class TaskHintItem
{
	public string Message;
	public AdventureState State;
	public Location Location;
	public int Priority;
	public TaskHintGroup[] Groups;

	public TaskHintItem(string message, AdventureState state, Location location, int priority, params TaskHintGroup[] groups)
	{
		Message = message;
		State = state;
		Location = location;
		Priority = priority;
		Groups = groups;
	}
}

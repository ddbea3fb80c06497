/// <summary>
/// The hint for the current task, as the manager hands it to the hint overlay: the task's hint
/// (its Message is shown first) and the hint's entities, stepped through with the hint machine's
/// buttons (each with its Message and the CutsceneId to replay, -666 for none).
/// </summary>
public class TaskHintPair
{
	public TaskHintItem TaskHint;
	public TaskHintGroup[] Entities;

	public TaskHintPair(TaskHintItem hint, TaskHintGroup[] entities)
	{
		TaskHint = hint;
		Entities = entities;
	}
}

/// <summary>
/// One step of a hint in the hint overlay: its message and the cutscene that shows it (-666 for
/// none).
/// </summary>
public class TaskHintGroup
{
	public string Message;
	public int CutsceneId;

	public TaskHintGroup(string message, int cutsceneId)
	{
		Message = message;
		CutsceneId = cutsceneId;
	}
}

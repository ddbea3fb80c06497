/// <summary>
/// Class invokes delegate.
/// </summary>
public class DelegateCutscene : Cutscene
{
	/// <summary>
	///  Target delegate to invoke.
	/// </summary>
	protected DelegateType Target;

	/// <summary>
	/// Constructor.
	/// </summary>
	public DelegateCutscene(int id, DelegateType target) : base(id, CutsceneFlags.Blocker)
	{
		Target = target;
	}

	/// <summary>
	/// Simple constructor.
	/// </summary>
	public DelegateCutscene(DelegateType target) : this(-1, target)
	{
	}

	/// <summary>
	/// This method updates cutscene.
	/// </summary>
	public override bool Update()
	{
		// Runs the delegate on the first update and ends at once; the step never spans frames.
		Target();
		// this operation is immediately we cant block;
		return false;
	}
}

using System.Reflection;

/// <summary>
/// Class blocks while field value is true.
/// </summary>
public class FieldBlocker : Cutscene
{
	/// <summary>
	/// Name of the field that we need to check.
	/// </summary>
	protected string FieldName;

	/// <summary>
	/// Instance of the object where field should be extracted.
	/// </summary>
	protected object Instance;

	/// <summary>
	/// Contains field info.
	/// </summary>
	protected FieldInfo fieldInfo;

	/// <summary>
	/// Constructor.
	/// </summary>
	public FieldBlocker(int id, object instance, string fieldName) : base(id, CutsceneFlags.Blocker)
	{
		this.Instance = instance;
		this.FieldName = fieldName;
	}

	/// <summary>
	/// Called by Unity.
	/// </summary>
	public override void Start()
	{
		// Only public instance fields are found; a missing field makes Update end the blocker.
		this.fieldInfo = this.Instance.GetType().GetField(this.FieldName);
		// When started while fast forwarding the blocker passes at once.
		this.IsPlaying = !this.IsFastForward;
	}

	public override void FastForward()
	{
        this.IsPlaying = false;
    }

	/// <summary>
	/// This method updates cutscene.
	/// </summary>
	public override bool Update()
	{
		if (this.IsPlaying)
		{
			// The field must hold a bool; the blocker waits while it is true.
			this.IsPlaying = this.fieldInfo == null ? false : (bool)this.fieldInfo.GetValue(this.Instance);
		}
		return this.IsPlaying;
	}
}

using UnityEngine;

/// <summary>
/// Class invokes move to command. Done.
/// </summary>
public class MoveToCutScene : Cutscene
{
	/// <summary>
	/// Distance when objects think that they are arrived.
	/// </summary>
    public const float MinArrivalDistance = 0.005f;
	/// <summary>
	/// Contains source object.
	/// </summary>
	protected Transform Source;

	/// <summary>
	/// Contains destination transform object.
	/// </summary>
	protected Transform DestTr;

	/// <summary>
	/// Contains starting position.
	/// </summary>
	protected Vector3 StartPos;

	/// <summary>
	/// Contains vector describing destination.
	/// </summary>
	protected Vector3 Destination;

	/// <summary>
	/// Contains speed.
	/// </summary>
	protected float Speed;

	/// <summary>
	/// Contains elapsed timer.
	/// </summary>
	protected float Elapsed;

    /// <summary>
    /// Contains object name.
    /// </summary>
    protected string objectName;

	/// <summary>
	/// Constructor.
	/// </summary>
	public MoveToCutScene(int id, Transform src, Vector3 dst, float speed, CutsceneFlags flags) : base(id, flags)
	{
		this.Source = src;
		this.Destination = dst;
		this.Speed = speed;
	}

	/// <summary>
	/// Constructor.
	/// </summary>
	public MoveToCutScene(int id, Transform src, Transform dst, float speed, CutsceneFlags flags) : base(id, flags)
	{
		this.Source = src;
		this.DestTr = dst;
		this.Speed = speed;
	}

	/// <summary>
	/// Constructor; the move runs beside the following steps.
	/// </summary>
	public MoveToCutScene(int id, Transform src, Vector3 dst, float speed) : this(id, src, dst, speed, CutsceneFlags.Default)
	{
	}

	/// <summary>
	/// Constructor; the move runs beside the following steps.
	/// </summary>
	public MoveToCutScene(int id, Transform src, Transform dst, float speed) : this(id, src, dst, speed, CutsceneFlags.Default)
	{
	}

	/// <summary>
	/// Constructor.
	/// </summary>
    public MoveToCutScene(string objName, Vector3 dst, float speed, CutsceneFlags flags) : this(-1, objName, dst, speed, flags)
	{
		
	}

	/// <summary>
	/// Constructor.
	/// </summary>
    public MoveToCutScene(int id, string objName, Vector3 dst, float speed, CutsceneFlags flags) : base(id, flags)
	{
        this.Destination = dst;
        this.Speed = speed;
        this.objectName = objName;
        this.Source = null;
	}

	public override void Start()
	{
		this.Elapsed = 0.0f;
        // A name-based source is looked up once and then cached.
        if (this.Source == null)
        {

            this.Source = CutsceneHelpers.FindGameObject(this.objectName).transform;
        }
		if (this.DestTr != null)
		{
			this.Destination = this.Source.parent != null ? this.Source.parent.InverseTransformPoint(DestTr.position) : DestTr.position;
		}
		// Local position is used for both start and destination; a Transform destination is
		// converted from world position into the parent's space.
		this.StartPos = this.Source.localPosition;
        if (this.IsFastForward)
        {
            this.Source.localPosition = this.Destination;
        }
		this.IsPlaying = true;
	}

    public override void FastForward()
    {
        this.Source.localPosition = this.Destination;
    }

	public override bool Update()
	{
		// Compares squared distance, so the real arrival radius is the square root, about 0.07.
		if ((this.Source.localPosition - Destination).sqrMagnitude < MinArrivalDistance)
		{
			this.Source.localPosition = this.Destination;
			this.IsPlaying = false;
			return false;
		}
		// Speed is in fractions of the path per second: speed 0.5 takes two seconds whatever the
		// distance.
		this.Elapsed += Time.deltaTime * this.Speed;
		// Lerp clamps at t = 1, so overshoot is impossible and the arrival check then ends the
		// move.
		this.Source.localPosition = Vector3.Lerp(this.StartPos, this.Destination, this.Elapsed);
		return true;
	}
}

using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Walks its NPC: to a point along the shortest path of a walker's nodes (TryWalkPosition), or
/// straight there when the walker has no nodes, or through given nodes (SetPath); at WalkSpeed or
/// RunSpeed scaled by the NPC's perspective size, keeping its own height and facing the way. At
/// the end it turns to the point to look at, if any, then raises DestinationReached. While
/// IsControllable (the hero), a press on a walk surface sends it there.
/// </summary>
public class PathSearcher : MonoBehaviour
{
	public float WalkSpeed = 4f;
	public float RunSpeed = 8f;

	/// <summary>
	/// Degrees per second of the turn to the look-at point after a walk.
	/// </summary>
	public float TurnSpeed = 360f;

	public bool IsControllable;

	public event StartWalkEventHandler WalkStarted;
	public event System.Action DestinationReached;

	protected CharacterState state = CharacterState.Still;
	protected Vector3 goalPosition;
	protected Vector3 lookAt;
	protected bool goDirect;
	protected List<Vector3> wayPoints = new List<Vector3>();
	protected NodeWalker walker;
	protected Transform headTarget;

	public CharacterState CurrentState { get { return state; } }
	public Vector3 GoalPosition { get { return goalPosition; } }
	public bool GoDirect { get { return goDirect; } }

	void Awake()
	{
		goalPosition = transform.position;
	}

	void OnEnable()
	{
		DragObserver.PathTouched += OnPathTouched;
	}

	void OnDisable()
	{
		DragObserver.PathTouched -= OnPathTouched;
	}

	/// <summary>
	/// The player pressed on a walk surface: the hero walks there, unless a cutscene that cannot
	/// be broken runs (a press then only skips to its next fast-forward marker).
	/// </summary>
	void OnPathTouched(ObserverTouch touch)
	{
		if (!IsControllable)
			return;
		AdventureManager manager = AdventureManager.Instance;
		CutsceneManager cutscenes = CutsceneManager.Instance;
		if (cutscenes.CannotBreakCurrent || manager.IsPaused)
		{
			if (cutscenes.CanFastForwadCurrent)
				cutscenes.PlayingCutscene.FindNextFastForwardMarker();
			return;
		}
		AdventureNPC hero = manager.CurrentHero;
		if (hero == null || hero.Searcher != this)
			return;
		if (cutscenes.IsPlaying && cutscenes.CanBreakCurrent)
			cutscenes.StopCutscene();
		hero.Move(touch.Hit.point, false, -1);
	}

	/// <summary>
	/// Walks to target (along the walker's nodes when it has some) and then turns to lookAt
	/// (Vector3.zero: no turn). animIndex 0 walks, 1 runs, -1 takes the last mouse button.
	/// </summary>
	public bool TryWalkPosition(NodeWalker walker, Vector3 target, Vector3 lookAt, int animIndex)
	{
		this.walker = walker;
		wayPoints.Clear();
		goDirect = walker == null || walker.Nodes == null || walker.Nodes.Length == 0;
		if (goDirect)
		{
			wayPoints.Add(target);
		}
		else
		{
			// The walker makes its goal node in its first frame, which may not have come yet.
			if (walker.transform.Find("GoalNode") == null)
				walker.Start();
			foreach (Node node in walker.PathfindWithPosition(transform.position, target))
				wayPoints.Add(node.transform.position);
		}
		BeginWalk(target, lookAt, animIndex);
		return true;
	}

	/// <summary>
	/// Walks through the given nodes (or points) in order.
	/// </summary>
	public void SetPath(ArrayList path, int animIndex)
	{
		wayPoints.Clear();
		goDirect = false;
		foreach (object point in path)
			wayPoints.Add(point is Node ? ((Node)point).transform.position : (Vector3)point);
		BeginWalk(wayPoints.Count > 0 ? wayPoints[wayPoints.Count - 1] : transform.position, Vector3.zero, animIndex);
	}

	protected void BeginWalk(Vector3 goal, Vector3 lookAt, int animIndex)
	{
		goalPosition = goal;
		this.lookAt = lookAt;
		if (animIndex < 0)
			animIndex = DragObserver.Instance.MouseButton;
		state = animIndex >= 1 ? CharacterState.Run : CharacterState.Walk;
		if (WalkStarted != null)
			WalkStarted();
	}

	/// <summary>
	/// Stops the walk where the NPC is; DestinationReached is not raised.
	/// </summary>
	public void CancelPathWalk()
	{
		wayPoints.Clear();
		state = CharacterState.Still;
	}

	/// <summary>
	/// The NPC was put at position: it stands there.
	/// </summary>
	public void SetGoalPosition(Vector3 position)
	{
		goalPosition = position;
		CancelPathWalk();
	}

	public void SetRotateNow(Vector3 point)
	{
		Turn(point - transform.position, 360f);
	}

	/// <summary>
	/// Whether the point lies on the walk surface of the walker last walked on (seen from above).
	/// </summary>
	public bool CanMoveActor(Vector3 point)
	{
		if (walker == null || walker.PathObject == null || walker.PathObject.collider == null)
			return true;
		Bounds b = walker.PathObject.collider.bounds;
		return point.x >= b.min.x && point.x <= b.max.x && point.z >= b.min.z && point.z <= b.max.z;
	}

	public void EnableHeadController(Transform target)
	{
		headTarget = target;
	}

	public void DisableHeadController()
	{
		headTarget = null;
	}

	void Update()
	{
		if (state == CharacterState.Walk || state == CharacterState.Run)
		{
			Vector3 pos = transform.position;
			float step = (state == CharacterState.Run ? RunSpeed : WalkSpeed) * PerspectiveScale() * Time.deltaTime;
			while (wayPoints.Count > 0)
			{
				Vector3 point = wayPoints[0];
				point.y = pos.y;
				float distance = (point - pos).magnitude;
				if (distance > step)
				{
					Turn(point - pos, 360f);
					pos += (point - pos) * (step / distance);
					break;
				}
				pos = point;
				step -= distance;
				wayPoints.RemoveAt(0);
			}
			// Moved onto the goal by a fast-forward: the walk is over.
			Vector3 goal = goalPosition;
			goal.y = pos.y;
			if ((goal - pos).magnitude < 0.01f)
				wayPoints.Clear();
			transform.position = pos;
			if (wayPoints.Count > 0)
				return;
			state = CharacterState.LookAtAfterMove;
			if (lookAt == Vector3.zero)
			{
				Arrive();
				return;
			}
		}
		if (state == CharacterState.LookAtAfterMove && Turn(lookAt - transform.position, TurnSpeed * Time.deltaTime))
			Arrive();
	}

	protected void Arrive()
	{
		state = CharacterState.Still;
		if (DestinationReached != null)
			DestinationReached();
	}

	/// <summary>
	/// Turns about the vertical axis towards the direction by at most maxDegrees; returns whether
	/// it faces that way.
	/// </summary>
	protected bool Turn(Vector3 direction, float maxDegrees)
	{
		if (direction.x == 0f && direction.z == 0f)
			return true;
		Vector3 euler = transform.eulerAngles;
		float target = Mathf.Atan2(direction.x, direction.z) * Mathf.Rad2Deg;
		float delta = Mathf.Repeat(target - euler.y + 180f, 360f) - 180f;
		euler.y += Mathf.Clamp(delta, -maxDegrees, maxDegrees);
		transform.eulerAngles = euler;
		return Mathf.Abs(delta) <= maxDegrees;
	}

	/// <summary>
	/// The NPC's size for its depth as PerspectiveCorrection sets it (1 without one).
	/// </summary>
	protected float PerspectiveScale()
	{
		PerspectiveCorrection perspective = GetComponent(typeof(PerspectiveCorrection)) as PerspectiveCorrection;
		if (perspective == null || perspective.ScalingTarget == null || perspective.ScalingTarget.localScale.x <= 0f)
			return 1f;
		return perspective.ScalingTarget.localScale.x;
	}
}

using System.Collections;
using UnityEngine;

/// <summary>
/// One leg of an NPCMoveCutscene: the NPC walks to a target (a scene object's index in
/// SceneObjects, an object's name, or a point) and then turns to a point to look at (an index,
/// a name or a point; -1, null or Vector3.zero for none), or walks through a list of nodes (and
/// faces the point to look at when the leg ends).
/// The animation index is 0 to walk, 1 to run, and -1 (the default) for the player's last mouse
/// button, as AdventureNPC.Move takes it.
/// </summary>
public class NPCWalkInfo
{
	public NPCMoveCutscene Parent;

	protected object target;
	protected object lookAt;
	protected ArrayList path;
	protected int animIndex = -1;
	protected AdventureNPC npc;

	public NPCWalkInfo(int target, int lookAt) : this(target, lookAt, -1) {}

	public NPCWalkInfo(int target, int lookAt, int animIndex)
	{
		this.target = target;
		this.lookAt = lookAt;
		this.animIndex = animIndex;
	}

	public NPCWalkInfo(string target, string lookAt)
	{
		this.target = target;
		this.lookAt = lookAt;
	}

	public NPCWalkInfo(Vector3 target) : this(target, Vector3.zero, -1) {}

	public NPCWalkInfo(Vector3 target, int animIndex) : this(target, Vector3.zero, animIndex) {}

	public NPCWalkInfo(Vector3 target, Vector3 lookAt) : this(target, lookAt, -1) {}

	public NPCWalkInfo(Vector3 target, Vector3 lookAt, int animIndex)
	{
		this.target = target;
		this.lookAt = lookAt;
		this.animIndex = animIndex;
	}

	public NPCWalkInfo(ArrayList path, int animIndex)
	{
		this.path = path;
		this.animIndex = animIndex;
	}

	/// <summary>
	/// A walk through the nodes as they are given (every caller passes false for screen).
	/// </summary>
	public NPCWalkInfo(bool screen, ArrayList path) : this(screen, path, -1) {}

	public NPCWalkInfo(bool screen, ArrayList path, int animIndex) : this(path, animIndex) {}

	public NPCWalkInfo(bool screen, ArrayList path, string lookAt, int animIndex) : this(path, animIndex)
	{
		this.lookAt = lookAt;
	}

	public void Start(AdventureNPC npc)
	{
		this.npc = npc;
		if (path != null)
			npc.Move(path, animIndex);
		else
			npc.Move(Position(target), Position(lookAt), false, animIndex);
	}

	/// <summary>
	/// Ends the leg; after a walk through nodes the NPC turns to the point to look at.
	/// </summary>
	public void Stop(AdventureNPC npc)
	{
		Vector3 look = Position(lookAt);
		if (path != null && look != Vector3.zero)
			npc.Searcher.SetRotateNow(look);
		this.npc = null;
	}

	/// <summary>
	/// Moves the walking NPC towards the end of this leg.
	/// </summary>
	public void FastForward()
	{
		if (npc != null)
			npc.FastForward();
	}

	/// <summary>
	/// The point that an index, a name or a point stands for (Vector3.zero for none).
	/// </summary>
	protected static Vector3 Position(object place)
	{
		if (place is Vector3)
			return (Vector3)place;
		GameObject go = null;
		if (place is int && (int)place >= 0)
			go = AdventureManager.Instance.CurrentScene.SceneObjects[(int)place];
		else if (place is string)
			go = GameObject.Find((string)place);
		return go != null ? go.transform.position : Vector3.zero;
	}
}

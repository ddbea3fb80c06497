using UnityEngine;

/// <summary>
/// Class blocks until npc walks through the scene.
/// </summary>
public class NPCMoveCutscene : Cutscene
{
	/// <summary>
	/// Movable npc inventory index.
	/// </summary>
	protected AdventureItemType NPCItem;

	/// <summary>
	/// Contains npc object.
	/// </summary>
	protected AdventureNPC NPCScript;

	/// <summary>
	/// Contains way points.
	/// </summary>
	protected NPCWalkInfo[] WalkInfo;

	/// <summary>
	/// Current path index.
	/// </summary>
	protected int index;

	/// <summary>
	/// Constructor.
	/// </summary>
	public NPCMoveCutscene(AdventureItemType npc, params NPCWalkInfo[] walkInfo) : this(-1, npc, walkInfo)
	{
		
	}

	/// <summary>
	/// Constructor.
	/// </summary>
	public NPCMoveCutscene(int id, AdventureItemType npc, params NPCWalkInfo[] walkInfo) : this(id, npc, CutsceneFlags.Blocker, walkInfo)
	{
		
	}

	/// <summary>
	/// Constructor.
	/// </summary>
	public NPCMoveCutscene(AdventureItemType npc, CutsceneFlags flags, params NPCWalkInfo[] walkInfo) : this(-1, npc, flags, walkInfo)
	{
	
	}

	/// <summary>
	/// Constructor.
	/// </summary>
	public NPCMoveCutscene(int id, AdventureItemType npc, CutsceneFlags flags, params NPCWalkInfo[] walkInfo) : base(id, flags)
	{
		this.NPCItem = npc;
		this.WalkInfo = walkInfo;
		this.index = 0;
	}

	/// <summary>
	/// Constructor.
	/// </summary>
	public NPCMoveCutscene(int id, AdventureItemType npc, string targetName) : this(id, npc, CutsceneFlags.Blocker, 
	                                                                                 new NPCWalkInfo(targetName, targetName))
	{
		
	}

	/// <summary>
	/// Constructor.
	/// </summary>
	public NPCMoveCutscene(int id, AdventureItemType npc, string targetName, string lookAtName, CutsceneFlags flags) : this(id, npc, flags,
	                                                                                                   new NPCWalkInfo(targetName, lookAtName))
	{
		
	}

	/// <summary>
	/// Constructor.
	/// </summary>
	public NPCMoveCutscene(AdventureItemType npc, string targetName, string lookAtName, CutsceneFlags flags) : this(-1, npc, targetName, lookAtName, flags)
	{
		
	}

	/// <summary>
	/// Constructor: a walk to a scene object, turned to another.
	/// </summary>
	public NPCMoveCutscene(AdventureItemType npc, int targetObject, int lookAtObject) : this(npc, new NPCWalkInfo(targetObject, lookAtObject))
	{
	}

	/// <summary>
	/// Called by Unity.
	/// </summary>
	public override void Start()
	{
		if (Debugger.CutsceneDebugger)
		{
			Debug.Log("[NPCMoveCutscene] Going for a walk..." + this.CutsceneId + " : " + this.NPCItem);
		}
		this.IsPlaying = true;
		this.index = 0;
		this.NPCScript = AdventureManager.Instance.FindItem(this.NPCItem) as AdventureNPC;
		if (this.NPCScript == null)
		{
			if (Debugger.CutsceneDebugger)
			{
				Debug.Log("NPC not found " + this.NPCItem);
			}
			this.IsPlaying = false;
			return;
		}
		// Handlers are attached on each Start; Stop removes one, so Start without Stop would add a
		// second.
		this.NPCScript.Searcher.DestinationReached += this.OnDestinationReached;

		foreach (var point in this.WalkInfo)
		{
			point.Parent = this;
		}

		this.WalkNextPath();
	}

	/// <summary>
	/// Walks to next path.
	/// </summary>
	private void WalkNextPath()
	{
		if (this.index < this.WalkInfo.Length)
		{
			if (Debugger.CutsceneDebugger)
			{
				Debug.Log("WalkNextPath " + this.NPCItem);
			}
			this.WalkInfo[this.index].Start(this.NPCScript);
		}
		else
		{
			this.Stop();
		}
	}

	/// <summary>
	/// Called when destination reached.
	/// </summary>
	private void OnDestinationReached()
	{
		// Path events during a level load are ignored so the next leg doesn't start in a scene
		// being torn down.
		if (Application.isLoadingLevel)
		{
			return;    
		}
		this.WalkInfo[this.index].Stop(this.NPCScript);
		if (Debugger.CutsceneDebugger)
		{
			Debug.Log("[NPCMoveCutscene] Finished #" + this.index);
		}
		this.index++;
		// Each reached destination starts the next leg; after the last one this calls Stop.
		this.WalkNextPath();
	}

	/// <summary>
	/// Called by Unity.
	/// </summary>
	public override void Stop()
	{
		// Guarded by IsPlaying so a second Stop doesn't unsubscribe or cancel twice.
		if (this.IsPlaying)
		{
            if (this.index < this.WalkInfo.Length)
            {
                this.WalkInfo[this.index].Stop(this.NPCScript);
            }
			this.IsPlaying = false;
			this.NPCScript.Searcher.DestinationReached -= this.OnDestinationReached;
			this.NPCScript.Searcher.CancelPathWalk();
		}
	}

	/// <summary>
	/// Called by Unity.
	/// </summary>
	public override bool Update()
	{
		if (this.NPCScript == null)
		{
			return this.IsPlaying;
		}
		// Fast forward skips only the current leg; the next one starts when its destination event
		// fires.
		if (this.IsFastForward && this.index < this.WalkInfo.Length)
		{
			this.WalkInfo[this.index].FastForward();
		}
		// If the NPC isn't walking, the whole move ends, including any legs not yet walked.
		if (this.NPCScript.Searcher.CurrentState == CharacterState.Still)
		{
			this.Stop();
		}
		return this.IsPlaying;
	}
}

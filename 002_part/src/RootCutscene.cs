using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The top of a cutscene tree, registered by id with the CutsceneManager. It keeps the state of a
/// run: whether a click may break it off or fast-forward it, which of its steps have finished, and
/// the NPCs whose idle it suspended. A main cutscene locks the cursor and the UI while it cannot
/// be broken off, unless IgnoreCursorLock is set.
/// </summary>
public class RootCutscene : BaseGroupCutscene
{
	/// <summary>
	/// A click breaks the cutscene off (SetBreak); otherwise a click fast-forwards it.
	/// </summary>
	public bool CanBreak;

	/// <summary>
	/// A click may fast-forward the cutscene to its next marker (EnableFastForward).
	/// </summary>
	public bool CanFastForward;

	/// <summary>
	/// The steps of this run that have ended.
	/// </summary>
	public HashSet<Cutscene> FinishedCutscenes = new HashSet<Cutscene>();

	/// <summary>
	/// NPCs whose idle is suspended for this run, with whether it was playing before.
	/// </summary>
	protected Dictionary<AdventureNPC, bool> idleNPCs = new Dictionary<AdventureNPC, bool>();

	/// <summary>
	/// This run holds a cursor lock and the UI switched off.
	/// </summary>
	protected bool cursorLocked;

	public RootCutscene(int id, params Cutscene[] cutscenes) : this(id, CutsceneFlags.Default, cutscenes)
	{
	}

	public RootCutscene(int id, CutsceneFlags flags, params Cutscene[] cutscenes) : base(id, flags, cutscenes)
	{
		this.IsRootCutscene = true;
	}

	/// <summary>
	/// A cutscene that only starts while the hero is on the given walker.
	/// </summary>
	public RootCutscene(int id, int walkerId, params Cutscene[] cutscenes) : this(id, walkerId, CutsceneFlags.Default, cutscenes)
	{
	}

	/// <summary>
	/// A cutscene that only starts while the hero is on the given walker.
	/// </summary>
	public RootCutscene(int id, int walkerId, CutsceneFlags flags, params Cutscene[] cutscenes) : this(id, flags, cutscenes)
	{
		this.WalkerId = walkerId;
		this.CheckWalkingSurface = true;
	}

	/// <summary>
	/// Adds steps after the present ones.
	/// </summary>
	public void AppendCutscenes(params Cutscene[] cuts)
	{
		if (cuts == null || cuts.Length == 0)
		{
			return;
		}
		Cutscene[] all = new Cutscene[this.Cutscenes.Length + cuts.Length];
		this.Cutscenes.CopyTo(all, 0);
		cuts.CopyTo(all, this.Cutscenes.Length);
		this.Cutscenes = all;
		this.UpdateRootParent();
	}

	/// <summary>
	/// Links every cutscene of the tree to this root and to its parent group.
	/// </summary>
	public void UpdateRootParent()
	{
		this.Root = this;
		this.LinkChildren(this);
	}

	private void LinkChildren(BaseGroupCutscene group)
	{
		for (int index = 0; index < group.Cutscenes.Length; index++)
		{
			Cutscene cut = group.Cutscenes[index];
			if (cut == null)
			{
				continue;
			}
			cut.Root = this;
			cut.Parent = group;
			BaseGroupCutscene sub = cut as BaseGroupCutscene;
			if (sub != null)
			{
				this.LinkChildren(sub);
			}
		}
	}

	/// <summary>
	/// Sets the fast-forward state of every cutscene of the tree.
	/// </summary>
	public void UpdateFastForwardRootParent(bool fastForward)
	{
		this.IsFastForward = fastForward;
		SetFastForward(this, fastForward);
	}

	private static void SetFastForward(BaseGroupCutscene group, bool fastForward)
	{
		for (int index = 0; index < group.Cutscenes.Length; index++)
		{
			Cutscene cut = group.Cutscenes[index];
			if (cut == null)
			{
				continue;
			}
			cut.IsFastForward = fastForward;
			BaseGroupCutscene sub = cut as BaseGroupCutscene;
			if (sub != null)
			{
				SetFastForward(sub, fastForward);
			}
		}
	}

	/// <summary>
	/// Skips to the next fast-forward marker: the running steps end at once and the following ones
	/// run without waiting until a marker is reached.
	/// </summary>
	public void FindNextFastForwardMarker()
	{
		if (this.IsPlaying && !this.IsFastForward)
		{
			this.UpdateFastForwardRootParent(true);
			this.FastForward();
		}
	}

	/// <summary>
	/// True when the step has ended during this run.
	/// </summary>
	public bool HasCutsceneFinished(Cutscene cut)
	{
		return this.FinishedCutscenes.Contains(cut);
	}

	/// <summary>
	/// Suspends the NPC's idle until this run ends.
	/// </summary>
	public void AddIdleNPC(AdventureNPC npc)
	{
		if (npc == null || this.idleNPCs.ContainsKey(npc))
		{
			return;
		}
		bool wasIdle = npc.EnableIdle;
		this.idleNPCs.Add(npc, wasIdle);
		if (wasIdle)
		{
			npc.EnableIdle = false;
		}
	}

	public override void Start()
	{
		this.UpdateRootParent();
		this.UpdateFastForwardRootParent(false);
		this.FinishedCutscenes.Clear();
		this.CanBreak = false;
		this.CanFastForward = false;
		this.StartMouseButton = DragObserver.Instance != null ? DragObserver.Instance.MouseButton : 0;

		// Only the manager's main cutscene takes the cursor and the UI.
		if (this.IsMainCutscene && !this.IgnoreCursorLock && CursorUI.Instance != null && CutsceneManager.Instance != null && CutsceneManager.Instance.PlayingCutscene == this)
		{
			this.cursorLocked = true;
			CursorUI.Instance.Locked = true;
			AdventureManager.Instance.UIEnabled = false;
		}

		base.Start();
	}

	public override bool Update()
	{
		bool playing = base.Update();
		// A run that ends leaves fast-forwarding.
		if (!playing && this.IsFastForward)
		{
			this.UpdateFastForwardRootParent(false);
		}
		return playing;
	}

	public override void OnFinished()
	{
		// While it cannot be broken off the run still holds its lock (SetBreak keeps the two together).
		if (this.cursorLocked)
		{
			this.cursorLocked = false;
			if (!this.CanBreak && CursorUI.Instance != null)
			{
				CursorUI.Instance.Locked = false;
				AdventureManager.Instance.UIEnabled = true;
			}
		}

		foreach (KeyValuePair<AdventureNPC, bool> pair in this.idleNPCs)
		{
			if (pair.Value)
			{
				pair.Key.EnableIdle = true;
			}
		}
		this.idleNPCs.Clear();
		this.IsFastForward = false;

		base.OnFinished();
	}
}

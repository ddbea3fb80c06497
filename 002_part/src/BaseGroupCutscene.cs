using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A cutscene made of child cutscenes that run in order. A child that is a blocker holds the
/// next ones back until it ends; the others are started and keep running beside the following
/// ones. The group ends when every child has ended. With RandomSubCutscenes only one child, picked
/// at random on each start, is played.
/// </summary>
public class BaseGroupCutscene : Cutscene
{
	/// <summary>
	/// The children in playing order.
	/// </summary>
	public Cutscene[] Cutscenes;

	/// <summary>
	/// The mouse button that started the cutscene (set by the root on start).
	/// </summary>
	public int StartMouseButton;

	/// <summary>
	/// The walker (walk surface) the hero must stand on when CheckWalkingSurface is set.
	/// </summary>
	public int WalkerId = -1;

	/// <summary>
	/// The children of the current run: all of them, or the one picked at random.
	/// </summary>
	protected Cutscene[] order;

	/// <summary>
	/// Index in order of the next child to start.
	/// </summary>
	protected int next;

	/// <summary>
	/// Started children that have not ended yet.
	/// </summary>
	protected List<Cutscene> running = new List<Cutscene>();

	public BaseGroupCutscene(CutsceneFlags flags, params Cutscene[] cutscenes) : this(-1, flags, cutscenes)
	{
	}

	public BaseGroupCutscene(int id, CutsceneFlags flags, params Cutscene[] cutscenes) : base(id, flags)
	{
		this.Cutscenes = cutscenes ?? new Cutscene[0];
		this.IsGroupCutscene = true;
	}

	public override void Start()
	{
		this.running.Clear();
		this.next = 0;
		if (this.RandomSubcutscene && this.Cutscenes.Length > 0)
		{
			this.order = new Cutscene[] { this.Cutscenes[Random.Range(0, this.Cutscenes.Length)] };
		}
		else
		{
			this.order = this.Cutscenes;
		}
		this.IsPlaying = true;
	}

	public override bool Update()
	{
		if (!this.IsPlaying)
		{
			return false;
		}

		// Children already running go first; those that end now are finished and dropped.
		for (int index = 0; index < this.running.Count; )
		{
			Cutscene cut = this.running[index];
			bool playing = cut.Update();
			// A child may have stopped the whole tree (an abort command).
			if (!this.IsPlaying)
			{
				return false;
			}
			if (playing)
			{
				index++;
			}
			else
			{
				this.running.RemoveAt(index);
				this.FinishChild(cut);
			}
		}

		this.StartNext();

		if (this.running.Count == 0 && this.next >= this.order.Length)
		{
			this.IsPlaying = false;
		}
		return this.IsPlaying;
	}

	/// <summary>
	/// Starts the following children until a running blocker holds the rest back. A child is
	/// started and updated in the same frame, so steps that end at once all run in one frame.
	/// </summary>
	protected void StartNext()
	{
		while (this.IsPlaying && this.next < this.order.Length && !this.IsBlocked())
		{
			Cutscene cut = this.order[this.next++];
			if (cut == null)
			{
				continue;
			}

			// Fast-forwarding runs on to the next marker; the marker and what follows play normally.
			if (this.IsFastForward && cut.IsFastForwardMarker && this.Root != null)
			{
				this.Root.UpdateFastForwardRootParent(false);
			}

			cut.Start();
			if (cut.IsPlaying && cut.IsFastForward)
			{
				cut.FastForward();
			}

			bool playing = cut.Update();
			if (!this.IsPlaying)
			{
				return;
			}
			if (playing)
			{
				this.running.Add(cut);
			}
			else
			{
				this.FinishChild(cut);
			}
		}
	}

	/// <summary>
	/// True while a running child is a blocker.
	/// </summary>
	protected bool IsBlocked()
	{
		for (int index = 0; index < this.running.Count; index++)
		{
			if (this.running[index].IsBlocker)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Tells the child's listeners it has ended and lets the root remember it.
	/// </summary>
	protected void FinishChild(Cutscene cut)
	{
		if (this.Root != null)
		{
			this.Root.FinishedCutscenes.Add(cut);
		}
		cut.OnFinished();
	}

	/// <summary>
	/// Stops the running children; the ones not started yet are left out.
	/// </summary>
	public override void Stop()
	{
		for (int index = 0; index < this.running.Count; index++)
		{
			this.running[index].Stop();
		}
		this.running.Clear();
		if (this.order != null)
		{
			this.next = this.order.Length;
		}
		this.IsPlaying = false;
	}

	/// <summary>
	/// Fast-forwards the running children; the next ones are skipped through on the next update.
	/// </summary>
	public override void FastForward()
	{
		for (int index = 0; index < this.running.Count; index++)
		{
			this.running[index].FastForward();
		}
	}

	public override Cutscene FindCutscene(int id)
	{
		if (id == this.CutsceneId)
		{
			return this;
		}
		for (int index = 0; index < this.Cutscenes.Length; index++)
		{
			if (this.Cutscenes[index] != null)
			{
				Cutscene found = this.Cutscenes[index].FindCutscene(id);
				if (found != null)
				{
					return found;
				}
			}
		}
		return null;
	}
}

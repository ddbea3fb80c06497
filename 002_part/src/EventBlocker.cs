using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Class acts as event blocker. 
/// Passes through if conditions were met.
/// </summary>
public class EventBlocker : Cutscene
{
	/// <summary>
	/// Contains list of blocking events.
	/// </summary>
	protected Dictionary<int, Cutscene> Blockers;

	/// <summary>
	/// Indicates that we are waiting for all events to complete.
	/// If one event is enough pass AnyIsEnough;
	/// </summary>
	protected bool AnyIsEnough;

    /// <summary>
    /// Contains counter.
    /// </summary>
    protected int counter;

    /// <summary>
    /// Contains identifiers of blocking events.
    /// </summary>
    protected int[] identifiers;

	/// <summary>
	/// Constructor.
	/// </summary>
	public EventBlocker(int id, bool any, params int[] ids) : base(id, CutsceneFlags.Blocker)
	{
		this.AnyIsEnough = any;
        this.Blockers = null;
        this.currentBlocks = null;
		this.identifiers = ids;
		this.attached = false;
	}

	/// <summary>
	/// Scans the events and stores the unfinished ones in the blockers collection.
	/// </summary>
	private void ScanEvents()
	{
		// Rebuilt on every Start, so cutscenes that finished since an earlier run are not waited
		// for again.
		this.Blockers = new Dictionary<int, Cutscene>();

		for (int index = 0; index < this.identifiers.Length; index++)
		{
			var current = this.Root.FindCutscene(this.identifiers[index]);
			if (current != null)
			{
				// Cutscenes that already finished are left out, otherwise their Finished event
				// would never fire and the blocker would wait forever.
				if (this.Root.HasCutsceneFinished(current))
				{
					if (Debugger.CutsceneDebugger)
					{
						Debug.Log("[EventBlocker] Already finished " + this.identifiers[index]);
					}
				}
				else
				{
					if (Debugger.CutsceneDebugger)
					{
						Debug.Log("[EventBlocker] Found " + this.identifiers[index]);
					}
					this.Blockers.Add(this.identifiers[index], current);
				}
			}
			else
			{
				if (Debugger.CutsceneDebugger)
				{
					Debug.Log("[EventBlocker] Cannot find cutscene: " + this.identifiers[index]);
				}
			}
		}
	}

	public override void Start()
	{
		this.attached = false;
		this.cutsceneScript = CutsceneManager.Instance;
		this.ScanEvents();

		// The copy is what shrinks as events finish; Blockers keeps the full set found by the
		// scan.
		this.currentBlocks = new Dictionary<int, Cutscene>(this.Blockers);
		this.counter = 0;

		// With nothing left to wait for, the blocker passes at once without attaching any
		// handlers.
		if (this.Blockers.Count == 0)
		{
			this.IsPlaying = false;
			return;
		}

		this.IsPlaying = true;
        this.AttachEvents();
	}

	/// <summary>
	/// Attaches events.
	/// </summary>
	private void AttachEvents()
	{

		// The flag keeps handlers from being attached twice, which would count each finish twice.
		if (!this.attached)
		{
			this.attached = true;
			foreach (var pair in this.currentBlocks.Values)
			{
				pair.Finished += this.EventBlocker_Finished;
			}
		}
	}

	/// <summary>
	/// Detaches events.
	/// </summary>
	private void DetachEvents()
	{
		if (this.attached)
		{
			this.attached = false;
			foreach (var pair in this.currentBlocks.Values)
			{
				pair.Finished -= this.EventBlocker_Finished;
			}
		}
	}

	/// <summary>
	/// Event called by cutscene manager when event is stopped because of finished.
	/// </summary>
	private void EventBlocker_Finished(RootCutscene root, Cutscene cut)
	{
		var id = cut.CutsceneId;
		if (Debugger.CutsceneDebugger)
		{
			Debug.Log("Blocker finished: " + id);
		}

		// Assumes the id is still in currentBlocks; a second Finished for the same cutscene would
		// throw here.
		this.currentBlocks[id].Finished -= this.EventBlocker_Finished;
		this.currentBlocks.Remove(id);
		this.counter++;

		// In any mode the first finished event releases the blocker; otherwise all must finish.
		if (this.currentBlocks.Count == 0 || this.AnyIsEnough)
		{
			this.IsPlaying = false;
		}
	}

	public override void Stop()
	{
		this.DetachEvents();
		this.IsPlaying = false;
	}

	public override bool Update()
	{
		return this.IsPlaying;
	}

	/// <summary>
	/// Indicates already attached.
	/// </summary>
	protected bool attached;

	/// <summary>
	/// Contains pointer to cutscene manager.
	/// </summary>
	protected CutsceneManager cutsceneScript;

	/// <summary>
	/// Contains current blockers.
	/// </summary>
	protected Dictionary<int, Cutscene> currentBlocks;

}

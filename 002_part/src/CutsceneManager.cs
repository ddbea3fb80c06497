using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Class manages cutscenes.
/// </summary>
[AddComponentMenu("Adventure/CutsceneManager")]
public class CutsceneManager : MonoBehaviour
{
	/// <summary>
	/// Static instance of singleton class.
	/// </summary>
	private static CutsceneManager instance = null;

	/// <summary>
	/// Delegate for callback after cutscenes update.
	/// </summary>
	public delegate void AfterHandler();

	/// <summary>
	/// Called once after the next cutscenes update.
	/// </summary>
	public AfterHandler After;

	/// <summary>
	/// Returns static instance of singleton class.
	/// </summary>
	public static CutsceneManager Instance
	{
		get
		{
			// The lookup is cached, so a scene search only happens on the first access after
			// startup or after LeaveLocation cleared it.
			if (instance == null)
			{
				instance = FindObjectOfType(typeof(CutsceneManager)) as CutsceneManager;
				if (instance == null)
				{
					if (Debug.isDebugBuild)
					{
						Debug.LogWarning("[CutsceneManager] Could not locate an CutsceneManager object. You have to have exactly one CutsceneManager in the scene.");
					}
				}
			}
			// Can return null when no manager exists in the scene; callers must check.
			return instance;
		}
	}

	/// <summary>
	/// Called by adventure manager when leaving the
	/// location.
	/// </summary>
	public static void LeaveLocation()
	{
		// Clears the cached instance so the next access finds the manager of the new location
		// instead of keeping a destroyed one.
		instance = null;
	}

	/// <summary>
	/// Returns list of cutscenes.
	/// </summary>
	public Dictionary<int, RootCutscene> Cutscenes
	{
		get
		{
			return this.cutscenes;
		}
	}

	/// <summary>
	/// Returns queued cutscenes.
	/// </summary>
	public System.Collections.Queue QueuedCutscenes
	{
		get
		{
			return this.queuedCutscenes;
		}
	}

	/// <summary>
	/// Returns currently playing cutscene (if any).
	/// </summary>
	public RootCutscene PlayingCutscene
	{
		get
		{
			return this.playingCutscene;
		}
	}

	/// <summary>
	/// Indicates that cutscene, and sub cutscenes are playing.
	/// </summary>
	public bool IsPlaying
	{
		get
		{
			return this.playingCutscene != null && this.playingCutscene.IsPlaying;
		}
	}

	/// <summary>
	/// Indicates that playing cutscene and sub cutscenes can breaked.
	/// </summary>
	public bool CanBreakCurrent
	{
		get
		{
			// GlobalBreakLock overrides the cutscene's own CanBreak flag, so nothing can be broken
			// off while it is set.
			return this.IsPlaying && this.playingCutscene.CanBreak && this.GlobalBreakLock == false;
		}
	}

	/// <summary>
	/// Indicates that playing cutscene or sub cutscenes
	/// cannot breaked.
	/// </summary>
	public bool CannotBreakCurrent
	{
		get
		{
			// This is not simply the negation of CanBreakCurrent: both are false when nothing is
			// playing.
			return this.IsPlaying && (this.playingCutscene.CanBreak == false || this.GlobalBreakLock == true);
		}
	}

	/// <summary>
	/// Returns if current cutscene can be forwarded.
	/// </summary>
	public bool CanFastForwadCurrent
	{
		get
		{
			return this.IsPlaying && this.playingCutscene.CanFastForward;
		}
	}

	/// <summary>
	/// Initializes CutsceneManager.
	/// Should be called after loading is completed.
	/// </summary>
	public CutsceneManager Initalize()
	{
		// Repeat calls are ignored, so calling this again cannot wipe registered cutscenes or the
		// queue.
		if (!this.initialized)
		{
			this.cutscenes = new Dictionary<int, RootCutscene>(50);
			this.PlayingSubCutscenes = new List<RootCutscene>();
			this.queuedCutscenes = new System.Collections.Queue();
			this.playingCutscene = null;
			this.initialized = true;
		}
		return this;
	}

	/// <summary>
	/// Called by Unity when module awakes.
	/// </summary>
	private void Awake()
	{
		this.Initalize();
	}

	/// <summary>
	/// Queues cutscene.
	/// </summary>
	public void QueueCutscene(int id)
	{
		// While something plays, the id is deferred and started by Update once the current
		// cutscene ends; otherwise it starts at once, subject to the checks in PlayCutsceneOnce.
		if (this.IsPlaying)
		{
			this.queuedCutscenes.Enqueue(id);
		}
		else
		{
			this.PlayCutsceneOnce(id);
		}
	}

	/// <summary>
	/// Cancels queued cutscenes.
	/// </summary>
	public void CancelQueue()
	{
		this.queuedCutscenes.Clear();
	}

	/// <summary>
	/// Returns if there are cutscenes in the queue.
	/// </summary>
	public bool CutscenesInQueue
	{
		get
		{
			return this.queuedCutscenes.Count > 0;
		}
	}

	/// <summary>
	/// Forwards playing cutscene.
	/// </summary>
	public void FastForwardPlayingCutscene()
	{
		if (this.IsPlaying && !this.PlayingCutscene.IsFastForward)
		{
			// The flag is propagated through the tree before FastForward runs, so children see
			// IsFastForward while they skip.
			this.PlayingCutscene.UpdateFastForwardRootParent(true);
			this.PlayingCutscene.FastForward();
		}
	}

	/// <summary>
	/// Adds cutscenes to manager.
	/// </summary>
	public void AddCutscenes(params RootCutscene[] cuts)
	{
		for (int index = 0; index < cuts.Length; index++)
		{
			if (cuts[index] == null)
			{
				continue;
			}
			int id = cuts[index].CutsceneId;
			// The first registration wins; later duplicates are dropped and only logged.
			if (this.Cutscenes.ContainsKey(id))
			{
				if (Debugger.CutsceneManagerDebugger)
				{
					Debug.LogWarning("[CutsceneManager} Cutscene " + id + " already exists");
				}
			}
			else
			{
				this.Cutscenes.Add(id, cuts[index]);
				// Links child cutscenes to this root; this is done only for newly added entries.
				cuts[index].UpdateRootParent();
			}
		}
	}

	/// <summary>
	/// Updates cutscene in the manager.
	/// </summary>
	public void UpdateCutscenes(params RootCutscene[] cuts)
	{
		// Unlike AddCutscenes, a null entry here throws, and an existing id is replaced.
		for (int index = 0; index < cuts.Length; index++)
		{
			int id = cuts[index].CutsceneId;
			if (this.Cutscenes.ContainsKey(id))
			{
				this.Cutscenes[id] = cuts[index];
			}
			else
			{
				this.Cutscenes.Add(id, cuts[index]);
			}
			cuts[index].UpdateRootParent();
		}
	}

	/// <summary>
	/// Finds cutscene by id.
	/// </summary>
	public RootCutscene FindCutscene(int id)
	{
		RootCutscene cut;
		if (this.Cutscenes.TryGetValue(id, out cut))
		{
			return cut;
		}
		return null;
	}

	/// <summary>
	/// Finds sub cutscene by id.
	/// </summary>
	public Cutscene FindSubCutscene(int id)
	{
		foreach (var cut in this.Cutscenes.Values)
		{
			var subCut = cut.FindCutscene(id);
			if (subCut != null)
			{
				return subCut;
			}
		}
		return null;
	}

	/// <summary>
	/// Finds sub cutscene by id in specified scope.
	/// </summary>
	public Cutscene FindSubCutsceneFromChild(Cutscene child, int id)
	{
		foreach (var cut in this.Cutscenes.Values)
		{
			// Only the first root that contains the child is searched, so an id is resolved within
			// the child's own tree.
			if (this.IsParentHasChild(cut, child))
			{
				return cut.FindCutscene(id);
			}
		}
		return null;
	}

	/// <summary>
	/// Returns if parent has child cutscene.
	/// </summary>
	public bool IsParentHasChild(Cutscene parent, Cutscene cut)
	{
		var cutscene = parent.FindCutscene(cut.CutsceneId);
		// Compares references, so a different cutscene that reuses the same id does not count as a
		// match.
		return cutscene == cut;
	}

	/// <summary>
	/// Finds cutscene defined in specified cutscene.
	/// </summary>
	public Cutscene FindCutscene(Cutscene cut, int id)
	{
		return cut.FindCutscene(id);
	}

	/// <summary>
	/// Indicates that cutscene with ID is playing.
	/// </summary>
	public bool IsCutscenePlaying(int id)
	{
		if (this.PlayingCutscene != null)
		{
			return this.PlayingCutscene.CutsceneId == id;
		}
		return false;
	}

	/// <summary>
	/// Stops currently playing cutscene.
	/// </summary>
	public void StopCutscene()
	{
		if (this.playingCutscene != null)
		{
			this.playingCutscene.Stop();
			// Stop ends the steps first, then OnFinished runs the finish handling, and only then
			// is the reference cleared.
			this.playingCutscene.OnFinished();
			AdventureManager.Instance.CurrentScene.ResetIdle();
			this.playingCutscene = null;
		}
	}

	/// <summary>
	/// Plays cutscene.
	/// </summary>
	public void PlayCutscene(int id)
	{
		var cut = FindCutscene(id);
		if (cut != null)
		{
			PlayCutscene(cut);
		}
		else if (Debugger.CutsceneManagerDebugger)
		{
			Debug.Log("[CutsceneManager::PlayCutscene] Cutscene " + id + " not found");
		}
	}

	/// <summary>
	/// Plays cutscene.
	/// </summary>
	public void PlayCutscene(RootCutscene cut)
	{
		// Does not stop the current cutscene; callers that replace one go through
		// PlayCutsceneOnce, which calls StopCutscene first.
		this.playingCutscene = cut;
		cut.Start();
	}

	/// <summary>
	/// Plays cutscene once.
	/// </summary>
	public CutsceneStatus PlayCutsceneOnce(int id)
	{
		if (this.CannotBreakCurrent)
		{
			return CutsceneStatus.CantBreak;
		}
		var current = this.PlayingCutscene as BaseGroupCutscene;

		// Restarting the same cutscene with the same mouse button is refused; a different button
		// restarts it.
		if (IsCutscenePlaying(id) && current != null && current.IgnoreMouseButton == false)
		{
			if (DragObserver.Instance.MouseButton == current.StartMouseButton)
			{
				return CutsceneStatus.AlreadyPlaying;
			}
		}
		current = FindCutscene(id);
		if (current == null)
		{
			return CutsceneStatus.NotFound;
		}

		// Refuses to start when the hero stands on a walker other than the one the cutscene
		// requires.
		if (current.CheckWalkingSurface && AdventureManager.Instance.CurrentHero != null && AdventureManager.Instance.CurrentScene.Walkers[current.WalkerId] != AdventureManager.Instance.CurrentHero.CurrentWalker)
		{
			if (Debugger.CutsceneManagerDebugger)
			{
				Debug.Log("[CutsceneManager] Bad surface");
			}
			return CutsceneStatus.BadSurface;
		}

		// The old cutscene is stopped and finished before the new one starts, so its finish
		// handling runs before the new Start.
		this.StopCutscene();
		this.PlayCutscene(id);

		return CutsceneStatus.Started;
	}

	/// <summary>
	/// Indicates that this cutscene can be breaked.
	/// </summary>
	public bool CanBreakCutscene(int id)
	{
		return this.CanBreakCurrent && this.IsCutscenePlaying(id);
	}

	/// <summary>
	/// Indicates that SUB Cutscene is playing.
	/// </summary>
	public int IsPlayingSubCutscene(int cutsceneId)
	{
		for (int index = 0; index < this.PlayingSubCutscenes.Count; index++)
		{
			if (this.PlayingSubCutscenes[index].CutsceneId == cutsceneId)
			{
				return index;
			}
		}
		// Returns the list index, or -1 when the id is not playing.
		return -1;
	}

	/// <summary>
	/// Indicates that SUB Cutscene is playing.
	/// </summary>
	public int IsPlayingSubCutscene(RootCutscene cut)
	{
		for (int index = 0; index < this.PlayingSubCutscenes.Count; index++)
		{
			if (cut == this.PlayingSubCutscenes[index])
			{
				return index;
			}
		}
		return -1;
	}

	/// <summary>
	/// Starts new sub cutscene.
	/// </summary>
	public RootCutscene StartSubCutscene(int cutsceneId)
	{
		var cut = this.FindCutscene(cutsceneId);
		// A missing cutscene returns null; one already running is returned without being
		// restarted.
		if (cut == null || this.IsPlayingSubCutscene(cut) >= 0)
		{
			return cut;
		}
		this.PlayingSubCutscenes.Add(cut);
		cut.Start();
		return cut;
	}

	/// <summary>
	/// Stops sub cutscene.
	/// </summary>
	public void StopSubCutscene(int cutsceneId)
	{
		int idx = this.IsPlayingSubCutscene(cutsceneId);
		if (idx >= 0)
		{
			// Only stopped here; it is removed from the list in Update once its Update returns
			// false.
			this.PlayingSubCutscenes[idx].Stop();
		}
	}

	/// <summary>
	/// Toggles fast forward for playing cutscenes.
	/// </summary>
	public void ToggleFastForward ()
	{
		if (this.isCurrentlyFastForward)
		{
            this.isCurrentlyFastForward = false;
			Time.timeScale = 1.0f;
		}
		else
		{
            this.isCurrentlyFastForward = true;
			// Fast forward plays the game at ten times normal speed.
			Time.timeScale = 10.0f;
		}
	}

	/// <summary>
	/// Adjusts the fast forward cutscenes.
	/// </summary>
	public void AdjustFastForward ()
	{
		// Reapplies the fast forward time scale after something else changed it; only in developer
		// fast mode.
		if (AdventureManager.IsDeveloperFast)
		{
			if (this.isCurrentlyFastForward)
			{
				Time.timeScale = 10.0f;
			}
			else
			{
				Time.timeScale = 1.0f;
			}
		}
	}

	/// <summary>
	/// Method checks cheats when only developer edition is used.
	/// </summary>
	private void Cheats()
	{
		// Space toggles on both press and release, so fast forward lasts only while the key is
		// held.
		if (Input.GetKeyDown(KeyCode.Space) || Input.GetKeyUp(KeyCode.Space))
		{
			this.ToggleFastForward();
		}
		else if (!Input.GetKey(KeyCode.Space) && Input.GetKeyDown(KeyCode.Tab))
		{
			this.ToggleFastForward();
		}
	}

	/// <summary>
	/// Called by Unity when we should update state of cutscenes.
	/// </summary>
	private void Update()
	{
		// Nothing advances during a level load, so cutscenes don't act on objects being replaced.
		if (Application.isLoadingLevel)
		{
			return;
		}
		if (this.playingCutscene != null && this.playingCutscene.Update() == false)
		{
			// reset cutscene
			if (this.playingCutscene != null)
			{
				this.playingCutscene.OnFinished();
				this.playingCutscene = null;
			}
		}
		// At most one queued cutscene is started per frame; if it is refused, it is dropped, not
		// requeued.
		if (this.playingCutscene == null && this.CutscenesInQueue)
		{
			this.PlayCutsceneOnce((int)this.queuedCutscenes.Dequeue());
		}
		// The lock is released only once the main cutscene and every sub cutscene have ended.
		if (this.playingCutscene == null && this.PlayingSubCutscenes.Count == 0 && this.GlobalBreakLock == true)
		{
			this.GlobalBreakLock = false;
		}
		// The index only advances when nothing was removed, so RemoveAt never skips the following
		// entry.
		for (int index = 0; index < this.PlayingSubCutscenes.Count; )
		{
			if (this.PlayingSubCutscenes[index].Update() == false)
			{
				this.PlayingSubCutscenes[index].OnFinished();
				this.PlayingSubCutscenes.RemoveAt(index);
			}
			else
			{
				index++;
			}
		}

		if (AdventureManager.IsDeveloperFast)
		{
			this.Cheats();
		}

		// Runs after this frame's updates and is then cleared, so a handler fires exactly once.
		if (this.After != null)
		{
			this.After();
			this.After = null;
		}
	}

    /// <summary>
    /// Dictionary of cutscenes.
    /// </summary>
    private Dictionary<int, RootCutscene> cutscenes;

    /// <summary>
    /// Queued cutscenes.
    /// </summary>
    private System.Collections.Queue queuedCutscenes;

    /// <summary>
    /// Playing cutscene.
    /// </summary>
    private RootCutscene playingCutscene;

    /// <summary>
    /// Forces to stop all cutscene in the pipeline because of
    /// portal change.
    /// </summary>
    [NonSerialized]
    public bool GlobalBreakLock;

    /// <summary>
    /// Indicates that module is initialized.
    /// </summary>
    private bool initialized;

    /// <summary>
    /// List of currently playing sub cutscenes.
    /// </summary>
    public List<RootCutscene> PlayingSubCutscenes;

    /// <summary>
    /// Indicates that time runs in fast forward mode.
    /// </summary>
    private bool isCurrentlyFastForward;

}

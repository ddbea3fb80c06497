using System;

using UnityEngine;

/// <summary>
/// Base class for all cutscenes.
/// </summary>
public class Cutscene
{
    /// <summary>
    /// The identifier of the cutscene.
    /// </summary>
    public int CutsceneId;
    /// <summary>
    /// The root cutscene of the hierarchy this cutscene belongs to.
    /// </summary>
    public RootCutscene Root;
    /// <summary>
    /// The parent cutscene of this cutscene.
    /// </summary>
    public Cutscene Parent;

    /// <summary>
    /// The combination of flags for this cutscene.
    /// </summary>
    public CutsceneFlags Flags;

    /// <summary>
    /// Indicates if the cutscene is still playing
    /// </summary>
    public bool IsPlaying;
    /// <summary>
    /// Indicates if this cutscene is fastforwarded.
    /// </summary>
    public bool IsFastForward;

    /// <summary>
    /// Creates a new basic cutscene
    /// </summary>
    public Cutscene() : this(-1, CutsceneFlags.Default) { }

    /// <summary>
    /// Creates a new cutscene
    /// </summary>
    /// <param name="id">The identifier of the cutscene.</param>
    public Cutscene(int id) : this(id, CutsceneFlags.Default) { }

    /// <summary>
    /// Creates a new cutscene
    /// </summary>
    /// <param name="flags">The flags that define the behaviour of the cutscene.</param>
    public Cutscene(CutsceneFlags flags) : this(-1, flags) { }

    /// <summary>
    /// Creates a new cutscene
    /// </summary>
    /// <param name="cutsceneId">The id of the cutscene</param>
    /// <param name="flags">The flags that define the behaviour of the cutscene.</param>
    public Cutscene(int cutsceneId, CutsceneFlags flags)
	{
        // Flags hold every behaviour switch. Each boolean property below reads or writes one flag
        // of this value.
        Flags = flags;

		// The shorter constructors pass -1 when no id is given, so FindCutscene(-1) matches any
		// cutscene created that way.
		CutsceneId = cutsceneId;
		// A new cutscene is neither playing nor fast-forwarded. Start or a subclass decides when
		// IsPlaying becomes true.
		IsFastForward = false;
		IsPlaying = false;
	}

    /// <summary>
    /// Called when the cutscene finished playing
    /// </summary>
    public event CutsceneEventHandler Finished;

    /// <summary>
    /// Gets or sets a value indicating whether the cutscene is a blocker for subcutscenes.
    /// </summary>
    public bool IsBlocker
    {
        // Comparing against the whole mask requires every bit of the flag to be set, not just any
        // one of them.
        get { return (Flags & CutsceneFlags.Blocker) == CutsceneFlags.Blocker; }
        set
        {
            // Setting ORs the flag in and clearing masks it out, leaving all other flags
            // untouched. The properties below follow the same pattern.
            if (value) Flags |= CutsceneFlags.Blocker;
            else Flags &= ~CutsceneFlags.Blocker;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the cutscene is allowed to be fastforwarded.
    /// </summary>
    public bool AllowFastForward
    {
        get { return (Flags & CutsceneFlags.AllowFastForward) == CutsceneFlags.AllowFastForward; }
        set
        {
            if (value) Flags |= CutsceneFlags.AllowFastForward;
            else Flags &= ~CutsceneFlags.AllowFastForward;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether the cutscene can be stopped.
    /// </summary>
    public bool CanStop
    {
        get { return (Flags & CutsceneFlags.CanStop) == CutsceneFlags.CanStop; }
        set
        {
            if (value) Flags |= CutsceneFlags.CanStop;
            else Flags &= ~CutsceneFlags.CanStop;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating if the cutscene is a group cutscene.
    /// </summary>
    /// <value>True if this cutscene is a group cutscene.</value>
    public bool IsGroupCutscene
    {
        get { return (Flags & CutsceneFlags.IsGroupCutscene) == CutsceneFlags.IsGroupCutscene; }
        set
        {
            if (value) Flags |= CutsceneFlags.IsGroupCutscene;
            else Flags &= ~CutsceneFlags.IsGroupCutscene;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating if the cutscene is a root cutscene.
    /// </summary>
    /// <value>True if this cutscene is a root cutscene.</value>
    public bool IsRootCutscene
    {
        get { return (Flags & CutsceneFlags.RootCutscene) == CutsceneFlags.RootCutscene; }
        set
        {
            if (value) Flags |= CutsceneFlags.RootCutscene;
            else Flags &= ~CutsceneFlags.RootCutscene;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating this cutscene as marker for fastforwarding.
    /// </summary>
    /// <value>True if this cutscene is used to find out until which point a cutscene needs to be fastforwarded.</value>
    public bool IsFastForwardMarker
    {
        get { return (Flags & CutsceneFlags.FastForwardMarker) == CutsceneFlags.FastForwardMarker; }
        set
        {
            if (value) Flags |= CutsceneFlags.FastForwardMarker;
            else Flags &= ~CutsceneFlags.FastForwardMarker;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating if only one subcutscene needs to be played or all.
    /// </summary>
    /// <value>True if only one subcutscene of a group needs to be played.</value>
    public bool RandomSubcutscene
    {
        get { return (Flags & CutsceneFlags.RandomSubCutscenes) == CutsceneFlags.RandomSubCutscenes; }
        set
        {
            if (value) Flags |= CutsceneFlags.RandomSubCutscenes;
            else Flags &= ~CutsceneFlags.RandomSubCutscenes;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating if this cutscene needs the coordinates checked for walking area.
    /// </summary>
    public bool CheckWalkingSurface
    {
        get { return (Flags & CutsceneFlags.CheckWalkingSurface) == CutsceneFlags.CheckWalkingSurface; }
        set
        {
            if (value) Flags |= CutsceneFlags.CheckWalkingSurface;
            else Flags &= ~CutsceneFlags.CheckWalkingSurface;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating if this cutscene can ignore a mouse button.
    /// </summary>
    public bool IgnoreMouseButton
    {
        get { return (Flags & CutsceneFlags.IgnoreMouseButton) == CutsceneFlags.IgnoreMouseButton; }
        set
        {
            if (value) Flags |= CutsceneFlags.IgnoreMouseButton;
            else Flags &= ~CutsceneFlags.IgnoreMouseButton;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating if this cutscene should be played not more than one time.
    /// </summary>
    public bool DontRepeat
    {
        get { return (Flags & CutsceneFlags.DontRepeat) == CutsceneFlags.DontRepeat; }
        set
        {
            if (value) Flags |= CutsceneFlags.DontRepeat;
            else Flags &= ~CutsceneFlags.DontRepeat;
        }
    }

    /// <summary>
    /// Gets or sets a value that forces this cutscene to not blendout during transitions
    /// </summary>
    public bool ForceNoBlendOut
    {
        get { return (Flags & CutsceneFlags.ForceNoBlendout) == CutsceneFlags.ForceNoBlendout; }
        set
        {
            if (value) Flags |= CutsceneFlags.ForceNoBlendout;
            else Flags &= ~CutsceneFlags.ForceNoBlendout;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating if this cutscene should run as ambient cutscene.
    /// </summary>
    /// <value>True if the cutscene is an ambient cutscene.</value>
    public bool IsAmbientCutscene
    {
        get { return (Flags & CutsceneFlags.AmbientCutscene) == CutsceneFlags.AmbientCutscene; }
        set
        {
            if (value) Flags |= CutsceneFlags.AmbientCutscene;
            else Flags &= ~CutsceneFlags.AmbientCutscene;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating if this cutscene is a main cutscene.
    /// Inverse flag of <c>IsAmbientCutscene</c>
    /// </summary>
    /// <seealso cref="IsAmbientCutscene"/>
    public bool IsMainCutscene
    {
        // Main is not a separate flag; it means the ambient flag is clear. Setting either property
        // always sets the other to the opposite value.
        get { return !IsAmbientCutscene; }
        set { IsAmbientCutscene = !value; }
    }

    /// <summary>
    /// Gets or sets a value that indicates if we need to wait for finish.
    /// </summary>
    /// <value><c>true</c> if should wait for finish; otherwise, <c>false</c>.</value>
    public bool ShouldWaitForFinish
    {
        get { return (Flags & CutsceneFlags.ShouldWaitForFinsh) == CutsceneFlags.ShouldWaitForFinsh; }
        set
        {
            if (value) Flags |= CutsceneFlags.ShouldWaitForFinsh;
            else Flags &= ~CutsceneFlags.ShouldWaitForFinsh;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating if this cutscene can ignore the cursor lock.
    /// </summary>
    public bool IgnoreCursorLock
    {
        get { return (Flags & CutsceneFlags.IgnoreCursorLock) == CutsceneFlags.IgnoreCursorLock; }
        set
        {
            if (value) Flags |= CutsceneFlags.IgnoreCursorLock;
            else Flags &= ~CutsceneFlags.IgnoreCursorLock;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating if this cutscene can disable the quick save.
    /// </summary>
    public bool DisableQuickSave
    {
        get { return (Flags & CutsceneFlags.DisableQuickSave) == CutsceneFlags.DisableQuickSave; }
        set
        {
            if (value) Flags |= CutsceneFlags.DisableQuickSave;
            else Flags &= ~CutsceneFlags.DisableQuickSave;
        }
    }

    /// <summary>
    /// Starts the cutscene with everything that needs to be done.
    /// </summary>
    public virtual void Start()
    {
    }

    /// <summary>
    /// Stops the cutscene (only if needed)
    /// </summary>
    public virtual void Stop()
    {
        // This only clears the playing state; Finished is not raised here.
        IsPlaying = false;
    }

    /// <summary>
    /// Fast forwards the cutscene.
    /// </summary>
    public virtual void FastForward()
    {

    }

    /// <summary>
    /// Updates the cutscene.
    /// </summary>
    /// <returns>True, if the cutscene can be updated furter</returns>
    public virtual bool Update()
    {
		// The base Update just reports IsPlaying, so a cutscene keeps being updated until
		// something sets it false.
		return IsPlaying;
    }

	/// <summary>
	/// Called when cutscene is finished
	/// </summary>
	public virtual void OnFinished()
	{
        // The idle reset is skipped while a level is loading, and for nested or ambient cutscenes.
        // Only a main root cutscene finishing resets the scene idle.
        if (!Application.isLoadingLevel
            && IsRootCutscene
            && !IsAmbientCutscene)
        {
            //tell Scene can be idled. 
            AdventureManager.Instance.CurrentScene.ResetIdle();
        }

		// The null check avoids invoking the event with no subscribers. Handlers receive the root
		// as well as this cutscene, so a nested cutscene also reports its hierarchy.
		if (Finished != null)
			Finished(Root, this);
	}

    /// <summary>
    /// Attempts to finds a cutscene in this hierarchy
    /// </summary>
    /// <param name="id">Cutscene ID</param>
    /// <returns>Cutscene with given id. Null if it couldn't be found</returns>
    public virtual Cutscene FindCutscene(int id)
    {
        // A plain cutscene only matches its own id. The method is virtual so types holding
        // children can search below themselves.
        return id == CutsceneId ? this : null;
    }

    /// <summary>
    /// Returns a string that represents the current object.
    /// </summary>
    /// <returns>
    /// A string that represents the current object.
    /// </returns>
	public override string ToString()
	{
		// Example: id 7 on a ConditionalGroupCutscene gives "[7] ConditionalGroupCutscene", and a
		// cutscene created without an id shows "[-1]".
		return string.Format("[{0}] {1}", CutsceneId, GetType().Name);
	}
}

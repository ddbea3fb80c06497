using UnityEngine;

// Plays animations of one actor or sequential clips of an actor
public class ActorAnimation : Cutscene 
{
    protected int ClipSyncId;

    // Time after which to release the cutscene as a blocker, if < 0 the blocker won't be released prematurely
    protected float BlockerReleaseTime;

    protected AnimationClipInfo[] Clips;

    protected float Length;

    // Delay of sound in seconds
    protected float SoundDelay;

    #region RUNTIME VARIABLES

    protected int index;
    protected float elapsed;
    protected bool currentlyBlocker;
    protected bool shouldRelease;
    protected bool playFullClips;

    // On repeat play this clip (not 0 if we want to set back the zero to index clip)
    protected int repeadIndex;

    // On parser init it is turned to true if the length is Zero so we later on recalc with resetted cutscene (we might lose some sounds on repeats otherwise)
    protected bool recalcLength;

    protected SoundEvent syncSndEvent;

    #endregion

    public ActorAnimation(int id, float length, float soundDelay, float releaseTime, int repIndex, CutsceneFlags flags, int clipSync, params AnimationClipInfo[] clips) : base(id, flags)
    {
        ClipSyncId = clipSync;
        Clips = clips;
        BlockerReleaseTime = releaseTime;
        Length = length;
        SoundDelay = soundDelay;
        repeadIndex = repIndex;
        // Length is recalculated on every Start only when it was zero and a sound event is synced,
        // so a repeated run reads the sound's length again instead of keeping the first run's
        // value.
        recalcLength = (Length == 0 && !(ClipSyncId < 0));
        currentlyBlocker = IsBlocker;
    }

    public ActorAnimation(int id, float soundDelay, int clipSync, CutsceneFlags flags, params AnimationClipInfo[] clips) : this(id, 0, soundDelay, -1, 0, flags, clipSync, clips)
    {
    }

    public ActorAnimation(int id, float soundDelay, float releaseTime, int clipSync, CutsceneFlags flags, params AnimationClipInfo[] clips) : this(id, 0, soundDelay, releaseTime, 0, flags, clipSync, clips)
    {
    }

    public ActorAnimation(int id, int clipSync, CutsceneFlags flags, params AnimationClipInfo[] clips) : this(id, 0, 0, -1, 0, flags, clipSync, clips)
    {
    }
    #region UNIVERSAL CONSTRUCTORS

    public ActorAnimation(int id, params AnimationClipInfo[] clips) : this(id, CutsceneFlags.Default, clips)
    {
    }

    public ActorAnimation(params AnimationClipInfo[] clips) : this(-1, CutsceneFlags.Default, clips)
    {
    }

    public ActorAnimation(CutsceneFlags flags, params AnimationClipInfo[] clips) : this(-1, flags, clips)
    {
    }

    public ActorAnimation(int id, CutsceneFlags flags, params AnimationClipInfo[] clips) : this(id, -1, flags, clips)
    {
    }

    public ActorAnimation(int id, float length, CutsceneFlags flags, params AnimationClipInfo[] clips) : this(id, length, 0, -1, 0, flags, -1, clips)
    {
    }

    public ActorAnimation(int id, int clipSync, params AnimationClipInfo[] clips) : this(id, clipSync, CutsceneFlags.Default, clips)
    {
    }

    /// <summary>
    /// This overload passes id 1, not -1 like the other id-less overloads.
    /// </summary>
    public ActorAnimation(CutsceneFlags flags, int clipSync, params AnimationClipInfo[] clips) : this(1, clipSync, flags, clips)
    {
    }

    public ActorAnimation(int id, CutsceneFlags flags, int clipSync, params AnimationClipInfo[] clips) : this(id, clipSync, flags, clips)
    {
    }
    #endregion

    #region UTILITY CONSTRUCTORS

    // When only one animation is neccessary
    public ActorAnimation(AdventureItemType actor, CutsceneFlags flags, string animClip) : this(-1, actor, flags, animClip)
    {
    }

    // When only one animation is neccessary
    public ActorAnimation(int id, AdventureItemType actor, CutsceneFlags flags, string animClip) : this(id, actor, flags, -1, animClip)
    {
    }

    // When only one animation is neccessary
    public ActorAnimation(AdventureItemType actor, CutsceneFlags flags, int clipSync, string animClip) : this(-1, 0, 0, -1, 0, flags, clipSync, new AnimationClipInfo(actor, animClip))
    {
    }

    // When only one animation is neccessary
    public ActorAnimation(int id, AdventureItemType actor, CutsceneFlags flags, int clipSync, string animClip) : this(id, 0, 0, -1, 0, flags, clipSync, new AnimationClipInfo(actor, animClip))
    {
    }

    #endregion

    public override void Start()
    {
        // On fast forward nothing is started, so Update does nothing and reports not playing.
        if (IsFastForward)
        {
            IsPlaying = false;
            return;
        }

        playFullClips = false;
        // Resetting to zero here forces the sync branch below to run again on each Start.
        if (recalcLength == true)
        {
            Length = 0;
        }

        if (Length == 0)
        {
            if (ClipSyncId >= 0)
            {
                if (Debugger.CutsceneDebugger) Debug.Log("Clip " + ClipSyncId + " LEN: " + Length);

                // Get length of clip from sound system
                SoundEvent ev = SoundSystem.Instance.FindEvent(ClipSyncId);
                // A sync id with no matching sound event is treated as a setup error rather than
                // falling back to full clips.
                if (ev == null)
                {
                    throw new UnityException( "Cannot find sound event " + ClipSyncId);
                }

                if (ev.Random == true)
                {
                    // On a Random event the event length is irrelevant - we need to sync with the clip as it's playing
                    SoundEventPlayer player = SoundSystem.Instance.FindPlayingEvent(ClipSyncId);
                    // A random event has no fixed length, so the last clip played by its player is
                    // used; with no player playing it the length falls back to just SoundDelay.
                    Length = (player != null ? player.LastClipLength : 0) + SoundDelay;

                    if (Debugger.CutsceneDebugger) Debug.Log("----------------------------- LEN: " + Length + " : " + ((player == null || player.CurrentEvent == null) ? "NULL" : "" + player.CurrentEvent.EventId));
                }
                else
                {
                    Length = ev.Length + SoundDelay;
                    if (Debugger.CutsceneDebugger && ev == null)
                    {
                        Debug.Log("Sync clip cannot be found: " + ClipSyncId);
                    } 
                    else if (Debugger.CutsceneDebugger)
                    {
                        Debug.Log("Sync: " + Length);
                    }
                }
            }
            else
            {
                // We can't assume length yet, so the clips are played in full
                playFullClips = true;
            }
        }

        index = 0;
        elapsed = 0;


        IsPlaying = true;
        shouldRelease = BlockerReleaseTime >= 0;

        // Every clip's actor is registered with the root before the clip is initialized, only when
        // this runs in the main cutscene.
        if (Root.IsMainCutscene)
            Root.AddIdleNPC(Clips[index].Actor);
        // Clips must hold at least one entry, since the first one is initialized without a check.
        Clips[index].Initialize();
    }


    public override void Stop()
    {
        // Stop restores the blocking flag even when not playing, so a stop after an early release
        // leaves the cutscene in its initial blocking state.
        IsBlocker = currentlyBlocker;
        if (IsPlaying)
        {
            IsPlaying = false;
            // The index check covers the case where every clip has already been stopped and the
            // index ran past the end.
            if (index < Clips.Length)
            {
                Clips[index].Stop();
            }
        }
    }


    public override void FastForward()
    {
        Stop();
    }


    // Called each update when active section.
    // Returns is it still IsPlaying.
    public override bool Update()
    {
        // Update does nothing once playback ended or the index ran past the clips; it then reports
        // IsPlaying as it stands.
        if (IsPlaying && index < Clips.Length)
        {
            elapsed += Time.deltaTime;
            // A negative BlockerReleaseTime disables early release, because shouldRelease is false
            // in that case.
            if (shouldRelease && elapsed > BlockerReleaseTime)
            {
                IsBlocker = false;
            }

            // With a fixed length, time wins over clips: once elapsed passes Length the current
            // clip is cut off even if it or later clips are unfinished.
            if (playFullClips == false && elapsed > Length)
            {
                // If we have a fixed length end we stop the clip prematurely :) 
                 Clips[index].Stop(!ForceNoBlendOut); // FromClip Blend + forcedNoBlend thing
                IsPlaying = false;

                // The blocking flag is restored to its value from construction, undoing any early
                // release so the next run starts blocked again.
                IsBlocker = currentlyBlocker;
                return false;
            }

            if (Clips[index].HasFinished())
            {
                Clips[index].Stop();

                // Advancing first and checking afterwards means the next clip starts in the same
                // frame the previous one finished.
                index++;
                if (index < Clips.Length)
                {
                    if (Root.IsMainCutscene)
                        Root.AddIdleNPC(Clips[index].Actor);
                    
                    Clips[index].Initialize();
                }
                else if ( ClipSyncId >= 0 && !DontRepeat) 
                { 
                    // While the synced sound repeats, the clip list loops back to repeadIndex
                    // instead of ending; repeadIndex must be a valid index into Clips.
                    index = repeadIndex;
                    if (Debugger.CutsceneDebugger) UnityEngine.Debug.Log("[CutsceneManager::ActorAnimation] REPEAT");
                    if (Root.IsMainCutscene)
                        Root.AddIdleNPC(Clips[index].Actor);
                    Clips[index].Initialize();
                }
                else
                {
                    IsBlocker = currentlyBlocker;
                    IsPlaying = false;
                }
            }
        }

        return IsPlaying;
    }
}

/*
 * Holds sound data and plays it. A SoundLayer owns numbered SoundEvents, and each event is a list
 * of SoundObject entries, any of which may point to another event. SoundGlobalAsset keeps
 * SoundGlobalLayer records keyed by generated asset path, along with their named events. A
 * SoundEvent hands out one cached enumerator, sequential or random according to its flags, which
 * walks its entries, descends into referenced events, takes a clip reference in Current and
 * releases it on MoveNext or Reset. SoundEventPlayer drives that enumerator in a coroutine: it
 * plays each clip on an AudioSource, waits out its length, raises the finished events and finally
 * hands itself back to SoundSystem.
 */
using System;
using System.Collections.Generic;
using System.IO;

using UnityEngine;

/// <summary>
/// Walks a SoundEvent's entries in order, and an entry marked as a reference is expanded in place
/// by the referenced event's own enumerator, to any depth. Trace with entries A, then B referring
/// to an event of C and D, then F: after Reset, successive MoveNext calls give A, C, D, F and then
/// false.
/// </summary>
public class SoundClipEnumerator : System.Collections.IEnumerator, IClipEnumerator {
    public SoundClipEnumerator(SoundEvent sndEvent) {
        soundEvent = sndEvent;
    }
    private SoundEvent soundEvent;
    /// <summary>
    /// Index into soundEvent.Sounds. It starts at 0, not -1, and MoveNext increments it before use,
    /// so Reset must be called before the first MoveNext or entry 0 is skipped.
    /// </summary>
    private int position;
    /// <summary>
    /// Clip taken with AddRef by Current. While it is non-null a reference is held, which MoveNext
    /// or Reset must release with ReleaseClip.
    /// </summary>
    private AudioClip currentClip;
    /// <summary>
    /// Set while a referenced entry is being walked. Current, CurrentEventId and MoveNext forward
    /// to it until it runs out.
    /// </summary>
    private System.Collections.IEnumerator subEnumerator;
    /// <summary>
    /// Reports the innermost event, because inside a referenced entry the id comes from that
    /// event's enumerator, so chains of references resolve to the deepest one.
    /// </summary>
    public int CurrentEventId 
    {
        get 
        {
            if (this.subEnumerator == null) 
            {
                return this.soundEvent.EventId;
            }
            return ((IClipEnumerator) subEnumerator).CurrentEventId;
        }
    }    
    public object Current 
    {
        get 
        {
            if (subEnumerator != null) 
            {
                return subEnumerator.Current;
            }
            // The clip is taken at most once per position, and not at all while sound is disabled;
            // in that case a null clip is returned together with the entry's length.
            if ((currentClip == null) && (SoundSystem.Instance.SoundEnabled)) 
            {
                currentClip = soundEvent.Sounds[position].AddRef();
            }
            return new SoundClipInformation(currentClip, soundEvent.Sounds[position].Length);
        }
    }
    public bool MoveNext() {
        // While a referenced event is being walked its enumerator advances first, and only once it
        // is exhausted does this enumerator move to its own next entry.
        if (subEnumerator != null) {
            if (subEnumerator.MoveNext()) {
                return true;
            }
            else {
                subEnumerator = null;
            }
        }
        // The previous clip is released before position changes, so each AddRef in Current is
        // matched by one ReleaseClip.
        if (currentClip != null) {
            soundEvent.Sounds[position].ReleaseClip();
            currentClip = null;
        }
        position++;
        // A referenced entry restarts its event's enumerator from the beginning, and the result
        // here is that enumerator's first MoveNext.
        if ((position < soundEvent.Sounds.Length) && (soundEvent.Sounds[position].IsReference)) {
            subEnumerator = soundEvent.Sounds[position].Reference.GetEnumerator();
            subEnumerator.Reset();
            return subEnumerator.MoveNext();
        }
        else {
            return (position < soundEvent.Sounds.Length);
        }
    }
    public void Reset() {
        // A held clip is released only while position points at a real entry of Sounds.
        if ((currentClip != null) && (position >= 0) && (position < soundEvent.Sounds.Length)) {
            soundEvent.Sounds[position].ReleaseClip();
            currentClip = null;
        }
        this.subEnumerator = null;
        this.position = -1;
    }
    public override string ToString() {
        return string.Format("[SoundClipEnumerator: CurrentEventId={0}]", CurrentEventId);
    }
}

/// <summary>
/// Pairs a clip with its entry's length in seconds, which the player waits out. The clip is null
/// when sound was disabled, and the player then starts nothing and waits 0 seconds.
/// </summary>
public class SoundClipInformation {
    public SoundClipInformation(AudioClip ac, float len) {
        clip = ac;
        length = len;
    }
    public AudioClip clip;
    public float length;
}

/// <summary>
/// Picks one entry at random per pass. The first MoveNext after Reset chooses an index from 0 to
/// Length-1, since the upper bound of the integer Random.Range is exclusive. The next MoveNext
/// returns false, unless the chosen entry is a reference, whose event is first walked to its end.
/// </summary>
public class SoundClipRandomEnumerator : System.Collections.IEnumerator, IClipEnumerator {
    public SoundClipRandomEnumerator(SoundEvent sndEvent) {
        soundEvent = sndEvent;
    }
    private SoundEvent soundEvent;
    private System.Collections.IEnumerator subEnumerator;
    private int position;
    private AudioClip currentClip;
    public int CurrentEventId 
    {
        get 
        {
            if (this.subEnumerator == null) 
            {
                return this.soundEvent.EventId;
            }
            return ((IClipEnumerator) subEnumerator).CurrentEventId;
        }
    }    
    public object Current 
    {
        get 
        {
            if (subEnumerator != null) 
            {
                return subEnumerator.Current;
            }
            if ((currentClip == null) && (SoundSystem.Instance.SoundEnabled)) 
            {
                currentClip = soundEvent.Sounds[position].AddRef();
            }
            return new SoundClipInformation(currentClip, soundEvent.Sounds[position].Length);
        }
    }
    public bool MoveNext() {
        if (subEnumerator != null) {
            if (subEnumerator.MoveNext()) {
                return true;
            }
            else {
                subEnumerator = null;
            }
        }
        if (currentClip != null) {
            soundEvent.Sounds[position].ReleaseClip();
            currentClip = null;
        }
        // Position stays -1 only until the first pick, so a pass never picks twice; the player's
        // Reset on Loop starts a new pass with a fresh pick.
        if (position != -1) {
            return false;
        }
        if (soundEvent.DontRepeat)
        {
            position = UnityEngine.Random.Range(0, soundEvent.Sounds.Length);
        } else {
            position = UnityEngine.Random.Range(0, soundEvent.Sounds.Length);
        }
        // A picked reference plays its whole event through that event's own enumerator.
        if (soundEvent.Sounds[this.position].IsReference) {
            this.subEnumerator = soundEvent.Sounds[this.position].Reference.GetEnumerator();
            this.subEnumerator.Reset();
            return this.subEnumerator.MoveNext();
        }
        else {
            return true;
        }
    }
    public void Reset() {
        if ((currentClip != null) && (position >= 0) && (position < soundEvent.Sounds.Length)) {
            soundEvent.Sounds[position].ReleaseClip();
            currentClip = null;
        }
        subEnumerator = null;
        position = -1;
    }
    public override string ToString() {
        return string.Format("[SoundClipRandomEnumerator: CurrentEventId={0}]", CurrentEventId);
    }
}

/// <summary>
/// Named list of sound entries with behaviour flags. EventId is the event's global number, and
/// MoveIndex reassigns it.
/// </summary>
[Serializable]
public class SoundEvent {
    public SoundEvent(int eventId, int layer, SoundEventFlags flags, SoundObject[] sndObjs)
    {
        EventId = eventId;
        Flags = flags;
        this.Sounds = sndObjs;
    }
    public event SoundFinishedEventHandler SoundFinished;
    public event ClipFinishedEventHandler ClipFinished;
    /// <summary>
    /// Raised by the player once the walk ends with Loop off; nothing happens without subscribers.
    /// </summary>
    public void OnSoundFinished() {
        if (this.SoundFinished != null) {
            this.SoundFinished(this);
        }
    }
    /// <summary>
    /// The player passes the event's own EventId here, not a per-clip index.
    /// </summary>
    public void OnClipFinished(int clipId) {
        if (this.ClipFinished != null) {
            this.ClipFinished(new ClipFinishedEventArgs(this, clipId));
        }
    }

    public int EventId;
    public SoundEventFlags Flags;
    /// <summary>
    /// Each flag property tests its own bit in Flags, so several can be true at once.
    /// </summary>
    public bool Random
    {
        get 
        {
            return ((Flags & SoundEventFlags.Random) == SoundEventFlags.Random);
        }
    }
    public bool Sequence 
    {
        get 
        {
            return ((Flags & SoundEventFlags.Sequence) == SoundEventFlags.Sequence);
        }
    }
    public bool Loop 
    {
        get 
        {
            return ((Flags & SoundEventFlags.Loop) == SoundEventFlags.Loop);
        }
    }
    public bool DontRepeat 
    {
        get 
        {
            return ((Flags & SoundEventFlags.DontRepeat) == SoundEventFlags.DontRepeat);
        }
    }
    public SoundObject[] Sounds;
    /// <summary>
    /// Sum of each entry's Length: entries of 1.5 and 2.0 give 3.5, and an empty Sounds gives 0.
    /// </summary>
    public float Length {
        get {
            float totalLength = 0f;
            for (int i = 0; i < Sounds.Length; i++) {
                totalLength += Sounds[i].Length;
            }
            return totalLength;
        }
    }
    private System.Collections.IEnumerator clipEnumerator;
    /// <summary>
    /// Created on the first call and then cached, so every caller shares one enumerator and its
    /// position, including parent events that reference this one. The Random flag is read only at
    /// that first call.
    /// </summary>
    public System.Collections.IEnumerator GetEnumerator() {
        if (clipEnumerator == null) {
            if (Random) {
                clipEnumerator = new SoundClipRandomEnumerator(this);
            }
            else {
                clipEnumerator = new SoundClipEnumerator(this);
            }
        }
        return clipEnumerator;
    }

    /// <summary>
    /// Sets EventId to indexInc and gives entry i the number indexInc + i, so the first entry
    /// shares the event's number. For example, indexInc 10 with three entries numbers them 10, 11
    /// and 12.
    /// </summary>
    public void MoveIndex(int indexInc, SoundLayer parent) {
        EventId = indexInc;
        for (int i = 0; i < Sounds.Length; i++)
        {
            Sounds[i].MoveIndex(indexInc + i, parent);
        }
    }
    /// <summary>
    /// Passes the owning layer and this event on to each entry. SoundLayer.Initialize calls this
    /// for all of its events.
    /// </summary>
    public void Initialize(SoundLayer soundLayer) 
    {
        for (int i = 0; i < Sounds.Length; i++)
        {
            Sounds[i].Initialize(soundLayer, this);
        }
    }
}

/// <summary>
/// Represents a sound event player.
/// </summary>
public class SoundEventPlayer : MonoBehaviour
{
    /// <summary>
    /// The audio source.
    /// </summary>
    public AudioSource Source;

    /// <summary>
    /// The current sound event.
    /// </summary>
    [System.NonSerialized]
    public SoundEvent CurrentEvent;

    /// <summary>
    /// The event change queue.
    /// </summary>
    protected System.Collections.Queue eventQueue;

    /// <summary>
    /// Is the object currently playing?
    /// </summary>
    public bool IsPlaying;

    /// <summary>
    /// Is the object part of an alien?
    /// </summary>
    public bool Alien;

    /// <summary>
    /// Resets this instance.
    /// </summary>
    private void Reset() {
        // Unity's Reset hook uses an AudioSource on this object and falls back to the main
        // camera's.
        if (Source == null) {
            Source = GetComponent(typeof(AudioSource)) as AudioSource;
            if (Source == null) {
                Source = Camera.mainCamera.GetComponent(typeof(AudioSource)) as AudioSource;
            }
        }
        IsPlaying = false;
        Alien = false;
    }

    /// <summary>
    /// Sets the volume.
    /// </summary>
    /// <param name="vol">The volume to set.</param>
    public void SetVolume(float vol) {
        Source.volume = vol;
    }

    /// <summary>
    /// Sets the event.
    /// </summary>
    /// <param name="soundEvent">The event to set.</param>
    public void SetEvent(SoundEvent soundEvent) 
    {
        CurrentEvent = soundEvent;
    }

    /// <summary>
    /// Seconds into the current clip at which its next start begins. OnPause sets it, and it is
    /// cleared after each clip starts and by Play.
    /// </summary>
    private float saveTime = 0;

    /// <summary>
    /// Plays the next clip.
    /// </summary>
    /// <returns>The play enumerator.</returns>
    private System.Collections.IEnumerator PlayNextSound(bool resume) 
    {
        // Shared by Play, with resume false, and OnResume, with resume true; it runs until the
        // event's clips run out with Loop off.
        SetVolume(SoundSystem.Instance.Volume);
        if (resume)
        {
            // A resume waits one frame, then skips getting and resetting the enumerator and
            // replays currentClipInfo, the clip that was playing at pause time.
            yield return 0;
        }
        if (!resume) 
        {
            resume = false;
            clips = CurrentEvent.GetEnumerator();
        }
        do {
            if (!resume)
            {
                // Reset is needed before the first MoveNext of each pass, and with Loop on it
                // restarts the walk from the first entry.
                clips.Reset();
            }
            // When resuming, the condition is true without calling MoveNext, so the saved clip is
            // played again instead of the next one.
            while (resume || (!resume && ((clips != null) && clips.MoveNext()))) 
            {
                float waitTime = 0;
                if (!resume) 
                {
                    currentClipInfo = clips.Current as SoundClipInformation;
                    Source.Stop();
                }
                if (currentClipInfo.clip != null) {
                    Source.clip = currentClipInfo.clip;
                    Source.time = saveTime;
                    Source.Play();
                    // Only the rest of the clip is waited: a 3.0 second clip paused at 1.2 seconds
                    // waits 1.8 seconds after the resume. A null clip leaves the wait at 0.
                    waitTime = currentClipInfo.length - saveTime;
                }
                resume = false;
                saveTime = 0;
                
                LastClipLength = currentClipInfo.length;
                yield return new WaitForSeconds(waitTime);
                // Fires after every clip, before the loop advances.
                CurrentEvent.OnClipFinished(CurrentEvent.EventId);
            }
        } while (CurrentEvent.Loop);

        if (IsPlaying) 
        {
            IsPlaying = false;
            CurrentEvent.OnSoundFinished();
            // A SoundFinished handler may call Play again, which sets IsPlaying true. This second
            // check then keeps the source, the enumerator and the player instead of handing the
            // player back to SoundSystem.
            if (!this.IsPlaying) 
            {
                Source.clip = null;
                clips = null;
                SoundSystem.Instance.ReleaseEventPlayer(this);
            }
        }
    } 

    /// <summary>
    /// The length of the last clip played.
    /// </summary>
    [System.NonSerialized]
    public float LastClipLength;

    /// <summary>
    /// Plays this instance.
    /// </summary>
    public void Play() 
    {
        if (IsPlaying) 
        {
            Stop();
        }
        IsPlaying = true;
        saveTime = 0;
        // Started by name, so that Stop can end it with StopCoroutine and the same name; Unity
        // stops a coroutine that way only when it was started by string.
        StartCoroutine("PlayNextSound", false);
    }

    /// <summary>
    /// Stops this instance.
    /// </summary>
    public void Stop() 
    {
        StopCoroutine("PlayNextSound");
        if (clips != null) {
            // Resetting the enumerator releases any clip reference it still holds.
            clips.Reset();
        }
        clips = null;
        IsPlaying = false;
        Source.Stop();
        Source.clip = null;
    }

    /// <summary>
    /// Called when the game pauses.
    /// </summary>
    public void OnPause() 
    {
        if (CurrentEvent != null) 
        {
            // Remembered so that OnResume's coroutine can continue the clip from this point.
            saveTime = Source.time; 
            Source.Stop();
        }
    }

    /// <summary>
    /// Called when the game resumes.
    /// </summary>
    public void OnResume() 
    {
        if (CurrentEvent != null) 
        {
            // Starts PlayNextSound with resume true, which replays currentClipInfo from saveTime.
            StartCoroutine("PlayNextSound", true);
        }
    }

    private System.Collections.IEnumerator clips;

    /// <summary>
    /// Gets the clips enumerator.
    /// </summary>
    /// <value>The enumerator.</value>
    public System.Collections.IEnumerator ClipsEnumerator 
    {
        get 
        {
            return (clips);
        }
    }

    /// <summary>
    /// Gets the clips.
    /// </summary>
    /// <value>The clips.</value>
    public IClipEnumerator Clips 
    {
        get 
        {
            // Null when nothing is set or when the enumerator lacks IClipEnumerator, which both
            // SoundEvent enumerator types implement.
            return (clips as IClipEnumerator);
        }
    }

    /// <summary>
    /// Clip of the current step, kept between steps so that a resumed coroutine can replay it.
    /// </summary>
    private SoundClipInformation currentClipInfo;
}

/// <summary>
/// Represents the clip finished event arguments.
/// </summary>
public class ClipFinishedEventArgs 
{
    /// <summary>
    /// The event that has finished.
    /// </summary>
    public SoundEvent Event;
    /// <summary>
    /// The id of the clip that has finished.
    /// </summary>
    public int ClipId;
    /// <summary>
    /// Initializes a new instance of the <see cref="ClipFinishedEventArgs"/> class.
    /// </summary>
    /// <param name="evt">The event set to set.</param>
    /// <param name="clipId">The clip id to set.</param>
    public ClipFinishedEventArgs(SoundEvent evt, int clipId) 
    {
        Event = evt;
        ClipId = clipId;
    }
}

/// <summary>
/// Registry of SoundGlobalLayer records, keyed by their GeneratedAssetPath.
/// </summary>
public class SoundGlobalAsset : ScriptableObject {
    public SoundGlobalAsset() {
    }

    public SoundGlobalLayer this[string assetPath] {
        get 
        {
            return (FindLayerByPath(assetPath));
        }
        // The setter ignores the index string and keys on the value's own GeneratedAssetPath,
        // either replacing a match or appending.
        set {
            UpdateLayer(value);
        }
    }

    /// <summary>
    /// Linear scan that returns the first layer whose GeneratedAssetPath equals assetPath. It
    /// returns null when Layers is missing or empty, or when nothing matches.
    /// </summary>
    public SoundGlobalLayer FindLayerByPath(string assetPath) {
        if ((Layers == null) || (Layers.Length == 0)) {
            return null;
        }
        for (int i = 0; i < Layers.Length; i++) {
            if (Layers[i].GeneratedAssetPath.Equals(assetPath)) 
            {
                return Layers[i];
            }
        }
        return (null);
    }

    /// <summary>
    /// Appends at the end, growing the array by one each call; it doesn't check for an existing
    /// path, which UpdateLayer does.
    /// </summary>
    public void InsertLayer(SoundGlobalLayer layer) 
    {
        if (Layers == null) 
        {
            Layers = new SoundGlobalLayer[1];
            Layers[0] = layer;
        } else {
            int originalLength = Layers.Length;
            Array.Resize<SoundGlobalLayer>(ref Layers, originalLength + 1);
            Layers[originalLength] = layer;
        }
    }

    /// <summary>
    /// Replaces the first layer with the same GeneratedAssetPath in place, keeping its position;
    /// otherwise it appends through InsertLayer.
    /// </summary>
    public void UpdateLayer(SoundGlobalLayer layer) 
    {
        int layerNum = -1;
        if (Layers != null) {
            for (int i = 0; i < Layers.Length; i++) {
                if (Layers[i].GeneratedAssetPath.Equals(layer.GeneratedAssetPath)) {
                    layerNum = i;
                    break;
                }
            }
        }
        if (layerNum < 0)
        {
            InsertLayer(layer);
        }
        else
        {
            Layers[layerNum] = layer;
        }
    }

    public SoundGlobalLayer[] Layers;
}

[Serializable]
public class SoundGlobalLayer {
    public int Layer;
    public int StartIndex;
    public int EndIndex;
    public SoundLayerMode Mode;
    public SoundEventFlags DefaultFlags;
    public string ClipDirectory;
    /// <summary>
    /// Filepath to .jbal file
    /// </summary>
    public string AssetPath;
    /// <summary>
    /// Directory of the .jbal file
    /// </summary>
    public string SoundDirectory;
    /// <summary>
    /// Filename of .jbal file
    /// </summary>
    public string SoundFileName;
    /// <summary>
    /// Path to compiled layer asset to be used by game engine
    /// </summary>
    public string GeneratedAssetPath;
    public SoundGlobalEvent[] Events;

    /// <summary>
    /// Returns the event's index in Events, or -1 when no event has that name; when names repeat,
    /// the first match wins.
    /// </summary>
    public int this[string eventName] {
        get {
            return FindEventByName(eventName);
        }
    }

    public int FindEventByName(string eventName) {
        for (int i = 0; i < Events.Length; i++) {
            if (Events[i].EventName.Equals(eventName)) {
                return (i);
            }
        }
        return (-1);
    }
}

[Serializable]
public class SoundGlobalEvent {
    public SoundGlobalEvent(string eventName, int layerId, SoundEventFlags flags, string[] sndObjs) {
        EventName = eventName;
        Flags = flags;
        SoundObjects = sndObjs;
    }

    public string EventName;
    public SoundEventFlags Flags;
    public string[] SoundObjects;
}

/// <summary>
/// Layer asset whose events are numbered StartIndex to EndIndex inclusive. MoveIndex sets that
/// range, and Initialize links the events and their entries to the layer.
/// </summary>
[Serializable]
public class SoundLayer : ScriptableObject {

    public void SetDefalts() 
    {
        Layer = SoundSystem.DefaultLayer;
        Mode = SoundSystem.DefaultLayerMode;
        DefaultFlags = SoundSystem.DefaultEventFlags;
    }
    public void SetLayerProperties(int layer, SoundLayerMode mode, SoundEventFlags defaultFlags, string clipDir) 
    {
        Layer = layer;
        Mode = mode;
        DefaultFlags = defaultFlags;
        ClipDirectory = clipDir;
        // The range stays 0..0 until MoveIndex runs, so before that FindEvent answers only id 0,
        // with Events[0].
        StartIndex = 0;
        EndIndex = 0;
    }

    public SoundEvent FindEvent(int eventId) 
    {
        // Inclusive bounds map an id to its array slot: with StartIndex 10 and EndIndex 12, id 11
        // gives Events[1] and id 13 gives null.
        if ((eventId <= EndIndex) && (eventId >= StartIndex))
        {
            return Events[eventId - StartIndex];
        }
        else
        {
            return (null);
        }
    }

    /// <summary>
    /// The new range is set first, and events are renumbered from it. With indexInc 10 and 3
    /// events, the events take 10..12, the range becomes 10..12 and 13 is returned as the next
    /// free id.
    /// </summary>
    public int MoveIndex(int indexInc) {
        StartIndex = indexInc;
        for (int i = 0; i < Events.Length; i++)
        {
            Events[i].MoveIndex(StartIndex + i, this);
        }
        EndIndex = (StartIndex + Events.Length) - 1;
        return (EndIndex + 1);
    }
    /// <summary>
    /// Passes this layer to every event, and through each event to every one of its entries.
    /// </summary>
    public void Initialize()
    {
        for (int i = 0; i < Events.Length; i++) 
        {
            Events[i].Initialize(this);
        }
    }
    public int Layer;
    public int StartIndex;
    public int EndIndex;
    public SoundLayerMode Mode;
    public SoundEventFlags DefaultFlags;
    public string ClipDirectory;
    public SoundEvent[] Events;
}

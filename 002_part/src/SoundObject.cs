/*
 * Describes one entry of a sound event: either a named audio clip with a length, or a reference to
 * another event by ID. Initialize must run before AddRef or ReleaseClip, because it builds the
 * resource path from the layer's clip directory and stores the owning event that ReleaseClip
 * checks. Clips are loaded lazily and counted: AddRef loads the clip on first use, and ReleaseClip
 * drops it when the count returns to zero.
 */
using System;
using System.IO;
using UnityEngine;

[Serializable]
public class SoundObject
{
	public int EventId;
	public float ClipLength;
	public string ClipName;

	[NonSerialized]
	protected int refCount;
	[NonSerialized]
	protected string clipPath;
	[NonSerialized]
	protected AudioClip clip;
	[NonSerialized]
	protected SoundEvent eventReference;

	private SoundEvent sndEvent;
	protected int layer;

	public SoundObject(int eventId)
	{
		this.EventId = eventId;
		ClipName = string.Empty;
		// A negative length marks an event reference, and MoveIndex uses that to tell the two
		// kinds of entry apart.
		ClipLength = -1;
	}

	public SoundObject(string clipName, float length)
	{
		ClipName = clipName;
		EventId = -1;
		ClipLength = length;
	}

	public SoundEvent Reference
	{
		get
		{
			return eventReference;
		}
	}

	public int Layer
	{
		get
		{
			return layer;
		}
	}

	public bool IsReference
	{
		get
		{
			return eventReference != null;
		}
	}

	public void Initialize(SoundLayer soundLayer, SoundEvent sndEvt)
	{
		sndEvent = sndEvt;
		layer = soundLayer.Layer;
		if (ClipName.Length > 0) {
			clipPath = Path.Combine (soundLayer.ClipDirectory, ClipName);
			if (Application.platform == RuntimePlatform.WindowsEditor
			    || Application.platform == RuntimePlatform.WindowsPlayer
			    || Application.platform == RuntimePlatform.WindowsWebPlayer) {
				// Resources.Load expects forward slashes, but Path.Combine on Windows joins with a
				// backslash.
				clipPath = clipPath.Replace ('\\', '/');
			}
			if (GameConfig.Language != SystemLanguage.Polish) {
				// Any language other than Polish loads from the parallel English folder; for
				// example, Sounds/Door becomes Sounds_EN/Door.
				clipPath = clipPath.Replace ("Sounds/", "Sounds_EN/");
			}
			// With no outstanding references the clip stays unloaded until AddRef. A non-zero
			// count means the clip is in use, so it is loaded at once from the new path.
			if (refCount == 0) {
				clip = null;
			} else {
				clip = Resources.Load (clipPath, typeof(AudioClip)) as AudioClip;
				if (clip != null) {
					ClipLength = clip.length;
				}
			}
		} else {
			eventReference = SoundSystem.Instance[EventId];
		}
	}

	public float Length
	{
		get
		{
			// Event references report the referenced event's length, which needs Initialize to
			// have set eventReference first.
			return EventId >= 0 ? eventReference.Length : ClipLength;
		}
	}

	public AudioClip AddRef()
	{
		refCount++;
		if (clip == null) {
			clip = Resources.Load (clipPath, typeof(AudioClip)) as AudioClip;
			if (clip != null) {
				ClipLength = clip.length;
			}
			if (Debugger.SoundSystemDebugger) {
				Debug.Log ("[SoundObject] Loading clip "
						+ clipPath + (clip == null ? " FAILED" : " OK"));
			}
		}
		return clip;
	}

	public void ReleaseClip()
	{
		refCount--;
		// Events flagged DontUnload keep their clip even when no references remain.
		if (refCount == 0 && !((sndEvent.Flags & SoundEventFlags.DontUnload) == SoundEventFlags.DontUnload)) {
			if (clip != null) {
				clip = null;
			}
		}
	}

	public void MoveIndex(int indexInc, SoundLayer parent)
	{
		if (ClipLength < 0) {
			EventId += parent.StartIndex;
		} else if (EventId >= 0) {
			EventId = indexInc;
		}
	}
}

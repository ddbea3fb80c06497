/*
 * Scene-wide audio manager reached through the lazily located Instance singleton, which runs
 * Initialize on first access. Initialize picks and starts a looping music track, then initializes
 * every sound layer; events are then found across those layers by ID. Playing an event takes a
 * SoundEventPlayer from a pool: EventPlayers holds idle players, AllocatedPlayers holds those in
 * use, and Awake fills the pool. Stopping an event returns its player to the idle pool or destroys
 * it. Pause, resume and volume changes are forwarded to every allocated player.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SoundSystem : MonoBehaviour {

	/// <summary>
	/// Per-sound-ID bit flags handed out by GetDontRepeat; the dictionary is created on the first
	/// request.
	/// </summary>
	private Dictionary<int, BitArray> dontRepeatDict;

	public SoundLayer[] SoundEventAssets;
	public int HighestLayer;
	public int highLayerCount;
	private Hashtable events;

	public MusicClip[] MusicClips;
	public AudioSource MusicSource;
	private MusicClip PlayingMusicClip;
	private float saveMusicTime;
	private AudioClip currentMusicClip;

	public static readonly int[] MusicClipCount =
	{
		5,2,2,4,4,3,2,3,3,2, 4,4,3
	};

	public static readonly int DefaultLayer = 0;
	public static readonly SoundLayerMode DefaultLayerMode = SoundLayerMode.LayerIndexImportance;
	public static readonly SoundEventFlags DefaultEventFlags = SoundEventFlags.Sequence | SoundEventFlags.Preloaded;
	public static readonly string SoundsDirectory = "Assets/Resources/Sounds";

	/// <summary>
	/// Cached by Instance; IsSoundSystemAvailable searches the scene each time and neither reads
	/// nor fills this field.
	/// </summary>
	private static SoundSystem instance = null;
	/// <summary>
	/// Shared numbering for the names of player GameObjects, incremented on every creation.
	/// </summary>
	private static int cloneCounter = 0;

	public List<SoundEventPlayer> EventPlayers;
	public List<SoundEventPlayer> AllocatedPlayers;

	/// <summary>
	/// Limits both the number of in-use players taken from the pool and the size of the idle pool
	/// itself.
	/// </summary>
	public const int MaxAllocatePlayers=10;

	/// <summary>
	/// Gets the singleton SoundSystem
	/// </summary>
	public static SoundSystem Instance
	{
		get 
		{
			if (instance == null) {
				// The first SoundSystem found in the scene becomes the singleton, and Initialize
				// runs only on this first lookup.
				instance = (SoundSystem) FindObjectOfType(typeof(SoundSystem));
				if(instance == null) {
					throw new UnityException("Could not locate an SoundSystem object. You have to have exactly one SoundSystem in the scene.");
				}
				instance.Initialize();
			}
			return instance;
		}
	}

	/// <summary>
	/// Checks whether the SoundSystem is available
	/// </summary>
	public static bool IsSoundSystemAvailable {
		get {
			SoundSystem instance = (SoundSystem) FindObjectOfType (typeof(SoundSystem));
			return instance != null;
		}
	}

	private bool soundEnabled = true;
	public bool SoundEnabled
	{
		get
		{
			return soundEnabled;
		}
		set
		{
			EnableSound(value);
		}
	}

	/// <summary>
	/// Gets the bit array for a specific sound ID. Used to keep track of played sounds
	/// </summary>
	/// <returns>The bit array for a specific sound ID</returns>
	/// <param name="soundId">The sound ID to get the bit0array for</param>
	public BitArray GetDontRepeat(int soundId, int len)
	{
		// len only sizes the array the first time an ID is seen. Later calls return the stored
		// array whatever length they pass.
		if (dontRepeatDict == null) {
			dontRepeatDict = new Dictionary<int, BitArray>();
		}

		BitArray array = null;
		if (dontRepeatDict.TryGetValue (soundId, out array)) {
			return array;
		}

		array = new BitArray (len);
		dontRepeatDict.Add (soundId, array);

		return array;
	}

	void EnableSound(bool enable)
	{
		// An unchanged value returns early, so layers are notified only when the setting actually
		// changes.
		if (enable == soundEnabled) {
			return;
		}
		soundEnabled = enable;

		for (int i=0; i < SoundEventAssets.Length; ++i) {
			EnableSoundAsset (SoundEventAssets[i]);
		}
	}

	void EnableSoundAsset(SoundLayer soundAsset)
	{
	}

	public SoundEvent FindEvent(int eventId)
	{
		SoundEvent evt = null;
		// Layers are searched in array order and the first match wins; the result is null when no
		// layer knows the ID.
		for (int t = 0; t < SoundEventAssets.Length; ++t) {
			if ((evt = SoundEventAssets[t].FindEvent(eventId)) != null) {
				break;
			}
		}
		return evt;
	}

	public SoundEvent this[int eventId]
	{
		get
		{
			return FindEvent(eventId);
		}
	}

	private float volume = 0.9f;
	public float Volume
	{
		get
		{
			return volume;
		}
		set
		{
			SetVolume(value);
		}
	}

	private float musicVolume = 0.9f;
	public float MusicVolume
	{
		get
		{
			return musicVolume;
		}
		set
		{
			// Only the stored value is clamped to the 0 to 1 range; the volume of the playing
			// music changes through SetMusicVolume.
			musicVolume = Mathf.Clamp01(value);
		}
	}
	
	public Hashtable Events
	{
		get
		{
			return events;
		}
	}
	
	public bool AnyIsPlaying
	{
		get
		{
			return AllocatedPlayers.Count>0;
		}
	}

	public void SetMusicVolume(float vol)
	{
		MusicSource.volume = vol;
	}

	public void Initialize() {
		if (MusicSource == null) {
			throw new UnityException("Music source not set in SoundSystem");
		}

		if (MusicClips.Length >= 1) { //Have more songs to share between levels.
			MusicClip mSongPlayed = (MusicClip)PlayerPrefs.GetInt("lastmusic",(int)MusicClip.None);
			int musicClipToPlay = UnityEngine.Random.Range(0,MusicClips.Length);
			// Avoids repeating the track saved in PlayerPrefs from the previous run. With three
			// clips, drawing index 1 when clip 1 was last played moves to (1+1)%3 = 2.
			if( mSongPlayed == MusicClips[musicClipToPlay] )
			{
				//We just randomized 2 times in a row the same song, set it to the next clip.
				musicClipToPlay = (musicClipToPlay+1)%MusicClips.Length;
			}
			PlayingMusicClip = MusicClips[musicClipToPlay];
			// Stored so that the next Initialize can avoid picking the same track again.
			PlayerPrefs.SetInt("lastmusic",(int)PlayingMusicClip);
		}
		else //Only hsare 1 song throughtout the game.
		{
			PlayingMusicClip = GameConfig.DefaultMusicClip;
			PlayerPrefs.SetInt("lastmusic",(int)PlayingMusicClip);
		}

		events = new Hashtable();
		HighestLayer = Int32.MinValue;
		
		// Goes through SetVolume, which pushes the level to every allocated player, so
		// AllocatedPlayers must already have been created by Awake.
		Volume = GameConfig.SpeechVolume;
		
		InitializeAssets();
		
		if (PlayingMusicClip != MusicClip.None) {
			PlayMusicClips(false);
		}
	}

	private void PlayMusicClips(bool resume)
	{
		if( !resume )
		{
			// The name of the enum value is used as the resource name under Music.
			string path = string.Format("Music/{0}", PlayingMusicClip);
			currentMusicClip = Resources.Load(path, typeof(AudioClip)) as AudioClip;
			if (Debugger.SoundSystemDebugger) {
				Debug.Log ("Music "+path);			
			}
			MusicSource.clip = currentMusicClip;
		}
		MusicSource.Play ();
		if( resume)
		{
			// Set after Play so that playback continues from the position OnPause saved.
			MusicSource.time = saveMusicTime;
		}
		MusicSource.loop = true;
	}
	
	public void InitializeAssets()
	{
		for (int i=0; i < SoundEventAssets.Length; ++i) {
			SoundEventAssets[i].Initialize();
		}
	}
	
	public SoundEventPlayer PrepareSoundEventPlayer(SoundEvent evt)
	{
		SoundEventPlayer player = ObtainEventPlayer();
		player.SetEvent (evt);
		return player;
	}

	public SoundEventPlayer PrepareAlienPlayer(SoundEvent evt, SoundEventPlayer player)
	{
		AllocatedPlayers.Add(player);
		player.SetEvent (evt);
		return player;
	}

	public void PlayEventOnStart(int eventId)
	{
		StartCoroutine(WaitPlayEventOnStart (eventId)); //Wait for soundsystem to emit event.
	}

	IEnumerator WaitPlayEventOnStart(int eventId)
	{
		// Playback is deferred until after the next fixed update step instead of starting within
		// the calling frame.
		yield return new WaitForFixedUpdate();

		PlayEvent(eventId);
	}
	public SoundEventPlayer PlayEvent(int eventId)
	{
		return PlayEvent (eventId, null);
	}
	public SoundEventPlayer PlayEvent(int eventId, SoundEventPlayer alienPlayer)
	{
		SoundEvent evt = this[eventId];
		if (evt != null) {
			// A player supplied by the caller is registered as allocated instead of being drawn
			// from the pool.
			SoundEventPlayer player = alienPlayer != null ? PrepareAlienPlayer(evt, alienPlayer) : PrepareSoundEventPlayer(evt);
			player.Play();
			return player;
		}

		// Debug
		if (Debugger.SoundSystemDebugger) {
			Debug.Log ("[SoundSystem] Event " + eventId + " not found");
		}
		return null;
	}
	public void SetVolume(float vol)
	{
		// Setting the same value again skips the loop over players.
		if (volume != vol) {
			volume = vol;
			SetVolumeNow (volume);
		}
	}
	
	public void SetVolumeNow(float vol)
	{
		//sETS VOLUME OF ALL SOUND
		foreach (SoundEventPlayer player in AllocatedPlayers ) {
			player.SetVolume (vol);
		}
	}

	/// <summary>
	/// Plays the event with eventId unless it is already playing
	/// </summary>
	/// <returns>SoundEvent if started else null</returns>
	/// <param name="eventId">The event ID</param>
	public SoundEventPlayer PlayEventOnce(int eventId)
	{
		// An event counts as playing when any allocated player currently holds an event with this
		// ID.
		if (!IsPlaying (eventId)) {
			return PlayEvent (eventId);
		}
		return null;
	}
	public SoundEventPlayer PlayEventOnce(int eventId, SoundEventPlayer alienPlayer)
	{
		if (!IsPlaying (eventId)) {
			return PlayEvent (eventId, alienPlayer);
		}
		return null;
	}

	public bool StopEvent(int eventId)
	{
		return StopEvent(eventId, true);
	}
	
	public bool StopEvent(int eventId, bool StopAll)
	{
		bool ret = false;
		
		int k = 0;
		// Scanning restarts at k = 0 after each stop, because stopping removes the player from
		// AllocatedPlayers and shifts the later entries down. When StopAll is false, only the
		// first match is stopped.
		while(k<AllocatedPlayers.Count) 
		{
			if (Debugger.SoundSystemDebugger) {
				Debug.Log ("[SoundSystem] Stopping "+k+"   "+AllocatedPlayers[k].CurrentEvent.Sounds[0].ClipName + "   "+AllocatedPlayers[k].CurrentEvent.EventId);
			}
			if( AllocatedPlayers[k] != null && AllocatedPlayers[k].CurrentEvent.EventId == eventId )
			{
				if (Debugger.SoundSystemDebugger) {
					Debug.Log ("Stop " + k);
				}
				StopEvent(AllocatedPlayers[k]);
				ret = true;
				if (!StopAll) {
					break;
				}
				k = 0;
			}
			else
			{
				k++;
			}
		}
		return ret;
	}
	
	public bool StopEvent(SoundEventPlayer player)
	{
		//Stop it and remove it from the players...
		player.Stop();
		// Moves the player out of AllocatedPlayers and then pools it, destroys it, or just drops
		// it if it is alien.
		ReleaseEventPlayer(player);
		return true;
	}
	
	public bool IsPlaying(int eventId)
	{
		for( int t=0; t<AllocatedPlayers.Count; t++)
		{
			if( AllocatedPlayers[t].CurrentEvent.EventId  == eventId )
				return true;
		}
		return false;
	}

	public SoundEventPlayer FindPlayingEvent(int eventId)
	{
		for( int i=0; i<AllocatedPlayers.Count; i++)
		{
			if( AllocatedPlayers[i].CurrentEvent.EventId  == eventId )
				return AllocatedPlayers[i];
		}
		return null;
	}

	public void OnPause()
	{
		if( MusicSource != null )
		{
			// The position is saved so that OnResume can continue the track from the same point.
			saveMusicTime = MusicSource.time;
			MusicSource.Stop();
		}
		for( int t=0; t<AllocatedPlayers.Count; t++)
		{
			AllocatedPlayers[t].OnPause();
		}
	}
	
	public void OnResume()
	{
		if( MusicSource != null )
		{
			PlayMusicClips(true);
		}
		for( int t=0; t<AllocatedPlayers.Count; t++)
		{
			AllocatedPlayers[t].OnResume(); 
		}
	}

	public SoundEventPlayer ObtainEventPlayer()
	{
		SoundEventPlayer player=null;
		// Below the cap, the last idle player is reused, so removing it shifts no other entries.
		// At the cap a new player is created anyway, so more than MaxAllocatePlayers players can
		// be in use at once.
		if( AllocatedPlayers.Count < MaxAllocatePlayers)
		{
			if( EventPlayers.Count>0 )
			{
				player = EventPlayers[EventPlayers.Count-1];
				EventPlayers.RemoveAt(EventPlayers.Count-1);
			}
			else
			{
				//Create new one.
				player = CreateEventPlayerFromPrefab();
			}
			AllocatedPlayers.Add(player);
			return player;
		}
		else
		{
			player = CreateEventPlayerFromPrefab();
			AllocatedPlayers.Add(player);
		}
		return player;
	}

	public SoundEventPlayer CreateEventPlayerFromPrefab()
	{
		// The prefab is loaded on every call, and each copy is placed under this object at its
		// position.
		GameObject go = Resources.Load ( "Prefabs/SoundEventObject", typeof(GameObject)) as GameObject;
		go = Instantiate( go ) as GameObject;
		go.transform.parent = transform;
		go.transform.position = transform.position;
		SoundEventPlayer player = (SoundEventPlayer) go.GetComponent("SoundEventPlayer");
		// A new player starts with no event assigned.
		player.SetEvent(null);
		player.name = "SoundEvent_"+(++cloneCounter);
		return player;
	}

	public void ReleaseEventPlayer(SoundEventPlayer player)
	{
		AllocatedPlayers.Remove(player);
		// Alien players belong to the caller, so they are only removed from the allocated list and
		// are never pooled or destroyed. Pooled players beyond the cap are destroyed.
		if (!player.Alien) {
			if (EventPlayers.Count < MaxAllocatePlayers) {
				EventPlayers.Add (player);
			}
			else
			{
				GameObject.Destroy(player.gameObject);
			}
		}
	}

	public void CreatePlayers()
	{
		EventPlayers = new List<SoundEventPlayer>();
		AllocatedPlayers = new List<SoundEventPlayer>();
		// Fills the idle pool in advance, so the first MaxAllocatePlayers events reuse existing
		// objects.
		for(int i=0; i<MaxAllocatePlayers; i++)
		{
			EventPlayers.Add( CreateEventPlayerFromPrefab() );
		}
	}
	
	private void Awake()
	{
		// Creates both player lists when the object wakes; every method that touches
		// AllocatedPlayers or EventPlayers needs this to have run.
		CreatePlayers();
	}
}

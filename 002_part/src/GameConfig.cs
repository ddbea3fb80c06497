/*
 * Keeps game-wide settings in static members: asset and scene paths, PlayerPrefs key names, six
 * player profile names, audio, subtitle and display options, and Unity layer numbers with their
 * bit masks. Option setters write through to PlayerPrefs. Profile names, the active profile and
 * LastResFS re-read PlayerPrefs on every get, volumes load once on first get, and the boolean and
 * language options return in-memory fields. Those fields are filled only by ReadOptionValues or by
 * their setters, so ReadOptionValues must run before stored choices show up. The sound and music
 * switches build on the volume properties, saving the last audible level so it can be restored.
 */
using UnityEngine;

public class GameConfig : MonoBehaviour
{
	
	public static readonly MusicClip DefaultMusicClip = MusicClip.Pocopane1;
	
    //==================RMS DIRS=============================
    public static string RiMSSaveGameDir = "Valvitix Media/City of Secrets";
	public static readonly string WWWSaveGameDir = "http://savegames.example/~user/rms_savegames/";
    //==================RMS DIRS
	
	public static readonly Vector3 V3Zero = new Vector3(0.0f, 0.0f, 0.0f);
	public static readonly float tutorialBlocker = 0.5f;
	
	//============================ Prefabs Res Paths
	public static readonly string TextureDirectory = "Assets/Tex/";
	
	//Animation
	public static readonly string AnimationPublicMeshes = "Assets/PublicMeshes/";
	public static readonly string AnimationAssetsPath = "Assets/AnimationAssets/";
	public static readonly string AnimationEventsAssetPath = "Assets/iPhone Standard Assets/Scripts/AnimationEvents.cs";
	public static readonly string AnimationGlobalAssetPath = "Assets/AnimationAssets/GlobalAnimations.asset";
	public static readonly string Animation2DShader = "2D/Zbuf/UnlitAlpha";
	public readonly static string SoundsImportDirectory = "Assets/Resources/SoundsXML/";
	public readonly static string SoundsDirectory = "Assets/Resources/Sounds/";
	public readonly static string SoundAssetsPath = "Assets/SoundAssets/";
	public readonly static string SoundGlobalAssetPath = "Assets/SoundAssets/GlobalSoundLayers.asset";
	//Soundsystem
	public static readonly string SoundEventsAsset = "Assets/iPhone Standard Assets/Scripts/SoundSystemEvents.cs";
	//Subtitles
	public static readonly string SubtitlesDirectory = "Assets/Subtitles_PC/";
	/// <summary>
	/// SubtitlesAssetsPath is the project path of the folder; SubtitlesResourcesPath names the same
	/// folder relative to Resources, the form Resources.Load expects.
	/// </summary>
	public static readonly string SubtitlesAssetsPath = "Assets/Resources/SubtitlesAssets/";
	public static readonly string SubtitlesResourcesPath = "SubtitlesAssets/";
	//Asset dirs
	public static readonly string AnimationAssetsDir = "Assets/Resources/Animations/";
	//Gobal meshes
	public static readonly string CienMeshAsset    	 = "Assets/Resources/PublicMeshes/Global/cien_mesh.asset";
	//------------------------------ Prefabs Res Paths
	
	//-------------------------------------------RMS PLAYER (and IPAD GOscene
	public static string ProductName = "City Of Secrets";
	/// <summary>
	/// Each of the six profile slots, 0 to 5, pairs a PlayerPrefs key with a private cache that
	/// starts as "Player", the same default the getters pass to PlayerPrefs.
	/// </summary>
	public static string Profile0Prefs = "Profile0Name";
	private static string profile0Name = "Player";
	
	public static string Profile1Prefs = "Profile1Name";
	private static string profile1Name = "Player";
	
	public static string Profile2Prefs = "Profile2Name";
	private static string profile2Name = "Player";
	
	public static string Profile3Prefs = "Profile3Name";
	private static string profile3Name = "Player";
	
	public static string Profile4Prefs = "Profile4Name";
	private static string profile4Name = "Player";
	
	public static string Profile5Prefs = "Profile5Name";
	private static string profile5Name = "Player";
	
	/// <summary>
	/// Key and cache for the index of the profile in use; the cache starts at 0.
	/// </summary>
	public static string ProfileActivePrefs = "ProfileActive";
	private static int profileActive = 0;
	
	/// <summary>
	/// The getter overwrites the cache from PlayerPrefs on every read, so a value changed in
	/// PlayerPrefs is seen at once, and a missing key gives "Player"; the setter saves immediately.
	/// Profile1Name to Profile5Name repeat this with their own keys.
	/// </summary>
	public static string Profile0Name {
		get { profile0Name = PlayerPrefs.GetString(Profile0Prefs, "Player") ; return profile0Name; }
		set  {
			profile0Name = value;
			PlayerPrefs.SetString(Profile0Prefs, profile0Name);
		}
	}
	public static string Profile1Name {
		get { profile1Name = PlayerPrefs.GetString(Profile1Prefs, "Player") ; return profile1Name; }
		set  {
			profile1Name = value;
			PlayerPrefs.SetString(Profile1Prefs, profile1Name);
		}
	}
	public static string Profile2Name {
		get { profile2Name = PlayerPrefs.GetString(Profile2Prefs, "Player") ; return profile2Name; }
		set  {
			profile2Name = value;
			PlayerPrefs.SetString(Profile2Prefs, profile2Name);
		}
	}
	public static string Profile3Name {
		get { profile3Name = PlayerPrefs.GetString(Profile3Prefs, "Player") ; return profile3Name; }
		set  {
			profile3Name = value;
			PlayerPrefs.SetString(Profile3Prefs, profile3Name);
		}
	}
	public static string Profile4Name {
		get { profile4Name = PlayerPrefs.GetString(Profile4Prefs, "Player") ; return profile4Name; }
		set  {
			profile4Name = value;
			PlayerPrefs.SetString(Profile4Prefs, profile4Name);
		}
	}
	public static string Profile5Name {
		get { profile5Name = PlayerPrefs.GetString(Profile5Prefs, "Player") ; return profile5Name; }
		set  {
			profile5Name = value;
			PlayerPrefs.SetString(Profile5Prefs, profile5Name);
		}
	}
	/// <summary>
	/// Re-reads PlayerPrefs on each get with 0 as default; the setter stores any int without
	/// checking it against the six slots.
	/// </summary>
	public static int ProfileActive {
		get { profileActive = PlayerPrefs.GetInt(ProfileActivePrefs, 0) ; return profileActive; }
		set  {
			profileActive = value;
			PlayerPrefs.SetInt(ProfileActivePrefs, profileActive);
		}
	}
	//-------------------------------------------RMS PLAYER
	
	public static byte[] Version = {1, 2, 0};
	
	
	public static readonly string PustakScene = "pustak_scene_ipad";
	
	public static readonly string MainMenuScene = "MainMenu";
	
	//-------------------------------------- Option prefs
	public static readonly string FullScreenPrefs = "fullScreen";
	
	public static readonly string OfertaScene = "Oferta";
	
	public static readonly string FootstepsTag = "Footsteps";
	
	public static readonly string LoadScenePrefs = "goscene";
	
	public static readonly string MusicVolumePrefs = "musicvol";
	public static readonly string SoundVolumePrefs = "soundvol";
	public static readonly string LastMusicVolumePrefs = "lastmusicvol";
	public static readonly string LastSoundVolumePrefs = "lastsoundvol";
	public static readonly string LastResFullScr = "lastresfs";
	
	public static readonly string SubtitlesPrefs = "subs";
	public static readonly string AlwaysRunPrefs = "run";
	public static readonly string HiPolyModelsPrefs = "hipolymodels";
	public static readonly string LanguagePrefs = "lang";
	public static readonly string SubtitleLanguagePrefs = "sublang";
	
	public static readonly string HintOnPrefs = "hint";
	
	//-------------------------------------- SaveGames
	public static readonly string StorePrefs = "saveTemp";
	public static readonly string StorePrefsTemp = "saveTemp1";
	
	//Sound
	private static float musicVol = -1.0f;
	private static float soundVol = -1.0f;
	
	private static float lastMusicVol = -1.0f;
	
	private static float lastSoundVol = -1.0f;
	
	private static string lastResFS = string.Empty;
	
	//fast forwarding
	public static bool developerFastForward = true;
	
	/// <summary>
	/// In-memory option values returned by the getters; the bools start false and hiPolyModels true
	/// until ReadOptionValues or a setter changes them.
	/// </summary>
	protected static bool showSubtitles;
	protected static bool fullScreen;
	protected static bool hintOn;
	protected static bool alwaysRun;
	protected static bool hiPolyModels = true;
	protected static SystemLanguage language;
	protected static SystemLanguage subtitlesLanguage;
	/// <summary>
	/// Only languages listed here pass the Language and SubtitlesLanguage setters; ReadOptionValues
	/// uses element 0 of availableSpeechLangs as its default, so that array must not be empty.
	/// </summary>
	public static SystemLanguage[] availableSpeechLangs = new SystemLanguage[] {SystemLanguage.English};
	public static SystemLanguage[] availableSubtitlesLangs = new SystemLanguage[] {SystemLanguage.English};
	
	/// <summary>
	/// With ProductName "City Of Secrets" and Version {1, 2, 0} this returns "City Of Secrets,
	/// v1.2.0"; Version needs at least three entries.
	/// </summary>
	public static string GetVersionString() {
		return string.Format("{0}, v{1}.{2}.{3}", ProductName, Version[0], Version[1], Version[2]);
	}
	
	/// <summary>
	/// Loads from PlayerPrefs on the first get, default 0.9, then serves the cache; the setter
	/// updates cache and prefs together. A negative value set here is saved, and because it stays
	/// below 0 every later get re-reads PlayerPrefs.
	/// </summary>
	public static float MusicVolume {
		get { if (musicVol < 0f) musicVol = PlayerPrefs.GetFloat(MusicVolumePrefs, 0.9f); return musicVol; }
		set { musicVol = value; PlayerPrefs.SetFloat(MusicVolumePrefs, musicVol); }
	}
	
	/// <summary>
	/// Same lazy scheme as MusicVolume under the soundvol key; SfxVolume and SoundOn are both
	/// derived from it.
	/// </summary>
	public static float SpeechVolume {
		get { if (soundVol < 0f) soundVol = PlayerPrefs.GetFloat(SoundVolumePrefs, 0.9f); return soundVol; }
		set { soundVol = value; PlayerPrefs.SetFloat(SoundVolumePrefs, soundVol); }
	}
	
	/// <summary>
	/// Level to restore when music is switched back on, loaded lazily like MusicVolume; with no
	/// saved key the first restore gives 0.9.
	/// </summary>
	public static float LastMusicVolume {
		get {
			if (lastMusicVol < 0f)
				lastMusicVol = PlayerPrefs.GetFloat(LastMusicVolumePrefs, 0.9f);
			return lastMusicVol;
		}
		set {
			lastMusicVol = value;
			PlayerPrefs.SetFloat(LastMusicVolumePrefs, lastMusicVol);
		}
	}
	
	public static float LastSoundVolume {
		get {
			if (lastSoundVol < 0f)
				lastSoundVol = PlayerPrefs.GetFloat(LastSoundVolumePrefs, 0.9f);
			return lastSoundVol;
		}
		set {
			lastSoundVol = value;
			PlayerPrefs.SetFloat(LastSoundVolumePrefs, lastSoundVol);
		}
	}
	
	/// <summary>
	/// Re-reads PlayerPrefs on every get, returning an empty string when nothing was ever stored.
	/// </summary>
	public static string LastResFS {
		get {
			lastResFS = PlayerPrefs.GetString(LastResFullScr, string.Empty);
			return lastResFS;
		}
		set
		{
			lastResFS = value;
			PlayerPrefs.SetString(LastResFullScr, lastResFS);
		}
	}
	
	/// <summary>
	/// Derived, never stored: a speech volume of 0.9 gives 0.9 × 0.8 = 0.72.
	/// </summary>
	public static float SfxVolume {
		get { return SpeechVolume * 0.8f; }
	}
	
	/// <summary>
	/// Returns only the in-memory field, so it reads false before ReadOptionValues runs even if the
	/// saved pref is 1; the setter stores 1 or 0. FullScreen, HintOn and AlwaysRun behave the same
	/// way.
	/// </summary>
	public static bool ShowSubtitles {
		get { return showSubtitles; }
		set { showSubtitles = value; PlayerPrefs.SetInt(SubtitlesPrefs, value ? 1 : 0); }
	}
	
	public static bool FullScreen {
		get { return fullScreen; }
		set { fullScreen = value; PlayerPrefs.SetInt(FullScreenPrefs, value ? 1 : 0); }
	}
	
	public static bool HintOn {
		get { return hintOn; }
		set { hintOn = value; PlayerPrefs.SetInt(HintOnPrefs, value ? 1 : 0); }
	}
	
	/// <summary>
	/// On means a speech volume above 0.01. Switching on restores LastSoundVolume and also switches
	/// music on; switching off zeroes both speech and music.
	/// </summary>
	public static bool SoundOn {
		get { return (SpeechVolume) > 0.01f; }
		set {
			if (value) { SpeechVolume = LastSoundVolume; MusicOn = true; return; }
			// Saving only while still audible keeps a second switch-off from overwriting the saved
			// level with 0: for example 0.6 is stored, speech goes to 0, and switching on brings
			// back 0.6.
			if (SoundOn) LastSoundVolume = SpeechVolume;
			MusicOn = false;
			SpeechVolume = 0.0f;
		}
	}
	
	/// <summary>
	/// Same pattern for music alone: switching on restores LastMusicVolume, and switching off saves
	/// the current level when it is above 0.01, then sets 0.
	/// </summary>
	public static bool MusicOn {
		get { return MusicVolume > 0.01f; }
		set {
			if (value) { MusicVolume = LastMusicVolume; return; }
			if (MusicOn) LastMusicVolume = MusicVolume;
			MusicVolume = 0.0f;
		}
	}
	
	/// <summary>
	/// Because SfxVolume is 0.8 of speech, this needs speech above 0.0125, so a speech volume
	/// between 0.01 and 0.0125 counts as SoundOn but not SfxOn.
	/// </summary>
	public static bool SfxOn {
		get { return SfxVolume > 0.01f; }
	}
	
	public static bool AlwaysRun {
		get { return alwaysRun; }
		set { alwaysRun = value; PlayerPrefs.SetInt(AlwaysRunPrefs, value ? 1 : 0); }
	}
	
	/// <summary>
	/// Fills the in-memory option fields from PlayerPrefs; each boolean defaults to on when its key
	/// is missing, since the default 1 compares equal to 1.
	/// </summary>
	public static void ReadOptionValues()
	{
		hintOn         = PlayerPrefs.GetInt(HintOnPrefs, 1) == 1;
		alwaysRun      = PlayerPrefs.GetInt(AlwaysRunPrefs, 1) == 1;
		showSubtitles  = PlayerPrefs.GetInt(SubtitlesPrefs, 1) == 1;
		fullScreen     = PlayerPrefs.GetInt(FullScreenPrefs, 1) == 1;
		hiPolyModels   = PlayerPrefs.GetInt(HiPolyModelsPrefs, 1) == 1;
		// Both languages fall back to availableSpeechLangs[0] when unset; stored ints are cast
		// back to SystemLanguage without being checked against the available lists.
		language       = (SystemLanguage)PlayerPrefs.GetInt(LanguagePrefs, (int)availableSpeechLangs[0]);
		subtitlesLanguage = (SystemLanguage)PlayerPrefs.GetInt(SubtitleLanguagePrefs, (int)availableSpeechLangs[0]);
		
		// Profile caches and the active index are replaced only when their key exists; otherwise
		// they keep their current values.
		if(PlayerPrefs.HasKey(Profile0Prefs))
			profile0Name = PlayerPrefs.GetString(Profile0Prefs, "Player");
		if(PlayerPrefs.HasKey(Profile1Prefs))
			profile1Name = PlayerPrefs.GetString(Profile1Prefs, "Player");
		if(PlayerPrefs.HasKey(Profile2Prefs))
			profile2Name = PlayerPrefs.GetString(Profile2Prefs, "Player");
		if(PlayerPrefs.HasKey(Profile3Prefs))
			profile3Name = PlayerPrefs.GetString(Profile3Prefs, "Player");
		if(PlayerPrefs.HasKey(Profile4Prefs))
			profile4Name = PlayerPrefs.GetString(Profile4Prefs, "Player");
		if(PlayerPrefs.HasKey(Profile5Prefs))
			profile5Name = PlayerPrefs.GetString(Profile5Prefs, "Player");
		if(PlayerPrefs.HasKey(ProfileActivePrefs))
			profileActive = PlayerPrefs.GetInt(ProfileActivePrefs, 0);
	}
	
	/// <summary>
	/// The getter returns true without reading hiPolyModels; the setter still updates the field and
	/// the pref.
	/// </summary>
	public static bool HiPolyModels {
		get { return true; }
		set { hiPolyModels = value; PlayerPrefs.SetInt(HiPolyModelsPrefs, value ? 1 : 0); }
	}
	
	/// <summary>
	/// With HiPolyModels true, "Door" maps to "Prefabs/PC/DoorPC", the same path
	/// GetHiPolyModelResourcePath builds; otherwise it maps to "Prefabs_iPad/Door".
	/// </summary>
	public static string GetModelResourcePath(string prefabName) {
		if (HiPolyModels)
			return string.Concat("Prefabs/PC/", prefabName, "PC");
		else
			return string.Concat("Prefabs_iPad/", prefabName);
	}

	public static string GetHiPolyModelResourcePath(string prefabName)
	{
		return string.Concat("Prefabs/PC/", prefabName, "PC");
	}
	
	/// <summary>
	/// Accepts only a value found in availableSpeechLangs and saves it to PlayerPrefs; any other
	/// value leaves the language unchanged and is logged only when
	/// Debugger.AdventureManagerDebugger is set.
	/// </summary>
	public static SystemLanguage Language {
		get { return language; }
		set {
			if (System.Array.IndexOf<SystemLanguage>(availableSpeechLangs, value) >= 0) {
				PlayerPrefs.SetInt(LanguagePrefs, (int)value);
				language = value;
			}
			else if (Debugger.AdventureManagerDebugger)
				Debug.Log("Unsupported language "+value);
		}
	}
	
	/// <summary>
	/// Same check against availableSubtitlesLangs, under the sublang key.
	/// </summary>
	public static SystemLanguage SubtitlesLanguage {
		get { return subtitlesLanguage; }
		set {
			if (System.Array.IndexOf<SystemLanguage>(availableSubtitlesLangs, value) >= 0) {
				PlayerPrefs.SetInt(SubtitleLanguagePrefs, (int)value);
				subtitlesLanguage = value;
			}
			else if (Debugger.AdventureManagerDebugger)
				Debug.Log("Unsupported language "+value);
		}
	}
	
	
	/// <summary>
	/// Unity layer indices for gameObject.layer; Unity allows 0 to 31.
	/// </summary>
	public const int iDefault = 0;
	public const int iIgnoreRaycastLayer = 2;
	public const int iPathLayer = 8;
	public const int iWallLayer = 9;
	public const int i3DNPCLayer = 10;
	public const int i3DNPCIgnoreLayer = 11;
	public const int i3DNPCInvisibleLayer = 12;
	public const int iGUILayer = 13;
	public const int iGUIPauseLayer = 14;
	public const int iPhotoLayer = 15;
	public const int iPhotoDetailLayer = 16;
	public const int iTrashLayer = 17;
	public const int iMaszynaLayer = 18;
	public const int iGUIIgnoreRaycastLayer = 19;
	public const int iResButtonLayer = 20;
	public const int iAcidDrop = 21;
	public const int i3DNPC_1Layer = 22;
	public const int i3DNPC_2Layer = 23;
	public const int i3DNPC_3Layer = 24;
	public const int i3DNPC_4Layer = 25;

	/// <summary>
	/// Bit masks for the layers above, for raycast and culling masks: kPathLayer is 1 &lt;&lt; 8 =
	/// 256 and kWallLayer is 1 &lt;&lt; 9 = 512, so kPathLayer | kWallLayer = 768 selects both.
	/// iDefault has no mask here.
	/// </summary>
	public const int kHIgnoreRaycastLayer = 1 << iIgnoreRaycastLayer;
	public const int kPathLayer 		  = 1 << iPathLayer;
	public const int kWallLayer			  = 1 << iWallLayer;
	public const int k3DNPCLayer		  = 1 << i3DNPCLayer;
	public const int k3DNPCIgnoreLayer    = 1 << i3DNPCIgnoreLayer;
	public const int k3DNPCInvisibleLayer = 1 << i3DNPCInvisibleLayer;
	public const int kGUILayer 			  = 1 << iGUILayer;
	public const int kGUIPauseLayer 	  = 1 << iGUIPauseLayer;
	public const int kPhotoLayer 		  = 1 << iPhotoLayer;
	public const int kPhotoDetailLayer 	  = 1 << iPhotoDetailLayer;
	public const int kTrashLayer 	      = 1 << iTrashLayer;
	public const int kMaszynaLayer 		  = 1 << iMaszynaLayer;
	public const int kGUIIgnoreRaycastLayer = 1 << iGUIIgnoreRaycastLayer;
	public const int kResButtonLayer 	  = 1 << iResButtonLayer;
	
	public const int kAcidDrop 	  		  = 1 << iAcidDrop;
	public const int k3DNPC_1Layer 	  	  = 1 << i3DNPC_1Layer;
	public const int k3DNPC_2Layer 	  	  = 1 << i3DNPC_2Layer;
	public const int k3DNPC_3Layer 	  	  = 1 << i3DNPC_3Layer;
	public const int k3DNPC_4Layer 	  	  = 1 << i3DNPC_4Layer;
}

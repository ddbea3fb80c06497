using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The adventure core: keeps the game's state across scenes. It holds one object for each
/// adventure item, character and task (AdventureObjects, indexed by AdventureItemType), the
/// triggers fired so far, the carried items, the episode and the location; it hands the verbs of
/// the player to the objects, moves between locations through the loading scene and writes and
/// reads the saved game. One instance lives for the whole game (DontDestroyOnLoad); each location
/// scene hands itself over through ContiueAdventure.
/// </summary>
public class AdventureManager : MonoBehaviour {
	/// <summary>
	/// The scene that the title loads; Location.loadingScene names it.
	/// </summary>
	public static readonly string LoadingScene = Location.loadingScene.ToString();

	// Hint marker kinds: indices into HintPrefabs (BaseAdventureItem.HintGizmo).
	public static readonly int HintTalk = 1;
	public static readonly int HintDoors = 2;

	/// <summary>
	/// Saves of any other version are refused; GameConfig.Version {1, 2, 0} gives 10200.
	/// </summary>
	public static readonly int GameVersion = GameConfig.Version[0] * 10000 + GameConfig.Version[1] * 100 + GameConfig.Version[2];
	public static readonly string GameVersionString = string.Format("{0}.{1}.{2}", GameConfig.Version[0], GameConfig.Version[1], GameConfig.Version[2]);

	// Developer switches: cheats and the debug console, web saves, fast forwarding.
	public static bool IsDeveloper = false;
	public static bool IsDeveloperWeb = false;
	public static bool IsDeveloperFast = false;

	/// <summary>
	/// Set before going through the empty scene when memory should be cleared there.
	/// </summary>
	public static bool ClearPustakScene = false;

	/// <summary>
	/// The three parts of the machine puzzle whose frames are kept between visits.
	/// </summary>
	public enum MaszynaItems {
		LeweOko,
		PraweOko,
		Budyn
	}

	private static AdventureManager instance;
	// AdventureItemType -> the class marked [AdventureItem] for it.
	private static Dictionary<AdventureItemType, Type> itemClasses;

	public ManagerState CurrentState = ManagerState.Uninitialized;
	public BaseAdventureScene CurrentScene;
	public Episode CurrentEpisode = Episode.Episode1;
	public Location CurrentLocation = Location.Menu;
	public Location PrevLocation = Location.None;
	public AdventureNPC CurrentHero;
	public NodeWalker CurrentWalker;
	public BaseAdventureItem[] AdventureObjects = new BaseAdventureItem[(int)AdventureItemType.LastItem];
	public List<AdventureItem> CarriedItems = new List<AdventureItem>();
	public CutsceneManager CutsceneScript;

	// Inventory bar as it was when the last location was left.
	public bool UIWasVisible;
	public int UIStart;

	public Movies MovieIndex = Movies.Intro;
	public Location MovieBackLocation = Location.loadingScene;
	public int SortowniaLevel;
	public bool MaszynaFrameChanged;

	public MessagesAsset Messages;

	// Web saves; no login stored is an empty login (the menu compares them with string.Empty).
	public string answerString;
	public string NameWebSave = "";
	public string PassWebSave = "";

	public Object[] HintPrefabs;
	public Object HintStarPrefab;

	private HashSet<AdventureTrigger> firedTriggers = new HashSet<AdventureTrigger>();
	private bool[] availableLocations = new bool[(int)Location.LastLocation];
	private bool isMapAvailable = true;
	private bool isMapVisible = true;
	private bool isPaused;
	private int[] maszynaFrames = new int[3];
	private int[] lupaTriggerValues = new int[Enum.GetValues(typeof(PhotosScript.LupaTriggers)).Length];
	private List<int> lupaDetails = new List<int>();
	private Dictionary<Type, StateMachineReflection> reflections = new Dictionary<Type, StateMachineReflection>();
	// The scene's part of a save being loaded, read by the scene when it starts.
	private byte[] loadingSceneData;

	public static AdventureManager Instance {
		get {
			if (!Application.isPlaying) {
				Debug.LogWarning("Adventure Manager cannot be called in Editor mode - returning null ");
				return null;
			}
			if (instance == null) {
				instance = CreateInstance();
			}
			return instance;
		}
	}

	/// <summary>
	/// The scene's manager when one is placed there, otherwise a new one; kept across scenes.
	/// </summary>
	private static AdventureManager CreateInstance() {
		AdventureManager manager = FindObjectOfType(typeof(AdventureManager)) as AdventureManager;
		if (manager == null) {
			GameObject go = new GameObject("AdventureManager");
			manager = go.AddComponent<AdventureManager>();
		}
		manager.Initialize();
		return manager;
	}

	/// <summary>
	/// Ends the current manager; the next use of Instance starts a new game.
	/// </summary>
	public static void ClearInstance() {
		if (instance != null) {
			DestroyImmediate(instance.gameObject);
		}
		instance = null;
	}

	void Awake() {
		if (instance == null) {
			instance = this;
			Initialize();
		}
	}

	private bool initialized;
	private void Initialize() {
		if (initialized) {
			return;
		}
		initialized = true;
		DontDestroyOnLoad(gameObject);
		HintPrefabs = new Object[] {
			Resources.Load("Prefabs/HintHand"),
			Resources.Load("Prefabs/HintTalk"),
			Resources.Load("Prefabs/HintDoors")
		};
		HintStarPrefab = Resources.Load("Prefabs/HintStar");
		if (Messages == null) {
			Messages = LoadMessages();
		}
	}

	#region Scene references

	public GameUI GameUI {
		get { return CurrentScene != null ? CurrentScene.GameUI : null; }
	}

	public Camera2D Cam2D {
		get { return CurrentScene != null ? CurrentScene.Cam2D : null; }
	}

	public GameObject Swiat2D {
		get { return GameObject.Find("swiat2D"); }
	}

	public GameObject Swiat3D {
		get { return GameObject.Find("swiat3D"); }
	}

	/// <summary>
	/// Parent of the hint markers.
	/// </summary>
	public Transform HintTransform {
		get { return Swiat2D != null ? Swiat2D.transform : CurrentScene.transform; }
	}

	#endregion

	#region Adventure objects

	public StateMachineReflection GetMachineStateReflection(StateMachine machine) {
		StateMachineReflection reflection;
		if (!reflections.TryGetValue(machine.GetType(), out reflection)) {
			reflection = new StateMachineReflection(machine.GetType());
			reflections.Add(machine.GetType(), reflection);
		}
		return reflection;
	}

	private static Dictionary<AdventureItemType, Type> ItemClasses {
		get {
			if (itemClasses == null) {
				itemClasses = new Dictionary<AdventureItemType, Type>();
				foreach (Type type in typeof(AdventureManager).Assembly.GetTypes()) {
					if (type.IsAbstract || !typeof(BaseAdventureItem).IsAssignableFrom(type)) {
						continue;
					}
					foreach (AdventureItemAttribute attribute in type.GetCustomAttributes(typeof(AdventureItemAttribute), false)) {
						itemClasses[attribute.ItemType] = type;
					}
				}
			}
			return itemClasses;
		}
	}

	/// <summary>
	/// One new object of each [AdventureItem] class, in the state its attribute names.
	/// </summary>
	private BaseAdventureItem[] CreateAdventureObjects() {
		BaseAdventureItem[] objects = new BaseAdventureItem[(int)AdventureItemType.LastItem];
		foreach (KeyValuePair<AdventureItemType, Type> pair in ItemClasses) {
			AdventureItemAttribute attribute = (AdventureItemAttribute)pair.Value.GetCustomAttributes(typeof(AdventureItemAttribute), false)[0];
			try {
				BaseAdventureItem item = (BaseAdventureItem)Activator.CreateInstance(pair.Value);
				item.CurrentState = attribute.StartState;
				objects[(int)pair.Key] = item;
			} catch (Exception e) {
				Debug.LogError("[AdventureManager] Cannot create " + pair.Value.Name + ": " + (e.InnerException ?? e));
			}
		}
		return objects;
	}

	public BaseAdventureItem FindItem(AdventureItemType item) {
		if (item == AdventureItemType.CurrentHero) {
			return CurrentHero;
		}
		if (item < 0 || (int)item >= AdventureObjects.Length) {
			return null;
		}
		return AdventureObjects[(int)item];
	}

	public T GetAdventureObject<T>(AdventureItemType item) where T : BaseAdventureItem {
		return FindItem(item) as T;
	}

	public AdventureNPC GetAdventureNPC(AdventureItemType item) {
		return FindItem(item) as AdventureNPC;
	}

	public AdventureItem GetAdventureItem(AdventureItemType item) {
		return FindItem(item) as AdventureItem;
	}

	public AdventureTask GetAdventureTask(AdventureItemType item) {
		return FindItem(item) as AdventureTask;
	}

	public bool CheckItemState(AdventureItemType item, AdventureState state) {
		BaseAdventureItem found = FindItem(item);
		return found != null && found.CurrentState == state;
	}

	/// <summary>
	/// Fires the trigger for every object: each one that has a transition for it from its state
	/// takes it. The trigger is remembered (TriggerEnabled).
	/// </summary>
	public void Trigger(AdventureTrigger trigger) {
		firedTriggers.Add(trigger);
		for (int i = 0; i < AdventureObjects.Length; i++) {
			if (AdventureObjects[i] != null) {
				try {
					AdventureObjects[i].Trigger(trigger);
				} catch (Exception e) {
					LogObjectException(AdventureObjects[i], e);
				}
			}
		}
	}

	/// <summary>
	/// Fires the trigger for one object only.
	/// </summary>
	public void TriggerTarget(AdventureItemType item, AdventureTrigger trigger) {
		firedTriggers.Add(trigger);
		BaseAdventureItem target = FindItem(item);
		if (target != null) {
			target.Trigger(trigger);
		}
	}

	public bool TriggerEnabled(AdventureTrigger trigger) {
		return firedTriggers.Contains(trigger);
	}

	/// <summary>
	/// EnterLocation or LeaveLocation for the objects of the location and those of any location, in
	/// AdventureItemType order. An object that fails is logged and the others go on.
	/// </summary>
	private void ExecuteLocationVerb(AdventureVerb verb, Location location) {
		for (int i = 0; i < AdventureObjects.Length; i++) {
			BaseAdventureItem item = AdventureObjects[i];
			if (item == null || (item.ItemLocation != location && item.ItemLocation != Location.Any)) {
				continue;
			}
			try {
				item.ExecuteVerb(verb, new object[] { location });
			} catch (Exception e) {
				LogObjectException(item, e);
			}
		}
	}

	private static void LogObjectException(BaseAdventureItem item, Exception e) {
		if (e is TargetInvocationException && e.InnerException != null) {
			e = e.InnerException;
		}
		Debug.LogError("[AdventureManager] " + item.Item + ": " + e);
	}

	#endregion

	#region Verbs

	/// <summary>
	/// The player clicked the object; what it has for Use in its state answers, otherwise the
	/// location's no-can-do.
	/// </summary>
	public void Use(BaseAdventureItem item, ObserverCollider collider) {
		if (!item.ExecuteVerb(AdventureVerb.Use, new object[] { new VerbEventArgs(AdventureVerb.Use, collider) })) {
			PlayNoCanDo();
		}
	}

	/// <summary>
	/// The player used a carried item on the object.
	/// </summary>
	public void UseWith(BaseAdventureItem item, ObserverCollider collider, BaseAdventureItem useWith) {
		VerbEventArgs args = new VerbEventArgs(AdventureVerb.UseWith, collider, useWith as AdventureItem);
		if (item == null || !item.ExecuteVerb(AdventureVerb.UseWith, new object[] { args })) {
			PlayNoCanDo();
		}
	}

	/// <summary>
	/// The location's own no-can-do cutscene when it names one, otherwise its default.
	/// </summary>
	private void PlayNoCanDo() {
		if (CurrentScene.DefaultNoCanDoCutscene >= 0) {
			CutsceneScript.PlayCutsceneOnce(CurrentScene.DefaultNoCanDoCutscene);
		} else {
			CurrentScene.PlayDefaultNoCanDo();
		}
	}

	/// <summary>
	/// Two carried items put together in the inventory: the second one is asked, then the first;
	/// when neither can, the location's cannot-mix plays, which gives the items back
	/// (RevertInventoryUse), as does the manager when the location has no such cutscene.
	/// </summary>
	public void InventoryUseWith(AdventureItemType use, AdventureItemType useWith) {
		BaseAdventureItem useItem = FindItem(use);
		BaseAdventureItem withItem = FindItem(useWith);
		if (withItem != null && withItem.ExecuteVerb(AdventureVerb.UseWith, new object[] { new VerbEventArgs(AdventureVerb.UseWith, null, useItem as AdventureItem) })) {
			return;
		}
		if (useItem != null && useItem.ExecuteVerb(AdventureVerb.UseWith, new object[] { new VerbEventArgs(AdventureVerb.UseWith, null, withItem as AdventureItem) })) {
			return;
		}
		CurrentScene.PlayDefaultCantMix();
		if (CutsceneScript == null || !CutsceneScript.IsPlaying) {
			GameUI.RevertInventoryUse();
		}
	}

	#endregion

	#region Carried items

	public void AddItemUI(AdventureItemType item) {
		AddItemUI(item, UIOperationOptions.FullGUI);
	}

	/// <summary>
	/// The item is carried from now on and gets its button on the inventory bar.
	/// </summary>
	public void AddItemUI(AdventureItemType item, UIOperationOptions options) {
		AdventureItem adventureItem = GetAdventureItem(item);
		if (adventureItem == null) {
			Debug.LogWarning("AddItemUI: no item " + item);
			return;
		}
		if (!CarriedItems.Contains(adventureItem)) {
			CarriedItems.Add(adventureItem);
		}
		if (GameUI != null) {
			GameUI.AddItem(adventureItem, options);
		}
	}

	public void RemoveItemUI(AdventureItemType item) {
		AdventureItem adventureItem = GetAdventureItem(item);
		if (adventureItem == null) {
			return;
		}
		CarriedItems.Remove(adventureItem);
		if (GameUI != null) {
			GameUI.RemoveItem(adventureItem, UIOperationOptions.FullGUI);
		}
	}

	public void UpdateItemUI(AdventureItemType item) {
		UpdateItemUI(item, UIOperationOptions.FullGUI);
	}

	/// <summary>
	/// The item's button is shown anew; an item not carried yet gets its button, and is carried.
	/// </summary>
	public void UpdateItemUI(AdventureItemType item, UIOperationOptions options) {
		AdventureItem adventureItem = GetAdventureItem(item);
		if (adventureItem != null && !CarriedItems.Contains(adventureItem)) {
			CarriedItems.Add(adventureItem);
		}
		if (adventureItem != null && GameUI != null) {
			GameUI.UpdateItem(adventureItem, options);
		}
	}

	/// <summary>
	/// The inventory bar dropped the item (used up or combined away).
	/// </summary>
	public void RemoveItemFromMix(AdventureItemType item) {
		CarriedItems.Remove(GetAdventureItem(item));
	}

	public bool ContainsItemUI(AdventureItemType item) {
		AdventureItem adventureItem = GetAdventureItem(item);
		return adventureItem != null && CarriedItems.Contains(adventureItem);
	}

	public bool UIEnabled {
		get { return GameUI != null && GameUI.UIEnabled; }
		set {
			if (GameUI != null) {
				GameUI.UIEnabled = value;
			}
		}
	}

	#endregion

	#region Locations

	/// <summary>
	/// A location scene has started: the manager takes it over, starting a new game in the
	/// scene's episode when there is none (with the episode's start trigger). The objects are pointed at the scene and told about the entry
	/// (EnterLocation) before the scene starts, since its cutscenes use what they place; a game
	/// being loaded gets the scene's saved part first and becomes the one played after the scene
	/// has finished it (FinalizeLoadGame).
	/// </summary>
	public AdventureManager ContiueAdventure(BaseAdventureScene scene, Episode episode) {
		CurrentScene = scene;
		// A movie's story (its subtitles) is no place of the game: the manager only plays its
		// cutscenes, and the game, its location and the movie's way back stay as they are.
		if (scene.SceneLocation == Location.PlayMovieScene) {
			CutsceneScript = scene.CutsceneScript != null ? scene.CutsceneScript : CutsceneManager.Instance;
			scene.StartScene();
			return this;
		}
		bool newGame = CurrentState == ManagerState.Uninitialized;
		if (newGame) {
			NewGame(episode);
			// The story has opened the place that the game starts in.
			SetLocationAvailability(scene.SceneLocation, true);
		}
		if (CurrentLocation != scene.SceneLocation) {
			PrevLocation = CurrentLocation;
			CurrentLocation = scene.SceneLocation;
		}
		if (Debugger.AdventureManagerDebugger) {
			Debug.Log("[AdventureManager] Entering " + CurrentLocation + " (" + CurrentEpisode + ", " + CurrentState + ")");
		}
		if (CurrentState == ManagerState.Loading && loadingSceneData != null) {
			GameBinaryReader reader = new GameBinaryReader(new MemoryStream(loadingSceneData));
			scene.Load(reader);
			reader.Close();
			loadingSceneData = null;
		}
		isPaused = false;
		Time.timeScale = 1f;

		CutsceneScript = scene.CutsceneScript != null ? scene.CutsceneScript : CutsceneManager.Instance;
		for (int i = 0; i < AdventureObjects.Length; i++) {
			if (AdventureObjects[i] != null) {
				AdventureObjects[i].ManagerScript = this;
				AdventureObjects[i].CutsceneScript = CutsceneScript;
			}
		}
		if (newGame) {
			StartEpisode(episode);
		}
		scene.Initialize();
		if (GameUI != null) {
			GameUI.Initialize(this);
		}
		ExecuteLocationVerb(AdventureVerb.EnterLocation, CurrentLocation);
		scene.StartScene();
		CurrentState = ManagerState.Playing;
		UpdateMapVisiblity();
		return this;
	}

	/// <summary>
	/// A new game in the episode: new objects, nothing fired or carried, no place open on the map.
	/// </summary>
	private void NewGame(Episode episode) {
		ResetState();
		AdventureObjects = CreateAdventureObjects();
		CurrentEpisode = episode;
		CurrentState = ManagerState.Initialized;
	}

	/// <summary>
	/// The episode's start trigger.
	/// </summary>
	public void StartEpisode(Episode episode) {
		switch (episode) {
			case Episode.Episode1: Trigger(AdventureTrigger.StartEpisode1); break;
			case Episode.Episode2: Trigger(AdventureTrigger.StartEpisode2); break;
			case Episode.Episode3: Trigger(AdventureTrigger.StartEpisode3); break;
			case Episode.Episode4: Trigger(AdventureTrigger.StartEpisode4); break;
			case Episode.Episode5: Trigger(AdventureTrigger.StartEpisode5); break;
		}
	}

	private void ResetState() {
		firedTriggers.Clear();
		CarriedItems.Clear();
		// No place is on the map until the story opens it (EnableLocation).
		availableLocations = new bool[(int)Location.LastLocation];
		isMapAvailable = true;
		isMapVisible = true;
		SortowniaLevel = 0;
		MaszynaFrameChanged = false;
		maszynaFrames = new int[3];
		lupaTriggerValues = new int[lupaTriggerValues.Length];
		lupaDetails.Clear();
		UIWasVisible = false;
		UIStart = 0;
		CurrentHero = null;
		CurrentWalker = null;
	}

	/// <summary>
	/// Leaves the current location for another one through the loading scene.
	/// </summary>
	public void SetLocation(Location location) {
		if (CurrentScene != null) {
			LeaveLocation();
		}
		PrevLocation = CurrentLocation;
		CurrentLocation = location;
		Application.LoadLevel(LoadingScene);
	}

	/// <summary>
	/// As SetLocation, once the location's fade to black has ended (it takes 2 seconds).
	/// </summary>
	public void SetLocationWithFadeout(Location location) {
		FadeEffect fade = CurrentScene != null ? CurrentScene.FadeEffectScript : null;
		if (fade == null) {
			SetLocation(location);
			return;
		}
		LockScene();
		StartCoroutine(FadeOutTo(fade, location));
	}

	private IEnumerator FadeOutTo(FadeEffect fade, Location location) {
		bool finished = false;
		FadeEffectEventHandler handler = delegate(FadeEffect effect) { finished = true; };
		fade.Finished += handler;
		fade.FadeOut();
		float end = Time.time + 2.5f;
		while (!finished && Time.time < end) {
			yield return null;
		}
		fade.Finished -= handler;
		SetLocation(location);
	}

	/// <summary>
	/// The objects are told about the leaving (LeaveLocation) and drop the scene; the inventory bar
	/// is remembered for the next location.
	/// </summary>
	private void LeaveLocation() {
		if (GameUI != null) {
			UIWasVisible = GameUI.UIState != GameUIState.Hidden;
			UIStart = GameUI.StartItem;
		}
		CurrentScene.EndScene();
		ExecuteLocationVerb(AdventureVerb.LeaveLocation, CurrentLocation);
		CurrentHero = null;
		CurrentWalker = null;
		CurrentScene = null;
		CutsceneScript = null;
		CutsceneManager.LeaveLocation();
		SubtitlesManager.LeaveLocation();
		TutorialView.LeaveLocation();
	}

	/// <summary>
	/// The scene that shows the location: the main menu for Menu, the empty scene for EmptyScene,
	/// the movie for PlayMovieScene, otherwise the scene named after the location.
	/// </summary>
	public string GetSceneName(Location location) {
		switch (location) {
			case Location.Menu: return GameConfig.MainMenuScene;
			case Location.EmptyScene: return GameConfig.PustakScene;
			case Location.PlayMovieScene: return GetMovieSceneName(MovieIndex, GameConfig.Language);
			default: return location.ToString();
		}
	}

	public static string GetMovieSceneName(Movies movie, SystemLanguage language) {
		return movie.ToString() + (language == SystemLanguage.Polish ? "" : "_EN");
	}

	public static void QuitToMenu() {
		if (instance != null && instance.CurrentScene != null) {
			instance.LeaveLocation();
		}
		ClearPustakScene = true;
		PlayerPrefs.SetString(GameConfig.LoadScenePrefs, GameConfig.MainMenuScene);
		Application.LoadLevel(GameConfig.PustakScene);
	}

	public bool IsLocationAvailable(Location location) {
		return location >= 0 && location < Location.LastLocation && availableLocations[(int)location];
	}

	public void SetLocationAvailability(Location location, bool available) {
		availableLocations[(int)location] = available;
	}

	public void LockScene() {
		if (CurrentScene != null) {
			CurrentScene.LockScene();
		}
	}

	public void UnlockScene() {
		if (CurrentScene != null) {
			CurrentScene.UnlockScene();
		}
	}

	public bool IsPaused {
		get { return isPaused; }
	}

	public void TogglePause() {
		isPaused = !isPaused;
		Time.timeScale = isPaused ? 0f : 1f;
	}

	/// <summary>
	/// The map button shows when the map is available (saved with the game) and the location lets
	/// it be seen.
	/// </summary>
	public bool IsMapAvailable {
		get { return isMapAvailable; }
		set { isMapAvailable = value; UpdateMapVisiblity(); }
	}

	public bool IsMapVisible {
		get { return isMapVisible; }
		set { isMapVisible = value; UpdateMapVisiblity(); }
	}

	public void UpdateMapVisiblity() {
		if (GameUI != null && CurrentState == ManagerState.Playing) {
			GameUI.SetMapAvailable(isMapAvailable && isMapVisible);
		}
	}

	#endregion

	#region Characters

	/// <summary>
	/// The character's model (Prefabs/PC/[name]PC, the item's name starting lower-case), placed at
	/// the scene object startPosIdx.
	/// </summary>
	public GameObject InstantiateNPC(AdventureItemType item, int startPosIdx) {
		string name = item.ToString();
		name = char.ToLower(name[0]) + name.Substring(1);
		Object prefab = Resources.Load(GameConfig.GetModelResourcePath(name));
		Transform start = CurrentScene.SceneObjects[startPosIdx].transform;
		GameObject go = Instantiate(prefab, start.position, start.rotation) as GameObject;
		go.name = name;
		if (Swiat3D != null) {
			go.transform.parent = Swiat3D.transform;
		}
		return go;
	}

	public NodeWalker EnableWalker(int walker) {
		CurrentWalker = CurrentScene.Walkers[walker];
		CurrentWalker.EnableWalker(true);
		return CurrentWalker;
	}

	public void DisableWalker(NodeWalker walker) {
		walker.EnableWalker(false);
		if (CurrentWalker == walker) {
			CurrentWalker = null;
		}
	}

	/// <summary>
	/// Head look targets are set by the cutscenes (SetHeadController); a change of hero only
	/// turns the old hero's head back.
	/// </summary>
	public void UpdateHeadLook() {
		for (int i = 0; i < AdventureObjects.Length; i++) {
			AdventureNPC npc = AdventureObjects[i] as AdventureNPC;
			if (npc != null && npc != CurrentHero && npc.NPCObject != null && npc.IsConnected) {
				npc.DisableHeadController();
			}
		}
	}

	/// <summary>
	/// A marker of the touched object's kind where the player touched, gone after a second.
	/// </summary>
	public void InstantiateTouch(Vector3 point, int gizmo) {
		if (gizmo < 0 || gizmo >= HintPrefabs.Length || HintPrefabs[gizmo] == null) {
			return;
		}
		GameObject marker = Instantiate(HintPrefabs[gizmo], point, Quaternion.identity) as GameObject;
		if (marker != null) {
			marker.name = "touch";
			Destroy(marker, 1f);
		}
	}

	#endregion

	#region Hints

	/// <summary>
	/// The hint of the task in progress that ranks highest for this location, with its steps.
	/// </summary>
	public TaskHintPair GetHintMessage() {
		int priority = int.MinValue;
		TaskHintItem best = null;
		AdventureTask bestTask = null;
		for (int i = 0; i < AdventureObjects.Length; i++) {
			AdventureTask task = AdventureObjects[i] as AdventureTask;
			if (task == null) {
				continue;
			}
			TaskHintItem hint = task.GetHintMessage(ref priority, CurrentLocation);
			if (hint != null) {
				best = hint;
				bestTask = task;
			}
		}
		return best == null ? null : new TaskHintPair(best, bestTask.GetHintGroup(best));
	}

	#endregion

	#region Puzzles

	public void SetMaszynaItemFrame(MaszynaItems item, int frame) {
		maszynaFrames[(int)item] = frame;
	}

	public int GetMaszynaItemFrame(MaszynaItems item) {
		return maszynaFrames[(int)item];
	}

	public void IncreaseLupaTriggerValue(PhotosScript.LupaTriggers trigger) {
		lupaTriggerValues[(int)trigger]++;
	}

	public int CheckLupaTriggerValue(int trigger) {
		return lupaTriggerValues[trigger];
	}

	public void SaveLupaDetail(int photo, int detail) {
		int key = (photo << 16) | detail;
		if (!lupaDetails.Contains(key)) {
			lupaDetails.Add(key);
		}
	}

	public bool CheckLupaDetail(int photo, int detail) {
		return lupaDetails.Contains((photo << 16) | detail);
	}

	#endregion

	#region Texts

	/// <summary>
	/// The game's messages in the subtitles language (Resources Messages/[language]).
	/// </summary>
	public MessagesAsset LoadMessages() {
		MessagesAsset asset = Resources.Load("Messages/" + GameConfig.SubtitlesLanguage, typeof(MessagesAsset)) as MessagesAsset;
		if (asset != null && asset.Messages == null) {
			asset.Messages = new string[0];
		}
		return asset;
	}

	public void ReloadMessages() {
		Messages = LoadMessages();
	}

	/// <summary>
	/// A subtitles asset (Resources GameConfig.SubtitlesResourcesPath); a blank one has no lines.
	/// </summary>
	public SubtitlesAsset LoadSubtitles(string name) {
		SubtitlesAsset asset = Resources.Load(GameConfig.SubtitlesResourcesPath + name, typeof(SubtitlesAsset)) as SubtitlesAsset;
		if (asset != null && asset.Subtitles == null) {
			asset.Subtitles = new Subtitle[0];
		}
		return asset;
	}

	public GUISkin LoadSubtitlesSkin() {
		return Resources.Load("Skins/Subtitles", typeof(GUISkin)) as GUISkin;
	}

	/// <summary>
	/// The subtitles of the running location in the new language.
	/// </summary>
	public void ReloadSubtitlesLang() {
		if (SubtitlesManager.Instance != null) {
			SubtitlesManager.Instance.LoadSubtitlesFromSound(null);
		}
	}

	/// <summary>
	/// Speech clips take the language when a location's sound system loads them, so the new
	/// language is heard from the next location on.
	/// </summary>
	public void ReloadSpeechLang() {
	}

	#endregion

	#region UI

	public GameObject CreateNotes() {
		Object prefab = Resources.Load("Prefabs/NotesUI", typeof(GameObject));
		return prefab == null ? null : Instantiate(prefab) as GameObject;
	}

	public void LogUsedAssets() {
		Debug.Log("[AdventureManager] " + FindObjectsOfType(typeof(GameObject)).Length + " objects in " + CurrentLocation);
	}

	#endregion

	#region Saved games

	/// <summary>
	/// Slot files on Windows; elsewhere the same name is the PlayerPrefs key of the Base64 save.
	/// </summary>
	public string GetSaveGamePathName(int slot) {
		string name = Path.Combine(GameConfig.RiMSSaveGameDir, "savegame" + slot + ".sav");
		if (Application.platform == RuntimePlatform.WindowsPlayer) {
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), name);
		}
		return name;
	}

	private bool SavesToFiles {
		get { return Application.platform == RuntimePlatform.WindowsPlayer; }
	}

	public bool IsSlotOccupied(int slot) {
		string path = GetSaveGamePathName(slot);
		return SavesToFiles ? File.Exists(path) : !string.IsNullOrEmpty(PlayerPrefs.GetString(path, null));
	}

	public void SaveGame(int slot) {
		byte[] data = WriteGame();
		string path = GetSaveGamePathName(slot);
		if (SavesToFiles) {
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllBytes(path, data);
		} else {
			PlayerPrefs.SetString(path, Convert.ToBase64String(data));
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// Loads the slot's game and goes to its location. A missing, damaged or other-version save is
	/// refused and the game goes on unchanged; returns whether the save was taken.
	/// </summary>
	public bool LoadGame(int slot) {
		byte[] data = null;
		try {
			string path = GetSaveGamePathName(slot);
			if (SavesToFiles) {
				data = File.ReadAllBytes(path);
			} else {
				data = Convert.FromBase64String(PlayerPrefs.GetString(path, ""));
			}
		} catch (Exception e) {
			Debug.LogWarning("Error reading save game " + e.Message);
			return false;
		}
		return ReadGame(data);
	}

	public void QuickSave() {
		SaveGame(0);
	}

	/// <summary>
	/// Quick save with the location's quick-save marker.
	/// </summary>
	public void QuickSaveGUI() {
		QuickSave();
		if (CurrentScene != null && CurrentScene.QuickSaveGizmo != null) {
			CurrentScene.QuickSaveGizmo.Show();
		}
	}

	public bool QuickLoad() {
		return LoadGame(0);
	}

	/// <summary>
	/// A save kept in PlayerPrefs (GameConfig.StorePrefs) apart from the slots.
	/// </summary>
	public void MemorySave() {
		PlayerPrefs.SetString(GameConfig.StorePrefs, Convert.ToBase64String(WriteGame()));
	}

	public bool MemoryLoad() {
		try {
			return ReadGame(Convert.FromBase64String(PlayerPrefs.GetString(GameConfig.StorePrefs, "")));
		} catch (FormatException e) {
			Debug.LogWarning("Error reading save game " + e.Message);
			return false;
		}
	}

	/// <summary>
	/// The saved game: version, location, episode and time (the header the slot lists read), then
	/// the manager's state, each object (its type and its own Write), and last the scene's part
	/// with its length.
	/// </summary>
	private byte[] WriteGame() {
		MemoryStream stream = new MemoryStream();
		GameBinaryWriter writer = new GameBinaryWriter(stream);
		writer.Write(GameVersion);
		writer.Write((int)CurrentLocation);
		writer.Write((int)CurrentEpisode);
		writer.Write(DateTime.UtcNow.ToFileTimeUtc());

		writer.Write((int)PrevLocation);
		writer.Write(isMapAvailable);
		writer.Write(isMapVisible);
		writer.Write(availableLocations.Length);
		foreach (bool available in availableLocations) {
			writer.Write(available);
		}
		int[] triggers = new int[firedTriggers.Count];
		int t = 0;
		foreach (AdventureTrigger trigger in firedTriggers) {
			triggers[t++] = (int)trigger;
		}
		writer.Write(triggers);
		int[] carried = new int[CarriedItems.Count];
		for (int i = 0; i < carried.Length; i++) {
			carried[i] = (int)CarriedItems[i].Item;
		}
		writer.Write(carried);
		writer.Write((int)MovieIndex);
		writer.Write((int)MovieBackLocation);
		writer.Write(SortowniaLevel);
		writer.Write(MaszynaFrameChanged);
		writer.Write(maszynaFrames);
		writer.Write(lupaTriggerValues);
		writer.Write(lupaDetails.ToArray());

		int count = 0;
		for (int i = 0; i < AdventureObjects.Length; i++) {
			if (AdventureObjects[i] != null) {
				count++;
			}
		}
		writer.Write(count);
		for (int i = 0; i < AdventureObjects.Length; i++) {
			if (AdventureObjects[i] != null) {
				writer.Write(i);
				AdventureObjects[i].Write(writer);
			}
		}

		MemoryStream sceneStream = new MemoryStream();
		GameBinaryWriter sceneWriter = new GameBinaryWriter(sceneStream);
		if (CurrentScene != null) {
			CurrentScene.Write(sceneWriter);
		} else {
			sceneWriter.Write((int)AdventureItemType.None);
		}
		sceneWriter.Flush();
		writer.Write((int)sceneStream.Length);
		writer.Write(sceneStream.ToArray());
		writer.Flush();
		return stream.ToArray();
	}

	/// <summary>
	/// Reads a whole save before taking anything from it, so a refused one changes nothing: another
	/// version, or data that ends early, runs on or does not fit, is refused. A taken save becomes
	/// the game (state Loading) and its location is entered.
	/// </summary>
	private bool ReadGame(byte[] data) {
		GameBinaryReader reader = null;
		try {
			reader = new GameBinaryReader(new MemoryStream(data));
			int version = reader.ReadInt32();
			if (version != GameVersion) {
				Debug.LogWarning("Save game of version " + version + " refused, the game is " + GameVersion);
				return false;
			}
			Location location = (Location)reader.ReadInt32();
			Episode episode = (Episode)reader.ReadInt32();
			reader.ReadInt64();
			Location prevLocation = (Location)reader.ReadInt32();
			bool mapAvailable = reader.ReadBoolean();
			bool mapVisible = reader.ReadBoolean();
			int locations = reader.ReadInt32();
			if (locations != availableLocations.Length) {
				throw new InvalidDataException("Location count " + locations);
			}
			bool[] available = new bool[locations];
			for (int i = 0; i < locations; i++) {
				available[i] = reader.ReadBoolean();
			}
			int[] triggers = reader.ReadIntArray();
			int[] carried = reader.ReadIntArray();
			Movies movieIndex = (Movies)reader.ReadInt32();
			Location movieBack = (Location)reader.ReadInt32();
			int sortowniaLevel = reader.ReadInt32();
			bool maszynaChanged = reader.ReadBoolean();
			int[] maszyna = reader.ReadIntArray();
			int[] lupaTriggers = reader.ReadIntArray();
			int[] lupa = reader.ReadIntArray();
			if (triggers == null || carried == null || maszyna == null || lupaTriggers == null || lupa == null
				|| maszyna.Length != maszynaFrames.Length || lupaTriggers.Length != lupaTriggerValues.Length) {
				throw new InvalidDataException("Manager data");
			}
			BaseAdventureItem[] objects = new BaseAdventureItem[(int)AdventureItemType.LastItem];
			int count = reader.ReadInt32();
			for (int n = 0; n < count; n++) {
				int index = reader.ReadInt32();
				Type type;
				if (index < 0 || index >= objects.Length || objects[index] != null || !ItemClasses.TryGetValue((AdventureItemType)index, out type)) {
					throw new InvalidDataException("Object " + index);
				}
				try {
					objects[index] = (BaseAdventureItem)Activator.CreateInstance(type, new object[] { reader });
				} catch (TargetInvocationException e) {
					throw e.InnerException;
				}
			}
			int sceneLength = reader.ReadInt32();
			if (sceneLength < 0 || sceneLength != reader.BaseStream.Length - reader.BaseStream.Position) {
				throw new InvalidDataException("Scene data");
			}
			byte[] sceneData = reader.ReadBytes(sceneLength);
			List<AdventureItem> carriedItems = new List<AdventureItem>();
			foreach (int item in carried) {
				AdventureItem carriedItem = item >= 0 && item < objects.Length ? objects[item] as AdventureItem : null;
				if (carriedItem == null) {
					throw new InvalidDataException("Carried item " + item);
				}
				carriedItems.Add(carriedItem);
			}

			// Taken: the current location is left and the save becomes the game.
			if (CurrentScene != null) {
				LeaveLocation();
			}
			ResetState();
			AdventureObjects = objects;
			CurrentEpisode = episode;
			isMapAvailable = mapAvailable;
			isMapVisible = mapVisible;
			availableLocations = available;
			foreach (int trigger in triggers) {
				firedTriggers.Add((AdventureTrigger)trigger);
			}
			CarriedItems = carriedItems;
			MovieIndex = movieIndex;
			MovieBackLocation = movieBack;
			SortowniaLevel = sortowniaLevel;
			MaszynaFrameChanged = maszynaChanged;
			maszynaFrames = maszyna;
			lupaTriggerValues = lupaTriggers;
			lupaDetails = new List<int>(lupa);
			loadingSceneData = sceneData;
			CurrentState = ManagerState.Loading;
			CurrentLocation = location;
			PrevLocation = prevLocation;
			Application.LoadLevel(LoadingScene);
			return true;
		} catch (Exception e) {
			Debug.LogWarning("Save game refused: " + e.Message);
			return false;
		} finally {
			if (reader != null) {
				reader.Close();
			}
		}
	}

	#endregion

	#region Web saves

	// The save server is not reachable from here: each request answers that the net save is
	// wrong, as the server does for a failed request.
	IEnumerator loadNetSave() {
		yield return null;
		answerString = "NetSave is wrong";
	}

	IEnumerator saveNetSave() {
		yield return null;
		answerString = "NetSave is wrong";
	}

	public IEnumerator forgotPass(string login) {
		yield return null;
		answerString = "NetSave is wrong";
	}

	public IEnumerator checkSaveId(string login, string password) {
		yield return null;
		answerString = "NetSave is wrong";
	}

	#endregion
}

/*
 * Sets up one adventure location when Unity starts it, passes itself and its episode to the
 * AdventureManager singleton through ContiueAdventure, and then tracks each frame how long the
 * hero has been idle so it can play an idle cutscene. Subclasses extend the virtual hooks
 * (StartScene, Load/Write, FinalizeLoadGame, OnGUIWindow, OnCheatsGUI), while the base builds a
 * walk-through cutscene for every entry in Doors and restores the camera and fade target saved
 * with a game. In developer mode it also copies Unity log output into a fixed ring buffer and
 * draws a tabbed debug window for save slots, scene jumps, item states, the log and cheats. Keys
 * are also mapped to pause, network save and load, and asset logging. Idle tracking, the debug
 * window and input handling share state through idleHero, elapsedIdleTime, loadInfo and the log
 * indices.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;

public class BaseAdventureScene : MonoBehaviour {
    /// <summary>
    /// Capacity of the logging ring buffer; HandleLog and the console tab both wrap their indices
    /// at this value.
    /// </summary>
    public static readonly int LogLength = 1024;

    // start scene
    public Location SceneLocation;
    public NodeWalker[] Walkers;

    public GameObject[] SceneObjects;
    public Animation2D[] Animations;
    public ObserverCollider[] Colliders;

    public Material[] Materials;

    /// <summary>
    /// Used by the "scene" filter of the items debug tab: only objects whose Item appears here are
    /// listed there.
    /// </summary>
    public AdventureItemType[] AdventureItems; // items which we want to see on item list

    public Episode CurrentEpisode = Episode.Episode2;

    public Camera2D Cam2D; // camera logic

    public AudioSource CameraAudioSource;

    public GameUI GameUI;

    public AdventureManager ManagerScript;
    public CutsceneManager CutsceneScript;

    public SoundSystem SoundScript;

    public Node[] Nodes;

    public FadeEffect FadeEffectScript;

    public HintUI HintUIScript;

    public Footsteps FootstepsScript;

    public Camera UICam;
    // end scene

    public int SceneObjectsDoorStart;
    public int CollidersDoorStart;

    /// <summary>
    /// Each entry's DoorId is the index of the door it leads to within this same array, so linked
    /// doors must refer to each other by position.
    /// </summary>
    public DoorDescription[] Doors;

    protected RootCutscene cameraZoom;
    protected CameraZoomCutscene zoomCutscene;

    public float ZoomOut = 16f;
    public float ZoomIn = 12f;

    public int DefaultNoCanDoCutscene = -1;

    /// <summary>
    /// While true, SceneUpdate accumulates idle time; StartScene and UnlockScene set it, and
    /// LockScene clears it.
    /// </summary>
    public bool idleHero;
    /// <summary>
    /// Seconds of accumulated idle time before SceneUpdate tries the hero idle cutscene.
    /// </summary>
    public float idleTime = 60f;

    public QuickSaveUI QuickSaveGizmo;

    // start gui

    protected Rect winRect = new Rect(10f, 20f, 500f, 400f);
    private bool showGUI;

    /// <summary>
    /// Ring buffer filled by HandleLog; logStart marks the oldest slot and logEnd the most recently
    /// written one.
    /// </summary>
    protected LogInfo[] logging = new LogInfo[LogLength];

    protected int logStart;
    protected int logEnd;

    protected string cheatsMessage = string.Empty;

    protected GUIText cutsceneText;
    protected int NextCutscene;

    protected List<CutsceneInfo> cutsceneList;

    protected AdventureItemType loadingFadeTarget;

    protected string[] guiTabs = new string[] { "loading", "scenes", "items", "console", "cheats" };
    protected int currentGUITab;
    protected string[] itemGUISubTabs = new string[] { "scene", "all", "tasks", "npc", "items" };
    protected int itemsGUISubTab = 0;

    protected Vector2 scrollPos = Vector2.zero;
    protected Vector2 scrollLogPos = Vector2.zero;

    /// <summary>
    /// Button labels for save slots 0 to 6, filled by RefreshSaveGame; the loading tab draws them
    /// as load buttons, so they need to be filled before the first debug window is drawn.
    /// </summary>
    protected string[] loadInfo = new string[7];

    // end gui

    protected float elapsedIdleTime;

    private GUIText hudGUI;
    private string hudMessage = string.Empty;

    /// <summary>
    /// Lights switched off by the "LIGHTS OFF" debug button; a non-empty list means they are
    /// currently off, and the button then offers to turn them back on.
    /// </summary>
    private List<Light> lightObjects = new List<Light>();

    /// <summary>
    /// Looks up the camera, UI and cutscene manager in the loaded scene and takes the audio source
    /// from the camera, so a Camera2D must exist in the scene or the last step throws.
    /// </summary>
    public void DefaultReset() {
        Cam2D = FindObjectOfType(typeof(Camera2D)) as Camera2D;
        GameUI = FindObjectOfType(typeof(GameUI)) as GameUI;
        CutsceneScript = FindObjectOfType(typeof(CutsceneManager)) as CutsceneManager;

        CameraAudioSource = (Cam2D.GetComponent(typeof(AudioSource)) as AudioSource);
    }

    /// <summary>
    /// The order matters: the singletons must be assigned before ContiueAdventure receives this
    /// scene, and the save-slot labels are built last so the debug window has text for its buttons.
    /// </summary>
    void Start() {        
        idleHero = false;
        if (AdventureManager.IsDeveloper) {
            // Log capture is only hooked in developer builds, so the console tab stays empty
            // otherwise.
            Application.RegisterLogCallback(HandleLog);
        }
        Resources.UnloadUnusedAssets();
        FootstepsDisplacement();
        if (Debugger.AdventureManagerDebugger) {
            Debug.Log("Initializing adventure scene " + SceneLocation.ToString());
        }
               

        // Non-directional lights get a culling mask from GameConfig so they skip layers such as
        // the 3D NPC ignore layer; directional lights keep their mask.
        UnityEngine.Object[] lights = FindObjectsOfType(typeof(Light));
        for (int i = 0; i < lights.Length; ++i) {
            Light light = lights[i] as Light;
            if (light != null) {
                if (light.type != LightType.Directional) {
                    light.cullingMask = GameConfig.k3DNPCIgnoreLayer;
                }
            }
        }

        HintUIScript = FindObjectOfType(typeof(HintUI)) as HintUI;

        ManagerScript = AdventureManager.Instance;
        SoundScript = SoundSystem.Instance;

        // Every walker starts disabled here; anything that needs one must enable it later.
        for (int i = 0; i < Walkers.Length; ++i) {
            Walkers[i].EnableWalker(false);
        }

        if (FadeEffectScript != null) {
            FadeEffectScript.Initialize();
            FadeEffectScript.gameObject.SetActiveRecursively(true);
        }

		if (QuickSaveGizmo != null) {
			QuickSaveGizmo.renderer.enabled = false;
		}

        // The manager returns the instance that will drive the scene, and that value replaces the
        // one fetched above.
        ManagerScript = ManagerScript.ContiueAdventure(this, CurrentEpisode);

        RefreshSaveGames();
    }

    /// <summary>
    /// Builds one root cutscene per Doors entry, in array order, so the result index matches the
    /// door index.
    /// </summary>
    public virtual RootCutscene[] CreateDoorCutscenes() {
        RootCutscene[] cutscenes = new RootCutscene[Doors.Length];
        for (int i = 0; i < Doors.Length; ++i) {
            cutscenes[i] = CreateDoorCutscene(i);
        }
        return cutscenes;
    }

    /// <summary>
    /// Builds the scripted passage through a door: block breaking while Kretes walks to this door's
    /// node, then turn off walk-surface collision on the source surface and follow the source
    /// WalkPoints. It then restores that collision and teleports to the first point of the reversed
    /// target path, which is the last WalkPoint of the linked door. Collision on the target surface
    /// is ignored for the walk back out, a five-second camera scroll block is added, and collision
    /// is restored at the end.
    /// </summary>
    public virtual RootCutscene CreateDoorCutscene(int doorId) {        
        DoorDescription sourceDoor = Doors[doorId];
        DoorDescription targetDoor = Doors[sourceDoor.DoorId];

        ArrayList sourceWalkList = new ArrayList();
        sourceWalkList.AddRange(sourceDoor.WalkPoints);

        ArrayList targetWalkList = new ArrayList();
        targetWalkList.AddRange(targetDoor.WalkPoints);
        // The linked door's points are listed from the room side towards the door, so reversing
        // them makes Kretes come out of the door into the room.
        targetWalkList.Reverse();

        Cutscene[] cutsceneSet = new Cutscene[] {
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, new object[]{ true })
            ),
            new NPCMoveCutscene(
                AdventureItemType.Kretes,
                new NPCWalkInfo[]{
                    new NPCWalkInfo(SceneObjectsDoorStart + doorId, SceneObjectsDoorStart + doorId)
                }
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, new object[]{ false }),
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, new object[]{ 
                    AdventureItemType.Kretes,
                    sourceDoor.WalkSurfaceId,
                    true
                })
            ),
            new NPCMoveCutscene(
                AdventureItemType.Kretes,
                new NPCWalkInfo[]{
                    new NPCWalkInfo(false, sourceWalkList)
                }
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, new object[]{ 
                    AdventureItemType.Kretes,
                    sourceDoor.WalkSurfaceId,
                    false
                }),
                new CutsceneCommand(CutsceneCommandType.TeleportNPC, new object[]{
                    AdventureItemType.Kretes,
                    targetDoor.WalkSurfaceId,
                    ((Node)targetWalkList[0]).transform.position
                }),
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, new object[]{ 
                    AdventureItemType.Kretes,
                    targetDoor.WalkSurfaceId,
                    true
                })
            ),
            new CameraScrollBlocker(5f),
            new NPCMoveCutscene(
                AdventureItemType.Kretes,
                new NPCWalkInfo[]{
                    new NPCWalkInfo(false, targetWalkList)
                }
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, new object[]{ 
                    AdventureItemType.Kretes,
                    targetDoor.WalkSurfaceId,
                    false
                })
            )
        };

        // The cutscene is registered under the source door's CutsceneId, so each door needs its
        // own id.
        return new RootCutscene(sourceDoor.CutsceneId, cutsceneSet);
    }

    public virtual void Initialize() {
    }

    public virtual void FootstepsDisplacement() {
        // Default footstep offset of 10 on the z axis; subclasses override FootstepsDisplacement
        // to change it, and Start calls it before the rest of setup.
        FootstepsScript.SetFootstepValue(new Vector3(0f,0f, 10f));
    }

    /// <summary>
    /// Door cutscenes are only registered when the scene defines doors; idle tracking is switched
    /// on from here.
    /// </summary>
    public virtual void StartScene() {
        if (Doors.Length > 0) {
            CutsceneScript.AddCutscenes(CreateDoorCutscenes());
        }
        idleHero = true;
    }

    public virtual void EndScene() {
    }

    /// <summary>
    /// Reads the single value Write stores, the hero item at save time; FinalizeLoadGame uses it
    /// afterwards.
    /// </summary>
    public virtual void Load(GameBinaryReader reader) {
        loadingFadeTarget = (AdventureItemType)reader.ReadInt32();
    }

    public virtual void Write(GameBinaryWriter writer) {
        // With no current hero, None is stored, and a later load then switches the fade effect off
        // instead of following a character.
        if (ManagerScript.CurrentHero == null) {
            writer.Write((int)AdventureItemType.None);
        } else {
            writer.Write((int)ManagerScript.CurrentHero.Item);
        }
    }

    /// <summary>
    /// Runs after Load has filled loadingFadeTarget; it points the camera and fade effect at the
    /// saved hero and starts the fade one second later, then refreshes map visibility in both
    /// cases.
    /// </summary>
    public virtual void FinalizeLoadGame() {
        if (loadingFadeTarget == AdventureItemType.None) {
            if (FadeEffectScript != null) {
                FadeEffectScript.gameObject.SetActiveRecursively(false);
            }
        } else if (FadeEffectScript != null) {
            AdventureNPC target = ManagerScript.GetAdventureNPC(loadingFadeTarget);
            Cam2D.SetCameraFollowTarget(target.NPCObject.transform, true);
            FadeEffectScript.EnableFollow(target.NPCObject.GetComponentInChildren<SkinnedMeshRenderer>(), FadeType.FadeIn);
            // Invoke looks the method up by name, so renaming StartFade would silently stop the
            // delayed fade.
            Invoke("StartFade", 1f);
        }

        ManagerScript.UpdateMapVisiblity();
    }

    private void StartFade() {
        FadeEffectScript.FadeIn();
    }

    public virtual void PlayDefaultCantMix() {
        CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesCantMix);
    }

    /// <summary>
    /// Resets the idle timer and suspends idle tracking until UnlockScene runs.
    /// </summary>
    public virtual void LockScene() {
        elapsedIdleTime = 0f;
        idleHero = false;
    }

    public virtual void ResetIdle() {
        elapsedIdleTime = 0f;
    }

    public virtual void UnlockScene() {
        elapsedIdleTime = 0f;
        idleHero = true;
    }

    public virtual void PlayDefaultNoCanDo() {
        CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.KretesNoCanDo);
    }

    /// <summary>
    /// Returns the T component of each direct child of the named object, in child order; children
    /// without T give null entries, and a name that finds no object makes the transform access
    /// throw.
    /// </summary>
    public static T[] FillComponentArray<T> (string treeStart) where T : class {
        Transform nodesTree = GameObject.Find(treeStart).transform;
        T[] sceneObjects = new T[nodesTree.GetChildCount()];
        for (int i = 0; i < nodesTree.GetChildCount(); ++i) {
            T scriptComp = nodesTree.GetChild(i).GetComponent( typeof(T)) as T;
            sceneObjects[i] = scriptComp;
        }
        return sceneObjects;
    }

    /// <summary>
    /// Probes names built from the pattern with 0, 1, 2 and so on, stopping at the first name that
    /// finds no object; for "Nodes/N{0}" with N0, N1 and N3 present, only N0 and N1 are collected.
    /// Objects lacking T add null entries.
    /// </summary>
    public static T[] FillComponentArrayPattern<T>(string treePattern) where T : class {
        ArrayList objects = new ArrayList();
        int idx = 0;
        GameObject node = null;
        do {
            string nodeFolder = string.Format(treePattern, idx);
            node = GameObject.Find(nodeFolder);
            if (node != null) {
                objects.Add(node.GetComponent(typeof(T)) as T);
            }
            ++idx;
        } while (node != null);
        return (objects.ToArray(typeof(T)) as T[]);
    }

    private void CheckMultiTouch() { 
        
    }

    private void MultiTouchFunction(ObserverMultiTouch touch) {
    }

    /// <summary>
    /// When opening, the window is resized to the current screen with a 10-pixel margin on each
    /// side.
    /// </summary>
    public void ToggleGUI() {
        showGUI = !showGUI;
        if (showGUI) {
            winRect = new Rect(10, 10, Screen.width - 20, Screen.height - 20);
        }
    }

    /// <summary>
    /// The window is drawn only while toggled on and in developer mode; GUI.Window returns the
    /// dragged rectangle, which is stored for the next frame.
    /// </summary>
    void OnGUI() {
        if (!showGUI || !AdventureManager.IsDeveloper) {
            return;
        }
        winRect = GUI.Window(0, winRect, _OnGUIWindow, "Debug Console");
    }

	/// <summary>
	/// Routes the window callback to the virtual OnGUIWindow so subclasses can replace the window
	/// contents.
	/// </summary>
	void _OnGUIWindow(int windowID) {
		OnGUIWindow(windowID);
	}

    /// <summary>
    /// Advances logEnd first and writes the new entry there; when logEnd wraps around onto
    /// logStart, logStart moves forward one slot, dropping the oldest entry so the buffer never
    /// needs to grow.
    /// </summary>
    protected void HandleLog(string logString, string stackTrace, LogType type) {
        ++logEnd;
        if (logEnd == LogLength) {
            logEnd = 0;
        }

        if (logEnd == logStart) {
            ++logStart;
            if (logStart == LogLength) {
                logStart = 0;
            }
        }

        logging[logEnd].LogString = logString;
        logging[logEnd].StackTrace = stackTrace;
        logging[logEnd].Type = type;        
    }

    /// <summary>
    /// Subclass hook drawn inside the cheats tab, just before cheatsMessage is shown.
    /// </summary>
    public virtual void OnCheatsGUI() {
        
    }

    protected void GUIDrawItem(BaseAdventureItem item) {
        GUILayout.BeginHorizontal();

        // Flags are tested in the order Hero, NPC, Item, Task and the first match labels the row,
        // so an object flagged both NPC and Task shows as NPC.
        if ((item.ItemType & ObjectType.Hero) == ObjectType.Hero) {
            GUILayout.Label("HERO", GUILayout.Width(50));
        }else if ((item.ItemType & ObjectType.NPC) == ObjectType.NPC) {
            GUILayout.Label("NPC", GUILayout.Width(50));
        } else if ((item.ItemType & ObjectType.Item) == ObjectType.Item) {
            GUILayout.Label("ITEM", GUILayout.Width(50));
        } else if ((item.ItemType & ObjectType.Task) == ObjectType.Task) {
            GUILayout.Label("TASK", GUILayout.Width(50));
        } else {
            GUILayout.Label("??", GUILayout.Width(50));
        }
        
        GUILayout.Label(item.Item.ToString(), GUILayout.Width(200));
        GUILayout.Label(item.CurrentState.ToString(), GUILayout.Width(200));
        GUILayout.Label(item.ItemFlags.ToString(), GUILayout.Width(250));
        AdventureItem advItem = item as AdventureItem;
        if (advItem != null) {
            // Frame indices are joined with ", ", for example frames 3 and 7 show as "3, 7".
            if (advItem.UIFrames != null && advItem.UIFrames.Length > 0) {
                StringBuilder builder = new StringBuilder();
                for (int i = 0; i < advItem.UIFrames.Length; ++i) {
                    builder.Append(advItem.UIFrames[i]);
                    if (i != advItem.UIFrames.Length - 1) {
                        builder.Append(", ");
                    }
                }
                GUILayout.Label(builder.ToString(), GUILayout.Width(50));
            }
        }        
        GUILayout.EndHorizontal();
    }

    private string DefaultSlotName(int idx) {
        // Slot numbers map to a key label six higher, so slot 2 gives "Load unused 2 ( F8 )".
        return string.Format("Load unused {0} ( F{1} )", idx, idx + 6);
    }

    /// <summary>
    /// Reads the base64 save stored in PlayerPrefs under "slot{idx}" and decodes only its header:
    /// version, location and episode as three Int32 values.
    /// </summary>
    private void RefreshSaveGame(int idx) {
        String saveName = PlayerPrefs.GetString(string.Format("slot{0}", idx), null);
        
        if (String.IsNullOrEmpty(saveName)) {
            loadInfo[idx] = DefaultSlotName(idx);
            return;
        }

        try {
            byte[] data = Convert.FromBase64String(saveName);
            
            MemoryStream stream = new MemoryStream(data);
            GameBinaryReader reader = new GameBinaryReader(stream);
            int gameVersion = reader.ReadInt32();
            // A save from a different game version is treated as an empty slot and is not
            // described.
            if (gameVersion != AdventureManager.GameVersion) {
                loadInfo[idx] = DefaultSlotName(idx);
                return;
            }

            Location saveLocation = (Location)reader.ReadInt32();
            Episode saveEpisode = (Episode)reader.ReadInt32();
            reader.Close();

            loadInfo[idx] = string.Format("Load {0} ( F{1} ) {2} {3}", idx, idx + 6, saveLocation.ToString(), saveEpisode.ToString());
        } catch (Exception e) {
            Debug.LogWarning(e.ToString());
            loadInfo[idx] = DefaultSlotName(idx);
        }
    }

    /// <summary>
    /// Seven slots, matching the size of loadInfo.
    /// </summary>
    private void RefreshSaveGames() {
        for (int i = 0; i < 7; ++i) {
            RefreshSaveGame(i);
        }
    }

	public virtual void OnGUIWindow(int windowID) {
		GUILayout.BeginHorizontal();

        // Tab indices follow guiTabs: 0 loading, 1 scenes, 2 items, 3 console, 4 cheats.
        currentGUITab = GUILayout.SelectionGrid(currentGUITab, guiTabs, guiTabs.Length);


        GUILayout.EndHorizontal();

        GUILayout.Space(15);

        if (currentGUITab == 0) {
            GUILayout.BeginHorizontal();
            
            GUILayout.BeginVertical();
            if (GUILayout.Button("Save 0 ( F1 )")) {
                ManagerScript.SaveGame(0);
                // Labels are rebuilt after each save so the load column reflects the new slot
                // contents.
                RefreshSaveGames();
            }
            if (GUILayout.Button("Save 1 ( F2 )")) {
                ManagerScript.SaveGame(1);
                RefreshSaveGames();
            }
            if (GUILayout.Button("Save 2 ( F3 )")) {
                ManagerScript.SaveGame(2);
                RefreshSaveGames();
            }
            if (GUILayout.Button("Save 3 ( F4 )")) {
                ManagerScript.SaveGame(3);
                RefreshSaveGames();
            }
            if (GUILayout.Button("Save 4 ( F5 )")) {
                ManagerScript.SaveGame(4);
                RefreshSaveGames();
            }
            if (GUILayout.Button("Save 5")) {
                ManagerScript.SaveGame(5);
                RefreshSaveGames();
            }
            GUILayout.EndVertical();

            GUILayout.BeginVertical();
            if (GUILayout.Button(loadInfo[0])) {
                ManagerScript.LoadGame(0);
            }
            if (GUILayout.Button(loadInfo[1])) {
                ManagerScript.LoadGame(1);
            }
            if (GUILayout.Button(loadInfo[2])) {
                ManagerScript.LoadGame(2);
            }
            if (GUILayout.Button(loadInfo[3])) {
                ManagerScript.LoadGame(3);
            }
            if (GUILayout.Button(loadInfo[4])) {
                ManagerScript.LoadGame(4);
            }
            if (GUILayout.Button(loadInfo[5])) {
                ManagerScript.LoadGame(5);
            }
            GUILayout.EndVertical();
            
            GUILayout.BeginVertical();
            GUILayout.BeginHorizontal();
            
            if (GUILayout.Button("Reload scene")) {
                ManagerScript.SetLocation(SceneLocation);
            }

            if (GUILayout.Button("Assets")) {
                ManagerScript.LogUsedAssets();
            }
            GUILayout.EndHorizontal();

            if (GUILayout.Button("Refresh save games")) {
                RefreshSaveGames();
            }

            if (GUILayout.Button("Toggle speed")) {
                CutsceneScript.ToggleFastForward();
            }

            if (GameConfig.HiPolyModels) {
                if (GUILayout.Button("Set Low Poly")) {
                    // The model quality flag is only read when a location loads, so the current
                    // location is reloaded to apply it.
                    GameConfig.HiPolyModels = false;
                    ManagerScript.SetLocation(ManagerScript.CurrentLocation);
                }
            } else {
                if (GUILayout.Button("Set Hi Poly")) {
                    GameConfig.HiPolyModels = true;
                    ManagerScript.SetLocation(ManagerScript.CurrentLocation);
                }
            }

            if (lightObjects.Count > 0) {
                if (GUILayout.Button("LIGHTS ON")) {
                    ShowMessage("LIGHTS: ON");
                    for (int i = 0; i < lightObjects.Count; ++i) {
                        lightObjects[i].enabled = true;
                    }
                    lightObjects.Clear();
                }
            } else {
                if (GUILayout.Button("LIGHTS OFF")) {
                    ShowMessage("LIGHTS: OFF");
                    UnityEngine.Object[] lights = FindObjectsOfType(typeof(Light));
                    for (int i = 0; i < lights.Length; ++i) {
                        Light light = lights[i] as Light;
                        if (light != null) {
                            // Lights are matched by object name here, unlike Start, which checks
                            // the light type; every other light is switched off and remembered so
                            // it can be switched back on.
                            if (light.name != "Directional light") {
                                lightObjects.Add(light);
                                light.enabled = false;
                            }
                        }
                    }
                }
            }

            if (GUILayout.Button("Portrait")) {
                // Portrait mode sets both orthographic cameras to size 26 and then asks the UI,
                // tutorial and subtitle views to recalculate their placement for the new size.
                AdventureManager.Instance.CurrentScene.Cam2D.camera.orthographicSize = 26f;
                AdventureManager.Instance.CurrentScene.UICam.orthographicSize = 26f;

                AdventureManager.Instance.GameUI.ForceUpdate();
                if (TutorialView.Instance != null) {
                    TutorialView.Instance.RecalculatePlacement();
                }


                for (int i = 0; i < SubtitlesManager.Instance.Views.Length; ++i) {
                    SubtitlesManager.Instance.Views[i].RecalculatePlacementPortrait();
                }
            }

            GUILayout.EndVertical();
            GUILayout.EndHorizontal();
        }
        if (currentGUITab == 1) {
            GUILayout.BeginHorizontal();
            
            GUILayout.BeginVertical();
            if (GUILayout.Button("Piwnica 1")) {
                ManagerScript.SetLocation(Location.PiwnicaKretesa1);
            }
            if (GUILayout.Button("Piwnica 2")) {
                ManagerScript.SetLocation(Location.PiwnicaKretesa2);
            }
            if (GUILayout.Button("Wysypisko")) {
                ManagerScript.SetLocation(Location.Wysypisko);
            }
            if (GUILayout.Button("Wiezienie")) {
                ManagerScript.SetLocation(Location.Wiezienie);
            }
            if (GUILayout.Button("Przed siedziba burmistrza")) {
                ManagerScript.SetLocation(Location.PrzedSiedzibaBurmistrza);
            }
            if (GUILayout.Button("Rynek")) {
                ManagerScript.SetLocation(Location.Rynek);
            }
            if (GUILayout.Button("Farma")) {
                ManagerScript.SetLocation(Location.Farma);
            }
            if (GUILayout.Button("Siedziba burmistrza")) {
                ManagerScript.SetLocation(Location.SiedzibaBurmistrza);
            }
            GUILayout.Space(15);
            if (GUILayout.Button("Ruch oporu")) {
                ManagerScript.SetLocation(Location.RuchOporu);
            }
            GUILayout.EndVertical();

            GUILayout.BeginVertical();
            if (GUILayout.Button("Zsyp")) {
                ManagerScript.SetLocation(Location.Zsyp);
            }
            if (GUILayout.Button("Wioska")) {
                ManagerScript.SetLocation(Location.Wioska);
            }
            if (GUILayout.Button("Grota weza")) {
                ManagerScript.SetLocation(Location.GrotaWeza);
            }
            if (GUILayout.Button("Wnetrze weza")) {
                ManagerScript.SetLocation(Location.WnetrzeWeza);
            }
            GUILayout.EndVertical();

            GUILayout.BeginVertical();
            if (GUILayout.Button("Sklepienie")) {
                ManagerScript.SetLocation(Location.Sklepienie);
            }
            if (GUILayout.Button("Dno Jeziora")) {
                ManagerScript.SetLocation(Location.DnoJeziora);
            }
            GUILayout.Space(15);
            if (GUILayout.Button("Gniazdo szczurow")) {
                ManagerScript.SetLocation(Location.GniazdoSzczurow);
            }
            GUILayout.EndVertical();

            GUILayout.EndHorizontal();

            GUILayout.Space(15);

            GUILayout.BeginHorizontal();
            GUILayout.BeginVertical();
            if (GUILayout.Button("Sortownia")) {
                ManagerScript.SetLocation(Location.Sortownia);
            }
            if (GUILayout.Button("Lupa")) {
                ManagerScript.SetLocation(Location.Lupa);
            }
            GUILayout.EndVertical();
            GUILayout.EndHorizontal();
        }
        if (currentGUITab == 2) {
            GUILayout.BeginHorizontal();
            itemsGUISubTab = GUILayout.SelectionGrid(itemsGUISubTab, itemGUISubTabs, itemGUISubTabs.Length);
			GUILayout.EndHorizontal();

            Color defaultColor = GUI.color;
            scrollPos = GUILayout.BeginScrollView(scrollPos);

            for (int i = 0; i < ManagerScript.AdventureObjects.Length; ++i) {
                BaseAdventureItem advItem = ManagerScript.AdventureObjects[i];

                if (advItem == null) {
                    continue;
                }

                // Sub-tab 1 ("all") has no case and lets every non-null object through; inside
                // this switch, continue skips to the next object, while break only leaves the
                // switch and goes on to draw the row.
                switch(itemsGUISubTab) {
                    case 0:
                        if (Array.IndexOf(AdventureItems, advItem.Item) == -1) {
                            continue;
                        }
                        break;
                    case 2:
                        if ((advItem.ItemType & ObjectType.Task) != ObjectType.Task) {
                            continue;
                        }
                        break;
                    case 3:
                        if ((advItem.ItemType & ObjectType.NPC) != ObjectType.NPC) {
                            continue;
                        }
                        break;
                    case 4:
                        if ((advItem.ItemType & ObjectType.Item) != ObjectType.Item) {
                            continue;
                        }
                        break;
                }                

                GUIDrawItem(advItem);
            }

            GUILayout.EndScrollView();
            // Restored because drawing inside the scroll view can change the shared GUI color.
            GUI.color = defaultColor;
        }
        if (currentGUITab == 3) {
            Color defaultColor = GUI.color;
            scrollLogPos = GUILayout.BeginScrollView(scrollLogPos);

            // Walks from logStart towards logEnd, wrapping past LogLength when the write index has
            // come round, for example start 1020 and end 3 draws 1020 to 1023 and then 0 to 2.
            if (logEnd > logStart) {
                for (int i = logStart; i < logEnd; ++i) {
                    DrawMessageUI(i);
                }
            } else if (logStart != logEnd) {
                for (int i = logStart; i < LogLength; ++i) {
                    DrawMessageUI(i);
                }
                for (int i = 0; i < logEnd; ++i) {
                    DrawMessageUI(i);
                }
            }

            GUILayout.EndScrollView();
            GUI.color = defaultColor;
        }

        if (currentGUITab == 4) {
            OnCheatsGUI();
            if (!String.IsNullOrEmpty(cheatsMessage)) {
                GUILayout.Label(cheatsMessage);
            }
        }
	}	

    private void DrawMessageUI(int i) {
        // Colour follows the log type; types not listed keep whatever colour the previous row
        // left.
        switch (logging[i].Type) {
            case LogType.Error: GUI.color = Color.red; break;
            case LogType.Exception: GUI.color = Color.red; break;
            case LogType.Log: GUI.color = Color.cyan; break;
            case LogType.Warning: GUI.color = Color.magenta; break;
        }

        GUILayout.Label(logging[i].LogString);
    }

    /// <summary>
    /// Shows the selected cutscene's name and id, then moves the text horizontally so its right
    /// edge sits 10 pixels from the screen edge while its height stays the same.
    /// </summary>
    private void UpdateCutsceneText() {
        cutsceneText.text = cutsceneList[NextCutscene].Name + "( " + cutsceneList[NextCutscene].Id + " )";

        Rect screenRect = cutsceneText.GetScreenRect(UICam);
        Vector2 newOrigin = new Vector2(Screen.width - screenRect.width - 10, screenRect.yMin);
        // GUIText is placed in viewport coordinates, so the pixel origin is converted before it is
        // assigned.
        newOrigin = UICam.ScreenToViewportPoint(newOrigin);
        newOrigin.y = cutsceneText.transform.position.y;

        cutsceneText.transform.position = newOrigin;   
    }

    /// <summary>
    /// Collects every public static int field of the given type, constants included, as a name and
    /// id pair, leaving out ids listed in forbidden.
    /// </summary>
    private List<CutsceneInfo> GetCutsceneIdList(Type type, params int[] forbidden) {
        List<CutsceneInfo> result = new List<CutsceneInfo>();
        MemberInfo[] members = type.GetMembers(BindingFlags.Static | BindingFlags.Public);
        foreach (MemberInfo var in members) {
            if (var.MemberType == MemberTypes.Field) {
                FieldInfo field = (var as FieldInfo);
                if (field.FieldType == typeof(int)) {
                    int id = (int)field.GetValue(null);
                    if (Array.IndexOf(forbidden, id) == -1) {
                        result.Add(new CutsceneInfo(field.Name, id));
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Only runs in the editor with developer mode on; it creates the caption on the GUI layer near
    /// the top centre and restores the last chosen index for this location from PlayerPrefs,
    /// clamped to the list bounds.
    /// </summary>
    public void PrepareCutsceneTesting(Type type, params int[] forbidden) {
        if (!AdventureManager.IsDeveloper || !Application.isEditor) {
            return;
        }
        GameObject cutsceneGUI = new GameObject("cutsceneGUI");
        cutsceneGUI.layer = GameConfig.iGUILayer;
        cutsceneText = cutsceneGUI.AddComponent<GUIText>();
        cutsceneGUI.transform.position = new Vector3(0.5f, 0.985f, 0f);
        cutsceneList = GetCutsceneIdList(type, forbidden);
        NextCutscene = Mathf.Clamp(
            PlayerPrefs.GetInt(SceneLocation.ToString() + "_testCutscene", 0), 
            0, 
            cutsceneList.Count - 1
        );
        UpdateCutsceneText();
    }

    /// <summary>
    /// Idle time grows only while tracking is on and a hero exists; once it reaches idleTime the
    /// idle cutscene is requested only if the hero stands still and nothing else plays, otherwise
    /// the timer restarts from zero.
    /// </summary>
    public virtual void SceneUpdate() {        
        if (idleHero && ManagerScript.CurrentHero != null) {
            elapsedIdleTime += Time.deltaTime;
            if (elapsedIdleTime >= idleTime) {
                if (ManagerScript.CurrentHero.Searcher.CurrentState == CharacterState.Still
                    && !CutsceneScript.IsPlaying) {
                    CutsceneScript.PlayCutsceneOnce(GlobalCutscenes.HeroIdle);
                } else {
                    ResetIdle();
                }
            }
        }
    }

    /// <summary>
    /// Depends on PrepareCutsceneTesting having filled cutsceneList and cutsceneText. The bracket
    /// keys step through the list with wraparound and store the choice per location; Return plays
    /// the choice.
    /// </summary>
    protected void CutsceneTestUpdate() {
        if (Input.GetKeyDown(KeyCode.LeftBracket)) {
            --NextCutscene;
            if (NextCutscene < 0) {
                NextCutscene = cutsceneList.Count - 1;
            }
            UpdateCutsceneText();
            PlayerPrefs.SetInt(SceneLocation.ToString() + "_testCutscene", NextCutscene);
        }
        if (Input.GetKeyDown(KeyCode.RightBracket)) {
            ++NextCutscene;
            if (NextCutscene >= cutsceneList.Count) {
                NextCutscene = 0;
            }
            UpdateCutsceneText();
            PlayerPrefs.SetInt(SceneLocation.ToString() + "_testCutscene", NextCutscene);
        }

        if (Input.GetKeyDown(KeyCode.Return)) {
            // An unbreakable cutscene blocks the test; a breakable one is stopped first so the
            // chosen cutscene starts at once.
            if (CutsceneScript.CannotBreakCurrent) {
                return;
            }

            if (CutsceneScript.CanBreakCurrent) {
                CutsceneScript.StopCutscene();
            }
            CutsceneScript.PlayCutsceneOnce(cutsceneList[NextCutscene].Id);
        }
    }

    /// <summary>
    /// Creates the HUD text on first use; messages accumulate on separate lines and each call
    /// restarts the two-second timer, so the text hides two seconds after the most recent message.
    /// </summary>
    public void ShowMessage(string message) {
        if (hudGUI == null) {
            GameObject hudGUIObject = new GameObject("hudUI");
            hudGUI = hudGUIObject.AddComponent<GUIText>();
            hudGUIObject.transform.position = new Vector3(0.1f, 0.9f, 0f);
        }

        if (!String.IsNullOrEmpty(hudMessage)) {
            hudMessage += "\n";
        }

        hudMessage += message;
        hudGUI.text = hudMessage;
        hudGUI.enabled = true;
        CancelInvoke("HideHUD");
        Invoke("HideHUD", 2f);
    }

    /// <summary>
    /// Clears the accumulated text so the next ShowMessage starts a fresh block.
    /// </summary>
    private void HideHUD() {
        hudGUI.enabled = false;
        hudMessage = String.Empty;
    }

    void Update() {
        // Idle tracking runs in every build; everything after the developer check is debugging
        // input.
        SceneUpdate();

        if (!AdventureManager.IsDeveloper) {
            return;
        }
        if (Input.GetKeyDown(KeyCode.Alpha5)) {
            ManagerScript.TogglePause();
        }
        if (Input.GetKeyDown(KeyCode.BackQuote) || Input.GetKeyDown(KeyCode.World0)) {
        // This return leaves Update entirely, so without the web developer flag the key also skips
        // the network keys and asset logging below.
        if (!AdventureManager.IsDeveloperWeb)
                return;

            AdventureManager.Instance.CurrentScene.ToggleGUI();
        }


        if (Input.GetKeyDown(KeyCode.F1))
        {
            Load("tester001@saves.example", "TEST_PASSWORD");
        }
        if (Input.GetKeyDown(KeyCode.F2))
        {
                Load("tester002@saves.example", "TEST_PASSWORD");
        }
        if (Input.GetKeyDown(KeyCode.F3))
        {
                Load("tester003@saves.example", "TEST_PASSWORD");
        }
        if (Input.GetKeyDown(KeyCode.F4))
        {
                Load("tester004@saves.example", "TEST_PASSWORD");
        }
        if (Input.GetKeyDown(KeyCode.F5))
        {
                Load("tester005@saves.example", "TEST_PASSWORD");
        }
        if (Input.GetKeyDown(KeyCode.F6))
        {
                Load("tester006@saves.example", "TEST_PASSWORD");
            }


        // Network saves and the asset log shortcut need the web developer flag; the network loads
        // above only need developer mode.
        if (!AdventureManager.IsDeveloperWeb)
            return;


        if (Input.GetKeyDown(KeyCode.F7))
        {
            Save("tester001@saves.example", "TEST_PASSWORD");
        }
        if (Input.GetKeyDown(KeyCode.F8))
        {
            Save("tester002@saves.example", "TEST_PASSWORD");
        }
        if (Input.GetKeyDown(KeyCode.F9))
        {
            Save("tester003@saves.example", "TEST_PASSWORD");
        }
        if (Input.GetKeyDown(KeyCode.F10))
        {
            Save("tester004@saves.example", "TEST_PASSWORD");
        }
        if (Input.GetKeyDown(KeyCode.F11))
        {
            Save("tester005@saves.example", "TEST_PASSWORD");
        }
        if (Input.GetKeyDown(KeyCode.F12))
        {
            Save("tester006@saves.example", "TEST_PASSWORD");
        }


        // Besides the R key, touching with three or more fingers also logs the assets in use.
        if (Input.GetKeyDown(KeyCode.R) || Input.touchCount >= 3) {
            ManagerScript.LogUsedAssets();
        }
    }

    /// <summary>
    /// Separate from the virtual Load(GameBinaryReader); it clears the previous answer and sets the
    /// login fields on the manager before starting its coroutine by name, so the values are in
    /// place when the coroutine begins.
    /// </summary>
    void Load(string netLogin, string netPass)
    {
        AdventureManager.Instance.answerString = null;
        AdventureManager.Instance.NameWebSave = netLogin;
        AdventureManager.Instance.PassWebSave = netPass;
        AdventureManager.Instance.StartCoroutine("loadNetSave");
    }

    /// <summary>
    /// Mirrors the network Load above but starts the "saveNetSave" coroutine.
    /// </summary>
    void Save(string netLogin, string netPass)
    {
        AdventureManager.Instance.answerString = null;
        AdventureManager.Instance.NameWebSave = netLogin;
        AdventureManager.Instance.PassWebSave = netPass;
        AdventureManager.Instance.StartCoroutine("saveNetSave");
    }
}

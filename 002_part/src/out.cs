public class SubtitlesManager : UnityEngine.MonoBehaviour {
    private static SubtitlesManager instance;
    protected bool initialized;
    protected bool isHint;
    protected System.Collections.Generic.Dictionary<int, Subtitle> subtitles;
    public SubtitleView[] Views;
    public string[] AssetNames;
    [System.NonSerialized]
    public SubtitlesAsset[] Assets;
    [System.NonSerialized]
    public HintUI hintScript;
    public bool ShowSubtitles = true;
    public SubtitlesManager() {
    }
    /// <summary>
    /// This is the dictionary key for the single reusable hint line. It is a negative number, which
    /// is presumably meant to keep it apart from sound event ids.
    /// </summary>
    public static readonly int HintSubtitle = -666;
    public static SubtitlesManager Instance {
        get {
            if (instance == null) {
                // The manager is found lazily on first access and initialized once. If none is in
                // the scene this returns null, and every static helper then does nothing.
                instance = UnityEngine.Object.FindObjectOfType(typeof(SubtitlesManager)) as SubtitlesManager;
                if (instance == null) {
                    if (UnityEngine.Debug.isDebugBuild) {
                        UnityEngine.Debug.LogWarning("Could not locate an SubtitlesManager object. You have to have exactly one SubtitlesManager in the scene.");
                    }
                } else {
                    instance.Initialize();
                }
            }
            return instance;
        }
    }
    /// <summary>
    /// Drops the cached scene object so the next scene's manager is looked up again. This must be
    /// called on scene change or a destroyed object stays cached.
    /// </summary>
    public static void LeaveLocation() {
        instance = null;
    }
    public System.Collections.Generic.Dictionary<int, Subtitle> Subtitles {
        get {
            return subtitles;
        }
    }
    public SubtitleView AmbientView {
        get {
            return Views[1];
        }
    }
    public SubtitleView NormalView {
        get {
            return Views[0];
        }
    }
    public void ClearSubtitles() {
        subtitles.Clear();
    }
    protected void Initialize() {
        if (!initialized) {
            initialized = true;
            isHint = false;
            subtitles = new System.Collections.Generic.Dictionary<int, Subtitle>(50);
            for (int i = 0; i < Views.Length; i++) {
                Views[i].Initialize(this);
            }
            hintScript = UnityEngine.Object.FindObjectOfType(typeof(HintUI)) as HintUI;
        }
    }
    public static float ShowSubtitle(int soundEventName) {
        SubtitlesManager manager = Instance;
        if (manager != null) {
            // While a hint is on screen, normal subtitles are suppressed and report zero length.
            // The flag is cleared only by HideHintSubtitle.
            if (manager.isHint) {
                return 0f;
            }
            // Picks up a change to the player's subtitle setting here instead of through a
            // callback. Turning subtitles off also clears anything already on screen.
            if (manager.ShowSubtitles != GameConfig.ShowSubtitles) {
                manager.ShowSubtitles = GameConfig.ShowSubtitles;
                if (!manager.ShowSubtitles) {
                    ForceHideAllSubtitles();
                }
            }
            if (!manager.ShowSubtitles) {
                return 0f;
            }
            return manager.ShowSubtitleFromEventName(soundEventName);
        }
        return 0f;
    }
    public static float ShowSubtitleHint(int soundEventName) {
        SubtitlesManager manager = Instance;
        if (manager != null) {
            // Hints set the flag and skip the ShowSubtitles check, so a hint shows even when the
            // player has turned subtitles off.
            manager.isHint = true;
            return manager.ShowSubtitleFromEventName(soundEventName);
        }
        return 0f;
    }
    public static void HideSubtitle(int soundEventId) {
        SubtitlesManager manager = Instance;
        if (manager != null) {
            manager.HideSubtitleFromEventName(soundEventId);
        }
    }
    public float ShowSubtitleFromEventName(int soundEventName) {
        Subtitle subtitle = null;
        if (!subtitles.TryGetValue(soundEventName, out subtitle)) {
            return 0f;
        }
        // ViewType indexes Views directly. It must be 0 (normal) or 1 (ambient), or the array
        // access throws.
        return Views[subtitle.ViewType].ShowSubtitleFromSoundEvent(soundEventName, subtitle);
    }
    public Subtitle GetSubtitleFromEventName(int soundEventName) {
        Subtitle subtitle = null;
        subtitles.TryGetValue(soundEventName, out subtitle);
        return subtitle;
    }
    public void HideSubtitleFromEventName() {
    }
    public void HideSubtitleFromEventName(int soundEventName) {
        Subtitle subtitle = null;
        if (!subtitles.TryGetValue(soundEventName, out subtitle)) {
            return;
        }
        Views[subtitle.ViewType].HideSubtitle(subtitle);
    }
    public void HideDefault() {
        Views[0].ForceHideSubtitle();
    }
    public static void ForceHideAllSubtitles() {
        // Uses the field instead of Instance, so hiding never triggers a scene search or
        // initialization.
        if (instance != null) {
            instance.ForceHideSubtitles();
        }
    }
    public void ForceHideSubtitles() {
        Views[0].ForceHideSubtitle();
        Views[1].ForceHideSubtitle();
    }
    public void LoadSubtitlesFromSound() {
        LoadSubtitlesFromSound(null);
    }
    public void LoadSubtitlesFromSound(string soundPath) {
        // Reloading empties the whole dictionary, including the hint entry. GetHintSubtitle
        // creates that entry again on next use.
        Subtitles.Clear();
        Assets = new SubtitlesAsset[AssetNames.Length];
        for (int i = 0; i < AssetNames.Length; i++) {
            Assets[i] = AdventureManager.Instance.LoadSubtitles(AssetNames[i]);
            if (Assets[i] == null) {
                // A missing asset aborts the load part way through. Entries from earlier assets
                // stay in the dictionary.
                throw new UnityEngine.UnityException("Cannot load subtitle asset " + AssetNames[i]);
            }
            foreach (Subtitle subtitle in Assets[i].Subtitles) {
                // Lines with no avatar fall back to this default avatar.
                if (subtitle.AvatarId == SubtitleAvatarType.unknown) {
                    subtitle.AvatarId = SubtitleAvatarType.wiezien;
                }
                // Dictionary.Add throws on a duplicate SoundId, whether it comes from the same
                // asset or from two assets. Sound ids must be unique across all AssetNames.
                Subtitles.Add(subtitle.SoundId, subtitle);
            }
        }
    }
    public static void ShowHintSubtitle(string message) {
        SubtitlesManager manager = Instance;
        if (manager != null) {
            Subtitle hint = manager.GetHintSubtitle();
            hint.Message = message;
            ShowSubtitleHint(HintSubtitle);
        }
    }
    public static void HideHintSubtitle() {
        if (instance != null) {
            instance.isHint = false;
        }
        HideSubtitle(HintSubtitle);
    }
    public Subtitle GetHintSubtitle() {
        Subtitle hint = null;
        if (Subtitles.TryGetValue(HintSubtitle, out hint)) {
            return hint;
        }
        // The hint line is created lazily with a placeholder message and a 10 second length.
        // ShowHintSubtitle overwrites the message before each display.
        hint = new Subtitle(HintSubtitle, SubtitleAvatarType.hint, "Hint!", 10f, SubtitleFlags.Default);
        Subtitles.Add(HintSubtitle, hint);
        return hint;
    }
}
public class TutorialView : UnityEngine.MonoBehaviour {
    private SubtitlesManager subtitlesManager;
    public SubtitleViewType subtitleType;
    [System.NonSerialized]
    public UnityEngine.GUISkin tutorialSkin;
    public UnityEngine.Rect MainSubs;
    public UnityEngine.GameObject subtitleUI;
    private int CurrentSoundEvent;
    public UnityEngine.Transform TopLeft;
    public UnityEngine.Transform BottomRight;
    public UnityEngine.Transform CentrumTr;
    protected Subtitle currentSubtitle;
    protected int currentSubtitleEventName;
    protected Subtitle secondSubtitle;
    protected int secondSubtitleEventName;
    protected UnityEngine.Rect subtitlePlacement;
    protected UnityEngine.Rect scrollPlacement;
    protected SubtitleState state;
    private Animate.SequenceKeyFrame tutekStart;
    private Animate.SequenceKeyFrame tutekEnd;
    private UnityEngine.Vector2 scaleGUI;
    public UnityEngine.Vector2 centrum;
    private int subtitleTextSize;
    protected bool initialized;
    public float scrollSpeed = 250f;
    public float ScrollY = 195f;
    public float SubtitlesHideDelay = 1f;
    private float baseFontSize = 20f;
    protected UnityEngine.Vector2 scrollPosition = UnityEngine.Vector2.zero;
    protected UnityEngine.Vector2 targetScroll = UnityEngine.Vector2.zero;
    /// <summary>
    /// The closed scale is tiny but not zero. It keeps the box hidden without a degenerate zero
    /// scale.
    /// </summary>
    private UnityEngine.Vector3 scaleStart = new UnityEngine.Vector3(0.00001f, 0.00001f, 1f);
    public TutorialView() {
    }
    private static TutorialView instance = null;
    public event TutorialEventHandler Finished;
    public static TutorialView Instance {
        get {
            if (instance == null) {
                instance = UnityEngine.Object.FindObjectOfType(typeof(TutorialView)) as TutorialView;
                if (instance == null) {
                    if (UnityEngine.Debug.isDebugBuild) {
                        UnityEngine.Debug.Log("Could not locate an TutorialView object.");
                    }
                } else {
                    instance.Initialize();
                }
            }
            return instance;
        }
    }
    public static void LeaveLocation() {
        instance = null;
    }
    public bool IsVisible {
        get {
            // The box counts as visible whenever a current line is set, even while it is still
            // closing.
            return !(currentSubtitle == null);
        }
    }
    public Subtitle CurrentSubtitle {
        get {
            return currentSubtitle;
        }
    }
    public SubtitleState State {
        get {
            return state;
        }
    }
    public bool Initialized {
        get {
            return initialized;
        }
    }
    /// <summary>
    /// This reports false when the manager was never found.
    /// </summary>
    public bool ShowSubtitles {
        get {
            if (subtitlesManager == null) {
                return false;
            }
            return subtitlesManager.ShowSubtitles;
        }
    }
    public void RecalculatePlacement() {
        if (instance == null) {
            return;
        }
        UnityEngine.Camera uiCamera = AdventureManager.Instance.CurrentScene.UICam;
        UnityEngine.Vector3 topLeft = uiCamera.WorldToScreenPoint(TopLeft.position);
        UnityEngine.Vector3 bottomRight = uiCamera.WorldToScreenPoint(BottomRight.position);
        // WorldToScreenPoint measures y from the bottom, while GUI rectangles measure from the
        // top. Both corners are flipped before the rect is built.
        topLeft.y = UnityEngine.Screen.height - topLeft.y;
        bottomRight.y = UnityEngine.Screen.height - bottomRight.y;
        UnityEngine.Rect placement = new UnityEngine.Rect(topLeft.x, topLeft.y, bottomRight.x - topLeft.x, bottomRight.y - topLeft.y);
        // Scrolling by one box height plus a 5 pixel margin moves the first line fully out of
        // view.
        ScrollY = placement.height + 5f;
        subtitlePlacement = placement;
        scrollPlacement = placement;
        // The font is scaled against a 768 pixel reference height. For example, at 1080 pixels 20
        // * 1080 / 768 = 28.125, which floors to 28.
        subtitleTextSize = UnityEngine.Mathf.FloorToInt(baseFontSize * UnityEngine.Screen.height / 768f);
        tutorialSkin.label.fontSize = subtitleTextSize;
    }
    public void Initialize() {
        if (!initialized) {
            // Without a UI object the view cannot work. The cached instance is cleared so a later
            // access searches again.
            if (subtitleUI == null) {
                instance = null;
                return;
            }
            subtitlesManager = SubtitlesManager.Instance;
            initialized = true;
            tutorialSkin = AdventureManager.Instance.LoadSubtitlesSkin();
            centrum = UnityEngine.Vector2.zero;
            centrum.x = UnityEngine.Camera.mainCamera.WorldToScreenPoint(CentrumTr.position).x;
            centrum.y = UnityEngine.Camera.mainCamera.WorldToScreenPoint(CentrumTr.position).y;
            UnityEngine.Rect placement = MainSubs;
            subtitlePlacement = placement;
            scrollPlacement = placement;
            // The placement is recomputed after a short delay, presumably so the UI camera and
            // anchors are in place. Until then the MainSubs rect is used.
            Invoke("RecalculatePlacement", 0.2f);
            tutekStart = new Animate.SequenceKeyFrame(0, new Animate.IAnimateKeyFrame[] {
                new Animate.SimultaneousKeyFrame(1, new Animate.IAnimateKeyFrame[] {
                    new Animate.ScaleToLocalX(2, subtitleUI.transform, 1f, 1f, Ease.EaseOutElastic),
                    new Animate.ScaleToLocalY(3, subtitleUI.transform, 1f, 1f, Ease.EaseOutElastic)
                })
            });
            tutekEnd = new Animate.SequenceKeyFrame(10, new Animate.IAnimateKeyFrame[] {
                new Animate.SimultaneousKeyFrame(11, new Animate.IAnimateKeyFrame[] {
                    new Animate.ScaleToLocalX(12, subtitleUI.transform, scaleStart.x, 0.3f, Ease.Linear),
                    new Animate.ScaleToLocalY(13, subtitleUI.transform, scaleStart.y, 0.3f, Ease.Linear)
                })
            });
            // The box starts collapsed and inactive. The show path makes it active and plays the
            // opening animation.
            subtitleUI.transform.localScale = scaleStart;
            subtitleUI.SetActiveRecursively(false);
        }
    }
    /// <summary>
    /// Returns the voice line length in seconds, or -1 if subtitles are off, the sound event is
    /// unknown or it has no subtitle line.
    /// </summary>
    public float ShowSubtitleFromSoundEvent(int soundEvent) {
        if (!GameConfig.ShowSubtitles) {
            return -1f;
        }
        if (SoundSystem.Instance.FindEvent(soundEvent) == null) {
            return -1f;
        }
        RecalculatePlacement();
        CurrentSoundEvent = soundEvent;
        Subtitle subtitle = subtitlesManager.GetSubtitleFromEventName(CurrentSoundEvent);
        if (subtitle == null) {
            return -1f;
        }
        subtitlesManager.HideDefault();
        subtitleUI.SetActiveRecursively(true);
        float length = SoundSystem.Instance.FindEvent(CurrentSoundEvent).Length;
        SoundSystem.Instance.PlayEventOnce(CurrentSoundEvent);
        // The line replaces the current one when the box is empty, when the game is paused or when
        // no second line is queued. Otherwise the older second line moves up and the new one
        // becomes the second.
        if (currentSubtitle == null || AdventureManager.Instance.IsPaused) {
            currentSubtitle = subtitle;
            currentSubtitleEventName = CurrentSoundEvent;
        } else if (secondSubtitle == null) {
            currentSubtitle = subtitle;
            currentSubtitleEventName = CurrentSoundEvent;
        } else {
            currentSubtitle = secondSubtitle;
            currentSubtitleEventName = secondSubtitleEventName;
            secondSubtitle = subtitle;
            secondSubtitleEventName = soundEvent;
        }
        // With two lines the box scrolls up by ScrollY to bring the second line into view. With
        // one line the scroll is reset to the top.
        if (secondSubtitle != null) {
            state = SubtitleState.ScrollingUp;
            scrollPosition = UnityEngine.Vector2.zero;
            targetScroll = new UnityEngine.Vector2(0f, ScrollY);
        } else {
            scrollPosition = UnityEngine.Vector2.zero;
            state = SubtitleState.OneSubtitle;
        }
        // scaleGUI mirrors the transform scale as of the last OnGUI. Below half scale the box
        // counts as closed or closing, so the opening animation is started again.
        if (scaleGUI.x < 0.5f) {
            Animate.Instance.StartKeyFrame(tutekStart);
        }
        return length;
    }
    /// <summary>
    /// This is the same as ShowSubtitleFromSoundEvent, except that the sound is not played here and
    /// placement is not recomputed.
    /// </summary>
    public float ShowSubtitleCutscene(int soundEvent) {
        if (SoundSystem.Instance.FindEvent(soundEvent) == null) {
            return -1f;
        }
        if (!GameConfig.ShowSubtitles) {
            return -1f;
        }
        CurrentSoundEvent = soundEvent;
        Subtitle subtitle = subtitlesManager.GetSubtitleFromEventName(CurrentSoundEvent);
        if (subtitle == null) {
            return -1f;
        }
        subtitlesManager.HideDefault();
        subtitleUI.SetActiveRecursively(true);
        float length = SoundSystem.Instance.FindEvent(CurrentSoundEvent).Length;
        if (currentSubtitle == null) {
            currentSubtitle = subtitle;
            currentSubtitleEventName = CurrentSoundEvent;
        } else if (secondSubtitle == null) {
            currentSubtitle = subtitle;
            currentSubtitleEventName = CurrentSoundEvent;
        } else {
            currentSubtitle = secondSubtitle;
            currentSubtitleEventName = secondSubtitleEventName;
            secondSubtitle = subtitle;
            secondSubtitleEventName = soundEvent;
        }
        if (secondSubtitle != null) {
            state = SubtitleState.ScrollingUp;
            scrollPosition = UnityEngine.Vector2.zero;
            targetScroll = new UnityEngine.Vector2(0f, ScrollY);
        } else {
            scrollPosition = UnityEngine.Vector2.zero;
            state = SubtitleState.OneSubtitle;
        }
        if (scaleGUI.x < 0.5f) {
            Animate.Instance.StartKeyFrame(tutekStart);
        }
        // Any listeners on Finished are dropped, so earlier subscribers are not told when this
        // cutscene line closes.
        Finished = null;
        return length;
    }
    public void HideSubtitle() {
        HideSubtitle(true);
    }
    public void HideSubtitle(float waitTime) {
        StartCoroutine("HideSubtitleNow", waitTime);
    }
    private System.Collections.IEnumerator HideSubtitleNow(float waitTime) {
        // WaitForSeconds runs on scaled time. Polling realtimeSinceStartup keeps the wait in real
        // seconds, whatever the timeScale is.
        float endTime = UnityEngine.Time.realtimeSinceStartup + waitTime;
        while (UnityEngine.Time.realtimeSinceStartup < endTime) {
            yield return null;
        }
        HideSubtitle(true);
    }
    public void HideSubtitle(Subtitle sub) {
        // The check compares references, not event ids. A Subtitle that is equal in content but is
        // a different object does not hide the box.
        if (!object.ReferenceEquals(currentSubtitle, sub) && !object.ReferenceEquals(secondSubtitle, sub)) {
            return;
        }
        HideSubtitle(true);
    }
    /// <summary>
    /// Hides immediately, with no closing animation and without raising Finished.
    /// </summary>
    public void ForceHideSubtitle() {
        subtitleUI.SetActiveRecursively(false);
        currentSubtitle = null;
        secondSubtitle = null;
        currentSubtitleEventName = -1;
        secondSubtitleEventName = -1;
    }
    /// <summary>
    /// The withBkg flag is ignored. The closing always stops the voice line and plays the shrink
    /// animation.
    /// </summary>
    public void HideSubtitle(bool withBkg) {
        if (SoundSystem.Instance.IsPlaying(CurrentSoundEvent)) {
            SoundSystem.Instance.StopEvent(CurrentSoundEvent);
        }
        // The handler is subscribed before the animation starts, so its completion cannot be
        // missed. It reacts to the first Finished event Animate raises after this, whichever
        // animation raised it.
        Animate.Instance.Finished += new AnimateEventHandler(Instance_Finished);
        Animate.Instance.StartKeyFrame(tutekEnd);
    }
    private void Instance_Finished(int id) {
        // Removing a new delegate works because delegate equality compares target and method. This
        // makes the handler one-shot.
        Animate.Instance.Finished -= new AnimateEventHandler(Instance_Finished);
        subtitleUI.SetActiveRecursively(false);
        currentSubtitle = null;
        secondSubtitle = null;
        currentSubtitleEventName = -1;
        secondSubtitleEventName = -1;
        // The state is cleared before listeners run, so a listener may show a new line at once.
        if (Finished != null) {
            Finished(id);
        }
    }
    private void OnGUI() {
        if (!IsVisible || !GameConfig.ShowSubtitles) {
            return;
        }
        // The GUI is scaled from the transform's scale around the screen point of CentrumTr. This
        // lets the elastic scale animation drive the drawn text.
        scaleGUI.x = transform.localScale.x;
        scaleGUI.y = transform.localScale.y;
        UnityEngine.GUIUtility.ScaleAroundPivot(scaleGUI, centrum);
        tutorialSkin.label.fontSize = subtitleTextSize;
        UnityEngine.GUI.skin = tutorialSkin;
        UnityEngine.GUILayout.BeginArea(scrollPlacement);
        // The returned scroll position is ignored. Only scrollPosition set in code decides what is
        // visible.
        UnityEngine.GUILayout.BeginScrollView(scrollPosition, false, false);
        UnityEngine.GUILayout.BeginHorizontal();
        UnityEngine.GUILayout.BeginVertical();
        UnityEngine.GUILayout.Space(10f);
        UnityEngine.GUILayout.Label(currentSubtitle.Message);
        UnityEngine.GUILayout.EndVertical();
        UnityEngine.GUILayout.EndHorizontal();
        if (secondSubtitle != null) {
            UnityEngine.GUILayout.BeginHorizontal();
            UnityEngine.GUILayout.BeginVertical();
            UnityEngine.GUILayout.Label(secondSubtitle.Message);
            UnityEngine.GUILayout.EndVertical();
            UnityEngine.GUILayout.EndHorizontal();
        }
        UnityEngine.GUILayout.EndScrollView();
        UnityEngine.GUILayout.EndArea();
    }
}
[AdventureItemAttribute(AdventureItemType.E2_AudiencjaTask)]
public class E2_AudiencjaTask : AdventureTask {
    /// <summary>
    /// The arguments are the task's speech event, a number passed to the base task and the item
    /// type used for registration and saving.
    /// </summary>
    public E2_AudiencjaTask() : base(SoundSystemEvents.TasksSpeech.Tasks.task_06, 1, AdventureItemType.E2_AudiencjaTask) {
    }
    /// <summary>
    /// This constructor is used when loading a save. Write only adds the base task data, so both
    /// stay symmetric.
    /// </summary>
    public E2_AudiencjaTask(GameBinaryReader reader) : base(reader) {
    }
    public override void Write(GameBinaryWriter writer) {
        base.Write(writer);
    }
    /// <summary>
    /// A task can only be started before it is spawned and only be finished while it is in
    /// progress. Any other trigger order is not accepted by these transitions.
    /// </summary>
    [Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_AudiencjaTask_Start, AdventureState.TaskInProgress)]
    [Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_AudiencjaTask_Done, AdventureState.TaskFinished)]
    public void AvailableTrasitions(StateEventArgs args) {
        _EnterTaskInProgress(args);
    }
    [Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
    public void EnterLocation(Location location) {
    }
    [Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
    public void LeaveLocation(Location location) {
        // The per-scene script references are dropped on leaving, so no object from the unloaded
        // scene is kept.
        ManagerScript = null;
        CutsceneScript = null;
    }
}
[AdventureItemAttribute(AdventureItemType.E2_FarmaTask)]
public class E2_FarmaTask : AdventureTask {
    public E2_FarmaTask() : base(SoundSystemEvents.TasksSpeech.Tasks.task_16, 2, AdventureItemType.E2_FarmaTask) {
    }
    public E2_FarmaTask(GameBinaryReader reader) : base(reader) {
    }
    public override void Write(GameBinaryWriter writer) {
        base.Write(writer);
    }
    [Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_FarmaTask_Start, AdventureState.TaskInProgress)]
    [Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_FarmaTask_Done, AdventureState.TaskFinished)]
    public void AvailableTrasitions(StateEventArgs args) {
        _EnterTaskInProgress(args);
    }
    [Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
    public void EnterLocation(Location location) {
    }
    [Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
    public void LeaveLocation(Location location) {
        ManagerScript = null;
        CutsceneScript = null;
    }
}
[AdventureItemAttribute(AdventureItemType.E2_FormularzKitTask)]
public class E2_FormularzKitTask : AdventureTask {
    public E2_FormularzKitTask() : base(SoundSystemEvents.TasksSpeech.Tasks.task_08, 3, AdventureItemType.E2_FormularzKitTask) {
    }
    public E2_FormularzKitTask(GameBinaryReader reader) : base(reader) {
    }
    public override void Write(GameBinaryWriter writer) {
        base.Write(writer);
    }
    [Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_FormularzKitTask_Start, AdventureState.TaskInProgress)]
    [Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_FormularzKitTask_Done, AdventureState.TaskFinished)]
    public void AvailableTrasitions(StateEventArgs args) {
        _EnterTaskInProgress(args);
    }
    [Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
    public void EnterLocation(Location location) {
    }
    [Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
    public void LeaveLocation(Location location) {
        ManagerScript = null;
        CutsceneScript = null;
    }
}
[AdventureItemAttribute(AdventureItemType.E2_FotaBurmistrza)]
public class E2_FotaBurmistrza : AdventureTask {
    public E2_FotaBurmistrza() : base(SoundSystemEvents.TasksSpeech.Tasks.task_18, 3, AdventureItemType.E2_FotaBurmistrza) {
    }
    public E2_FotaBurmistrza(GameBinaryReader reader) : base(reader) {
    }
    public override void Write(GameBinaryWriter writer) {
        base.Write(writer);
    }
    [Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_FotaBurmistrza_Start, AdventureState.TaskInProgress)]
    [Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_FotaBurmistrza_Done, AdventureState.TaskFinished)]
    public void AvailableTrasitions(StateEventArgs args) {
        _EnterTaskInProgress(args);
    }
    [Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
    public void EnterLocation(Location location) {
    }
    [Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
    public void LeaveLocation(Location location) {
        ManagerScript = null;
        CutsceneScript = null;
    }
}
[AdventureItemAttribute(AdventureItemType.E2_GdzieReksioTask)]
public class E2_GdzieReksioTask : AdventureTask {
    public E2_GdzieReksioTask() : base(SoundSystemEvents.TasksSpeech.Tasks.task_03, 3, AdventureItemType.E2_GdzieReksioTask) {
    }
    public E2_GdzieReksioTask(GameBinaryReader reader) : base(reader) {
    }
    public override void Write(GameBinaryWriter writer) {
        base.Write(writer);
    }
    [Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_GdzieReksioTask_Done, AdventureState.TaskFinished)]
    [Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_GdzieReksioTask_Start, AdventureState.TaskInProgress)]
    public void AvailableTrasitions(StateEventArgs args) {
        _EnterTaskInProgress(args);
    }
    [Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
    public void EnterLocation(Location location) {
    }
    [Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
    public void LeaveLocation(Location location) {
        ManagerScript = null;
        CutsceneScript = null;
    }
}
[AdventureItemAttribute(AdventureItemType.E2_GdzieWiezienieTask)]
public class E2_GdzieWiezienieTask : AdventureTask {
    public E2_GdzieWiezienieTask() : base(SoundSystemEvents.TasksSpeech.Tasks.task_05, 1, AdventureItemType.E2_GdzieWiezienieTask) {
    }
    public E2_GdzieWiezienieTask(GameBinaryReader reader) : base(reader) {
    }
    public override void Write(GameBinaryWriter writer) {
        base.Write(writer);
    }
    [Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_GdzieWiezienieTask_Done, AdventureState.TaskFinished)]
    [Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_GdzieWiezienieTask_Start, AdventureState.TaskInProgress)]
    public void AvailableTrasitions(StateEventArgs args) {
        _EnterTaskInProgress(args);
    }
    [Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
    public void EnterLocation(Location location) {
    }
    [Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
    public void LeaveLocation(Location location) {
        ManagerScript = null;
        CutsceneScript = null;
    }
}
[AdventureItemAttribute(AdventureItemType.E2_HaczykTask)]
public class E2_HaczykTask : AdventureTask {
    public E2_HaczykTask() : base(SoundSystemEvents.TasksSpeech.Tasks.task_01, 3, AdventureItemType.E2_HaczykTask) {
    }
    public E2_HaczykTask(GameBinaryReader reader) : base(reader) {
    }
    public override void Write(GameBinaryWriter writer) {
        base.Write(writer);
    }
    [Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_HaczykTask_Done, AdventureState.TaskFinished)]
    [Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_HaczykTask_Start, AdventureState.TaskInProgress)]
    public void AvailableTrasitions(StateEventArgs args) {
        _EnterTaskInProgress(args);
    }
    [Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
    public void EnterLocation(Location location) {
        // Setup runs only when the player enters the location this task belongs to.
        if (location == ItemLocation) {
            InitTask();
        }
    }
    private void InitTask() {
    }
    [Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
    public void LeaveLocation(Location location) {
        ManagerScript = null;
        CutsceneScript = null;
    }
}
[AdventureItemAttribute(AdventureItemType.E2_LegitymacjaTask)]
public class E2_LegitymacjaTask : AdventureTask {
    public E2_LegitymacjaTask() : base(SoundSystemEvents.TasksSpeech.Tasks.task_12, 3, AdventureItemType.E2_LegitymacjaTask) {
    }
    public E2_LegitymacjaTask(GameBinaryReader reader) : base(reader) {
    }
    public override void Write(GameBinaryWriter writer) {
        base.Write(writer);
    }
    [Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_LegitymacjaTask_Start, AdventureState.TaskInProgress)]
    [Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_LegitymacjaTask_Done, AdventureState.TaskFinished)]
    public void AvailableTrasitions(StateEventArgs args) {
        _EnterTaskInProgress(args);
    }
    [Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
    public void EnterLocation(Location location) {
    }
    [Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
    public void LeaveLocation(Location location) {
        ManagerScript = null;
        CutsceneScript = null;
    }
}
[AdventureItemAttribute(AdventureItemType.E2_Okienko_3Task)]
public class E2_Okienko_3Task : AdventureTask {
    public E2_Okienko_3Task() : base(SoundSystemEvents.TasksSpeech.Tasks.task_07, 3, AdventureItemType.E2_Okienko_3Task) {
    }
    public E2_Okienko_3Task(GameBinaryReader reader) : base(reader) {
    }
    public override void Write(GameBinaryWriter writer) {
        base.Write(writer);
    }
    [Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_Okienko_3Task_Start, AdventureState.TaskInProgress)]
    [Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_Okienko_3Task_Done, AdventureState.TaskFinished)]
    public void AvailableTrasitions(StateEventArgs args) {
        _EnterTaskInProgress(args);
    }
    [Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
    public void EnterLocation(Location location) {
    }
    [Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
    public void LeaveLocation(Location location) {
        ManagerScript = null;
        CutsceneScript = null;
    }
}
[AdventureItemAttribute(AdventureItemType.E2_PieniadzeTask)]
public class E2_PieniadzeTask : AdventureTask {
    public E2_PieniadzeTask() : base(SoundSystemEvents.TasksSpeech.Tasks.task_14, 3, AdventureItemType.E2_PieniadzeTask) {
    }
    public E2_PieniadzeTask(GameBinaryReader reader) : base(reader) {
    }
    public override void Write(GameBinaryWriter writer) {
        base.Write(writer);
    }
    [Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_PieniadzeTask_Done, AdventureState.TaskFinished)]
    [Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_PieniadzeTask_Start, AdventureState.TaskInProgress)]
    public void AvailableTrasitions(StateEventArgs args) {
        _EnterTaskInProgress(args);
    }
    /// <summary>
    /// This runs on entering the finished state.
    /// </summary>
    [State(AdventureState.TaskFinished, StateMode.Enter)]
    public void TaskFinished(StateEventArgs args) {
        // Finishing this task also completes the poster and sorting tasks. Each one is triggered
        // only if its Done trigger is not already enabled, so the same trigger is never fired
        // twice.
        if (!ManagerScript.TriggerEnabled(AdventureTrigger.Verb_E2_PlakatyTask_Done)) {
            ManagerScript.Trigger(AdventureTrigger.Verb_E2_PlakatyTask_Done);
        }
        if (!ManagerScript.TriggerEnabled(AdventureTrigger.Verb_E2_SortowanieTask_Done)) {
            ManagerScript.Trigger(AdventureTrigger.Verb_E2_SortowanieTask_Done);
        }
    }
    [Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
    public void EnterLocation(Location location) {
    }
    [Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
    public void LeaveLocation(Location location) {
        ManagerScript = null;
        CutsceneScript = null;
    }
}
[AdventureItemAttribute(AdventureItemType.E2_PlakatyTask)]
public class E2_PlakatyTask : AdventureTask {
    public E2_PlakatyTask() : base(SoundSystemEvents.TasksSpeech.Tasks.task_15, 3, AdventureItemType.E2_PlakatyTask) {
    }
    public E2_PlakatyTask(GameBinaryReader reader) : base(reader) {
    }
    public override void Write(GameBinaryWriter writer) {
        base.Write(writer);
    }
    [Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_PlakatyTask_Start, AdventureState.TaskInProgress)]
    [Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_PlakatyTask_Done, AdventureState.TaskFinished)]
    public void AvailableTrasitions(StateEventArgs args) {
        _EnterTaskInProgress(args);
    }
    [Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
    public void EnterLocation(Location location) {
    }
    [Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
    public void LeaveLocation(Location location) {
        ManagerScript = null;
        CutsceneScript = null;
    }
}

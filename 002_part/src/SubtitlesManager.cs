/// <summary>
/// Maps sound event ids to subtitles and hands each one to the view chosen by its ViewType.
/// Instance finds the scene's single manager and initializes it on first use, and LeaveLocation
/// drops it. LoadSubtitlesFromSound fills the map from the assets named in AssetNames, so lookups
/// find nothing until it has run. Before Initialize has run, the map is null. A hint shown through
/// ShowHintSubtitle sets isHint, and ShowSubtitle then returns 0 for ordinary subtitles until
/// HideHintSubtitle clears it.
/// </summary>
public class SubtitlesManager : UnityEngine.MonoBehaviour {
    private static SubtitlesManager instance;
    protected bool initialized;
    protected bool isHint;
    protected System.Collections.Generic.Dictionary<int, Subtitle> subtitles;
    /// <summary>
    /// Index 0 is the normal view and index 1 the ambient one. ForceHideSubtitles needs both, and
    /// each subtitle's ViewType is used as an index into this array.
    /// </summary>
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
    /// Key under which GetHintSubtitle keeps the single reusable hint entry, in the same map as the
    /// loaded subtitles.
    /// </summary>
    public static readonly int HintSubtitle = -666;
    public static SubtitlesManager Instance {
        get {
            if (instance == null) {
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
    /// Forgets the cached manager, so the next Instance call searches the scene again and
    /// initializes what it finds.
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
    /// <summary>
    /// The initialized flag makes repeat calls do nothing, so the map, the views and the HintUI
    /// lookup are set up once per object.
    /// </summary>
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
            if (manager.isHint) {
                return 0f;
            }
            // A change to GameConfig.ShowSubtitles is picked up on the next call, and switching it
            // off also hides whatever is already on screen.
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
    /// <summary>
    /// Unlike ShowSubtitle, this ignores both the isHint block and the ShowSubtitles setting, and
    /// it leaves isHint set afterwards.
    /// </summary>
    public static float ShowSubtitleHint(int soundEventName) {
        SubtitlesManager manager = Instance;
        if (manager != null) {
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
        // An unknown id returns 0; otherwise the result is whatever the chosen view returns.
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
        // Clearing the map also removes the hint entry, which GetHintSubtitle creates again on its
        // next use.
        Subtitles.Clear();
        Assets = new SubtitlesAsset[AssetNames.Length];
        for (int i = 0; i < AssetNames.Length; i++) {
            Assets[i] = AdventureManager.Instance.LoadSubtitles(AssetNames[i]);
            if (Assets[i] == null) {
                // A missing asset aborts the load and leaves the subtitles from earlier assets in
                // the map.
                throw new UnityEngine.UnityException("Cannot load subtitle asset " + AssetNames[i]);
            }
            foreach (Subtitle subtitle in Assets[i].Subtitles) {
                // Subtitles with no avatar are shown with the wiezien avatar.
                if (subtitle.AvatarId == SubtitleAvatarType.unknown) {
                    subtitle.AvatarId = SubtitleAvatarType.wiezien;
                }
                // Dictionary.Add throws on a SoundId that is already present, whether it came from
                // the same asset or an earlier one.
                Subtitles.Add(subtitle.SoundId, subtitle);
            }
        }
    }
    public static void ShowHintSubtitle(string message) {
        SubtitlesManager manager = Instance;
        if (manager != null) {
            // The shared hint entry is rewritten in place, so a second hint replaces the text of
            // the first.
            Subtitle hint = manager.GetHintSubtitle();
            hint.Message = message;
            ShowSubtitleHint(HintSubtitle);
        }
    }
    public static void HideHintSubtitle() {
        if (instance != null) {
            // Clearing the flag before hiding lets ordinary subtitles show again even if no
            // manager is found to hide the hint.
            instance.isHint = false;
        }
        HideSubtitle(HintSubtitle);
    }
    public Subtitle GetHintSubtitle() {
        Subtitle hint = null;
        if (Subtitles.TryGetValue(HintSubtitle, out hint)) {
            return hint;
        }
        // The new entry is made with a placeholder message, which ShowHintSubtitle overwrites
        // before showing it.
        hint = new Subtitle(HintSubtitle, SubtitleAvatarType.hint, "Hint!", 10f, SubtitleFlags.Default);
        Subtitles.Add(HintSubtitle, hint);
        return hint;
    }
}

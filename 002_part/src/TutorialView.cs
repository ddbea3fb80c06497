/// <summary>
/// Shows a tutorial subtitle for a sound event in a GUI box that pops in with an elastic scale and
/// shrinks away when hidden. Instance finds the scene's view and initializes it; LeaveLocation
/// drops it so that the next location's view is looked up. ShowSubtitleFromSoundEvent and
/// ShowSubtitleCutscene fill currentSubtitle, moving secondSubtitle up when one is held.
/// HideSubtitle plays the shrink; once Animate reports it finished, both subtitles are cleared and
/// Finished is raised. OnGUI draws the held subtitles, scaled around centrum, only while a subtitle
/// is held and subtitles are on.
/// </summary>
public class TutorialView : UnityEngine.MonoBehaviour {
    private SubtitlesManager subtitlesManager;
    public SubtitleViewType subtitleType;
    /// <summary>
    /// Loaded at run time from AdventureManager in Initialize, not from the scene; its label font
    /// size is set to subtitleTextSize again before each draw.
    /// </summary>
    [System.NonSerialized]
    public UnityEngine.GUISkin tutorialSkin;
    public UnityEngine.Rect MainSubs;
    public UnityEngine.GameObject subtitleUI;
    /// <summary>
    /// The last event passed to a Show method; HideSubtitle stops this sound, whichever subtitle is
    /// on screen.
    /// </summary>
    private int CurrentSoundEvent;
    public UnityEngine.Transform TopLeft;
    public UnityEngine.Transform BottomRight;
    public UnityEngine.Transform CentrumTr;
    protected Subtitle currentSubtitle;
    /// <summary>
    /// Event ids of the held subtitles; both are -1 once the subtitles are cleared.
    /// </summary>
    protected int currentSubtitleEventName;
    protected Subtitle secondSubtitle;
    protected int secondSubtitleEventName;
    protected UnityEngine.Rect subtitlePlacement;
    protected UnityEngine.Rect scrollPlacement;
    protected SubtitleState state;
    /// <summary>
    /// Pop-in and shrink animations of subtitleUI, built once in Initialize and reused by every
    /// show and hide.
    /// </summary>
    private Animate.SequenceKeyFrame tutekStart;
    private Animate.SequenceKeyFrame tutekEnd;
    /// <summary>
    /// Copied from this object's transform scale in each OnGUI pass and used as the GUI scale; the
    /// Show methods read its x to tell whether the box is still collapsed.
    /// </summary>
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
    /// The collapsed scale of subtitleUI, near zero on x and y; it is set before the first show,
    /// and tutekEnd shrinks back to it.
    /// </summary>
    private UnityEngine.Vector3 scaleStart = new UnityEngine.Vector3(0.00001f, 0.00001f, 1f);
    public TutorialView() {
    }
    private static TutorialView instance = null;
    public event TutorialEventHandler Finished;
    /// <summary>
    /// On first use, finds the scene's TutorialView and initializes it. Returns null when there is
    /// none, or when Initialize drops it for lacking subtitleUI; the next call then searches again.
    /// </summary>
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
    /// <summary>
    /// Clears the cached instance so that the view of the next location is found and initialized
    /// again.
    /// </summary>
    public static void LeaveLocation() {
        instance = null;
    }
    public bool IsVisible {
        get {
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
    public bool ShowSubtitles {
        get {
            if (subtitlesManager == null) {
                return false;
            }
            return subtitlesManager.ShowSubtitles;
        }
    }
    /// <summary>
    /// Fits the box between the screen points of TopLeft and BottomRight as seen by the scene's UI
    /// camera, and scales the font with the screen height; does nothing until Instance has found a
    /// view.
    /// </summary>
    public void RecalculatePlacement() {
        if (instance == null) {
            return;
        }
        UnityEngine.Camera uiCamera = AdventureManager.Instance.CurrentScene.UICam;
        UnityEngine.Vector3 topLeft = uiCamera.WorldToScreenPoint(TopLeft.position);
        UnityEngine.Vector3 bottomRight = uiCamera.WorldToScreenPoint(BottomRight.position);
        // Screen points count y up from the bottom and GUI rects count down from the top, so both
        // corners are flipped: on a 768 px screen, a corner at y 700 lands at GUI y 68.
        topLeft.y = UnityEngine.Screen.height - topLeft.y;
        bottomRight.y = UnityEngine.Screen.height - bottomRight.y;
        UnityEngine.Rect placement = new UnityEngine.Rect(topLeft.x, topLeft.y, bottomRight.x - topLeft.x, bottomRight.y - topLeft.y);
        // One box height plus 5 px: the scroll target used when a second subtitle is held.
        ScrollY = placement.height + 5f;
        subtitlePlacement = placement;
        scrollPlacement = placement;
        // The font is 20 px on a 768 px high screen and grows with the height: at 1080 px, 20 *
        // 1080 / 768 = 28.125, floored to 28.
        subtitleTextSize = UnityEngine.Mathf.FloorToInt(baseFontSize * UnityEngine.Screen.height / 768f);
        tutorialSkin.label.fontSize = subtitleTextSize;
    }
    public void Initialize() {
        if (!initialized) {
            // Without subtitleUI nothing can be shown, so the view stays uninitialized and the
            // cached instance is dropped.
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
            // Until the delayed call runs, the box uses the MainSubs rect set just above.
            Invoke("RecalculatePlacement", 0.2f);
            // Both axes scale to 1 at the same time over one second with an elastic ease.
            tutekStart = new Animate.SequenceKeyFrame(0, new Animate.IAnimateKeyFrame[] {
                new Animate.SimultaneousKeyFrame(1, new Animate.IAnimateKeyFrame[] {
                    new Animate.ScaleToLocalX(2, subtitleUI.transform, 1f, 1f, Ease.EaseOutElastic),
                    new Animate.ScaleToLocalY(3, subtitleUI.transform, 1f, 1f, Ease.EaseOutElastic)
                })
            });
            // Shrinks both axes linearly back to scaleStart in 0.3 s; its ids 10 to 13 keep these
            // keyframes apart from the pop-in's 0 to 3.
            tutekEnd = new Animate.SequenceKeyFrame(10, new Animate.IAnimateKeyFrame[] {
                new Animate.SimultaneousKeyFrame(11, new Animate.IAnimateKeyFrame[] {
                    new Animate.ScaleToLocalX(12, subtitleUI.transform, scaleStart.x, 0.3f, Ease.Linear),
                    new Animate.ScaleToLocalY(13, subtitleUI.transform, scaleStart.y, 0.3f, Ease.Linear)
                })
            });
            // The box starts collapsed and inactive; a Show call activates it and the pop-in grows
            // it.
            subtitleUI.transform.localScale = scaleStart;
            subtitleUI.SetActiveRecursively(false);
        }
    }
    /// <summary>
    /// Shows a sound event's subtitle, plays the sound and returns its length in seconds. Returns
    /// -1, showing and playing nothing, when subtitles are off, the event is unknown or it has no
    /// subtitle.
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
        // Hides the default subtitle view so the two are not shown at once.
        subtitlesManager.HideDefault();
        subtitleUI.SetActiveRecursively(true);
        float length = SoundSystem.Instance.FindEvent(CurrentSoundEvent).Length;
        SoundSystem.Instance.PlayEventOnce(CurrentSoundEvent);
        // Unless a second subtitle is held, the new one replaces the current one; the paused check
        // leads to the same result. When a second is held, it moves up to first place and the new
        // one becomes the second.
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
        // With two subtitles the scroll starts at the top and is aimed at ScrollY; with one, the
        // scroll is reset to the top.
        if (secondSubtitle != null) {
            state = SubtitleState.ScrollingUp;
            scrollPosition = UnityEngine.Vector2.zero;
            targetScroll = new UnityEngine.Vector2(0f, ScrollY);
        } else {
            scrollPosition = UnityEngine.Vector2.zero;
            state = SubtitleState.OneSubtitle;
        }
        // Starts the pop-in only while the box is drawn at under half scale, so a subtitle that
        // replaces a shown one does not restart it.
        if (scaleGUI.x < 0.5f) {
            Animate.Instance.StartKeyFrame(tutekStart);
        }
        return length;
    }
    /// <summary>
    /// Works as ShowSubtitleFromSoundEvent does, but does not play the sound or recalculate the
    /// placement.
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
        // Drops every Finished handler, so hiding a subtitle shown this way notifies none of the
        // earlier subscribers.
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
    /// <summary>
    /// Hides only when sub is one of the held subtitles, compared by reference, so a caller cannot
    /// hide a subtitle that has already been replaced.
    /// </summary>
    public void HideSubtitle(Subtitle sub) {
        if (!object.ReferenceEquals(currentSubtitle, sub) && !object.ReferenceEquals(secondSubtitle, sub)) {
            return;
        }
        HideSubtitle(true);
    }
    /// <summary>
    /// Clears at once, without the shrink animation, without stopping the sound and without raising
    /// Finished.
    /// </summary>
    public void ForceHideSubtitle() {
        subtitleUI.SetActiveRecursively(false);
        currentSubtitle = null;
        secondSubtitle = null;
        currentSubtitleEventName = -1;
        secondSubtitleEventName = -1;
    }
    /// <summary>
    /// withBkg is not read. The subtitles stay held, and are drawn, until the shrink animation
    /// finishes.
    /// </summary>
    public void HideSubtitle(bool withBkg) {
        if (SoundSystem.Instance.IsPlaying(CurrentSoundEvent)) {
            SoundSystem.Instance.StopEvent(CurrentSoundEvent);
        }
        // Subscribes before starting the shrink, so the handler is in place when Animate reports
        // it finished.
        Animate.Instance.Finished += new AnimateEventHandler(Instance_Finished);
        Animate.Instance.StartKeyFrame(tutekEnd);
    }
    /// <summary>
    /// Removing a new delegate for the same method unsubscribes the one added in HideSubtitle, so
    /// this runs once per hide. It clears what ForceHideSubtitle clears and passes the reported id
    /// on to Finished.
    /// </summary>
    private void Instance_Finished(int id) {
        Animate.Instance.Finished -= new AnimateEventHandler(Instance_Finished);
        subtitleUI.SetActiveRecursively(false);
        currentSubtitle = null;
        secondSubtitle = null;
        currentSubtitleEventName = -1;
        secondSubtitleEventName = -1;
        if (Finished != null) {
            Finished(id);
        }
    }
    /// <summary>
    /// Draws the held subtitles stacked in a scroll view inside scrollPlacement, scaled around
    /// centrum by this object's scale.
    /// </summary>
    private void OnGUI() {
        if (!IsVisible || !GameConfig.ShowSubtitles) {
            return;
        }
        scaleGUI.x = transform.localScale.x;
        scaleGUI.y = transform.localScale.y;
        UnityEngine.GUIUtility.ScaleAroundPivot(scaleGUI, centrum);
        tutorialSkin.label.fontSize = subtitleTextSize;
        UnityEngine.GUI.skin = tutorialSkin;
        UnityEngine.GUILayout.BeginArea(scrollPlacement);
        UnityEngine.GUILayout.BeginScrollView(scrollPosition, false, false);
        UnityEngine.GUILayout.BeginHorizontal();
        UnityEngine.GUILayout.BeginVertical();
        UnityEngine.GUILayout.Space(10f);
        UnityEngine.GUILayout.Label(currentSubtitle.Message);
        UnityEngine.GUILayout.EndVertical();
        UnityEngine.GUILayout.EndHorizontal();
        // The second subtitle is laid out below the first, without the 10 px space that sits above
        // the first.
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

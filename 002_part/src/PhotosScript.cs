/*
 * Runs a photo-inspection screen: the player picks one of several stacked photos, and hidden
 * details on it, with matching check boxes and tick marks, are revealed as they are found. Each
 * find plays a spoken line, is saved through AdventureManager and adds to per-topic counters that
 * start adventure triggers at set values. Initialize builds index-aligned lists of details, check
 * boxes and ticks from the child hierarchy, loads found flags and counters, then applies episode
 * rules and may show a help overlay. Update passes clicks inside a fixed rectangle to a raycast
 * that selects a photo, and PhotoCoroutine swaps the shown photo's overlays. The speech methods
 * share sndCutscene, the id last played, so lines can be stopped and not repeated, and
 * playLupaTriggerSpeech holds other speech back while follow-up lines run.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic; // Dictionary
using System; // Enum.GetValues

/// <summary>
/// Input is handled only in state Play, and the static Instance is set only inside Initialize, so
/// other scripts can reach it only after that call.
/// </summary>
public class PhotosScript : MonoBehaviour
{
    /// <summary>
    /// GetTouchInput acts only in Play; Freeze has value 0, the default of the enum.
    /// </summary>
    public enum State
    {
        Freeze = 0,
        Play,
        End,
    }

    /// <summary>
    /// Values double as integer indexes: GetLupaTriggersValues casts 0 to Count - 1 back to this
    /// enum, and SetLupaTriggersDict adds one key per value, so members must stay numbered from 0
    /// upward without gaps.
    /// </summary>
    public enum LupaTriggers
    {
        Xavier = 0,
        Krol,
        Szczury,
        Burmistrz,
        Przejscie,
        Kostium,
    }

    /// <summary>
    /// Hidden is set again only when the shrink sequence's callback runs, so DisplayHelp cannot
    /// restart the overlay partway through an animation.
    /// </summary>
    private enum HelpState
    {
        Hidden = 0,
        Shown,
    }

    /// <summary>
    /// Set by InitializeThis from a scene search, not from this; stays null until Initialize runs
    /// and a PhotosScript exists in the scene.
    /// </summary>
    private static PhotosScript instance;
    public static PhotosScript Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// Checked by GetTouchInput; set by SwitchEpisode, the opening-speech coroutines and the freeze
    /// methods.
    /// </summary>
    public State state;
    /// <summary>
    /// Becomes true only when the scene search finds an instance; SetHelpStartupValues and
    /// DisplayHelp do nothing until then.
    /// </summary>
    bool initialized = false;


    /// <summary>
    /// Order matters: the indexes above a photo are the ones slid aside by PhotoCoroutine, and
    /// indexes 0 to 5 are hard-wired into the speech and trigger tables below, so photo needs at
    /// least six entries.
    /// </summary>
    public PhotoScript[] photo;

    /// <summary>
    /// Corners of photosAreaRect scaled down by 10 into world units, filled by SetPhotosArea for
    /// the debug outline.
    /// </summary>
    private Vector3[] photosAreaPoint;
    /// <summary>
    /// Kept in tenths of a world unit: GetTouchInput multiplies the click's world point by 10
    /// before testing Contains, and SetPhotosArea divides the corners by 10 for drawing.
    /// </summary>
    private Rect      photosAreaRect = new Rect(-213.3f, -89.1f, 126f, 232f);

    /// <summary>
    /// Turns the per-frame debug outline of the click area on or off.
    /// </summary>
    public bool       drawPhotoAera = true;
    private Color     photoAeraColor = Color.green;


    public Transform photoDetails;
    /// <summary>
    /// One entry per photo, in child-name order: Key is the photo's detail group, Value the detail
    /// objects indexed by their child names "0", "1" and so on. The same detail index addresses
    /// checkBoxesList, ticksList and detailsFoundList.
    /// </summary>
    private List<KeyValuePair<GameObject, List<GameObject>>> detailsList;


    public Transform photoCheckBoxes;
    /// <summary>
    /// Value holds ObserverCollider components whose TouchDown events are subscribed only for the
    /// photo being shown.
    /// </summary>
    private List<KeyValuePair<GameObject, List<ObserverCollider>>> checkBoxesList;


    public Transform photoTicks;
    /// <summary>
    /// Per-detail tick objects; their counts also set the length of each detailsFoundList array.
    /// </summary>
    private List<KeyValuePair<GameObject, List<GameObject>>> ticksList;


    /// <summary>
    /// Local copy of the per-topic counters, loaded from AdventureManager and raised in
    /// IncreaseLupaTriggersValue; fixed values of these counts gate trigger starts and follow-up
    /// lines.
    /// </summary>
    private Dictionary<LupaTriggers, int> lupaTriggersDict = null;

    /// <summary>
    /// detailsFoundList[photo][detail] is true once that detail has been found; loaded from saved
    /// state and updated by CheckPhotoDetail.
    /// </summary>
    private List<bool[]> detailsFoundList;
    
    private Ray ray;
    private RaycastHit[] raycastHit;
    private Vector3 touchPosition;

    /// <summary>
    /// Index of the shown photo; photo.Length means none is shown yet, and the value changes only
    /// at the end of PhotoCoroutine.
    /// </summary>
    ushort currentPhotoNumber;
    /// <summary>
    /// True while PhotoCoroutine runs; blocks a second photo change and check-box touches during
    /// the transition.
    /// </summary>
    bool   changingPhoto;

    /// <summary>
    /// Id of the last speech line started; the same number goes to CutsceneManager and to
    /// SoundSystem.FindEvent. The random pickers avoid repeating it, and the speech methods stop it
    /// before starting another line.
    /// </summary>
    int sndCutscene = 0;

    // Sounds
    public AudioSource oneShotAudioSource;
    public AudioClip   detailFoundClip;
    /// <summary>
    /// Played when the help begins to grow, after the same delay as the show sequence.
    /// </summary>
    public AudioClip   helpOutClip;

    /// <summary>
    /// Order matters: the three list builders must run before SetDetailsFoundList, which sizes its
    /// arrays from ticksList; SetLupaTriggersDict must precede GetLupaTriggersValues; SwitchEpisode
    /// calls DisplayHelp, which needs initialized and detailsFoundList. On a repeated call the
    /// builders keep their data, but currentPhotoNumber returns to no selection, the help is reset
    /// to scale zero and the counters are reloaded.
    /// </summary>
    public void Initialize()
    {
        // The help methods check initialized, so this has to run before them.
        InitializeThis();
        SetPhotosArea();
        SetCurrentPhotoValues();
        SetPhotoDetails();
        SetPhotoCheckBoxes();
        SetPhotoTicks();
        SetDetailsFoundList();
        SetLupaTriggersDict();

        // Hides the help before SwitchEpisode may show it; DisplayHelp then scales it up from
        // zero.
        SetHelpStartupValues();
        SwitchEpisode();

        // Runs last; the episode setup does not read the counters, only later detail finds do.
        GetLupaTriggersValues();
    }

    /// <summary>
    /// FindObjectOfType returns an active PhotosScript from the scene, which with a single instance
    /// is this one; if none is found, initialized stays false and the next Initialize call searches
    /// again.
    /// </summary>
    void InitializeThis()
    {
        if (!initialized)
        {
            instance = FindObjectOfType(typeof(PhotosScript)) as PhotosScript;
            if (instance != null)
                initialized = true;
        }
    }

    #region Help
    /// <summary>
    /// Starts Hidden, the enum's zero value.
    /// </summary>
    HelpState helpState;

    public GameObject help;
    /// <summary>
    /// Reset to frame 0 when the help appears, played once it has fully grown and stopped when the
    /// player taps to dismiss it.
    /// </summary>
    public Animation2D[] helpAnn;

    /// <summary>
    /// Holds the latest show or hide sequence; the hide sequence replaces the show sequence.
    /// </summary>
    Animate.SequenceKeyFrame helpSeqKeyFrame;
    /// <summary>
    /// Used both as the delay before the help grows and as the wait in HideHelpCoroutine, so
    /// helpOutClip starts as the growth begins.
    /// </summary>
    float helpSeqOutDelayTime = 1f;
    //ease
    Ease helpSeqOutEase = Ease.EaseOutElastic;
    /// <summary>
    /// The Out values drive the growth to full scale when the help is shown.
    /// </summary>
    float helpSeqOutDuration = 1.5f;

    //out
    Ease helpSeqInEase;
    /// <summary>
    /// The In values drive the shrink to zero on dismissal; helpSeqInEase is never assigned here,
    /// so it keeps the enum's default value.
    /// </summary>
    float helpSeqInDuration = 0.5f;



    /// <summary>
    /// Scale 0 on X and Y, with Z left at 1, is the start point for the two scale keyframes in
    /// DisplayHelp; the object also stays inactive until shown.
    /// </summary>
    private void SetHelpStartupValues()
    {
        if (!initialized)
            return;

        help.transform.localScale = new Vector3(0f, 0f, 1f);
        help.SetActiveRecursively(false);
    }

    /// <summary>
    /// Shows the help only on a first visit: returns false and does nothing when not initialized,
    /// when already shown, or when any detail of photo 0 is already found. The return value tells
    /// SwitchEpisode whether to play the Episode 3 opening speech.
    /// </summary>
    private bool DisplayHelp() 
    {
        if (!initialized)
            return false;

        if (helpState != HelpState.Hidden)
            return false;

        // A found detail on photo 0 means the screen has been used before; an empty array lets the
        // help show.
        for (ushort i = 0; i < detailsFoundList[0].Length; i++)
        {
            if (detailsFoundList[0][i] == true)
                return false;
        }

        helpState = HelpState.Shown;
        help.SetActiveRecursively(true);
        for (int i = 0; i < helpAnn.Length; i++)
            helpAnn[i].SetFrame(0);

        // Passed boxed as object through the keyframe; HelpSequenceFinished casts it back to
        // choose its action.
        HelpState param = HelpState.Shown;
        // Sequence: wait helpSeqOutDelayTime (1 s), scale X and Y together to 1 over
        // helpSeqOutDuration (1.5 s), then call HelpSequenceFinished with Shown. The integer first
        // arguments are keyframe ids.
        helpSeqKeyFrame = new Animate.SequenceKeyFrame(0, new Animate.IAnimateKeyFrame[]{
            new Animate.DelayKeyframe(1, helpSeqOutDelayTime),
            new Animate.SimultaneousKeyFrame(2, new Animate.IAnimateKeyFrame[]{
                new Animate.ScaleToLocalX(3, help.transform, 1f, helpSeqOutDuration, helpSeqOutEase),
                new Animate.ScaleToLocalY(4, help.transform, 1f, helpSeqOutDuration, helpSeqOutEase),
            }),
            new Animate.InvokeDelagate(5, HelpSequenceFinished, param),
        });
        Animate.Instance.StartKeyFrame(helpSeqKeyFrame);
        // Runs alongside the keyframe sequence and waits for the dismissing tap.
        StartCoroutine(HideHelpCoroutine());

        return true;
    }

    /// <summary>
    /// After the same 1 s delay it plays helpOutClip, then checks input once per frame while
    /// helpState is Shown. The first mouse press or touch stops the animations and starts a 0.5 s
    /// shrink to zero whose callback sets Hidden; yield break ends the loop at once, since
    /// helpState changes only when that callback runs.
    /// </summary>
    private IEnumerator HideHelpCoroutine()
    {
        yield return new WaitForSeconds(helpSeqOutDelayTime);
        oneShotAudioSource.PlayOneShot(helpOutClip);

        while (helpState == HelpState.Shown)
        {
            // GetMouseButton is true on every frame the button is held, not only the press frame,
            // so a button already held when the wait ends also dismisses the help.
            if (Input.GetMouseButton(0) || Input.touchCount > 0)
            {
                for (int i = 0; i < helpAnn.Length; i++)
                    helpAnn[i].Stop();

                HelpState param = HelpState.Hidden;
                helpSeqKeyFrame = new Animate.SequenceKeyFrame(0, new Animate.IAnimateKeyFrame[]{
                        new Animate.SimultaneousKeyFrame(1, new Animate.IAnimateKeyFrame[]{
                            new Animate.ScaleToLocalX(2, help.transform, 0f, helpSeqInDuration, helpSeqInEase),
                            new Animate.ScaleToLocalY(3, help.transform, 0f, helpSeqInDuration, helpSeqInEase),
                        }),
                        new Animate.InvokeDelagate(4, HelpSequenceFinished, param),
                    });
                Animate.Instance.StartKeyFrame(helpSeqKeyFrame);
                yield break;
            }
            // yield return 0 resumes on the next frame.
            yield return 0;
        }
    }

    /// <summary>
    /// Callback for both sequences; id is not used. Shown starts the help animations once fully
    /// grown; Hidden deactivates the help and lets DisplayHelp run again.
    /// </summary>
    private void HelpSequenceFinished(int id, object param)
    {
        switch ((HelpState)param)
        {
            case HelpState.Hidden:
                help.SetActiveRecursively(false);
                helpState = HelpState.Hidden;
                break;

            case HelpState.Shown:
                for (int i = 0; i < helpAnn.Length; i++)
                    helpAnn[i].Play();
                break;
        }
    }
    #endregion

    /// <summary>
    /// Sets which photos are visible and when input starts. In the Episode 3 and 5 cases state is
    /// set to Play only by an opening-speech coroutine or by the Episode 3 else branch; every other
    /// episode goes straight to Play.
    /// </summary>
    private void SwitchEpisode()
    {
        switch (AdventureManager.Instance.CurrentEpisode)
        {	
            case Episode.Episode3:		
                // Starts at 1, so only photo 0 stays active in Episode 3.
                for (int i = 1; i < photo.Length; i++)
                    photo[i].gameObject.SetActiveRecursively(false);
	
			    // DisplayHelp is evaluated first and shows the help even when the trigger is
			    // already enabled; the opening speech plays only when the help was shown (no
			    // photo-0 detail found yet) and the trigger is off. Otherwise input starts at
			    // once.
			    if (DisplayHelp() && !AdventureManager.Instance.TriggerEnabled(AdventureTrigger.Verb_E3_RuchOporuPojmany))
					StartCoroutine(PlayEpisode3OpeningSpeech());
				else
					state = State.Play;
                break;
			
            case Episode.Episode5:
                // Photo 0 is hidden in both branches and photo 5 only while this trigger is off;
                // the opening speech and the removed item differ by branch.
                bool XavierTriggerEnabled = AdventureManager.Instance.TriggerEnabled(AdventureTrigger.Verb_ZdjecieXavieraTake);
                if (!XavierTriggerEnabled)
                {
                    photo[0].gameObject.SetActiveRecursively(false);
                    photo[5].gameObject.SetActiveRecursively(false);

                    StartCoroutine(PlayEpisode5OpeningSpeech());

                    AdventureManager.Instance.RemoveItemUI(AdventureItemType.Pudelko);
                }
                else if (XavierTriggerEnabled == true)
                {
                    photo[0].gameObject.SetActiveRecursively(false);
                    StartCoroutine(PlayEpisode5XavierOpeningSpeech());

                    AdventureManager.Instance.RemoveItemUI(AdventureItemType.ZdjecieSklepienie);
                }
                break;
			
            default:
                state = State.Play;
                break;
        }
    }

    /// <summary>
    /// Plays the opening cutscene, waits as long as the named sound event lasts, then enables
    /// input; clicks are ignored during that wait.
    /// </summary>
    IEnumerator PlayEpisode3OpeningSpeech()
    {
        CutsceneManager.Instance.PlayCutsceneOnce(LupaConsts.Cutscenes.startEpizod3);
        yield return new WaitForSeconds(SoundSystem.Instance.FindEvent(SoundSystemEvents.LupaSpeech.Lupa.al_lp001).Length);

        state = State.Play;
    }

    /// <summary>
    /// Same pattern as the Episode 3 speech, with another cutscene and the wait taken from another
    /// sound event.
    /// </summary>
    IEnumerator PlayEpisode5OpeningSpeech()
    {
        CutsceneManager.Instance.PlayCutsceneOnce(LupaConsts.Cutscenes.startEpizod5);
        yield return new WaitForSeconds(SoundSystem.Instance.FindEvent(SoundSystemEvents.LupaSpeech.Lupa.kr_lp040).Length);

        state = State.Play;
    }

    /// <summary>
    /// Variant used when the Xavier photo trigger is already enabled; it also ends by enabling
    /// input.
    /// </summary>
    IEnumerator PlayEpisode5XavierOpeningSpeech()
    {
        CutsceneManager.Instance.PlayCutsceneOnce(LupaConsts.Cutscenes.startEpizod5Xavier);
        yield return new WaitForSeconds(SoundSystem.Instance.FindEvent(SoundSystemEvents.LupaSpeech.Lupa.kr_lp106).Length);

        state = State.Play;
    }

    /// <summary>
    /// Subscribed only to the shown photo's check boxes in PhotoCoroutine. Ignored while a photo
    /// change runs; otherwise the touched collider is matched by reference to get its detail index,
    /// and the first match is handled.
    /// </summary>
    private void CheckBox_TouchDown(ObserverTouch touch)
    {
        if (changingPhoto)
            return;

        for (ushort i = 0; i < checkBoxesList[currentPhotoNumber].Value.Count; i++)
        {
            if (touch.TouchCollider == checkBoxesList[currentPhotoNumber].Value[i])
            {
                CheckBox_Action(i);
                return;
            }
        }
    }
    /// <summary>
    /// checkBoxNumber addresses the same detail in detailsFoundList and detailsList.
    /// </summary>
    private void CheckBox_Action(ushort checkBoxNumber)
    {
        bool detailFound = detailsFoundList[currentPhotoNumber][checkBoxNumber];

        // For a detail not yet found, plays a hint cutscene whose id is checkBox1 plus the index,
        // so check box 2 uses checkBox1 + 2 and the hint cutscenes must be numbered consecutively;
        // nothing happens while any cutscene plays.
        if (detailFound == false)
        {
            if (CutsceneManager.Instance.IsPlaying)
                return;

            CutsceneManager.Instance.PlayCutsceneOnce(LupaConsts.Cutscenes.checkBox1 + checkBoxNumber);
        }
        else if (detailFound == true)
        {
            // For a found detail, the click toggles its renderer and replays the detail's new-find
            // line; that replay also reruns PlayLupaTriggerDegie and a PlayLupaTriggerSpeech
            // check, so a counter still at its value can play its follow-up line again.
            detailDisplayed = detailsList[currentPhotoNumber].Value[checkBoxNumber].renderer.enabled;
            detailsList[currentPhotoNumber].Value[checkBoxNumber].renderer.enabled = !detailDisplayed;
            PlayPhotoNewDetailSpeech(checkBoxNumber);
        }
    }
    /// <summary>
    /// Only carries the renderer state between the read and the toggle in CheckBox_Action.
    /// </summary>
    bool detailDisplayed;

    /// <summary>
    /// Last object passed to CheckFocusDetail; a repeated call for the same object returns -1
    /// without speaking.
    /// </summary>
    GameObject lastFocusedDetail= null;

    /// <summary>
    /// photo.Length is the no-selection value: with six photos it is 6, which PhotoCoroutine treats
    /// as nothing to put away and PlayNoDetailSpeech as nothing shown.
    /// </summary>
    private void SetCurrentPhotoValues()
    {
        currentPhotoNumber = (ushort)photo.Length;
    }
    
    /// <summary>
    /// Builds detailsList once from photoDetails: child i, named by its index, is photo i's group,
    /// and its children, also named by index, are the details. Names must run without gaps, because
    /// FindChild looks each one up by number. Every group is then deactivated until its photo is
    /// selected.
    /// </summary>
    private void SetPhotoDetails()
    {
        if (detailsList != null)
            return;
        detailsList = new List<KeyValuePair<GameObject, List<GameObject>>>();
        // Leaves the root active, so selecting a photo later only needs its own group activated.
        photoDetails.gameObject.SetActiveRecursively(true);

        for (ushort i = 0; i < photoDetails.childCount; i++)
        {
            Transform tempTransform = photoDetails.FindChild(i.ToString()); // Lupa/Details/"0" - (i) gameObject

            List<GameObject> tempGameObjectList = new List<GameObject>();
            for (ushort j = 0; j < tempTransform.childCount; j++)
            {
                GameObject tempDetailGameObject = tempTransform.FindChild(j.ToString()).gameObject;  // Lupa/Details/"0"/"0" - (j) gameObject
                tempGameObjectList.Add(tempDetailGameObject);
            }
            KeyValuePair<GameObject, List<GameObject>> temp = new KeyValuePair<GameObject, List<GameObject>>(tempTransform.gameObject, tempGameObjectList);
            detailsList.Add(temp);
        }

        for (ushort i = 0; i < detailsList.Count; i++) // switching off details of all photos 
        {
            detailsList[i].Key.SetActiveRecursively(false);
        }
    }

    /// <summary>
    /// Same scan as SetPhotoDetails on photoCheckBoxes, but stores each child's ObserverCollider;
    /// the as-cast stores null for a child without one.
    /// </summary>
    private void SetPhotoCheckBoxes()
    {
        if (checkBoxesList != null)
            return;
        checkBoxesList = new List<KeyValuePair<GameObject, List<ObserverCollider>>>();
        photoCheckBoxes.gameObject.SetActiveRecursively(true);

        for (ushort i = 0; i < photoCheckBoxes.childCount; i++)
        {
            Transform tempTransform = photoCheckBoxes.FindChild(i.ToString()); // Lupa/CheckBoxes/"0" - (i) gameObject

            List<ObserverCollider> tempGameObjectList = new List<ObserverCollider>();
            for (ushort j = 0; j < tempTransform.childCount; j++)
            {
                ObserverCollider tempTouchDownObject = tempTransform.FindChild(j.ToString()).GetComponent(typeof(ObserverCollider)) as ObserverCollider;  // Lupa/CheckBoxes/"0"/"0" - (j) gameObject
                tempGameObjectList.Add(tempTouchDownObject);
            }
            KeyValuePair<GameObject, List<ObserverCollider>> temp = new KeyValuePair<GameObject, List<ObserverCollider>>(tempTransform.gameObject, tempGameObjectList);
            checkBoxesList.Add(temp);
        }

        for (ushort i = 0; i < checkBoxesList.Count; i++) // switching off check boxes of all photos 
        {
            checkBoxesList[i].Key.SetActiveRecursively(false);
        }
    }

    /// <summary>
    /// Same scan on photoTicks; these tick counts also set the array lengths in detailsFoundList.
    /// </summary>
    private void SetPhotoTicks()
    {
        if (ticksList != null)
            return;
        ticksList = new List<KeyValuePair<GameObject, List<GameObject>>>();
        photoTicks.gameObject.SetActiveRecursively(true);

        for (ushort i = 0; i < photoTicks.childCount; i++)
        {
            Transform tempTransform = photoTicks.FindChild(i.ToString()); // Lupa/Ticks/"0" - (i) gameObject

            List<GameObject> tempGameObjectList = new List<GameObject>();
            for (ushort j = 0; j < tempTransform.childCount; j++)
            {
                GameObject tempDetailGameObject = tempTransform.FindChild(j.ToString()).gameObject;  // Lupa/Ticks/"0"/"0" - (j) gameObject
                tempGameObjectList.Add(tempDetailGameObject);
            }
            KeyValuePair<GameObject, List<GameObject>> temp = new KeyValuePair<GameObject, List<GameObject>>(tempTransform.gameObject, tempGameObjectList);
            ticksList.Add(temp);
        }

        for (ushort i = 0; i < ticksList.Count; i++) // switching off ticks of all photos 
        {
            ticksList[i].Key.SetActiveRecursively(false);
        }
    }

    /// <summary>
    /// Creates one bool array per photo, sized from ticksList, so a photo's tick count must match
    /// its detail and check-box counts for the shared indexes to line up; then fills the arrays
    /// from saved state. Runs only once.
    /// </summary>
    private void SetDetailsFoundList()
    {
        if( detailsFoundList != null )
            return;
        detailsFoundList = new List<bool[]>();

        for (ushort i = 0; i < ticksList.Count; i++)
        {
            bool[] tickCount = new bool[ticksList[i].Value.Count];
            detailsFoundList.Add(tickCount);
        }

        GetFoundDetails();
    }
    
    /// <summary>
    /// Reads each saved flag from AdventureManager, covering every photo and detail in
    /// detailsFoundList.
    /// </summary>
    private void GetFoundDetails()
    {
        for (int i = 0; i < detailsFoundList.Count; i++)
            for (int j = 0; j < detailsFoundList[i].Length; j++)
                detailsFoundList[i][j] = AdventureManager.Instance.CheckLupaDetail(i, j);
    }

    /// <summary>
    /// One key per LupaTriggers value, each starting at 0; built once.
    /// </summary>
    private void SetLupaTriggersDict()
    {
        if (lupaTriggersDict != null)
            return;

        lupaTriggersDict = new Dictionary<LupaTriggers, int>();
        foreach (LupaTriggers key in Enum.GetValues(typeof(LupaTriggers)))
            lupaTriggersDict.Add(key, 0);
    }

    /// <summary>
    /// Loads each counter by integer index, relying on LupaTriggers being numbered 0 to Count - 1;
    /// with six members that is indexes 0 to 5.
    /// </summary>
    private void GetLupaTriggersValues()
    {
        for (ushort i = 0; i < lupaTriggersDict.Count; i++)
            lupaTriggersDict[(LupaTriggers)i] = AdventureManager.Instance.CheckLupaTriggerValue(i);
    }

    /// <summary>
    /// Turns photosAreaRect into four corners, clockwise from top-left, then divides by 10 for
    /// world space. With x -213.3, y -89.1, width 126 and height 232, corner 0 is (-213.3, 142.9)
    /// and becomes (-21.33, 14.29); corner 2 is (-87.3, -89.1) and becomes (-8.73, -8.91). Z stays
    /// 0.
    /// </summary>
    private void SetPhotosArea()
    {
        // Allocated once; later calls overwrite the same four entries.
        if (photosAreaPoint == null)
            photosAreaPoint = new Vector3[4];

        photosAreaPoint[0].x = photosAreaRect.x;
        photosAreaPoint[0].y = photosAreaRect.y + photosAreaRect.height;
        photosAreaPoint[1].x = photosAreaRect.x + photosAreaRect.width;
        photosAreaPoint[1].y = photosAreaRect.y + photosAreaRect.height;
        photosAreaPoint[2].x = photosAreaRect.x + photosAreaRect.width;
        photosAreaPoint[2].y = photosAreaRect.y;
        photosAreaPoint[3].x = photosAreaRect.x;
        photosAreaPoint[3].y = photosAreaRect.y;

        for (ushort i = 0; i < photosAreaPoint.Length; i++)
            photosAreaPoint[i] /= 10f;
    }

    /// <summary>
    /// Debug.DrawLine with no duration lasts one frame, so Update redraws the outline every frame;
    /// it shows in the editor's Scene view.
    /// </summary>
    private void DrawPhotosArea()
    {
        if(!drawPhotoAera)
            return;

        Debug.DrawLine(photosAreaPoint[0], photosAreaPoint[1], photoAeraColor);
        Debug.DrawLine(photosAreaPoint[1], photosAreaPoint[2], photoAeraColor);
        Debug.DrawLine(photosAreaPoint[2], photosAreaPoint[3], photoAeraColor);
        Debug.DrawLine(photosAreaPoint[3], photosAreaPoint[0], photoAeraColor);
    }

    /// <summary>
    /// Maps the hit object to its photo index by reference. Hitting the photo already shown does
    /// nothing, and so does an object that is not a photo.
    /// </summary>
    private void SetSelectedPhoto( GameObject selection )
    {
        for (ushort i = 0; i < photo.Length; i++)
        {
            if (selection == photo[i].gameObject)
            {
                if (currentPhotoNumber == i)
                    break;

                StartCoroutine(PhotoCoroutine(i));
                break;
            }
        }
    }

    /// <summary>
    /// Acts only in state Play and only on the frame the left button goes down. The cursor's world
    /// point is scaled by 10 to match photosAreaRect: a world point (-15, 3) becomes (-150, 30),
    /// inside x -213.3 to -87.3 and y -89.1 to 142.9. Clicks outside the rectangle are dropped
    /// before any raycast.
    /// </summary>
    private void GetTouchInput()
    {
        if (state != State.Play)
            return;

        // Computed every frame in Play, but used only when the button goes down.
        touchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition) * 10;
        if (Input.GetMouseButtonDown(0))
        {
            if (photosAreaRect.Contains(touchPosition) == false)
                return;

            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // The mask kPhotoLayer limits hits to layer 15, and the range is 100 units. Only the first
            // entry of RaycastAll is used, and RaycastAll does not sort its results by distance.
            raycastHit = Physics.RaycastAll(ray, 100f, GameConfig.kPhotoLayer);
            
            // Nothing is selected when the ray misses every collider on the photo layer.
            if (raycastHit.Length > 0)
                SetSelectedPhoto(raycastHit[0].collider.gameObject);
        }
    }
       
    /// <summary>
    /// Swaps the shown photo in two halves, with waits between steps. If a photo is shown, it is
    /// put back: PhotoIn on it when the photo above it is active, then MovePhotoIn on each higher
    /// index from the top down, then its check boxes are unsubscribed and its overlays hidden. The
    /// selected photo then gets the same steps in reverse and its overlays are shown. With six
    /// photos, going from 4 to 1 moves photo 5 in, then photos 5, 4, 3 and 2 out.
    /// </summary>
    private IEnumerator PhotoCoroutine( ushort selectedPhoto )
    {
        // A second call while one runs exits at once, so a click during a transition is dropped.
        if (changingPhoto)
            yield break;

        changingPhoto = true;
        // Skipped for the first selection, when currentPhotoNumber still holds photo.Length.
        if (currentPhotoNumber < photo.Length)
        {
            // The first test keeps currentPhotoNumber + 1 inside the array when the top photo is
            // shown.
            if (currentPhotoNumber < photo.Length - 1 && photo[currentPhotoNumber + 1].gameObject.active == true)
            {
                photo[currentPhotoNumber].PhotoIn();
                yield return new WaitForSeconds(0.25f);
            }
            // Counts down from the top index and stops above currentPhotoNumber, so when the top
            // photo is shown no moves run.
            for (ushort i = (ushort)(photo.Length - 1); i > currentPhotoNumber; i--)
            {
                photo[i].MovePhotoIn();
                yield return new WaitForSeconds(0.1f);
            }

            // Removing a new delegate instance works because C# delegate removal matches on target
            // and method; without it, returning to this photo would add a second handler to each
            // check box.
            for (ushort i = 0; i < checkBoxesList[currentPhotoNumber].Value.Count; i++)
                checkBoxesList[currentPhotoNumber].Value[i].TouchDown -= new ObserverColliderTouchEventHandler(CheckBox_TouchDown);
            
            detailsList[currentPhotoNumber].Key.SetActiveRecursively(false);
            checkBoxesList[currentPhotoNumber].Key.SetActiveRecursively(false);
            ticksList[currentPhotoNumber].Key.SetActiveRecursively(false);
        }

        // The line starts while the selected photo is still sliding out.
        PlayPhotoSpeech(selectedPhoto);

        if (selectedPhoto < photo.Length - 1 && photo[selectedPhoto + 1].gameObject.active == true )
        {
            photo[selectedPhoto].PhotoOut();
            yield return new WaitForSeconds(0.25f);
        }
        for (ushort i = (ushort)(photo.Length - 1); i > selectedPhoto; i--)
        {
            photo[i].MovePhotoOut();
            yield return new WaitForSeconds(0.1f);
        }

        // Overlays are activated after the moves finish. Key.SetActiveRecursively(true) turns
        // every tick and detail on, so the loop below must follow it: unfound details keep their
        // object but lose their tick, found ones keep the tick and lose the detail object.
        MagnifierScript.Instance.ChangePhoto(selectedPhoto);        
        detailsList[selectedPhoto].Key.SetActiveRecursively(true);
        checkBoxesList[selectedPhoto].Key.SetActiveRecursively(true);
        ticksList[selectedPhoto].Key.SetActiveRecursively(true);
        // Subscribed only here; CheckBox_TouchDown still ignores them until changingPhoto clears.
        for (ushort i = 0; i < checkBoxesList[selectedPhoto].Value.Count; i++)
            checkBoxesList[selectedPhoto].Value[i].TouchDown += new ObserverColliderTouchEventHandler(CheckBox_TouchDown);
        // Loops over ticks and indexes detailsList with the same i, relying on matching counts per
        // photo.
        for (ushort i = 0; i < ticksList[selectedPhoto].Value.Count; i++)
        {
            if (detailsFoundList[selectedPhoto][i] == false)
                ticksList[selectedPhoto].Value[i].SetActiveRecursively(false);
            else
                detailsList[selectedPhoto].Value[i].transform.gameObject.active = false;
        }
        // Updated only now, so code reading currentPhotoNumber during the transition still sees
        // the old photo.
        currentPhotoNumber = selectedPhoto;

        changingPhoto = false;
    }

    /// <summary>
    /// Handles a detail object passed in by the caller, looked up by Equals in the shown photo's
    /// list. A first find raises the topic counters, swaps the detail for its tick, marks and saves
    /// it, then plays the new-find line and a sound; a repeat find only plays the found-detail
    /// line.
    /// </summary>
    public void CheckPhotoDetail( GameObject detail )
    {
        int index = 10;
        for (ushort i = 0; i < detailsList[currentPhotoNumber].Value.Count; i++)
        {
            if (detailsList[currentPhotoNumber].Value[i].Equals(detail))
            {
                index = i;
                break;
            }
        }

        if (detailsFoundList[currentPhotoNumber][index] == false)
        {
            // Counters are raised before PlayPhotoNewDetailSpeech, whose trigger checks and
            // delayed follow-up read them.
            IncreaseLupaTriggersValue(index);

            detailsList[currentPhotoNumber].Value[index].transform.gameObject.active = false;
            ticksList[currentPhotoNumber].Value[index].SetActiveRecursively(true);
            // Set before the speech call because PlayLupaTriggerDegie and EnableXavierTrigger
            // require every flag of a photo to be true, this one included.
            detailsFoundList[currentPhotoNumber][index] = true;
            PlayPhotoNewDetailSpeech(index);
            // Persists the find so GetFoundDetails restores it on the next Initialize.
            AdventureManager.Instance.SaveLupaDetail(currentPhotoNumber, index);

            oneShotAudioSource.PlayOneShot(detailFoundClip);
        }
        else
        {
            PlayPhotoFoundDetailSpeech(index);
        }
    }


    /// <summary>
    /// Called when a detail comes under focus; the return value encodes the outcome: -3 while
    /// follow-up speech runs or when the object is not a detail of the shown photo, -1 for the same
    /// object as last time, -2 for an already found detail, otherwise the length of the hint line
    /// started.
    /// </summary>
    public float CheckFocusDetail(GameObject detail)
    {
        if (playLupaTriggerSpeech)
            return -3f;

        if (lastFocusedDetail != null && lastFocusedDetail.Equals(detail))
            return -1f;

        // Recorded before the search, so even a non-detail object resets the repeat check and the
        // next focus on the earlier detail speaks again.
        lastFocusedDetail = detail;
        for (ushort i = 0; i < detailsList[currentPhotoNumber].Value.Count; i++)
        {
            if (detailsList[currentPhotoNumber].Value[i].Equals(detail))
            {
                if (detailsFoundList[currentPhotoNumber][i] == true)
                    return -2f;
                else
                    return PlayPhotoFocusedDetailSpeech(i);
            }
        }

        // no detail found
        return -3f;
    } 

    /// <summary>
    /// Maps a newly found (photo, detail) pair to topic counters and raises each in three places:
    /// lupaTriggersDict, AdventureManager's stored value and a field on a task item. Photo 0 and
    /// pairs with no case change nothing. Four pairs feed Xavier (details 0 and 1 on photos 1 and
    /// 3), so starting from 0 the count reaches 4, the value EnableTrigger tests, once all four are
    /// found.
    /// </summary>
    private void IncreaseLupaTriggersValue(int detailNr)
    {
        switch (currentPhotoNumber)
        {
            case 1:
                switch (detailNr)
                {
                    case 0:
                    case 1:
                        lupaTriggersDict[LupaTriggers.Xavier] += 1;

                        AdventureManager.Instance.IncreaseLupaTriggerValue(LupaTriggers.Xavier);

                        (AdventureManager.Instance.FindItem(AdventureItemType.E6_UwolnicKrolaTask) as E6_UwolnicKrolaTask).TriggerXavier += 1;
                        break;

                    case 2:
                    case 3:
                    case 5:
                        lupaTriggersDict[LupaTriggers.Krol] += 1;

                        AdventureManager.Instance.IncreaseLupaTriggerValue(LupaTriggers.Krol);

                        (AdventureManager.Instance.FindItem(AdventureItemType.E6_UwolnicKrolaTask) as E6_UwolnicKrolaTask).TriggerKrol += 1;
                        break;

                    case 4:
                        lupaTriggersDict[LupaTriggers.Szczury] += 1;

                        AdventureManager.Instance.IncreaseLupaTriggerValue(LupaTriggers.Szczury);

                        (AdventureManager.Instance.FindItem(AdventureItemType.E6_ZdemaskowacBurmistrzaTask) as E6_ZdemaskowacBurmistrzaTask).TriggerSzczury += 1;
                        break;
                }
                break;

            case 2:
                switch (detailNr)
                {
                    case 0:
                    case 2:
                        lupaTriggersDict[LupaTriggers.Krol] += 1;

                        AdventureManager.Instance.IncreaseLupaTriggerValue(LupaTriggers.Krol);

                        (AdventureManager.Instance.FindItem(AdventureItemType.E6_UwolnicKrolaTask) as E6_UwolnicKrolaTask).TriggerKrol += 1;
                        break;

                    case 1:
                        lupaTriggersDict[LupaTriggers.Kostium] += 1;

                        AdventureManager.Instance.IncreaseLupaTriggerValue(LupaTriggers.Kostium);

                        (AdventureManager.Instance.FindItem(AdventureItemType.E6_ZdemaskowacBurmistrzaTask) as E6_ZdemaskowacBurmistrzaTask).TriggerKostium += 1;
                        break;
	    
					case 4:
                        lupaTriggersDict[LupaTriggers.Burmistrz] += 1;

                        AdventureManager.Instance.IncreaseLupaTriggerValue(LupaTriggers.Burmistrz);

                        (AdventureManager.Instance.FindItem(AdventureItemType.E6_ZdemaskowacBurmistrzaTask) as E6_ZdemaskowacBurmistrzaTask).TriggerBurmistrz += 1;
                        break;
                }
                break;

            case 3:
                switch (detailNr)
                {
                    case 0:
                    case 1:
                        lupaTriggersDict[LupaTriggers.Xavier] += 1;

                        AdventureManager.Instance.IncreaseLupaTriggerValue(LupaTriggers.Xavier);

                        (AdventureManager.Instance.FindItem(AdventureItemType.E6_UwolnicKrolaTask) as E6_UwolnicKrolaTask).TriggerXavier += 1;
                        break;

                    case 2:
                    case 3:
                        lupaTriggersDict[LupaTriggers.Szczury] += 1;

                        AdventureManager.Instance.IncreaseLupaTriggerValue(LupaTriggers.Szczury);

                        (AdventureManager.Instance.FindItem(AdventureItemType.E6_ZdemaskowacBurmistrzaTask) as E6_ZdemaskowacBurmistrzaTask).TriggerSzczury += 1;
                        break;
                }
                break;

            case 4:
                switch (detailNr)
                {
                    case 0:
                        break;

                    case 1:
                    case 2:
                        lupaTriggersDict[LupaTriggers.Przejscie] += 1;

                        AdventureManager.Instance.IncreaseLupaTriggerValue(LupaTriggers.Przejscie);

                        (AdventureManager.Instance.FindItem(AdventureItemType.E6_UwolnicKrolaTask) as E6_UwolnicKrolaTask).TriggerPrzejscie++;
                        break;

                    // Detail 3 raises both Przejscie and Kostium, so it can queue two follow-up
                    // lines in PlayLupaTriggerSpeech.
                    case 3:
                        lupaTriggersDict[LupaTriggers.Przejscie] += 1;

                        AdventureManager.Instance.IncreaseLupaTriggerValue(LupaTriggers.Przejscie);

                        (AdventureManager.Instance.FindItem(AdventureItemType.E6_UwolnicKrolaTask) as E6_UwolnicKrolaTask).TriggerPrzejscie++;

                        lupaTriggersDict[LupaTriggers.Kostium] += 1;

                        AdventureManager.Instance.IncreaseLupaTriggerValue(LupaTriggers.Kostium);

                        (AdventureManager.Instance.FindItem(AdventureItemType.E6_ZdemaskowacBurmistrzaTask) as E6_ZdemaskowacBurmistrzaTask).TriggerKostium += 1;
                        break;

                    case 4:
                        lupaTriggersDict[LupaTriggers.Burmistrz] += 1;

                        AdventureManager.Instance.IncreaseLupaTriggerValue(LupaTriggers.Burmistrz);

                        (AdventureManager.Instance.FindItem(AdventureItemType.E6_ZdemaskowacBurmistrzaTask) as E6_ZdemaskowacBurmistrzaTask).TriggerBurmistrz += 1;
                        break;
                }
                break;

            case 5:
                switch (detailNr)
                {
                    case 0:
                        break;

                    // Adds 2 to the local Szczury count and to TriggerSzczury; together with
                    // detail 4 of photo 1, which adds 1, the local count reaches 3, the value
                    // PlayLupaTriggerSpeech tests.
                    case 1:
                        lupaTriggersDict[LupaTriggers.Szczury] += 2;

                        AdventureManager.Instance.IncreaseLupaTriggerValue(LupaTriggers.Szczury);

                        (AdventureManager.Instance.FindItem(AdventureItemType.E6_ZdemaskowacBurmistrzaTask) as E6_ZdemaskowacBurmistrzaTask).TriggerSzczury += 2;
                        break;

                    case 2:
                    case 3:
                        lupaTriggersDict[LupaTriggers.Krol] += 1;

                        AdventureManager.Instance.IncreaseLupaTriggerValue(LupaTriggers.Krol);

                        (AdventureManager.Instance.FindItem(AdventureItemType.E6_UwolnicKrolaTask) as E6_UwolnicKrolaTask).TriggerKrol += 1;
                        break;
                }
                break;
        }
    }
    
    /// <summary>
    /// Starts adventure triggers when counters hit set values: Xavier at exactly 4, Krol at exactly
    /// 5, and TriggerKostium on the task item at 6 or more. Runs after every new-find line on
    /// photos 1 to 4, not on photo 5, so the checks repeat on each such find while a count stays at
    /// its value.
    /// </summary>
    private void EnableTrigger()
    {
        if (lupaTriggersDict[LupaTriggers.Xavier] == 4)
        {
            AdventureManager.Instance.Trigger(AdventureTrigger.Verb_E6_XavierTask_Start);
        }
        
        if (lupaTriggersDict[LupaTriggers.Krol] == 5)
        {
            AdventureManager.Instance.Trigger(AdventureTrigger.Verb_E5_GdzieSzaletTask_Start);
        }	
        if ((AdventureManager.Instance.FindItem(AdventureItemType.E6_ZdemaskowacBurmistrzaTask) as E6_ZdemaskowacBurmistrzaTask).TriggerKostium >= 6)
        {
            AdventureManager.Instance.Trigger(AdventureTrigger.Verb_E5_MagnesTask_Start);
        }
        // Must follow the two checks above, since it reads whether they have started their
        // triggers; once both are enabled it starts two further triggers.
        if (AdventureManager.Instance.TriggerEnabled(AdventureTrigger.Verb_E5_GdzieSzaletTask_Start) && AdventureManager.Instance.TriggerEnabled(AdventureTrigger.Verb_E6_XavierTask_Start))
        {
            AdventureManager.Instance.Trigger(AdventureTrigger.Verb_E6_ZdemaskowacBurmistrzaTask_Start);
            AdventureManager.Instance.Trigger(AdventureTrigger.Verb_E5_BadaniePuszki_Done);
        }	
    }

    /// <summary>
    /// Fires only when photo 5 is shown and every one of its details is found; called from the
    /// photo 5 branch of PlayPhotoNewDetailSpeech, so replays through the check boxes also reach
    /// it.
    /// </summary>
    private void EnableXavierTrigger()
    {
        if (currentPhotoNumber != 5)
            return;

        for (int i = 0; i < detailsFoundList[5].Length; i++)
        {
            if (detailsFoundList[5][i] == false)
                return;
        }
        AdventureManager.Instance.Trigger(AdventureTrigger.Verb_ZdjecieXavieraDone);
    }

    /// <summary>
    /// Line for a newly selected photo: skipped while follow-up speech runs; stops the last line if
    /// it still plays, then a coin flip chooses the photo's own line or the shared random pool.
    /// Random.Range with int arguments excludes the upper bound, so random is 0 or 1.
    /// </summary>
    private void PlayPhotoSpeech(ushort selectedPhoto)
    {
        if (playLupaTriggerSpeech)
            return;

        if (CutsceneManager.Instance.IsCutscenePlaying(sndCutscene))
            CutsceneManager.Instance.StopCutscene();

        int random = UnityEngine.Random.Range(0, 2);
        if (random == 0)
            PlayPhotoAssignedSpeech( selectedPhoto );
        else
            PlayPhotoRandomSpeech(  );
    }

    /// <summary>
    /// Photo 0 has no own line and uses the random pool. An index with no case keeps the previous
    /// sndCutscene and plays it again.
    /// </summary>
    private void PlayPhotoAssignedSpeech(ushort selectedPhoto)
    {
        switch (selectedPhoto)
        {       
            case 0:
                PlayPhotoRandomSpeech();
                return;
			
			case 1:
                sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp041;
                break;

            case 2:
                sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp043;
                break;
            
            case 3:
                sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp042;
                break;
            
            case 4:
                sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp044;
                break;
            
            case 5:
                sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp045;
                break;
        }
        CutsceneManager.Instance.PlayCutsceneOnce(sndCutscene);
    }

    /// <summary>
    /// Remaining ids in the random photo-line pool; refilled when empty, so each line plays once
    /// per round.
    /// </summary>
    List<int> photoRandomSpeechList = null;

    /// <summary>
    /// Fills the pool with every id from kr_lp046 through kr_lp048 inclusive, relying on those ids
    /// being consecutive integers. It then draws until it gets an id other than the last one
    /// played, plays it and removes it from the pool. With three ids, two remain after one draw and
    /// the pool refills after the third.
    /// </summary>
    private void PlayPhotoRandomSpeech( )
    {
        if (photoRandomSpeechList == null)
            photoRandomSpeechList = new List<int>();
        if (photoRandomSpeechList.Count == 0)
        {       
            for (int i = SoundSystemEvents.LupaSpeech.Lupa.kr_lp046; i <= SoundSystemEvents.LupaSpeech.Lupa.kr_lp048; i++)
                photoRandomSpeechList.Add(i);
        }

        int j;
        do
        {
            j = UnityEngine.Random.Range(0, photoRandomSpeechList.Count);
        } while (photoRandomSpeechList[j] == sndCutscene);

        sndCutscene = photoRandomSpeechList[j];

        photoRandomSpeechList.RemoveAt(j);
        CutsceneManager.Instance.PlayCutsceneOnce(sndCutscene);
    }

    /// <summary>
    /// Remaining ids of the no-detail pool, used like photoRandomSpeechList.
    /// </summary>
    List<int> noDetailSpeechList = null;

    /// <summary>
    /// Line for a look that found nothing. Skipped while any cutscene plays and when
    /// currentPhotoNumber is 6, the no-selection value when there are six photos.
    /// </summary>
    public void PlayNoDetailSpeech()
    {
        if (CutsceneManager.Instance.IsPlaying)
            return;

        if (currentPhotoNumber == 6)
            return;

        if (noDetailSpeechList == null)
            noDetailSpeechList = new List<int>();

        // The trigger decides the pool's range only at refill time: without it, ids kr_lp031
        // through fe_lp035; with it, kr_lp031 through kr_lp033. A change of the trigger takes
        // effect once the current pool runs out.
        if (noDetailSpeechList.Count == 0)
        {
            bool episode3 = AdventureManager.Instance.TriggerEnabled(AdventureTrigger.Verb_E3_RuchOporuPojmany);
            if (episode3 == false)
            {
                for (int i = SoundSystemEvents.LupaSpeech.Lupa.kr_lp031; i <= SoundSystemEvents.LupaSpeech.Lupa.fe_lp035; i++)
                    noDetailSpeechList.Add(i);
            }
            else if (episode3 == true)
            {
                for (int i = SoundSystemEvents.LupaSpeech.Lupa.kr_lp031; i <= SoundSystemEvents.LupaSpeech.Lupa.kr_lp033; i++)
                    noDetailSpeechList.Add(i);
            }
        }


        // Same no-repeat draw and removal as PlayPhotoRandomSpeech.
        int j;
        do
        {
            j = UnityEngine.Random.Range(0, noDetailSpeechList.Count);
        }
        while (noDetailSpeechList[j] == sndCutscene);

        sndCutscene = noDetailSpeechList[j];

        noDetailSpeechList.RemoveAt(j);
        CutsceneManager.Instance.PlayCutsceneOnce(sndCutscene);
    }

    /// <summary>
    /// Plays the line for a detail just found or re-clicked through a check box. Most lines are
    /// fixed per (photo, detail); some depend on a linked detail: photo 1 detail 1 and photo 3
    /// detail 1 check each other, photo 1 detail 3 and photo 2 detail 2 likewise, and photo 4
    /// detail 2 checks detail 1. Unmatched pairs keep the previous sndCutscene.
    /// </summary>
    private void PlayPhotoNewDetailSpeech( int detailNr )
    {
        if (CutsceneManager.Instance.IsCutscenePlaying(sndCutscene))
            CutsceneManager.Instance.StopCutscene();

        switch (currentPhotoNumber)
        {
            case 0:
                switch (detailNr)
                {
                    case 0:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp008;
                        break;

                    case 1:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp009;
                        break;

                    case 2:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp010;
                        break;

                    case 3:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp011;
                        break;

                    case 4:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp012;
                        break;

                    case 5:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp013;
                        break;
                }
                break;

            case 1:
                switch (detailNr)
                {
                    case 0:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp049;
                        break;

                    case 1:
                        if (detailsFoundList[3][1] == true)
                            sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp051;
                        else
                            sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp050;
                        break;

                    case 2:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp052;
                        break;

                    case 3:
                        if( detailsFoundList[2][2] == true )
                            sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp054;
                        else
                            sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp053;
                        break;

                    case 4:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp055;
                        break;

                    case 5:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp056;
                        break;
                }
                break;

            case 2:
                switch (detailNr)
                {
                    case 0:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp057;
                        break;

                    case 1:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp058;
                        break;

                    case 2:
                        if (detailsFoundList[1][3] == true)
                            sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp060;
                        else
                            sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp059;
                        break;

                    case 3:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp061;
                        break;

                    case 4:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp062;
                        break;
                }
                break;

            case 3:
                switch (detailNr)
                {
                    case 0:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp063;
                        break;

                    case 1:
                        if (detailsFoundList[1][1] == true)
                            sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp065;
                        else
                            sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp064;
                        break;

                    case 2:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp066;
                        break;

                    case 3:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp067;
                        break;
                }
                break;
            
            case 4:
                switch (detailNr)
                {
                    case 0:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp068;
                        break;

                    case 1:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp069;
                        break;

                    case 2:
                        if (detailsFoundList[4][1] == true)
                            sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp071;
                        else
                            sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp070;
                        break;

                    case 3:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp072;
                        break;

                    case 4:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp073;
                        break;
                }
                break;


            case 5:
                switch (detailNr)
                {
                    case 0:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp107;
                        break;

                    case 1:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp108;
                        break;

                    case 2:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp109;
                        break;

                    case 3:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp110;
                        break;
                }
                // Runs for any detail of photo 5, after the line is picked.
                EnableXavierTrigger();
		        break;
        } // switch (currentPhotoNumber)

        // Trigger checks run before the line plays and before the follow-up coroutine is
        // scheduled.
        PlayLupaTriggerDegie(detailNr);
        CutsceneManager.Instance.PlayCutsceneOnce(sndCutscene);

        // The delay is this line's length, so any follow-up line starts 0.5 s after it ends.
        StartCoroutine(PlayLupaTriggerSpeech(SoundSystem.Instance.FindEvent(sndCutscene).Length, detailNr));
    }

    /// <summary>
    /// Photo 0 fires its trigger once every detail is found; photos 1 to 4 rerun EnableTrigger;
    /// photo 5 and any other index do nothing here.
    /// </summary>
    private void PlayLupaTriggerDegie(int detailNr)
    {
        switch (currentPhotoNumber)
        {
            case 0:
                for (ushort i = 0; i < detailsFoundList[0].Length ; i++)
                {
                    if (detailsFoundList[0][i] == false)
                        return;
                }
                AdventureManager.Instance.Trigger(AdventureTrigger.Verb_ROAlfredoFernandoTalk4);
                break;

            case 1:
            case 2:
            case 3:
            case 4:
                EnableTrigger();
                break;
        }
    }

    /// <summary>
    /// Line for a detail already found. Skipped while follow-up speech runs. On photos 1 to 5 it
    /// uses the same table as PlayPhotoFocusedDetailSpeech, with the same linked-detail checks; on
    /// photo 0 each detail steps through a range of ids instead.
    /// </summary>
    private void PlayPhotoFoundDetailSpeech(int detailNr)
    {
        if (playLupaTriggerSpeech)
            return;

        if (CutsceneManager.Instance.IsCutscenePlaying(sndCutscene))
            CutsceneManager.Instance.StopCutscene();

        switch (currentPhotoNumber)
        {
            case 0:
                switch (detailNr)
                {
                    // If the last line lies in [kr_lp014, kr_lp016) it plays the next id and
                    // returns, bypassing the shared play call at the end; otherwise it restarts at
                    // kr_lp014. If the ids are consecutive, repeated clicks after a focus step
                    // through the next id, then kr_lp016, then back to kr_lp014.
                    case 0:
                        for (int i = SoundSystemEvents.LupaSpeech.Lupa.kr_lp014; i < SoundSystemEvents.LupaSpeech.Lupa.kr_lp016; i++)
                        {
                            if (sndCutscene == i)
                            {
                                sndCutscene++;
                                CutsceneManager.Instance.PlayCutsceneOnce(sndCutscene);
                                return;
                            }
                        }
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp014;
                        break;

                    // Same stepping for the other photo-0 details, each with its own range; the
                    // upper bound is exclusive, so the bound id itself is reached only by stepping
                    // from the id just before it.
                    case 1:
                        for (int i = SoundSystemEvents.LupaSpeech.Lupa.kr_lp017; i < SoundSystemEvents.LupaSpeech.Lupa.fe_lp020; i++)
                        {
                            if (sndCutscene == i)
                            {
                                sndCutscene++;
                                CutsceneManager.Instance.PlayCutsceneOnce(sndCutscene);
                                return;
                            }
                        }
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp017;
                        break;

                    case 2:
                        for (int i = SoundSystemEvents.LupaSpeech.Lupa.kr_lp021; i < SoundSystemEvents.LupaSpeech.Lupa.al_lp022; i++)
                        {
                            if (sndCutscene == i)
                            {
                                sndCutscene++;
                                CutsceneManager.Instance.PlayCutsceneOnce(sndCutscene);
                                return;
                            }
                        }
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp021;
                        break;

                    case 3:
                        for (int i = SoundSystemEvents.LupaSpeech.Lupa.kr_lp023; i < SoundSystemEvents.LupaSpeech.Lupa.fe_lp024; i++)
                        {
                            if (sndCutscene == i)
                            {
                                sndCutscene++;
                                CutsceneManager.Instance.PlayCutsceneOnce(sndCutscene);
                                return;
                            }
                        }
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp023;
                        break;

                    case 4:
                        for (int i = SoundSystemEvents.LupaSpeech.Lupa.kr_lp025; i < SoundSystemEvents.LupaSpeech.Lupa.fe_lp028; i++)
                        {
                            if (sndCutscene == i)
                            {
                                sndCutscene++;
                                CutsceneManager.Instance.PlayCutsceneOnce(sndCutscene);
                                return;
                            }
                        }
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp025;
                        break;

                    case 5:
                        for (int i = SoundSystemEvents.LupaSpeech.Lupa.kr_lp029; i < SoundSystemEvents.LupaSpeech.Lupa.fe_lp030; i++)
                        {
                            if (sndCutscene == i)
                            {
                                sndCutscene++;
                                CutsceneManager.Instance.PlayCutsceneOnce(sndCutscene);
                                return;
                            }
                        }
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp029;
                        break;
                }
                break;

            case 1:
                switch (detailNr)
                {
                    case 0:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp074;
                        break;

                    case 1:
                        if (detailsFoundList[3][1] == true)
                            sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp076;
                        else
                            sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp075;
                        break;

                    case 2:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp077;
                        break;

                    case 3:
                        if (detailsFoundList[2][2] == true)
                            sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp079;
                        else
                            sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp078;
                        break;

                    case 4:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp080;
                        break;

                    case 5:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp081;
                        break;
                }
                break;

            case 2:
                switch (detailNr)
                {
                    case 0:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp082;
                        break;

                    case 1:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp083;
                        break;

                    case 2:
                        if (detailsFoundList[1][3] == true)
                            sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp085;
                        else
                            sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp084;
                        break;

                    case 3:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp086;
                        break;

                    case 4:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp087;
                        break;
                }
                break;

            case 3:
                switch (detailNr)
                {
                    case 0:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp088;
                        break;

                    case 1:
                        if (detailsFoundList[1][1] == true)
                            sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp090;
                        else
                            sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp089;
                        break;

                    case 2:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp091;
                        break;

                    case 3:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp092;
                        break;
                }
                break;

            case 4:
                switch (detailNr)
                {
                    case 0:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp093;
                        break;

                    case 1:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp094;
                        break;

                    case 2:
                        if (detailsFoundList[4][1] == true)
                            sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp096;
                        else
                            sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp095;
                        break;

                    case 3:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp097;
                        break;

                    case 4:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp098;
                        break;
                }
                break;

            case 5:
                switch (detailNr)
                {
                    case 0:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp111;
                        break;

                    case 1:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp112;
                        break;

                    case 2:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp113;
                        break;

                    case 3:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp114;
                        break;
                }
                break;
        } // switch (currentPhotoNumber)

        CutsceneManager.Instance.PlayCutsceneOnce(sndCutscene);
    }

    /// <summary>
    /// Hint line for a focused detail not found yet; returns its length from SoundSystem to
    /// CheckFocusDetail. On photo 0 it picks the first id of each detail's range, so
    /// PlayPhotoFoundDetailSpeech later steps onward from there; the other photos share the
    /// found-detail table.
    /// </summary>
    private float PlayPhotoFocusedDetailSpeech(int detailNr)
    {	   
        if (CutsceneManager.Instance.IsCutscenePlaying(sndCutscene))
            CutsceneManager.Instance.StopCutscene();

        switch (currentPhotoNumber)
        {
            case 0:
                switch (detailNr)
                {
                    case 0:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp014;
                        break;
                    
                    case 1:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp017;
                        break;

                    case 2:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp021;
                        break;

                    case 3:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp023;
                        break;

                    case 4:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp025;
                        break;

                    case 5:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp029;
                        break;
                }
                break;

            case 1:
                switch (detailNr)
                {
                    case 0:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp074;
                        break;

                    case 1:
                        if (detailsFoundList[3][1] == true)
                            sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp076;
                        else
                            sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp075;
                        break;

                    case 2:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp077;
                        break;

                    case 3:
                        if (detailsFoundList[2][2] == true)
                            sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp079;
                        else
                            sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp078;
                        break;

                    case 4:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp080;
                        break;

                    case 5:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp081;
                        break;
                }
                break;

            case 2:
                switch (detailNr)
                {
                    case 0:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp082;
                        break;

                    case 1:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp083;
                        break;

                    case 2:
                        if (detailsFoundList[1][3] == true)
                            sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp085;
                        else
                            sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp084;
                        break;

                    case 3:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp086;
                        break;

                    case 4:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp087;
                        break;
                }
                break;

            case 3:
                switch (detailNr)
                {
                    case 0:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp088;
                        break;

                    case 1:
                        if (detailsFoundList[1][1] == true)
                            sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp090;
                        else
                            sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp089;
                        break;

                    case 2:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp091;
                        break;

                    case 3:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp092;
                        break;
                }
                break;

            case 4:
                switch (detailNr)
                {
                    case 0:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp093;
                        break;

                    case 1:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp094;
                        break;

                    case 2:
                        if (detailsFoundList[4][1] == true)
                            sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp096;
                        else
                            sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp095;
                        break;

                    case 3:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp097;
                        break;

                    case 4:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp098;
                        break;
                }
                break;

            case 5:
                switch (detailNr)
                {
                    case 0:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp111;
                        break;

                    case 1:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp112;
                        break;

                    case 2:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp113;
                        break;

                    case 3:
                        sndCutscene = SoundSystemEvents.LupaSpeech.Lupa.kr_lp114;
                        break;
                }
                break;
        }
        CutsceneManager.Instance.PlayCutsceneOnce(sndCutscene);
        return SoundSystem.Instance.FindEvent(sndCutscene).Length;
    }

    /// <summary>
    /// True while follow-up lines are queued or playing; PlayPhotoSpeech,
    /// PlayPhotoFoundDetailSpeech and CheckFocusDetail back off while it is set.
    /// </summary>
    bool playLupaTriggerSpeech = false;


    /// <summary>
    /// Wakes 0.5 s after the new-find line ends and checks whether the find left a topic counter at
    /// its value: Xavier 4, Krol 5, Szczury 3, Kostium 7, Burmistrz 2 or Przejscie 2, or, on photo
    /// 0, every detail found. Matching lines are queued and played one after another. The tests use
    /// ==, so a count already past its value queues nothing.
    /// </summary>
    private IEnumerator PlayLupaTriggerSpeech(float waitTime, int detailNr)
    {
        yield return new WaitForSeconds(waitTime + 0.5f);
        
        // Each run keeps its own queue, so a later run cannot empty the lines of one still playing.
        List<int> sndCutscenesList = new List<int>();
        // Cleared before the checks, so a run that ends early through yield break leaves it false.
        playLupaTriggerSpeech = false;
        switch (currentPhotoNumber)
        {
            case 0:
                for (ushort i = 0; i < detailsFoundList[0].Length; i++)
                {
                    if (detailsFoundList[0][i] == false)
                        yield break;
                }
                // Two lines in order once every photo-0 detail is found.
                sndCutscenesList.Add(SoundSystemEvents.LupaSpeech.Lupa.kr_lp037);
                sndCutscenesList.Add(SoundSystemEvents.LupaSpeech.Lupa.al_lp038);
                playLupaTriggerSpeech = true;
                break;

            case 1:
                switch (detailNr)
                {
                    case 0:
                    case 1:
                        if (lupaTriggersDict[LupaTriggers.Xavier] == 4)
                        {
                            sndCutscenesList.Add(SoundSystemEvents.LupaSpeech.Lupa.kr_lp099);
                            playLupaTriggerSpeech = true;
                        }
                        break;

                    case 2:
                    case 3:
                    case 5:
                        if (lupaTriggersDict[LupaTriggers.Krol] == 5)
                        {
                            sndCutscenesList.Add(SoundSystemEvents.LupaSpeech.Lupa.kr_lp100);
                            playLupaTriggerSpeech = true;
                        }
                        break;

                    case 4:
                        if (lupaTriggersDict[LupaTriggers.Szczury] == 3)
                        {
                            sndCutscenesList.Add(SoundSystemEvents.LupaSpeech.Lupa.kr_lp101);
                            playLupaTriggerSpeech = true;
                        }
                        break;
                }
                break;

            case 2:
                switch (detailNr)
                {
                    case 0:
                    case 2:
                        if (lupaTriggersDict[LupaTriggers.Krol] == 5)
                        {
                            sndCutscenesList.Add(SoundSystemEvents.LupaSpeech.Lupa.kr_lp100);
                            playLupaTriggerSpeech = true;
                        }
                        break;

                    case 1:
                        if (lupaTriggersDict[LupaTriggers.Kostium] == 7)
                        {
                            sndCutscenesList.Add(SoundSystemEvents.LupaSpeech.Lupa.kr_lp104);
                            playLupaTriggerSpeech = true;
                        }
                        break;

                    case 4:
                        if (lupaTriggersDict[LupaTriggers.Burmistrz] == 2)
                        {
                            sndCutscenesList.Add(SoundSystemEvents.LupaSpeech.Lupa.kr_lp102);
                            playLupaTriggerSpeech = true;
                        }
                        break;
                }
                break;

            case 3:
                switch (detailNr)
                {
                    case 0:
                    case 1:
                        if (lupaTriggersDict[LupaTriggers.Xavier] == 4)
                        {
                            sndCutscenesList.Add(SoundSystemEvents.LupaSpeech.Lupa.kr_lp099);
                            playLupaTriggerSpeech = true;
                        }
                        break;

                    case 2:
                    case 3:
                        if (lupaTriggersDict[LupaTriggers.Szczury] == 3)
                        {
                            sndCutscenesList.Add(SoundSystemEvents.LupaSpeech.Lupa.kr_lp101);
                            playLupaTriggerSpeech = true;
                        }
                        break;
                }
                break;

            case 4:
                switch (detailNr)
                {
                    case 0:
                        break;

                    case 1:
                    case 2:
                        if (lupaTriggersDict[LupaTriggers.Przejscie] == 2)
                        {
                            sndCutscenesList.Add(SoundSystemEvents.LupaSpeech.Lupa.kr_lp103);
                            playLupaTriggerSpeech = true;
                        }
                        break;

                    case 3:
                        if (lupaTriggersDict[LupaTriggers.Przejscie] == 2)
                        {
                            sndCutscenesList.Add(SoundSystemEvents.LupaSpeech.Lupa.kr_lp103);
                            playLupaTriggerSpeech = true;
                        }

                        if (lupaTriggersDict[LupaTriggers.Kostium] == 7)
                        {
                            sndCutscenesList.Add(SoundSystemEvents.LupaSpeech.Lupa.kr_lp104);
                            playLupaTriggerSpeech = true;
                        }
                        break;

                    case 4:
                        if (lupaTriggersDict[LupaTriggers.Burmistrz] == 2)
                        {
                            sndCutscenesList.Add(SoundSystemEvents.LupaSpeech.Lupa.kr_lp102);
                            playLupaTriggerSpeech = true;
                        }
                        break;
                }
                break;

            case 5:
                switch (detailNr)
                {
                    case 0:
                        break;

                    case 1:
                        if (lupaTriggersDict[LupaTriggers.Szczury] == 3)
                        {
                            sndCutscenesList.Add(SoundSystemEvents.LupaSpeech.Lupa.kr_lp101);
                            playLupaTriggerSpeech = true;
                        }
                        break;

                    case 2:
                    case 3:
                        if (lupaTriggersDict[LupaTriggers.Krol] == 5)
                        {
                            sndCutscenesList.Add(SoundSystemEvents.LupaSpeech.Lupa.kr_lp100);
                            playLupaTriggerSpeech = true;
                        }
                        break;
                }
                break;
        }

        if (playLupaTriggerSpeech)
        {
            // If any sound is already playing, the follow-up is dropped rather than delayed.
            if (SoundSystem.Instance.AnyIsPlaying)
            {
                playLupaTriggerSpeech = false;
                yield break;
            }

            // Each line waits its own sound length before the next one starts.
            for (ushort i = 0; i < sndCutscenesList.Count; i++)
            {
                CutsceneManager.Instance.PlayCutsceneOnce(sndCutscenesList[i]);
                yield return new WaitForSeconds(SoundSystem.Instance.FindEvent(sndCutscenesList[i]).Length);
            }
            playLupaTriggerSpeech = false;
            // Records the last line so later pickers avoid repeating it and can stop it.
            sndCutscene = sndCutscenesList[sndCutscenesList.Count - 1];
        }
    }

    /// <summary>
    /// Freeze stops GetTouchInput; both methods keep MagnifierScript in the same state.
    /// </summary>
    private void FreezeGame()
    {
        state = State.Freeze;
        MagnifierScript.Instance.FreezeGame();
    }
    private void UnfreezeGame()
    {
        state = State.Play;
        MagnifierScript.Instance.UnfreezeGame();
    }

    /// <summary>
    /// Each frame: handle a click, then redraw the debug outline.
    /// </summary>
    private void Update()
    {
        GetTouchInput();

        DrawPhotosArea();
    }
}

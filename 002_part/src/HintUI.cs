/*
 * Runs a hint mode in which each highlightable item of the current scene adds markers to a shared
 * list, the markers pop in with a staggered bounce, a hint machine with next, previous and zoom
 * buttons steps through the current hint message's entities, and the mouse pans the camera.
 * ShowHighlight builds the markers and starts ShowHints, which saves DragObserver's masks, narrows
 * input and sets inHighlight once the last marker has finished growing. HideHighlight starts
 * DestroyNow, which shrinks the markers, may hand a deferred touch to an item, and ends in
 * FinishDestroy, which restores the masks and destroys everything. Coroutines are started and
 * stopped by string name, so those strings must match the method names. While hint mode is active
 * this component is enabled and its Update moves the camera.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HintUI : MonoBehaviour
{
    public float ScrollSpeed = 0.8f;

    /// <summary>
    /// Fixed step added to or subtracted from the camera's local position when the cursor comes
    /// back into the central box after being past a side edge; lastVerticalDeltaMove does the same
    /// for the top and bottom edges.
    /// </summary>
    private Vector3 lastDeltaMove = new Vector3(5, 0, 0);
    private Vector3 lastVerticalDeltaMove = new Vector3(0, 5, 0);

    public Animation2D zadaniaAnn;
    public Transform CameraPlane;

    /// <summary>
    /// Set only when ShowHints has finished growing the last marker and cleared in FinishDestroy;
    /// startingNow covers the grow-in phase and destroyingNow covers the shrink-out phase.
    /// </summary>
    private bool inHighlight;

    /// <summary>
    /// Filled by each item's CreateHintUI during ShowHighlight; ShowHints scales the markers in
    /// list order and FinishDestroy destroys them and clears the list.
    /// </summary>
    private List<Animation2D> anns;
    /// <summary>
    /// Destroyed and cleared together with the markers in FinishDestroy.
    /// </summary>
    public List<GameObject> gObjects;

    public ObserverCollider hintCollider;

    /// <summary>
    /// DragObserver masks captured at the start of ShowHints and written back in FinishDestroy.
    /// </summary>
    private int saveLayerMask;
    private int savePathMask;
    private int saveGUILayerMask;

    private Transform CamT;
    private Camera2D Cam;

    private bool destroyingNow;
    private bool startingNow;

    public Object hintMachinePrefab;
    public GameObject hintMachine;
    public ObserverCollider next;
    public ObserverCollider prev;
    public ObserverCollider zoom;

    public Animation2D avatar;
    public Animation2D tv;

    public GameObject subtitlesUI;

    private float CamFOV;

    /* nocutscene fields */
    protected BaseAdventureItem TouchObject;
    /// <summary>
    /// Together with TouchObject, holds the item and collider whose Use is deferred until the
    /// markers have shrunk; set by HideHighlightWithCutscene and cleared when ShowHighlight begins.
    /// </summary>
    protected ObserverCollider TouchCollider;

    /*
     * checkcursor
     */
    private bool checkCursor;
    private Vector3 startMousePos;
    private Vector3 startPos;
    /// <summary>
    /// Position that Update eases the camera toward; it is reset to the current camera position
    /// when hint mode starts and on every frame where Update bails out.
    /// </summary>
    private Vector3 camTarget;
    private AdventureManager ManagerScript;

    /// <summary>
    /// Scene's idleHero value, saved in ShowHints while the flag is forced to false and restored at
    /// the start of DestroyNow.
    /// </summary>
    private bool IdleHero;

    /// <summary>
    /// Set while RemoveHintMachine waits its one second, so the hint machine buttons ignore
    /// touches; cleared when the machine is added again or removed at once.
    /// </summary>
    private bool hmBlocker;
    private Vector3 vecUp = new Vector3(0, 16, 0);

    /// <summary>
    /// Real time of the previous Update, so the pan step scales with elapsed real time multiplied
    /// by timeScale.
    /// </summary>
    private float lastTime;

    public bool InHighlight
    {
        get { return inHighlight; }
    }

    public bool StartingNow
    {
        get { return startingNow; }
    }

    public bool InHighlightOrStarting
    {
        get { return inHighlight || startingNow; }
    }

    /// <summary>
    /// Leaves the component disabled so that Update runs only in hint mode, and deactivates the
    /// hint scroll collider until ShowHints turns it on.
    /// </summary>
    void Start()
    {
        hmBlocker = false;
        hintMachinePrefab = new Object();
        hintMachinePrefab = Resources.Load("Prefabs/HintMachine");
        if (subtitlesUI == null)
            subtitlesUI = GameObject.Find("subtitlesUI");

        ManagerScript = AdventureManager.Instance;
        hintCollider.gameObject.SetActiveRecursively(false);
        enabled = false;
        CamT = Camera.mainCamera.transform;
        Cam = FindObjectOfType(typeof(Camera2D)) as Camera2D;
        anns = new List<Animation2D>();
    }

    /// <summary>
    /// Index into message.Entities of the entry being shown; the next and previous handlers keep it
    /// in the range 0 to Length-1.
    /// </summary>
    int idex;
    /// <summary>
    /// Set to null and then refilled from GetHintMessage each time ShowHints runs.
    /// </summary>
    TaskHintPair message;

    public void AddHintMachine()
    {
        AddHintMachine(false);
    }

    /// <summary>
    /// Does nothing when the message has no entities. It reuses an existing hint machine or
    /// instantiates one under subtitlesUI and wires its buttons, and either way shows the buttons
    /// for entity 0. Example with 3 entities: next is shown, previous is hidden, and zoom is shown
    /// unless entity 0's CutsceneId is -666.
    /// </summary>
    public void AddHintMachine(bool withTv)
    {
        if (message.Entities == null || message.Entities.Length < 1)
            return;

        hmBlocker = false;
        if (hintMachine != null)
        {
            // A delayed removal started by FinishDestroy would otherwise destroy the machine that
            // is being reused.
            StopCoroutine("RemoveHintMachine");
            idex = 0;
        }
        else
        {
            idex = 0;
            hintMachine = Instantiate(hintMachinePrefab) as GameObject;
            hintMachine.transform.parent = subtitlesUI.transform;
            hintMachine.transform.localPosition = new Vector3(-22.10923f, -16.11205f, 52.19296f);
            hintMachine.transform.localRotation = Quaternion.identity;

            // GameObject.Find returns the first object in the scene with that name, so the buttons
            // are found by name rather than through the new instance.
            next = GameObject.Find("nextHint").GetComponent<ObserverCollider>();
            prev = GameObject.Find("prev").GetComponent<ObserverCollider>();
            zoom = GameObject.Find("zoom").GetComponent<ObserverCollider>();

            // Handlers are added only when a machine is created, and both removal paths subtract
            // the same set before destroying it, so subscriptions are not doubled.
            next.FocusOn += UIButtonFocusOn;
            next.FocusOff += UIButtonFocusOff;
            prev.FocusOn += UIButtonFocusOn;
            prev.FocusOff += UIButtonFocusOff;
            zoom.FocusOn += UIButtonFocusOn;
            zoom.FocusOff += UIButtonFocusOff;
            next.TouchDown += next_TouchDown;
            prev.TouchDown += prev_TouchDown;
            zoom.TouchDown += zoom_TouchDown;
        }

        // Navigation starts at entity 0, so previous starts hidden and next is shown only when
        // there is more than one entity.
        if (message.Entities.Length > 1)
        {
            next.renderer.enabled = true;
            prev.renderer.enabled = false;
            if (message.Entities[0].CutsceneId != -666)
            {
                zoom.renderer.enabled = true;
            }
            else
            {
                zoom.renderer.enabled = false;
            }
        }
        else
        {
            next.renderer.enabled = false;
            prev.renderer.enabled = false;
            if (message.Entities[0].CutsceneId != -666)
            {
                zoom.renderer.enabled = true;
            }
            else
            {
                zoom.renderer.enabled = false;
            }
        }

        // With true, the tv renderer is hidden; ShowHints hides it itself after calling the
        // parameterless overload.
        if (withTv)
            tv.renderer.enabled = false;
    }

    /// <summary>
    /// Started by name from FinishDestroy. It blocks the buttons, waits one second in scaled time,
    /// shows the tv, then unsubscribes and destroys the machine. AddHintMachine stops it by name if
    /// hint mode restarts within that second.
    /// </summary>
    IEnumerator RemoveHintMachine()
    {
        hmBlocker = true;
        yield return new WaitForSeconds(1.0f);
        tv.renderer.enabled = true;
        if (hintMachine != null)
        {
            next.FocusOn -= UIButtonFocusOn;
            next.FocusOff -= UIButtonFocusOff;
            prev.FocusOn -= UIButtonFocusOn;
            prev.FocusOff -= UIButtonFocusOff;
            zoom.FocusOn -= UIButtonFocusOn;
            zoom.FocusOff -= UIButtonFocusOff;
            next.TouchDown -= next_TouchDown;
            prev.TouchDown -= prev_TouchDown;
            zoom.TouchDown -= zoom_TouchDown;

            Destroy(hintMachine);
        }
    }

    public void RemoveHintMachineNow()
    {
        RemoveHintMachineNow(true);
    }

    /// <summary>
    /// Removes the machine at once, without the delay. It clears hmBlocker and shows the tv only
    /// when withTv is true.
    /// </summary>
    public void RemoveHintMachineNow(bool withTv)
    {
        hmBlocker = false;
        if (withTv)
            tv.renderer.enabled = true;
        if (hintMachine != null)
        {
            next.FocusOn -= UIButtonFocusOn;
            next.FocusOff -= UIButtonFocusOff;
            prev.FocusOn -= UIButtonFocusOn;
            prev.FocusOff -= UIButtonFocusOff;
            zoom.FocusOn -= UIButtonFocusOn;
            zoom.FocusOff -= UIButtonFocusOff;
            next.TouchDown -= next_TouchDown;
            prev.TouchDown -= prev_TouchDown;
            zoom.TouchDown -= zoom_TouchDown;

            Destroy(hintMachine);
        }
    }

    /// <summary>
    /// Advances unless blocked or already on the last entity, shows that entity's message, then
    /// updates the buttons: next hides on the last entry, previous shows past the first, and zoom
    /// follows the entry's CutsceneId. Example with 3 entities at index 1: idex becomes 2 and next
    /// is hidden.
    /// </summary>
    private void next_TouchDown(ObserverTouch touch)
    {
        if (message.Entities == null || hmBlocker)
            return;
        if (idex == message.Entities.Length - 1)
            return;
        idex++;

        idex = Mathf.Clamp(idex, 0, message.Entities.Length - 1);
        SubtitlesManager.ShowHintSubtitle(message.Entities[idex].Message);
        if (idex == message.Entities.Length - 1)
            next.renderer.enabled = false;
        if (idex > 0)
            prev.renderer.enabled = true;
        zoom.renderer.enabled = message.Entities[idex].CutsceneId != -666;
    }

    /// <summary>
    /// Mirror of next_TouchDown that steps back; previous is hidden again on reaching index 0.
    /// </summary>
    private void prev_TouchDown(ObserverTouch touch)
    {
        if (message.Entities == null || hmBlocker)
            return;
        if (idex == 0)
            return;
        idex--;

        idex = Mathf.Clamp(idex, 0, message.Entities.Length - 1);
        SubtitlesManager.ShowHintSubtitle(message.Entities[idex].Message);
        if (idex == 0)
            prev.renderer.enabled = false;
        if (idex < message.Entities.Length - 1)
            next.renderer.enabled = true;
        zoom.renderer.enabled = message.Entities[idex].CutsceneId != -666;
    }

    /// <summary>
    /// Ignores touches while zoom is hidden, so only entries whose CutsceneId is not -666 get this
    /// far, and it also requires CutsceneManager to find that id before playing it once.
    /// </summary>
    private void zoom_TouchDown(ObserverTouch touch)
    {
        if (!zoom.renderer.enabled || hmBlocker)
            return;

        if (idex > -1
            && message.Entities[idex].CutsceneId != -666
            && CutsceneManager.Instance.FindCutscene(message.Entities[idex].CutsceneId) != null)
        {
            CutsceneManager.Instance.PlayCutsceneOnce(message.Entities[idex].CutsceneId);
        }
    }

    /// <summary>
    /// Both focus handlers are shared by all three buttons and only switch the cursor type; while
    /// checkCursor is set, Update retargets the camera only for a Normal cursor, so hovering a
    /// button holds the camera.
    /// </summary>
    private void UIButtonFocusOn(ObserverCollider col)
    {
        CursorUI.Instance.Cursor = CursorType.Item;
    }

    private void UIButtonFocusOff(ObserverCollider col)
    {
        CursorUI.Instance.Cursor = CursorType.Normal;
    }

    /// <summary>
    /// Unity calls Reset in the editor when the component is added or reset; it fills the
    /// references by looking up fixed object names.
    /// </summary>
    void Reset()
    {
        tv = GameObject.Find("tv").GetComponent<Animation2D>();
        avatar = GameObject.Find("avatar").GetComponent<Animation2D>();
        subtitlesUI = GameObject.Find("subtitlesUI");
        zadaniaAnn = GameObject.Find("hint_ann").GetComponent<Animation2D>();
        ScrollSpeed = 0.8f;
        CameraPlane = GameObject.Find("CameraPlane").transform;
        hintCollider = GameObject.Find("hintScroll").GetComponent<ObserverCollider>();
    }

    /// <summary>
    /// Pressing during a grow-in cancels it and starts hiding instead. Pressing during a shrink-out
    /// finishes that teardown at once, so the saved masks are restored before ShowHints saves them
    /// again rather than saving the narrowed ones.
    /// </summary>
    private void ShowHighlight()
    {
        if (startingNow)
        {
            StopCoroutine("ShowHints");
            startingNow = false;
            HideHighlight();
            return;
        }
        if (destroyingNow)
        {
            StopCoroutine("DestroyNow");
            FinishDestroy();
        }

        startingNow = true;

        // Drops any touch deferred by an earlier hide so that a later DestroyNow will not use it.
        TouchCollider = null;
        TouchObject = null;
        ManagerScript.GameUI.HideUINoHint();

        // Each scene item index is mapped into AdventureObjects; only items with CanHighlight add
        // markers to anns, in scene order, and that order sets the pop-in sequence.
        for (int i = 0; i < ManagerScript.CurrentScene.AdventureItems.Length; i++)
        {
            BaseAdventureItem item =
                ManagerScript.AdventureObjects[(int)ManagerScript.CurrentScene.AdventureItems[i]];
            if (item.CanHighlight)
            {
                item.CreateHintUI(anns);
            }
        }

        if (Debugger.GameUIDebugger)
            Debug.Log("Hints " + anns.Count);

        StartCoroutine("ShowHints");
    }

    /// <summary>
    /// Saves the idle flag and the DragObserver masks, narrows input, shows the hint subtitle and
    /// hint machine when a message exists and hints are on, hides the tv and avatar, and hands the
    /// camera to Update. It then loops to scale the markers in.
    /// </summary>
    private IEnumerator ShowHints()
    {
        message = null;
        IdleHero = ManagerScript.CurrentScene.idleHero;
        ManagerScript.CurrentScene.idleHero = false;

        savePathMask = DragObserver.Instance.PathMask.value;
        saveLayerMask = DragObserver.Instance.LayerMask.value;
        saveGUILayerMask = DragObserver.Instance.GUILayer.value;

        // A layer mask of zero matches no layer, so path hits are ignored until FinishDestroy
        // restores the saved value.
        DragObserver.Instance.PathMask.value = 0;
        // Only the HintGUI layer (14) stays touchable as GUI while hints are shown.
        DragObserver.Instance.GUILayer = (1 << (int)Layers.HintGUI);

        message = ManagerScript.GetHintMessage();

        hintCollider.gameObject.SetActiveRecursively(true);

        if (message != null && GameConfig.HintOn)
        {
            SubtitlesManager.ShowHintSubtitle(message.TaskHint.Message);
            AddHintMachine();
        }
        tv.renderer.enabled = false;
        avatar.renderer.enabled = false;
        checkCursor = true;
        lastTime = Time.realtimeSinceStartup;
        camTarget = CamT.transform.localPosition;
        // Camera2D is switched off and this component is switched on for the rest of hint mode.
        Cam.enabled = false;
        enabled = true;

        // Marker i starts growing step*i seconds after the start and takes duration seconds to
        // finish. Example with 4 markers: marker 3 starts at 0.075 s and reaches full size at
        // 0.825 s, after which hint mode counts as shown.
        float startTime = Time.realtimeSinceStartup;
        Vector3 scale = Vector3.zero;
        scale.z = 1;
        Vector3 vOne = Vector3.one;
        EaseFloat easeFunc = Animate.FloatDelegates[(int)Ease.EaseOutBounce];
        float step = 0.025f;
        float duration = 0.75f;

        while (true)
        {
            yield return null;
            // Real time multiplied by timeScale, so the animation holds still while timeScale is
            // 0.
            float elapsed = (Time.realtimeSinceStartup - startTime) * Time.timeScale;
            for (int i = 0; i < anns.Count; i++)
            {
                // Later markers start later, so the first marker that is not yet due ends this
                // frame's pass.
                if (elapsed > step * i)
                {
                    if (elapsed < step * i + duration)
                    {
                        // Eases x and y from 0 toward 1 with a bounce, while z stays 1.
                        scale.x = easeFunc(elapsed - step * i, 0, 1, duration);
                        scale.y = scale.x;
                        anns[i].transform.localScale = scale;
                    }
                    else
                    {
                        anns[i].transform.localScale = vOne;
                        if (i == anns.Count - 1)
                        {
                            startingNow = false;
                            inHighlight = true;
                            yield break;
                        }
                    }
                }
                else
                    break;
            }
        }
    }

    /// <summary>
    /// Ignored while a shrink-out is already running; otherwise it brings back the game UI and
    /// starts DestroyNow by name.
    /// </summary>
    private void HideHighlight()
    {
        if (destroyingNow)
            return;
        destroyingNow = true;
        ManagerScript.GameUI.ShowUINoHint();
        StartCoroutine("DestroyNow");
    }

    /// <summary>
    /// Restores the idle flag, hides the subtitle, and shrinks every marker from 1 to 0 over 0.35
    /// s. If a touch was deferred and a hero exists, it points the camera at the hero and waits
    /// until no cutscene plays before calling the item's Use. FinishDestroy runs last in both
    /// cases.
    /// </summary>
    private IEnumerator DestroyNow()
    {
        ManagerScript.CurrentScene.idleHero = IdleHero;
        float startTime = Time.realtimeSinceStartup;
        Vector3 scale = Vector3.one;
        EaseFloat easeFunc = Animate.FloatDelegates[(int)Ease.Linear];
        float elapsed = 0.0f;
        SubtitlesManager.HideHintSubtitle();
        while (elapsed < 0.35f)
        {
            yield return null;
            elapsed = (Time.realtimeSinceStartup - startTime) * Time.timeScale;
            // Linear ease from 1 with a change of -1; for example, at 0.175 s the scale is 0.5.
            scale.x = easeFunc(elapsed, 1, -1, 0.35f);
            scale.y = scale.x;
            for (int i = 0; i < anns.Count; i++)
            {
                anns[i].transform.localScale = scale;
            }
        }

        AdventureNPC hero = ManagerScript.CurrentHero;


        // Both masks stay zero while the deferred Use waits, so no other touch is taken in that
        // time; FinishDestroy puts the saved values back.
        DragObserver.Instance.GUILayer.value = 0;
        DragObserver.Instance.LayerMask.value = 0;

        if (TouchObject != null && hero != null)
        {
            Cam.Target = hero.NPCObject.transform;
            Cam.enabled = true;
            enabled = false;
            yield return null;
            while (true)
            {
                Vector3 tempTarget = Cam.TargetPosition;
                tempTarget.z = CamT.localPosition.z;

                if (!CutsceneManager.Instance.IsPlaying)
                {
                    TouchObject.Use(TouchCollider);
                    TouchObject = null;
                    TouchCollider = null;
                    break;
                }

                yield return null;
            }
        }

        FinishDestroy();
    }

    /// <summary>
    /// Restores the saved masks, gives the camera back to Camera2D, disables Update and the hint
    /// collider, destroys the markers and extra objects, and starts the one-second delayed removal
    /// of the hint machine. ShowHighlight also calls it directly to cut a running shrink-out short.
    /// </summary>
    private void FinishDestroy()
    {
        SubtitlesManager.HideHintSubtitle();
        DragObserver.Instance.LayerMask.value = saveLayerMask;
        DragObserver.Instance.PathMask.value = savePathMask;
        DragObserver.Instance.GUILayer.value = saveGUILayerMask;

        Cam.enabled = true;
        enabled = false;
        hintCollider.gameObject.SetActiveRecursively(false);

        inHighlight = false;

        for (int i = 0; i < anns.Count; i++)
            Destroy(anns[i].gameObject);
        anns.Clear();

        for (int i = 0; i < gObjects.Count; i++)
        {
            Destroy(gObjects[i]);
        }
        gObjects.Clear();
        destroyingNow = false;

        StartCoroutine("RemoveHintMachine");
    }

    /// <summary>
    /// Called for a touch made during hint mode. It stores the item so that DestroyNow calls its
    /// Use after the markers shrink, and it is ignored unless hint mode is fully shown.
    /// </summary>
    public void HideHighlightWithCutscene(BaseAdventureItem item,
        ObserverCollider collider)
    {
        if (!inHighlight || startingNow)
            return;
        TouchObject = item;
        TouchCollider = collider;
        HideHighlight();
    }

    /// <summary>
    /// Returns true only when this call began a grow-in; a call that cancelled a grow-in or started
    /// hiding returns false.
    /// </summary>
    public bool ToggleHighlight()
    {
        if (inHighlight)
            HideHighlight();
        else
            ShowHighlight();

        return startingNow;
    }

    /// <summary>
    /// Remember which edge the cursor was past on the last frame in the outer zone, so that one
    /// step of lastDeltaMove or lastVerticalDeltaMove is applied when the cursor re-enters the
    /// central box.
    /// </summary>
    bool scrollLeft;
    bool scrollRight;
    bool scrollDown;
    bool scrollUp;

    /// <summary>
    /// While a cutscene plays, or the cursor is in the bottom 20% or top 15% of the UI camera
    /// viewport, it resets the timer and target and does nothing else.
    /// </summary>
    void Update()
    {
        if (CutsceneManager.Instance.IsPlaying
            || ManagerScript.CurrentScene.UICam.ScreenToViewportPoint(Input.mousePosition).y < 0.2f
            || ManagerScript.CurrentScene.UICam.ScreenToViewportPoint(Input.mousePosition).y > 0.85f)
        {
            lastTime = Time.realtimeSinceStartup;
            camTarget = CamT.transform.localPosition;
            Cam.enabled = false;

            return;
        }

        float deltaT = (Time.realtimeSinceStartup - lastTime) * Time.timeScale;

        //Policz pozycje ekranu walkarea.
        //Gdy myszka w tym obszarze to przejdz do obecnej pozycji na planszy
        //Gdy myszka obeszla ten obszar przesuwaj sie o to co bylo ostatnio
        Vector3 mousePosV = ManagerScript.CurrentScene.UICam.ScreenToViewportPoint(Input.mousePosition);
        // Outside the central box, which runs from 0.3 to 0.6 on both axes, the camera targets the
        // point under the cursor raised by vecUp and passed through ValidateTargetVector; inside
        // the box, the edge flags apply a single step.
        if (mousePosV.x < 0.30f || mousePosV.x > 0.6f || mousePosV.y < 0.3f || mousePosV.y > 0.6f)
        {
            // checkCursor stays true from ShowHints until the cursor first enters the central box,
            // and until then the target follows only a Normal cursor.
            if (checkCursor)
            {
                if (CursorUI.Instance.Cursor == CursorType.Normal)
                {
                    //przesun sie do kursora
                    scrollLeft = mousePosV.x < 0.30f;
                    scrollRight = mousePosV.x > 0.6f;

                    scrollDown = mousePosV.y < 0.3f;
                    scrollUp = mousePosV.y > 0.6;

                    // Converts the cursor's world position into CameraPlane's local space so it
                    // can be compared with the camera's local position.
                    camTarget = CameraPlane.InverseTransformPoint(CursorUI.Instance.transform.position + vecUp);

                    camTarget = Cam.ValidateTargetVector(camTarget, 16);
                }
            }
            else
            {
                //przesun sie do kursora
                scrollLeft = mousePosV.x < 0.30f;
                scrollRight = mousePosV.x > 0.6f;

                scrollDown = mousePosV.y < 0.3f;
                scrollUp = mousePosV.y > 0.6;

                camTarget = CameraPlane.InverseTransformPoint(CursorUI.Instance.transform.position + vecUp);

                camTarget = Cam.ValidateTargetVector(camTarget, 16);
            }
        }
        else
        {
            checkCursor = false;
            // The horizontal cases exclude each other, but a vertical case runs afterwards and
            // replaces camTarget, so after a corner exit only the vertical step takes effect.
            if (scrollLeft)
            {
                camTarget = ManagerScript.Cam2D.transform.localPosition - lastDeltaMove + vecUp;
                camTarget = Cam.ValidateTargetVector(camTarget, 16);
                scrollLeft = false;
            }
            else if (scrollRight)
            {
                camTarget = ManagerScript.Cam2D.transform.localPosition + lastDeltaMove + vecUp;
                camTarget = Cam.ValidateTargetVector(camTarget, 16);
                scrollRight = false;
            }

            if (scrollUp)
            {
                camTarget = ManagerScript.Cam2D.transform.localPosition + lastVerticalDeltaMove + vecUp;
                camTarget = Cam.ValidateTargetVector(camTarget, 16);
                scrollUp = false;
            }
            if (scrollDown)
            {
                camTarget = ManagerScript.Cam2D.transform.localPosition - lastVerticalDeltaMove + vecUp;
                camTarget = Cam.ValidateTargetVector(camTarget, 16);
                scrollDown = false;
            }
        }

        Vector3 camP = CamT.localPosition;
        // Example: 0.02 s of real time at timeScale 1 with ScrollSpeed 0.8 moves the camera 1.6%
        // of the way to camTarget.
        camP = Vector3.Lerp(camP, camTarget, deltaT * ScrollSpeed);
        Cam.AnimateCamera(camP);

        // Stored after moving, so the next frame's deltaT covers exactly one frame.
        lastTime = Time.realtimeSinceStartup;
    }
}

/*
 * Runs a notebook screen as a state machine that Update drives through State, playing the Otwarcie
 * and Kartkowanie clips on two Animation components, NotesKartki and OkladkaPrzod. Open plays
 * Otwarcie forward, Close plays it backward, and FlipPage plays Kartkowanie. Update watches the
 * normalized time of openingState to show and hide pages at fixed points, and when the clip ends
 * it attaches the new page and the buttons. Buttons, ButtonHighlighMat, Pages and the NotesPage
 * enum share one index, so button i selects page i, and btnAnimations[i] and [i + 7] fade its
 * highlight in and out. Release ends a close by quitting, by loading a slot, or by handing input
 * back to the scene.
 */
using UnityEngine;
using System;
using static Animate;

/// <summary>
/// Names of the clips that both notebook Animation components play.
/// </summary>
public class NotesAnimations {
    public static readonly string Kartkowanie = "kartkowanie";
    public static readonly string Otwarcie = "otwarcie";
}

public class NotesUI : MonoBehaviour {

    public NotesState State;
    public NotesPage Page;
    /// <summary>
    /// Page that becomes current when an opening or a flip finishes; Page itself changes only at
    /// that point.
    /// </summary>
    public NotesPage NextPage = NotesPage.Options;

    protected AdventureManager ManagerScript;
    protected BaseAdventureScene SceneScript;
    public GameObject[] Plansze;
    public INotesPage[] Pages;
    public ObserverCollider[] Buttons;

    public Animation NotesKartki;
    public Animation OkladkaPrzod;

    /// <summary>
    /// State of the clip Update is watching: Otwarcie on NotesKartki while opening or closing, and
    /// Kartkowanie while flipping.
    /// </summary>
    protected AnimationState openingState;
    public Material[] ButtonHighlighMat;
    protected Color matColor;
    protected EaseFloat easeFunc;
    /// <summary>
    /// flipped, flipped2 and okladkaBack mark one-time steps already done in the current animation,
    /// so Update runs each step once per Open, Close or FlipPage.
    /// </summary>
    protected bool flipped = false;
    protected bool flipped2 = false;
    protected bool okladkaBack = false;
    
    /// <summary>
    /// Normalized time of Otwarcie at which the first page appears while opening, or is hidden
    /// while closing.
    /// </summary>
    public static readonly float OpenFlipTime = 0.8f;
    public static readonly float PageFlipTime = 0.7142857f;

    public Transform NotesGUITexts;

    /// <summary>
    /// Indices 0-6 fade a button highlight in and 7-13 fade it out; button i uses i and i + 7.
    /// </summary>
    protected IAnimateKeyFrame[] btnAnimations;

    /// <summary>
    /// Drag masks saved in Initialize and put back only when Release finishes a plain close.
    /// </summary>
    protected int saveLayerMask;
    protected int savePathMask;

    public GameObject facebookCollider;

    public Font[] fonts;
    [NonSerialized]
    public int bigFontSize;
    [NonSerialized]
    public int normalFontSize;
    [NonSerialized]
    public int loadFontSize;

    /// <summary>
    /// Set by CloseAndQuit so Release quits to the menu instead of returning to the scene.
    /// </summary>
    private bool wantQuit;

    /// <summary>
    /// Slot to load after closing, or -1 for none.
    /// </summary>
    private int loadingSlot;
    public int LoadingSlot {
        get {
            return loadingSlot;
        }
    }

    public void Initialize(BaseAdventureScene scene) {
        wantQuit = false;
        
        // Both fonts share one text colour.
        fonts[0].material.color = new Color(0.0f, 47.0f / 255.0f, 71.0f / 255.0f);
        fonts[1].material.color = new Color(0.0f, 47.0f / 255.0f, 71.0f / 255.0f);

        // Sizes scale with screen height from a 768-pixel reference and round down. At 1080 pixels
        // high, 40 * 1080 / 768 = 56.25 gives 56, and 20 * 1080 / 768 = 28.125 gives 28.
        bigFontSize = Mathf.FloorToInt(40f * Screen.height / 768f);
        normalFontSize = Mathf.FloorToInt(20f * Screen.height / 768f);
        loadFontSize = Mathf.FloorToInt(20f * Screen.height / 768f);
        
        ManagerScript = AdventureManager.Instance;
        SceneScript = scene;
        gameObject.SetActiveRecursively(false);
        easeFunc = Animate.FloatDelegates[(int)Ease.EaseInQuad];
        loadingSlot = -1;
        // Each Plansze object must carry an INotesPage component; Pages keeps the order of
        // Plansze, which matches NotesPage.
        Pages = new INotesPage[Plansze.Length];
        for(int i = 0; i < Plansze.Length; ++i) {
            Pages[i] = Plansze[i].GetComponent(typeof(INotesPage)) as INotesPage;
            Pages[i].Initialize(scene, this);
        }

        // Needs at least seven Buttons and seven ButtonHighlighMat entries.
        btnAnimations = new IAnimateKeyFrame[14];
        for(int i = 0; i < 7; ++i) {
            // The fade-in enables the renderer first so the tint toward 0.3 is visible; the
            // fade-out mirrors it, tinting to 0 and only then disabling the renderer.
            btnAnimations[i] = new SequenceKeyFrame((10 + i),
                new CommandGroupKeyFrame(new EnableRendererCommand(Buttons[i].renderer, true)),
                new TintKeyFrame(ButtonHighlighMat[i], 0.3f, 0.7f, Ease.EaseOutQuint));
            btnAnimations[i+7] = new SequenceKeyFrame((17 + i),
                new TintKeyFrame(ButtonHighlighMat[i], 0.0f, 0.7f, Ease.EaseOutQuint),
                new CommandGroupKeyFrame(new EnableRendererCommand(Buttons[i].renderer, false)));
        }
        for(int i = 0; i < Buttons.Length; ++i) {
            Buttons[i].gameObject.SetActiveRecursively(false);
            Buttons[i].renderer.enabled = false;
        }

        // Initialize already takes input from the scene: the 2D camera goes off, the UI camera
        // stops clearing, and the drag masks are saved and zeroed until Release.
        SceneScript.Cam2D.camera.enabled = false;
        SceneScript.Cam2D.enabled = false;
        SceneScript.UICam.clearFlags = CameraClearFlags.Nothing;
        saveLayerMask = DragObserver.Instance.LayerMask.value;
        savePathMask = DragObserver.Instance.PathMask.value;
        DragObserver.Instance.LayerMask.value = 0;
        DragObserver.Instance.PathMask = 0;
    }

    public void Open() {
        SubtitlesManager.ForceHideAllSubtitles();
        // NotesGUITexts is detached from its parent and placed at the origin; Release destroys it.
        NotesGUITexts.transform.parent = null;
        NotesGUITexts.transform.localPosition = Vector3.zero;
        NotesGUITexts.transform.localRotation = Quaternion.identity;
        gameObject.SetActiveRecursively(true);
        for(int i = 0; i < Plansze.Length; ++i) {
            Pages[i].SetVisible(NotesPageVisiblity.Hidden);
        }
        flipped = false;
        okladkaBack = false;
        openingState = NotesKartki[NotesAnimations.Otwarcie];
        // Rewinding with speed 1 plays Otwarcie forward from its first frame on both animations.
        NotesKartki.Rewind(NotesAnimations.Otwarcie);
        openingState.speed = 1.0f;
        NotesKartki.Play(NotesAnimations.Otwarcie);
        OkladkaPrzod.Rewind(NotesAnimations.Otwarcie);
        OkladkaPrzod[NotesAnimations.Otwarcie].speed = 1.0f;
        OkladkaPrzod.Play(NotesAnimations.Otwarcie);
        State = NotesState.Opening;
        for(int i = 0; i < Buttons.Length; ++i) {
            Buttons[i].gameObject.SetActiveRecursively(true);
            Buttons[i].renderer.enabled = false;
        }
        // All highlights start transparent so that only the Tasks button fades in below.
        for(int i = 0; i < ButtonHighlighMat.Length; ++i) {
            Color c = ButtonHighlighMat[i].GetColor("_TintColor");
            c.a = 0.0f;
            ButtonHighlighMat[i].SetColor("_TintColor", c);
        }
        Page = NotesPage.Tasks;
        NextPage = NotesPage.Tasks;
        // Open always lands on Tasks, and the Tasks button is lit with its fade-in sequence.
        Animate.Instance.StartKeyFrame(btnAnimations[(int)NextPage]);
        SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_notes_otworz);
        facebookCollider.SetActiveRecursively(false);
    }

    public bool CanClose() {
        // Only a fully opened notebook whose current page allows it may close.
        return State == NotesState.Opened && Pages[(int)Page].CanClose();
    }

    public void Close() {
        State = NotesState.Closing;
        flipped = false;
        okladkaBack = false;
        NotesKartki.gameObject.SetActiveRecursively(true);
        // Reverse playback: speed -1 with time set to the clip length, so normalizedTime falls
        // from 1 toward 0 and Update's closing thresholds are crossed downward.
        NotesKartki.Rewind(NotesAnimations.Otwarcie);
        openingState = NotesKartki[NotesAnimations.Otwarcie];
        openingState.speed = -1.0f;
        openingState.time = openingState.length;
        NotesKartki.Play(NotesAnimations.Otwarcie);
        OkladkaPrzod.Rewind(NotesAnimations.Otwarcie);
        OkladkaPrzod[NotesAnimations.Otwarcie].speed = -1.0f;
        OkladkaPrzod[NotesAnimations.Otwarcie].time = OkladkaPrzod[NotesAnimations.Otwarcie].length;
        OkladkaPrzod.Play(NotesAnimations.Otwarcie);
        // The page stops taking input and shows only its right side while the cover closes over
        // it.
        Pages[(int)Page].Detach();
        Pages[(int)Page].SetVisible(NotesPageVisiblity.RightOnly);
        DetachButtons();
        Animate.Instance.StartKeyFrame(btnAnimations[(int)Page+7]);
        SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_notes_otworz);
    }

    public void CloseWithLoad(int slot) {
        loadingSlot = slot;
        Close();
    }

    public void CloseAndQuit() {
        wantQuit = true;
        Close();
    }

    /// <summary>
    /// Called from Update when the closing clip ends. A quit skips everything else. A load unlocks
    /// the scene and loads the slot without restoring the cameras or releasing pages. Only a plain
    /// close restores the cameras and drag masks, tells GameUI, and destroys NotesGUITexts.
    /// </summary>
    public void Release() {
        if(wantQuit) {
            AdventureManager.QuitToMenu();
        } else {
            ManagerScript.UnlockScene();
            if(loadingSlot >= 0) {   
                ManagerScript.LoadGame(loadingSlot);
            } else {
                for(int i = 0; i < Pages.Length; ++i) {
                    Pages[i].Release();
                }
                State = NotesState.Closed;
                SceneScript.Cam2D.camera.enabled = true;
                SceneScript.Cam2D.enabled = true;
                SceneScript.UICam.clearFlags = CameraClearFlags.Depth;
                DragObserver.Instance.LayerMask = saveLayerMask;
                DragObserver.Instance.PathMask = savePathMask;
                SceneScript.GameUI.OnNotesClosed();
                GameObject.Destroy(NotesGUITexts.gameObject);
            }
        }
    }

    void AttachButtons() {
        for(int i = 0; i < Buttons.Length; ++i) {
            Buttons[i].FocusOn += Button_FocusOn;
            Buttons[i].FocusOff += Button_FocusOff;
            // If the pointer already rests on a notebook button, its highlight starts now, because
            // no new focus event will arrive for it.
            int ind = Array.IndexOf(Buttons, DragObserver.Instance.CurrentFocus);
            if(ind >= 0) {
                Button_FocusOn(DragObserver.Instance.CurrentFocus);
            }
            Buttons[i].TouchDown += Buttons_TouchDown;
        }
    }

    void DetachButtons() {
        for(int i = 0; i < Buttons.Length; ++i) {
            Buttons[i].FocusOn -= Button_FocusOn;
            Buttons[i].FocusOff -= Button_FocusOff;
            Buttons[i].TouchDown -= Buttons_TouchDown;
        }
    }
    
    void Button_FocusOn(ObserverCollider col) {
        int ind = Array.IndexOf(Buttons, col);
        // The current page's button keeps its highlight and ignores focus changes.
        if(ind != (int)Page) {
            // Both directions are stopped and alpha is reset to 0 so the fade-in always starts
            // from transparent, even if a fade-out was halfway done.
            if(Animate.Instance.IsPlaying(btnAnimations[ind + 7])) {
                Animate.Instance.Stop(btnAnimations[ind + 7]);
            }
            if(Animate.Instance.IsPlaying(btnAnimations[ind])) {
                Animate.Instance.Stop(btnAnimations[ind]);
            }
            Color c = ButtonHighlighMat[ind].GetColor("_TintColor");
            c.a = 0.0f;
            ButtonHighlighMat[ind].SetColor("_TintColor", c);
            Animate.Instance.StartKeyFrame(btnAnimations[ind]);
            CursorUI.Instance.Cursor = CursorType.Item;
            SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_focus);
        }
    }

    void Button_FocusOff(ObserverCollider col) {
        int ind = Array.IndexOf(Buttons, col);
        if(ind != (int)Page) {
            if(Animate.Instance.IsPlaying(btnAnimations[ind + 7])) {
                Animate            .Instance.Stop(btnAnimations[ind + 7]);
            }
            if(Animate.Instance.IsPlaying(btnAnimations[ind])) {
                Animate.Instance.Stop(btnAnimations[ind]);
            }
            Animate.Instance.StartKeyFrame(btnAnimations[ind + 7]);
            CursorUI.Instance.Cursor = CursorType.Normal;
        }
    }

    void Buttons_TouchDown(ObserverTouch touch) {
        // Nothing reacts while the current page refuses to close.
        if(!Pages[(int)Page].CanClose()) {
            return;
        }
        int ind = Array.IndexOf(Buttons, touch.TouchCollider);
        // Leaving the current page stops any test speech on the Options page.
        if(ind != (int)Page) {
            (Pages[(int)NotesPage.Options] as NotesUIOptions).StopTestSpeechVolume();
            if(ind == (int)NotesPage.Exit) {
                if(State == NotesState.Opened && CanClose()) {
                    // Exit lights its button fully, with alpha 1, before the closing animation
                    // starts.
                    Buttons[(int)NotesPage.Exit].renderer.enabled = true;
                    Color c = ButtonHighlighMat[(int)NotesPage.Exit].GetColor("_TintColor");
                    c.a = 1.0f;
                    ButtonHighlighMat[(int)NotesPage.Exit].SetColor("_TintColor", c);
                    SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_wybor_ikony_2);
                    Close();
                }
            } else if(ind == (int)NotesPage.Menu) {//quit gra
                Buttons[(int)NotesPage.Menu].renderer.enabled = true;
                Color c = ButtonHighlighMat[(int)NotesPage.Menu].GetColor("_TintColor");
                c.a = 1.0f;
                ButtonHighlighMat[(int)NotesPage.Menu].SetColor("_TintColor", c);
                // Menu saves quickly and then closes; Release later quits to the menu because
                // CloseAndQuit set wantQuit.
                ManagerScript.QuickSave();
                CloseAndQuit();
                SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_wybor_ikony_2);
            } else {
                // Any other button flips to the page with the same index.
                FlipPage((NotesPage)ind);
            }
        }
    }

    /// <summary>
    /// Makes NextPage current and shows its right side as the first sheet turns.
    /// </summary>
    void OpeningFlipped() {
        Page = NextPage;
        Pages[(int)Page].SetVisible(NotesPageVisiblity.RightOnly);
        flipped = true;
    }

    /// <summary>
    /// Moves the front cover to z = 1.5; Closing later moves it to z = -5.36.
    /// </summary>
    void OpeningOkladkaBack() {
        okladkaBack = true;
        Vector3 p = OkladkaPrzod.transform.localPosition;
        p.z = 1.5f;
        OkladkaPrzod.transform.localPosition = p;
    }

    void Update() {
        switch(State) {
            case NotesState.Opening: {
                // Thresholds are checked every frame, and a frame that jumps past one still runs
                // its step; the end-of-clip checks below catch any step still missing.
                if(openingState.normalizedTime > 0.3f && !okladkaBack) {
                    OpeningOkladkaBack();
                }
                if(!flipped && openingState.normalizedTime > OpenFlipTime) {
                    if(!okladkaBack) {
                        OpeningOkladkaBack();
                    }
                    OpeningFlipped();
                }
                // When the NotesKartki clip ends, missed steps run first, each using one frame
                // through break; then it waits for the OkladkaPrzod clip as well.
                if(!openingState.enabled) {
                    if(!okladkaBack) {
                        OpeningOkladkaBack();
                        break;
                    }
                    if(!flipped) {
                        OpeningFlipped();
                        break;
                    }
                    if(OkladkaPrzod[openingState.name].enabled) {
                        break;
                    }
                    // Both clips are pinned to their last frame and sampled, so the final pose
                    // holds after NotesKartki is deactivated.
                    NotesKartki[openingState.name].normalizedTime = 1.0f;
                    NotesKartki[openingState.name].enabled = true;
                    OkladkaPrzod[openingState.name].normalizedTime = 1.0f;
                    OkladkaPrzod[openingState.name].enabled = true;
                    NotesKartki.Sample();
                    OkladkaPrzod.Sample();

                    NotesKartki.gameObject.SetActiveRecursively(false);
                    Pages[(int)Page].SetVisible(NotesPageVisiblity.Visible);
                    Pages[(int)Page].Attach();
                    State = NotesState.Opened;
                    AttachButtons();
                }
                break;
            }
            case NotesState.Closing: {
                // normalizedTime falls here, so thresholds are crossed downward: below 0.8 the
                // page hides, and below 0.3 the cover returns to z = -5.36.
                if(!flipped && openingState.normalizedTime < OpenFlipTime) {
                    flipped = true;
                    Pages[(int)Page].SetVisible(NotesPageVisiblity.Hidden);
                }
                if(!okladkaBack && openingState.normalizedTime < 0.3f) {
                    okladkaBack = true;
                    Vector3 p = OkladkaPrzod.transform.localPosition;
                    p.z = -5.36f;
                    OkladkaPrzod.transform.localPosition = p;
                }
                // Ends when the clip stops or its time runs past the start.
                if(!openingState.enabled || openingState.time < 0.0f) {
                    Release();
                }
                break;
            }
            case NotesState.PageFlipping: {
                // The current page hides after 0.25 of the turn, and the next page's right side
                // appears after 0.76.
                if(!flipped && openingState.normalizedTime > 0.25f) {
                    Pages[(int)Page].SetVisible(NotesPageVisiblity.Hidden);
                    flipped = true;
                }
                if(!flipped2 && openingState.normalizedTime > 0.76f) {
                    Pages[(int)NextPage].SetVisible(NotesPageVisiblity.RightOnly);
                    flipped2 = true;
                }
                // Page becomes NextPage only here, when the turn finishes.
                if(!openingState.enabled) {
                    NotesKartki.gameObject.SetActiveRecursively(false);
                    Pages[(int)NextPage].SetVisible(NotesPageVisiblity.Visible);
                    Pages[(int)NextPage].Attach();
                    Page = NextPage;
                    AttachButtons();
                    State = NotesState.Opened;
                }
                break;
            }
        }    
    }

    /// <summary>
    /// NotesKartki is reactivated because the ends of an opening and of an earlier flip deactivate
    /// it.
    /// </summary>
    public void FlipPage(NotesPage flipPage) {
        NotesKartki.gameObject.SetActiveRecursively(true);
        NextPage = flipPage;
        flipped = false;
        flipped2 = false;
        okladkaBack = false;
        openingState = NotesKartki[NotesAnimations.Kartkowanie];
        NotesKartki.Rewind(NotesAnimations.Kartkowanie);
        NotesKartki.Play(NotesAnimations.Kartkowanie);
        // Both animations start Kartkowanie at time 0, and openingState now points at it for
        // Update.
        openingState.normalizedTime = 0;
        openingState.time = 0;
        OkladkaPrzod.Rewind(NotesAnimations.Kartkowanie);
        OkladkaPrzod.Play(NotesAnimations.Kartkowanie);
        OkladkaPrzod[NotesAnimations.Kartkowanie].normalizedTime = 0;
        OkladkaPrzod[NotesAnimations.Kartkowanie].time = 0;
        State = NotesState.PageFlipping;
        // The leaving page shows only its left side and stops taking input, and its button
        // highlight fades out.
        Pages[(int)Page].SetVisible(NotesPageVisiblity.LeftOnly);
        Pages[(int)Page].Detach();
        DetachButtons();
        SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_notes_strony);
        Animate.Instance.StartKeyFrame(btnAnimations[(int)Page + 7]);
    }
}

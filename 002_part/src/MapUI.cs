/*
 * Drives a map overlay that grows open from zero scale, lets the player pick one of the Places,
 * and shrinks closed again. Initialize builds the keyframe sequences once: openSeq, closeSeq, and
 * one per place in buttonsSeq, keyed by that place's button. ShowMap, HideMap and OnCloseMap start
 * these sequences on the shared Animate instance, and their delegates do the rest. OnMapShown
 * hands input from the scene to the map and attaches the buttons. A touched button plays its place
 * clip, and OnSetLocation then either changes location or hides the map. OnCloseSeqFinished
 * releases the cursor and the scene, and the drag masks saved in OnMapShown are what HideMap and
 * OnCloseMap put back.
 */
using UnityEngine;
using System.Collections.Generic;
using static Animate;

public class MapUI : MonoBehaviour {
    
    public static readonly string OpenClip = "open";
    public static readonly string CloseClip = "close";

    protected GameUI gameUIScript;

    public MapPlace[] Places;
    public Transform MapBkg;
    protected SequenceKeyFrame openSeq;
    protected SequenceKeyFrame closeSeq;
    /// <summary>
    /// Maps each place's button to the sequence that plays its clip and then reports its location;
    /// Button_TouchDown looks sequences up by the touched collider.
    /// </summary>
    protected Dictionary<ObserverCollider, SequenceKeyFrame> buttonsSeq;
    /// <summary>
    /// True while the button handlers are subscribed; it guards Attachuttons and DetachButtons so
    /// handlers are not added or removed twice.
    /// </summary>
    protected bool attached;
    /// <summary>
    /// Drag masks that were in force before the map was shown, put back when it hides.
    /// </summary>
    private int saveLayerMask;
    private int savePathMask;

    /// <summary>
    /// When true, every place is shown and clickable whatever IsLocationAvailable returns.
    /// </summary>
    private bool testMapButtons = false;
    
    BaseAdventureScene SceneScript;

    public void Initialize(BaseAdventureScene scene) {
        SceneScript = scene;
        attached = false;
        gameUIScript = scene.GameUI;
        
        // The open and close clips play 2.2 times faster than authored.
        animation[OpenClip].speed = 2.2f;
        animation[CloseClip].speed = 2.2f;
        
        // Open: collapse X/Y scale to zero and activate, then grow X and Y toward 4.2 while the
        // open clip starts after a 0.2 delay. Only when all of that ends is OnMapShown called, so
        // the buttons stay inert during the grow.
        openSeq = new SequenceKeyFrame(200,
            new CommandGroupKeyFrame(new ICommand[]{
                new SetLocalScale(transform, new Vector3(0.0f, 0.0f, 1.0f)),
                new ActivateObject(gameObject, true)
            }),
            new SimultaneousKeyFrame(
                new SequenceKeyFrame(
                    new DelayKeyframe(0.2f),
                    new PlayAnimation(animation, OpenClip)
                ),
                new ScaleToLocalX(transform, 4.2f, 0.5f, Ease.Linear),
                new ScaleToLocalY(transform, 4.2f, 0.5f, Ease.Linear)
            ),
            new InvokeDelagate(OnMapShown)
        );

        // Close: the close clip starts at once; after 0.2, scaling toward zero begins, and 0.3
        // later (0.5 in) OnStartShowUI brings the game UI back while the map is still shrinking.
        // After the slowest branch ends, scale is reset to zero, the object is deactivated, and
        // OnCloseSeqFinished runs last.
        closeSeq = new SequenceKeyFrame(201,
            new SimultaneousKeyFrame(
                new PlayAnimation(animation, CloseClip),
                new SequenceKeyFrame(
                    new DelayKeyframe(0.2f),
                    new SimultaneousKeyFrame(
                        new SequenceKeyFrame(
                            new DelayKeyframe(0.3f),
                            new InvokeDelagate(OnStartShowUI)
                        ),
                        new ScaleToLocalX(transform, 0.0f, 0.5f, Ease.Linear),
                        new ScaleToLocalY(transform, 0.0f, 0.5f, Ease.Linear)
                    )
                )
            ),
            new CommandGroupKeyFrame(new ICommand[]{
                new SetLocalScale(transform, new Vector3(0.0f, 0.0f, 1.0f)),
                new ActivateObject(gameObject, false)
            }),
            new InvokeDelagate(10, OnCloseSeqFinished, null)
        );
        
        buttonsSeq = new Dictionary<ObserverCollider, SequenceKeyFrame>();
        // Each place needs a clip named exactly like its location enum value, and a distinct
        // Button, since Dictionary.Add throws on a repeated key.
        for (int b = 0; b < Places.Length; ++b) {
            string clip = Places[b].location.ToString();
            animation[clip].speed = 10.0f;
            SequenceKeyFrame s = new SequenceKeyFrame(251 + b,
                new PlayAnimation(animation, clip),
                new InvokeDelagate(OnSetLocation, Places[b].location)
            );
            if(Places[b].Button == null && Debug.isDebugBuild) {
                Debug.LogWarning("Place " + b + " button is null");
            }
            buttonsSeq.Add(Places[b].Button, s);
        }
        
        // Puts the map at z = 10 and hides it until ShowMap runs openSeq, which reactivates it.
        Vector3 v = gameObject.transform.localPosition;
        v.z = 10;
        gameObject.transform.localPosition = v;
        gameObject.SetActiveRecursively(false);
    }
    
    /// <summary>
    /// Last step of closeSeq: undoes the cursor lock set in DetachButtons and unlocks the scene
    /// once the map is fully gone.
    /// </summary>
    void OnCloseSeqFinished(int id, object param) {
        CursorUI.Instance.Locked = false;
        SceneScript.ManagerScript.UnlockScene();
        AdventureManager.Instance.GameUI.OnMapClosed();
    }

    /// <summary>
    /// Unity calls Reset when the component is added or reset in the editor; this fills Places by
    /// looking up the scene's button and map objects by name.
    /// </summary>
    void Reset() {
        Places = new MapPlace[]{
            new MapPlace(GameObject.Find("btn_dnojeziora").GetComponent(typeof(ObserverCollider)) as ObserverCollider, GameObject.Find("mapa_dno_jeziora").renderer, Location.DnoJeziora),
            new MapPlace(GameObject.Find("btn_farma").GetComponent(typeof(ObserverCollider)) as ObserverCollider, GameObject.Find("mapa_farma").renderer, Location.Farma),
            new MapPlace(GameObject.Find("btn_przedsiedziba").GetComponent(typeof(ObserverCollider)) as ObserverCollider, GameObject.Find("mapa_siedziba").renderer, Location.PrzedSiedzibaBurmistrza),
            new MapPlace(GameObject.Find("btn_rynek").GetComponent(typeof(ObserverCollider)) as ObserverCollider, GameObject.Find("mapa_rynek").renderer, Location.Rynek),
            new MapPlace(GameObject.Find("btn_sklepienie").GetComponent(typeof(ObserverCollider)) as ObserverCollider, GameObject.Find("mapa_sklepienie").renderer, Location.Sklepienie),
            new MapPlace(GameObject.Find("btn_wiezienie").GetComponent(typeof(ObserverCollider)) as ObserverCollider, GameObject.Find("mapa_wiezienie").renderer, Location.Wiezienie),
            new MapPlace(GameObject.Find("btn_wysypisko").GetComponent(typeof(ObserverCollider)) as ObserverCollider, GameObject.Find("mapa_wysypisko").renderer, Location.Wysypisko)
        };
    }

    /// <summary>
    /// Fired from closeSeq 0.5 into the close, so the game UI returns before the map finishes
    /// shrinking.
    /// </summary>
    void OnStartShowUI(int id, object param) {
        AdventureManager.Instance.GameUI.ShowMapaGUI();
    }

    /// <summary>
    /// Runs at the end of openSeq. Turning off the 2D camera and the UI camera's clearing leaves
    /// the map as the drawn view. Both drag masks are saved and then zeroed so touches do not reach
    /// the scene while the map is up.
    /// </summary>
    void OnMapShown(int id, object param) {
        SceneScript.Cam2D.camera.enabled = false;
        SceneScript.Cam2D.enabled = false;
        SceneScript.UICam.clearFlags = CameraClearFlags.Nothing;
        saveLayerMask = DragObserver.Instance.LayerMask.value;
        savePathMask = DragObserver.Instance.PathMask.value;
        DragObserver.Instance.LayerMask.value = 0;
        DragObserver.Instance.PathMask = 0;
        Vector3 p = MapBkg.localPosition;
        p.z -= 1.0f;
        MapBkg.localPosition = p;
        Attachuttons();
    }

    /// <summary>
    /// Subscribes handlers only for available places (or all of them in test mode) and deactivates
    /// the rest. Every button gets its MapPlace as UserData, which Button_TouchDown relies on.
    /// </summary>
    void Attachuttons() {
        if(attached) {
            return;
        }

        attached = true;
        for(int i = 0; i < Places.Length; ++i) {
            if(Debugger.GameUIDebugger) {
                Debug.Log(i + " " + Places[i].location.ToString());
            }

            Places[i].Button.UserData = Places[i];
            animation[Places[i].location.ToString()].speed = 10.0f;

             if(testMapButtons || AdventureManager.Instance.IsLocationAvailable(Places[i].location)) {
                Places[i].Button.gameObject.SetActiveRecursively(true);
                Places[i].Button.TouchDown += Button_TouchDown;
                Places[i].Button.FocusOn += Button_FocusOn;
                Places[i].Button.FocusOff += Button_FocusOff;
            } else {
                Places[i].Button.gameObject.SetActiveRecursively(false);
            }
        }
    }

    /// <summary>
    /// Also locks the cursor, which stays locked until OnCloseSeqFinished, both after a place pick
    /// and after a close.
    /// </summary>
    void DetachButtons() {
        if(!attached) {
            return;
        }

        attached = false;
        CursorUI.Instance.Locked = true;
        for(int i = 0; i < Places.Length; ++i) {
            Places[i].Button.TouchDown -= Button_TouchDown;
            Places[i].Button.FocusOn -= Button_FocusOn;
            Places[i].Button.FocusOff -= Button_FocusOff;
        }
    }

    void Button_FocusOn(ObserverCollider col) {
        CursorUI.Instance.Cursor = CursorType.Item;
    }

    void Button_FocusOff(ObserverCollider col) {
        CursorUI.Instance.Cursor = CursorType.Normal;
    }

    void Button_TouchDown(ObserverTouch touch) {
        // Colliders without a MapPlace in UserData are ignored.
        MapPlace p = touch.TouchCollider.UserData as MapPlace;
        if(p == null) {
            return;
        }

        // Detaching first stops further touches from starting a second place sequence.
        DetachButtons();
        Animate.Instance.StartKeyFrame(buttonsSeq[touch.TouchCollider]);
        // The int overload of Random.Range excludes its upper bound, so the offset is 0, 1 or 2
        // and one of three consecutive events from snd_lokacja1 plays.
        SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_lokacja1 + Random.Range(0, 3));
    }

    /// <summary>
    /// Called at the end of a place sequence with that place's Location boxed in param. Picking the
    /// current location just closes the map; any other location is switched to, with the map's
    /// buttons left detached and the cursor locked.
    /// </summary>
    void OnSetLocation(int id, object param) {
        if(((int)param) == (int)AdventureManager.Instance.CurrentLocation) {
            HideMap();
        } else {
            AdventureManager.Instance.SetLocation((Location)((int)param));
        }
    }

	public void ShowMap() {
        // A close still running is stopped so it cannot deactivate the map after the open begins.
        if(Animate.Instance.IsPlaying(closeSeq)) {
            Animate.Instance.Stop(closeSeq);
        }
        // Map images of unavailable places are hidden, matching the buttons that Attachuttons
        // leaves inactive.
        for(int i = 0; i < Places.Length; ++i) {
            Places[i].renderer.enabled = testMapButtons || AdventureManager.Instance.IsLocationAvailable(Places[i].location);
        }

        if(Debugger.GameUIDebugger) {
            Debug.Log("SHOW MAP");
        }

        SubtitlesManager.ForceHideAllSubtitles();
        Animate.Instance.StartKeyFrame(openSeq);
        SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_notes_otworz);
    }

    public void HideMap() {
        // Stopping an unfinished open keeps OnMapShown from running later and taking input while
        // the map is closing.
        if(Animate.Instance.IsPlaying(openSeq)) {
            Animate.Instance.Stop(openSeq);
        }
        SceneScript.Cam2D.camera.enabled = true;
        SceneScript.Cam2D.enabled = true;
        SceneScript.UICam.clearFlags = CameraClearFlags.Depth;
        DragObserver.Instance.LayerMask = saveLayerMask;
        DragObserver.Instance.PathMask = savePathMask;
        DetachButtons();
        Vector3 p = MapBkg.localPosition;
        p.z -= 1.0f;
        MapBkg.localPosition = p;
        Animate.Instance.StartKeyFrame(closeSeq);
        
        // Stopping first makes the event restart rather than overlap.
        SoundSystem.Instance.StopEvent(SoundSystemEvents.TasksSpeech.Tasks.snd_wybor_ikony_2);
        SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_wybor_ikony_2);
    }

    /// <summary>
    /// Same close path as HideMap, but ignored while either sequence is playing, and it also
    /// replays the open sound.
    /// </summary>
    public void OnCloseMap() {
        if(Animate.Instance.IsPlaying(openSeq) || Animate.Instance.IsPlaying(closeSeq)) {
            return;
        }
        SceneScript.Cam2D.camera.enabled = true;
        SceneScript.Cam2D.enabled = true;
        SceneScript.UICam.clearFlags = CameraClearFlags.Depth;
        DragObserver.Instance.LayerMask = saveLayerMask;
        DragObserver.Instance.PathMask = savePathMask;
        DetachButtons();
        Vector3 p = MapBkg.localPosition;
        p.z -= 1.0f;
        MapBkg.localPosition = p;
        Animate.Instance.StartKeyFrame(closeSeq);
        
        SoundSystem.Instance.StopEvent(SoundSystemEvents.TasksSpeech.Tasks.snd_notes_otworz);
        SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_notes_otworz);
        SoundSystem.Instance.StopEvent(SoundSystemEvents.TasksSpeech.Tasks.snd_wybor_ikony_2);
        SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_wybor_ikony_2);
	}

    public void ToggleMap() {
        // The map object is active from the start of openSeq to the end of closeSeq, so toggling
        // during either animation hides the map.
        if(gameObject.active) {
            HideMap();
        } else {
            ShowMap();
        }
    }
    
}

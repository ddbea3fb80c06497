/*
 * Runs the first cellar scene of the adventure: it builds every cutscene the scene can play,
 * registers them with CutsceneScript under ids from Piwnica1Consts.Cutscenes, and then either
 * resumes a loaded save or plays the intro. The cutscenes are declarative trees of command groups,
 * walks, animations, sounds, waits and conditional branches; they change item states through
 * TriggerEvent commands and persist progress with QuickSave commands. A staged tutorial sits on
 * top of them through handlers on Reksio's path searcher and on GUI buttons, which share
 * walkCounter and are armed from inside cutscenes by InvokeMethodCutscene steps that name the
 * arming methods by string. Every handler that queues a cutscene first unsubscribes itself, so one
 * arming leads to at most one queued cutscene from that handler.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Scene script for the cellar. It overrides StartScene and SceneUpdate from BaseAdventureScene and
/// indexes the inherited SceneObjects and Colliders tables with ids from Piwnica1Consts.Objects and
/// Piwnica1Consts.Colliders.
/// </summary>
public class PiwnicaKretesa1 : BaseAdventureScene
{
    public TutorialView subTutorial;
    /// <summary>
    /// Counts walks Reksio starts while the second or third tutorial stage is armed.
    /// SearcherCounterStarted2 and SearcherCounterStarted3 reset it to 0, and the matching
    /// WalkStarted handler fires on the third walk. The same field serves both stages, so only one
    /// of them should be armed at a time.
    /// </summary>
    int walkCounter = 0;
    LayerMask layerMask;

    /// <summary>
    /// Unity calls Awake when the component is created. It only adjusts the shared music volume;
    /// all scene setup waits for StartScene.
    /// </summary>
    void Awake()
    {
        // GameConfig.MusicVolume is a static setting, so this value applies to the whole game and
        // not only to this scene.
        GameConfig.MusicVolume = 0.4f;
    }

    /// <summary>
    /// Builds and registers the scene's cutscenes, then picks the entry path. The registration has
    /// to finish before either branch below, because both branches play or queue cutscenes by id.
    /// </summary>
    public override void StartScene()
    {
        // The base class runs its own scene setup first, before any cutscene is built from
        // SceneObjects here.
        base.StartScene();

        // The counter is a field, so it keeps its value across calls; resetting it here means a
        // restarted scene never begins with walks left over from an earlier run.
        walkCounter = 0;

        // Subtitles are loaded before any cutscene is registered or played, so the intro's first
        // narration line already has them.
        SubtitlesManager.Instance.LoadSubtitlesFromSound();
        // Each Create method returns a RootCutscene bound to the id passed in, and all of them go
        // into CutsceneScript in one call. The Create methods read SceneObjects, Colliders and
        // transforms while building, not when playing, so those objects must exist at this point.
        // CreateOtherItemCutscene is used for five props and CreateOtherMoveCutscene for five ids,
        // each call giving its own look target and, for items, its own narration line; mapy,
        // skrzypce and spodek all face regal3.
        CutsceneScript.AddCutscenes(
            CreateEnterCutscene(Piwnica1Consts.Cutscenes.enter),
            CreateDontTouchCutscene(Piwnica1Consts.Cutscenes.dont_touch),
            CreateZarowkaUpomnienieCutscene(Piwnica1Consts.Cutscenes.zarowka_upomnienie),
            CreateKariatydaCutscene(Piwnica1Consts.Cutscenes.kariatyda),
            CreateHakLookCutscene(Piwnica1Consts.Cutscenes.haczyk_look),
            CreateHakClik2Cutscene(Piwnica1Consts.Cutscenes.haczyk_proba),
            CreateElementClikCutscene(Piwnica1Consts.Cutscenes.wieza_no_ready),
            CreatePralkaCutscene(Piwnica1Consts.Cutscenes.pralka_move),
            CreateSerTakeCutscene(Piwnica1Consts.Cutscenes.ser_take),
            CreateSerPutCutscene(Piwnica1Consts.Cutscenes.ser_put),
            CreateObrazTakeCutscene(Piwnica1Consts.Cutscenes.obraz_take),
            CreateObrazPutCutscene(Piwnica1Consts.Cutscenes.obraz_put),
            CreateExitCutscene(Piwnica1Consts.Cutscenes.haczyk_exit),
            CreateLookAtCameraCutscene(Piwnica1Consts.Cutscenes.lookAtCamera),
            CreateOtherItemCutscene(Piwnica1Consts.Cutscenes.regal1, Piwnica1Consts.Objects.regal1, SoundSystemEvents.PK1Speech.PK1.na_dod5),
            CreateOtherItemCutscene(Piwnica1Consts.Cutscenes.regal2, Piwnica1Consts.Objects.regal2, SoundSystemEvents.PK1Speech.PK1.na_dod4),
            CreateOtherItemCutscene(Piwnica1Consts.Cutscenes.mapy, Piwnica1Consts.Objects.regal3, SoundSystemEvents.PK1Speech.PK1.na_dod3),
            CreateOtherItemCutscene(Piwnica1Consts.Cutscenes.skrzypce, Piwnica1Consts.Objects.regal3, SoundSystemEvents.PK1Speech.PK1.na_dod6),
            CreateOtherItemCutscene(Piwnica1Consts.Cutscenes.spodek, Piwnica1Consts.Objects.regal3, SoundSystemEvents.PK1Speech.PK1.na_dod7),
            CreateTutorial1Cutscene(Piwnica1Consts.Cutscenes.tutorial1),
            CreateTutorial2Cutscene(Piwnica1Consts.Cutscenes.tutorial2),
            CreateHaczykMoveCutscene(Piwnica1Consts.Cutscenes.haczykMove),
            CreateKariatydaMoveCutscene(Piwnica1Consts.Cutscenes.kariatydaMove),
            CreateOtherMoveCutscene(Piwnica1Consts.Cutscenes.mapyMove, Piwnica1Consts.Objects.regal3),
            CreateObrazMoveCutscene(Piwnica1Consts.Cutscenes.obrazMove),
            CreatePralkaMoveCutscene(Piwnica1Consts.Cutscenes.pralkaMove),
            CreateOtherMoveCutscene(Piwnica1Consts.Cutscenes.regal1Move, Piwnica1Consts.Objects.regal1),
            CreateOtherMoveCutscene(Piwnica1Consts.Cutscenes.regal2Move, Piwnica1Consts.Objects.regal2),
            CreateSerMoveCutscene(Piwnica1Consts.Cutscenes.serMove),
            CreateOtherMoveCutscene(Piwnica1Consts.Cutscenes.skrzypceMove, Piwnica1Consts.Objects.regal3),
            CreateOtherMoveCutscene(Piwnica1Consts.Cutscenes.spodekMove, Piwnica1Consts.Objects.regal3),
            CreateHint1Cutscene(Piwnica1Consts.Cutscenes.hint1),
            CreateHint2Cutscene(Piwnica1Consts.Cutscenes.hint2),
            CreateHint3Cutscene(Piwnica1Consts.Cutscenes.hint3),
            CreateHint4Cutscene(Piwnica1Consts.Cutscenes.hint4),
            CreateHint5Cutscene(Piwnica1Consts.Cutscenes.hint5),
            CreateHint6Cutscene(Piwnica1Consts.Cutscenes.hint6)
            );

        // A scene entered while a save is loading skips the intro and restores the tutorial from
        // the saved item state instead.
        if (ManagerScript.CurrentState == ManagerState.Loading)
        {
            // FinalizeLoadGame runs before afterSaveTutorial, which reads the TutorialPiwnica1
            // item state right after it.
            FinalizeLoadGame();
            afterSaveTutorial();
        }
        else
        {
            // Ukrycie mapy i GUI przed intro
            ManagerScript.IsMapAvailable = false;
            // The map is both made unavailable and hidden, so the intro cutscene plays with no map
            // access.
            ManagerScript.IsMapVisible = false;

            // Intro
            CutsceneScript.PlayCutsceneOnce(Piwnica1Consts.Cutscenes.enter);
        }

        // Runs on both branches, so the game UI always starts hidden in this scene whether it was
        // loaded or entered fresh.
        ManagerScript.GameUI.UIState = GameUIState.Hidden;

        // Called last, after every id in Piwnica1Consts.Cutscenes has a registered cutscene, and
        // it receives that id container type.
        PrepareCutsceneTesting(typeof(Piwnica1Consts.Cutscenes));
    }

    /// <summary>
    /// Restores the tutorial after a load. Handler subscriptions belong to this object instance and
    /// are not restored by loading, so the stage they belong to has to be armed again here.
    /// ItemState1 re-arms the first stage by calling SearcherCounterStarted; ItemState2 plays
    /// tutorial1 once; any other state does nothing here.
    /// </summary>
    private void afterSaveTutorial()
    {
        // FindItem is used without a null check, so a loaded save must contain the
        // TutorialPiwnica1 item.
        switch (ManagerScript.FindItem(AdventureItemType.TutorialPiwnica1).CurrentState)
        {
            case AdventureState.ItemState1:
                SearcherCounterStarted();
                break;
            case AdventureState.ItemState2:
                CutsceneScript.PlayCutsceneOnce(Piwnica1Consts.Cutscenes.tutorial1);
                break;
        }
    }

    /// <summary>
    /// Hint cutscene for PralkaPiwnica1. Like the other hint builders it enables fast-forward and
    /// the hint in one group, zooms the camera with 8.0 onto a scene object, waits 2 seconds,
    /// closes the fast-forward stretch with a FastForwardMarker group, and zooms back with 16.0
    /// onto Reksio. IgnoreCursorLock and DisableQuickSave are set on the root.
    /// </summary>
    private RootCutscene CreateHint1Cutscene(int id)
    {
        // The flags are combined with a bitwise OR, so the root carries both IgnoreCursorLock and
        // DisableQuickSave.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.PralkaPiwnica1)
            ),
            new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.SceneObjects[Piwnica1Consts.Objects.obrazTake].transform),
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),
            new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[Piwnica1Consts.Objects.ReksioObject].transform)
          );
    }

    /// <summary>
    /// Hint cutscene for ObrazPiwnica1, following the same zoom, wait and zoom-back sequence as
    /// CreateHint1Cutscene, with the camera on obrazTake.
    /// </summary>
    private RootCutscene CreateHint2Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward,true),
                new CutsceneCommand(CutsceneCommandType.EnableHint,AdventureItemType.ObrazPiwnica1)
            ),
            new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.SceneObjects[Piwnica1Consts.Objects.obrazTake].transform),
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),
            new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[Piwnica1Consts.Objects.ReksioObject].transform)
        );
    }

    /// <summary>
    /// Hint cutscene for SerPiwnica1; the same sequence as the other hints, with the camera zoomed
    /// onto serTake, the spot where Reksio picks up the ser.
    /// </summary>
    private RootCutscene CreateHint3Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
           new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.SerPiwnica1)
            ),
           new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.SceneObjects[Piwnica1Consts.Objects.serTake].transform),
           new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),
           new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[Piwnica1Consts.Objects.ReksioObject].transform)
         );
    }

    /// <summary>
    /// Hint cutscene that enables the PralkaPiwnica1 hint and zooms onto serPut, the spot where the
    /// ser is put down.
    /// </summary>
    private RootCutscene CreateHint4Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
          new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.PralkaPiwnica1)
            ),
          new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.SceneObjects[Piwnica1Consts.Objects.serPut].transform),
          new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),
          new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[Piwnica1Consts.Objects.ReksioObject].transform)
          );
    }


    /// <summary>
    /// Hint cutscene that enables the PralkaPiwnica1 hint and zooms onto serPutLook instead of
    /// serPut.
    /// </summary>
    private RootCutscene CreateHint5Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
          new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.PralkaPiwnica1)
            ),
          new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.SceneObjects[Piwnica1Consts.Objects.serPutLook].transform),
          new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),
          new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[Piwnica1Consts.Objects.ReksioObject].transform)
          );
    }

    /// <summary>
    /// Hint cutscene for HaczykPiwnica1. Unlike the other hints it zooms onto a fixed world point
    /// passed as a Vector3, and it zooms back out on that same point instead of on Reksio. Testy
    /// plays this one in developer builds.
    /// </summary>
    private RootCutscene CreateHint6Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
          new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.HaczykPiwnica1)
            ),
          new CameraZoomCutscene(8.0f,new Vector3(18,80,-80)),
          new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),
          new CameraZoomCutscene(16.0f, new Vector3(18,80,-80))
          );
    }

    /// <summary>
    /// Intro played on a fresh entry. It walks Reksio in along a two-node path during a fade-in,
    /// runs the opening dialogue, fires Verb_Tutorial1, arms the first tutorial stage and
    /// quick-saves.
    /// </summary>
    private RootCutscene CreateEnterCutscene(int id)
    {
        // The walk path is an ArrayList of Node components, in walking order: reksioEnter0 first,
        // then reksioEnter1.
        ArrayList path = new ArrayList();
        // The cast with as yields null if the object has no Node component, and that null would go
        // into the path unchecked.
        path.Add(SceneObjects[Piwnica1Consts.Objects.reksioEnter0].GetComponent(typeof(Node)) as Node);
        path.Add(SceneObjects[Piwnica1Consts.Objects.reksioEnter1].GetComponent(typeof(Node)) as Node);

        // The root carries DisableQuickSave and still ends with an explicit QuickSave command
        // group.
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Reksio, 0, Piwnica1Consts.Objects.reksioEnter0),
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, Piwnica1Consts.Objects.ReksioObject, true),
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, 0, true),
                new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Reksio),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false)
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new NPCMoveCutscene(AdventureItemType.Reksio, CutsceneFlags.Blocker,
                    new NPCWalkInfo(false, path, 0)
                ),
                new CameraFadeCutscene(FadeType.FadeIn)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, 0, false),
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_pk001, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),
            new NPCMoveCutscene(AdventureItemType.Reksio,
                new NPCWalkInfo(Piwnica1Consts.Objects.ReksioObject, Piwnica1Consts.Objects.MainCamera)
            ),
            new TimeBlocker(2.0f),
            new CutsceneCommandGroup( 
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.PK1Speech.PK1.re_pk002, CutsceneFlags.Blocker),
            new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_dod8, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
            new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_dod9, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.PK1Speech.PK1.re_dod10, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
            new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_dod11, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Tutorial1),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true)
            ),
            new InvokeMethodCutscene(1, FindObjectOfType(typeof(PiwnicaKretesa1)), "SearcherCounterStarted", InvokeObjectType.NetObject),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }

    /// <summary>
    /// Arms the first tutorial stage. Two handlers race: if Reksio reaches a walk destination
    /// first, Searcher_DestinationReached queues tutorial1; if the notebook button is touched
    /// first, NotebookBtn_Tut1 pauses the stage until the notebook GUI closes, and then it is armed
    /// again. Calling this twice without a disarm in between subscribes each handler twice.
    /// </summary>
    public void SearcherCounterStarted()
    {
        // walkCounter is reset here although the handlers of this stage never read it.
        walkCounter = 0;
        ManagerScript.GetAdventureNPC(AdventureItemType.Reksio).Searcher.DestinationReached += Searcher_DestinationReached;
        ManagerScript.GameUI.NotebookBtn.TouchDown += NotebookBtn_Tut1;
    }

    /// <summary>
    /// Pauses the first stage while the notebook is open: both first-stage handlers are removed,
    /// and GuiFinishedTut1 is subscribed to arm them again once the GUI finishes.
    /// </summary>
    void NotebookBtn_Tut1(ObserverTouch touch)
    {
        // Removing the Searcher handler too means destinations reached while the notebook is open
        // do not queue tutorial1.
        ManagerScript.GameUI.NotebookBtn.TouchDown -= NotebookBtn_Tut1;
        ManagerScript.GetAdventureNPC(AdventureItemType.Reksio).Searcher.DestinationReached -= Searcher_DestinationReached;
        ManagerScript.GameUI.GuiFinished += GuiFinishedTut1;
    }

    /// <summary>
    /// Runs once when the notebook GUI finishes: it unsubscribes itself before re-arming, so the
    /// next notebook visit adds exactly one new GuiFinished handler.
    /// </summary>
    void GuiFinishedTut1(GameUI gameUI)
    {
        ManagerScript.GameUI.GuiFinished -= GuiFinishedTut1;
        SearcherCounterStarted();
    }

    /// <summary>
    /// Ends the first stage when Reksio reaches a destination. Both stage handlers are removed
    /// first so the cutscene cannot be queued twice, then GlobalBreakLock is set and tutorial1 is
    /// queued.
    /// </summary>
    public void Searcher_DestinationReached()
    {
        ManagerScript.GameUI.NotebookBtn.TouchDown -= NotebookBtn_Tut1;
        ManagerScript.GetAdventureNPC(AdventureItemType.Reksio).Searcher.DestinationReached -= Searcher_DestinationReached;
        // GlobalBreakLock is set before queueing, so the lock is already in place when the queued
        // tutorial cutscene starts.
        CutsceneScript.GlobalBreakLock = true;
        CutsceneScript.QueueCutscene(Piwnica1Consts.Cutscenes.tutorial1);
    }

    /// <summary>
    /// First tutorial lesson. Reksio faces the camera, narration na_dod13 plays, the task UI
    /// bounces and Verb_Tutorial2 and Verb_E2_HaczykTask_Start fire together, narration na_dod14
    /// plays, then the second stage is armed and the game quick-saves. The root uses the Blocker
    /// flag and not DisableQuickSave.
    /// </summary>
    private RootCutscene CreateTutorial1Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new NPCMoveCutscene(AdventureItemType.Reksio,
                new NPCWalkInfo(Piwnica1Consts.Objects.ReksioObject, Piwnica1Consts.Objects.MainCamera)
            ),
            new BaseGroupCutscene(CutsceneFlags.Default,
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                )
            ),
            new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_dod13, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.BounceTaskUIFirst),
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Tutorial2),
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_HaczykTask_Start)
            ),
            new BaseGroupCutscene(CutsceneFlags.Default,
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                )
            ),
            new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_dod14, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),
            new InvokeMethodCutscene(1, FindObjectOfType(typeof(PiwnicaKretesa1)), "SearcherCounterStarted2", InvokeObjectType.NetObject),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }

    /// <summary>
    /// Second tutorial lesson, queued by GuiFinishedTut2 after the player has opened and closed the
    /// notebook. Reksio faces the camera, narration na_dod16 plays, Verb_Tutorial3 fires and the
    /// game quick-saves; no further stage is armed from here.
    /// </summary>
    private RootCutscene CreateTutorial2Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new NPCMoveCutscene(AdventureItemType.Reksio,
                new NPCWalkInfo(Piwnica1Consts.Objects.ReksioObject, Piwnica1Consts.Objects.MainCamera)
            ),
            new BaseGroupCutscene(CutsceneFlags.Default,
                    new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                )
            ),
            new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_dod16, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Tutorial3)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }

    /// <summary>
    /// Arms the second stage. Touching the notebook button ends it through NotebookBtn_Tut2; every
    /// walk Reksio starts counts in Searcher_WalkStarted2, and the third walk queues the
    /// zarowka_upomnienie reminder. The counter is reset after the subscriptions, within the same
    /// call.
    /// </summary>
    public void SearcherCounterStarted2()
    {
        ManagerScript.GameUI.NotebookBtn.TouchDown += NotebookBtn_Tut2;
        ManagerScript.GetAdventureNPC(AdventureItemType.Reksio).Searcher.WalkStarted += Searcher_WalkStarted2;
        walkCounter = 0;
    }

    /// <summary>
    /// Ends the second stage when the notebook is touched. A reminder still playing is stopped
    /// first, then GuiFinishedTut2 is subscribed so tutorial2 is queued once the notebook GUI
    /// finishes, and both stage handlers are removed.
    /// </summary>
    void NotebookBtn_Tut2(ObserverTouch touch)
    {
        // Only the zarowka_upomnienie cutscene is stopped; StopCutscene is not called when any
        // other cutscene is playing.
        if (CutsceneScript.IsCutscenePlaying(Piwnica1Consts.Cutscenes.zarowka_upomnienie))
            CutsceneScript.StopCutscene();
        ManagerScript.GameUI.GuiFinished += GuiFinishedTut2;
        ManagerScript.GameUI.NotebookBtn.TouchDown -= NotebookBtn_Tut2;
        ManagerScript.GetAdventureNPC(AdventureItemType.Reksio).Searcher.WalkStarted -= Searcher_WalkStarted2;
    }

    /// <summary>
    /// Counts walk starts during the second stage. With walkCounter reset to 0, the first and
    /// second walks raise it to 1 and 2 and do nothing; the third raises it to 3, unsubscribes this
    /// handler and queues the reminder, so the reminder is queued once. The notebook handler stays
    /// subscribed.
    /// </summary>
    public void Searcher_WalkStarted2()
    {
        walkCounter += 1;
        if (walkCounter >= 3)
        {
            ManagerScript.GetAdventureNPC(AdventureItemType.Reksio).Searcher.WalkStarted -= Searcher_WalkStarted2;
            // The break lock is set before the reminder is queued, as with the tutorial cutscenes.
            CutsceneScript.GlobalBreakLock = true;
            CutsceneScript.QueueCutscene(Piwnica1Consts.Cutscenes.zarowka_upomnienie);
        }
    }

    /// <summary>
    /// Unsubscribes itself first, so tutorial2 is queued once even if the GUI finishes again later.
    /// </summary>
    void GuiFinishedTut2(GameUI gameUI)
    {
        ManagerScript.GameUI.GuiFinished -= GuiFinishedTut2;
        CutsceneScript.GlobalBreakLock = true;
        CutsceneScript.QueueCutscene(Piwnica1Consts.Cutscenes.tutorial2);
    }

    /// <summary>
    /// Arms the third stage, invoked by name from the ser and obraz put cutscenes. Touching the
    /// task button ends it through HintBtn_TouchDown; the third walk start queues the
    /// zarowka_upomnienie reminder through Searcher_WalkStarted3.
    /// </summary>
    public void SearcherCounterStarted3()
    {
        ManagerScript.GameUI.TaskButton.TouchDown += HintBtn_TouchDown;
        ManagerScript.GetAdventureNPC(AdventureItemType.Reksio).Searcher.WalkStarted += Searcher_WalkStarted3;
        walkCounter = 0;
    }

    /// <summary>
    /// Same counting as Searcher_WalkStarted2: the third walk after arming, with walkCounter
    /// reaching 3, unsubscribes this handler and queues the reminder. Unlike the second stage, this
    /// path does not set GlobalBreakLock before queueing.
    /// </summary>
    public void Searcher_WalkStarted3()
    {
        walkCounter += 1;
        if (walkCounter >= 3)
        {
            ManagerScript.GetAdventureNPC(AdventureItemType.Reksio).Searcher.WalkStarted -= Searcher_WalkStarted3;
            CutsceneScript.QueueCutscene(Piwnica1Consts.Cutscenes.zarowka_upomnienie);
        }
    }

    /// <summary>
    /// Ends the third stage when the task button is touched: both stage handlers are removed and a
    /// reminder still playing is stopped. Nothing is queued afterwards.
    /// </summary>
    void HintBtn_TouchDown(ObserverTouch touch)
    {
        ManagerScript.GameUI.TaskButton.TouchDown -= HintBtn_TouchDown;
        ManagerScript.GetAdventureNPC(AdventureItemType.Reksio).Searcher.WalkStarted -= Searcher_WalkStarted3;
        if (CutsceneScript.IsCutscenePlaying(Piwnica1Consts.Cutscenes.zarowka_upomnienie))
            CutsceneScript.StopCutscene();
    }

    /// <summary>
    /// Short reaction cutscene: Reksio faces the camera and narration na_dod15 plays in a skippable
    /// stretch, with break set off at the start.
    /// </summary>
    private RootCutscene CreateDontTouchCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new NPCMoveCutscene(AdventureItemType.Reksio,
                new NPCWalkInfo(Piwnica1Consts.Objects.ReksioObject, Piwnica1Consts.Objects.MainCamera)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_dod15, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            )
        );
    }

    /// <summary>
    /// The reminder queued on the third walk of the second and third tutorial stages. It has the
    /// same steps and narration line as the dont_touch cutscene; NotebookBtn_Tut2 and
    /// HintBtn_TouchDown stop it by this id.
    /// </summary>
    private RootCutscene CreateZarowkaUpomnienieCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new NPCMoveCutscene(AdventureItemType.Reksio,
                new NPCWalkInfo(Piwnica1Consts.Objects.ReksioObject, Piwnica1Consts.Objects.MainCamera)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_dod15, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            )
        );
    }

    /// <summary>
    /// Only turns Reksio toward the main camera, with break off and no sound.
    /// </summary>
    private RootCutscene CreateLookAtCameraCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new NPCMoveCutscene(AdventureItemType.Reksio,
                new NPCWalkInfo(Piwnica1Consts.Objects.ReksioObject, Piwnica1Consts.Objects.MainCamera)
            )
        );
    }

    /// <summary>
    /// Shared builder for props that only get a spoken remark. Break is on while Reksio walks to
    /// the kariatydaUse spot and faces the look object, then off, and the given narration id plays
    /// in a skippable stretch. Example: the regal1 call passes look regal1 and sound na_dod5.
    /// </summary>
    private RootCutscene CreateOtherItemCutscene(int id, int look, int sound)
    {
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(AdventureItemType.Reksio,
                new NPCWalkInfo(Piwnica1Consts.Objects.kariatydaUse, look)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            new SoundEventCutscene(sound, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            )
        );
    }


    /// <summary>
    /// Shared move-only builder: with break on, Reksio walks to kariatydaUse and faces the given
    /// object, then break is set off. No sound plays.
    /// </summary>
    private RootCutscene CreateOtherMoveCutscene(int id, int look)
    {
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(AdventureItemType.Reksio,
                new NPCWalkInfo(Piwnica1Consts.Objects.kariatydaUse, look)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            )
        );
    }


    /// <summary>
    /// Move-only cutscene to the obrazTake spot, facing obrazTakeLook; break is on only during the
    /// walk.
    /// </summary>
    private RootCutscene CreateObrazMoveCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(AdventureItemType.Reksio,
                new NPCWalkInfo(Piwnica1Consts.Objects.obrazTake, Piwnica1Consts.Objects.obrazTakeLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            )
        );
    }

    /// <summary>
    /// Move-only cutscene to the pralka push spot, facing pralkaPushLook, with break on only during
    /// the walk.
    /// </summary>
    private RootCutscene CreatePralkaMoveCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(AdventureItemType.Reksio,
                new NPCWalkInfo(Piwnica1Consts.Objects.pralkaPush, Piwnica1Consts.Objects.pralkaPushLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            )
        );
    }

    /// <summary>
    /// Move-only cutscene to the ser pick-up spot, facing serTakeLook, with break on only during
    /// the walk.
    /// </summary>
    private RootCutscene CreateSerMoveCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(AdventureItemType.Reksio,
                new NPCWalkInfo(Piwnica1Consts.Objects.serTake, Piwnica1Consts.Objects.serTakeLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            )
        );
    }


    /// <summary>
    /// Move-only cutscene to kariatydaUse, facing kariatydaLook, with break on only during the
    /// walk.
    /// </summary>
    private RootCutscene CreateKariatydaMoveCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(AdventureItemType.Reksio,
                new NPCWalkInfo(Piwnica1Consts.Objects.kariatydaUse, Piwnica1Consts.Objects.kariatydaLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            )
        );
    }

    /// <summary>
    /// Registered under the haczykMove id, it walks to kariatydaUse and faces kariatydaLook, the
    /// same targets as CreateKariatydaMoveCutscene.
    /// </summary>
    private RootCutscene CreateHaczykMoveCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(AdventureItemType.Reksio,
                new NPCWalkInfo(Piwnica1Consts.Objects.kariatydaUse, Piwnica1Consts.Objects.kariatydaLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            )
        );
    }

    /// <summary>
    /// Reksio turns from where he stands to face kariatydaLook, with break on only during that
    /// turn, then narration na_pk020 plays with footstep graphics off; the graphics are turned back
    /// on in the closing group.
    /// </summary>
    private RootCutscene CreateKariatydaCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(AdventureItemType.Reksio,
                new NPCWalkInfo(Piwnica1Consts.Objects.ReksioObject, Piwnica1Consts.Objects.kariatydaLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_pk020, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true)
            )
        );
    }

    /// <summary>
    /// Faces kariatydaLook from the current spot with footstep graphics off, plays narration
    /// na_pk014 in a skippable stretch, then turns the graphics back on.
    /// </summary>
    private RootCutscene CreatePralkaDisableCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false)
            ),
            new NPCMoveCutscene(AdventureItemType.Reksio,
                new NPCWalkInfo(Piwnica1Consts.Objects.ReksioObject, Piwnica1Consts.Objects.kariatydaLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_pk014, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true)
            )
            );
    }

    /// <summary>
    /// Pushes the pralka. After Reksio walks to the push spot, Verb_PralkaPiwnica1Move fires and he
    /// is put onto path Sciezka1; then the push animation loops while Reksio moves to pralkaUseEnd
    /// and, 0.2 seconds later, the pralka collider moves to Pralka2's position. Two narration lines
    /// follow and the game quick-saves.
    /// </summary>
    private RootCutscene CreatePralkaCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.Default,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(AdventureItemType.Reksio,
                new NPCWalkInfo(Piwnica1Consts.Objects.pralkaPush, Piwnica1Consts.Objects.pralkaPushLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_PralkaPiwnica1Move),
                new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Reksio, Piwnica1Consts.Path.Sciezka1)
            ),
            new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.sfxPralkaPut),
            new ActorAnimation(CutsceneFlags.Default,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Pchanie, 6.0f, WrapMode.Loop)
            ),
            new MoveToCutScene(2, SceneObjects[Piwnica1Consts.Objects.ReksioObject].transform, SceneObjects[Piwnica1Consts.Objects.pralkaUseEnd].transform, 1.0f / 6.0f),
            new TimeBlocker(0.2f),
            new MoveToCutScene(1, Colliders[Piwnica1Consts.Colliders.Pralka1].transform, Colliders[Piwnica1Consts.Colliders.Pralka2].transform.localPosition, 1.0f / 6.0f, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_pk013a, CutsceneFlags.Blocker),
            new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_pk013b, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }

    /// <summary>
    /// Faces kariatydaLook from the current spot with footstep graphics off and plays narration
    /// na_pk020 in a skippable stretch before turning the graphics back on.
    /// </summary>
    private RootCutscene CreateHaczykCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false)
            ),
            new NPCMoveCutscene(AdventureItemType.Reksio,
                new NPCWalkInfo(Piwnica1Consts.Objects.ReksioObject, Piwnica1Consts.Objects.kariatydaLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_pk020, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true)
            )
        );
    }

    /// <summary>
    /// Picks up the ser. Reksio walks to serTake, plays UseMiddle and fires Verb_SerPiwnica1Take
    /// after 0.6 seconds, faces the camera for a three-line exchange, then one of two conditional
    /// branches updates the item UI depending on the TutorialPiwnica1 state, and the game
    /// quick-saves.
    /// </summary>
    private RootCutscene CreateSerTakeCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.Default,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(AdventureItemType.Reksio,
                new NPCWalkInfo(Piwnica1Consts.Objects.serTake, Piwnica1Consts.Objects.serTakeLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)
                ),
                new TimeBlocker(0.6f),
                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_SerPiwnica1Take)
                )
            ),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false)
            ),
            new NPCMoveCutscene(AdventureItemType.Reksio,
                new NPCWalkInfo(Piwnica1Consts.Objects.ReksioObject, Piwnica1Consts.Objects.MainCamera)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_pk015, CutsceneFlags.Blocker),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.PK1Speech.PK1.re_pk016, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
            new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_pk017, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true)
            ),
            new ConditionalGroupCutscene(1, CutsceneFlags.Blocker, AdventureItemType.TutorialPiwnica1, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnTrue, AdventureState.ItemState3,
                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.SerPiwnica1)
                )
             ),
            new ConditionalGroupCutscene(0, CutsceneFlags.Blocker, AdventureItemType.TutorialPiwnica1, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnFalse, AdventureState.ItemState3,
               new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.SerPiwnica1, UIOperationOptions.NoGUI),
                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Tutorial4)
                ),
                new BaseGroupCutscene(CutsceneFlags.Default,
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                    )
                ),
                new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_dod17, CutsceneFlags.Blocker),
                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                ),
                new BaseGroupCutscene(CutsceneFlags.Default,
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                    )
                ),
                new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_dod18, CutsceneFlags.Blocker),
                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }

    /// <summary>
    /// Puts the ser into the pralka. After the walk, the UseMiddle animation and a 0.6 second wait,
    /// the put sound plays, the ser leaves the item UI, Verb_PralkaSerPiwnica1Mix fires and Reksio
    /// is put onto path Sciezka2. Narration na_pk018 follows, and in ItemState4 of the tutorial the
    /// third stage is armed; the game then quick-saves.
    /// </summary>
    private RootCutscene CreateSerPutCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.Default,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(AdventureItemType.Reksio,
                new NPCWalkInfo(Piwnica1Consts.Objects.serPut, Piwnica1Consts.Objects.serPutLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)
                ),
                new TimeBlocker(0.6f),          
                new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.sfxSerPut),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.SerPiwnica1),
                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_PralkaSerPiwnica1Mix),
                    new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Reksio, Piwnica1Consts.Path.Sciezka2)
                )
             ),
            new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_pk018,CutsceneFlags.Blocker|CutsceneFlags.FastForwardMarker),
             new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),
            new ConditionalGroupCutscene(0, CutsceneFlags.Blocker, AdventureItemType.TutorialPiwnica1, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnFalse, AdventureState.ItemState4,
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Tutorial5)
                ),
                new BaseGroupCutscene(CutsceneFlags.Default,
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                    )
                ),
                new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_dod19, CutsceneFlags.Blocker),
                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                   new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                   new CutsceneCommand(CutsceneCommandType.BounceHintUI)
                ),
                new BaseGroupCutscene(CutsceneFlags.Default,
                   new CutsceneCommandGroup(
                       new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                   )
                ),
                new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_dod20, CutsceneFlags.Blocker),
                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                ),
                new InvokeMethodCutscene(1, FindObjectOfType(typeof(PiwnicaKretesa1)), "SearcherCounterStarted3", InvokeObjectType.NetObject)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }

    /// <summary>
    /// Picks up the obraz. The take trigger and item UI update run inside the Blocker group through
    /// two conditional groups keyed on ItemState3 with opposite abort modes, and a third
    /// conditional group afterwards plays the Tutorial4 lesson only in ItemState3.
    /// </summary>
    private RootCutscene CreateObrazTakeCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.Default,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(AdventureItemType.Reksio,
                new NPCWalkInfo(Piwnica1Consts.Objects.obrazTake, Piwnica1Consts.Objects.obrazTakeLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new ActorAnimation(CutsceneFlags.DontRepeat,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)
                ),
                new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_pk019, CutsceneFlags.FastForwardMarker),
                new TimeBlocker(0.6f),
                new ConditionalGroupCutscene(0, CutsceneFlags.Blocker, AdventureItemType.TutorialPiwnica1, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnFalse, AdventureState.ItemState3,
                    new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                        new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_ObrazPiwnica1Take),
                        new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.ObrazPiwnica1, UIOperationOptions.NoGUI)
                    )),
                new ConditionalGroupCutscene(1, CutsceneFlags.Blocker, AdventureItemType.TutorialPiwnica1, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnTrue, AdventureState.ItemState3,
                    new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                        new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_ObrazPiwnica1Take),
                        new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.ObrazPiwnica1)
                    ))
                )
            ,
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),
            new ConditionalGroupCutscene(2, CutsceneFlags.Blocker, AdventureItemType.TutorialPiwnica1, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnFalse, AdventureState.ItemState3,
                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Tutorial4)
                ),
                new BaseGroupCutscene(CutsceneFlags.Default,
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                    )
                ),
                new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_dod17, CutsceneFlags.Blocker),
                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                ),
                new BaseGroupCutscene(CutsceneFlags.Default,
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                    )
                ),
                new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_dod18, CutsceneFlags.Blocker),
                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }

    /// <summary>
    /// Puts the obraz into the pralka. After the walk, UseMiddle animation, narration na_pk021 and
    /// a 0.6 second wait, the put sound plays, the obraz leaves the item UI and
    /// Verb_PralkaObrazPiwnica1Mix fires; unlike the ser put, Reksio is not moved onto a path. The
    /// ItemState4 branch and the quick save match CreateSerPutCutscene.
    /// </summary>
    private RootCutscene CreateObrazPutCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.Default,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(AdventureItemType.Reksio,
                new NPCWalkInfo(Piwnica1Consts.Objects.obrazPut, Piwnica1Consts.Objects.obrazPutLook)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new ActorAnimation(CutsceneFlags.DontRepeat,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)
                ),
                new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_pk021, CutsceneFlags.FastForwardMarker),
                new TimeBlocker(0.6f),
                new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.sfxObrazPut),
                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, 
                    new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.ObrazPiwnica1),
                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_PralkaObrazPiwnica1Mix)
                )
             ),
             new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),
            new ConditionalGroupCutscene(0, CutsceneFlags.Blocker, AdventureItemType.TutorialPiwnica1, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnFalse, AdventureState.ItemState4,
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Tutorial5)
                ),
                new BaseGroupCutscene(CutsceneFlags.Default,
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                    )
                ),
                new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_dod19, CutsceneFlags.Blocker),
                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                   new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                   new CutsceneCommand(CutsceneCommandType.BounceHintUI)
                ),
                new BaseGroupCutscene(CutsceneFlags.Default,
                   new CutsceneCommandGroup(
                       new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                   )
                ),
                new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_dod20, CutsceneFlags.Blocker),
                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                ),
                new InvokeMethodCutscene(1, FindObjectOfType(typeof(PiwnicaKretesa1)), "SearcherCounterStarted3", InvokeObjectType.NetObject)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }

    /// <summary>
    /// Looking at the haczyk. Reksio faces kariatydaLook from where he stands with footstep
    /// graphics off, plays UseUp to the end, narration na_pk007 follows, then he faces the camera
    /// for a Disagree animation and a three-line exchange before the graphics come back on.
    /// </summary>
    private RootCutscene CreateHakLookCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false)
            ),
            new NPCMoveCutscene(AdventureItemType.Reksio,
                new NPCWalkInfo(Piwnica1Consts.Objects.ReksioObject, Piwnica1Consts.Objects.kariatydaLook)),
            new ActorAnimation(CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseUp)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_pk007, CutsceneFlags.Blocker |CutsceneFlags.FastForwardMarker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),
            new NPCMoveCutscene(AdventureItemType.Reksio,
                new NPCWalkInfo(Piwnica1Consts.Objects.ReksioObject, Piwnica1Consts.Objects.MainCamera)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Disagree)
            ),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.PK1Speech.PK1.re_pk008, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
            new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_pk009, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.PK1Speech.PK1.re_pk010, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true)
            )
       );
    }

    /// <summary>
    /// Trying the haczyk. Reksio walks to kariatydaUse and faces kariatydaLook, plays UseUp to the
    /// end, narration na_dod2 follows, then he faces the camera and plays Disagree; footstep
    /// graphics are off throughout and restored at the end.
    /// </summary>
    private RootCutscene CreateHakClik2Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false)
            ),
            new NPCMoveCutscene(AdventureItemType.Reksio,
                new NPCWalkInfo(Piwnica1Consts.Objects.kariatydaUse, Piwnica1Consts.Objects.kariatydaLook)
            ),
            new ActorAnimation(CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseUp)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_dod2, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),
            new NPCMoveCutscene(AdventureItemType.Reksio,
                new NPCWalkInfo(Piwnica1Consts.Objects.ReksioObject, Piwnica1Consts.Objects.MainCamera)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Disagree)
            ),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true)
            )
        );
    }

    /// <summary>
    /// Response when the wieza is not ready: Reksio faces the camera with footstep graphics off,
    /// plays Disagree without waiting, and narration na_dod1 runs in a skippable stretch before the
    /// graphics come back on.
    /// </summary>
    private RootCutscene CreateElementClikCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false)
            ),
            new NPCMoveCutscene(AdventureItemType.Reksio,
                new NPCWalkInfo(Piwnica1Consts.Objects.ReksioObject, Piwnica1Consts.Objects.MainCamera)
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Disagree)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_dod1, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true)
            )
        );
    }
    /// <summary>
    /// Leaves the scene through the haczyk. Reksio walks between the two haczykWejscie objects,
    /// Verb_HaczykPiwnica1Use fires and his fade follows out, the rexPK1exit animation plays with a
    /// looping walk, the camera fades out, four sounds play in turn, the location switches to
    /// Location.Epizod and the game quick-saves.
    /// </summary>
    private RootCutscene CreateExitCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.Default,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(AdventureItemType.Reksio,
                new NPCWalkInfo(Piwnica1Consts.Objects.haczykWejscieObject0, Piwnica1Consts.Objects.haczykWejscieObject1, 0)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Reksio, FadeType.FadeOut),
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_HaczykPiwnica1Use)
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new ActorAnimation(CutsceneFlags.Default,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Walk, 4.0f, WrapMode.Loop)
                ),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.PlayAnimation, SceneObjects[Piwnica1Consts.Objects.rexExitAnim].animation, "rexPK1exit")
                )
            ),
            new CameraFadeCutscene(FadeType.FadeOut), 
            new ActorAnimation(CutsceneFlags.DontRepeat,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseUp)
            ),
            new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_pk022, CutsceneFlags.Blocker),
            new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.re_pk023, CutsceneFlags.Blocker),
            new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.sfxCrash, CutsceneFlags.Blocker),
            new SoundEventCutscene(SoundSystemEvents.PK1Speech.PK1.na_pk024, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetLocation, Location.Epizod)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }

    public void InventoryButton_TouchDown(ObserverTouch touch)
    {

    }

    public void MapButton_TouchDown(ObserverTouch touch)
    {

    }

    public void TaskButton_TouchDown(ObserverTouch touch)
    {

    }

    /// <summary>
    /// Runs the base scene update every call; the developer key check below runs only when
    /// AdventureManager.IsDeveloper is true.
    /// </summary>
    public override void SceneUpdate()
    {
        base.SceneUpdate();
		if (AdventureManager.IsDeveloper)
        	Testy();
    }

	/// <summary>
	/// Developer shortcut: releasing the A key plays hint6 through PlayCutsceneOnce. Input.GetKeyUp
	/// is true only in the frame the key is released, so holding the key triggers it once.
	/// </summary>
	private void Testy()
    {
        if (Input.GetKeyUp(KeyCode.A))
        {
            CutsceneScript.PlayCutsceneOnce(Piwnica1Consts.Cutscenes.hint6);
        }
    }

}

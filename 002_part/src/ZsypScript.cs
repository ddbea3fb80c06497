/*
 * Builds and registers the Zsyp scene's cutscenes as trees of steps, then picks how the scene
 * opens. StartScene calls each Create...Cutscene factory with its id from ZsypConsts.Cutscenes and
 * passes the resulting RootCutscene objects to CutsceneScript. The scene objects, colliders and
 * Node components inside the trees are looked up when StartScene builds them, not when a cutscene
 * plays. After registration the scene either finishes loading a save or plays one of two entry
 * cutscenes, chosen by the previous location. The end cutscene calls podlaczBalon back by name to
 * reparent the balloon, and SceneUpdate gives developers keys that jump straight to that ending.
 */
using UnityEngine;

/// <summary>
/// Scene component for the Zsyp location. The attribute lists it under Adventure/Zsyp in the Unity
/// component menu. Its behaviour comes from the StartScene and SceneUpdate overrides of
/// BaseAdventureScene and from the private cutscene factories that StartScene calls.
/// </summary>
[AddComponentMenu("Adventure/Zsyp/ZsypScript")]
public class ZsypScript : BaseAdventureScene
{
    /// <summary>
    /// Works in a fixed order: base setup, then subtitles, then registration of every factory
    /// result, then playback. Playback comes last because PlayCutsceneOnce is given ids that
    /// AddCutscenes has only just registered.
    /// </summary>
    public override void StartScene()
    {
        // Runs before the factories below, and those factories read SceneObjects, Colliders and
        // ManagerScript.CurrentScene while they build.
        base.StartScene();

        // Runs before the entry cutscene starts, so subtitle loading comes before the first speech
        // line of the scene.
        SubtitlesManager.Instance.LoadSubtitlesFromSound(null);

        // Each factory named here runs once, in argument order, and receives its id from
        // ZsypConsts.Cutscenes; that id is the one later used to play it. Because the factories
        // call SceneObjects, Colliders and GetComponent while building, the objects they name must
        // already exist at this point. The ending is registered under the balon_use_with id, the
        // same id the developer keys in SceneUpdate play.
        CutsceneScript.AddCutscenes(
           CreateReksioPingielTalk1Cutscene(
              ZsypConsts.Cutscenes.pingiel1
           ),
           CreateReksioPingielTalk2Cutscene(
              ZsypConsts.Cutscenes.pingiel2
           ),
           CreateBalonyUseCutscene(
              ZsypConsts.Cutscenes.balony_use
           ),
           CreateBeczkaTakeCutscene(
              ZsypConsts.Cutscenes.beczka_take
           ),
           CreateMiskaTakeCutscene(
              ZsypConsts.Cutscenes.miska_take
           ),
           CreateNarta1TakeCutscene(
              ZsypConsts.Cutscenes.narta1_take
           ),
           CreateNarta2TakeCutscene(
              ZsypConsts.Cutscenes.narta2_take
           ),
           CreateSedes1TakeCutscene(
              ZsypConsts.Cutscenes.sedes1_take
           ),
           CreateSedes2TakeCutscene(
              ZsypConsts.Cutscenes.sedes2_take
           ),
           CreatePralkaTakeCutscene(
              ZsypConsts.Cutscenes.pralka_take
           ),
           CreateReksioEnterCutscene(
              ZsypConsts.Cutscenes.reksio_normal_enter
           ),
           CreateReksioWioskaEnterCutscene(
              ZsypConsts.Cutscenes.reksio_wioska_enter
           ),
           CreateReksioWioskaExitCutscene(
              ZsypConsts.Cutscenes.wyjscie_do_wioski
           ),

         CreateEndCutscene(ZsypConsts.Cutscenes.balon_use_with),

           #region hints 
           CreateHint1Cutscene(
              ZsypConsts.Cutscenes.hint1
           ),
           CreateHint2Cutscene(
              ZsypConsts.Cutscenes.hint2
           ),
           CreateHint3Cutscene(
              ZsypConsts.Cutscenes.hint3
           ),
           CreateHint4Cutscene(
              ZsypConsts.Cutscenes.hint4
           ),
           CreateHint5Cutscene(
              ZsypConsts.Cutscenes.hint5
           ),
           CreateHint6Cutscene(
              ZsypConsts.Cutscenes.hint6
           ),
           CreateHint7Cutscene(
              ZsypConsts.Cutscenes.hint7
           ),
           CreateHint8Cutscene(
              ZsypConsts.Cutscenes.hint8
           )

            #endregion


        );


        // When a save is being loaded, FinalizeLoadGame runs instead of an entry cutscene. The
        // registration above happens in both cases.
        if (ManagerScript.CurrentState == ManagerState.Loading)
        {
            // The map visibility and entry cutscenes of the other branch are skipped on this path.
            FinalizeLoadGame();
        }
        else
        {
            // On a normal arrival the map is hidden before the entry cutscene is started.
            ManagerScript.IsMapVisible = false;
            // The previous location picks the entrance. Coming from Location.Wioska plays
            // reksio_wioska_enter, which starts Reksio at the exit path. Any other previous
            // location, Location.Epizod included, plays reksio_normal_enter, which teleports him
            // to rexStart.
            if (ManagerScript.PrevLocation == Location.Wioska)
            {
                // The id and the Create...Cutscene call that was registered under it must stay in
                // step with ZsypConsts.Cutscenes.
                CutsceneScript.PlayCutsceneOnce(
                   ZsypConsts.Cutscenes.reksio_wioska_enter
                );
            }
            else
            {
                CutsceneScript.PlayCutsceneOnce(
                   ZsypConsts.Cutscenes.reksio_normal_enter
                );
            }
        }


        // Runs after both branches and receives the whole ZsypConsts.Cutscenes type, not a list of
        // ids.
        PrepareCutsceneTesting(typeof(ZsypConsts.Cutscenes));
    }

    #region hints 
    /// <summary>
    /// Hint cutscenes 1 to 8 share one template. They differ only in the item passed to EnableHint
    /// and in the collider zoomed to. In order: balon, beczka, miska, narta1, narta2, pralka,
    /// sedes1, sedes2. Each one enables the hint, zooms to 8 on the collider, waits two seconds,
    /// zooms to 16 on Reksio and turns camera follow off. The item and the collider are given
    /// separately, so a change to one pair must update both. A change to the template must be
    /// repeated in all eight factories.
    /// </summary>
    private RootCutscene CreateHint1Cutscene(int id)
    {
        // The collider and Reksio transforms are fetched here, while StartScene builds the tree.
        // The hint therefore keeps pointing at that transform even after a take cutscene has
        // deactivated the collider's GameObject. Fast-forward is switched on with the hint and off
        // again in the FastForwardMarker group, so only the first zoom and the two-second wait lie
        // between the two switches.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
              new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.BalonZsyp)
           ),
           new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[ZsypConsts.Colliders.balon].transform),
           new TimeBlocker(2f),
           new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
           ),
           new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[ZsypConsts.Objects.ReksioObject].transform),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetCameraFollow, ZsypConsts.Objects.ReksioObject, false)
           )
        );
    }

    /// <summary>
    /// Hint template for BeczkaZsyp and the beczka collider. Apart from that pair it matches hint 1
    /// step for step.
    /// </summary>
    private RootCutscene CreateHint2Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
              new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.BeczkaZsyp)
           ),
           new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[ZsypConsts.Colliders.beczka].transform),
           new TimeBlocker(2f),
           new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
           ),
           new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[ZsypConsts.Objects.ReksioObject].transform),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetCameraFollow, ZsypConsts.Objects.ReksioObject, false)
           )
        );
    }

    /// <summary>
    /// Hint template for MiskaZsyp and the miska collider.
    /// </summary>
    private RootCutscene CreateHint3Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
              new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.MiskaZsyp)
           ),
           new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[ZsypConsts.Colliders.miska].transform),
           new TimeBlocker(2f),
           new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
           ),
           new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[ZsypConsts.Objects.ReksioObject].transform),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetCameraFollow, ZsypConsts.Objects.ReksioObject, false)
           )
        );
    }

    /// <summary>
    /// Hint template for Narta1Zsyp and the narta1 collider.
    /// </summary>
    private RootCutscene CreateHint4Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
              new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Narta1Zsyp)
           ),
           new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[ZsypConsts.Colliders.narta1].transform),
           new TimeBlocker(2f),
           new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
           ),
           new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[ZsypConsts.Objects.ReksioObject].transform),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetCameraFollow, ZsypConsts.Objects.ReksioObject, false)
           )
        );
    }

    /// <summary>
    /// Hint template for Narta2Zsyp and the narta2 collider.
    /// </summary>
    private RootCutscene CreateHint5Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
              new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Narta2Zsyp)
           ),
           new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[ZsypConsts.Colliders.narta2].transform),
           new TimeBlocker(2f),
           new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
           ),
           new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[ZsypConsts.Objects.ReksioObject].transform),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetCameraFollow, ZsypConsts.Objects.ReksioObject, false)
           )
        );
    }

    /// <summary>
    /// Hint template for PralkaZsyp and the pralka collider. It is hint 6, although pralka is
    /// registered after both sedes take cutscenes.
    /// </summary>
    private RootCutscene CreateHint6Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
              new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.PralkaZsyp)
           ),
           new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[ZsypConsts.Colliders.pralka].transform),
           new TimeBlocker(2f),
           new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
           ),
           new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[ZsypConsts.Objects.ReksioObject].transform),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetCameraFollow, ZsypConsts.Objects.ReksioObject, false)
           )
        );
    }

    /// <summary>
    /// Hint template for Sedes1Zsyp and the sedes1 collider.
    /// </summary>
    private RootCutscene CreateHint7Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
              new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Sedes1Zsyp)
           ),
           new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[ZsypConsts.Colliders.sedes1].transform),
           new TimeBlocker(2f),
           new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
           ),
           new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[ZsypConsts.Objects.ReksioObject].transform),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetCameraFollow, ZsypConsts.Objects.ReksioObject, false)
           )
        );
    }

    /// <summary>
    /// Hint template for Sedes2Zsyp and the sedes2 collider, the last of the eight.
    /// </summary>
    private RootCutscene CreateHint8Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
              new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Sedes2Zsyp)
           ),
           new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[ZsypConsts.Colliders.sedes2].transform),
           new TimeBlocker(2f),
           new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
           ),
           new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[ZsypConsts.Objects.ReksioObject].transform),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetCameraFollow, ZsypConsts.Objects.ReksioObject, false)
           )
        );
    }
    #endregion 


    /// <summary>
    /// Entry used for any previous location other than Wioska. It waits on Pingiel's idle, clears
    /// break, stops Reksio's idle and teleports him to rexStart. It then plays his arrival sequence
    /// and fades the camera in. Pingiel walks to him and the opening dialogue runs. Each spoken
    /// line pairs an ActorAnimation keyed to a sound event with a speech helper for the same event.
    /// Where two ActorAnimations share one event, Pingiel talks while Reksio plays a reaction such
    /// as Nuda_1 or Nuda_2.
    /// </summary>
    private RootCutscene CreateReksioEnterCutscene(int id)
    {
        // Timing of the arrival: a 0.2 s pause after the teleport, then inside one blocking group
        // the spada_zad clip starts. 0.05 s later camera follow and fade-follow begin, and 0.3 s
        // after that the arrival sound plays. The root carries DisableQuickSave, yet its last
        // group fires Verb_AgrafkiTake and then issues QuickSave. A save made there comes after
        // the trigger.
        return new RootCutscene(id, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
           new IdleBlocker(-1,
              AdventureItemType.Pingiel
           ),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetBreak, false),
              new CutsceneCommand(CutsceneCommandType.StopAnimation, AdventureItemType.Reksio, ReksioAnimations.Idle),
              new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Reksio, 0, ZsypConsts.Objects.rexStart)
           ),
           new TimeBlocker(0.2f),
           new BaseGroupCutscene(CutsceneFlags.Blocker,
              new ActorAnimation(CutsceneFlags.Default,
                 new AnimationClipInfo(AdventureItemType.Reksio, "spada_zad")
              ),
              new TimeBlocker(0.05f),
              new CutsceneCommandGroup(
                 new CutsceneCommand(CutsceneCommandType.SetCameraFollow, ZsypConsts.Objects.ReksioObject, true),
                 new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Reksio, FadeType.FadeIn)
              ),
              new TimeBlocker(0.3f),
              new SoundEventCutscene(SoundSystemEvents.ZsypSpeech.Zsyp.sndZsypRexSpada, CutsceneFlags.Default)
           ),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.PlayAnimation, AdventureItemType.Reksio, ReksioAnimations.Idle)
           ),
           new CameraFadeCutscene(FadeType.FadeIn),
           new NPCMoveCutscene(AdventureItemType.Pingiel,
              new NPCWalkInfo(ZsypConsts.Objects.PingielObject, ZsypConsts.Objects.ReksioObject)
           ),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
           ),
           new ActorAnimation(CutsceneFlags.FastForwardMarker,
              SoundSystemEvents.ZsypSpeech.Zsyp.pi_zs001,
              new AnimationClipInfo(AdventureItemType.Pingiel, PingielAnimations.Gada)
           ),

            CutsceneHelpers.PingielSpeechCutscene(SoundSystemEvents.ZsypSpeech.Zsyp.pi_zs001, CutsceneFlags.Blocker),

           new ActorAnimation(CutsceneFlags.FastForwardMarker,
              SoundSystemEvents.ZsypSpeech.Zsyp.pi_zs002,
              new AnimationClipInfo(AdventureItemType.Pingiel, PingielAnimations.Gada)
           ),

            CutsceneHelpers.PingielSpeechCutscene(SoundSystemEvents.ZsypSpeech.Zsyp.pi_zs002, CutsceneFlags.Blocker),

           new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
           ),
           new NPCMoveCutscene(AdventureItemType.Reksio,
              new NPCWalkInfo(ZsypConsts.Objects.ReksioObject, ZsypConsts.Objects.PingielObject)
           ),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
           ),
           new ActorAnimation(CutsceneFlags.DontRepeat,
              SoundSystemEvents.ZsypSpeech.Zsyp.re_zs003,
              new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Disagree),
              new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Konspira)
           ),

            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.ZsypSpeech.Zsyp.re_zs003, CutsceneFlags.Blocker),

           new ActorAnimation(CutsceneFlags.FastForwardMarker,
              SoundSystemEvents.ZsypSpeech.Zsyp.pi_zs004,
              new AnimationClipInfo(AdventureItemType.Pingiel, PingielAnimations.Gada)
           ),

            CutsceneHelpers.PingielSpeechCutscene(SoundSystemEvents.ZsypSpeech.Zsyp.pi_zs004, CutsceneFlags.Blocker),

           new ActorAnimation(CutsceneFlags.FastForwardMarker,
              SoundSystemEvents.ZsypSpeech.Zsyp.pi_zs022,
              new AnimationClipInfo(AdventureItemType.Pingiel, PingielAnimations.Gada)
           ),

            new ActorAnimation(CutsceneFlags.DontRepeat,
              SoundSystemEvents.ZsypSpeech.Zsyp.pi_zs022,
              new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_2)
           ),

           CutsceneHelpers.PingielSpeechCutscene(SoundSystemEvents.ZsypSpeech.Zsyp.pi_zs022, CutsceneFlags.Blocker),

           new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
              SoundSystemEvents.ZsypSpeech.Zsyp.re_zs023,
              new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Konspira)
           ),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.ZsypSpeech.Zsyp.re_zs023, CutsceneFlags.Blocker),

           new ActorAnimation(CutsceneFlags.FastForwardMarker,
              SoundSystemEvents.ZsypSpeech.Zsyp.pi_zs024,
              new AnimationClipInfo(AdventureItemType.Pingiel, PingielAnimations.Gada)
           ),
           new ActorAnimation(CutsceneFlags.DontRepeat,
              SoundSystemEvents.ZsypSpeech.Zsyp.pi_zs024,
              new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_1)
           ),
            CutsceneHelpers.PingielSpeechCutscene(SoundSystemEvents.ZsypSpeech.Zsyp.pi_zs024, CutsceneFlags.Blocker),

           new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
              SoundSystemEvents.ZsypSpeech.Zsyp.re_zs025,
              new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseGround, 1)
           ),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.ZsypSpeech.Zsyp.re_zs025, CutsceneFlags.Blocker),

           new ActorAnimation(CutsceneFlags.FastForwardMarker,
              SoundSystemEvents.ZsypSpeech.Zsyp.pi_zs026,
              new AnimationClipInfo(AdventureItemType.Pingiel, PingielAnimations.Gada)
           ),
           new ActorAnimation(CutsceneFlags.DontRepeat,
              SoundSystemEvents.ZsypSpeech.Zsyp.pi_zs026,
              new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_1)
           ),

            CutsceneHelpers.PingielSpeechCutscene(SoundSystemEvents.ZsypSpeech.Zsyp.pi_zs026, CutsceneFlags.Blocker),

           new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
              new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_AgrafkiTake),
              new CutsceneCommand(CutsceneCommandType.QuickSave)
           )

        );
    }

    /// <summary>
    /// Entry used when arriving from Wioska. Reksio is teleported to wyjscieUseLook and walks a
    /// two-node path into the room while the camera fades in. Walk-surface collision and footstep
    /// graphics are suspended for the walk.
    /// </summary>
    private RootCutscene CreateReksioWioskaEnterCutscene(int id)
    {
        // The path is an untyped ArrayList of Node components, built once at StartScene time.
        // Order matters: the first node is wyjscieUseLook, where the teleport places Reksio, and
        // the second is wyjscieUse, so he walks inward from the exit point. The exit cutscene
        // walks the same two points the other way.
        System.Collections.ArrayList pts = new System.Collections.ArrayList();
        // GetComponent returns null when the object has no Node, and the reference cast then
        // stores null in the path.
        pts.Add(((Node)SceneObjects[ZsypConsts.Objects.wyjscieUseLook].GetComponent(typeof(Node))));
        pts.Add(((Node)SceneObjects[ZsypConsts.Objects.wyjscieUse].GetComponent(typeof(Node))));
        // Collision is ignored from the teleport until after the walk and the fade. The final
        // group restores it together with footstep graphics. Removing that group would leave
        // Reksio with collision ignored and no footstep graphics after arrival. QuickSave is
        // issued only after both are restored.
        return new RootCutscene(id, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetBreak, false),
              new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Reksio, 0, ZsypConsts.Objects.wyjscieUseLook),
              new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, 0, true),
              new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false),
              new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Reksio, FadeType.FadeIn),
              new CutsceneCommand(CutsceneCommandType.SetCameraFollow, ZsypConsts.Objects.ReksioObject, true)
           ),
           new NPCMoveCutscene(AdventureItemType.Reksio,
              CutsceneFlags.Blocker,
              new NPCWalkInfo(false, pts, 0)
           ),
           new CameraFadeCutscene(FadeType.FadeIn),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true),
              new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, 0, false),
              new CutsceneCommand(CutsceneCommandType.QuickSave)
           )
        );
    }

    /// <summary>
    /// Leaves for Wioska. Reksio first walks to wyjscieUse facing wyjscieUseLook. Then, in one
    /// blocking group, the camera fades out while he walks on to wyjscieUseLook, with 10 passed
    /// both to the fade and to the EventBlocker. Finally the location is set to Wioska.
    /// </summary>
    private RootCutscene CreateReksioWioskaExitCutscene(int id)
    {
        // Break is on only for the approach walk and is cleared before the scripted part.
        // Fast-forward is explicitly disabled before the fade. Footstep graphics, turned off for
        // the walk out, are switched back on in the last group, before SetLocation. The
        // WioskaEnter cutscene turns them off again on the way back in.
        return new RootCutscene(id, CutsceneFlags.Blocker,
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetBreak, true)
           ),
           new NPCMoveCutscene(AdventureItemType.Reksio,
              new NPCWalkInfo(ZsypConsts.Objects.wyjscieUse, ZsypConsts.Objects.wyjscieUseLook)
           ),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetBreak, false),
              new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, 0, true),
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
              new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false),
              new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Reksio, FadeType.FadeOut)
           ),
           new BaseGroupCutscene(CutsceneFlags.Blocker,
              new CameraFadeCutscene(10, FadeType.FadeOut),
              new NPCMoveCutscene(AdventureItemType.Reksio,
                 new NPCWalkInfo(ZsypConsts.Objects.wyjscieUseLook, ZsypConsts.Objects.wyjscieUseLook, 0)
                 ),
              new EventBlocker(-1, false, 10)
           ),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true),
              new CutsceneCommand(CutsceneCommandType.SetBreak, false),
              new CutsceneCommand(CutsceneCommandType.SetLocation, Location.Wioska)
           )
        );
    }

    /// <summary>
    /// Reksio-only monologue of three lines: re_zs003, re_zs005 and re_zs007. His animations
    /// alternate Nuda_1, Nuda_2, Nuda_1, each keyed to the line it accompanies. It ends with camera
    /// follow switched off.
    /// </summary>
    private RootCutscene CreateReksioTalk0Cutscene(int id)
    {
        // Unlike the other dialogue factories, the speech helpers here are called without a flags
        // argument, so they take whatever default CutsceneHelpers.ReksioSpeechCutscene has. Each
        // ActorAnimation is flagged FastForwardMarker.
        return new RootCutscene(id, CutsceneFlags.Blocker,
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetBreak, true)
           ),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetBreak, false)
           ),

           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
           ),
           new ActorAnimation(CutsceneFlags.FastForwardMarker,
              SoundSystemEvents.ZsypSpeech.Zsyp.re_zs003,
              new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_1)
           ),

            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.ZsypSpeech.Zsyp.re_zs003),

           new ActorAnimation(CutsceneFlags.FastForwardMarker,
              SoundSystemEvents.ZsypSpeech.Zsyp.re_zs005,
              new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_2)
           ),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.ZsypSpeech.Zsyp.re_zs005),

           new ActorAnimation(CutsceneFlags.FastForwardMarker,
              SoundSystemEvents.ZsypSpeech.Zsyp.re_zs007,
              new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_1)
           ),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.ZsypSpeech.Zsyp.re_zs007),

           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetCameraFollow, ZsypConsts.Objects.ReksioObject, false)
           )
        );
    }

    /// <summary>
    /// Reksio's use of the balloons. He walks to balonyUse and says re_zs037. Pingiel walks over
    /// and answers with pi_zs038. Reksio turns to him for re_zs039, and Pingiel replies with
    /// pi_zs040 before returning to pingielTalk.
    /// </summary>
    private RootCutscene CreateBalonyUseCutscene(int id)
    {
        // Fast-forward is switched on for each stretch of speech and off, in a FastForwardMarker
        // group, before each NPCMoveCutscene, so every walk lies outside a fast-forward span. The
        // pi_zs040 helper carries FastForwardMarker itself, ahead of the group that disables
        // fast-forward. Footstep graphics are turned off after the first walk and again in the
        // final group.
        return new RootCutscene(id, CutsceneFlags.Blocker,
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetBreak, true)
           ),
           new NPCMoveCutscene(AdventureItemType.Reksio,
              new NPCWalkInfo(ZsypConsts.Objects.balonyUse, ZsypConsts.Objects.balonyUseLook)
           ),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetBreak, false),
              new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false),
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
           ),
           new IdleBlocker(-1,
              AdventureItemType.Pingiel
           ),
           new ActorAnimation(CutsceneFlags.DontRepeat,
              SoundSystemEvents.ZsypSpeech.Zsyp.re_zs037,
              new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_2)
           ),

            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.ZsypSpeech.Zsyp.re_zs037, CutsceneFlags.Blocker),

           new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
           ),
           new NPCMoveCutscene(AdventureItemType.Pingiel,
              new NPCWalkInfo(ZsypConsts.Objects.PingielObject, ZsypConsts.Objects.ReksioObject)
           ),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
           ),

            CutsceneHelpers.PingielSpeechCutscene(SoundSystemEvents.ZsypSpeech.Zsyp.pi_zs038),

           new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
           ),
           new NPCMoveCutscene(AdventureItemType.Reksio,
              new NPCWalkInfo(ZsypConsts.Objects.ReksioObject, ZsypConsts.Objects.PingielObject)
           ),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
           ),
           new ActorAnimation(CutsceneFlags.Default,
              SoundSystemEvents.ZsypSpeech.Zsyp.re_zs039,
              new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_1)
           ),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.ZsypSpeech.Zsyp.re_zs039, CutsceneFlags.Blocker),

            CutsceneHelpers.PingielSpeechCutscene(SoundSystemEvents.ZsypSpeech.Zsyp.pi_zs040, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),

           new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
           ),

           new NPCMoveCutscene(AdventureItemType.Pingiel,
              new NPCWalkInfo(ZsypConsts.Objects.PingielObject, ZsypConsts.Objects.pingielTalk)
           ),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetCameraFollow, ZsypConsts.Objects.ReksioObject, false),
              new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false)
           )
        );
    }

    /// <summary>
    /// Take template with a remark from Pingiel. Reksio walks to the item and plays UseMiddle. The
    /// item is removed after half a second. Pingiel walks up and says pi_zs034, Reksio turns to
    /// him, and after 0.5 s Pingiel returns to pingielTalk. Narta1 and Sedes1 have the same shape,
    /// each with its own points, collider, trigger, item and line.
    /// </summary>
    private RootCutscene CreateBeczkaTakeCutscene(int id)
    {
        // The collider's GameObject is fetched while StartScene builds this tree. Deactivating it,
        // firing Verb_BeczkaZsypTake and updating the BeczkaZsyp UI share one group after the 0.5
        // s wait, so the item vanishes during the use animation and the trigger and UI change
        // together. QuickSave is the very last step, after the trigger, the UI update and the
        // restored footsteps.
        return new RootCutscene(id, CutsceneFlags.Blocker,
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetBreak, true)
           ),
           new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(ZsypConsts.Objects.beczkaTake, ZsypConsts.Objects.beczkaTakeLook)),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetBreak, false),
              new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false)
           ),
           new ActorAnimation(CutsceneFlags.DontRepeat,
              new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)),
           new TimeBlocker(0.5f),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetActivateRecursively, Colliders[ZsypConsts.Colliders.beczka].gameObject, false),
              new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_BeczkaZsypTake),
              new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.BeczkaZsyp)
           ),
           new NPCMoveCutscene(AdventureItemType.Pingiel, new NPCWalkInfo(ZsypConsts.Objects.PingielObject, ZsypConsts.Objects.ReksioObject)),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
           ),
            CutsceneHelpers.PingielSpeechCutscene(SoundSystemEvents.ZsypSpeech.Zsyp.pi_zs034, CutsceneFlags.Blocker),
           new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
           ),
           new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(ZsypConsts.Objects.ReksioObject, ZsypConsts.Objects.PingielObject)),
           new TimeBlocker(0.5f),
           new NPCMoveCutscene(AdventureItemType.Pingiel, new NPCWalkInfo(ZsypConsts.Objects.PingielObject, ZsypConsts.Objects.pingielTalk)),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true)
           ),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.QuickSave)
           )
        );
    }

    /// <summary>
    /// Take template with Reksio's own remark. It has the same walk, UseMiddle, 0.5 s wait and
    /// removal group as the barrel. Reksio then says re_zs030 and the cutscene ends without any
    /// Pingiel movement. Narta2, Sedes2 and Pralka follow this shape.
    /// </summary>
    private RootCutscene CreateMiskaTakeCutscene(int id)
    {
        // Fast-forward is enabled inside the removal group itself. The closing FastForwardMarker
        // group both disables it and turns footstep graphics back on, so only Reksio's line lies
        // between the two switches. QuickSave follows in its own group.
        return new RootCutscene(id, CutsceneFlags.Blocker,
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetBreak, true)
           ),
           new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(ZsypConsts.Objects.miskaTake, ZsypConsts.Objects.miskaTakeLook)),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetBreak, false),
              new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false)
           ),
           new ActorAnimation(CutsceneFlags.DontRepeat,
              new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)),
           new TimeBlocker(0.5f),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetActivateRecursively, Colliders[ZsypConsts.Colliders.miska].gameObject, false),
              new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_MiskaZsypTake),
              new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.MiskaZsyp),
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
           ),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.ZsypSpeech.Zsyp.re_zs030, CutsceneFlags.Blocker),
           new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
              new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true)
           ),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.QuickSave)
           )
        );
    }

    /// <summary>
    /// Pingiel-remark template as for the barrel. It uses the narta1Take and narta1TakeLook points,
    /// the narta1 collider, Verb_Narta1ZsypTake, Narta1Zsyp and line pi_zs032.
    /// </summary>
    private RootCutscene CreateNarta1TakeCutscene(int id)
    {
        // Movement order: Reksio to narta1Take, Pingiel to ReksioObject, Reksio turning toward
        // PingielObject, a 0.5 s pause, then Pingiel back to pingielTalk. The pause separates the
        // last two moves.
        return new RootCutscene(id, CutsceneFlags.Blocker,
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetBreak, true)
           ),
           new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(ZsypConsts.Objects.narta1Take, ZsypConsts.Objects.narta1TakeLook)),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetBreak, false),
              new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false)
           ),
           new ActorAnimation(CutsceneFlags.DontRepeat,
              new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)),
           new TimeBlocker(0.5f),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetActivateRecursively, Colliders[ZsypConsts.Colliders.narta1].gameObject, false),
              new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Narta1ZsypTake),
              new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.Narta1Zsyp)
           ),
           new NPCMoveCutscene(AdventureItemType.Pingiel, new NPCWalkInfo(ZsypConsts.Objects.PingielObject, ZsypConsts.Objects.ReksioObject)),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
           ),
            CutsceneHelpers.PingielSpeechCutscene(SoundSystemEvents.ZsypSpeech.Zsyp.pi_zs032, CutsceneFlags.Blocker),
           new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
           ),
           new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(ZsypConsts.Objects.ReksioObject, ZsypConsts.Objects.PingielObject)),
           new TimeBlocker(0.5f),
           new NPCMoveCutscene(AdventureItemType.Pingiel, new NPCWalkInfo(ZsypConsts.Objects.PingielObject, ZsypConsts.Objects.pingielTalk)),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true)
           ),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.QuickSave)
           )
        );
    }

    /// <summary>
    /// Reksio-remark template as for the bowl. It uses the narta2Take and narta2TakeLook points,
    /// the narta2 collider, Verb_Narta2ZsypTake, Narta2Zsyp and line re_zs031.
    /// </summary>
    private RootCutscene CreateNarta2TakeCutscene(int id)
    {
        // Built with CutsceneFlags.Blocker, like the other take cutscenes.
        return new RootCutscene(id, CutsceneFlags.Blocker,
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetBreak, true)
           ),
           new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(ZsypConsts.Objects.narta2Take, ZsypConsts.Objects.narta2TakeLook)),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetBreak, false),
              new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false)
           ),
           new ActorAnimation(CutsceneFlags.DontRepeat,
              new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)),
           new TimeBlocker(0.5f),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetActivateRecursively, Colliders[ZsypConsts.Colliders.narta2].gameObject, false),
              new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Narta2ZsypTake),
              new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.Narta2Zsyp),
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
           ),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.ZsypSpeech.Zsyp.re_zs031, CutsceneFlags.Blocker),
           new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
              new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true)
           ),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.QuickSave)
           )
        );
    }

    /// <summary>
    /// Pingiel-remark template for sedes1, with pi_zs033 as Pingiel's line. Apart from its points,
    /// collider, trigger, item and line it matches the barrel step for step, including the closing
    /// QuickSave.
    /// </summary>
    private RootCutscene CreateSedes1TakeCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.Blocker,
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetBreak, true)
           ),
           new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(ZsypConsts.Objects.sedes1Take, ZsypConsts.Objects.sedes1TakeLook)),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetBreak, false),
              new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false)
           ),
           new ActorAnimation(CutsceneFlags.DontRepeat,
              new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)),
           new TimeBlocker(0.5f),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetActivateRecursively, Colliders[ZsypConsts.Colliders.sedes1].gameObject, false),
              new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Sedes1ZsypTake),
              new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.Sedes1Zsyp)
           ),
           new NPCMoveCutscene(AdventureItemType.Pingiel, new NPCWalkInfo(ZsypConsts.Objects.PingielObject, ZsypConsts.Objects.ReksioObject)),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
           ),
            CutsceneHelpers.PingielSpeechCutscene(SoundSystemEvents.ZsypSpeech.Zsyp.pi_zs033, CutsceneFlags.Blocker),
           new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
           ),
           new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(ZsypConsts.Objects.ReksioObject, ZsypConsts.Objects.PingielObject)),
           new TimeBlocker(0.5f),
           new NPCMoveCutscene(AdventureItemType.Pingiel, new NPCWalkInfo(ZsypConsts.Objects.PingielObject, ZsypConsts.Objects.pingielTalk)),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true)
           ),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.QuickSave)
           )
        );
    }

    /// <summary>
    /// Reksio-remark template for sedes2. Unlike the bowl and the skis it plays UseGround. Reksio's
    /// line is re_zs030, the same event the bowl cutscene plays.
    /// </summary>
    private RootCutscene CreateSedes2TakeCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.Blocker,
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetBreak, true)
           ),
           new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(ZsypConsts.Objects.sedes2Take, ZsypConsts.Objects.sedes2TakeLook)),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetBreak, false),
              new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false)
           ),
           new ActorAnimation(CutsceneFlags.DontRepeat,
              new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseGround)),
           new TimeBlocker(0.5f),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetActivateRecursively, Colliders[ZsypConsts.Colliders.sedes2].gameObject, false),
              new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Sedes2ZsypTake),
              new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.Sedes2Zsyp),
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
           ),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.ZsypSpeech.Zsyp.re_zs030, CutsceneFlags.Blocker),
           new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
              new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true)
           ),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.QuickSave)
           )
        );
    }

    /// <summary>
    /// Reksio-remark template for pralka. It plays UseGround like sedes2 and uses line re_zs031,
    /// the same event as the second ski.
    /// </summary>
    private RootCutscene CreatePralkaTakeCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.Blocker,
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetBreak, true)
           ),
           new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(ZsypConsts.Objects.pralkaTake, ZsypConsts.Objects.pralkaTakeLook)),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetBreak, false),
              new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false)
           ),
           new ActorAnimation(CutsceneFlags.DontRepeat,
              new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseGround)),
           new TimeBlocker(0.5f),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetActivateRecursively, Colliders[ZsypConsts.Colliders.pralka].gameObject, false),
              new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_PralkaZsypTake),
              new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.PralkaZsyp),
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
           ),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.ZsypSpeech.Zsyp.re_zs031, CutsceneFlags.Blocker),
           new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
              new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true)
           ),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.QuickSave)
           )
        );
    }

    /// <summary>
    /// Short conversation. Reksio walks to pingielTalk facing pingielTalkLook, the cutscene waits
    /// on Pingiel's idle, and Pingiel says pi_zs029. Fast-forward is on only around that line.
    /// </summary>
    private RootCutscene CreateReksioPingielTalk1Cutscene(int id)
    {
        // SetBreak true covers only the walk. It is cleared in the same group that enables
        // fast-forward.
        return new RootCutscene(id, CutsceneFlags.Blocker,
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetBreak, true)
           ),
           new NPCMoveCutscene(AdventureItemType.Reksio,
              new NPCWalkInfo(ZsypConsts.Objects.pingielTalk, ZsypConsts.Objects.pingielTalkLook)
           ),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetBreak, false),
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
           ),
           new IdleBlocker(-1,
              AdventureItemType.Pingiel
           ),

            CutsceneHelpers.PingielSpeechCutscene(SoundSystemEvents.ZsypSpeech.Zsyp.pi_zs029, CutsceneFlags.Blocker),

           new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
           )
        );
    }

    /// <summary>
    /// Same opening as talk 1, then a two-line exchange. Reksio says re_zs035 with a Nuda_1
    /// animation keyed to the same event. Pingiel answers with pi_zs036, whose helper is itself
    /// flagged FastForwardMarker before the group that disables fast-forward.
    /// </summary>
    private RootCutscene CreateReksioPingielTalk2Cutscene(int id)
    {
        // The IdleBlocker for Pingiel comes after the walk and the fast-forward switch, as in talk
        // 1.
        return new RootCutscene(id, CutsceneFlags.Blocker,
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetBreak, true)
           ),
           new NPCMoveCutscene(AdventureItemType.Reksio,
              new NPCWalkInfo(ZsypConsts.Objects.pingielTalk, ZsypConsts.Objects.pingielTalkLook)
           ),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetBreak, false),
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
           ),
           new IdleBlocker(-1,
              AdventureItemType.Pingiel
           ),
           new ActorAnimation(CutsceneFlags.Default,
              SoundSystemEvents.ZsypSpeech.Zsyp.re_zs035,
              new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_1)
           ),

            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.ZsypSpeech.Zsyp.re_zs035, CutsceneFlags.Blocker),

            CutsceneHelpers.PingielSpeechCutscene(SoundSystemEvents.ZsypSpeech.Zsyp.pi_zs036, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),

           new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
              new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
           )
        );
    }

    /// <summary>
    /// Ending of the location. Reksio walks to balonAnim facing balonObject and the cutscene waits
    /// on Pingiel's idle. PastoralWioska is removed from the item UI, and wyciaga_pastoral then
    /// balon_odlatuje play. The balloon is attached by podlaczBalon and animated, and the camera
    /// fades out. Pingiel says pi_zs044. The task trigger fires before the location switches to
    /// Epizod.
    /// </summary>
    private RootCutscene CreateEndCutscene(int id)
    {
        // After balon_odlatuje, re_zs043 starts. 0.8 s later podlaczBalon runs, and 0.2 s after
        // that the balloon sound starts and rexzsyp plays on balonAnim's Animation.
        // FindObjectOfType and that Animation component are looked up here, while StartScene
        // builds the tree. The method is named by the string "podlaczBalon", so renaming it means
        // changing that string too. QuickSave comes in its own group after SetLocation.
        return new RootCutscene(id, CutsceneFlags.Blocker,
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetBreak, true)
           ),
           new NPCMoveCutscene(AdventureItemType.Reksio,
              new NPCWalkInfo(ZsypConsts.Objects.balonAnim, ZsypConsts.Objects.balonObject)),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.SetBreak, false)
           ),
           new IdleBlocker(-1,
              AdventureItemType.Pingiel
           ),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.PastoralWioska),
              new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Reksio, FadeType.FadeOut)
           ),
           new ActorAnimation(CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
              new AnimationClipInfo(AdventureItemType.Reksio, "wyciaga_pastoral")
           ),
           new ActorAnimation(CutsceneFlags.DontRepeat,
              new AnimationClipInfo(AdventureItemType.Reksio, "balon_odlatuje", false)
           ),

            new SoundEventCutscene(SoundSystemEvents.ZsypSpeech.Zsyp.re_zs043, CutsceneFlags.Default),
           new TimeBlocker(0.8f),

           new InvokeMethodCutscene(1,
              UnityEngine.Object.FindObjectOfType(typeof(ZsypScript)), "podlaczBalon"
           ),
           new TimeBlocker(0.2f),
           new SoundEventCutscene(SoundSystemEvents.ZsypSpeech.Zsyp.sndZsypRexBalon, CutsceneFlags.Default),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.PlayAnimation, SceneObjects[ZsypConsts.Objects.balonAnim].animation, "rexzsyp")
           ),
           new CameraFadeCutscene(FadeType.FadeOut),
            CutsceneHelpers.PingielSpeechCutscene(SoundSystemEvents.ZsypSpeech.Zsyp.pi_zs044, CutsceneFlags.Blocker),

           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E4_WydostacSieTask_Done),
              new CutsceneCommand(CutsceneCommandType.SetLocation, Location.Epizod)
           ),
           new CutsceneCommandGroup(
              new CutsceneCommand(CutsceneCommandType.QuickSave)
           )
        );
    }

    /// <summary>
    /// Called by name from the end cutscene. Makes balonObject a child of koscBalon's transform, so
    /// from then on it moves with that transform. The Transform.parent setter keeps the world
    /// position the object had when it was attached.
    /// </summary>
    public void podlaczBalon()
    {
        // Both lookups use ZsypConsts.Objects keys and run when the method is invoked, not when
        // the cutscene is built.
        SceneObjects[ZsypConsts.Objects.balonObject].transform.parent = SceneObjects[ZsypConsts.Objects.koscBalon].transform;
    }

    /// <summary>
    /// Runs the base update first. Then, for developers only, it offers keyboard shortcuts to the
    /// ending. GetKeyDown is true only in the frame the key goes down, so holding a key does not
    /// restart the cutscene every frame.
    /// </summary>
    public override void SceneUpdate()
    {
        base.SceneUpdate();

        if (AdventureManager.IsDeveloper)
        {
            // Key A gives both PastoralWioska and Pudelko and then plays the ending. The end
            // cutscene removes PastoralWioska from the item UI, so giving it first means there is
            // an item to remove.
            if (Input.GetKeyDown(KeyCode.A))
            {
                ManagerScript.UpdateItemUI(AdventureItemType.PastoralWioska);
                ManagerScript.UpdateItemUI(AdventureItemType.Pudelko);

                // Plays the id under which CreateEndCutscene was registered in StartScene.
                CutsceneScript.PlayCutsceneOnce(
                   ZsypConsts.Cutscenes.balon_use_with
                );
            }
            // Key B gives only PastoralWioska and plays the same ending. If A and B go down in the
            // same frame, both blocks run.
            if (Input.GetKeyDown(KeyCode.B))
            {
                ManagerScript.UpdateItemUI(AdventureItemType.PastoralWioska);

                CutsceneScript.PlayCutsceneOnce(
                   ZsypConsts.Cutscenes.balon_use_with
                );
            }
        }
    }
}

/*
 * Builds the scripted cutscene trees for the Wysypisko scene: taking the spray, inspecting tracks,
 * entering, using and leaving the sorting room, arriving in the scene, and passing the door toward
 * RuchOporu. Every factory takes a cutscene id and returns a new RootCutscene whose child steps
 * are passed in order. Nothing here plays them, and the only shared state read is the SceneObjects
 * and Nodes lookups used to build walk paths. A recurring pattern is: SetBreak on for the first
 * walk, footstep graphics off, fast-forward on just before speech and off again in a group flagged
 * FastForwardMarker, then footsteps back on and a QuickSave. Enter and exit pairs must agree on
 * points: entering the sorting room fades out at sortowniaEnter0 and sets Location.Sortownia,
 * leaving it teleports Kretes back to sortowniaEnter0, and the RuchOporu pair walks the
 * kr_ro_enter nodes in opposite orders.
 */
using UnityEngine;
using System;

using System.Collections;

using SceneDescriptions = WysypiskoConsts.Objects;

public partial class WysypiskoScript : BaseAdventureScene {
    #region sady i sprej

    /// <summary>
    /// Kretes walks to sprejTake facing sprejTakeLook and plays TakeMiddle1. A 0.8 second
    /// TimeBlocker then sits between that animation and the group that refreshes the Sprej item UI
    /// and fires Verb_SprejUse, and all three share one Blocker group. He then turns back toward
    /// the camera and says kr_ws167. Fast-forward is explicitly disabled in the very first group,
    /// before the walk, and is enabled only around the speech.
    /// </summary>
    private RootCutscene CreateSprejTakeCutscene(int id) {
        // SetBreak is turned on only for the approach walk and off again in the group right after
        // it, where footstep graphics are also switched off. Footsteps come back on in the closing
        // FastForwardMarker group, so any step added after that group runs with footsteps enabled
        // again.
        return new RootCutscene(id, CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true),
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new NPCMoveCutscene(AdventureItemType.Kretes,
                new NPCWalkInfo(
                    WysypiskoConsts.Objects.sprejTake,
                    WysypiskoConsts.Objects.sprejTakeLook)),
            new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
            	new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false)),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new ActorAnimation(CutsceneFlags.DontRepeat,
                    new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeMiddle1)),
                new TimeBlocker(0.8f),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.Sprej),
                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_SprejUse))),
            new NPCMoveCutscene(AdventureItemType.Kretes,
                new NPCWalkInfo(
                    WysypiskoConsts.Objects.KretesObject,
                    WysypiskoConsts.Objects.MainCamera)),
            new CutsceneCommandGroup (
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            CutsceneHelpers.KretesSpeechCutscene(
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws167,
                CutsceneFlags.Blocker),
            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true),
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// Shared track-inspection sequence, where destPkt is the walk target and the second point is
    /// always MainCamera. Callers choose which track is inspected by passing a different point id:
    /// two calls with different points give identical scenes apart from where Kretes stops. After
    /// the walk it waits on IdleBlocker(-1, AlfredoWy), plays LookDown, turns to the camera and
    /// says kr_ws010. Verb_SladyStopUse fires first in the closing FastForwardMarker group,
    /// together with turning footsteps back on.
    /// </summary>
    private RootCutscene CreateSladyCutscene(int id, int destPkt) {
        // Unlike CreateSladyBarakowozuCutscene, the LookDown clip here has only the DontRepeat
        // flag, not Blocker, and the trigger event comes before the fast-forward and footstep
        // commands in the closing group rather than after them.
        return new RootCutscene(id, CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(destPkt, WysypiskoConsts.Objects.MainCamera)),
            new CutsceneCommandGroup(
                CutsceneFlags.Default,
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false),
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
            new IdleBlocker(-1, AdventureItemType.AlfredoWy),
            new ActorAnimation(CutsceneFlags.DontRepeat,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown)),
            new NPCMoveCutscene(AdventureItemType.Kretes,
                new NPCWalkInfo(
                    WysypiskoConsts.Objects.KretesObject,
                    WysypiskoConsts.Objects.MainCamera)),
            new CutsceneCommandGroup (
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            CutsceneHelpers.KretesSpeechCutscene(
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws010,
                CutsceneFlags.Blocker),
            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_SladyStopUse),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true),
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// Same shape as CreateSladyCutscene, but with the fixed point sladBarakowozUse, the line
    /// kr_ws160 and the trigger Verb_SladBarakowozuUse, and without the IdleBlocker on AlfredoWy.
    /// </summary>
    private RootCutscene CreateSladyBarakowozuCutscene(int id) {
        // The trigger is the last command of the FastForwardMarker group, after fast-forward is
        // turned off and footsteps are re-enabled; the QuickSave follows in a group of its own.
        return new RootCutscene(id, CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Kretes, 
                new NPCWalkInfo(WysypiskoConsts.Objects.sladBarakowozUse, WysypiskoConsts.Objects.MainCamera)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false)),
            new ActorAnimation(CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown)),
            new NPCMoveCutscene(AdventureItemType.Kretes,
                new NPCWalkInfo(
                    WysypiskoConsts.Objects.KretesObject,
                    WysypiskoConsts.Objects.MainCamera)),
            new CutsceneCommandGroup (
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            CutsceneHelpers.KretesSpeechCutscene(
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws160,
                CutsceneFlags.Blocker),
            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true),
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_SladBarakowozuUse)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }
    #endregion

	#region sortownia

    /// <summary>
    /// First visit to the sorting room. Kretes walks to sortowniaEnter0 facing sprejTakeLook, turns
    /// to the camera, and then, inside one Blocker group, says kr_ws130, waits 2 seconds, turns
    /// back toward sprejTakeLook, waits 2 more seconds and plays UseMiddle. That speech is the only
    /// one in this file passed CutsceneFlags.Default instead of Blocker, and the two 2 second
    /// TimeBlockers after it set the spacing of the turn and the use gesture.
    /// </summary>
    private RootCutscene CreateSortowniaEnterFirstTime(int id) {
        // The FastForwardMarker group is nested inside the Blocker group here, and it also enables
        // fade-follow with FadeOut on Kretes just before the 1 second camera fade-out.
        // Verb_SortowniaFirstEnter, footsteps on and SetLocation to Sortownia come only after that
        // fade, followed by a QuickSave.
        return new RootCutscene(id, CutsceneFlags.Blocker,
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetBreak, true)),

                new NPCMoveCutscene(AdventureItemType.Kretes,
                    new NPCWalkInfo(WysypiskoConsts.Objects.sortowniaEnter0, WysypiskoConsts.Objects.sprejTakeLook)),

                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false)),

                new NPCMoveCutscene(AdventureItemType.Kretes,
                  new NPCWalkInfo(
                    WysypiskoConsts.Objects.KretesObject,
                    WysypiskoConsts.Objects.MainCamera)),

                new CutsceneCommandGroup (
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),

                new BaseGroupCutscene(CutsceneFlags.Blocker,
                    CutsceneHelpers.KretesSpeechCutscene(
                        SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws130,
                            CutsceneFlags.Default),
                    new TimeBlocker(2f),

                    new NPCMoveCutscene(AdventureItemType.Kretes,
                       new NPCWalkInfo(
                            WysypiskoConsts.Objects.KretesObject,
                            WysypiskoConsts.Objects.sprejTakeLook)),
                    new TimeBlocker(2f),
                    new ActorAnimation(CutsceneFlags.DontRepeat,
                        new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseMiddle)),
                    new CutsceneCommandGroup(
                        CutsceneFlags.FastForwardMarker,
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                        new CutsceneCommand(CutsceneCommandType.EnableFadeFollow,
                            AdventureItemType.Kretes, FadeType.FadeOut))),
                new CameraFadeCutscene(FadeType.FadeOut, 1f),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_SortowniaFirstEnter),
                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true),
                    new CutsceneCommand(CutsceneCommandType.SetLocation, Location.Sortownia)),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// Repeat visit, with the same approach as the first visit. Here the line kr_ws131 blocks, and
    /// its fast-forward range closes before Kretes turns to sprejTakeLook and plays UseMiddle. The
    /// camera fade-out uses CameraFadeCutscene's default duration instead of 1 second, no trigger
    /// event fires and no QuickSave is issued. The sequence ends with footsteps on and SetLocation
    /// to Sortownia.
    /// </summary>
    private RootCutscene CreateSortowniaEnterOnceMore(int id) {
        // Fade-follow with FadeOut is enabled in a group of its own after the fast-forward range
        // has closed, whereas the first-visit version enables it inside its FastForwardMarker
        // group.
        return new RootCutscene(id, CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)),

            new NPCMoveCutscene(AdventureItemType.Kretes,
                new NPCWalkInfo(WysypiskoConsts.Objects.sortowniaEnter0, WysypiskoConsts.Objects.sprejTakeLook)),

            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false)),

            new NPCMoveCutscene(AdventureItemType.Kretes,
                new NPCWalkInfo(
                    WysypiskoConsts.Objects.KretesObject,
                    WysypiskoConsts.Objects.MainCamera)),

            new CutsceneCommandGroup (
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),

            CutsceneHelpers.KretesSpeechCutscene(
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws131,
                    CutsceneFlags.Blocker),

            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),

            new NPCMoveCutscene(AdventureItemType.Kretes,
                new NPCWalkInfo(
                    WysypiskoConsts.Objects.KretesObject,
                    WysypiskoConsts.Objects.sprejTakeLook)),
            new ActorAnimation(CutsceneFlags.DontRepeat,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseMiddle)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFadeFollow,
                    AdventureItemType.Kretes, FadeType.FadeOut)),
            new CameraFadeCutscene(FadeType.FadeOut),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true),
                new CutsceneCommand(CutsceneCommandType.SetLocation, Location.Sortownia)));
    }

    /// <summary>
    /// Kretes walks to sortowniaEnter0 facing the camera, plays Bad2 and says kr_ws132, and the
    /// sequence stops there. There is no location change, trigger event or QuickSave, so he stays
    /// in this scene.
    /// </summary>
    private RootCutscene CreateSortowniaNotAnymore(int id) {
        // SetBreak is only set false here, never true, and footstep graphics are not toggled, so
        // the walk runs with whatever footstep state was active before.
        return new RootCutscene(id, CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
            new NPCMoveCutscene(AdventureItemType.Kretes,
                new NPCWalkInfo(WysypiskoConsts.Objects.sortowniaEnter0, WysypiskoConsts.Objects.MainCamera)),

            new ActorAnimation(CutsceneFlags.DontRepeat,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad2)),
            new CutsceneCommandGroup (
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),

            CutsceneHelpers.KretesSpeechCutscene(
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws132,
                    CutsceneFlags.Blocker),

            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// Return from the sorting room. Kretes is teleported to sortowniaEnter0, the point the enter
    /// cutscenes walk to before fading out; the camera is set to follow him and fade-follow is
    /// enabled. He then walks to sortowniaEnter1 and the camera fades in. After kr_ws133 it invokes
    /// BylemWSortowni on AlfredoWy and ends with a QuickSave command. That method is named by a
    /// string literal, so renaming it on the AlfredoWy side has to be mirrored here by hand.
    /// </summary>
    private RootCutscene CreateSortowniaExitCutscene(int id) {
        // The teleport, camera follow and fade-follow sit in the first group, so Kretes starts
        // from sortowniaEnter0 before the walk and the fade-in that follows it. The trailing 0 in
        // TeleportNPC is passed the same way by every teleport in this file.
        return new RootCutscene(id, CutsceneFlags.Blocker|CutsceneFlags.DisableQuickSave,
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                    new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, 0, WysypiskoConsts.Objects.sortowniaEnter0),
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WysypiskoConsts.Objects.KretesObject, true),
                    new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes)),

                new NPCMoveCutscene(AdventureItemType.Kretes,
                    new NPCWalkInfo(WysypiskoConsts.Objects.sortowniaEnter1, WysypiskoConsts.Objects.MainCamera)),
            
                new CameraFadeCutscene(FadeType.FadeIn),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),

                CutsceneHelpers.KretesSpeechCutscene(
                    SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws133, CutsceneFlags.Blocker),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),

                new InvokeMethodCutscene(AdventureItemType.AlfredoWy, "BylemWSortowni"),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// Kretes walks to sortowniaEnter1 facing sortowniaEnter0, and the sequence waits on
    /// IdleBlocker for AlfredoWy before Kretes says kr_ws013 and Alfredo answers with al_ws014.
    /// Kretes then turns toward AlfredoObject and says kr_ws015. SetBreak is set false but never
    /// true, and no QuickSave is issued.
    /// </summary>
    private RootCutscene CreateSortowniaUseCutscene(int id) {
        // Fast-forward is opened twice, once per speech block. Alfredo's line carries the
        // FastForwardMarker flag itself and is followed by a separate marker group that turns
        // fast-forward off, while the second block closes with one marker group that also turns
        // footsteps back on.
        return new RootCutscene(id, CutsceneFlags.Blocker,
                new NPCMoveCutscene(AdventureItemType.Kretes, 
                    new NPCWalkInfo(
                        WysypiskoConsts.Objects.sortowniaEnter1, 
                        WysypiskoConsts.Objects.sortowniaEnter0)),
                
                new IdleBlocker(-1, AdventureItemType.AlfredoWy),

                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false)),
                CutsceneHelpers.KretesSpeechCutscene(
                    SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws013, CutsceneFlags.Blocker),

                CutsceneHelpers.AlfredoWySpeechCutscene(
                    SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws014,
                        CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),

                new CutsceneCommandGroup (
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
                new NPCMoveCutscene(AdventureItemType.Kretes,
                    new NPCWalkInfo(
                        WysypiskoConsts.Objects.KretesObject,
                        WysypiskoConsts.Objects.AlfredoObject)),

                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
                CutsceneHelpers.KretesSpeechCutscene(
                    SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws015, CutsceneFlags.Blocker),
                     
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true)));
    }
    #endregion

	#region Enter/Exit

    /// <summary>
    /// First arrival in the scene along a three-node path built from the Node components of
    /// SceneObjects enter0, enter1 and enter2. Kretes is teleported to enter0 first, so the path
    /// starts where he already stands. The walk and the camera fade-in are placed together in one
    /// Blocker group, and then Kretes plays LookUp.
    /// </summary>
    private RootCutscene CreateKretesEnterCutscene(int id) {
        // The order of the Add calls below is the order the path is walked: enter0, enter1,
        // enter2.
        var nodes = new ArrayList();
        
        // GetComponent(typeof(Node)) as Node yields null when the object has no Node component,
        // and ArrayList.Add accepts that null, so it would still go into the path.
        var node_1 = SceneObjects[WysypiskoConsts.Objects.enter0].GetComponent(typeof(Node)) as Node;
        var node_2 = SceneObjects[WysypiskoConsts.Objects.enter1].GetComponent(typeof(Node)) as Node;
        var node_3 = SceneObjects[WysypiskoConsts.Objects.enter2].GetComponent(typeof(Node)) as Node;
        
        nodes.Add (node_1);
        nodes.Add (node_2);
        nodes.Add (node_3);

        // IdleBlocker on AlfredoWy comes first, ahead of the setup group. The
        // ConditionalGroupCutscene checks E2_GdzieReksioTask against ItemNotSpawnedYet with
        // AbortOnFalse. Its children say kr_ws008, fire Verb_E2_WysypiskoEnter and
        // Verb_E2_GdzieReksioTask_Start, bounce the task UI, then play na_dod31 and kr_dod32, with
        // fast-forward opened twice and each range closed by its own marker group.
        // IgnoreWalkSurfaceCollision is reset to false inside that group and again in the final
        // group, which covers the case where the conditional part does not run.
        return new RootCutscene(id, CutsceneFlags.Blocker|CutsceneFlags.DisableQuickSave,
            new IdleBlocker(-1, AdventureItemType.AlfredoWy),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, 0, WysypiskoConsts.Objects.enter0),
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, 0, true),
                new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false),
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WysypiskoConsts.Objects.KretesObject, true)
            ),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new NPCMoveCutscene(AdventureItemType.Kretes, CutsceneFlags.Default,
                                    new NPCWalkInfo (false, nodes)),
                new CameraFadeCutscene (FadeType.FadeIn)),
            new ActorAnimation(CutsceneFlags.DontRepeat,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookUp)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true)),

            new ConditionalGroupCutscene(
                1, CutsceneFlags.Blocker, AdventureItemType.E2_GdzieReksioTask, 
                AbortConditionMode.AbortOnFalse, AdventureState.ItemNotSpawnedYet,
                new CutsceneCommandGroup(
                    new CutsceneCommand (CutsceneCommandType.EnableFastForward, true)),
                CutsceneHelpers.KretesSpeechCutscene(
                    SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws008, CutsceneFlags.Blocker),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                    new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, 0, false),
                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_WysypiskoEnter),
                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_GdzieReksioTask_Start),
                    new CutsceneCommand(CutsceneCommandType.BounceTaskUI)),

                new BaseGroupCutscene(
                    CutsceneFlags.Default,
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true))),

                new SoundEventCutscene(
                    SoundSystemEvents.WysypiskoSpeech.Wysypisko.na_dod31, CutsceneFlags.Blocker),
                CutsceneHelpers.KretesSpeechCutscene(
                    SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_dod32,
                        CutsceneFlags.Blocker|CutsceneFlags.FastForwardMarker),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false))),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, 0, false),
                new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

	/// <summary>
	/// Ordinary arrival: teleport to normalEnter0, ignore walk-surface collision, camera follow and
	/// fade-follow, footsteps off. Kretes then walks to normalEnter1 facing the camera and the
	/// camera fades in. Unlike CreateKretesEnterCutscene, the walk and the fade-in are separate
	/// steps rather than one group, and there is no speech or condition.
	/// </summary>
	private RootCutscene CreateKretesNormalEnterCutscene(int id) {
        // The Blocker|DisableQuickSave flags match the other arrival cutscenes in this file; the
        // QuickSave command in the last group, after footsteps and collision are restored, is this
        // sequence's only save point.
        return new RootCutscene(id, CutsceneFlags.Blocker|CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, 0, WysypiskoConsts.Objects.normalEnter0),
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, 0, true),
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WysypiskoConsts.Objects.KretesObject, true),
                new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false)),

            new NPCMoveCutscene(AdventureItemType.Kretes,
                new NPCWalkInfo(WysypiskoConsts.Objects.normalEnter1, WysypiskoConsts.Objects.MainCamera)),
            new CameraFadeCutscene (FadeType.FadeIn),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true),
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, 0, false),
                new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// Arrival from RuchOporu. Kretes is teleported to ruchOporuEnter0 and walks kr_ro_enter_0 then
    /// kr_ro_enter_1, the reverse of the order CreateKretesEnterRuchOporuCutscene walks before it
    /// sets Location.RuchOporu, and then the camera fades in.
    /// </summary>
    private RootCutscene CreateKretesExitRuchOporuCutscene(int id) {
        var nodes = new ArrayList();
        
        // These nodes are read directly by key from the Nodes lookup, with no GetComponent step,
        // unlike the SceneObjects path in CreateKretesEnterCutscene.
        var node_1 = Nodes[WysypiskoConsts.Nodes.kr_ro_enter_0];
        var node_2 = Nodes[WysypiskoConsts.Nodes.kr_ro_enter_1];
        
        nodes.Add (node_1);
        nodes.Add (node_2);

        // IgnoreWalkSurfaceCollision here is scoped to WysypiskoConsts.Path.Sciezka rather than 0,
        // set true before the node walk and false in the last group. The door and RuchOporu-enter
        // cutscenes use the same path constant, so a change to it has to be matched in all three.
        return new RootCutscene(id, CutsceneFlags.Blocker|CutsceneFlags.DisableQuickSave,
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                    new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, 0, WysypiskoConsts.Objects.ruchOporuEnter0),
                    new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, WysypiskoConsts.Path.Sciezka, true),
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WysypiskoConsts.Objects.KretesObject, true),
                    new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes)
                ),
            
                new NPCMoveCutscene(AdventureItemType.Kretes, CutsceneFlags.Blocker,
                    new NPCWalkInfo(false, nodes)),
                new CameraFadeCutscene (FadeType.FadeIn),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true),
                    new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, WysypiskoConsts.Path.Sciezka, false),
                    new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

	/// <summary>
	/// Door use. Kretes walks to ruchOporuEnter1 facing ruchOporuEnter0, follows kr_ro_enter_1 then
	/// kr_ro_enter_0, plays UseMiddle, and 0.6 seconds later starts the wy_drzwi_open clip on the
	/// dooranim object. He then says kr_ws163, kr_ws162 and kr_ws163 again and walks back along the
	/// reversed path. The closing marker group resets collision on Sciezka and fires
	/// Verb_DrzwiWysypiskoUse.
	/// </summary>
	private RootCutscene CreateDrzwiOpenCutscene(int id) {
        var nodes = new ArrayList();

        var node_1 = Nodes[WysypiskoConsts.Nodes.kr_ro_enter_1];
        var node_2 = Nodes[WysypiskoConsts.Nodes.kr_ro_enter_0];

        nodes.Add (node_1);
        nodes.Add (node_2);

        // The ArrayList copy constructor makes a separate list holding the same node references,
        // so Reverse only reorders rev_nodes. nodes keeps kr_ro_enter_1, kr_ro_enter_0, and
        // rev_nodes becomes kr_ro_enter_0, kr_ro_enter_1 for the walk back.
        var rev_nodes = new ArrayList(nodes);
        rev_nodes.Reverse();

        // The door animation and the enabling of fast-forward share one group after the 0.6 second
        // wait. Two groups carry FastForwardMarker, one ending the speech range and one holding
        // the collision reset and trigger, and kr_ws162 also carries the marker flag on the speech
        // itself.
        return new RootCutscene(id, CutsceneFlags.Blocker,
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
                new NPCMoveCutscene(AdventureItemType.Kretes, 
                    new NPCWalkInfo(
                        WysypiskoConsts.Objects.ruchOporuEnter1, 
                        WysypiskoConsts.Objects.ruchOporuEnter0)),

                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                    new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, WysypiskoConsts.Path.Sciezka, true)),

                new NPCMoveCutscene(AdventureItemType.Kretes, CutsceneFlags.Blocker,
                    new NPCWalkInfo(false, nodes)),
                new ActorAnimation(CutsceneFlags.DontRepeat,
                    new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseMiddle)),
                new TimeBlocker (0.6f),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.PlayAnimationId, WysypiskoConsts.Objects.dooranim, "wy_drzwi_open"),
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
                CutsceneHelpers.KretesSpeechCutscene(
                    SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws163, CutsceneFlags.Blocker),
                CutsceneHelpers.KretesSpeechCutscene(
                    SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws162, CutsceneFlags.Blocker|CutsceneFlags.FastForwardMarker),
                CutsceneHelpers.KretesSpeechCutscene(
                    SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws163, CutsceneFlags.Blocker),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),

                new NPCMoveCutscene(AdventureItemType.Kretes, CutsceneFlags.Blocker,
                    new NPCWalkInfo(false, rev_nodes)),

                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, WysypiskoConsts.Path.Sciezka, false),
                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_DrzwiWysypiskoUse)),
                 new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

	/// <summary>
	/// Leaving toward RuchOporu. Kretes walks to ruchOporuEnter1 facing ruchOporuEnter0, with an
	/// extra -1 argument. Then collision is ignored on the Sciezka path, fade-follow is set to
	/// FadeOut, footsteps are turned off and przyslonka is activated recursively. He walks
	/// kr_ro_enter_1 then kr_ro_enter_0, the camera fades out over 1 second, and Location becomes
	/// RuchOporu.
	/// </summary>
	private RootCutscene CreateKretesEnterRuchOporuCutscene(int id) {
        var nodes = new ArrayList();
        
        // Same node order as CreateDrzwiOpenCutscene's outbound walk, from kr_ro_enter_1 to
        // kr_ro_enter_0.
        var node_1 = Nodes[WysypiskoConsts.Nodes.kr_ro_enter_1];
        var node_2 = Nodes[WysypiskoConsts.Nodes.kr_ro_enter_0];
        
        nodes.Add (node_1);
        nodes.Add (node_2);

        // Nothing in this sequence sets collision or footsteps back, and there is no QuickSave;
        // CreateKretesExitRuchOporuCutscene is the sequence here that ends with footsteps on and
        // Sciezka collision off.
        return new RootCutscene(id, CutsceneFlags.Blocker,
		     	new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
				new NPCMoveCutscene(AdventureItemType.Kretes, 
					new NPCWalkInfo(
						WysypiskoConsts.Objects.ruchOporuEnter1, 
						WysypiskoConsts.Objects.ruchOporuEnter0,
						-1)),
				
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.SetBreak, false),
					new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, WysypiskoConsts.Path.Sciezka, true),
					new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes, FadeType.FadeOut),
					new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false),
					new CutsceneCommand(CutsceneCommandType.SetActivateRecursivelyId, WysypiskoConsts.Objects.przyslonka, true)),
				new NPCMoveCutscene(AdventureItemType.Kretes, CutsceneFlags.Default,
					new NPCWalkInfo(false, nodes)),
			
				new CameraFadeCutscene (FadeType.FadeOut, 1f),
				new CutsceneCommandGroup(
			    	new CutsceneCommand(CutsceneCommandType.SetLocation, Location.RuchOporu)));
    }
    #endregion
};

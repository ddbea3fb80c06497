/*
 * Builds the lift and guarded-door sequences of this scene; each method takes an id and returns a
 * RootCutscene whose steps run in the order listed. Walk paths come from Doors and Nodes: the
 * point lists are copied into ArrayLists, then reversed or trimmed so that one door yields
 * separate inward and outward routes. The door scenes share one shape: breaks are blocked for a
 * first short step, walk-surface collision is switched off, Kretes walks one door path, is
 * teleported onto the paired surface and walks on. Spoken lines sit between a group that turns
 * fast-forward on and a FastForwardMarker group. Each scene's last step is QuickSave, placed after
 * its trigger.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


[AddComponentMenu("Adventure/RuchOporu/RuchOporuScript")]
public partial class RuchOporuScript : BaseAdventureScene
{
    /// <summary>
    /// Walks Kretes through the two lift nodes and plays LookUp then Drapie as a blocker. It then
    /// places Kretes, AlfredoRO and FernandoRO at their talk spots, with the two others turned
    /// toward KretesObject, before four lines alternate between Kretes and the pair.
    /// Verb_ROWinda_Active fires only after the last line, fe_ro082, has closed its fast-forward
    /// bracket. QuickSave follows the head reset, so the save is made with that trigger already
    /// fired.
    /// </summary>
    private RootCutscene CreateWinda5PomTalk1Cutscene(int id)
    {
        // The two lift nodes are read by index, so this list must keep winda5Pom_0 first; swapping
        // them makes the hero walk the lift path backwards.
        ArrayList nodes = new ArrayList();
        // Each entry is later cast with as Node, so an entry that is not a Node gives null, and
        // the .transform read on it below then throws.
        nodes.Add(Nodes[RuchOporuConsts.Nodes.winda5Pom_0]);
        // Only these two entries are read, and their positions are taken while this method builds
        // the tree, not when the walk step plays.
        nodes.Add(Nodes[RuchOporuConsts.Nodes.winda5Pom_1]);

        // SetBreak is true only during the first walk and is cleared right after it, so the player
        // may not interrupt the move to the lift but the rest runs under the normal rules.
        return new RootCutscene(id,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(
                AdventureItemType.Kretes,
                new NPCWalkInfo(
                    (nodes[0] as Node).transform.position,
                    (nodes[1] as Node).transform.position)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
            new ActorAnimation(CutsceneFlags.Blocker,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookUp),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            new NPCMoveCutscene(
                AdventureItemType.Kretes,
                new NPCWalkInfo(RuchOporuConsts.Objects.Kretes_RuchOporu_talk, RuchOporuConsts.Objects.Kretes_RuchOporu_look)),
            new NPCMoveCutscene(
                AdventureItemType.AlfredoRO,
                new NPCWalkInfo(RuchOporuConsts.Objects.Alfredo, RuchOporuConsts.Objects.KretesObject)),
            new NPCMoveCutscene(
                AdventureItemType.FernandoRO,
                new NPCWalkInfo(RuchOporuConsts.Objects.Fernando, RuchOporuConsts.Objects.KretesObject)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.None),
                new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
                new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes)),
            new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro079,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro079),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.AlfredoRO),
                new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
                new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.AlfredoRO)),
            new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro080,
                new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.Gada3)),
            CutsceneHelpers.AlfredoRoSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro080),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.None),
                new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
                new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes)),
            new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro081,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseUp, 0.5f),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro081),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.FernandoRO),
                new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.FernandoRO),
                new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes)),
            new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro082,
                new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.GiveItem),
                new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Gada)),
            CutsceneHelpers.FernandoROSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro082),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_ROWinda_Active)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.None),
                new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
                new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// Door 0 leads into the guard room through door 1; the hero walks in, is sent back by the
    /// guard, and returns to where he started. Doors must hold at least two entries, each with at
    /// least three walk points.
    /// </summary>
    private RootCutscene CreateDoor1PomStraznikTalk1Cutscene(int id)
    {
        // Doors is read by fixed index: 0 is the door walked first on Pomieszczenie_1 and 1 is the
        // door on Pomieszczenie_2 toward the guard. The surface ids in the steps below are the
        // RuchOporuConsts paths, not door.WalkSurfaceId, so they must match these two doors by
        // hand.
        DoorDescription door0 = Doors[0];
        DoorDescription door1 = Doors[1];

        // Kept whole and in stored order: points 0 and 1 make the first, break-locked step, and
        // the full list makes the walk through door 0 that follows.
        ArrayList door0_ext_WalkPoints = new ArrayList();
        // AddRange copies the point references into a new list, so the Reverse and RemoveAt calls
        // in this method reorder only the copies and door.WalkPoints keeps its stored order for
        // other scenes.
        door0_ext_WalkPoints.AddRange(door0.WalkPoints);

        // A second, separate copy of door 1's points. It is trimmed from the back after reversal,
        // while door1_ext_WalkPoints is trimmed from the front, so one door gives two different
        // paths.
        ArrayList door1_int_WalkPoints = new ArrayList();
        door1_int_WalkPoints.AddRange(door1.WalkPoints);

        // Reversed so the walk starts at the far end of door 1's path. The last point is dropped,
        // so with 4 points A,B,C,D the list becomes D,C,B; index 0 is where the hero is teleported
        // in and index 1 is where he stops before walking on to the guard.
        door1_int_WalkPoints.Reverse();
        // With only two points A,B this leaves just B, and the read of door1_int_WalkPoints[1]
        // below is then out of range.
        door1_int_WalkPoints.RemoveAt(door1_int_WalkPoints.Count - 1);

        // Filled again from door1.WalkPoints, not from the reversed list above, so it starts from
        // the stored order.
        ArrayList door1_ext_WalkPoints = new ArrayList();
        door1_ext_WalkPoints.AddRange(door1.WalkPoints);
        // Drops the first point only, so with A,B,C,D the walk back out through door 1 runs B,C,D
        // in stored order. Index 0 and 1 of this list are then used for the first short step, so
        // the door needs at least three walk points or the later path has nothing left.
        door1_ext_WalkPoints.RemoveAt(0);

        // Reversing this copy walks door 0 back so that its final point is door 0's first stored
        // point, the same point the opening step started from.
        ArrayList door0_int_WalkPoints = new ArrayList();
        door0_int_WalkPoints.AddRange(door0.WalkPoints);
        // Reversed with no point removed, so the return through door 0 covers its whole path from
        // the inner end; index 0 is the teleport target on Pomieszczenie_1.
        door0_int_WalkPoints.Reverse();

        // Collision with Pomieszczenie_1 is switched off before the walk through door 0 and
        // switched back on only in the closing group, after Kretes has returned and spoken. Every
        // transform.position here, the guard's from ManagerScript.CurrentScene.SceneObjects
        // included, is read while this method builds the tree, so a node or guard moved afterwards
        // leaves these walks unchanged. Verb_ROStraznikNoticed fires in the same group that
        // restores collision, one step before QuickSave.
        return new RootCutscene(id, CutsceneFlags.Default,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(
                AdventureItemType.Kretes,
                new NPCWalkInfo(
                    (door0_ext_WalkPoints[0] as Node).transform.position,
                    (door0_ext_WalkPoints[1] as Node).transform.position)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_1, true)),
            new NPCMoveCutscene(
                AdventureItemType.Kretes,
                new NPCWalkInfo(false, door0_ext_WalkPoints, -1)),
            new ActorAnimation(CutsceneFlags.Default,
                new AnimationClipInfo(AdventureItemType.StraznikRO, StraznikAnimations.Odznaka, StraznikAnimations.Odznaka.Length)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_2, (door1_int_WalkPoints[0] as Node).transform.position),
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_2, true)),
            new CameraScrollBlocker(5.0f),
            new NPCMoveCutscene(
                AdventureItemType.Kretes,
                new NPCWalkInfo(false, door1_int_WalkPoints, -1)),
            new NPCMoveCutscene(
                AdventureItemType.Kretes,
                new NPCWalkInfo(
                    (door1_int_WalkPoints[1] as Node).transform.position,
                    ManagerScript.CurrentScene.SceneObjects[RuchOporuConsts.Objects.Straznik].transform.position)),
            new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.na_ro085,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira)),
            new SoundEventCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.na_ro085, CutsceneFlags.Blocker),
            new NPCMoveCutscene(
                AdventureItemType.Kretes,
                new NPCWalkInfo(
                    (door1_ext_WalkPoints[0] as Node).transform.position,
                    (door1_ext_WalkPoints[1] as Node).transform.position)),
            new NPCMoveCutscene(
                AdventureItemType.Kretes,
                new NPCWalkInfo(false, door1_ext_WalkPoints, -1)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_1, (door0_int_WalkPoints[0] as Node).transform.position),
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_1, true)),
            new CameraScrollBlocker(5.0f),
            new NPCMoveCutscene(
                AdventureItemType.Kretes,
                new NPCWalkInfo(false, door0_int_WalkPoints, -1)),
            new NPCMoveCutscene(
                AdventureItemType.Kretes,
                new NPCWalkInfo(RuchOporuConsts.Objects.KretesObject, RuchOporuConsts.Objects.MainCamera)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new SoundEventCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.na_dod60, CutsceneFlags.Blocker),
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_dod61,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_dod61),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_1, false),
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_ROStraznikNoticed)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// Follows the same walk-in, turned-back, walk-out shape as the Doors[0]/Doors[1] scene, but
    /// starts from Pomieszczenie_3 and adds two guard moves. Before Kretes is teleported in,
    /// StraznikRO walks from its scene object's position toward Doors[1].WalkPoints[0]. After
    /// Kretes is back, it walks toward Doors[2].WalkPoints[0]. Both targets are read from the
    /// doors' own lists, which the copies made in this method leave in stored order.
    /// </summary>
    private RootCutscene CreateDoor3PomStraznikTalk1Cutscene(int id)
    {
        // Doors needs at least four entries here, and Doors[3] is the door walked first, on
        // Pomieszczenie_3.
        DoorDescription door0 = Doors[3];
        // The names door0 and door1 mean the entry and the guard-room door; here they map to
        // Doors[3] and Doors[2], not to indices 0 and 1.
        DoorDescription door1 = Doors[2];

        // Whole and in stored order; points 0 and 1 make the break-locked opening step.
        ArrayList door0_ext_WalkPoints = new ArrayList();
        door0_ext_WalkPoints.AddRange(door0.WalkPoints);

        // Separate copy of Doors[2]'s points for the inward walk on Pomieszczenie_2; it is
        // reversed and trimmed below.
        ArrayList door1_int_WalkPoints = new ArrayList();
        door1_int_WalkPoints.AddRange(door1.WalkPoints);

        // Reversing first means the RemoveAt that follows drops what was Doors[2]'s first stored
        // point. A,B,C,D becomes D,C,B,A and then D,C,B; in the other order it would become A,B,C
        // and then C,B,A.
        door1_int_WalkPoints.Reverse();
        // Same trimming as the door 1/door 0 scene, but here the inner door is Doors[2] and the
        // outer is Doors[3], so the index pairing in this method must stay crossed compared with
        // the other guard scene.
        door1_int_WalkPoints.RemoveAt(door1_int_WalkPoints.Count - 1);

        // A fresh copy of the same door; it cannot reuse door1_int_WalkPoints, which is already
        // reversed and shortened.
        ArrayList door1_ext_WalkPoints = new ArrayList();
        door1_ext_WalkPoints.AddRange(door1.WalkPoints);
        // After this front trim, indices 0 and 1 must still exist for the first outward step, so
        // Doors[2] needs at least three points.
        door1_ext_WalkPoints.RemoveAt(0);

        ArrayList door0_int_WalkPoints = new ArrayList();
        door0_int_WalkPoints.AddRange(door0.WalkPoints);
        // Reversed whole, so the return walk on Pomieszczenie_3 ends at Doors[3]'s first stored
        // point, where the scene began.
        door0_int_WalkPoints.Reverse();

        // Unlike the Doors[0]/Doors[1] scene, StraznikRO plays ZabawaPala instead of Odznaka.
        // Collision on Pomieszczenie_3 rather than Pomieszczenie_1 is switched off before the
        // first walk and back on in the closing group, with Verb_ROStraznikNoticed, before
        // QuickSave. Both guard scenes play the same na_ro085, na_dod60 and kr_dod61 lines and
        // fire the same trigger.
        return new RootCutscene(id, CutsceneFlags.Default,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(
                AdventureItemType.Kretes,
                new NPCWalkInfo(
                    (door0_ext_WalkPoints[0] as Node).transform.position,
                    (door0_ext_WalkPoints[1] as Node).transform.position)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_3, true)),
            new NPCMoveCutscene(
                AdventureItemType.Kretes,
                new NPCWalkInfo(false, door0_ext_WalkPoints, -1)),
            new NPCMoveCutscene(
                AdventureItemType.StraznikRO,
                new NPCWalkInfo(SceneObjects[RuchOporuConsts.Objects.Straznik].transform.position, (Doors[1].WalkPoints[0] as Node).transform.position)),
            new ActorAnimation(CutsceneFlags.Default,
                new AnimationClipInfo(AdventureItemType.StraznikRO, StraznikAnimations.ZabawaPala, StraznikAnimations.ZabawaPala.Length)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_2, (door1_int_WalkPoints[0] as Node).transform.position),
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_2, true)),
            new CameraScrollBlocker(5.0f),
            new NPCMoveCutscene(
                AdventureItemType.Kretes,
                new NPCWalkInfo(false, door1_int_WalkPoints, -1)),
            new NPCMoveCutscene(
                AdventureItemType.Kretes,
                new NPCWalkInfo(
                    (door1_int_WalkPoints[1] as Node).transform.position,
                    ManagerScript.CurrentScene.SceneObjects[RuchOporuConsts.Objects.Straznik].transform.position)),
            new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.na_ro085,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira)),
            new SoundEventCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.na_ro085, CutsceneFlags.Blocker),
            new NPCMoveCutscene(
                AdventureItemType.Kretes,
                new NPCWalkInfo(
                    (door1_ext_WalkPoints[0] as Node).transform.position,
                    (door1_ext_WalkPoints[1] as Node).transform.position)),
            new NPCMoveCutscene(
                AdventureItemType.Kretes,
                new NPCWalkInfo(false, door1_ext_WalkPoints, -1)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_3, (door0_int_WalkPoints[0] as Node).transform.position),
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_3, true)),
            new CameraScrollBlocker(5.0f),
            new NPCMoveCutscene(
                AdventureItemType.Kretes,
                new NPCWalkInfo(false, door0_int_WalkPoints, -1)),
            new NPCMoveCutscene(
                AdventureItemType.StraznikRO,
                new NPCWalkInfo(SceneObjects[RuchOporuConsts.Objects.Straznik].transform.position, (Doors[2].WalkPoints[0] as Node).transform.position)),
            new NPCMoveCutscene(
                AdventureItemType.Kretes,
                new NPCWalkInfo(RuchOporuConsts.Objects.KretesObject, RuchOporuConsts.Objects.MainCamera)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new SoundEventCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.na_dod60, CutsceneFlags.Blocker),
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_dod61,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_dod61),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_3, false),
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_ROStraznikNoticed)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// The hero walks out through door 6 and appears at door 7, then Alfredo and Fernando talk.
    /// Both doors need at least two walk points.
    /// </summary>
    private RootCutscene CreateEpisode2AlfredoFernandoTalk1Cutscene(int id)
    {
        // Doors[6] is walked in stored order and Doors[7] in reverse. Unlike in the guard scenes,
        // the collision and teleport steps take door.WalkSurfaceId, so the surfaces used follow
        // whatever the two doors hold.
        DoorDescription door0 = Doors[6];
        DoorDescription door1 = Doors[7];

        // Walked in stored order: points 0 and 1 make the break-locked first step, and the whole
        // list makes the walk out.
        ArrayList door0_int_WalkPoints = new ArrayList();
        door0_int_WalkPoints.AddRange(door0.WalkPoints);

        // Reversed below, so the teleport puts Kretes on door1.WalkSurfaceId at Doors[7]'s last
        // stored point, and the walk then runs back to its first stored point.
        ArrayList door1_ext_WalkPoints = new ArrayList();
        door1_ext_WalkPoints.AddRange(door1.WalkPoints);

        // Only door 1 is reversed; door 0 is walked in stored order. Index 0 of the reversed list
        // is where the hero appears on door1's walk surface.
        door1_ext_WalkPoints.Reverse();

        // Collision is switched off for each surface only during its own walk and back on as soon
        // as that walk ends, unlike the guard scenes, which keep it off until the closing group.
        // The four lines alternate between AlfredoRO and FernandoRO. Each line is a pair of
        // ActorAnimations on the same sound event, the speaker's marked FastForwardMarker and the
        // listener's Default, then the speaker's speech helper. TimeBlockers of 0.5, 0.5 and 2.0
        // follow the first three lines. Both triggers fire in one group, then QuickSave.
        return new RootCutscene(id,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(
                AdventureItemType.Kretes,
                new NPCWalkInfo(
                    (door0_int_WalkPoints[0] as Node).transform.position,
                    (door0_int_WalkPoints[1] as Node).transform.position)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, door0.WalkSurfaceId, true)),
            new NPCMoveCutscene(
                AdventureItemType.Kretes,
                new NPCWalkInfo(false, door0_int_WalkPoints, -1)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, door0.WalkSurfaceId, false),
                new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, door1.WalkSurfaceId, (door1_ext_WalkPoints[0] as Node).transform.position),
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, door1.WalkSurfaceId, true)),
            new CameraScrollBlocker(5.0f),
            new NPCMoveCutscene(
                AdventureItemType.Kretes,
                new NPCWalkInfo(false, door1_ext_WalkPoints, -1)),
            new EventBlocker(-1, false, new int[] { 2 }),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, door1.WalkSurfaceId, false)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro007,
                new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.drapie)),
            new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro007,
                new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Konspira)),
            CutsceneHelpers.AlfredoRoSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro007),
            new TimeBlocker(0.5f),
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro008,
                new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.GiveItem)),
            new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro008,
                new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.Moknie)),
            CutsceneHelpers.FernandoROSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro008),
            new TimeBlocker(0.5f),
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro009,
                new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.CzyPada)),
            new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro009,
                new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Gada3)),
            CutsceneHelpers.AlfredoRoSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro009),
            new TimeBlocker(2.0f),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro010,
                new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Konspira)),
            new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro010,
                new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.drapie)),
            CutsceneHelpers.FernandoROSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro010),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_RO5Pom_FirstEnterDone),
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_ROAlfredoFernandoTalk2)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }
}

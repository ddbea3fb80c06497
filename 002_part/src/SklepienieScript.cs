/*
 * Sets up one adventure location. At scene start it registers twenty-eight cutscenes, each built
 * by a private factory method from its id in SklepienieConsts.Cutscenes. It then either finishes a
 * saved-game load or picks the entrance cutscene to play from trigger and door state. Each factory
 * returns a RootCutscene whose children are command groups, NPC walks, animations, speech, waits
 * and camera moves, and most of them commit game state through TriggerEvent, item UI and QuickSave
 * commands placed near their end. Scene objects and colliders are looked up while StartScene
 * builds these trees, so those entries must exist at registration. SceneUpdate and the cheats GUI
 * add developer-only hooks, and the cheats GUI can jump straight to the ukladanka_end cutscene.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Every override here calls its base implementation first and then adds this location's behaviour.
/// The cutscene factories are instance methods because several of them read this.SceneObjects and
/// this.Colliders from the running scene.
/// </summary>
public class SklepienieScript : BaseAdventureScene
{
    public SklepienieScript()
    {
    }

    /// <summary>
    /// Runs when the location starts. Registration must finish before the PlayCutsceneOnce calls
    /// and before PrepareCutsceneTesting, since both use ids that AddCutscenes has just registered.
    /// </summary>
    public override void StartScene()
    {
        // Called before any factory runs. Each factory evaluates its scene lookups while it
        // constructs the cutscene, so the SceneObjects, Colliders and ManagerScript.CurrentScene
        // entries it reads must already be valid once this call returns.
        base.StartScene();

        // Subtitles are loaded with a null sound before registration. The AddCutscenes call that
        // follows builds all twenty-eight cutscenes eagerly, and each factory receives its own id
        // from SklepienieConsts.Cutscenes. Ids are paired with factories by position in that list:
        // for example, Kretes_Lina_talk_3 is built by CreateEpisode5EndCutscene and drzwi_closed
        // by CreateDrzwiCutscene. A new cutscene needs both a factory and an entry in that list,
        // or nothing is registered under its id.
        SubtitlesManager.Instance.LoadSubtitlesFromSound(null);

        // add cutscenes
        CutsceneScript.AddCutscenes(new RootCutscene[] {
			CreatePierwszeWejscieCutscene(SklepienieConsts.Cutscenes.pierwsze_wejscie),
			CreateWstep1Cutscene(SklepienieConsts.Cutscenes.wstep1),
			CreateWstep2Cutscene(SklepienieConsts.Cutscenes.wstep2),
			CreateWstep3Cutscene(SklepienieConsts.Cutscenes.wstep3),
			CreateDrzwiCutscene(SklepienieConsts.Cutscenes.drzwi_closed),
			CreateTalk1Cutscene(SklepienieConsts.Cutscenes.Xavier_talk_1),
			CreateTalk2Cutscene(SklepienieConsts.Cutscenes.Xavier_talk_2),
			CreateTalk3Cutscene(SklepienieConsts.Cutscenes.Xavier_talk_3),
			CreateTalk4Cutscene(SklepienieConsts.Cutscenes.Xavier_talk_4),
			CreateTalk5Cutscene(SklepienieConsts.Cutscenes.Xavier_talk_5),
			CreateBanerCutscene(SklepienieConsts.Cutscenes.baner_ask),
			CreateLinaFirstCutscene(SklepienieConsts.Cutscenes.lina_first_ask),
			CreateLinaCutscene(SklepienieConsts.Cutscenes.lina_ask),
			CreateLinaTalk1Cutscene(SklepienieConsts.Cutscenes.Kretes_Lina_talk_1),
			CreateLinaTalk2Cutscene(SklepienieConsts.Cutscenes.Kretes_Lina_talk_2),
			CreateEpisode5EndCutscene(SklepienieConsts.Cutscenes.Kretes_Lina_talk_3),
			CreateUkladankaWalkCutscene(SklepienieConsts.Cutscenes.ukladanka_walk),
			CreateUkladankaEndCutscene(SklepienieConsts.Cutscenes.ukladanka_end),
			CreateZdjecieTakeCutscene(SklepienieConsts.Cutscenes.zdjecie_take),
			CreateTalkEndCutscene(SklepienieConsts.Cutscenes.Xavier_talk_end),
			CreateDrzwiOpenCutscene(SklepienieConsts.Cutscenes.drzwi_open),
			CreateHint1Cutscene(SklepienieConsts.Cutscenes.hint1),
			CreateHint2Cutscene(SklepienieConsts.Cutscenes.hint2),
			CreateHint3Cutscene(SklepienieConsts.Cutscenes.hint3),
			CreateHint4Cutscene(SklepienieConsts.Cutscenes.hint4),
			CreateHint5Cutscene(SklepienieConsts.Cutscenes.hint5),
			CreateHint6Cutscene(SklepienieConsts.Cutscenes.hint6),
			CreateHint7Cutscene(SklepienieConsts.Cutscenes.hint7),
        });

        // A scene entered as part of loading a save skips every entrance cutscene and the map flag
        // below. FinalizeLoadGame handles that path instead, and cutscene testing is still
        // prepared afterwards.
        if (ManagerScript.CurrentState == ManagerState.Loading)
        {
            FinalizeLoadGame();
        }
        else
        {
            // Set only on a normal entry; the loading branch does not touch IsMapVisible here.
            ManagerScript.IsMapVisible = true;
            // Verb_SklepienieFirstEnter is fired inside the pierwsze_wejscie cutscene and again at
            // the end of wstep1. This test therefore separates the first visit, which plays
            // pierwsze_wejscie, from later visits, which pick one of the three wstep entrances.
            if (ManagerScript.TriggerEnabled(AdventureTrigger.Verb_SklepienieFirstEnter))
            {
                // The DrzwiSklepienie door state chooses the return entrance, checked in this
                // order. ItemReady plays wstep2, the only entrance that teleports along Sciezka2.
                // ItemState1 plays wstep1, the only one with the Kretes and Xavier exchange. Any
                // other state falls through to wstep3. Because ItemReady is tested first, it wins
                // if both checks could hold.
                if (ManagerScript.CheckItemState(AdventureItemType.DrzwiSklepienie, AdventureState.ItemReady))
                    CutsceneScript.PlayCutsceneOnce(SklepienieConsts.Cutscenes.wstep2);
                else if (ManagerScript.CheckItemState(AdventureItemType.DrzwiSklepienie, AdventureState.ItemState1))
                    CutsceneScript.PlayCutsceneOnce(SklepienieConsts.Cutscenes.wstep1);
                else
                    CutsceneScript.PlayCutsceneOnce(SklepienieConsts.Cutscenes.wstep3);
            }
            else
                CutsceneScript.PlayCutsceneOnce(SklepienieConsts.Cutscenes.pierwsze_wejscie);
        }

        // Reached on both branches, after registration. It is handed the type that holds the
        // cutscene id constants rather than any single id.
        PrepareCutsceneTesting(typeof(SklepienieConsts.Cutscenes));
    }

    #region Hints
    /// <summary>
    /// Every hint cutscene follows one pattern. It turns fast-forward on together with a hint
    /// command, zooms the camera onto the hinted spot and holds TimeBlocker(2). A FastForwardMarker
    /// group then switches fast-forward off, the camera zooms back to Kretes with value 16, and
    /// camera follow on Kretes is switched off. The root carries IgnoreCursorLock and
    /// DisableQuickSave, and no hint fires a trigger or saves. This one uses EnableNPCHint on
    /// Xavier and zooms on the lina collider, whose transform is read from
    /// ManagerScript.CurrentScene at registration.
    /// </summary>
    RootCutscene CreateHint1Cutscene(int id)
    {
		return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			    new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.Xavier)),
			new CameraZoomCutscene(6, ManagerScript.CurrentScene.Colliders[SklepienieConsts.Colliders.lina].transform),
			new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[SklepienieConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, SklepienieConsts.Objects.KretesObject, false)));
	}

	/// <summary>
	/// Builds the same sequence as CreateHint1Cutscene: an NPC hint on Xavier with the zoom on the
	/// lina collider. hint1 and hint2 differ only in the id they are registered under, so changing
	/// one hint's target means editing that factory alone.
	/// </summary>
	RootCutscene CreateHint2Cutscene(int id)
    {
		return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			    new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.Xavier)),
			new CameraZoomCutscene(6, ManagerScript.CurrentScene.Colliders[SklepienieConsts.Colliders.lina].transform),
			new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[SklepienieConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, SklepienieConsts.Objects.KretesObject, false)));
	}

	/// <summary>
	/// Uses EnableHint on the DrzwiSklepienie item instead of an NPC hint. It zooms with value 8 on
	/// the drzwiSklepienie scene object, the same object whose "upadaja" animation the door-opening
	/// cutscene plays.
	/// </summary>
	RootCutscene CreateHint3Cutscene(int id)
    {
		return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			    new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.DrzwiSklepienie)),
			new CameraZoomCutscene(8, ManagerScript.CurrentScene.SceneObjects[SklepienieConsts.Objects.drzwiSklepienie].transform),
			new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[SklepienieConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, SklepienieConsts.Objects.KretesObject, false)));
	}

	/// <summary>
	/// Hints the ElementySklepienie item, but the camera goes to the zdjecie collider's transform.
	/// That is the collider CreateZdjecieTakeCutscene deactivates, and this reference is captured
	/// at registration rather than looked up again when the hint plays.
	/// </summary>
	RootCutscene CreateHint4Cutscene(int id)
    {
		return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			    new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.ElementySklepienie)),
			new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[SklepienieConsts.Colliders.zdjecie].transform),
			new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[SklepienieConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, SklepienieConsts.Objects.KretesObject, false)));
	}

	/// <summary>
	/// Hints ZdjecieSklepienie and zooms on the zdjecieObject scene object, a different entry from
	/// the zdjecie collider that hint4 targets.
	/// </summary>
	RootCutscene CreateHint5Cutscene(int id)
    {
		return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			    new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.ZdjecieSklepienie)),
			new CameraZoomCutscene(8, ManagerScript.CurrentScene.SceneObjects[SklepienieConsts.Objects.zdjecieObject].transform),
			new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[SklepienieConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, SklepienieConsts.Objects.KretesObject, false)));
	}

	/// <summary>
	/// Hints LinaSklepienie with the zoom on the lina collider. The target is the same as in hints
	/// 1 and 2, but this one uses EnableHint on an item rather than EnableNPCHint on Xavier.
	/// </summary>
	RootCutscene CreateHint6Cutscene(int id)
    {
		return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			    new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.LinaSklepienie)),
			new CameraZoomCutscene(6, ManagerScript.CurrentScene.Colliders[SklepienieConsts.Colliders.lina].transform),
			new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[SklepienieConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, SklepienieConsts.Objects.KretesObject, false)));
	}

	/// <summary>
	/// Builds the same sequence as CreateHint6Cutscene, so hint6 and hint7 play the same
	/// LinaSklepienie hint under two ids.
	/// </summary>
	RootCutscene CreateHint7Cutscene(int id)
    {
		return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			    new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.LinaSklepienie)),
			new CameraZoomCutscene(6, ManagerScript.CurrentScene.Colliders[SklepienieConsts.Colliders.lina].transform),
			new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[SklepienieConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, SklepienieConsts.Objects.KretesObject, false)));
	}

    #endregion

    // Cutscenes

    RootCutscene CreatePierwszeWejscieCutscene(int id)
    {
        // Builds the first-visit entrance. A two-node path, wejscie0 then wejscie1, is collected
        // for the walk-in. The same two objects are the teleport endpoints in the opening group,
        // so Kretes is placed via Sciezka1 and then walks the node list starting from index 0.
        var nodes = new ArrayList();
        // GetComponent with an as cast yields null when the object has no Node component, and that
        // null is added to the list unchanged. Both wejscie objects therefore need a Node
        // component.
        nodes.Add(this.SceneObjects[SklepienieConsts.Objects.wejscie0].GetComponent(typeof(Node)) as Node);
        nodes.Add(this.SceneObjects[SklepienieConsts.Objects.wejscie1].GetComponent(typeof(Node)) as Node);

        // The opening group fires Verb_SklepienieFirstEnter immediately, before any walking, which
        // is what makes StartScene choose a wstep entrance on later visits. Footstep graphics stay
        // off during the walk-in and are switched back on only in the last group, together with
        // QuickSave, although the root carries DisableQuickSave. Unlike the wstep builders, the
        // FadeIn here sits after the blocking walk group instead of inside it. Kretes then turns
        // toward MainCamera and speaks kr_sk001, playing UseGround with 0.7f before Gada2.
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
            	new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, SklepienieConsts.Path.Sciezka1, SklepienieConsts.Objects.wejscie0, SklepienieConsts.Objects.wejscie1),
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, SklepienieConsts.Objects.KretesObject, true),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false),
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_SklepienieFirstEnter)),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(SklepienieConsts.Objects.KretesObject, SklepienieConsts.Objects.wejscie1)),

            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes)),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new NPCMoveCutscene(AdventureItemType.Kretes, CutsceneFlags.Blocker, new NPCWalkInfo(false, nodes, 0))),
            new CameraFadeCutscene(FadeType.FadeIn, CutsceneFlags.Default),

			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(SklepienieConsts.Objects.KretesObject, SklepienieConsts.Objects.MainCamera)),

            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),

			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk001,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseGround, 0.7f),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk001),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true),
				new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}

    /// <summary>
    /// Builds the return entrance used when the door is in ItemState1. It repeats the Sciezka1
    /// walk-in with the fade inside the blocking group, and then Kretes speaks kr_dod50. Next, a
    /// ConditionalGroupCutscene keyed to Xavier's state plays the xa_dod51 and kr_dod52 exchange.
    /// Its AbortOnTrue mode with ItemFinished sets it to abort when Xavier is in ItemFinished.
    /// </summary>
    RootCutscene CreateWstep1Cutscene(int id)
    {
        // These are the same two entrance nodes as on the first visit. Every entrance builder
        // collects them the same way, and each needs the Node component to be present.
        var nodes = new ArrayList();
        nodes.Add(this.SceneObjects[SklepienieConsts.Objects.wejscie0].GetComponent(typeof(Node)) as Node);
        nodes.Add(this.SceneObjects[SklepienieConsts.Objects.wejscie1].GetComponent(typeof(Node)) as Node);

        // The opening group does not fire Verb_SklepienieFirstEnter. This entrance fires it in its
        // final group, after the conditional exchange, along with turning footstep graphics back
        // on and QuickSave. The conditional body has its own fast-forward on and off pair, so the
        // surrounding groups stay balanced whether or not the body runs.
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
            	new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, SklepienieConsts.Path.Sciezka1, SklepienieConsts.Objects.wejscie0, SklepienieConsts.Objects.wejscie1),
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, SklepienieConsts.Objects.KretesObject, true),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false),
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(SklepienieConsts.Objects.KretesObject, SklepienieConsts.Objects.wejscie1)),

            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes)),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                    new NPCMoveCutscene(AdventureItemType.Kretes, CutsceneFlags.Blocker, new NPCWalkInfo(false, nodes, 0)),
                    new CameraFadeCutscene(FadeType.FadeIn)),

            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),

			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_dod50,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_dod50),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),

			new ConditionalGroupCutscene(1, CutsceneFlags.Blocker, AdventureItemType.Xavier, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnTrue, AdventureState.ItemFinished,
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
                CutsceneHelpers.XavierSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_dod51, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
                new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_dod52,
                    new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_dod52),
                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
					new CutsceneCommand(CutsceneCommandType.EnableFastForward, false))),

			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_SklepienieFirstEnter),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true),
				new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}

    /// <summary>
    /// Builds the entrance for a door state other than ItemReady or ItemState1. It is the silent
    /// Sciezka1 walk-in with the fade inside the blocking group, ending by re-enabling footstep
    /// graphics and running QuickSave. It never enables fast-forward and fires no trigger.
    /// </summary>
    RootCutscene CreateWstep3Cutscene(int id)
    {
        var nodes = new ArrayList();
        nodes.Add(this.SceneObjects[SklepienieConsts.Objects.wejscie0].GetComponent(typeof(Node)) as Node);
        nodes.Add(this.SceneObjects[SklepienieConsts.Objects.wejscie1].GetComponent(typeof(Node)) as Node);

        // Apart from the teleport path, this is the same sequence as CreateWstep2Cutscene, so a
        // change to one entrance usually belongs in both.
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
            	new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, SklepienieConsts.Path.Sciezka1, SklepienieConsts.Objects.wejscie0, SklepienieConsts.Objects.wejscie1),
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, SklepienieConsts.Objects.KretesObject, true),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false),
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(SklepienieConsts.Objects.KretesObject, SklepienieConsts.Objects.wejscie1)),

            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes)),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                    new NPCMoveCutscene(AdventureItemType.Kretes, CutsceneFlags.Blocker, new NPCWalkInfo(false, nodes, 0)),
                    new CameraFadeCutscene(FadeType.FadeIn)),

            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true),
				new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}

    /// <summary>
    /// Builds the entrance used when the door is ItemReady. It differs from CreateWstep3Cutscene
    /// only in teleporting Kretes along Sciezka2 instead of Sciezka1. The endpoints are still
    /// wejscie0 and wejscie1, and the node walk still uses those two nodes.
    /// </summary>
    RootCutscene CreateWstep2Cutscene(int id)
    {
        var nodes = new ArrayList();
        nodes.Add(this.SceneObjects[SklepienieConsts.Objects.wejscie0].GetComponent(typeof(Node)) as Node);
        nodes.Add(this.SceneObjects[SklepienieConsts.Objects.wejscie1].GetComponent(typeof(Node)) as Node);

        // The teleport's path id is the only argument that sets this entrance apart; the
        // NPCMoveCutscene and the blocking node walk that follow are unchanged.
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
            	new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, SklepienieConsts.Path.Sciezka2, SklepienieConsts.Objects.wejscie0, SklepienieConsts.Objects.wejscie1),
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, SklepienieConsts.Objects.KretesObject, true),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false),
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(SklepienieConsts.Objects.KretesObject, SklepienieConsts.Objects.wejscie1)),

            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes)),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                    new NPCMoveCutscene(AdventureItemType.Kretes, CutsceneFlags.Blocker, new NPCWalkInfo(false, nodes, 0)),
                    new CameraFadeCutscene(FadeType.FadeIn)),

            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true),
				new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}


    /// <summary>
    /// Builds drzwi_closed. Kretes walks to drzwiUse facing drzwiUseLook and tries the door with a
    /// blocking UseMiddle animation. He then turns toward MainCamera and reacts with Bad2 while
    /// saying kr_sk002. It fires no trigger and does not QuickSave.
    /// </summary>
    RootCutscene CreateDrzwiCutscene(int id)
    {
        // SetBreak is switched on only for the approach walk and switched off again once that walk
        // step is done. The talk and use cutscenes below bracket their first walk the same way, so
        // a new cutscene should keep that pair around its approach.
        return new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(SklepienieConsts.Objects.drzwiUse, SklepienieConsts.Objects.drzwiUseLook)),
            new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
			new ActorAnimation(CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseMiddle)),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(SklepienieConsts.Objects.drzwiUse, SklepienieConsts.Objects.MainCamera)),
			
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk002,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk002),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
            	new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// Builds drzwi_open, the key-use sequence. State changes come first: after kr_sk027, a group
    /// plays the key sound, fires Verb_KluczSklepienieUse and removes KluczSklepienie from the item
    /// UI, all before the collapse groups start. Two blocking groups then stage the wall and door
    /// collapse. The kr_dod47, xa_dod48 and kr_dod49 dialogue follows, and a final QuickSave ends
    /// it.
    /// </summary>
    RootCutscene CreateDrzwiOpenCutscene(int id)
    {
        // In the first blocking group, ZawalCutScene is given the scianaSklepienie transform with
        // -100, 2.5f and EaseInExpo. After TimeBlocker(2.4f), wybuch is activated and its 2D
        // animation and sound start. After TimeBlocker(0.4f), the door blocker, the drzwi
        // collider's GameObject and the wall are deactivated, and gruzSklepienie is activated. The
        // second group plays the drzwiSklepienie "upadaja" animation and activates dym after
        // TimeBlocker(1.2f). Retime these waits together, since they set the order of the object
        // swaps.
        return new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(SklepienieConsts.Objects.drzwiUse, SklepienieConsts.Objects.drzwiUseLook)),
            new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk027,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseMiddle)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk027),
            new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.PlaySound, SoundSystemEvents.SklepienieSpeech.Sklepienie.sfxSklOtwieraKluczem),
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_KluczSklepienieUse),
				new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.KluczSklepienie)),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new ZawalCutScene(1, this.SceneObjects[SklepienieConsts.Objects.scianaSklepienie].transform, -100, 2.5f, Ease.EaseInExpo, CutsceneFlags.Default),
                new TimeBlocker(2.4f),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetActivateRecursivelyId, SklepienieConsts.Objects.wybuch, true)),
				new PlayAnimation2DCutScene(SklepienieConsts.Animations.wybuch, CutsceneFlags.Default, Animation2DPlayMode.Normal),
                new SoundEventCutscene(-1, SoundSystemEvents.SklepienieSpeech.Sklepienie.sfxSklDemolka),
                new TimeBlocker(0.4f),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetActivateRecursivelyId, SklepienieConsts.Objects.drzwiBlocker, false),
                    new CutsceneCommand(CutsceneCommandType.SetActivateRecursively, this.Colliders[SklepienieConsts.Colliders.drzwi].gameObject, false),
                    new CutsceneCommand(CutsceneCommandType.SetActivateRecursivelyId, SklepienieConsts.Objects.scianaSklepienie, false),
                    new CutsceneCommand(CutsceneCommandType.SetActivateRecursivelyId, SklepienieConsts.Objects.gruzSklepienie, true))),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.PlayAnimation,
						this.SceneObjects[SklepienieConsts.Objects.drzwiSklepienie].animation, "upadaja")),
				new TimeBlocker(1.2f),
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.SetActivateRecursivelyId, SklepienieConsts.Objects.dym, true))),


            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_dod47,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_dod47, CutsceneFlags.Blocker),
            CutsceneHelpers.XavierSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_dod48, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),

			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_dod49,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_dod49, CutsceneFlags.Blocker),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
            	new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// Builds Xavier_talk_1, the first conversation. As in most Xavier talks, it blends Xavier's
    /// Przybija toward 0f and stops sfxSklMlotekLoop as the dialogue begins. At the end it blends
    /// back to 1f, waits TimeBlocker(0.3f) to match the 0.3f blend argument, and restarts the loop.
    /// In between, Kretes plays TakeItem and waits 0.8f. A group then fires Verb_XavierTalk1 and
    /// Verb_KluczSklepienieTake and refreshes KluczSklepienie in the item UI. That is the key
    /// drzwi_open later removes.
    /// </summary>
    RootCutscene CreateTalk1Cutscene(int id)
    {
        // Fast-forward is switched off before TakeItem and on again after the item group, so the
        // key pickup sits outside the fast-forward spans. The closing groups fire
        // Verb_ZdjecieXavieraTask with BounceTaskUI, then Verb_E6_XavierTask_Done after the 0.3f
        // wait, then QuickSave. The task triggers are fired in that order.
        return new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(SklepienieConsts.Objects.xavierTalk, SklepienieConsts.Objects.xavierTalkLook)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk003,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown, 1f),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 3f, 2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk003, CutsceneFlags.Blocker),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.BlendAnimation, AdventureItemType.Xavier, XavierAnimations.Przybija, 0f, 0.3f),
				new CutsceneCommand(CutsceneCommandType.StopSound, SoundSystemEvents.SklepienieSpeech.Sklepienie.sfxSklMlotekLoop)),
            CutsceneHelpers.XavierSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_sk004, CutsceneFlags.Blocker),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk005,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk005, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
            CutsceneHelpers.XavierSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_sk006, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk007,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2, 2f),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk007, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
            CutsceneHelpers.XavierSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_sk008, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk009,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk009, CutsceneFlags.Blocker),
            CutsceneHelpers.XavierSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_sk010, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new ActorAnimation(CutsceneFlags.DontRepeat, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeItem)),
            new TimeBlocker(0.8f),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_XavierTalk1),
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_KluczSklepienieTake),
                new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.KluczSklepienie)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk011,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk011, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_sk012,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
            CutsceneHelpers.XavierSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_sk012, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk013,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk013, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_ZdjecieXavieraTask),
                new CutsceneCommand(CutsceneCommandType.BounceTaskUI),
			    new CutsceneCommand(CutsceneCommandType.BlendAnimation, AdventureItemType.Xavier, XavierAnimations.Przybija, 1f, 0.3f)),
            new TimeBlocker(0.3f),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E6_XavierTask_Done),
				new CutsceneCommand(CutsceneCommandType.PlaySound, SoundSystemEvents.SklepienieSpeech.Sklepienie.sfxSklMlotekLoop),
            	new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// Builds Xavier_talk_2. Kretes speaks kr_sk014 over a Drapie animation, Xavier answers with
    /// six lines from xa_sk016 to xa_sk021, and then Verb_XavierTalk2 is fired and the scene
    /// QuickSaves. Here sfxSklMlotekLoop is stopped in the group that ends fast-forward, just
    /// before the Przybija blend back to 1f and the loop restart.
    /// </summary>
    RootCutscene CreateTalk2Cutscene(int id)
    {
        // Verb_XavierTalk2 is fired in the same group that starts the blend back to 1f, ahead of
        // the TimeBlocker(0.3f) and the sound restart.
        return new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(SklepienieConsts.Objects.xavierTalk, SklepienieConsts.Objects.xavierTalkLook)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.Default,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk014, CutsceneFlags.Blocker),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.BlendAnimation, AdventureItemType.Xavier, XavierAnimations.Przybija, 0f, 0.3f)),
            CutsceneHelpers.XavierSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_sk016, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
            CutsceneHelpers.XavierSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_sk017, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),

            CutsceneHelpers.XavierSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_sk018, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),

            CutsceneHelpers.XavierSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_sk019, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
            CutsceneHelpers.XavierSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_sk020, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
            CutsceneHelpers.XavierSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_sk021, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.StopSound, SoundSystemEvents.SklepienieSpeech.Sklepienie.sfxSklMlotekLoop)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_XavierTalk2),
			    new CutsceneCommand(CutsceneCommandType.BlendAnimation, AdventureItemType.Xavier, XavierAnimations.Przybija, 1f, 0.3f)),
            new TimeBlocker(0.3f),
            new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.PlaySound, SoundSystemEvents.SklepienieSpeech.Sklepienie.sfxSklMlotekLoop)),
            new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// Builds Xavier_talk_3: kr_sk014r and xa_sk016r inside the usual Przybija blend and
    /// hammer-loop bracket. It fires no trigger and has no QuickSave group.
    /// </summary>
    RootCutscene CreateTalk3Cutscene(int id)
    {
        // Fast-forward is turned off in the same group that blends Xavier back to 1f, so the 0.3f
        // wait and the loop restart come after the fast-forward span.
        return new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(SklepienieConsts.Objects.xavierTalk, SklepienieConsts.Objects.xavierTalkLook)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk014,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk014r, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.BlendAnimation, AdventureItemType.Xavier, XavierAnimations.Przybija, 0f, 0.3f),
				new CutsceneCommand(CutsceneCommandType.StopSound, SoundSystemEvents.SklepienieSpeech.Sklepienie.sfxSklMlotekLoop)),
            CutsceneHelpers.XavierSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_sk016r, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
				new CutsceneCommand(CutsceneCommandType.BlendAnimation, AdventureItemType.Xavier, XavierAnimations.Przybija, 1f, 0.3f)),
            new TimeBlocker(0.3f),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.PlaySound, SoundSystemEvents.SklepienieSpeech.Sklepienie.sfxSklMlotekLoop))
			);
    }

    /// <summary>
    /// Builds Xavier_talk_4, the shortest talk: only Kretes's kr_sk036 with a Konspira animation
    /// inside one fast-forward span. Xavier's Przybija blend and sfxSklMlotekLoop are not touched,
    /// and nothing is triggered or saved.
    /// </summary>
    RootCutscene CreateTalk4Cutscene(int id)
    {
        // The root uses CutsceneFlags.Default, as the other talks numbered 1 to 3 do. Talk5,
        // talk_end, baner, lina_first_ask and the three Kretes_Lina talks pass Blocker instead.
        return new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(SklepienieConsts.Objects.xavierTalk, SklepienieConsts.Objects.xavierTalkLook)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk036,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk036, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// Builds Xavier_talk_5. Fast-forward is enabled in the same group that blends Xavier's
    /// Przybija toward 0f and stops the hammer loop, which comes after the kr_sk037 animation step.
    /// The final group fires Verb_E5_OdkrycieDnaJeziora, enables Location.DnoJeziora and bounces
    /// the map UI. After that, the hammer loop restarts and QuickSave runs.
    /// </summary>
    RootCutscene CreateTalk5Cutscene(int id)
    {
        // The speech calls run kr_sk037, xa_sk038, kr_sk039 and then xa_sk040. Talk_end follows
        // the same layout with its own lines, also under a Blocker root.
        return new RootCutscene(id, CutsceneFlags.Blocker,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(SklepienieConsts.Objects.xavierTalk, SklepienieConsts.Objects.xavierTalkLook)),
            new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk037,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
            new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.BlendAnimation, AdventureItemType.Xavier, XavierAnimations.Przybija, 0f, 0.3f),
				new CutsceneCommand(CutsceneCommandType.StopSound, SoundSystemEvents.SklepienieSpeech.Sklepienie.sfxSklMlotekLoop),
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk037, CutsceneFlags.Blocker),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_sk038,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown)),

            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk039,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3, 1f),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 3f, 2f)),

            CutsceneHelpers.XavierSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_sk038, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_sk040,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeMiddle2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk039, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
            CutsceneHelpers.XavierSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_sk040, CutsceneFlags.Blocker),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.BlendAnimation, AdventureItemType.Xavier, XavierAnimations.Przybija, 1f, 0.3f),
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E5_OdkrycieDnaJeziora),
                new CutsceneCommand(CutsceneCommandType.EnableLocation, Location.DnoJeziora),
                new CutsceneCommand(CutsceneCommandType.BounceMapUI)),
            new TimeBlocker(0.3f),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.PlaySound, SoundSystemEvents.SklepienieSpeech.Sklepienie.sfxSklMlotekLoop)),
            new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// Builds Xavier_talk_end with the same layout as talk5: Kretes kr_dod53, Xavier xa_dod54,
    /// Kretes kr_dod55, Xavier xa_dod56 and Kretes kr_dod57. The lines are bracketed by the
    /// Przybija blend and the hammer-loop stop and restart. It fires no trigger and has no
    /// QuickSave.
    /// </summary>
    RootCutscene CreateTalkEndCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.Blocker,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(SklepienieConsts.Objects.xavierTalk, SklepienieConsts.Objects.xavierTalkLook)),
            new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_dod53,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.BlendAnimation, AdventureItemType.Xavier, XavierAnimations.Przybija, 0f, 0.3f),
				new CutsceneCommand(CutsceneCommandType.StopSound, SoundSystemEvents.SklepienieSpeech.Sklepienie.sfxSklMlotekLoop),
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_dod53, CutsceneFlags.Blocker),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_sk038,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_dod54,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3, 1f),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 3f, 2)),
            CutsceneHelpers.XavierSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_dod54, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_dod55,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeMiddle2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_dod55, CutsceneFlags.Blocker),
            CutsceneHelpers.XavierSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_dod56, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_dod57,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeMiddle2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_dod57, CutsceneFlags.Blocker),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.BlendAnimation, AdventureItemType.Xavier, XavierAnimations.Przybija, 1f, 0.3f)),
            new TimeBlocker(0.3f),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.PlaySound, SoundSystemEvents.SklepienieSpeech.Sklepienie.sfxSklMlotekLoop)));
    }

    /// <summary>
    /// Builds baner_ask: kr_sk022, xa_sk023 and kr_sk024 at the xavierTalk spot, with Kretes
    /// playing LookDown during Xavier's line. Only animation and sound change; nothing is triggered
    /// or saved, and the hammer loop restarts after the 0.3f wait.
    /// </summary>
    RootCutscene CreateBanerCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.Blocker,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(SklepienieConsts.Objects.xavierTalk, SklepienieConsts.Objects.xavierTalkLook)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk022,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk022, CutsceneFlags.Blocker),
			
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.BlendAnimation, AdventureItemType.Xavier, XavierAnimations.Przybija, 0f, 0.3f),
				new CutsceneCommand(CutsceneCommandType.StopSound, SoundSystemEvents.SklepienieSpeech.Sklepienie.sfxSklMlotekLoop)),
			new ActorAnimation(CutsceneFlags.DontRepeat,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown)),
            CutsceneHelpers.XavierSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_sk023, CutsceneFlags.Blocker),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk024,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk024, CutsceneFlags.Blocker),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
				new CutsceneCommand(CutsceneCommandType.BlendAnimation, AdventureItemType.Xavier, XavierAnimations.Przybija, 1f, 0.3f)),
            new TimeBlocker(0.3f),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.PlaySound, SoundSystemEvents.SklepienieSpeech.Sklepienie.sfxSklMlotekLoop)));
    }

	/// <summary>
	/// Builds Kretes_Lina_talk_1. From the xavierTalk spot, facing xavierTalkLook, Kretes plays
	/// LookDown and TakeGround and says kr_sk041 within one fast-forward span. Xavier's animation
	/// and the hammer loop are not touched.
	/// </summary>
	RootCutscene CreateLinaTalk1Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.Blocker,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(SklepienieConsts.Objects.xavierTalk, SklepienieConsts.Objects.xavierTalkLook)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
			new ActorAnimation(CutsceneFlags.DontRepeat,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeGround)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk041, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

	/// <summary>
	/// Builds Kretes_Lina_talk_2 with the same steps as talk 1 but the line kr_sk042. After the
	/// walk, Kretes faces MainCamera rather than xavierTalkLook.
	/// </summary>
	RootCutscene CreateLinaTalk2Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.Blocker,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(SklepienieConsts.Objects.xavierTalk, SklepienieConsts.Objects.MainCamera)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
			new ActorAnimation(CutsceneFlags.DontRepeat,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeGround)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk042, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

	/// <summary>
	/// Builds the cutscene registered as Kretes_Lina_talk_3. After kr_sk043a and kr_sk043b, a
	/// FastForwardMarker group enables fade follow on Kretes with FadeOut, and a blocking camera
	/// FadeOut follows. The state group then fires Verb_E6_ZdemaskowacBurmistrzaTask_Done, removes
	/// DJWorekZNasionami, ROLupa and DJMagnes from the item UI, and sets the location to
	/// Location.Epizod.
	/// </summary>
	RootCutscene CreateEpisode5EndCutscene(int id)
    {
        // The FadeOut is a Blocker placed before the state group. The task completion, the item
        // removals and the location change therefore come after the fade, and QuickSave comes
        // after all of them.
        return new RootCutscene(id, CutsceneFlags.Blocker,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(SklepienieConsts.Objects.xavierTalk, SklepienieConsts.Objects.MainCamera)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
			new ActorAnimation(CutsceneFlags.DontRepeat,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeGround)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk043a, CutsceneFlags.Blocker),
            new ActorAnimation(CutsceneFlags.DontRepeat,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeGround)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk043b, CutsceneFlags.Blocker),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes, FadeType.FadeOut)),
            new CameraFadeCutscene(FadeType.FadeOut, CutsceneFlags.Blocker),

			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E6_ZdemaskowacBurmistrzaTask_Done),
				new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.DJWorekZNasionami),
				new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.ROLupa),
				new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.DJMagnes),
				new CutsceneCommand(CutsceneCommandType.SetLocation, Location.Epizod)),

            new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

	/// <summary>
	/// Builds lina_first_ask. Kretes plays a blocking LookDown, then TakeGround, and says kr_sk025.
	/// Xavier then speaks xa_sk026a and xa_sk026b, each preceded by its own group that blends
	/// Przybija toward 0f and stops the hammer loop. After the blend back and the 0.3f wait, it
	/// invokes incTriggerKostium on the E6_ZdemaskowacBurmistrzaTask object, fires
	/// Verb_SklepienieLinaFirst and restarts the loop. The conditional magnet-task start runs last,
	/// before QuickSave.
	/// </summary>
	RootCutscene CreateLinaFirstCutscene(int id)
    {
        // The InvokeMethodCutscene comes before the outer ConditionalGroupCutscene, which calls
        // TriggerKostiumCheck on the same task object with AbortOnFalse, so the check runs after
        // incTriggerKostium. Verb_E5_MagnesTask_Start is fired only inside the inner condition,
        // which requires E5_MagnesTask to be ItemNotSpawnedYet. Both conditions must hold for the
        // magnet task to start from here.
        return new RootCutscene(id, CutsceneFlags.Blocker,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(SklepienieConsts.Objects.xavierTalk, SklepienieConsts.Objects.xavierTalkLook)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
			new ActorAnimation(CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
			new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown)),

			new ActorAnimation(CutsceneFlags.DontRepeat,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeGround)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk025, CutsceneFlags.Blocker),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.BlendAnimation, AdventureItemType.Xavier, XavierAnimations.Przybija, 0f, 0.3f),
				new CutsceneCommand(CutsceneCommandType.StopSound, SoundSystemEvents.SklepienieSpeech.Sklepienie.sfxSklMlotekLoop)),

			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_sk026a,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.XavierSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_sk026a, CutsceneFlags.Blocker),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.BlendAnimation, AdventureItemType.Xavier, XavierAnimations.Przybija, 0f, 0.3f),
				new CutsceneCommand(CutsceneCommandType.StopSound, SoundSystemEvents.SklepienieSpeech.Sklepienie.sfxSklMlotekLoop)),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_sk026b,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira)),
            CutsceneHelpers.XavierSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_sk026b, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
				new CutsceneCommand(CutsceneCommandType.BlendAnimation, AdventureItemType.Xavier, XavierAnimations.Przybija, 1f, 0.3f)),
            new TimeBlocker(0.3f),
            new InvokeMethodCutscene(AdventureItemType.E6_ZdemaskowacBurmistrzaTask, "incTriggerKostium"),
            new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_SklepienieLinaFirst),
				new CutsceneCommand(CutsceneCommandType.PlaySound, SoundSystemEvents.SklepienieSpeech.Sklepienie.sfxSklMlotekLoop)),
            new ConditionalGroupCutscene(1, CutsceneFlags.Blocker, AdventureItemType.E6_ZdemaskowacBurmistrzaTask, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnFalse, "TriggerKostiumCheck",
                new ConditionalGroupCutscene(2, CutsceneFlags.Blocker, AdventureItemType.E5_MagnesTask, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnFalse, AdventureState.ItemNotSpawnedYet,
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E5_MagnesTask_Start)))),
            new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

	/// <summary>
	/// Builds lina_ask, which reuses lina_first_ask's lines kr_sk025, xa_sk026a and xa_sk026b. It
	/// has a single Przybija blend and loop stop before Xavier speaks. It invokes nothing, fires no
	/// trigger and does not QuickSave. Its two Xavier speech calls pass no Blocker flag, unlike
	/// those in the first-ask version.
	/// </summary>
	RootCutscene CreateLinaCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(SklepienieConsts.Objects.xavierTalk, SklepienieConsts.Objects.xavierTalkLook)),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
			new ActorAnimation(CutsceneFlags.Blocker | CutsceneFlags.DontRepeat, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown)),

            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk025,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeGround, 1f)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk025, CutsceneFlags.Blocker),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.BlendAnimation, AdventureItemType.Xavier, XavierAnimations.Przybija, 0f, 0.3f),
				new CutsceneCommand(CutsceneCommandType.StopSound, SoundSystemEvents.SklepienieSpeech.Sklepienie.sfxSklMlotekLoop)),

			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_sk026a,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)),
            CutsceneHelpers.XavierSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_sk026a),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_sk026b,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.XavierSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.xa_sk026b),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
				new CutsceneCommand(CutsceneCommandType.BlendAnimation, AdventureItemType.Xavier, XavierAnimations.Przybija, 1f, 0.3f)),
            new TimeBlocker(0.3f),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.PlaySound, SoundSystemEvents.SklepienieSpeech.Sklepienie.sfxSklMlotekLoop)));
    }

    /// <summary>
    /// Builds zdjecie_take. Kretes walks to drzwiUse during the SetBreak span, then on to
    /// zdjecieTake facing zdjecieTakeLook, and plays TakeUp. After 0.5f, the state group
    /// deactivates the zdjecie collider's GameObject, plays the photo sound, fires
    /// Verb_ZdjecieXavieraTake and refreshes ZdjecieSklepienie in the item UI. After 1.2f, Kretes
    /// turns to MainCamera and says kr_sk035, and the scene QuickSaves.
    /// </summary>
    RootCutscene CreateZdjecieTakeCutscene(int id)
    {
        // The collider's GameObject is read from this.Colliders when StartScene builds the
        // cutscene, so the deactivation applies to the object present at that time. Hint4 zooms on
        // the same collider's transform.
        return new RootCutscene(id, CutsceneFlags.Blocker,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(SklepienieConsts.Objects.drzwiUse, SklepienieConsts.Objects.drzwiUseLook)),
            new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(SklepienieConsts.Objects.zdjecieTake, SklepienieConsts.Objects.zdjecieTakeLook)),
            new ActorAnimation(CutsceneFlags.DontRepeat, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeUp)),
            new TimeBlocker(0.5f),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.SetActivateRecursively, this.Colliders[SklepienieConsts.Colliders.zdjecie].gameObject, false),
                new CutsceneCommand(CutsceneCommandType.PlaySound, SoundSystemEvents.SklepienieSpeech.Sklepienie.sfxSklZdjecie),
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_ZdjecieXavieraTake),
				new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.ZdjecieSklepienie)),
            new TimeBlocker(1.2f),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(SklepienieConsts.Objects.KretesObject, SklepienieConsts.Objects.MainCamera)),
            new CutsceneCommandGroup(
                 new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk035, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}

    /// <summary>
    /// Builds ukladanka_walk: only the SetBreak-bracketed walk to ukladankaUse facing
    /// ukladankaUseLook. It has no speech and changes no game state.
    /// </summary>
    RootCutscene CreateUkladankaWalkCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.Blocker,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(SklepienieConsts.Objects.ukladankaUse, SklepienieConsts.Objects.ukladankaUseLook)),
            new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)));
    }

    /// <summary>
    /// Builds ukladanka_end, which the cheats button also plays. Kretes turns toward
    /// ukladankaUseLook with KretesObject as the walk target. Verb_SejfOpen fires in the same group
    /// that clears SetBreak, then kr_sk034 plays and the scene QuickSaves.
    /// </summary>
    RootCutscene CreateUkladankaEndCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(SklepienieConsts.Objects.KretesObject, SklepienieConsts.Objects.ukladankaUseLook)),
            new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_SejfOpen),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.kr_sk034, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
            	new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// Builds a short refusal: Kretes turns to MainCamera and plays a blocking Bad2 animation, with
    /// no speech, trigger or save.
    /// </summary>
    RootCutscene CreateDontUseCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(SklepienieConsts.Objects.KretesObject, SklepienieConsts.Objects.MainCamera)),
            new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
			new ActorAnimation(CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad2)));
    }

    /// <summary>
    /// Runs the base update first, then the Testy hook, which is reached only while
    /// AdventureManager.IsDeveloper is true.
    /// </summary>
    public override void SceneUpdate()
    {
        base.SceneUpdate();

        if (AdventureManager.IsDeveloper)
        {
            Testy();
        }
    }

    private void Testy()
    {
    }

    /// <summary>
    /// Draws developer cheat controls with Unity's immediate-mode GUI after the base cheats. Its
    /// one button changes the UkladankaScript objects directly and then starts ukladanka_end, by
    /// queueing it or playing it depending on whether a cutscene is running.
    /// </summary>
    public override void OnCheatsGUI()
    {
        base.OnCheatsGUI();

        // BeginHorizontal must be matched by the EndHorizontal below on every call, including
        // frames where the button is clicked, or Unity's GUI layout reports a mismatch.
        GUILayout.BeginHorizontal();
        GUILayout.Label("Current: " + ManagerScript.CurrentEpisode.ToString());
        // GUILayout.Button returns true only for the event in which the click happens, so the
        // block runs once per click.
        if (GUILayout.Button("Zdjecie take"))
        {
            // FindObjectOfType returns an active object of that type, or null when there is none.
            // The lines below dereference ska at once, so an active UkladankaScript must exist
            // when the button is used.
            UkladankaScript ska = UnityEngine.Object.FindObjectOfType(typeof(UkladankaScript)) as UkladankaScript;
            // Activates the sejf object and all of its children.
            ska.sejf.SetActiveRecursively(true);
            // The loop bound of 9 means kolidery must hold at least nine entries. Indices 0 to 8
            // are deactivated, and any entries beyond them are left as they are.
            for (int i = 0; i < 9; i++)
            {
                ska.kolidery[i].gameObject.SetActiveRecursively(false);
            }
            // Deactivates the UkladankaScript's own GameObject last, after its sejf and kolidery
            // have been changed through it.
            ska.gameObject.active = false;
            // If a cutscene is already playing, ukladanka_end is queued behind it with
            // GlobalBreakLock set. Otherwise it is passed to PlayCutsceneOnce directly.
            if (CutsceneManager.Instance.IsPlaying)
            {
                // GlobalBreakLock is set only on the queue path and is not cleared in this method.
                CutsceneManager.Instance.GlobalBreakLock = true;
                CutsceneManager.Instance.QueueCutscene(SklepienieConsts.Cutscenes.ukladanka_end);
            }
            else
            {
                CutsceneManager.Instance.PlayCutsceneOnce(SklepienieConsts.Cutscenes.ukladanka_end);
            }

        }
        GUILayout.EndHorizontal();
    }
}

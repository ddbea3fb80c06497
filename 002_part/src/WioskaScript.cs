/*
 * Builds and registers the cutscenes of this adventure scene, then picks which one runs first on
 * entry. StartScene builds every RootCutscene up front through the Create methods and hands them
 * to CutsceneScript under WioskaConsts.Cutscenes ids. Each builder returns a fixed list of steps:
 * command groups, walks, animations, speech, and timed or condition blockers. The builders index
 * SceneObjects and Colliders while building, so the objects and transforms they use are captured
 * at scene start, not at playback. After registration, StartScene either finishes a save load or
 * plays one entrance chosen from the previous location, item states and the Verb_SzpiegTask
 * trigger.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Scene subclass that overrides the footstep hook and StartScene. All cutscene builders are
/// private except CreateWrotaCloseCutscene, which is public.
/// </summary>
public class WioskaScript : BaseAdventureScene
{
    /// <summary>
    /// Supplies this scene's footstep setting. The value is a constant vector that does not depend
    /// on game state.
    /// </summary>
    override public void FootstepsDisplacement()
    {
        // Only the z component is nonzero (2); x and y stay at 0.
        FootstepsScript.SetFootstepValue(new Vector3(0f, 0f, 2f));
    }

    /// <summary>
    /// The steps run in a fixed order: base start, subtitle load, registration of all cutscenes,
    /// entrance selection, then test preparation. Registration must come before the
    /// PlayCutsceneOnce calls below, because those name cutscenes only by the ids registered here.
    /// Moving the entrance logic above AddCutscenes would ask for ids that have not been added yet.
    /// </summary>
    override public void StartScene()
    {
        // Runs the shared scene start before anything specific to this scene, so the
        // scene-specific work below follows whatever the base class prepares.
        base.StartScene();
        // Passes null where a sound is expected. Whatever subtitles result is up to
        // SubtitlesManager, not this scene.
        SubtitlesManager.Instance.LoadSubtitlesFromSound(null);

        // Every builder in this list runs immediately, so all transforms, colliders and scene
        // objects they index are looked up now. A wrong id surfaces at scene start, not when the
        // cutscene plays. Exit lists give use0 then use1, while entrance lists give the same pair
        // reversed. An exit therefore walks from the inner node outward. An entrance teleports to
        // the outer node and walks the same path back in. The two exits differ only in node pair
        // and target Location.
        CutsceneScript.AddCutscenes(new RootCutscene[] {
            CreateBeczkaTakeCutscene (WioskaConsts.Cutscenes.beczka_take),
            CreateBeczkaTakeCutscene (WioskaConsts.Cutscenes.beczka_take),

            CreateKokos1TakeCutscene (WioskaConsts.Cutscenes.kokos1_take),
            CreateKokos2TakeCutscene (WioskaConsts.Cutscenes.kokos2_take),
            CreatePastoralTakeCutscene (WioskaConsts.Cutscenes.pastoral_take),

            CreateKokos1PutCutscene (WioskaConsts.Cutscenes.kokos1_use),
            CreateKokos2PutCutscene (WioskaConsts.Cutscenes.kokos2_use),

            CreatePurchawaTakeCutscene (WioskaConsts.Cutscenes.purchawa_take),
            CreatePurchawaCutscene (WioskaConsts.Cutscenes.purchawa_use),

            CreatePurchawaGiveCutscene (WioskaConsts.Cutscenes.purchawa_give),
            CreateTestSzpiegaStartCutscene (WioskaConsts.Cutscenes.test_szpiega_start),
            CreateKrolewnaTalk0Cutscene (WioskaConsts.Cutscenes.krolewna_talk0),
            CreateKrolewnaTalk1Cutscene (WioskaConsts.Cutscenes.krolewna_talk1),
            CreateKrolewnaTalk2Cutscene (WioskaConsts.Cutscenes.krolewna_talk2),
            CreateKrolewnaTalk3Cutscene (WioskaConsts.Cutscenes.krolewna_talk3),
            CreateKrolewnaTalk4Cutscene (WioskaConsts.Cutscenes.krolewna_talk4),

            CreateWyjscieCutscene (WioskaConsts.Cutscenes.wyjscie_do_groty_weza, Location.GrotaWeza, new int[] {
                WioskaConsts.Objects.grotaWioskaUse0,
                WioskaConsts.Objects.grotaWioskaUse1
            }),
            CreateWrotaCloseCutscene (WioskaConsts.Cutscenes.wyjscie_grota_close),

            CreateWyjscieCutscene (WioskaConsts.Cutscenes.wyjscie_do_zsypu, Location.Zsyp, new int[] {
                WioskaConsts.Objects.zsypWioskaUse0,
                WioskaConsts.Objects.zsypWioskaUse1
            }),

            CreateWejscieCutscene (WioskaConsts.Cutscenes.wejscie_z_groty_weza, new int[] {
                WioskaConsts.Objects.grotaWioskaUse1,
                WioskaConsts.Objects.grotaWioskaUse0
            }),

            CreateWejscieZGrotyKrolenaCutscene (WioskaConsts.Cutscenes.wejscie_z_groty_z_puszka, new int[] {
                WioskaConsts.Objects.grotaWioskaUse1,
                WioskaConsts.Objects.grotaWioskaUse0
            }),

            CreateKrolewnaPudelkoCutscene (WioskaConsts.Cutscenes.krolewna_use_pudelko),

            CreateWejscieCutscene (WioskaConsts.Cutscenes.wejscie_ze_zsypu, new int[] {
                WioskaConsts.Objects.zsypWioskaUse1,
                WioskaConsts.Objects.zsypWioskaUse0
            }),
            
            CreateHint1Cutscene (WioskaConsts.Cutscenes.hint1),
            CreateHint2Cutscene (WioskaConsts.Cutscenes.hint2),
            CreateHint3Cutscene (WioskaConsts.Cutscenes.hint3),
            CreateHint4Cutscene (WioskaConsts.Cutscenes.hint4),
            CreateHint5Cutscene (WioskaConsts.Cutscenes.hint5),
            CreateHint6Cutscene (WioskaConsts.Cutscenes.hint6),
            CreateHint7Cutscene (WioskaConsts.Cutscenes.hint7),
            CreateHint8Cutscene (WioskaConsts.Cutscenes.hint8),
            CreateHint9Cutscene (WioskaConsts.Cutscenes.hint9),
            CreateHint10Cutscene (WioskaConsts.Cutscenes.hint10)
        });

        // While a save is being restored, no entrance cutscene is played; loading is finished
        // instead, so the restored position is not overwritten by a teleport.
        if (ManagerScript.CurrentState == ManagerState.Loading)
        {
            // Replaces entrance selection entirely during loading; the map visibility change in
            // the else branch is skipped as well.
            FinalizeLoadGame();
        }
        else
        {
            // The map is hidden before the chosen entrance runs, in every non-loading branch.
            ManagerScript.IsMapVisible = false;

            // Arrivals from GrotaWeza use the grotaWioskaUse nodes. Both cutscenes in this branch
            // teleport Reksio to grotaWioskaUse1 and walk him to grotaWioskaUse0.
            if (ManagerScript.PrevLocation == Location.GrotaWeza)
            {
                // The longer entrance needs both conditions: SlonGrota is finished and Krolewna is
                // not. If SlonGrota is finished but Krolewna is too, or SlonGrota is not finished,
                // the plain entrance plays instead.
                if (ManagerScript.CheckItemState(AdventureItemType.SlonGrota, AdventureState.ItemFinished) &&
                    !ManagerScript.CheckItemState(AdventureItemType.Krolewna, AdventureState.ItemFinished))
                {
                    // Same walk-in as the plain entrance, followed by Krolewna's kl_ww037 line and
                    // the Verb_KrolewnaTalk1 trigger.
                    CutsceneScript.PlayCutsceneOnce(WioskaConsts.Cutscenes.wejscie_z_groty_z_puszka);
                }
                else
                {
                    // Plain entrance: teleport, walk in, fade in, then quick save with no
                    // dialogue.
                    CutsceneScript.PlayCutsceneOnce(WioskaConsts.Cutscenes.wejscie_z_groty_weza);
                }
            }
            else if (ManagerScript.TriggerEnabled(AdventureTrigger.Verb_SzpiegTask))
            {
                // test_szpiega_start ends by firing Verb_SzpiegTask. Once that trigger is enabled,
                // later arrivals that are not from GrotaWeza use the plain entrance from the
                // zsypWioskaUse nodes instead of the opening dialogue.
                CutsceneScript.PlayCutsceneOnce(WioskaConsts.Cutscenes.wejscie_ze_zsypu);
            }
            else
            {
                // Fallback when Reksio is not coming from GrotaWeza and Verb_SzpiegTask is not
                // enabled. The opening teleports Reksio to zsypWioskaUse0, walks him to
                // krolewnaTalk and runs the long first conversation.
                CutsceneScript.PlayCutsceneOnce(WioskaConsts.Cutscenes.test_szpiega_start);
            }
        }


        // Passes the WioskaConsts.Cutscenes type, not an instance or id list, to the base class.
        // This runs after registration and after any entrance has been started.
        PrepareCutsceneTesting(typeof(WioskaConsts.Cutscenes));
    }

    /// <summary>
    /// Hint for Krolewna. It differs from the item hints in two ways: it sends EnableNPCHint
    /// instead of EnableHint, and it frames the Krolewna scene object instead of a collider.
    /// </summary>
    private RootCutscene CreateHint1Cutscene(int id)
    {
        // Flagged IgnoreCursorLock and DisableQuickSave, and not Blocker, unlike the pickup
        // cutscenes. The sequence turns fast-forward on and enables the hint, then zooms to 8 on
        // the target and holds for 2 seconds. The marked group then turns fast-forward off, the
        // camera zooms to 16 on Reksio, and the last step sets camera follow for Reksio with
        // false.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[] {
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand (CutsceneCommandType.EnableNPCHint, AdventureItemType.Krolewna)),

            new CameraZoomCutscene(8f, ManagerScript.CurrentScene.SceneObjects [WioskaConsts.Objects.KrolewnaObject].transform),
            new TimeBlocker(2.0f),

            new CutsceneCommandGroup (CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand (CutsceneCommandType.EnableFastForward, false)),

            new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects [WioskaConsts.Objects.ReksioObject].transform),
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetCameraFollow, WioskaConsts.Objects.ReksioObject, false))
        });
    }

    /// <summary>
    /// Hint for Kokos1Wioska. The camera frames the kokos1 collider transform, captured when
    /// StartScene builds this cutscene.
    /// </summary>
    private RootCutscene CreateHint2Cutscene(int id)
    {
        // Same five-stage shape as the other hints. EnableHint targets Kokos1Wioska and the 8 zoom
        // targets Colliders[kokos1]. The 2 second TimeBlocker sets how long the target stays
        // framed before the camera returns to Reksio at 16.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[] {
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand (CutsceneCommandType.EnableHint, AdventureItemType.Kokos1Wioska)),

            new CameraZoomCutscene(8f, ManagerScript.CurrentScene.Colliders [WioskaConsts.Colliders.kokos1].transform),
            new TimeBlocker(2.0f),

            new CutsceneCommandGroup (CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand (CutsceneCommandType.EnableFastForward, false)),
            
            new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects [WioskaConsts.Objects.ReksioObject].transform),
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetCameraFollow, WioskaConsts.Objects.ReksioObject, false))
        });
    }

    /// <summary>
    /// Hint for Kokos2Wioska, framing the kokos2 collider.
    /// </summary>
    private RootCutscene CreateHint3Cutscene(int id)
    {
        // Differs from the Kokos1 hint only in the item passed to EnableHint and the collider used
        // for the close zoom.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[] {
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand (CutsceneCommandType.EnableHint, AdventureItemType.Kokos2Wioska)),

            new CameraZoomCutscene(8f, ManagerScript.CurrentScene.Colliders [WioskaConsts.Colliders.kokos2].transform),
            new TimeBlocker(2.0f),

            new CutsceneCommandGroup (CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand (CutsceneCommandType.EnableFastForward, false)),

            new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects [WioskaConsts.Objects.ReksioObject].transform),
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetCameraFollow, WioskaConsts.Objects.ReksioObject, false))
        });
    }

    /// <summary>
    /// Hint for PurchawaWioska, framing the purchawa collider.
    /// </summary>
    private RootCutscene CreateHint4Cutscene(int id)
    {
        // Builds a hint with the same item and target as CreateHint5Cutscene and
        // CreateHint6Cutscene. The three ids hint4 to hint6 therefore play the same steps.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[] {
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand (CutsceneCommandType.EnableHint, AdventureItemType.PurchawaWioska)),

            new CameraZoomCutscene(8f, ManagerScript.CurrentScene.Colliders [WioskaConsts.Colliders.purchawa].transform),
            new TimeBlocker(2.0f),

            new CutsceneCommandGroup (CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand (CutsceneCommandType.EnableFastForward, false)),

            new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects [WioskaConsts.Objects.ReksioObject].transform),
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetCameraFollow, WioskaConsts.Objects.ReksioObject, false))
        });
    }

    /// <summary>
    /// Second of the three builders that point at PurchawaWioska; only the id it is registered
    /// under differs from hint4.
    /// </summary>
    private RootCutscene CreateHint5Cutscene(int id)
    {
        // Uses the same item, collider, zoom values and 2 second hold as hint4. Changing the
        // timing here does not affect hint4 or hint6.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[] {
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand (CutsceneCommandType.EnableHint, AdventureItemType.PurchawaWioska)),

            new CameraZoomCutscene(8f, ManagerScript.CurrentScene.Colliders [WioskaConsts.Colliders.purchawa].transform),
            new TimeBlocker(2.0f),

            new CutsceneCommandGroup (CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand (CutsceneCommandType.EnableFastForward, false)),

            new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects [WioskaConsts.Objects.ReksioObject].transform),
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetCameraFollow, WioskaConsts.Objects.ReksioObject, false))
        });
    }

    /// <summary>
    /// Third PurchawaWioska hint builder, registered under hint6.
    /// </summary>
    private RootCutscene CreateHint6Cutscene(int id)
    {
        // Identical step list to hint4 and hint5. Each call builds a separate RootCutscene, so
        // none of the three shares step objects with the others.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[] {
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand (CutsceneCommandType.EnableHint, AdventureItemType.PurchawaWioska)),

            new CameraZoomCutscene(8f, ManagerScript.CurrentScene.Colliders [WioskaConsts.Colliders.purchawa].transform),
            new TimeBlocker(2.0f),

            new CutsceneCommandGroup (CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand (CutsceneCommandType.EnableFastForward, false)),

            new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects [WioskaConsts.Objects.ReksioObject].transform),
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetCameraFollow, WioskaConsts.Objects.ReksioObject, false))
        });
    }

    /// <summary>
    /// Krolewna hint under the hint7 id; its steps match CreateHint1Cutscene.
    /// </summary>
    private RootCutscene CreateHint7Cutscene(int id)
    {
        // Uses EnableNPCHint and the KrolewnaObject transform, like hint1. The zoom back to Reksio
        // and the final SetCameraFollow with false are the same in every hint builder.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[] {
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand (CutsceneCommandType.EnableNPCHint, AdventureItemType.Krolewna)),

            new CameraZoomCutscene(8f, ManagerScript.CurrentScene.SceneObjects [WioskaConsts.Objects.KrolewnaObject].transform),
            new TimeBlocker(2.0f),

            new CutsceneCommandGroup (CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand (CutsceneCommandType.EnableFastForward, false)),

            new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects [WioskaConsts.Objects.ReksioObject].transform),
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetCameraFollow, WioskaConsts.Objects.ReksioObject, false))
        });
    }

    /// <summary>
    /// Krolewna hint under the hint8 id, a third builder with the hint1 sequence.
    /// </summary>
    private RootCutscene CreateHint8Cutscene(int id)
    {
        // Same NPC hint, zoom 8, 2 second hold, fast-forward marker and return to Reksio at 16 as
        // hint1 and hint7.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[] {
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand (CutsceneCommandType.EnableNPCHint, AdventureItemType.Krolewna)),

            new CameraZoomCutscene(8f, ManagerScript.CurrentScene.SceneObjects [WioskaConsts.Objects.KrolewnaObject].transform),
            new TimeBlocker(2.0f),

            new CutsceneCommandGroup (CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand (CutsceneCommandType.EnableFastForward, false)),

            new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects [WioskaConsts.Objects.ReksioObject].transform),
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetCameraFollow, WioskaConsts.Objects.ReksioObject, false))
        });
    }

    /// <summary>
    /// Hint for PastoralWioska, framing the pastoral collider.
    /// </summary>
    private RootCutscene CreateHint9Cutscene(int id)
    {
        // EnableHint targets PastoralWioska and the close zoom targets Colliders[pastoral]. The
        // rest of the sequence matches the other item hints.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[] {
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand (CutsceneCommandType.EnableHint, AdventureItemType.PastoralWioska)),

            new CameraZoomCutscene(8f, ManagerScript.CurrentScene.Colliders [WioskaConsts.Colliders.pastoral].transform),
            new TimeBlocker(2.0f),

            new CutsceneCommandGroup (CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand (CutsceneCommandType.EnableFastForward, false)),

            new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects [WioskaConsts.Objects.ReksioObject].transform),
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetCameraFollow, WioskaConsts.Objects.ReksioObject, false))
        });
    }

    /// <summary>
    /// Hint for BeczkaWisoka, framing the beczka collider; the item type is spelled BeczkaWisoka
    /// throughout this file.
    /// </summary>
    private RootCutscene CreateHint10Cutscene(int id)
    {
        // Last registered hint. Same structure as the other item hints, with BeczkaWisoka and
        // Colliders[beczka] as the target.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[] {
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand (CutsceneCommandType.EnableHint, AdventureItemType.BeczkaWisoka)),

            new CameraZoomCutscene(8f, ManagerScript.CurrentScene.Colliders [WioskaConsts.Colliders.beczka].transform),
            new TimeBlocker(2.0f),

            new CutsceneCommandGroup (CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand (CutsceneCommandType.EnableFastForward, false)),

            new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects [WioskaConsts.Objects.ReksioObject].transform),
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetCameraFollow, WioskaConsts.Objects.ReksioObject, false))
        });
    }

    /// <summary>
    /// Pickup sequence for BeczkaWisoka. Reksio walks to beczkaTake facing beczkaTakeLook, plays
    /// UseGround, then the collider object is deactivated and the item is granted. Unlike the
    /// coconut and pastoral pickups, it waits on an IdleBlocker for Krolewna before animating, and
    /// the closing line is Krolewna's kl_ww036, not Reksio's.
    /// </summary>
    private RootCutscene CreateBeczkaTakeCutscene(int id)
    {
        // SetBreak is true during the walk and false once Reksio arrives. Footstep graphics go off
        // for the pickup and back on in the final marked group. Deactivating Colliders[beczka],
        // firing Verb_BeczkaWioskaTake and updating the item UI all happen before fast-forward is
        // enabled, so they sit ahead of the skippable speech. QuickSave is the last step, after
        // footsteps are restored.
        return new RootCutscene(id, CutsceneFlags.Blocker, new Cutscene[] {
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Reksio, 
                new NPCWalkInfo(WioskaConsts.Objects.beczkaTake, WioskaConsts.Objects.beczkaTakeLook)),
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.SetBreak, false),
                new CutsceneCommand (CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false)),
            new IdleBlocker(-1, AdventureItemType.Krolewna),
            new ActorAnimation(CutsceneFlags.DontRepeat,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseGround)),

            new TimeBlocker(0.5f),
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.SetActivateRecursively, Colliders[WioskaConsts.Colliders.beczka].gameObject, false),
                new CutsceneCommand (CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_BeczkaWioskaTake),
                new CutsceneCommand (CutsceneCommandType.UpdateItemUI, AdventureItemType.BeczkaWisoka),
                new CutsceneCommand (CutsceneCommandType.EnableFastForward, true)),
            CutsceneHelpers.KrolewnaSpeechCutscene (SoundSystemEvents.WioskaSpeech.Wioska.kl_ww036, CutsceneFlags.Blocker),
            new CutsceneCommandGroup (CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand (CutsceneCommandType.EnableFastForward, false),
                    new CutsceneCommand (CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true)),
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.QuickSave))
        });
    }

    /// <summary>
    /// Pickup sequence for Kokos1Wioska at kokos1Take facing kokos1TakeLook, using UseGround and
    /// ending with Reksio's re_ww012 line.
    /// </summary>
    private RootCutscene CreateKokos1TakeCutscene(int id)
    {
        // Has no IdleBlocker for Krolewna, unlike the barrel pickup. After the 0.5 second wait,
        // the kokos1 collider object is deactivated, Verb_Kokos1WioskaTake fires and the UI shows
        // Kokos1Wioska. Only then does fast-forward turn on for the speech, so the state change is
        // in place before anything skippable.
        return new RootCutscene(id, CutsceneFlags.Blocker, new Cutscene[] {
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Reksio, 
                new NPCWalkInfo(WioskaConsts.Objects.kokos1Take, WioskaConsts.Objects.kokos1TakeLook)),
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.SetBreak, false),
                new CutsceneCommand (CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false)),
            new ActorAnimation(CutsceneFlags.DontRepeat,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseGround)),

            new TimeBlocker(0.5f),
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.SetActivateRecursively, Colliders[WioskaConsts.Colliders.kokos1].gameObject, false),
                new CutsceneCommand (CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Kokos1WioskaTake),
                new CutsceneCommand (CutsceneCommandType.UpdateItemUI, AdventureItemType.Kokos1Wioska),
                new CutsceneCommand (CutsceneCommandType.EnableFastForward, true)),
            CutsceneHelpers.ReksioSpeechCutscene (SoundSystemEvents.WioskaSpeech.Wioska.re_ww012, CutsceneFlags.Blocker),
            new CutsceneCommandGroup (CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand (CutsceneCommandType.EnableFastForward, false),
                    new CutsceneCommand (CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true)),
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.QuickSave))
        });
    }

    /// <summary>
    /// Pickup sequence for Kokos2Wioska. It mirrors the Kokos1 pickup, with the kokos2Take and
    /// kokos2TakeLook nodes, the kokos2 collider and Verb_Kokos2WioskaTake.
    /// </summary>
    private RootCutscene CreateKokos2TakeCutscene(int id)
    {
        // Steps: break on, walk, break off with footsteps hidden, UseGround, 0.5 seconds, then
        // collider off, trigger and UI update. The same re_ww012 line as the Kokos1 pickup is then
        // followed by the marked group that restores fast-forward and footsteps, and a final
        // QuickSave.
        return new RootCutscene(id, CutsceneFlags.Blocker, new Cutscene[] {
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Reksio, 
                new NPCWalkInfo(WioskaConsts.Objects.kokos2Take, WioskaConsts.Objects.kokos2TakeLook)),
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.SetBreak, false),
                new CutsceneCommand (CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false)),
            new ActorAnimation(CutsceneFlags.DontRepeat,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseGround)),

            new TimeBlocker(0.5f),
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.SetActivateRecursively, Colliders[WioskaConsts.Colliders.kokos2].gameObject, false),
                new CutsceneCommand (CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Kokos2WioskaTake),
                new CutsceneCommand (CutsceneCommandType.UpdateItemUI, AdventureItemType.Kokos2Wioska),
                new CutsceneCommand (CutsceneCommandType.EnableFastForward, true)),
            CutsceneHelpers.ReksioSpeechCutscene (SoundSystemEvents.WioskaSpeech.Wioska.re_ww012, CutsceneFlags.Blocker),
            new CutsceneCommandGroup (CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand (CutsceneCommandType.EnableFastForward, false),
                    new CutsceneCommand (CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true)),
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.QuickSave))
        });
    }

    /// <summary>
    /// Pickup sequence for PastoralWioska at pastoralTake. It uses UseMiddle where the coconut and
    /// barrel pickups use UseGround.
    /// </summary>
    private RootCutscene CreatePastoralTakeCutscene(int id)
    {
        // The deactivated object is Colliders[pastoral].gameObject, and the trigger is
        // Verb_PastoralWioskaTake. The closing line is re_ww012, as in the coconut pickups.
        return new RootCutscene(id, CutsceneFlags.Blocker, new Cutscene[] {
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Reksio, 
                new NPCWalkInfo(WioskaConsts.Objects.pastoralTake, WioskaConsts.Objects.pastoralTakeLook)),
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.SetBreak, false),
                new CutsceneCommand (CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false)),
            new ActorAnimation(CutsceneFlags.DontRepeat,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)),

            new TimeBlocker(0.5f),
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.SetActivateRecursively, Colliders[WioskaConsts.Colliders.pastoral].gameObject, false),
                new CutsceneCommand (CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_PastoralWioskaTake),
                new CutsceneCommand (CutsceneCommandType.UpdateItemUI, AdventureItemType.PastoralWioska),
                new CutsceneCommand (CutsceneCommandType.EnableFastForward, true)),
            CutsceneHelpers.ReksioSpeechCutscene (SoundSystemEvents.WioskaSpeech.Wioska.re_ww012, CutsceneFlags.Blocker),
            new CutsceneCommandGroup (CutsceneFlags.FastForwardMarker,
                new CutsceneCommand (CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand (CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true)),
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.QuickSave))
        });
    }

    /// <summary>
    /// Places Kokos1Wioska at kokos1Use. After the UseMiddle animation and a sound, it activates
    /// kokosPurchawa1, fires Verb_Kokos1WioskaUse and removes the item from the UI. Two conditional
    /// groups then check PurchawaWioska's state to decide which narration line, if any, follows.
    /// </summary>
    private RootCutscene CreateKokos1PutCutscene(int id)
    {
        // Group 1 aborts unless PurchawaWioska is ItemMixed and otherwise plays na_ww019. Group 2
        // aborts unless it is ItemReady and otherwise plays na_ww020. They are checked in that
        // order after Verb_Kokos1WioskaUse has fired, and each toggles fast-forward itself. If
        // neither state holds, no narration plays. Footsteps return and QuickSave runs in either
        // case.
        return new RootCutscene(id, CutsceneFlags.Blocker, new Cutscene[] {
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Reksio, 
                new NPCWalkInfo(WioskaConsts.Objects.kokos1Use, WioskaConsts.Objects.kokos1UseLook)),
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.SetBreak, false),
                new CutsceneCommand (CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false)),
            new ActorAnimation(CutsceneFlags.DontRepeat,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)),

            new TimeBlocker(0.5f),
            new SoundEventCutscene(SoundSystemEvents.WioskaSpeech.Wioska.sfxZsypWtykaKokos),
            new CutsceneCommandGroup (
                    new CutsceneCommand (CutsceneCommandType.SetActivateRecursivelyId, WioskaConsts.Objects.kokosPurchawa1, true),
                    new CutsceneCommand (CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Kokos1WioskaUse),
                    new CutsceneCommand (CutsceneCommandType.RemoveItemUI, AdventureItemType.Kokos1Wioska)),
            new ConditionalGroupCutscene(1, CutsceneFlags.Blocker, AdventureItemType.PurchawaWioska, 
                AbortConditionMode.AbortOnFalse, AdventureState.ItemMixed,
                new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.EnableFastForward, true)),
                new SoundEventCutscene(SoundSystemEvents.WioskaSpeech.Wioska.na_ww019, CutsceneFlags.Blocker),
                new CutsceneCommandGroup (CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand (CutsceneCommandType.EnableFastForward, false))),
            
            new ConditionalGroupCutscene(2, CutsceneFlags.Blocker, AdventureItemType.PurchawaWioska, 
                AbortConditionMode.AbortOnFalse, AdventureState.ItemReady,
                new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.EnableFastForward, true)),
                new SoundEventCutscene(SoundSystemEvents.WioskaSpeech.Wioska.na_ww020, CutsceneFlags.Blocker),
                new CutsceneCommandGroup (CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand (CutsceneCommandType.EnableFastForward, false))),
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true)),
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.QuickSave))
        });
    }

    /// <summary>
    /// Places Kokos2Wioska at kokos2Use. It mirrors the Kokos1 placement but activates
    /// kokosPurchawa2 and fires Verb_Kokos2WioskaUse.
    /// </summary>
    private RootCutscene CreateKokos2PutCutscene(int id)
    {
        // Activation uses SetActivateRecursivelyId with an object id, while the pickups deactivate
        // through a collider's gameObject. The two PurchawaWioska state checks and their na_ww019
        // and na_ww020 lines are the same as in the Kokos1 placement. Which one plays depends on
        // the state after this placement's trigger.
        return new RootCutscene(id, CutsceneFlags.Blocker, new Cutscene[] {
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Reksio, 
                new NPCWalkInfo(WioskaConsts.Objects.kokos2Use, WioskaConsts.Objects.kokos2UseLook)),
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.SetBreak, false),
                new CutsceneCommand (CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false)),
            new ActorAnimation(CutsceneFlags.DontRepeat,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)),

            new TimeBlocker(0.5f),
            new SoundEventCutscene(SoundSystemEvents.WioskaSpeech.Wioska.sfxZsypWtykaKokos),
            new CutsceneCommandGroup (
                    new CutsceneCommand (CutsceneCommandType.SetActivateRecursivelyId, WioskaConsts.Objects.kokosPurchawa2, true),
                    new CutsceneCommand (CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Kokos2WioskaUse),
                    new CutsceneCommand (CutsceneCommandType.RemoveItemUI, AdventureItemType.Kokos2Wioska)),
            new ConditionalGroupCutscene(1, CutsceneFlags.Blocker, AdventureItemType.PurchawaWioska, 
                AbortConditionMode.AbortOnFalse, AdventureState.ItemMixed,
                new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.EnableFastForward, true)),
                new SoundEventCutscene(SoundSystemEvents.WioskaSpeech.Wioska.na_ww019, CutsceneFlags.Blocker),
                new CutsceneCommandGroup (CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand (CutsceneCommandType.EnableFastForward, false))),
            
            new ConditionalGroupCutscene(2, CutsceneFlags.Blocker, AdventureItemType.PurchawaWioska, 
                AbortConditionMode.AbortOnFalse, AdventureState.ItemReady,
                new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.EnableFastForward, true)),
                new SoundEventCutscene(SoundSystemEvents.WioskaSpeech.Wioska.na_ww020, CutsceneFlags.Blocker),
                new CutsceneCommandGroup (CutsceneFlags.FastForwardMarker,
                        new CutsceneCommand (CutsceneCommandType.EnableFastForward, false))),
            
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true)),
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.QuickSave))
        });
    }

    /// <summary>
    /// Use of PurchawaWioska at the purchawaTake spot. Reksio plays the Purchawa animation, a sound
    /// plays, and Krolewna says one of three lines at random. Then up to two sercePurchawy objects
    /// are shown for half a second, depending on item states, and hidden again.
    /// </summary>
    private RootCutscene CreatePurchawaCutscene(int id)
    {
        // The three conditional groups are independent. sercePurchawy1 shows if Kokos2Wioska is
        // ItemFinished. sercePurchawy2 shows if Kokos1Wioska is ItemFinished or PurchawaWioska is
        // ItemSpawned. Both objects are deactivated after the final 0.5 second wait, so none stays
        // visible. Unlike the pickups, this cutscene fires no trigger, changes no item UI and ends
        // without QuickSave.
        return new RootCutscene(id, CutsceneFlags.Blocker, new Cutscene[] {
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Reksio, 
                new NPCWalkInfo(WioskaConsts.Objects.purchawaTake, WioskaConsts.Objects.purchawaTakeLook)),
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.SetBreak, false),
                new CutsceneCommand (CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false)),
            new IdleBlocker(-1, AdventureItemType.Krolewna),
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Purchawa)),

            new TimeBlocker(0.5f),
            new SoundEventCutscene (SoundSystemEvents.WioskaSpeech.Wioska.sfxZsypSerceSzuka, CutsceneFlags.Blocker),
            new BaseGroupCutscene (CutsceneFlags.RandomSubCutscenes | CutsceneFlags.FastForwardMarker,
                new BaseGroupCutscene (CutsceneFlags.Blocker, CutsceneHelpers.KrolewnaSpeechCutscene (SoundSystemEvents.WioskaSpeech.Wioska.kl_ww016, CutsceneFlags.Blocker)),
                new BaseGroupCutscene (CutsceneFlags.Blocker, CutsceneHelpers.KrolewnaSpeechCutscene (SoundSystemEvents.WioskaSpeech.Wioska.kl_ww015, CutsceneFlags.Blocker)),
                new BaseGroupCutscene (CutsceneFlags.Blocker, CutsceneHelpers.KrolewnaSpeechCutscene (SoundSystemEvents.WioskaSpeech.Wioska.kl_ww017, CutsceneFlags.Blocker))),

            new ConditionalGroupCutscene (1, CutsceneFlags.Blocker, AdventureItemType.Kokos2Wioska,
                AbortConditionMode.AbortOnFalse, AdventureState.ItemFinished,
                new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetActivateRecursively, SceneObjects [WioskaConsts.Objects.sercePurchawy1], true))),

            new ConditionalGroupCutscene (2, CutsceneFlags.Blocker, AdventureItemType.Kokos1Wioska,
                AbortConditionMode.AbortOnFalse, AdventureState.ItemFinished,
                new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetActivateRecursively, SceneObjects [WioskaConsts.Objects.sercePurchawy2], true))),

            new ConditionalGroupCutscene (3, CutsceneFlags.Blocker, AdventureItemType.PurchawaWioska,
                AbortConditionMode.AbortOnFalse, AdventureState.ItemSpawned,
                new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetActivateRecursively, SceneObjects [WioskaConsts.Objects.sercePurchawy2], true))),
            
            new TimeBlocker(0.5f),
            new CutsceneCommandGroup (
                    new CutsceneCommand (CutsceneCommandType.SetActivateRecursively, SceneObjects [WioskaConsts.Objects.sercePurchawy1], false),
                    new CutsceneCommand (CutsceneCommandType.SetActivateRecursively, SceneObjects [WioskaConsts.Objects.sercePurchawy2], false))
        });
    }

    /// <summary>
    /// Pickup of PurchawaWioska from the same purchawaTake node the use cutscene walks to. It plays
    /// the Purchawa animation and a sound, fires Verb_PurchawaWioskaTake, updates the item UI and
    /// ends with the narrator's na_ww021.
    /// </summary>
    private RootCutscene CreatePurchawaTakeCutscene(int id)
    {
        // Fast-forward is enabled in the group that ends the walk and again with the trigger
        // group. The marked group turns it off and restores footsteps before QuickSave. No
        // collider is deactivated here, unlike the other item pickups in this file.
        return new RootCutscene(id, CutsceneFlags.Blocker, new Cutscene[] {
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Reksio, 
                new NPCWalkInfo(WioskaConsts.Objects.purchawaTake, WioskaConsts.Objects.purchawaTakeLook)),
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.SetBreak, false),
                new CutsceneCommand (CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false),
                new CutsceneCommand (CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Purchawa)),

            new TimeBlocker(0.5f),
            new SoundEventCutscene(SoundSystemEvents.WioskaSpeech.Wioska.sfxZsypSerceWyciaga, CutsceneFlags.Blocker),
            new CutsceneCommandGroup (
                    new CutsceneCommand (CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_PurchawaWioskaTake),
                    new CutsceneCommand (CutsceneCommandType.UpdateItemUI, AdventureItemType.PurchawaWioska),
                    new CutsceneCommand (CutsceneCommandType.EnableFastForward, true)),
            new SoundEventCutscene(SoundSystemEvents.WioskaSpeech.Wioska.na_ww021, CutsceneFlags.Blocker),
			new CutsceneCommandGroup (CutsceneFlags.FastForwardMarker, 
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand (CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true)),
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.QuickSave))
        });
    }

    /// <summary>
    /// Hand-over of PurchawaWioska to Krolewna at krolewnaTalk. After Reksio's re_ww022 line, it
    /// fires Verb_SzpiegTaskDone and Verb_PurchawaWioskaGive, removes the item from the UI and runs
    /// a conversation that alternates between the two characters.
    /// </summary>
    private RootCutscene CreatePurchawaGiveCutscene(int id)
    {
        // The triggers and UI removal sit in a group flagged FastForwardMarker right after the
        // first line. Each later exchange pairs a non-blocking ActorAnimation, keyed to the same
        // speech event, with a blocking speech step. Listener animations such as Nuda_1 are played
        // for Reksio during Krolewna's lines. Footstep graphics are not switched here; the
        // cutscene ends by turning fast-forward off and quick saving.
        return new RootCutscene(id, CutsceneFlags.Blocker, new Cutscene[] {
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Reksio, 
                new NPCWalkInfo(WioskaConsts.Objects.krolewnaTalk, WioskaConsts.Objects.krolewnaTalkLook)),
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.SetBreak, false),
                new CutsceneCommand (CutsceneCommandType.EnableFastForward, true)),
            new IdleBlocker(-1, AdventureItemType.Krolewna),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.re_ww022, CutsceneFlags.Blocker),
            new CutsceneCommandGroup (CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand (CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_SzpiegTaskDone),
                    new CutsceneCommand (CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_PurchawaWioskaGive),
                    new CutsceneCommand (CutsceneCommandType.RemoveItemUI, AdventureItemType.PurchawaWioska)),

            new SoundEventCutscene(SoundSystemEvents.WioskaSpeech.Wioska.sfxZsypBrama),

            new ActorAnimation(CutsceneFlags.DontRepeat,
                new AnimationClipInfo(AdventureItemType.Krolewna, KrolewnaAnimations.PoprawiaWlosy)),
            CutsceneHelpers.KrolewnaSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.kl_ww023, CutsceneFlags.Blocker),
            
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WioskaSpeech.Wioska.re_ww024,
                    new AnimationClipInfo (AdventureItemType.Reksio, ReksioAnimations.Disagree, 0.5f),
                    new AnimationClipInfo (AdventureItemType.Reksio, ReksioAnimations.Konspira)),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.re_ww024, CutsceneFlags.Blocker),
            
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                new AnimationClipInfo(AdventureItemType.Krolewna, KrolewnaAnimations.PoprawiaWlosy)),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.WioskaSpeech.Wioska.kl_ww025,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_1)),
            CutsceneHelpers.KrolewnaSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.kl_ww025, CutsceneFlags.Blocker),
            
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WioskaSpeech.Wioska.re_ww026, 
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle, 1.5f)),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.re_ww026, CutsceneFlags.Blocker),
            
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                new AnimationClipInfo(AdventureItemType.Krolewna, KrolewnaAnimations.Gada)),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.WioskaSpeech.Wioska.kl_ww027,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_1)),
            CutsceneHelpers.KrolewnaSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.kl_ww027, CutsceneFlags.Blocker),
            
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WioskaSpeech.Wioska.re_ww028,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseGround, 1f)),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.re_ww028, CutsceneFlags.Blocker),
            
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WioskaSpeech.Wioska.kl_ww029a,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_1, 2f),
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_2)),
            CutsceneHelpers.KrolewnaSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.kl_ww029a, CutsceneFlags.Blocker),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WioskaSpeech.Wioska.kl_ww029b,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Agree),
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_2, 2f, 4f)),
            CutsceneHelpers.KrolewnaSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.kl_ww029b, CutsceneFlags.Blocker),

            new CutsceneCommandGroup (CutsceneFlags.FastForwardMarker, 
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.QuickSave))
        });
    }

    /// <summary>
    /// Opening conversation for a first arrival. Reksio is teleported to zsypWioskaUse0 and fades
    /// in while walking to krolewnaTalk, then talks through kl_ww001 to re_ww012 with Krolewna. At
    /// the end it fires Verb_SzpiegTask, which StartScene checks to skip this opening on later
    /// arrivals.
    /// </summary>
    private RootCutscene CreateTestSzpiegaStartCutscene(int id)
    {
        // The root is flagged DisableQuickSave, yet the final group issues an explicit QuickSave.
        // The fade-in and the walk share one blocking group. The camera follow target id comes
        // from ZsypConsts.Objects, not WioskaConsts. Each exchange begins with a step flagged
        // FastForwardMarker. Verb_SzpiegTask, BounceTaskUI, fast-forward off, footsteps on and
        // QuickSave all sit in the final marked group.
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave, new Cutscene[] {
            new IdleBlocker(-1, AdventureItemType.Krolewna),

            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetBreak, false),
                new CutsceneCommand (CutsceneCommandType.TeleportNPC, AdventureItemType.Reksio, 
                    0, WioskaConsts.Objects.zsypWioskaUse0),
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false),
                new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Reksio, FadeType.FadeIn),
                new CutsceneCommand (CutsceneCommandType.SetCameraFollow, ZsypConsts.Objects.ReksioObject, true)),
            new BaseGroupCutscene (CutsceneFlags.Blocker,
                new CameraFadeCutscene(FadeType.FadeIn, CutsceneFlags.Default),
                new NPCMoveCutscene(AdventureItemType.Reksio, 
                    new NPCWalkInfo(WioskaConsts.Objects.krolewnaTalk, WioskaConsts.Objects.krolewnaTalkLook))),
            new CutsceneCommandGroup (new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat,
                SoundSystemEvents.WioskaSpeech.Wioska.kl_ww001,
                    new AnimationClipInfo(AdventureItemType.Krolewna, KrolewnaAnimations.Gada)),
            CutsceneHelpers.KrolewnaSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.kl_ww001, CutsceneFlags.Blocker),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WioskaSpeech.Wioska.re_ww002,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseGround, 1f)),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.re_ww002, CutsceneFlags.Blocker),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WioskaSpeech.Wioska.kl_ww003,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_1)),
            new ActorAnimation(CutsceneFlags.DontRepeat,
                SoundSystemEvents.WioskaSpeech.Wioska.kl_ww003,
                    new AnimationClipInfo(AdventureItemType.Krolewna, KrolewnaAnimations.Gada)),
            CutsceneHelpers.KrolewnaSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.kl_ww003, CutsceneFlags.Blocker),
                        
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WioskaSpeech.Wioska.re_ww004,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Konspira)),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.re_ww004, CutsceneFlags.Blocker),
            
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WioskaSpeech.Wioska.kl_ww005,
                    new AnimationClipInfo(AdventureItemType.Krolewna, KrolewnaAnimations.Gada)),
            CutsceneHelpers.KrolewnaSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.kl_ww005, CutsceneFlags.Blocker),
            
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WioskaSpeech.Wioska.re_ww006,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Disagree)),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.re_ww006, CutsceneFlags.Blocker),
            
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WioskaSpeech.Wioska.kl_ww007,
                new AnimationClipInfo(AdventureItemType.Krolewna, KrolewnaAnimations.Gada)),
            CutsceneHelpers.KrolewnaSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.kl_ww007, CutsceneFlags.Blocker),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WioskaSpeech.Wioska.re_ww008,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_2)),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.re_ww008, CutsceneFlags.Blocker),
            
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WioskaSpeech.Wioska.kl_ww009,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_2)),
            new ActorAnimation(CutsceneFlags.DontRepeat,
                SoundSystemEvents.WioskaSpeech.Wioska.kl_ww009,
                    new AnimationClipInfo(AdventureItemType.Krolewna, KrolewnaAnimations.Gada)),
            CutsceneHelpers.KrolewnaSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.kl_ww009, CutsceneFlags.Blocker),
            
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WioskaSpeech.Wioska.re_ww010,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Agree)),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.re_ww010, CutsceneFlags.Blocker),
            
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WioskaSpeech.Wioska.kl_ww011a,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_2)),
            new ActorAnimation(CutsceneFlags.DontRepeat,
                    new AnimationClipInfo(AdventureItemType.Krolewna, KrolewnaAnimations.Gada)),
            CutsceneHelpers.KrolewnaSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.kl_ww011a, CutsceneFlags.Blocker),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WioskaSpeech.Wioska.kl_ww011b,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_1)),
            new ActorAnimation(CutsceneFlags.DontRepeat,
                    new AnimationClipInfo(AdventureItemType.Krolewna, KrolewnaAnimations.Gada)),
            CutsceneHelpers.KrolewnaSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.kl_ww011b, CutsceneFlags.Blocker),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WioskaSpeech.Wioska.re_ww012,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Happy)),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.re_ww012, CutsceneFlags.Blocker),

            new CutsceneCommandGroup (CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand (CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_SzpiegTask),
                    new CutsceneCommand (CutsceneCommandType.BounceTaskUI),
                    new CutsceneCommand (CutsceneCommandType.EnableFastForward, false),
                    new CutsceneCommand (CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true),
                    new CutsceneCommand (CutsceneCommandType.QuickSave))
        });
    }

    /// <summary>
    /// First Krolewna talk: Reksio walks to krolewnaTalk and Krolewna says kl_ww013. StartScene
    /// never plays it directly; its id is only registered there.
    /// </summary>
    private RootCutscene CreateKrolewnaTalk0Cutscene(int id)
    {
        // Passes the steps as separate arguments, not as a Cutscene array like the builders above.
        // It fires no trigger and has no QuickSave, so playing it leaves item and trigger state
        // unchanged.
        return new RootCutscene(id, CutsceneFlags.Blocker, 
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Reksio, 
                new NPCWalkInfo(WioskaConsts.Objects.krolewnaTalk, WioskaConsts.Objects.krolewnaTalkLook)),
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.SetBreak, false),
                new CutsceneCommand (CutsceneCommandType.EnableFastForward, true)),
            new IdleBlocker(-1, AdventureItemType.Krolewna),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.WioskaSpeech.Wioska.kl_ww013,
                    new AnimationClipInfo (AdventureItemType.Krolewna, KrolewnaAnimations.Gada)),
            CutsceneHelpers.KrolewnaSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.kl_ww013, CutsceneFlags.Blocker),
            new CutsceneCommandGroup (CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false))
        );
    }

    /// <summary>
    /// Second Krolewna talk: a four-line exchange from re_ww030 to kl_ww033 that ends by firing
    /// Verb_KrolewnaTalk and quick saving.
    /// </summary>
    private RootCutscene CreateKrolewnaTalk1Cutscene(int id)
    {
        // re_ww032 gives Reksio three clips in sequence (Nuda_1, Konspira, Disagree) under one
        // speech event. Verb_KrolewnaTalk fires in the same marked group that turns fast-forward
        // off, and QuickSave follows as a separate step.
        return new RootCutscene(id, CutsceneFlags.Blocker,
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Reksio, 
                new NPCWalkInfo(WioskaConsts.Objects.krolewnaTalk, WioskaConsts.Objects.krolewnaTalkLook)),
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.SetBreak, false),
                new CutsceneCommand (CutsceneCommandType.EnableFastForward, true)),
            new IdleBlocker(-1, AdventureItemType.Krolewna),
            
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.WioskaSpeech.Wioska.re_ww030,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Konspira)),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.re_ww030, CutsceneFlags.Blocker),
            
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WioskaSpeech.Wioska.kl_ww031,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_1)),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.WioskaSpeech.Wioska.kl_ww031,
                new AnimationClipInfo(AdventureItemType.Krolewna, KrolewnaAnimations.Gada)),
            CutsceneHelpers.KrolewnaSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.kl_ww031, CutsceneFlags.Blocker),
            
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WioskaSpeech.Wioska.re_ww032,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_1),
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Konspira),
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Disagree)),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.re_ww032, CutsceneFlags.Blocker),
            
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WioskaSpeech.Wioska.kl_ww033,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_2)),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.WioskaSpeech.Wioska.kl_ww033,
                    new AnimationClipInfo(AdventureItemType.Krolewna, KrolewnaAnimations.Gada)),
            CutsceneHelpers.KrolewnaSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.kl_ww033, CutsceneFlags.Blocker),
            
            new CutsceneCommandGroup (CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                    new CutsceneCommand (CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_KrolewnaTalk)),
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.QuickSave))
        );
    }

    /// <summary>
    /// Third Krolewna talk: Reksio's re_ww034 and Krolewna's kl_ww035.
    /// </summary>
    private RootCutscene CreateKrolewnaTalk2Cutscene(int id)
    {
        // Same approach as the other talks (break during the walk, IdleBlocker on Krolewna, then
        // speech), with no trigger and no save at the end.
        return new RootCutscene(id, CutsceneFlags.Blocker,
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Reksio, 
                new NPCWalkInfo(WioskaConsts.Objects.krolewnaTalk, WioskaConsts.Objects.krolewnaTalkLook)),
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.SetBreak, false),
                new CutsceneCommand (CutsceneCommandType.EnableFastForward, true)),
            new IdleBlocker(-1, AdventureItemType.Krolewna),
            
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.WioskaSpeech.Wioska.re_ww034,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Konspira)),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.re_ww034, CutsceneFlags.Blocker),
            
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WioskaSpeech.Wioska.kl_ww035,
                new AnimationClipInfo(AdventureItemType.Krolewna, KrolewnaAnimations.Gada)),
            CutsceneHelpers.KrolewnaSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.kl_ww035, CutsceneFlags.Blocker),
            
            new CutsceneCommandGroup (CutsceneFlags.FastForwardMarker, 
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false))
        );
    }
    
    /// <summary>
    /// Fourth Krolewna talk: a single line, kl_ww038.
    /// </summary>
    private RootCutscene CreateKrolewnaTalk3Cutscene(int id)
    {
        // A single ActorAnimation and speech follow the walk, and the marked group only turns
        // fast-forward off.
        return new RootCutscene(id, CutsceneFlags.Blocker,
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Reksio, 
                new NPCWalkInfo(WioskaConsts.Objects.krolewnaTalk, WioskaConsts.Objects.krolewnaTalkLook)),
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.SetBreak, false),
                new CutsceneCommand (CutsceneCommandType.EnableFastForward, true)),
            new IdleBlocker(-1, AdventureItemType.Krolewna),

            new ActorAnimation(CutsceneFlags.DontRepeat,
                SoundSystemEvents.WioskaSpeech.Wioska.kl_ww038,
                new AnimationClipInfo(AdventureItemType.Krolewna, KrolewnaAnimations.Gada)),
            CutsceneHelpers.KrolewnaSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.kl_ww038, CutsceneFlags.Blocker),

            new CutsceneCommandGroup (CutsceneFlags.FastForwardMarker, 
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false))
        );
    }

    /// <summary>
    /// Fifth Krolewna talk: a single line, kl_ww047, built the same way as the kl_ww038 talk.
    /// </summary>
    private RootCutscene CreateKrolewnaTalk4Cutscene(int id)
    {
        // Only the speech event differs from the kl_ww038 talk; there is no trigger or QuickSave
        // here either.
        return new RootCutscene(id, CutsceneFlags.Blocker,
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Reksio, 
                new NPCWalkInfo(WioskaConsts.Objects.krolewnaTalk, WioskaConsts.Objects.krolewnaTalkLook)),
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.SetBreak, false),
                new CutsceneCommand (CutsceneCommandType.EnableFastForward, true)),
            new IdleBlocker(-1, AdventureItemType.Krolewna),
            
            new ActorAnimation(CutsceneFlags.DontRepeat,
                SoundSystemEvents.WioskaSpeech.Wioska.kl_ww047,
                new AnimationClipInfo(AdventureItemType.Krolewna, KrolewnaAnimations.Gada)),
            CutsceneHelpers.KrolewnaSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.kl_ww047, CutsceneFlags.Blocker),
            
            new CutsceneCommandGroup (CutsceneFlags.FastForwardMarker, 
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false))
        );
    }

    /// <summary>
    /// Use of an item on Krolewna (id krolewna_use_pudelko). A blocking UseMiddle gesture by Reksio
    /// is followed by an exchange from kl_ww039 to re_ww046, which ends by firing Verb_PuszkaUse
    /// and quick saving.
    /// </summary>
    private RootCutscene CreateKrolewnaPudelkoCutscene(int id)
    {
        // The first ActorAnimation is the only one in this list flagged Blocker, so the UseMiddle
        // gesture completes before any dialogue starts. In re_ww044 Reksio plays three clips
        // (Agree, Konspira, Disagree), two of them given extra float arguments. The trigger sits
        // in the final marked group with fast-forward off, and QuickSave follows on its own.
        return new RootCutscene(id, CutsceneFlags.Blocker,
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Reksio, 
                new NPCWalkInfo(WioskaConsts.Objects.krolewnaTalk, WioskaConsts.Objects.krolewnaTalkLook)),
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.SetBreak, false),
                new CutsceneCommand (CutsceneCommandType.EnableFastForward, true)),
            new IdleBlocker(-1, AdventureItemType.Krolewna),

            new ActorAnimation(CutsceneFlags.Blocker | CutsceneFlags.DontRepeat,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WioskaSpeech.Wioska.kl_ww039,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_1)),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.WioskaSpeech.Wioska.kl_ww039,
                    new AnimationClipInfo(AdventureItemType.Krolewna, KrolewnaAnimations.Gada)),
            CutsceneHelpers.KrolewnaSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.kl_ww039, CutsceneFlags.Blocker),
            
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WioskaSpeech.Wioska.re_ww040,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseGround, 0.5f)),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.re_ww040, CutsceneFlags.Blocker),
            
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                    SoundSystemEvents.WioskaSpeech.Wioska.kl_ww041,
                        new AnimationClipInfo(AdventureItemType.Krolewna, KrolewnaAnimations.Gada)),
            CutsceneHelpers.KrolewnaSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.kl_ww041, CutsceneFlags.Blocker),
            
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                    SoundSystemEvents.WioskaSpeech.Wioska.re_ww042,
                        new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Konspira)),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.re_ww042, CutsceneFlags.Blocker),
            
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                    SoundSystemEvents.WioskaSpeech.Wioska.kl_ww043,
                        new AnimationClipInfo(AdventureItemType.Krolewna, KrolewnaAnimations.Gada)),
            CutsceneHelpers.KrolewnaSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.kl_ww043, CutsceneFlags.Blocker),
            
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WioskaSpeech.Wioska.re_ww044,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Agree),
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Konspira, 2f),
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Disagree, 1f)),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.re_ww044, CutsceneFlags.Blocker),
            
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WioskaSpeech.Wioska.kl_ww045,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_2)),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.WioskaSpeech.Wioska.kl_ww045,
                    new AnimationClipInfo(AdventureItemType.Krolewna, KrolewnaAnimations.Gada)),
            CutsceneHelpers.KrolewnaSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.kl_ww045, CutsceneFlags.Blocker),
            
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WioskaSpeech.Wioska.re_ww046,
                    new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Agree)),
            CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.re_ww046, CutsceneFlags.Blocker),
            
            new CutsceneCommandGroup (CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_PuszkaUse)),
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.QuickSave))
        );
    }

    /// <summary>
    /// Builds an exit: Reksio walks to the first node, fades out while walking the whole node path,
    /// and the scene location is then set to the given Location. nodes must hold at least one id,
    /// because nodes[0] is read directly.
    /// </summary>
    private RootCutscene CreateWyjscieCutscene(int id, Location location, params int[] nodes)
    {
        // Holds Node components in the same order as the ids, which sets the order Reksio walks
        // them.
        ArrayList moveNodes = new ArrayList ();
        // Runs once per id, so a two-id list gives a two-stop path.
        for (int i = 0; i < nodes.Length; ++i)
        {
            // Each id is resolved through SceneObjects and its Node component fetched by type.
            // This happens when the cutscene is built at scene start, not when it plays.
            moveNodes.Add (SceneObjects[nodes[i]].GetComponent (typeof(Node)) as Node);
        }

        // The walk target and its facing argument below are both nodes[0], the inner node of the
        // exit pair.
        int entranceNode = nodes[0];
        // Flagged Default rather than Blocker. After the walk, the group sets break off, turns
        // fast-forward and footstep graphics off, fades the follow out, follows Reksio with the
        // camera and ignores walk-surface collision. The EventBlocker's list holds 10, the same
        // value passed to the CameraFadeCutscene. SetLocation is the last step, after footstep
        // graphics are turned back on.
        return new RootCutscene(id, CutsceneFlags.Default, new Cutscene[] {
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetBreak, true)),

            new NPCMoveCutscene(AdventureItemType.Reksio, 
                new NPCWalkInfo(entranceNode, nodes[0])),
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.SetBreak, false),
                new CutsceneCommand (CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand (CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false),
                new CutsceneCommand (CutsceneCommandType.EnableFadeFollow, AdventureItemType.Reksio, FadeType.FadeOut),
                new CutsceneCommand (CutsceneCommandType.SetCameraFollow, ZsypConsts.Objects.ReksioObject, true),
                new CutsceneCommand (CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, 0, true)),
            new CameraFadeCutscene(10, FadeType.FadeOut, CutsceneFlags.Default),
            new NPCMoveCutscene(AdventureItemType.Reksio, 
                new NPCWalkInfo(moveNodes, 0)),
            new EventBlocker(-1, false, new int[] { 10 }),
            new CutsceneCommandGroup (
                    new CutsceneCommand (CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true),
                    new CutsceneCommand (CutsceneCommandType.SetLocation, location))
        });
    }

    /// <summary>
    /// Entrance from GrotaWeza used while SlonGrota is finished and Krolewna is not. It walks
    /// Reksio in like CreateWejscieCutscene, then plays Krolewna's kl_ww037 and fires
    /// Verb_KrolewnaTalk1.
    /// </summary>
    private RootCutscene CreateWejscieZGrotyKrolenaCutscene(int id, params int[] nodes)
    {
        // Collects the path nodes in the given order. StartScene passes grotaWioskaUse1 first, so
        // Reksio walks from the outer node inward.
        ArrayList moveNodes = new ArrayList ();
        // One Node is added per id; nodes must not be empty, because nodes[0] is used for the
        // teleport.
        for (int i = 0; i < nodes.Length; ++i)
        {
            // Resolved at build time through SceneObjects; the list order is the walking order.
            moveNodes.Add (SceneObjects[nodes[i]].GetComponent (typeof(Node)) as Node);
        }

        // The teleport to nodes[0] and the follow, fade and collision settings are all applied in
        // the first group, before the walk starts. After the walk and fade-in, footsteps and
        // walk-surface collision are restored and fast-forward is enabled for the line. The
        // trigger and QuickSave sit together in the final marked group.
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave, new Cutscene[] {
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetBreak, false), 
                new CutsceneCommand (CutsceneCommandType.TeleportNPC, AdventureItemType.Reksio, 0, nodes[0]),
                new CutsceneCommand (CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand (CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false),
                new CutsceneCommand (CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, 0, true),
                new CutsceneCommand (CutsceneCommandType.EnableFadeFollow, AdventureItemType.Reksio, FadeType.FadeIn),
                new CutsceneCommand (CutsceneCommandType.SetCameraFollow, ZsypConsts.Objects.ReksioObject, true)),
            new NPCMoveCutscene(AdventureItemType.Reksio, 
                new NPCWalkInfo(false, moveNodes, 0)),
            new CameraFadeCutscene(FadeType.FadeIn),
            new CutsceneCommandGroup (
                    new CutsceneCommand (CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true), 
                    new CutsceneCommand (CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, 0, false), 
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.WioskaSpeech.Wioska.kl_ww037,
                    new AnimationClipInfo (AdventureItemType.Krolewna, KrolewnaAnimations.Gada)),
            CutsceneHelpers.KrolewnaSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.kl_ww037, CutsceneFlags.Blocker),
            new CutsceneCommandGroup (CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand (CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_KrolewnaTalk1),
                    new CutsceneCommand (CutsceneCommandType.QuickSave))
        });
    }

    /// <summary>
    /// Plain entrance used both from GrotaWeza and from the zsyp nodes. Reksio is teleported to the
    /// first node, walks the path while the camera fades in, and the game is quick saved.
    /// </summary>
    private RootCutscene CreateWejscieCutscene(int id, params int[] nodes)
    {
        // Holds the path in the order StartScene passes it, which is the reverse of the matching
        // exit's order.
        ArrayList moveNodes = new ArrayList ();
        // Builds one entry per id; nodes[0] must exist for the teleport below.
        for (int i = 0; i < nodes.Length; ++i)
        {
            // Each Node is looked up once, at scene start, when this builder runs inside
            // StartScene.
            moveNodes.Add (SceneObjects[nodes[i]].GetComponent (typeof(Node)) as Node);
        }

        // The root is flagged DisableQuickSave, yet the final group issues QuickSave after
        // restoring footsteps and walk-surface collision. Collision is turned off in the first
        // group so the walk between the two nodes ignores the walk surface, and it is switched
        // back on only at the end.
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave, new Cutscene[] {
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.SetBreak, false), 
                new CutsceneCommand (CutsceneCommandType.TeleportNPC, AdventureItemType.Reksio, 0, nodes[0]),
                new CutsceneCommand (CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand (CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false),
                new CutsceneCommand (CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, 0, true),
                new CutsceneCommand (CutsceneCommandType.EnableFadeFollow, AdventureItemType.Reksio, FadeType.FadeIn),
                new CutsceneCommand (CutsceneCommandType.SetCameraFollow, ZsypConsts.Objects.ReksioObject, true)),
            new NPCMoveCutscene(AdventureItemType.Reksio, 
                new NPCWalkInfo(false, moveNodes, 0)),
            new CameraFadeCutscene(FadeType.FadeIn),
            new CutsceneCommandGroup (
                    new CutsceneCommand (CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true), 
                    new CutsceneCommand (CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, 0, false),
                    new CutsceneCommand (CutsceneCommandType.QuickSave))
        });
    }

    /// <summary>
    /// Registered as wyjscie_grota_close and, unlike the other builders, public. Reksio turns with
    /// a Disagree animation while Krolewna says kl_ww014.
    /// </summary>
    public RootCutscene CreateWrotaCloseCutscene(int id)
    {
        // The walk uses Reksio's own object id and the main camera id as its two arguments.
        // Footstep graphics are switched on both in the first and the last group. Fast-forward is
        // on for the line and turned off in the final group, which carries no FastForwardMarker
        // flag.
        return new RootCutscene(id, CutsceneFlags.Blocker, new Cutscene[] {
            new CutsceneCommandGroup (
                new CutsceneCommand (CutsceneCommandType.SetBreak, false), 
                new CutsceneCommand (CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true)),
            new NPCMoveCutscene(AdventureItemType.Reksio, 
                new NPCWalkInfo(WioskaConsts.Objects.ReksioObject, WioskaConsts.Objects.MainCamera)),
            new CutsceneCommandGroup (new CutsceneCommand (CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation (CutsceneFlags.DontRepeat,
                SoundSystemEvents.WioskaSpeech.Wioska.kl_ww014,
                    new AnimationClipInfo (AdventureItemType.Reksio, ReksioAnimations.Disagree)),
            new ActorAnimation (SoundSystemEvents.WioskaSpeech.Wioska.kl_ww014,
                    new AnimationClipInfo (AdventureItemType.Krolewna, KrolewnaAnimations.Gada)),
            CutsceneHelpers.KrolewnaSpeechCutscene(SoundSystemEvents.WioskaSpeech.Wioska.kl_ww014, CutsceneFlags.Blocker),
			new CutsceneCommandGroup (new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                    new CutsceneCommand (CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true))
        });
    }
}

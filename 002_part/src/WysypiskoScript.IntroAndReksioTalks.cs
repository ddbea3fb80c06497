/*
 * Builds and starts the cutscenes for entering this location and for the Episode 5 talks between
 * Kretes and Reksio. PlayIntroCutscene is the entry point: it branches on the current episode,
 * then on a trigger, a scene flag or the previous location, and plays one cutscene by id. In
 * Episode 5 it first registers the entry cutscene and the talk cutscenes built by the methods
 * below. The entry cutscene sets Verb_WysypiskoReksioFirstEnter, which later entries read to skip
 * it and to restore Reksio's final pose. The three hint builders share one camera pattern: zoom to
 * a target, hold for two seconds, zoom back to Kretes and follow him.
 */
using System.Collections;
using UnityEngine;

public partial class WysypiskoScript : BaseAdventureScene
{
    /// <summary>
    /// Builds the hint for the Sprej item: the camera moves to the sprej collider at zoom 8, holds
    /// for two seconds, then returns to Kretes. Fast-forward is switched on in the first group and
    /// off in the group flagged FastForwardMarker, so the span that can be fast-forwarded is the
    /// zoom-in and the hold. The transforms are looked up when this method runs, not when the
    /// cutscene plays. The collider and the Kretes object must therefore already be present in the
    /// current scene's tables when this is called.
    /// </summary>
    private RootCutscene CreateHint13Cutscene(int id)
    {
        // IgnoreCursorLock and DisableQuickSave are OR-ed into one flag set. None of the three
        // hint builders sets Blocker, while the Episode 5 cutscenes below all do.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Sprej)
            ),
            new CameraZoomCutscene(
                8.00f, ManagerScript.CurrentScene.Colliders[WysypiskoConsts.Colliders.sprej].transform
            ),
            new TimeBlocker(2f),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),
            new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow,
                    WysypiskoConsts.Objects.KretesObject,
                    false
                )
            )
        );
    }
    /// <summary>
    /// Uses the same sequence as the Sprej hint, with three differences: the hint names
    /// ZnakWysypisko, the target is the znak collider, and the zoom-in is 10 instead of 8. Each
    /// hint builder spells out the shared steps separately (the two-second hold, the 15.9 zoom
    /// back, the Kretes camera follow). A change to any of them has to be repeated in all three.
    /// </summary>
    private RootCutscene CreateHint14Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.ZnakWysypisko)
            ),
            new CameraZoomCutscene(
                10.00f, ManagerScript.CurrentScene.Colliders[WysypiskoConsts.Colliders.znak].transform
            ),
            new TimeBlocker(2f),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),
            new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow,
                    WysypiskoConsts.Objects.KretesObject,
                    false
                )
            )
        );
    }
    /// <summary>
    /// Builds the hint for Reksio as an NPC. It uses EnableNPCHint rather than EnableHint, and its
    /// target comes from SceneObjects (reksioEnd) instead of Colliders. The zoom-in is 8, as in the
    /// Sprej hint, and the remaining steps match the other two hint builders.
    /// </summary>
    private RootCutscene CreateHint15Cutscene(int id)
    {
        // The return step is identical in all three hints. It zooms to 15.9 on the Kretes object,
        // then hands camera follow to that object with false as the second argument.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.Reksio)
            ),
            new CameraZoomCutscene(
                8.00f, ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.reksioEnd].transform
            ),
            new TimeBlocker(2f),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),
            new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow,
                    WysypiskoConsts.Objects.KretesObject,
                    false
                )
            )
        );
    }
    /// <summary>
    /// Chooses and plays the entry cutscene for this visit. Episodes 2, 3 and 5 each have their own
    /// block, and every path through a block ends in one PlayCutsceneOnce call. In any other
    /// episode nothing is played here.
    /// </summary>
    void PlayIntroCutscene()
    {
        if (ManagerScript.CurrentEpisode == Episode.Episode2)
        {
            // In Episode 2, while Verb_E2_WysypiskoEnter is not enabled, kretes_enter plays
            // whatever the previous location was. Once the trigger is enabled, the origin decides.
            // For example, coming from Farma gives tunelzfarmy, and coming from anywhere other
            // than Sortownia or Farma gives kretes_normal_enter.
            if (ManagerScript.TriggerEnabled(AdventureTrigger.Verb_E2_WysypiskoEnter))
            {
                if (ManagerScript.PrevLocation == Location.Sortownia)
                {
                    CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.sortownia_exit);
                }
                else if (ManagerScript.PrevLocation == Location.Farma)
                {
                    CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.tunelzfarmy);
                }
                else
                {
                    CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.kretes_normal_enter);
                }
            }
            else
            {
                CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.kretes_enter);
            }
        }
        // In Episode 3 the AresztowanieRuchuOporu flag is tested before the previous location.
        // When it is set, the arrest cutscene plays even for an arrival from Farma or RuchOporu.
        if (ManagerScript.CurrentEpisode == Episode.Episode3)
        {
            if (AresztowanieRuchuOporu)
            {
                // The Enabled flag of the CutsceneIdleBehaviour on AlfredoObject and fernandoWy is
                // cleared before the arrest cutscene is registered and played.
                SceneObjects[WysypiskoConsts.Objects.AlfredoObject].GetComponent<CutsceneIdleBehaviour>().Enabled = false;
                SceneObjects[WysypiskoConsts.Objects.fernandoWy].GetComponent<CutsceneIdleBehaviour>().Enabled = false;

                // Physics.IgnoreLayerCollision changes a global Unity physics setting, not just
                // this scene. From here on, objects on the Wall layer stop colliding with objects
                // on the 3dnpc and 3dnpc1 layers until the same call is made with false. Both NPC
                // layers are covered, so an NPC on either one can pass Wall colliders.
                Physics.IgnoreLayerCollision(LayerMask.NameToLayer("Wall"), LayerMask.NameToLayer("3dnpc"), true);
                Physics.IgnoreLayerCollision(LayerMask.NameToLayer("Wall"), LayerMask.NameToLayer("3dnpc1"), true);
                // Sets the legacy Animation state of Alfredo's walk clip to WrapMode.Loop, so the
                // walk repeats for as long as it plays instead of stopping after one pass. The NPC
                // is fetched through GetAdventureNPC by AlfredoWy, not through SceneObjects.
                ManagerScript.GetAdventureNPC(AdventureItemType.AlfredoWy).AnimationObject.animation[AlfredoAnimations.Walk].wrapMode = WrapMode.Loop;
                // The arrest cutscene is built here and registered under
                // WiezienieConsts.Cutscenes.aresztowanie. That is the id passed to
                // PlayCutsceneOnce on the next line, so it is registered before the call that
                // plays it. It is only built on this branch.
                CutsceneScript.AddCutscenes(CreateAresztowanieRuchuOporuCutscene(WiezienieConsts.Cutscenes.aresztowanie));
                CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.aresztowanie);
            }
            else if (ManagerScript.PrevLocation == Location.Farma)
            {
                // Without the arrest, the origin decides: Farma gives tunelzfarmy, RuchOporu gives
                // kretes_exit_ruch_oporu, and anything else gives kretes_normal_enter. tunelzfarmy
                // and kretes_normal_enter are the same ids used in Episode 2.
                CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.tunelzfarmy);
            }
            else if (ManagerScript.PrevLocation == Location.RuchOporu)
            {
                CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.kretes_exit_ruch_oporu);
            }
            else
            {
                CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.kretes_normal_enter);
            }
        }
        // Episode 5 builds and registers its cutscenes on entry. Apart from the arrest cutscene,
        // the Episode 2 and 3 blocks only play ids and register nothing here.
        if (ManagerScript.CurrentEpisode == Episode.Episode5)
        {
            // Registers the entry cutscene and the five talk cutscenes under their episode5 ids on
            // every Episode 5 entry, before either branch below plays anything. The talk ids are
            // only registered here, never played.
            CutsceneScript.AddCutscenes(
                CreateEpisode5EnterCutscene(WysypiskoConsts.Cutscenes.episode5enter),
                CreateReksioTalk0Cutscene(WysypiskoConsts.Cutscenes.episode5reksio0),
                CreateReksioTalk1Cutscene(WysypiskoConsts.Cutscenes.episode5reksio1),
                CreateReksioTalk2Cutscene(WysypiskoConsts.Cutscenes.episode5reksio2),
                CreateReksioTalk3Cutscene(WysypiskoConsts.Cutscenes.episode5reksio3),
                CreateReksioTalk4Cutscene(WysypiskoConsts.Cutscenes.episode5reksio4)
            );
            // Verb_WysypiskoReksioFirstEnter is set by a TriggerEvent near the end of the entry
            // cutscene. Until that step has run, each Episode 5 entry asks for episode5enter
            // through PlayCutsceneOnce.
            if (!ManagerScript.TriggerEnabled(AdventureTrigger.Verb_WysypiskoReksioFirstEnter))
            {
                CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.episode5enter);
            }
            else
            {
                // After the first entry, the balloon scene is not replayed. Instead the reksioAnim
                // object is posed as at the end of the reksiowysypisko clip, the same clip the
                // entry cutscene starts with PlayAnimation. That way the object stands where the
                // entry cutscene left it.
                Animation anim = ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.reksioAnim].animation;
                AnimationState state = anim["reksiowysypisko"];
                state.enabled = true;
                // normalizedTime 1.0 is the clip's end whatever its length in seconds, and weight
                // 1.0 gives this state full influence. Sample() then applies that single frame
                // immediately.
                state.normalizedTime = 1.0f;
                state.weight = 1.0f;
                anim.Sample();
                // Disabling the state after sampling keeps the animation system from evaluating
                // the clip on later frames. The pose applied by Sample() stays on the transforms.
                state.enabled = false;
                // On later Episode 5 entries, an arrival from RuchOporu plays
                // kretes_exit_ruch_oporu and any other origin plays kretes_normal_enter, the same
                // split as in Episode 3.
                if (ManagerScript.PrevLocation != Location.RuchOporu)
                {
                    CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.kretes_normal_enter);
                }
                else
                {
                    CutsceneScript.PlayCutsceneOnce(WysypiskoConsts.Cutscenes.kretes_exit_ruch_oporu);
                }
            }
        }
    }
    /// <summary>
    /// Builds the first Episode 5 entry. Reksio plays the OdlatujeBalonem and Laduje clips and
    /// Kretes walks in; after their dialogue, Kretes walks through ruchOporuEnter1 to
    /// ruchOporuEnter0 while fading out, and the camera fades out. The last two groups set
    /// Verb_WysypiskoReksioFirstEnter and Verb_E5_BadaniePuszki_Start, switch the location to
    /// RuchOporu and then quick-save, in that order. The cutscene carries DisableQuickSave, while
    /// its final group issues QuickSave explicitly.
    /// </summary>
    public RootCutscene CreateEpisode5EnterCutscene(int id)
    {
        // The Node components of enter0 and enter1 are added in that order and form the waypoint
        // list for Kretes's first blocking walk. GetComponent(typeof(Node)) as Node yields null
        // instead of throwing when an object has no Node, so such an object would put a null entry
        // in the list.
        System.Collections.ArrayList arrayList = new ArrayList();
        // enter0 is also Kretes's teleport target in the opening group, so the walk list starts
        // where he has just been placed.
        arrayList.Add(SceneObjects[WysypiskoConsts.Objects.enter0].GetComponent(typeof(Node)) as Node);
        // enter1 ends this walk, and every talk cutscene uses it as the start of Kretes's walk to
        // ReksioObject.
        arrayList.Add(SceneObjects[WysypiskoConsts.Objects.enter1].GetComponent(typeof(Node)) as Node);
        // The opening group runs before anything else. It sets SetBreak to false, teleports Kretes
        // to enter0 and Reksio to ReksioObject on path Sciezka, and lets Kretes ignore
        // walk-surface collision. It also enables fade-follow for Reksio, turns footstep graphics
        // off for both, and makes the camera follow ReksioObject. After Reksio's clips and the
        // reksiowysypisko animation start, the camera fades in and a four-second wait passes. Only
        // then does follow switch to Kretes for his walk, followed by the dialogue and a second
        // walk in their own fast-forward spans.
        return new RootCutscene(id, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,

            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(
                    CutsceneCommandType.TeleportNPC,
                    AdventureItemType.Kretes,
                    WysypiskoConsts.Path.Sciezka,
                    WysypiskoConsts.Objects.enter0
                ),
                new CutsceneCommand(
                    CutsceneCommandType.TeleportNPC,
                    AdventureItemType.Reksio,
                    WysypiskoConsts.Path.Sciezka,
                    WysypiskoConsts.Objects.ReksioObject
                ),
                new CutsceneCommand(
                    CutsceneCommandType.IgnoreWalkSurfaceCollision,
                    AdventureItemType.Kretes,
                    WysypiskoConsts.Path.Sciezka,
                    true
                ),
                new CutsceneCommand(
                    CutsceneCommandType.EnableFadeFollow,
                    AdventureItemType.Reksio
                ),
                new CutsceneCommand(
                    CutsceneCommandType.EnableFootstepsGfx,
                    AdventureItemType.Kretes,
                    false
                ),
                new CutsceneCommand(
                    CutsceneCommandType.EnableFootstepsGfx,
                    AdventureItemType.Reksio,
                    false
                ),
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow,
                    WysypiskoConsts.Objects.ReksioObject,
                    true
                )
            ),
            new ActorAnimation(
                CutsceneFlags.DontRepeat,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.OdlatujeBalonem, 2.3f),
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Laduje, 1.5f)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(
                    CutsceneCommandType.PlayAnimation,
                    SceneObjects[WysypiskoConsts.Objects.reksioAnim].animation,
                    "reksiowysypisko"
                )
            ),
            new CameraFadeCutscene(FadeType.FadeIn, CutsceneFlags.Default),
            new TimeBlocker(4),
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow,
                    WysypiskoConsts.Objects.KretesObject,
                    false
                )
            ),
            new NPCMoveCutscene(
                AdventureItemType.Kretes,
                CutsceneFlags.Blocker,
                new NPCWalkInfo(false, arrayList, 0)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(
                    CutsceneCommandType.EnableFastForward,
                    true
                )
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat,
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws200,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeUp, 0.6f),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 2f, 3f)
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat,
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws200,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Happy)
            ),
            CutsceneHelpers.KretesSpeechCutscene(
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws200,
                CutsceneFlags.Blocker
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.re_ws201,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.TakeMiddle)
            ),
            CutsceneHelpers.ReksioSpeechCutscene(
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.re_ws201,
                CutsceneFlags.Blocker
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws202a,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown, 0.8f),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira)
            ),
            CutsceneHelpers.KretesSpeechCutscene(
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws202a,
                CutsceneFlags.Blocker
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws202b,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 3, 3)
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat,
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws202b,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_2)
            ),
            CutsceneHelpers.KretesSpeechCutscene(
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws202b,
                CutsceneFlags.Blocker
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.re_ws203,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Konspira)
            ),
            CutsceneHelpers.ReksioSpeechCutscene(
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.re_ws203,
                CutsceneFlags.Blocker
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws204,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira)
            ),
            CutsceneHelpers.KretesSpeechCutscene(
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws204,
                CutsceneFlags.Blocker
            ),
            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(
                    CutsceneCommandType.EnableFastForward,
                    false
                )
            ),
               new NPCMoveCutscene(
                AdventureItemType.Kretes,
                new NPCWalkInfo(WysypiskoConsts.Objects.ruchOporuEnter1, WysypiskoConsts.Objects.ruchOporuEnter0)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(
                    CutsceneCommandType.EnableFastForward,
                    true
                )
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat,
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws164,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1)
            ),
            CutsceneHelpers.KretesSpeechCutscene(
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws164,
                CutsceneFlags.Blocker
            ),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false),
                new CutsceneCommand(
                    CutsceneCommandType.EnableFadeFollow,
                    AdventureItemType.Kretes,
                    FadeType.FadeOut
                ),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false),
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, WysypiskoConsts.Path.Sciezka, true),
                new CutsceneCommand(CutsceneCommandType.SetActivateRecursivelyId, WysypiskoConsts.Objects.przyslonka, true)
            ),
            new NPCMoveCutscene(
                AdventureItemType.Kretes,
                CutsceneFlags.Default,
                new NPCWalkInfo(WysypiskoConsts.Objects.ruchOporuEnter0, WysypiskoConsts.Objects.ruchOporuEnter0, 0)
            ),


            new CameraFadeCutscene(FadeType.FadeOut, 1f),
            new CutsceneCommandGroup(
                new CutsceneCommand(
                    CutsceneCommandType.TriggerEvent,
                    AdventureTrigger.Verb_WysypiskoReksioFirstEnter
                ),
                new CutsceneCommand(
                    CutsceneCommandType.TriggerEvent,
                    AdventureTrigger.Verb_E5_BadaniePuszki_Start
                ),
                new CutsceneCommand(
                    CutsceneCommandType.SetLocation,
                    Location.RuchOporu
                )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(
                    CutsceneCommandType.QuickSave
                )
            )
        );
    }

    /// <summary>
    /// Builds the first talk (episode5reksio0). Kretes walks from enter1 to ReksioObject, then
    /// fast-forward is enabled for the dialogue and disabled in the closing FastForwardMarker
    /// group. Each line is an ActorAnimation tied to a speech sound event, followed by a blocking
    /// speech cutscene for the same event. The speaker's ActorAnimation carries FastForwardMarker
    /// on every line but the first. Unlike the entry cutscene, only Blocker is set, without
    /// DisableQuickSave.
    /// </summary>
    private RootCutscene CreateReksioTalk0Cutscene(int id)
    {
        // SetBreak is true only around the walk to Reksio and is set back to false before the
        // dialogue starts. Each of the four talk builders repeats this framing.
        return new RootCutscene(id, CutsceneFlags.Blocker,
             new CutsceneCommandGroup(
                new CutsceneCommand(
                    CutsceneCommandType.SetBreak,
                    true
                )
            ),
            new NPCMoveCutscene(
                AdventureItemType.Kretes,
                new NPCWalkInfo(WysypiskoConsts.Objects.enter1, WysypiskoConsts.Objects.ReksioObject)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(
                    CutsceneCommandType.SetBreak,
                    false
                ),
                new CutsceneCommand(
                    CutsceneCommandType.EnableFastForward,
                    true
                )
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat,
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.re_ws205,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Konspira)
            ),
            CutsceneHelpers.ReksioSpeechCutscene(
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.re_ws205,
                CutsceneFlags.Blocker
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws206,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie, 3),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 2f, 3f)
            ),
            CutsceneHelpers.KretesSpeechCutscene(
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws206,
                CutsceneFlags.Blocker
            ),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            )
        );
    }
    /// <summary>
    /// Builds the second talk (episode5reksio1), with the same walk and fast-forward frame as the
    /// first and four lines. For kr_ws208, a second ActorAnimation on the same sound event gives
    /// Reksio the Nuda_2 clip while Kretes speaks. That listener animation has no
    /// FastForwardMarker, like the listener animations in the entry cutscene.
    /// </summary>
    private RootCutscene CreateReksioTalk1Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.Blocker,
             new CutsceneCommandGroup(
                new CutsceneCommand(
                    CutsceneCommandType.SetBreak,
                    true
                )
            ),
            new NPCMoveCutscene(
                AdventureItemType.Kretes,
                new NPCWalkInfo(WysypiskoConsts.Objects.enter1, WysypiskoConsts.Objects.ReksioObject)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(
                    CutsceneCommandType.SetBreak,
                    false
                ),
                new CutsceneCommand(
                    CutsceneCommandType.EnableFastForward,
                    true
                )
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat,
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.re_ws207,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Konspira)
            ),
            CutsceneHelpers.ReksioSpeechCutscene(
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.re_ws207,
                CutsceneFlags.Blocker
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws208,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat,
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws208,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_2)
            ),
            CutsceneHelpers.KretesSpeechCutscene(
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws208,
                CutsceneFlags.Blocker
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.re_ws209,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_1)
            ),
            CutsceneHelpers.ReksioSpeechCutscene(
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.re_ws209,
                CutsceneFlags.Blocker
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws210,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 2f, 3f),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)
            ),
            CutsceneHelpers.KretesSpeechCutscene(
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws210,
                CutsceneFlags.Blocker
            ),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            )
        );
    }
    /// <summary>
    /// Builds the third talk (episode5reksio2), with the same frame. Reksio speaks one line, and
    /// Kretes's reply is split into two events, kr_ws212a and kr_ws212b. Each part has its own
    /// animation and blocking speech step, as in the entry cutscene's kr_ws202a and kr_ws202b.
    /// </summary>
    private RootCutscene CreateReksioTalk2Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.Blocker,
             new CutsceneCommandGroup(
                new CutsceneCommand(
                    CutsceneCommandType.SetBreak,
                    true
                )
            ),
            new NPCMoveCutscene(
                AdventureItemType.Kretes,
                new NPCWalkInfo(WysypiskoConsts.Objects.enter1, WysypiskoConsts.Objects.ReksioObject)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(
                    CutsceneCommandType.SetBreak,
                    false
                ),
                new CutsceneCommand(
                    CutsceneCommandType.EnableFastForward,
                    true
                )
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat,
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.re_ws211,
                 new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Konspira)
            ),
            CutsceneHelpers.ReksioSpeechCutscene(
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.re_ws211,
                CutsceneFlags.Blocker
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws212a,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 2f, 3f),
                 new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira)
            ),
            CutsceneHelpers.KretesSpeechCutscene(
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws212a,
                CutsceneFlags.Blocker
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws212b,
                 new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 2f, 3f)
            ),
            CutsceneHelpers.KretesSpeechCutscene(
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws212b,
                CutsceneFlags.Blocker
            ),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            )
        );
    }
    /// <summary>
    /// Builds the fourth talk (episode5reksio3), the longest, with seven lines. Kretes opens here,
    /// while Reksio opens the three talks above. Its closing group switches fast-forward off and
    /// also fires Verb_WysypiskoReksioLastTalk, and a separate final group quick-saves. None of the
    /// three talk builders above changes a trigger or saves.
    /// </summary>
    private RootCutscene CreateReksioTalk3Cutscene(int id)
    {
        // Two lines, kr_ws215 and kr_ws217, pair Kretes's animation with a Reksio listener
        // animation on the same sound event. In kr_ws217, Kretes's three clips are passed to a
        // single ActorAnimation.
        return new RootCutscene(id, CutsceneFlags.Blocker,
             new CutsceneCommandGroup(
                new CutsceneCommand(
                    CutsceneCommandType.SetBreak,
                    true
                )
            ),
            new NPCMoveCutscene(
                AdventureItemType.Kretes,
                new NPCWalkInfo(WysypiskoConsts.Objects.enter1, WysypiskoConsts.Objects.ReksioObject)
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(
                    CutsceneCommandType.SetBreak,
                    false
                ),
                new CutsceneCommand(
                    CutsceneCommandType.EnableFastForward,
                    true
                )
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat,
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws213,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 2f, 3f)
            ),
            CutsceneHelpers.KretesSpeechCutscene(
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws213,
                CutsceneFlags.Blocker
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.re_ws214,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Konspira)
            ),
            CutsceneHelpers.ReksioSpeechCutscene(
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.re_ws214,
                CutsceneFlags.Blocker
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws215,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 2f, 3f),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira)
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat,
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws215,
                 new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_2)
            ),
            CutsceneHelpers.KretesSpeechCutscene(
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws215,
                CutsceneFlags.Blocker
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.re_ws216,
                 new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Agree)
            ),
            CutsceneHelpers.ReksioSpeechCutscene(
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.re_ws216,
                CutsceneFlags.Blocker
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws217,
                 new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 2f, 3f)
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat,
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws217,
                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_1)
            ),
            CutsceneHelpers.KretesSpeechCutscene(
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws217,
                CutsceneFlags.Blocker
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.re_ws218,
                 new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Konspira)
            ),
            CutsceneHelpers.ReksioSpeechCutscene(
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.re_ws218,
                CutsceneFlags.Blocker
            ),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws219,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)
            ),
            CutsceneHelpers.KretesSpeechCutscene(
                SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws219,
                CutsceneFlags.Blocker
            ),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(
                    CutsceneCommandType.TriggerEvent,
                    AdventureTrigger.Verb_WysypiskoReksioLastTalk
                )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand(
                    CutsceneCommandType.QuickSave
                )
            )
        );
    }
}

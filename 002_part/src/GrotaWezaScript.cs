/*
 * Sets up one adventure scene. On start it builds every cutscene the scene can play and registers
 * them with CutsceneScript under ids from GrotaWezaConsts.Cutscenes. Unless a save is loading, it
 * then picks an entry cutscene from the previous location. Each builder returns a RootCutscene, an
 * ordered list of steps (walks, command groups, actor animations, speech and blockers), and looks
 * up scene objects, colliders and animations when it is built, not when it plays. Take cutscenes
 * add items to the UI. Put cutscenes remove them at the elephant, and all but miotla_put invoke
 * elemIncrement on SlonGrota; miotla_put instead runs the snake sequence and changes location.
 * Developer builds read test keys every frame.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Places the component under the Adventure/GrotaWeza path of Unity's Add Component menu. The class
/// declares no fields of its own. Colliders, SceneObjects, Animations, CutsceneScript and
/// ManagerScript are not declared here and are indexed directly with GrotaWezaConsts ids, so each
/// id used by a builder has to resolve in the scene when StartScene runs.
/// </summary>
[AddComponentMenu("Adventure/GrotaWeza/GrotaWezaScript")]
public class GrotaWezaScript : BaseAdventureScene
{
    /// <summary>
    /// Scene entry point, in three stages: register all cutscenes, choose how the player enters,
    /// then prepare cutscene testing. Every builder runs inside the single AddCutscenes call, so
    /// every scene lookup the cutscenes need happens during that call and not later when a cutscene
    /// is played. The entry cutscenes are started by id only after registration, which is why the
    /// AddCutscenes call has to stay above the state checks.
    /// </summary>
    public override void StartScene()
    {
        // Base setup runs before any builder reads scene objects, colliders or animations.
        base.StartScene();

        // Subtitles are loaded before any speech cutscene is registered or started.
        SubtitlesManager.Instance.LoadSubtitlesFromSound(null);

        // Builds and registers every cutscene in one array; each builder passes its
        // GrotaWezaConsts.Cutscenes id into the RootCutscene constructor. Take and put entries
        // share builders and differ only in arguments. For example, beczka1 take walks Reksio to
        // beczka1Take facing beczka1TakeLook, plays UseGround, waits 0.5, deactivates the beczka1
        // collider object, fires Verb_Beczka1GrotaTake, adds Beczka1Grota and plays re_gw037. The
        // eight-argument CreateElephantPutCutscene serves sedes1, sedes2, talerz1, talerz2 and
        // pralka; the ten-argument one adds a blocker and a path for miska, both narta and rura.
        CutsceneScript.AddCutscenes( new RootCutscene[] {
            CreateManuelTalk1Cutscene( GrotaWezaConsts.Cutscenes.manuel_talk_first),
            CreateKogutFirstCutscene( GrotaWezaConsts.Cutscenes.kogut_talk_first),
            CreateKogutSecondCutscene( GrotaWezaConsts.Cutscenes.kogut_talk_second),
            CreateKogutStartTaskCutscene( GrotaWezaConsts.Cutscenes.kogut_start_task),
            CreateKogutPouczaCutscene( GrotaWezaConsts.Cutscenes.kogut_poucza),
            CreateManuelTalk2Cutscene( GrotaWezaConsts.Cutscenes.manuel_talk_second),
            CreateManuelTalk3Cutscene( GrotaWezaConsts.Cutscenes.manuel_talk_third),
            CreateManuelTalk4Cutscene( GrotaWezaConsts.Cutscenes.manuel_talk_po_wezu),
            CreateTakeRCutscene( GrotaWezaConsts.Cutscenes.beczka1_take,
                            GrotaWezaConsts.Objects.beczka1Take,
                            GrotaWezaConsts.Objects.beczka1TakeLook,
                            ReksioAnimations.UseGround,
                            0.5f,
                            AdventureItemType.Beczka1Grota,
                            AdventureTrigger.Verb_Beczka1GrotaTake,
                            Colliders[GrotaWezaConsts.Colliders.beczka1].gameObject,
                            SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw037),
            CreateTakeRCutscene( GrotaWezaConsts.Cutscenes.beczka2_take,
                            GrotaWezaConsts.Objects.beczka2Take,
                            GrotaWezaConsts.Objects.beczka2TakeLook,
                            ReksioAnimations.UseGround,
                            0.5f,
                            AdventureItemType.Beczka2Grota,
                            AdventureTrigger.Verb_Beczka2GrotaTake,
                            Colliders[GrotaWezaConsts.Colliders.beczka2].gameObject,
                            SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw037),
            CreateTakeMCutscene( GrotaWezaConsts.Cutscenes.miotla_take,
                            GrotaWezaConsts.Objects.miotlaTake,
                            GrotaWezaConsts.Objects.miotlaTakeLook,
                            ReksioAnimations.UseGround,
                            0.5f,
                            AdventureItemType.MiotlaGrota,
                            AdventureTrigger.Verb_MiotlaGrotaTake,
                            Colliders[GrotaWezaConsts.Colliders.miotla].gameObject,
                            SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw040),
            CreateTakeMCutscene( GrotaWezaConsts.Cutscenes.rura_take,
                            GrotaWezaConsts.Objects.ruraTake,
                            GrotaWezaConsts.Objects.ruraTakeLook,
                            ReksioAnimations.UseGround,
                            0.5f,
                            AdventureItemType.RuraGrota,
                            AdventureTrigger.Verb_RuraGrotaTake,
                            Colliders[GrotaWezaConsts.Colliders.rura].gameObject,
                            SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw041),
            CreateTakeMCutscene( GrotaWezaConsts.Cutscenes.talerz1_take,
                            GrotaWezaConsts.Objects.talerz1Take,
                            GrotaWezaConsts.Objects.talerz1TakeLook,
                            ReksioAnimations.UseGround,
                            0.5f,
                            AdventureItemType.Talerz1Grota,
                            AdventureTrigger.Verb_Talerz1GrotaTake,
                            Colliders[GrotaWezaConsts.Colliders.talerz1].gameObject,
                            SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw038),
            CreateTakeRCutscene( GrotaWezaConsts.Cutscenes.talerz2_take,
                            GrotaWezaConsts.Objects.talerz2Take,
                            GrotaWezaConsts.Objects.talerz2TakeLook,
                            ReksioAnimations.UseGround,
                            0.5f,
                            AdventureItemType.Talerz2Grota,
                            AdventureTrigger.Verb_Talerz2GrotaTake,
                            Colliders[GrotaWezaConsts.Colliders.talerz2].gameObject,
                            SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw039),
            CreateBeczkaPutCutscene( GrotaWezaConsts.Cutscenes.beczka1_put,
                            GrotaWezaConsts.Objects.beczka1Put,
                            GrotaWezaConsts.Objects.beczka1Slon,
                            GrotaWezaConsts.Objects.blokerBeczka1,
                            AdventureItemType.Beczka1Grota,
                            AdventureTrigger.Verb_Beczka1GrotaUse),
            CreateBeczkaPutCutscene( GrotaWezaConsts.Cutscenes.beczka2_put,
                            GrotaWezaConsts.Objects.beczka2Put,
                            GrotaWezaConsts.Objects.beczka2Slon,
                            GrotaWezaConsts.Objects.blokerBeczka2,
                            AdventureItemType.Beczka2Grota,
                            AdventureTrigger.Verb_Beczka2GrotaUse),
            CreateBeczkaPutCutscene( GrotaWezaConsts.Cutscenes.beczka3_put,
                            GrotaWezaConsts.Objects.beczka3Put,
                            GrotaWezaConsts.Objects.beczka3Slon,
                            GrotaWezaConsts.Objects.blokerBeczka3,
                            AdventureItemType.BeczkaWisoka,
                            AdventureTrigger.Verb_BeczkaWioskaUse),
            CreateBeczkaPutCutscene( GrotaWezaConsts.Cutscenes.beczka4_put,
                            GrotaWezaConsts.Objects.beczka4Put,
                            GrotaWezaConsts.Objects.beczka4Slon,
                            GrotaWezaConsts.Objects.blokerBeczka4,
                            AdventureItemType.BeczkaZsyp,
                            AdventureTrigger.Verb_BeczkaZsypUse),
            CreateElephantPutCutscene( GrotaWezaConsts.Cutscenes.sedes2_put,
                            GrotaWezaConsts.Objects.sedesNarta1Put,
                            ReksioAnimations.UseUp,
                            0.5f,
                            GrotaWezaConsts.Objects.sedes1Slon,
                            AdventureItemType.Sedes2Zsyp,
                            AdventureTrigger.Verb_Sedes2ZsypUse,
                            SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw053),
            CreateElephantPutCutscene( GrotaWezaConsts.Cutscenes.sedes1_put,
                            GrotaWezaConsts.Objects.sedesNarta2Put,
                            ReksioAnimations.UseUp,
                            0.5f,
                            GrotaWezaConsts.Objects.sedes2Slon,
                            AdventureItemType.Sedes1Zsyp,
                            AdventureTrigger.Verb_Sedes1ZsypUse,
                            SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw055),
            CreateElephantPutCutscene( GrotaWezaConsts.Cutscenes.talerz1_put,
                            GrotaWezaConsts.Objects.sedesNarta1Put,
                            ReksioAnimations.UseUp,
                            0.5f,
                            GrotaWezaConsts.Objects.talerz1Slon,
                            AdventureItemType.Talerz1Grota,
                            AdventureTrigger.Verb_Talerz1GrotaUse,
                            SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw057),
            CreateElephantPutCutscene( GrotaWezaConsts.Cutscenes.talerz2_put,
                            GrotaWezaConsts.Objects.miskaTalerzRuraPut,
                            ReksioAnimations.UseUp,
                            0.5f,
                            GrotaWezaConsts.Objects.talerz2Slon,
                            AdventureItemType.Talerz2Grota,
                            AdventureTrigger.Verb_Talerz2GrotaUse,
                            SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw058),
            CreateElephantPutCutscene( GrotaWezaConsts.Cutscenes.pralka_put,
                            GrotaWezaConsts.Objects.pralkaPut,
                            ReksioAnimations.UseUp,
                            0.5f,
                            GrotaWezaConsts.Objects.pralkaSlon,
                            AdventureItemType.PralkaZsyp,
                            AdventureTrigger.Verb_PralkaZsypUse,
                            SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw051),
            CreateElephantPutCutscene( GrotaWezaConsts.Cutscenes.miska_put,
                            GrotaWezaConsts.Objects.miskaTalerzRuraPut,
                            ReksioAnimations.UseUp,
                            0.5f,
                            GrotaWezaConsts.Objects.miskaSlon,
                            GrotaWezaConsts.Objects.blokerMiska,
                            AdventureItemType.MiskaZsyp,
                            AdventureTrigger.Verb_MiskaZsypUse,
                            GrotaWezaConsts.Path.SciezkaMiska,
                            SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw052 ),
            CreateElephantPutCutscene( GrotaWezaConsts.Cutscenes.narta2_put,
                            GrotaWezaConsts.Objects.sedesNarta1Put,
                            ReksioAnimations.UseUp,
                            0.5f,
                            GrotaWezaConsts.Objects.narta2Slon,
                            GrotaWezaConsts.Objects.blokerRury,
                            AdventureItemType.Narta2Zsyp,
                            AdventureTrigger.Verb_Narta2ZsypUse,
                            GrotaWezaConsts.Path.SciezkaRury,
                            SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw059 ),
            CreateElephantPutCutscene( GrotaWezaConsts.Cutscenes.narta1_put,
                            GrotaWezaConsts.Objects.sedesNarta2Put,
                            ReksioAnimations.UseUp,
                            0.5f,
                            GrotaWezaConsts.Objects.narta1Slon,
                            GrotaWezaConsts.Objects.blokerRury,
                            AdventureItemType.Narta1Zsyp,
                            AdventureTrigger.Verb_Narta1ZsypUse,
                            GrotaWezaConsts.Path.SciezkaRury,
                            SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw060 ),
            CreateElephantPutCutscene( GrotaWezaConsts.Cutscenes.rura_put,
                            GrotaWezaConsts.Objects.miskaTalerzRuraPut,
                            ReksioAnimations.UseUp,
                            0.5f,
                            GrotaWezaConsts.Objects.ruraSlon,
                            GrotaWezaConsts.Objects.blokerRury,
                            AdventureItemType.RuraGrota,
                            AdventureTrigger.Verb_RuraGrotaUse,
                            GrotaWezaConsts.Path.SciezkaRury,
                            SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw056 ),
            CreateElephantEndPutCutscene( GrotaWezaConsts.Cutscenes.miotla_put,
                            GrotaWezaConsts.Objects.miotlaPut,
                            GrotaWezaConsts.Objects.slonLook,
                            ReksioAnimations.UseUp,
                            0.5f,
                            GrotaWezaConsts.Objects.miotlaSlon,
                            AdventureItemType.MiotlaGrota,
                            AdventureTrigger.Verb_MiotlaGrotaUse,
                            GrotaWezaConsts.Path.SciezkaRury,
                            SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw054 ),
            CreateElephantBadRCutscene( GrotaWezaConsts.Cutscenes.bad_elephant_reksio ),
            CreateElephantBadMCutscene( GrotaWezaConsts.Cutscenes.bad_elephant_manuel ),
            CreateWypadZWezaCutscene( GrotaWezaConsts.Cutscenes.wyplucie_przez_weza ),
            CreateGrotaWejscieCutscene( GrotaWezaConsts.Cutscenes.grota_weza_wejscie ),
            CreateWioskaCutscene( GrotaWezaConsts.Cutscenes.grota_weza_wyjscie ),
            CreateZasobyCutscene( GrotaWezaConsts.Cutscenes.zasoby),

            CreateHint1Cutscene( GrotaWezaConsts.Cutscenes.hint1),
            CreateHint2Cutscene( GrotaWezaConsts.Cutscenes.hint2),
            CreateHint3Cutscene( GrotaWezaConsts.Cutscenes.hint3),
            CreateHint4Cutscene( GrotaWezaConsts.Cutscenes.hint4),
            CreateHint5Cutscene( GrotaWezaConsts.Cutscenes.hint5),
            CreateHint6Cutscene( GrotaWezaConsts.Cutscenes.hint6),
            CreateHint7Cutscene( GrotaWezaConsts.Cutscenes.hint7),
            CreateHint8Cutscene( GrotaWezaConsts.Cutscenes.hint8),
            CreateHint9Cutscene( GrotaWezaConsts.Cutscenes.hint9),
            CreateHint10Cutscene( GrotaWezaConsts.Cutscenes.hint10),
            CreateHint11Cutscene( GrotaWezaConsts.Cutscenes.hint11),
            CreateHint12Cutscene( GrotaWezaConsts.Cutscenes.hint12),
            CreateHint13Cutscene( GrotaWezaConsts.Cutscenes.hint13),
            CreateHint14Cutscene( GrotaWezaConsts.Cutscenes.hint14),
            CreateHint15Cutscene( GrotaWezaConsts.Cutscenes.hint15),
            CreateHint16Cutscene( GrotaWezaConsts.Cutscenes.hint16),
            CreateHint17Cutscene( GrotaWezaConsts.Cutscenes.hint17),
            CreateHint18Cutscene( GrotaWezaConsts.Cutscenes.hint18),
            CreateHint19Cutscene( GrotaWezaConsts.Cutscenes.hint19),
            CreateHint20Cutscene( GrotaWezaConsts.Cutscenes.hint20),
            CreateHint21Cutscene( GrotaWezaConsts.Cutscenes.hint21),
            CreateHint22Cutscene( GrotaWezaConsts.Cutscenes.hint22),
            CreateHint23Cutscene( GrotaWezaConsts.Cutscenes.hint23)
        } );

        // While a save is loading, FinalizeLoadGame runs instead of the entry logic. In that case
        // neither entry cutscene is started and IsMapVisible is not touched here.
        if (ManagerScript.CurrentState == ManagerState.Loading)
        {
            FinalizeLoadGame();
        }
        else
        {
            // Set on every fresh arrival, before the entry cutscene is started.
            ManagerScript.IsMapVisible = false;

            // The entry depends on the previous location. Arriving from Location.Wioska starts
            // grota_weza_wejscie, the walk in along the wioskaGrotaUse0 and wioskaGrotaUse1 nodes.
            // Any other previous location starts wyplucie_przez_weza instead, and that includes
            // Location.WnetrzeWeza, which the end of miotla_put switches to. Both branches go
            // through PlayCutsceneOnce.
            if (ManagerScript.PrevLocation == Location.Wioska)
            {
                // The entrance cutscene positions Reksio itself by teleporting him to
                // wioskaGrotaUse0, so nothing is positioned here.
                CutsceneScript.PlayCutsceneOnce( GrotaWezaConsts.Cutscenes.grota_weza_wejscie );
            }
            else
            {
                // This cutscene places Reksio at rexStartWaz through its own TeleportNPC and fires
                // Verb_E4_WydostacSieTask_Start and Verb_WazWyplucie once its fade-in is done.
                CutsceneScript.PlayCutsceneOnce( GrotaWezaConsts.Cutscenes.wyplucie_przez_weza );
            }
        }

        // Runs on both the loading path and the arrival path, after registration. It receives the
        // GrotaWezaConsts.Cutscenes type itself rather than a single id.
        PrepareCutsceneTesting(typeof(GrotaWezaConsts.Cutscenes));
    }

    /// <summary>
    /// First of 23 hint builders. All of them are built once in StartScene and differ only in the
    /// hint command and the camera target. This one sends EnableNPCHint for
    /// AdventureItemType.Manuel and zooms to the transform of the ManuelObject scene object.
    /// </summary>
    private RootCutscene CreateHint1Cutscene(int id)
    {
        // The shape every hint follows. A group turns fast forward on and issues the hint command,
        // a CameraZoomCutscene with 8.0 goes to the target, and a TimeBlocker of 2.0 holds there.
        // A group flagged FastForwardMarker then turns fast forward off, a CameraZoomCutscene with
        // 16.0 returns to Reksio's transform, and SetCameraFollow is issued for ReksioObject with
        // false. IgnoreCursorLock and DisableQuickSave are set on the root, and no hint issues a
        // QuickSave command.
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ),
                    new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.Manuel)
                ),
                new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.ManuelObject].transform),
                new TimeBlocker(2.0f),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                ),
                new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.ReksioObject].transform),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GrotaWezaConsts.Objects.ReksioObject, false)
                )
            }
        );
    }

    /// <summary>
    /// Hint for the Kogut NPC. The first zoom is prepared before the RootCutscene is built so that
    /// it can depend on whether the Kogut scene object exists.
    /// </summary>
    private RootCutscene CreateHint2Cutscene(int id)
    {
        CameraZoomCutscene camCutscene;
        // The check runs once, when StartScene builds the hints, and not each time the hint plays.
        // If Kogut is absent at build time, this hint keeps the fallback zoom for the rest of the
        // scene, even if the object appears later.
        if (ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.KogutObject] != null)
        {
            // Zooms on the Kogut transform with the same 8.0 that every other hint uses for its
            // target.
            camCutscene = new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.KogutObject].transform);
        }
        else
        {
            // The fallback uses the CameraZoomCutscene overload that takes a position, world
            // Vector3.zero, instead of a Transform. EnableNPCHint for Kogut and the remaining
            // steps stay the same.
            camCutscene = new CameraZoomCutscene(8.0f, Vector3.zero);
        }

        // Same steps as CreateHint1Cutscene, with Kogut as the NPC hint and camCutscene as the
        // first zoom.
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ),
                    new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.Kogut)
                ),
                camCutscene,
                new TimeBlocker(2.0f),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                ),
                new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.ReksioObject].transform),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GrotaWezaConsts.Objects.ReksioObject, false)
                )
            }
        );
    }

    /// <summary>
    /// Two-stage hint: first the wioskaGrota exit collider with EnableHint for WioskaGrota, then
    /// Kogut with EnableNPCHint. It reuses the build-time Kogut null check from
    /// CreateHint2Cutscene.
    /// </summary>
    private RootCutscene CreateHint3Cutscene( int id )
    {
        CameraZoomCutscene camCutscene;
        // Computed before the RootCutscene because camCutscene serves as the second zoom, after
        // the WioskaGrota stage.
        if (ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.KogutObject] != null)
        {
            camCutscene = new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.KogutObject].transform);
        }
        else
        {
            camCutscene = new CameraZoomCutscene(8.0f, Vector3.zero);
        }

        // Each stage opens with its own group that turns fast forward on, followed by an 8.0 zoom
        // and a 2.0 TimeBlocker. Only one FastForwardMarker group comes after the Kogut stage, so
        // both stages sit inside a single fast-forward span that ends before the 16.0 zoom back to
        // Reksio.
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ),
                     new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.WioskaGrota)
                ),
                new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.Colliders[GrotaWezaConsts.Colliders.wioskaGrota].transform),
                new TimeBlocker(2.0f),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ),
                    new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.Kogut)
                ),
                camCutscene,
                new TimeBlocker(2.0f),

                new CutsceneCommandGroup(
                        CutsceneFlags.FastForwardMarker,
                        new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                    ),
                new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.ReksioObject].transform),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GrotaWezaConsts.Objects.ReksioObject, false)
                )
            }
        );
    }

    /// <summary>
    /// Points at the first barrel with EnableHint for Beczka1Grota and a zoom on the beczka1
    /// collider. The beczka1_take cutscene deactivates that collider's GameObject, but its
    /// transform is captured here at build time.
    /// </summary>
    private RootCutscene CreateHint4Cutscene( int id )
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ),
                    new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Beczka1Grota)
                ),
                new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.Colliders[GrotaWezaConsts.Colliders.beczka1].transform),
                new TimeBlocker(2.0f),
                new CutsceneCommandGroup(
                        CutsceneFlags.FastForwardMarker,
                        new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                    ),
                new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.ReksioObject].transform),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GrotaWezaConsts.Objects.ReksioObject, false)
                )
            }
        );
    }

    /// <summary>
    /// Second barrel: EnableHint for Beczka2Grota and a zoom on the beczka2 collider, the collider
    /// whose GameObject beczka2_take deactivates.
    /// </summary>
    private RootCutscene CreateHint5Cutscene( int id )
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ),
                    new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Beczka2Grota)
                ),
                new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.Colliders[GrotaWezaConsts.Colliders.beczka2].transform),
                new TimeBlocker(2.0f),
                new CutsceneCommandGroup(
                        CutsceneFlags.FastForwardMarker,
                        new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                    ),
                new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.ReksioObject].transform),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GrotaWezaConsts.Objects.ReksioObject, false)
                )
            }
        );
    }

    /// <summary>
    /// Broom hint: EnableHint for MiotlaGrota and a zoom on the miotla collider. The matching take
    /// is built with CreateTakeMCutscene, so Manuel speaks when it is picked up.
    /// </summary>
    private RootCutscene CreateHint6Cutscene( int id )
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ),
                    new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.MiotlaGrota)
                ),
                new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.Colliders[GrotaWezaConsts.Colliders.miotla].transform),
                new TimeBlocker(2.0f),
                new CutsceneCommandGroup(
                        CutsceneFlags.FastForwardMarker,
                        new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                    ),
                new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.ReksioObject].transform),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GrotaWezaConsts.Objects.ReksioObject, false)
                )
            }
        );
    }

    /// <summary>
    /// Pipe hint: EnableHint for RuraGrota and a zoom on the rura collider. Like the broom, it is
    /// taken through CreateTakeMCutscene with Manuel's line ma_gw041.
    /// </summary>
    private RootCutscene CreateHint7Cutscene( int id )
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ),
                    new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.RuraGrota)
                ),
                new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.Colliders[GrotaWezaConsts.Colliders.rura].transform),
                new TimeBlocker(2.0f),
                new CutsceneCommandGroup(
                        CutsceneFlags.FastForwardMarker,
                        new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                    ),
                new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.ReksioObject].transform),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GrotaWezaConsts.Objects.ReksioObject, false)
                )
            }
        );
    }

    /// <summary>
    /// First plate: EnableHint for Talerz1Grota and a zoom on the talerz1 collider, taken with
    /// Manuel's line ma_gw038.
    /// </summary>
    private RootCutscene CreateHint8Cutscene( int id )
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ),
                    new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Talerz1Grota)
                ),
                new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.Colliders[GrotaWezaConsts.Colliders.talerz1].transform),
                new TimeBlocker(2.0f),
                new CutsceneCommandGroup(
                        CutsceneFlags.FastForwardMarker,
                        new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                    ),
                new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.ReksioObject].transform),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GrotaWezaConsts.Objects.ReksioObject, false)
                )
            }
        );
    }

    /// <summary>
    /// Second plate: EnableHint for Talerz2Grota and a zoom on the talerz2 collider. Unlike
    /// talerz1, it is taken through CreateTakeRCutscene, with Reksio saying re_gw039.
    /// </summary>
    private RootCutscene CreateHint9Cutscene( int id )
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ),
                    new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Talerz2Grota)
                ),
                new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.Colliders[GrotaWezaConsts.Colliders.talerz2].transform),
                new TimeBlocker(2.0f),
                new CutsceneCommandGroup(
                        CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                    ),
                new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.ReksioObject].transform),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GrotaWezaConsts.Objects.ReksioObject, false)
                )
            }
        );
    }

    /// <summary>
    /// Elephant hint: EnableHint for SlonGrota with no extra argument and a zoom on the slon
    /// collider. Hints 10 to 14 are built with identical steps and differ only in the id they are
    /// registered under.
    /// </summary>
    private RootCutscene CreateHint10Cutscene( int id )
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ),
                    new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.SlonGrota)
                ),
                new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.Colliders[GrotaWezaConsts.Colliders.slon].transform),
                new TimeBlocker(2.0f),
                new CutsceneCommandGroup(
                        CutsceneFlags.FastForwardMarker,
                        new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                    ),
                new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.ReksioObject].transform),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GrotaWezaConsts.Objects.ReksioObject, false)
                )
            }
        );
    }

    /// <summary>
    /// Same steps as CreateHint10Cutscene, registered under hint11.
    /// </summary>
    private RootCutscene CreateHint11Cutscene( int id )
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ),
                    new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.SlonGrota)
                ),
                new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.Colliders[GrotaWezaConsts.Colliders.slon].transform),
                new TimeBlocker(2.0f),
                new CutsceneCommandGroup(
                        CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                    ),
                new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.ReksioObject].transform),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GrotaWezaConsts.Objects.ReksioObject, false)
                )
            }
        );
    }

    /// <summary>
    /// Same steps as CreateHint10Cutscene, registered under hint12.
    /// </summary>
    private RootCutscene CreateHint12Cutscene( int id )
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ),
                    new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.SlonGrota)
                ),
                new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.Colliders[GrotaWezaConsts.Colliders.slon].transform),
                new TimeBlocker(2.0f),
                new CutsceneCommandGroup(
                        CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                    ),
                new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.ReksioObject].transform),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GrotaWezaConsts.Objects.ReksioObject, false)
                )
            }
        );
    }

    /// <summary>
    /// Same steps as CreateHint10Cutscene, registered under hint13.
    /// </summary>
    private RootCutscene CreateHint13Cutscene( int id )
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ),
                    new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.SlonGrota)
                ),
                new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.Colliders[GrotaWezaConsts.Colliders.slon].transform),
                new TimeBlocker(2.0f),
                new CutsceneCommandGroup(
                        CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                    ),
                new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.ReksioObject].transform),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GrotaWezaConsts.Objects.ReksioObject, false)
                )
            }
        );
    }

    /// <summary>
    /// Same steps as CreateHint10Cutscene, registered under hint14; the last hint that zooms on the
    /// slon collider.
    /// </summary>
    private RootCutscene CreateHint14Cutscene( int id )
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ),
                    new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.SlonGrota)
                ),
                new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.Colliders[GrotaWezaConsts.Colliders.slon].transform),
                new TimeBlocker(2.0f),
                new CutsceneCommandGroup(
                        CutsceneFlags.FastForwardMarker,
                        new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                    ),
                new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.ReksioObject].transform),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GrotaWezaConsts.Objects.ReksioObject, false)
                )
            }
        );
    }

    /// <summary>
    /// From here on, the SlonGrota hints pass a third integer argument to EnableHint and zoom on
    /// the pralka collider instead of slon. Hints 15 and 23 pass 1, and hints 16 to 22 pass 2; all
    /// other steps match the common hint shape.
    /// </summary>
    private RootCutscene CreateHint15Cutscene( int id )
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ),
                    new CutsceneCommand( CutsceneCommandType.EnableHint, AdventureItemType.SlonGrota, 1 )
                ),
                new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.Colliders[GrotaWezaConsts.Colliders.pralka].transform),
                new TimeBlocker(2.0f),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                ),
                new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.ReksioObject].transform),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GrotaWezaConsts.Objects.ReksioObject, false)
                )
            }
        );
    }

    /// <summary>
    /// Passes 2 to EnableHint for SlonGrota and zooms on pralka. Hints 16 to 22 share exactly these
    /// steps.
    /// </summary>
    private RootCutscene CreateHint16Cutscene( int id )
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ),
                    new CutsceneCommand( CutsceneCommandType.EnableHint, AdventureItemType.SlonGrota, 2 )
                ),
                new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.Colliders[GrotaWezaConsts.Colliders.pralka].transform),
                new TimeBlocker(2.0f),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                ),
                new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.ReksioObject].transform),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GrotaWezaConsts.Objects.ReksioObject, false)
                )
            }
        );
    }

    /// <summary>
    /// Same steps as CreateHint16Cutscene, registered under hint17.
    /// </summary>
    private RootCutscene CreateHint17Cutscene( int id )
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ),
                    new CutsceneCommand( CutsceneCommandType.EnableHint, AdventureItemType.SlonGrota, 2 )
                ),
                new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.Colliders[GrotaWezaConsts.Colliders.pralka].transform),
                new TimeBlocker(2.0f),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                ),
                new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.ReksioObject].transform),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GrotaWezaConsts.Objects.ReksioObject, false)
                )
            }
        );
    }

    /// <summary>
    /// Same steps as CreateHint16Cutscene, registered under hint18.
    /// </summary>
    private RootCutscene CreateHint18Cutscene( int id )
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ),
                    new CutsceneCommand( CutsceneCommandType.EnableHint, AdventureItemType.SlonGrota, 2 )
                ),
                new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.Colliders[GrotaWezaConsts.Colliders.pralka].transform),
                new TimeBlocker(2.0f),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                ),
                new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.ReksioObject].transform),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GrotaWezaConsts.Objects.ReksioObject, false)
                )
            }
        );
    }

    /// <summary>
    /// Same steps as CreateHint16Cutscene, registered under hint19.
    /// </summary>
    private RootCutscene CreateHint19Cutscene( int id )
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ),
                    new CutsceneCommand( CutsceneCommandType.EnableHint, AdventureItemType.SlonGrota, 2 )
                ),
                new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.Colliders[GrotaWezaConsts.Colliders.pralka].transform),
                new TimeBlocker(2.0f),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                ),
                new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.ReksioObject].transform),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GrotaWezaConsts.Objects.ReksioObject, false)
                )
            }
        );
    }

    /// <summary>
    /// Same steps as CreateHint16Cutscene, registered under hint20.
    /// </summary>
    private RootCutscene CreateHint20Cutscene( int id )
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ),
                    new CutsceneCommand( CutsceneCommandType.EnableHint, AdventureItemType.SlonGrota, 2 )
                ),
                new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.Colliders[GrotaWezaConsts.Colliders.pralka].transform),
                new TimeBlocker(2.0f),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                ),
                new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.ReksioObject].transform),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GrotaWezaConsts.Objects.ReksioObject, false)
                )
            }
        );
    }

    /// <summary>
    /// Same steps as CreateHint16Cutscene, registered under hint21.
    /// </summary>
    private RootCutscene CreateHint21Cutscene( int id )
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ),
                    new CutsceneCommand( CutsceneCommandType.EnableHint, AdventureItemType.SlonGrota, 2 )
                ),
                new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.Colliders[GrotaWezaConsts.Colliders.pralka].transform),
                new TimeBlocker(2.0f),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                ),
                new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.ReksioObject].transform),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GrotaWezaConsts.Objects.ReksioObject, false)
                )
            }
        );
    }

    /// <summary>
    /// Same steps as CreateHint16Cutscene, registered under hint22.
    /// </summary>
    private RootCutscene CreateHint22Cutscene( int id )
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ),
                    new CutsceneCommand( CutsceneCommandType.EnableHint, AdventureItemType.SlonGrota, 2 )
                ),
                new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.Colliders[GrotaWezaConsts.Colliders.pralka].transform),
                new TimeBlocker(2.0f),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                ),
                new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.ReksioObject].transform),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GrotaWezaConsts.Objects.ReksioObject, false)
                )
            }
        );
    }

    /// <summary>
    /// Last hint. Like hint15 it passes 1 to EnableHint for SlonGrota and zooms on the pralka
    /// collider.
    /// </summary>
    private RootCutscene CreateHint23Cutscene( int id )
    {
        return new RootCutscene(
            id,
            CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ),
                    new CutsceneCommand( CutsceneCommandType.EnableHint, AdventureItemType.SlonGrota, 1 )
                ),
                new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.Colliders[GrotaWezaConsts.Colliders.pralka].transform),
                new TimeBlocker(2.0f),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                ),
                new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[GrotaWezaConsts.Objects.ReksioObject].transform),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, GrotaWezaConsts.Objects.ReksioObject, false)
                )
            }
        );
    }

    /// <summary>
    /// First talk with Manuel. Reksio walks to manuelTalk facing manuelTalkLook between SetBreak
    /// true and SetBreak false, Manuel and Kogut are held by IdleBlocker, and Reksio and Manuel
    /// then alternate the lines re_gw005 to ma_gw018. Each line pairs an ActorAnimation keyed on
    /// the sound id with a CutsceneHelpers speech step on the same id, flagged Blocker. On most
    /// Manuel lines a Reksio Nuda_1 or Nuda_2 clip keyed on Manuel's sound comes before Manuel's
    /// Gada clip, so both actors get a clip for that line. re_gw017 chains UseGround with 0.6 and
    /// then Konspira.
    /// </summary>
    private RootCutscene CreateManuelTalk1Cutscene( int id )
    {
        // The closing BaseGroupCutscene, flagged Blocker and FastForwardMarker, first turns fast
        // forward off, plays sfxGrotaPrzewiercanie and shows smoke. It then plays sfxSklDemolka,
        // the one SklepienieSpeech sound in this class, and the wybuch 2D animation. After a 0.4
        // wait it shows pojazd, dziura and the wysiegnik animation object, sets wysiegnik to frame
        // 0, fires Verb_Wybuch and Verb_ManuelUse, and turns fast forward back on for Kogut's
        // kw_gw019. The kogut_start_task cutscene later plays wysiegnik through
        // PlayAnimation2DCutScene. QuickSave ends the talk.
        return new RootCutscene(
            id,
            CutsceneFlags.Default,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetBreak, true )
                ),
                new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(GrotaWezaConsts.Objects.manuelTalk, GrotaWezaConsts.Objects.manuelTalkLook)),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetBreak, false ),
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true )
                ),
                new IdleBlocker(-1, AdventureItemType.Manuel, AdventureItemType.Kogut ),
                new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw005, new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.TakeMiddle)),
                CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw005, CutsceneFlags.Blocker),
                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw006, new AnimationClipInfo(AdventureItemType.Manuel, ManuelAnimations.Gada)),
                CutsceneHelpers.ManuelSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw006, CutsceneFlags.Blocker),
                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw007, new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Happy)),
                CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw007, CutsceneFlags.Blocker),
                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw008, new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_1)),
                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw008, new AnimationClipInfo(AdventureItemType.Manuel, ManuelAnimations.Gada)),
                CutsceneHelpers.ManuelSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw008, CutsceneFlags.Blocker),
                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw009, new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Disagree)),
                CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw009, CutsceneFlags.Blocker),
                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw010, new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_2)),
                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw010, new AnimationClipInfo(AdventureItemType.Manuel, ManuelAnimations.Gada)),
                CutsceneHelpers.ManuelSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw010, CutsceneFlags.Blocker),
                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw011, new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Konspira)),
                CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw011, CutsceneFlags.Blocker),
                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw012, new AnimationClipInfo(AdventureItemType.Manuel, ManuelAnimations.Gada)),
                CutsceneHelpers.ManuelSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw012, CutsceneFlags.Blocker),
                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw013, new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Konspira)),
                CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw013, CutsceneFlags.Blocker),
                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw014, new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_1)),
                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw014, new AnimationClipInfo(AdventureItemType.Manuel, ManuelAnimations.Gada)),
                CutsceneHelpers.ManuelSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw014, CutsceneFlags.Blocker),
                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw015, new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Konspira)),
                CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw015, CutsceneFlags.Blocker),
                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw016, new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_2)),
                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw016, new AnimationClipInfo(AdventureItemType.Manuel, ManuelAnimations.Gada)),
                CutsceneHelpers.ManuelSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw016, CutsceneFlags.Blocker),
                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                                SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw017,
                                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseGround, 0.6f),
                                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Konspira)),
                CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw017, CutsceneFlags.Blocker),
                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw018, new AnimationClipInfo(AdventureItemType.Manuel, ManuelAnimations.Gada)),
                CutsceneHelpers.ManuelSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw018, CutsceneFlags.Blocker),

                new BaseGroupCutscene(
                    CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker,
                    new CutsceneCommandGroup(
                        new CutsceneCommand( CutsceneCommandType.EnableFastForward, false ),
                        new CutsceneCommand( CutsceneCommandType.PlaySound, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.sfxGrotaPrzewiercanie ),
                        new CutsceneCommand( CutsceneCommandType.SetActivateRecursivelyId, GrotaWezaConsts.Objects.smoke, true )
                    ),
                    new SoundEventCutscene(SoundSystemEvents.SklepienieSpeech.Sklepienie.sfxSklDemolka, CutsceneFlags.Default),
                    new PlayAnimation2DCutScene(GrotaWezaConsts.Animations.wybuch, CutsceneFlags.Default, Animation2DPlayMode.Normal),
                    new TimeBlocker(0.4f),
                    new CutsceneCommandGroup(
                        new CutsceneCommand( CutsceneCommandType.SetActivateRecursivelyId, GrotaWezaConsts.Objects.pojazd, true ),
                        new CutsceneCommand( CutsceneCommandType.SetActivateRecursivelyId, GrotaWezaConsts.Objects.dziura, true ),
                        new CutsceneCommand(CutsceneCommandType.SetActivateRecursively, Animations[GrotaWezaConsts.Animations.wysiegnik].gameObject, true),
                        new CutsceneCommand(CutsceneCommandType.SetFrame, GrotaWezaConsts.Animations.wysiegnik, 0),
                        new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Wybuch),
                        new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_ManuelUse),
                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true )
                    )
                ),
                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.kw_gw019, new AnimationClipInfo(AdventureItemType.Kogut, KogutAnimations.Gada)),
                CutsceneHelpers.KogutSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.kw_gw019, CutsceneFlags.Blocker),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                ),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.QuickSave )
                )
            }
        );
    }

    /// <summary>
    /// Short Manuel line ma_gw028 after the same walk to manuelTalk. Only Manuel is held by
    /// IdleBlocker, the root is flagged Default, and no QuickSave follows.
    /// </summary>
    private RootCutscene CreateManuelTalk2Cutscene( int id )
    {
        return new RootCutscene(
            id,
            CutsceneFlags.Default,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetBreak, true )
                ),
                new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(GrotaWezaConsts.Objects.manuelTalk, GrotaWezaConsts.Objects.manuelTalkLook)),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetBreak, false ),
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true )
                ),
                new IdleBlocker(-1, AdventureItemType.Manuel ),
                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw028, new AnimationClipInfo(AdventureItemType.Manuel, ManuelAnimations.Gada)),
                CutsceneHelpers.ManuelSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw028, CutsceneFlags.Blocker),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                )
            }
        );
    }

    /// <summary>
    /// Reksio line re_gw034 with a Konspira clip, then Manuel line ma_gw035. It uses the same walk
    /// and Manuel IdleBlocker as the other talks, but the root is flagged Blocker, unlike talks one
    /// and two, which use Default.
    /// </summary>
    private RootCutscene CreateManuelTalk3Cutscene( int id )
    {
        return new RootCutscene(
            id,
            CutsceneFlags.Blocker,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetBreak, true )
                ),
                new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(GrotaWezaConsts.Objects.manuelTalk, GrotaWezaConsts.Objects.manuelTalkLook)),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetBreak, false ),
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true )
                ),
                new IdleBlocker(-1, AdventureItemType.Manuel ),
                new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw034, new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Konspira)),
                CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw034, CutsceneFlags.Blocker),
                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw035, new AnimationClipInfo(AdventureItemType.Manuel, ManuelAnimations.Gada)),
                CutsceneHelpers.ManuelSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw035, CutsceneFlags.Blocker),                
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                )
            }
        );
    }

    /// <summary>
    /// Single Manuel line ma_gw077. Unlike the other Manuel talks, no IdleBlocker comes before the
    /// line, and SetBreak false and EnableFastForward true are issued in two separate groups
    /// instead of one.
    /// </summary>
    private RootCutscene CreateManuelTalk4Cutscene( int id )
    {
        return new RootCutscene(
            id,
            CutsceneFlags.Blocker,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetBreak, true )
                ),
                new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(GrotaWezaConsts.Objects.manuelTalk, GrotaWezaConsts.Objects.manuelTalkLook)),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetBreak, false )
                ),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true )
                ),
                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw077, new AnimationClipInfo(AdventureItemType.Manuel, ManuelAnimations.Gada)),
                CutsceneHelpers.ManuelSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw077, CutsceneFlags.Blocker),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                )
            }
        );
    }

    /// <summary>
    /// First Kogut talk. Reksio walks to kogutTalk facing kogutTalkLook, and Verb_KogutUse fires in
    /// the same group that releases SetBreak and turns fast forward on. With Kogut held by
    /// IdleBlocker, Kogut and Reksio alternate kw_gw020 to kw_gw026. Kogut's lines carry a Reksio
    /// Nuda_2 clip keyed on the same sound, and re_gw023 chains Disagree and UseUp. The talk ends
    /// with QuickSave after the fast-forward span closes.
    /// </summary>
    private RootCutscene CreateKogutFirstCutscene( int id )
    {
        return new RootCutscene(
            id,
            CutsceneFlags.Blocker,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetBreak, true )
                ),
                new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(GrotaWezaConsts.Objects.kogutTalk, GrotaWezaConsts.Objects.kogutTalkLook)),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetBreak, false ),
                    new CutsceneCommand( CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_KogutUse ),
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true )
                ),
                new IdleBlocker(-1, AdventureItemType.Kogut ),
                new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.kw_gw020, new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_2)),
                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.kw_gw020, new AnimationClipInfo(AdventureItemType.Kogut, KogutAnimations.Gada)),
                CutsceneHelpers.KogutSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.kw_gw020, CutsceneFlags.Blocker),
                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw021, new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Konspira)),
                CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw021, CutsceneFlags.Blocker),
                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.kw_gw022, new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_2)),
                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.kw_gw022, new AnimationClipInfo(AdventureItemType.Kogut, KogutAnimations.Gada)),
                CutsceneHelpers.KogutSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.kw_gw022, CutsceneFlags.Blocker),
                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                                SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw023,
                                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Disagree),
                                new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseUp)),
                CutsceneHelpers.ReksioSpeechCutscene( SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw023, CutsceneFlags.Blocker),
                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.kw_gw024, new AnimationClipInfo(AdventureItemType.Kogut, KogutAnimations.Gada)),
                CutsceneHelpers.KogutSpeechCutscene( SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.kw_gw024, CutsceneFlags.Blocker),
                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw025, new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Konspira)),
                CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw025, CutsceneFlags.Blocker),
                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.kw_gw026, new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_2)),
                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.kw_gw026, new AnimationClipInfo(AdventureItemType.Kogut, KogutAnimations.Gada)),
                CutsceneHelpers.KogutSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.kw_gw026, CutsceneFlags.Blocker),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                ),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.QuickSave )
                )
            }
        );
    }

    /// <summary>
    /// Single Kogut line kw_gw027 after the walk to kogutTalk. It fires no trigger and issues no
    /// QuickSave.
    /// </summary>
    private RootCutscene CreateKogutSecondCutscene( int id )
    {
        return new RootCutscene(
            id,
            CutsceneFlags.Blocker,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetBreak, true )
                ),
                new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(GrotaWezaConsts.Objects.kogutTalk, GrotaWezaConsts.Objects.kogutTalkLook)),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetBreak, false ),
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true )
                ),
                new IdleBlocker(-1, AdventureItemType.Kogut ),
                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.kw_gw027, new AnimationClipInfo(AdventureItemType.Kogut, KogutAnimations.Gada)),
                CutsceneHelpers.KogutSpeechCutscene( SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.kw_gw027, CutsceneFlags.Blocker),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                )
            }
        );
    }

    /// <summary>
    /// Kogut hands out the elephant task. After the walk, Verb_KogutUse fires, and Kogut speaks
    /// kw_gw029a with Gada and then kw_gw029b with RozgladaSie. The wysiegnik 2D animation (set to
    /// frame 0 at the end of manuel_talk_first) then plays alongside sfxGrotaSlon before Reksio's
    /// re_gw030 with UseGround.
    /// </summary>
    private RootCutscene CreateKogutStartTaskCutscene( int id )
    {
        // The task is opened in one group: Verb_ElephantTask fires, sfxGrotaSlon plays a second
        // time as a command, and BounceTaskUI is issued, all before the fast-forward span closes.
        // QuickSave follows. The Reksio Disagree clip near the start is keyed on kw_gw020 while
        // Kogut's line is kw_gw029a.
        return new RootCutscene(
            id,
            CutsceneFlags.Blocker,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetBreak, true )
                ),
                new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(GrotaWezaConsts.Objects.kogutTalk, GrotaWezaConsts.Objects.kogutTalkLook)),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetBreak, false ),
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ),
                    new CutsceneCommand( CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_KogutUse )
                ),
                new IdleBlocker(-1, AdventureItemType.Kogut ),
                new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.kw_gw020, new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Disagree)),
                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.kw_gw029a, new AnimationClipInfo(AdventureItemType.Kogut, KogutAnimations.Gada)),
                CutsceneHelpers.KogutSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.kw_gw029a, CutsceneFlags.Blocker),
                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.kw_gw029b, new AnimationClipInfo(AdventureItemType.Kogut, KogutAnimations.RozgladaSie)),
                CutsceneHelpers.KogutSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.kw_gw029b, CutsceneFlags.Blocker),
                new PlayAnimation2DCutScene( GrotaWezaConsts.Animations.wysiegnik ),
                new SoundEventCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.sfxGrotaSlon),
                new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw030, new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseGround)),
                CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw030, CutsceneFlags.Blocker),

                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_ElephantTask ),
                    new CutsceneCommand( CutsceneCommandType.PlaySound, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.sfxGrotaSlon ),
                    new CutsceneCommand( CutsceneCommandType.BounceTaskUI )
                ),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                ),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.QuickSave )
                )
            }
        );
    }

    /// <summary>
    /// Single Kogut line kw_gw031. Here KogutSpeechCutscene is called with only the sound id, while
    /// every other Kogut line in this class also passes CutsceneFlags.Blocker.
    /// </summary>
    private RootCutscene CreateKogutPouczaCutscene( int id )
    {
        return new RootCutscene(
            id,
            CutsceneFlags.Blocker,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetBreak, true )
                ),
                new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(GrotaWezaConsts.Objects.kogutTalk, GrotaWezaConsts.Objects.kogutTalkLook)),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetBreak, false ),
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true )
                ),
                new IdleBlocker(-1, AdventureItemType.Kogut ),
                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.kw_gw031, new AnimationClipInfo(AdventureItemType.Kogut, KogutAnimations.Gada)),
                CutsceneHelpers.KogutSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.kw_gw031),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                )
            }
        );
    }

    /// <summary>
    /// Pickup in which Reksio speaks, used for both barrels and talerz2. Reksio walks to itemPlace
    /// facing itemLookAt between SetBreak true and false, plays clipName with DontRepeat, then
    /// waits through a TimeBlocker of length. Only after that wait is gameObj deactivated, trigger
    /// fired and item added to the UI, so the object disappears once the clip has run for length,
    /// not when the walk ends. Example for talerz2_take: UseGround, 0.5,
    /// Colliders[talerz2].gameObject, Verb_Talerz2GrotaTake, Talerz2Grota and line re_gw039.
    /// </summary>
    private RootCutscene CreateTakeRCutscene( int id, int itemPlace, int itemLookAt, string clipName, float length, AdventureItemType item, AdventureTrigger trigger, GameObject gameObj, int soundName )
    {
        // Fast forward is turned on in the group that hands over the item, so the fast-forward
        // span closed by the FastForwardMarker group covers only the spoken line, not the walk,
        // clip or wait. ReksioSpeechCutscene gets the sound id alone, with no Blocker flag.
        // QuickSave runs last, after the item is in the UI.
        return new RootCutscene(
            id,
            CutsceneFlags.Blocker,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetBreak, true )
                ),
                new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(itemPlace, itemLookAt)),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetBreak, false )
                ),
                new ActorAnimation(CutsceneFlags.DontRepeat, new AnimationClipInfo(AdventureItemType.Reksio, clipName)),
                new TimeBlocker(length),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetActivateRecursively, gameObj, false ),
                    new CutsceneCommand( CutsceneCommandType.TriggerEvent, trigger ),
                    new CutsceneCommand( CutsceneCommandType.AddItemUI, item ),
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true )
                ),
                // sound play
                CutsceneHelpers.ReksioSpeechCutscene(soundName),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                ),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.QuickSave )
                )

            }
        );
    }

    /// <summary>
    /// The same pickup as CreateTakeRCutscene, but with Manuel speaking. The root is flagged
    /// Default instead of Blocker, Manuel is held by IdleBlocker right after the walk, and the line
    /// goes through ManuelSpeechCutscene. It is used for miotla, rura and talerz1, with the lines
    /// ma_gw040, ma_gw041 and ma_gw038.
    /// </summary>
    private RootCutscene CreateTakeMCutscene( int id, int itemPlace, int itemLookAt, string clipName, float length, AdventureItemType item, AdventureTrigger trigger, GameObject gameObj, int soundName )
    {
        return new RootCutscene(
            id,
            CutsceneFlags.Default,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetBreak, true )
                ),
                new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(itemPlace, itemLookAt)),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetBreak, false )
                ),
                new IdleBlocker(-1, AdventureItemType.Manuel ),
                new ActorAnimation(CutsceneFlags.DontRepeat, new AnimationClipInfo(AdventureItemType.Reksio, clipName)),
                new TimeBlocker(length),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetActivateRecursively, gameObj, false ),
                    new CutsceneCommand( CutsceneCommandType.TriggerEvent, trigger ),
                    new CutsceneCommand( CutsceneCommandType.AddItemUI, item ),
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true )
                ),
                // sound play
                CutsceneHelpers.ManuelSpeechCutscene(soundName),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                ),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.QuickSave )
                )

            }
        );
    }

    /// <summary>
    /// Barrel drop at the elephant for beczka1 to beczka4. Reksio walks to dest facing the shared
    /// slonLook, plays TakeMiddle keyed on re_gw005, and waits 0.5. Then elemIncrement is invoked
    /// on the SlonGrota adventure object, objectId and blokerObjectId are activated, Reksio is
    /// teleported onto the SciezkaBeczki path at ReksioObject, trigger fires, and item leaves the
    /// UI. Example beczka3_put: dest beczka3Put, shows beczka3Slon and blokerBeczka3, fires
    /// Verb_BeczkaWioskaUse and removes BeczkaWisoka.
    /// </summary>
    private RootCutscene CreateBeczkaPutCutscene( int id, int dest, int objectId, int blokerObjectId, AdventureItemType item, AdventureTrigger trigger )
    {
        // Four ConditionalGroupCutscene steps follow. Each tests SlonGrota against one of
        // ItemState1 to ItemState4 with AbortConditionMode.AbortOnFalse and carries its own Manuel
        // line, ma_gw047 to ma_gw050, inside its own fast-forward span. Because elemIncrement is
        // invoked earlier in the sequence, these checks read SlonGrota after that call. The root
        // is flagged Default, and QuickSave sits after all four groups rather than inside one.
        return new RootCutscene(
            id,
            CutsceneFlags.Default,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetBreak, true )
                ),
                new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(dest, GrotaWezaConsts.Objects.slonLook)),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetBreak, false )
                ),
                new IdleBlocker(-1, AdventureItemType.Manuel ),
                new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw005, new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.TakeMiddle)),
                new TimeBlocker(0.5f),
                new InvokeMethodCutscene(1, AdventureItemType.SlonGrota, "elemIncrement", InvokeObjectType.AdventureObject ),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetActivateRecursivelyId, objectId, true ),
                    new CutsceneCommand( CutsceneCommandType.SetActivateRecursivelyId, blokerObjectId, true ),
                    new CutsceneCommand( CutsceneCommandType.TeleportNPC, AdventureItemType.Reksio, GrotaWezaConsts.Path.SciezkaBeczki, GrotaWezaConsts.Objects.ReksioObject ),
                    new CutsceneCommand( CutsceneCommandType.TriggerEvent, trigger ),
                    new CutsceneCommand( CutsceneCommandType.RemoveItemUI, item)
                ),

                new ConditionalGroupCutscene( 1, CutsceneFlags.Blocker,
                                        AdventureItemType.SlonGrota, AbortConditionMode.AbortOnFalse, AdventureState.ItemState1,
                                        new CutsceneCommandGroup(
                                            new CutsceneCommand( CutsceneCommandType.EnableFastForward, true )
                                        ),
                                        new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw047, new AnimationClipInfo(AdventureItemType.Manuel, ManuelAnimations.Gada)),
                                        CutsceneHelpers.ManuelSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw047, CutsceneFlags.Blocker),
                                        new CutsceneCommandGroup(
                                                            CutsceneFlags.FastForwardMarker,
                                                            new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                                        )
                                ),
                new ConditionalGroupCutscene( 2, CutsceneFlags.Blocker,
                                        AdventureItemType.SlonGrota, AbortConditionMode.AbortOnFalse, AdventureState.ItemState2,
                                        new CutsceneCommandGroup(
                                            new CutsceneCommand( CutsceneCommandType.EnableFastForward, true )
                                        ),
                                        new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw048, new AnimationClipInfo(AdventureItemType.Manuel, ManuelAnimations.Gada)),
                                        CutsceneHelpers.ManuelSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw048, CutsceneFlags.Blocker),
                                        new CutsceneCommandGroup(
                                                            CutsceneFlags.FastForwardMarker,
                                                            new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                                        )
                                ),
                new ConditionalGroupCutscene( 3, CutsceneFlags.Blocker,
                                        AdventureItemType.SlonGrota, AbortConditionMode.AbortOnFalse, AdventureState.ItemState3,
                                        new CutsceneCommandGroup(
                                            new CutsceneCommand( CutsceneCommandType.EnableFastForward, true )
                                        ),
                                        new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw049, new AnimationClipInfo(AdventureItemType.Manuel, ManuelAnimations.Gada)),
                                        CutsceneHelpers.ManuelSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw049, CutsceneFlags.Blocker),
                                        new CutsceneCommandGroup(
                                                            CutsceneFlags.FastForwardMarker,
                                                            new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                                        )
                                ),
                new ConditionalGroupCutscene( 4, CutsceneFlags.Blocker,
                                        AdventureItemType.SlonGrota, AbortConditionMode.AbortOnFalse, AdventureState.ItemState4,
                                        new CutsceneCommandGroup(
                                            new CutsceneCommand( CutsceneCommandType.EnableFastForward, true )
                                        ),
                                        new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw050, new AnimationClipInfo(AdventureItemType.Manuel, ManuelAnimations.Gada)),
                                        CutsceneHelpers.ManuelSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw050, CutsceneFlags.Blocker),
                                        new CutsceneCommandGroup(
                                                            CutsceneFlags.FastForwardMarker,
                                                            new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                                        )
                                ),

                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.QuickSave )
                )
            }
        );
    }

    /// <summary>
    /// Eight-argument put at the elephant, used for sedes1, sedes2, talerz1, talerz2 and pralka,
    /// none of which needs a blocker or a path. After the walk to itemPlace facing slonLook,
    /// Manuel's IdleBlocker, clipName and the length wait, elemIncrement is invoked on SlonGrota.
    /// One group then shows objectId, fires trigger, removes item, plays sfxGrotaSlon and turns
    /// fast forward on. Manuel speaks soundName with a matching Gada clip. The root is flagged
    /// Blocker.
    /// </summary>
    private RootCutscene CreateElephantPutCutscene( int id, int itemPlace, string clipName, float length, int objectId, AdventureItemType item, AdventureTrigger trigger, int soundName )
    {
        // Example pralka_put: walk to pralkaPut, UseUp, wait 0.5, elemIncrement, show pralkaSlon,
        // fire Verb_PralkaZsypUse, remove PralkaZsyp, Manuel says ma_gw051, then QuickSave. This
        // builder issues no TeleportNPC, unlike the ten-argument overload below.
        return new RootCutscene(
            id,
            CutsceneFlags.Blocker,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetBreak, true )
                ),
                new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(itemPlace, GrotaWezaConsts.Objects.slonLook)),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetBreak, false )
                ),
                new IdleBlocker(-1, AdventureItemType.Manuel ),
                new ActorAnimation(CutsceneFlags.DontRepeat, new AnimationClipInfo(AdventureItemType.Reksio, clipName)),
                new TimeBlocker(length),
                new InvokeMethodCutscene(1, AdventureItemType.SlonGrota, "elemIncrement", InvokeObjectType.AdventureObject ),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetActivateRecursivelyId, objectId, true ),
                    new CutsceneCommand( CutsceneCommandType.TriggerEvent, trigger ),
                    new CutsceneCommand( CutsceneCommandType.RemoveItemUI, item ),
                    new CutsceneCommand( CutsceneCommandType.PlaySound, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.sfxGrotaSlon ),
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true )
                ),

                new ActorAnimation(CutsceneFlags.Default, soundName, new AnimationClipInfo(AdventureItemType.Manuel, ManuelAnimations.Gada)),
                CutsceneHelpers.ManuelSpeechCutscene(soundName, CutsceneFlags.Blocker),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                ),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.QuickSave )
                )
            }
        );
    }

    /// <summary>
    /// Ten-argument overload, chosen by argument count, used for miska, narta1, narta2 and rura. It
    /// also activates blokerObjectId and teleports Reksio onto the nodeWalkerName path at
    /// ReksioObject, in the same group as the trigger, and the root is flagged Default instead of
    /// Blocker. narta1, narta2 and rura all pass blokerRury and SciezkaRury, while miska passes
    /// blokerMiska and SciezkaMiska. A later put of that group therefore issues the same blokerRury
    /// activation again.
    /// </summary>
    private RootCutscene CreateElephantPutCutscene( int id, int itemPlace, string clipName, float length, int objectId, int blokerObjectId, AdventureItemType item, AdventureTrigger trigger, int nodeWalkerName, int soundName )
    {
        // Example narta2_put: walk to sedesNarta1Put, UseUp, wait 0.5, elemIncrement, show
        // narta2Slon and blokerRury, remove Narta2Zsyp, fire Verb_Narta2ZsypUse, teleport onto
        // SciezkaRury, play sfxGrotaSlon, then Manuel says ma_gw059. Here RemoveItemUI comes
        // before TriggerEvent, the reverse of the eight-argument overload.
        return new RootCutscene(
            id,
            CutsceneFlags.Default,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetBreak, true )
                ),
                new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(itemPlace, GrotaWezaConsts.Objects.slonLook)),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetBreak, false )
                ),
                new IdleBlocker(-1, AdventureItemType.Manuel ),
                new ActorAnimation(CutsceneFlags.DontRepeat, new AnimationClipInfo(AdventureItemType.Reksio, clipName)),
                new TimeBlocker(length),
                new InvokeMethodCutscene(1, AdventureItemType.SlonGrota, "elemIncrement", InvokeObjectType.AdventureObject ),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetActivateRecursivelyId, objectId, true ),
                    new CutsceneCommand( CutsceneCommandType.SetActivateRecursivelyId, blokerObjectId, true ),
                    new CutsceneCommand( CutsceneCommandType.RemoveItemUI, item ),
                    new CutsceneCommand( CutsceneCommandType.TriggerEvent, trigger),
                    new CutsceneCommand( CutsceneCommandType.TeleportNPC, AdventureItemType.Reksio, nodeWalkerName, GrotaWezaConsts.Objects.ReksioObject ),
                    // Sounds
                    new CutsceneCommand( CutsceneCommandType.PlaySound, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.sfxGrotaSlon ),
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true )
                ),

                new ActorAnimation(CutsceneFlags.Default, soundName, new AnimationClipInfo(AdventureItemType.Manuel, ManuelAnimations.Gada)),
                CutsceneHelpers.ManuelSpeechCutscene(soundName, CutsceneFlags.Blocker),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                ),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.QuickSave )
                )
            }
        );
    }

    /// <summary>
    /// The broom put, miotla_put. Its opening matches the ten-argument put: walk to itemPlace
    /// facing slonLook, Manuel idle, clip, wait, then show objectId, teleport onto nodeWalkerName,
    /// trigger, remove item and sfxGrotaSlon. It has no blocker object and invokes no
    /// elemIncrement. Manuel's soundName line then opens an exchange with Reksio from re_gw061 to
    /// re_gw065, with each line's clip keyed on its sound and each speech step flagged Blocker. A
    /// FastForwardMarker group closes that span.
    /// </summary>
    private RootCutscene CreateElephantEndPutCutscene( int id, int itemPlace, int itemLookAt, string clipName, float length, int objectId, AdventureItemType item, AdventureTrigger trigger, int nodeWalkerName, int soundName )
    {
        // The rest runs in order. Reksio plays UseUp, and after 0.2 the zamkniecieSlon animation
        // plays pralkaopen. Reksio then walks to beczka1Put facing slonLook with an extra argument
        // of 2, pralkaclose plays, and the narrator line na_gw066 follows. wazshow plays on
        // wazRoot, and after 3.5 Verb_ElephantTaskDone and Verb_SlonGrotaUse fire. After 0.1
        // wazhide plays, and after another 3.5 comes sfxGrotaWazPolyka, then na_gw067 and
        // ma_gw068. The last group closes fast forward and sets Location.WnetrzeWeza before
        // QuickSave.
        return new RootCutscene(
            id,
            CutsceneFlags.Blocker,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetBreak, true )
                ),
                new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(itemPlace, GrotaWezaConsts.Objects.slonLook)),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetBreak, false )
                ),
                new IdleBlocker(-1, AdventureItemType.Manuel ),
                new ActorAnimation(CutsceneFlags.DontRepeat, new AnimationClipInfo(AdventureItemType.Reksio, clipName)),
                new TimeBlocker(length),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetActivateRecursivelyId, objectId, true ),
                    new CutsceneCommand( CutsceneCommandType.TeleportNPC, AdventureItemType.Reksio, nodeWalkerName, GrotaWezaConsts.Objects.ReksioObject ),
                    new CutsceneCommand( CutsceneCommandType.TriggerEvent, trigger),
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ),
                    new CutsceneCommand( CutsceneCommandType.RemoveItemUI, item ),
                    new CutsceneCommand( CutsceneCommandType.PlaySound, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.sfxGrotaSlon )
                ),

                new ActorAnimation(CutsceneFlags.Default, soundName, new AnimationClipInfo(AdventureItemType.Manuel, ManuelAnimations.Gada)),
                CutsceneHelpers.ManuelSpeechCutscene(soundName, CutsceneFlags.Blocker),

                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw061, new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Happy)),
                CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw061, CutsceneFlags.Blocker),
                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw062, new AnimationClipInfo(AdventureItemType.Manuel, ManuelAnimations.Gada)),
                CutsceneHelpers.ManuelSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw062, CutsceneFlags.Blocker),
                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw063, new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Konspira)),
                CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw063, CutsceneFlags.Blocker),
                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw064, new AnimationClipInfo(AdventureItemType.Manuel, ManuelAnimations.Gada)),
                CutsceneHelpers.ManuelSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw064, CutsceneFlags.Blocker),
                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw065, new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Disagree)),
                CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw065, CutsceneFlags.Blocker),

                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                ),


                new BaseGroupCutscene(
                    CutsceneFlags.Blocker,
                    new ActorAnimation(CutsceneFlags.DontRepeat, new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseUp)),
                    new TimeBlocker(0.2f),
                    new CutsceneCommandGroup(
                        new CutsceneCommand( CutsceneCommandType.PlayAnimation, SceneObjects[GrotaWezaConsts.Objects.zamkniecieSlon].animation, "pralkaopen" )
                    )
                ),
                new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo(GrotaWezaConsts.Objects.beczka1Put, GrotaWezaConsts.Objects.slonLook, 2)),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.PlayAnimation, SceneObjects[GrotaWezaConsts.Objects.zamkniecieSlon].animation, "pralkaclose" )
                ),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true )
                ),
                new SoundEventCutscene(-1, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.na_gw066, CutsceneFlags.Blocker ),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, false )
                ),
                new BaseGroupCutscene(
                    CutsceneFlags.Blocker,
                    new CutsceneCommandGroup(
                        new CutsceneCommand( CutsceneCommandType.PlayAnimation, SceneObjects[GrotaWezaConsts.Objects.wazRoot].animation, "wazshow" )
                    )
                ),

                new TimeBlocker(3.5f),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_ElephantTaskDone ),
                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_SlonGrotaUse)
                ),
                new TimeBlocker(0.1f),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.PlayAnimation, SceneObjects[GrotaWezaConsts.Objects.wazRoot].animation, "wazhide" )
                ),
                new TimeBlocker(3.5f),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.PlaySound, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.sfxGrotaWazPolyka )
                ),

                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, true )
                ),
                new SoundEventCutscene(-1, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.na_gw067, CutsceneFlags.Blocker ),
                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw068, new AnimationClipInfo(AdventureItemType.Manuel, ManuelAnimations.Gada)),
                CutsceneHelpers.ManuelSpeechCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw068, CutsceneFlags.Blocker),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand( CutsceneCommandType.EnableFastForward, false ),
                    new CutsceneCommand(CutsceneCommandType.SetLocation, Location.WnetrzeWeza)
                ),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.QuickSave )
                )
            }
        );
    }

    /// <summary>
    /// Exit to the village. Reksio walks to wioskaGrotaUse1 facing wioskaGrotaUse0. Then footstep
    /// graphics are turned off, fade-follow is set to FadeOut, camera follow is turned on and
    /// walk-surface collision is ignored. CameraFadeCutscene fades out, Reksio walks the two-node
    /// path, and an EventBlocker follows. Only after that are footsteps restored,
    /// Verb_DrzwiGrotaWioskaUse fired and the location set to Wioska, so the switch comes after the
    /// fade and the walk.
    /// </summary>
    private RootCutscene CreateWioskaCutscene( int id )
    {
        // The path is built when StartScene runs this builder, from the Node components on two
        // scene objects. Its order, Use1 then Use0, is the opposite of the entrance path in
        // CreateGrotaWejscieCutscene.
        ArrayList path = new ArrayList();
        // GetComponent returns null when the object has no Node, and the cast passes null through,
        // so such a node would enter the list as null instead of failing here.
        path.Add( (Node)SceneObjects[GrotaWezaConsts.Objects.wioskaGrotaUse1].GetComponent(typeof( Node )) );
        path.Add( (Node)SceneObjects[GrotaWezaConsts.Objects.wioskaGrotaUse0].GetComponent(typeof( Node )) );

        // The root is flagged Default. Fast forward is turned off right after the first walk and
        // is not turned on again anywhere in this cutscene.
        return new RootCutscene(
            id,
            CutsceneFlags.Default,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetBreak, true)
                ),
                new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo( GrotaWezaConsts.Objects.wioskaGrotaUse1, GrotaWezaConsts.Objects.wioskaGrotaUse0 )),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false),
                    new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Reksio, FadeType.FadeOut),
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, ZsypConsts.Objects.ReksioObject, true),
                    new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, 0, true)
                ),
                new CameraFadeCutscene(10, FadeType.FadeOut, CutsceneFlags.Default),
                new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo( path, 0 ) ),
                new EventBlocker(-1, false, 10),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true),
                    new CutsceneCommand( CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_DrzwiGrotaWioskaUse ),
                    new CutsceneCommand( CutsceneCommandType.SetLocation, Location.Wioska )
                ),
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.QuickSave)
                )
            }
        );
    }

    /// <summary>
    /// Entrance from the village, started by StartScene when PrevLocation is Wioska. Reksio is
    /// teleported to wioskaGrotaUse0 with footsteps hidden, walk-surface collision ignored,
    /// fade-follow set to FadeIn and camera follow on. He walks the path from Use0 to Use1, and
    /// CameraFadeCutscene fades in. Afterwards footsteps and collision are restored and QuickSave
    /// runs.
    /// </summary>
    private RootCutscene CreateGrotaWejscieCutscene( int id )
    {
        // The reverse of the exit path, so entering and leaving cover the same two nodes in
        // opposite directions.
        ArrayList path = new ArrayList();
        path.Add( (Node)SceneObjects[GrotaWezaConsts.Objects.wioskaGrotaUse0].GetComponent(typeof( Node )) );
        path.Add( (Node)SceneObjects[GrotaWezaConsts.Objects.wioskaGrotaUse1].GetComponent(typeof( Node )) );

        // Unlike the exit, this cutscene has no SetBreak true step; it starts straight from a
        // teleport. NPCWalkInfo gets a leading false before the path, and the fade uses the
        // one-argument CameraFadeCutscene overload.
        return new RootCutscene(
            id,
            CutsceneFlags.DisableQuickSave,
            new Cutscene[]
            {
                new CutsceneCommandGroup(
                    new CutsceneCommand( CutsceneCommandType.SetBreak, false ),
                    new CutsceneCommand( CutsceneCommandType.TeleportNPC, AdventureItemType.Reksio, 0, GrotaWezaConsts.Objects.wioskaGrotaUse0 ),
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false),
                    new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, 0, true),
                    new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Reksio, FadeType.FadeIn),
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, ZsypConsts.Objects.ReksioObject, true)
                ),
                new NPCMoveCutscene(AdventureItemType.Reksio, new NPCWalkInfo( false, path, 0 ) ),
                new CameraFadeCutscene(FadeType.FadeIn),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true),
                    new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, 0, false),
                    new CutsceneCommand( CutsceneCommandType.QuickSave)
                )
            }
        );
    }

	/// <summary>
	/// Lines for the bad_elephant_reksio id. After SetBreak false, Reksio walks to his own
	/// ReksioObject facing MainCamera. Then a group flagged RandomSubCutscenes holds three Blocker
	/// sub-groups, with the lines re_gw042, re_gw043 and re_gw044, each paired with a Disagree
	/// clip.
	/// </summary>
	public RootCutscene CreateElephantBadRCutscene( int id )
	{
		// Uses the RootCutscene constructor that takes steps as separate arguments instead of a
		// Cutscene[] array, as do CreateElephantBadMCutscene, CreateWypadZWezaCutscene and
		// CreateZasobyCutscene. Each sub-group opens with its own EnableFastForward group and ends
		// with a group flagged FastForwardMarker.
		return new RootCutscene( id, CutsceneFlags.Blocker,
			new CutsceneCommandGroup( new CutsceneCommand( CutsceneCommandType.SetBreak, false ) ),
			new NPCMoveCutscene( AdventureItemType.Reksio, new NPCWalkInfo( GrotaWezaConsts.Objects.ReksioObject, GrotaWezaConsts.Objects.MainCamera ) ),
			new BaseGroupCutscene( CutsceneFlags.RandomSubCutscenes,
				new BaseGroupCutscene( CutsceneFlags.Blocker,
					new CutsceneCommandGroup( new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ) ),
					new ActorAnimation( CutsceneFlags.DontRepeat, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw042, new AnimationClipInfo( AdventureItemType.Reksio, ReksioAnimations.Disagree ) ),
					CutsceneHelpers.ReksioSpeechCutscene( SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw042, CutsceneFlags.Blocker ),
					new CutsceneCommandGroup( CutsceneFlags.FastForwardMarker, new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ) )
				),
				new BaseGroupCutscene( CutsceneFlags.Blocker,
					new CutsceneCommandGroup( new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ) ),
					new ActorAnimation( CutsceneFlags.DontRepeat, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw043, new AnimationClipInfo( AdventureItemType.Reksio, ReksioAnimations.Disagree ) ),
					CutsceneHelpers.ReksioSpeechCutscene( SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw043, CutsceneFlags.Blocker ),
					new CutsceneCommandGroup( CutsceneFlags.FastForwardMarker, new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ) )
				),
				new BaseGroupCutscene( CutsceneFlags.Blocker,
					new CutsceneCommandGroup( new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ) ),
					new ActorAnimation( CutsceneFlags.DontRepeat, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw044, new AnimationClipInfo( AdventureItemType.Reksio, ReksioAnimations.Disagree ) ),
					CutsceneHelpers.ReksioSpeechCutscene( SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw044, CutsceneFlags.Blocker ),
					new CutsceneCommandGroup( CutsceneFlags.FastForwardMarker, new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ) )
				)
			)
		);
	}

	/// <summary>
	/// Manuel's counterpart for bad_elephant_manuel, with two sub-groups under RandomSubCutscenes:
	/// ma_gw045 and ma_gw046. Manuel is held by IdleBlocker before Reksio walks to ReksioObject
	/// facing MainCamera. Each sub-group gives Reksio a Disagree clip and Manuel a Gada clip before
	/// Manuel's speech step.
	/// </summary>
	public RootCutscene CreateElephantBadMCutscene( int id )
	{
		// Here IdleBlocker comes before the NPCMoveCutscene, while CreateElephantBadRCutscene
		// holds no NPC at all.
		return new RootCutscene(	id, CutsceneFlags.Blocker,
			new CutsceneCommandGroup( new CutsceneCommand( CutsceneCommandType.SetBreak, false ) ),
			new IdleBlocker( -1, AdventureItemType.Manuel ),
			new NPCMoveCutscene( AdventureItemType.Reksio, new NPCWalkInfo( GrotaWezaConsts.Objects.ReksioObject, GrotaWezaConsts.Objects.MainCamera ) ),
			new BaseGroupCutscene( CutsceneFlags.RandomSubCutscenes,
				new BaseGroupCutscene( CutsceneFlags.Blocker,
					new CutsceneCommandGroup( new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ) ),
					new ActorAnimation( CutsceneFlags.DontRepeat, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw045, new AnimationClipInfo( AdventureItemType.Reksio, ReksioAnimations.Disagree ) ),
					new ActorAnimation( CutsceneFlags.DontRepeat, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw045, new AnimationClipInfo( AdventureItemType.Manuel, ManuelAnimations.Gada ) ),
					CutsceneHelpers.ManuelSpeechCutscene( SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw045, CutsceneFlags.Blocker ),
					new CutsceneCommandGroup( CutsceneFlags.FastForwardMarker, new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ) )
				),
				new BaseGroupCutscene( CutsceneFlags.Blocker,
					new CutsceneCommandGroup( new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ) ),
					new ActorAnimation( CutsceneFlags.DontRepeat, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw046, new AnimationClipInfo( AdventureItemType.Reksio, ReksioAnimations.Disagree ) ),
					new ActorAnimation( CutsceneFlags.DontRepeat, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw045, new AnimationClipInfo( AdventureItemType.Manuel, ManuelAnimations.Gada ) ),
					CutsceneHelpers.ManuelSpeechCutscene( SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw046, CutsceneFlags.Blocker ),
					new CutsceneCommandGroup( CutsceneFlags.FastForwardMarker, new CutsceneCommand( CutsceneCommandType.EnableFastForward, true ) )
				)
			)
		);
	}

	/// <summary>
	/// Started by StartScene on any arrival not from Wioska. Manuel and Kogut are held by
	/// IdleBlocker, and Reksio is teleported to rexStartWaz with footsteps hidden, walk collision
	/// ignored, fade-follow set to FadeIn and camera follow on. His Idle is stopped and reksWypluty
	/// plays on RexWyplucieAnim. A Blocker group then runs WyrzutPrzodem and Idle, the narrator
	/// line na_gw069, a 0.6 wait and sfxGrotaRexSpada. A BlendAnimation back to Idle and a fade-in
	/// follow.
	/// </summary>
	public RootCutscene CreateWypadZWezaCutscene( int id )
	{
		// After the fade, Verb_E4_WydostacSieTask_Start and Verb_WazWyplucie fire. The dialogue
		// ma_gw070 to ma_gw076 then plays through SoundEventCutscene flagged Blocker directly, not
		// through the CutsceneHelpers speech helpers. Reksio's animation object is looked up
		// through ManagerScript.GetAdventureNPC while StartScene builds this. The last group
		// restores footsteps and walk collision and issues QuickSave.
		return new RootCutscene( id,
			CutsceneFlags.DisableQuickSave | CutsceneFlags.Blocker,
			new IdleBlocker( -1, AdventureItemType.Manuel, AdventureItemType.Kogut ),
			new CutsceneCommandGroup(
				new CutsceneCommand( CutsceneCommandType.SetBreak, false ),
				new CutsceneCommand( CutsceneCommandType.TeleportNPC, AdventureItemType.Reksio, 0, GrotaWezaConsts.Objects.rexStartWaz ),
				new CutsceneCommand( CutsceneCommandType.EnableFastForward, false ),
				new CutsceneCommand( CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, false),
				new CutsceneCommand (CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, 0, true),
				new CutsceneCommand( CutsceneCommandType.EnableFadeFollow, AdventureItemType.Reksio, FadeType.FadeIn ),
				new CutsceneCommand( CutsceneCommandType.SetCameraFollow, GrotaWezaConsts.Objects.ReksioObject, true),
				new CutsceneCommand( CutsceneCommandType.StopAnimation, ManagerScript.GetAdventureNPC( AdventureItemType.Reksio ).AnimationObject.animation, ReksioAnimations.Idle ),
				new CutsceneCommand( CutsceneCommandType.PlayAnimation, SceneObjects[ GrotaWezaConsts.Objects.RexWyplucieAnim ].animation, "reksWypluty" )
			),
			new BaseGroupCutscene( CutsceneFlags.Blocker,
				new ActorAnimation( CutsceneFlags.Default, new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.WyrzutPrzodem, 6.3f ),
					new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Idle, 1.0f ) ),

				new SoundEventCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.na_gw069),
				new TimeBlocker( 0.6f ),
				new SoundEventCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.sfxGrotaRexSpada)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand( CutsceneCommandType.BlendAnimation, AdventureItemType.Reksio, ReksioAnimations.Idle, 1.0f, 0.7f )
			),
			new CameraFadeCutscene(FadeType.FadeIn),
			new CutsceneCommandGroup(
				new CutsceneCommand( CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E4_WydostacSieTask_Start ),
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_WazWyplucie ),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw070, new AnimationClipInfo(AdventureItemType.Manuel, ManuelAnimations.Gada)),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw070, new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_1)),
			new SoundEventCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw070, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw071, new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Konspira)),
			new SoundEventCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw071, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw072, new AnimationClipInfo(AdventureItemType.Manuel, ManuelAnimations.Gada)),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw072, new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_1)),
			new SoundEventCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw072, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw073, new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Konspira)),
			new SoundEventCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw073, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw074, new AnimationClipInfo(AdventureItemType.Manuel, ManuelAnimations.Gada)),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw074, new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_1)),
			new SoundEventCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw074, CutsceneFlags.Blocker),

			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw075,
				new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Happy, 0.4f ),
				new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Agree ) ),

			new SoundEventCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw075, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw076, new AnimationClipInfo(AdventureItemType.Manuel, ManuelAnimations.Gada)),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw076, new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Nuda_2)),
			new SoundEventCutscene(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.ma_gw076, CutsceneFlags.Blocker),

			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand( CutsceneCommandType.EnableFastForward, false ),
				new CutsceneCommand( CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Reksio, true),
				new CutsceneCommand (CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, 0, false),
				new CutsceneCommand( CutsceneCommandType.QuickSave)
			)
		);
	}

    /// <summary>
    /// Per-frame hook. The base update runs every frame, and the test keys in Testy are read only
    /// when AdventureManager.IsDeveloper is true.
    /// </summary>
    public override void SceneUpdate()
    {
        base.SceneUpdate();

        if(!AdventureManager.IsDeveloper)
        {
            return;
        }

        Testy();
    }

    /// <summary>
    /// Developer shortcuts read with Input.GetKeyDown, so each fires on the frame a key goes down,
    /// not while it is held. The checks are independent ifs, so several keys can act in the same
    /// frame.
    /// </summary>
    private void Testy()
    {
        // Z starts the zasoby cutscene, which fills the inventory so the put cutscenes can be
        // tried.
        if (Input.GetKeyDown(KeyCode.Z))
        {
            CutsceneScript.PlayCutsceneOnce(GrotaWezaConsts.Cutscenes.zasoby);
        }

        // U jumps straight to miotla_put and its snake sequence.
        if (Input.GetKeyDown(KeyCode.U))
        {
            CutsceneScript.PlayCutsceneOnce(GrotaWezaConsts.Cutscenes.miotla_put);
        }

        // X starts kogut_start_task, which fires Verb_ElephantTask.
        if (Input.GetKeyDown(KeyCode.X))
        {
            CutsceneScript.PlayCutsceneOnce(GrotaWezaConsts.Cutscenes.kogut_start_task);
        }

        // J plays wazshow directly on wazRoot's legacy Animation component, the same clip that
        // miotla_put plays through a PlayAnimation command.
        if (Input.GetKeyDown(KeyCode.J))
        {
            SceneObjects[GrotaWezaConsts.Objects.wazRoot].animation.Play("wazshow");
        }

        // P re-parents slonRoot and ReksioObject under wazRoot, so from then on they move with
        // wazRoot's transform. No key here restores the old parents.
        if (Input.GetKeyDown(KeyCode.P))
        {
            SceneObjects[GrotaWezaConsts.Objects.slonRoot].transform.parent = SceneObjects[GrotaWezaConsts.Objects.wazRoot].transform;
            SceneObjects[GrotaWezaConsts.Objects.ReksioObject].transform.parent = SceneObjects[GrotaWezaConsts.Objects.wazRoot].transform;
        }

        // H plays wazhide on wazRoot, the counterpart of J.
        if (Input.GetKeyDown(KeyCode.H))
        {
            SceneObjects[GrotaWezaConsts.Objects.wazRoot].animation.Play("wazhide");
        }
    }

    /// <summary>
    /// Debug stock-up that gives fourteen items, each with its own Take trigger and AddItemUI in
    /// one group. These are the fourteen items that the put cutscenes remove, including
    /// BeczkaWisoka, BeczkaZsyp and the Zsyp items, which have no take cutscene in this scene.
    /// </summary>
    private RootCutscene CreateZasobyCutscene( int id )
    {
        // The root is flagged Default and holds only command groups: no walk, animation, SetBreak
        // or QuickSave. The fourteen triggers run one group after another with no step between
        // them.
        return new RootCutscene(
            id,
            CutsceneFlags.Default,
            new CutsceneCommandGroup(
                new CutsceneCommand( CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Talerz1GrotaTake ),
                new CutsceneCommand( CutsceneCommandType.AddItemUI, AdventureItemType.Talerz1Grota )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand( CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Talerz2GrotaTake ),
                new CutsceneCommand( CutsceneCommandType.AddItemUI, AdventureItemType.Talerz2Grota )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand( CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Beczka1GrotaTake ),
                new CutsceneCommand( CutsceneCommandType.AddItemUI, AdventureItemType.Beczka1Grota )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand( CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Beczka2GrotaTake ),
                new CutsceneCommand( CutsceneCommandType.AddItemUI, AdventureItemType.Beczka2Grota )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand( CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_RuraGrotaTake ),
                new CutsceneCommand( CutsceneCommandType.AddItemUI, AdventureItemType.RuraGrota )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand( CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_MiotlaGrotaTake ),
                new CutsceneCommand( CutsceneCommandType.AddItemUI, AdventureItemType.MiotlaGrota )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand( CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_BeczkaWioskaTake ),
                new CutsceneCommand( CutsceneCommandType.AddItemUI, AdventureItemType.BeczkaWisoka )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand( CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_BeczkaZsypTake ),
                new CutsceneCommand( CutsceneCommandType.AddItemUI, AdventureItemType.BeczkaZsyp )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand( CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_PralkaZsypTake ),
                new CutsceneCommand( CutsceneCommandType.AddItemUI, AdventureItemType.PralkaZsyp )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand( CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Sedes1ZsypTake ),
                new CutsceneCommand( CutsceneCommandType.AddItemUI, AdventureItemType.Sedes1Zsyp )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand( CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Sedes2ZsypTake ),
                new CutsceneCommand( CutsceneCommandType.AddItemUI, AdventureItemType.Sedes2Zsyp )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand( CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Narta1ZsypTake ),
                new CutsceneCommand( CutsceneCommandType.AddItemUI, AdventureItemType.Narta1Zsyp )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand( CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Narta2ZsypTake ),
                new CutsceneCommand( CutsceneCommandType.AddItemUI, AdventureItemType.Narta2Zsyp )
            ),
            new CutsceneCommandGroup(
                new CutsceneCommand( CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_MiskaZsypTake ),
                new CutsceneCommand( CutsceneCommandType.AddItemUI, AdventureItemType.MiskaZsyp )
            )
        );
    }
}

/*
 * Prepares one scene: Initialize optionally spawns three extra characters, and StartScene
 * registers the scene's cutscenes, then either finishes a saved-game load or shows the map and
 * plays the intro. Both methods branch on AresztowanieRuchuOporu. When it is true, Initialize
 * spawns fernando and two guards into SceneObjects and StartScene registers no cutscenes; when
 * false, nothing is spawned and the full list is registered. The property is re-evaluated on each
 * read, so the triggers it checks must not change between Initialize and StartScene, or the
 * spawned objects and registered cutscenes will disagree. The hint factories at the end share one
 * shape: turn on fast-forward and a hint, zoom to a target, wait, turn fast-forward off, then zoom
 * back to KretesObject and follow it.
 */
using UnityEngine;

[AddComponentMenu("Adventure/Wiezienie/WysypiskoScript")]
public partial class WysypiskoScript : BaseAdventureScene
{
    /// <summary>
    /// Public, so Unity serializes it and it can be assigned in the Inspector.
    /// </summary>
    public TutorialView subTutorial;

    /// <summary>
    /// True only when all three checks pass: the current episode is Episode3, Verb_KamienUse is
    /// enabled, and Verb_E3_RuchOporuPojmany is not. For example, in Episode3 with both triggers
    /// enabled it is false, because the negated check fails. Nothing is cached; each read queries
    /// ManagerScript again.
    /// </summary>
    public bool AresztowanieRuchuOporu
    {
        get
        {
            // The && chain short-circuits, so outside Episode3 neither trigger is queried.
            return ManagerScript.CurrentEpisode == Episode.Episode3
                && ManagerScript.TriggerEnabled(AdventureTrigger.Verb_KamienUse)
                && !ManagerScript.TriggerEnabled(AdventureTrigger.Verb_E3_RuchOporuPojmany);
        }
    }

    /// <summary>
    /// Adds objects to SceneObjects only in the AresztowanieRuchuOporu state. Otherwise it does
    /// nothing beyond the base setup.
    /// </summary>
    public override void Initialize()
    {
        // The base setup runs first, before this method writes its own entries into SceneObjects.
        base.Initialize();

        if (AresztowanieRuchuOporu)
        {
            // Resources.Load takes a path relative to a Resources folder. The "as GameObject" cast
            // gives null if the instance is not a GameObject, and the following lines then throw,
            // so this path must point to a GameObject prefab.
            GameObject fernando = Instantiate(UnityEngine.Resources.Load("Prefabs/PC/fernandoPC")) as GameObject;
            // Setting transform.parent keeps the object's world position and places it under the
            // Swiat3D hierarchy with the rest of the scene.
            fernando.transform.parent = ManagerScript.Swiat3D.transform;
            // Instantiate names clones with a "(Clone)" suffix. Renaming gives a fixed name that
            // code can look up by name.
            fernando.name = "fernando";
            // Registering under a fixed key lets cutscenes and other scene code find this
            // instance. The indexer assignment overwrites whatever that slot held before.
            SceneObjects[WysypiskoConsts.Objects.fernandoWy] = fernando;

            // Both guards come from the same prefab path. Only their names and SceneObjects keys
            // tell them apart, so each needs its own key.
            GameObject straznik1 = Instantiate(UnityEngine.Resources.Load("Prefabs/PC/straznikPC")) as GameObject;
            straznik1.transform.parent = ManagerScript.Swiat3D.transform;
            straznik1.name = "straznik1";
            SceneObjects[WysypiskoConsts.Objects.straznik1Wy] = straznik1;

            GameObject straznik2 = Instantiate(UnityEngine.Resources.Load("Prefabs/PC/straznikPC")) as GameObject;
            straznik2.transform.parent = ManagerScript.Swiat3D.transform;
            straznik2.name = "straznik2";
            SceneObjects[WysypiskoConsts.Objects.straznik2Wy] = straznik2;
        }
    }

    /// <summary>
    /// Runs after Initialize. The order is: base start, subtitles, tutorial, cutscene registration
    /// (only outside the arrest state), testing preparation, then either load finalization or the
    /// intro.
    /// </summary>
    public override void StartScene()
    {
        base.StartScene();

        SubtitlesManager.Instance.LoadSubtitlesFromSound(null);

        // Works through the shared TutorialView.Instance, not through the subTutorial field.
        TutorialView.Instance.Initialize();

        // In the AresztowanieRuchuOporu state none of these cutscene ids is registered by this
        // method. Anything that plays them by id in that state will not find them here.
        if (!AresztowanieRuchuOporu)
        {
            // Every factory in this argument list runs immediately, so their SceneObjects,
            // Colliders and Animations lookups all happen now, not when a cutscene plays. An
            // exception in any one factory stops the whole registration. Each valve (zawor) has an
            // open and a close entry sharing the same use object, look object, animation name and
            // trigger. Only 2B uses "use_middle"; every other valve uses "use_up". The pipe (Rura)
            // entries resolve their chlust animations now, so those must already exist in
            // CurrentScene.Animations. The Obwieszczenie factories take the plain numbers 1 to 6
            // instead of a WysypiskoConsts id.
            CutsceneScript.AddCutscenes(
                CreateDrzwiOpenCutscene(WysypiskoConsts.Cutscenes.drzwi_open),
                CreateKretesEnterRuchOporuCutscene(WysypiskoConsts.Cutscenes.enter_ruch_oporu),
                CreateKretesExitRuchOporuCutscene(WysypiskoConsts.Cutscenes.kretes_exit_ruch_oporu),
                CreateHaczykTakeCutscene(WysypiskoConsts.Cutscenes.haczyk_take),
                CreatePlakatTakeCutscene(WysypiskoConsts.Cutscenes.plakat_take),
                CreateKamienieUseCutscene(WysypiskoConsts.Cutscenes.kamienie_use),
                CreateZnakUseCutscene(WysypiskoConsts.Cutscenes.znak_use),
                CreateZnakTakeCutscene(WysypiskoConsts.Cutscenes.znak_take),
                CreateSprejCutscene(WysypiskoConsts.Cutscenes.sprej_take),
                CreateSladyCutscene(WysypiskoConsts.Cutscenes.slady_stop_1, WysypiskoConsts.Objects.slady1Use),
                CreateSladyCutscene(WysypiskoConsts.Cutscenes.slady_stop_2, WysypiskoConsts.Objects.slady2Use),
                CreateSortowniaEnterFirstTime(WysypiskoConsts.Cutscenes.sortownia_enter_first_time),
                CreateSortowniaEnterOnceMore(WysypiskoConsts.Cutscenes.sortownia_enter),
                CreateSortowniaNotAnymore(WysypiskoConsts.Cutscenes.sortownia_no_more),
                CreateSortowniaExitCutscene(WysypiskoConsts.Cutscenes.sortownia_exit),
                CreateSortowniaUseCutscene(WysypiskoConsts.Cutscenes.sortownia_use),
                CreateZaworNieDotykacCutscene(WysypiskoConsts.Cutscenes.zawory_nie_dotykac),
                CreateZaworCutscene(WysypiskoConsts.Cutscenes.zawor_1A_open, WysypiskoConsts.Objects.zawor1AUse, WysypiskoConsts.Objects.zawor1AUseLook, "use_up", AdventureTrigger.Verb_Zawor1A_Use),
                CreateZaworCutscene(WysypiskoConsts.Cutscenes.zawor_1A_close, WysypiskoConsts.Objects.zawor1AUse, WysypiskoConsts.Objects.zawor1AUseLook, "use_up", AdventureTrigger.Verb_Zawor1A_Use),
                CreateZaworCutscene(WysypiskoConsts.Cutscenes.zawor_2A_open, WysypiskoConsts.Objects.zawor2AUse, WysypiskoConsts.Objects.zawor2AUseLook, "use_up", AdventureTrigger.Verb_Zawor2A_Use),
                CreateZaworCutscene(WysypiskoConsts.Cutscenes.zawor_2A_close, WysypiskoConsts.Objects.zawor2AUse, WysypiskoConsts.Objects.zawor2AUseLook, "use_up", AdventureTrigger.Verb_Zawor2A_Use),
                CreateZaworCutscene(WysypiskoConsts.Cutscenes.zawor_1B_open, WysypiskoConsts.Objects.zawor1BUse, WysypiskoConsts.Objects.zawor1BUseLook, "use_up", AdventureTrigger.Verb_Zawor1B_Use),
                CreateZaworCutscene(WysypiskoConsts.Cutscenes.zawor_1B_close, WysypiskoConsts.Objects.zawor1BUse, WysypiskoConsts.Objects.zawor1BUseLook, "use_up", AdventureTrigger.Verb_Zawor1B_Use),
                CreateZaworCutscene(WysypiskoConsts.Cutscenes.zawor_2B_open, WysypiskoConsts.Objects.zawor2BUse, WysypiskoConsts.Objects.zawor2BUseLook, "use_middle", AdventureTrigger.Verb_Zawor2B_Use),
                CreateZaworCutscene(WysypiskoConsts.Cutscenes.zawor_2B_close, WysypiskoConsts.Objects.zawor2BUse, WysypiskoConsts.Objects.zawor2BUseLook, "use_middle", AdventureTrigger.Verb_Zawor2B_Use),
                CreateZaworCutscene(WysypiskoConsts.Cutscenes.zawor_1C_open, WysypiskoConsts.Objects.zawor1CUse, WysypiskoConsts.Objects.zawor1CUseLook, "use_up", AdventureTrigger.Verb_Zawor1C_Use),
                CreateZaworCutscene(WysypiskoConsts.Cutscenes.zawor_1C_close, WysypiskoConsts.Objects.zawor1CUse, WysypiskoConsts.Objects.zawor1CUseLook, "use_up", AdventureTrigger.Verb_Zawor1C_Use),
                CreateZaworCutscene(WysypiskoConsts.Cutscenes.zawor_2C_open, WysypiskoConsts.Objects.zawor2CUse, WysypiskoConsts.Objects.zawor2CUseLook, "use_up", AdventureTrigger.Verb_Zawor2C_Use),
                CreateZaworCutscene(WysypiskoConsts.Cutscenes.zawor_2C_close, WysypiskoConsts.Objects.zawor2CUse, WysypiskoConsts.Objects.zawor2CUseLook, "use_up", AdventureTrigger.Verb_Zawor2C_Use),
                CreateZaworCutscene(WysypiskoConsts.Cutscenes.zawor_1D_open, WysypiskoConsts.Objects.zawor1DUse, WysypiskoConsts.Objects.zawor1DUseLook, "use_up", AdventureTrigger.Verb_Zawor1D_Use),
                CreateZaworCutscene(WysypiskoConsts.Cutscenes.zawor_1D_close, WysypiskoConsts.Objects.zawor1DUse, WysypiskoConsts.Objects.zawor1DUseLook, "use_up", AdventureTrigger.Verb_Zawor1D_Use),
                CreateZaworCutscene(WysypiskoConsts.Cutscenes.zawor_2D_open, WysypiskoConsts.Objects.zawor2DUse, WysypiskoConsts.Objects.zawor2DUseLook, "use_up", AdventureTrigger.Verb_Zawor2D_Use),
                CreateZaworCutscene(WysypiskoConsts.Cutscenes.zawor_2D_close, WysypiskoConsts.Objects.zawor2DUse, WysypiskoConsts.Objects.zawor2DUseLook, "use_up", AdventureTrigger.Verb_Zawor2D_Use),
                CreateZaworCutscene(WysypiskoConsts.Cutscenes.zawor_1E_open, WysypiskoConsts.Objects.zawor1EUse, WysypiskoConsts.Objects.zawor1EUseLook, "use_up", AdventureTrigger.Verb_Zawor1E_Use),
                CreateZaworCutscene(WysypiskoConsts.Cutscenes.zawor_1E_close, WysypiskoConsts.Objects.zawor1EUse, WysypiskoConsts.Objects.zawor1EUseLook, "use_up", AdventureTrigger.Verb_Zawor1E_Use),
                CreateZaworCutscene(WysypiskoConsts.Cutscenes.zawor_2E_open, WysypiskoConsts.Objects.zawor2EUse, WysypiskoConsts.Objects.zawor2EUseLook, "use_up", AdventureTrigger.Verb_Zawor2E_Use),
                CreateZaworCutscene(WysypiskoConsts.Cutscenes.zawor_2E_close, WysypiskoConsts.Objects.zawor2EUse, WysypiskoConsts.Objects.zawor2EUseLook, "use_up", AdventureTrigger.Verb_Zawor2E_Use),

                CreateRuraOpenCutscene(WysypiskoConsts.Cutscenes.zawor_A_open, string.Empty, ManagerScript.CurrentScene.Animations[WysypiskoConsts.Animations.chlustA]),
                CreateRuraCloseCutscene(WysypiskoConsts.Cutscenes.zawor_A_close, string.Empty, ManagerScript.CurrentScene.Animations[WysypiskoConsts.Animations.chlustA]),
                CreateRuraOpenCutscene(WysypiskoConsts.Cutscenes.zawor_B_open, string.Empty, ManagerScript.CurrentScene.Animations[WysypiskoConsts.Animations.chlustB]),
                CreateRuraCloseCutscene(WysypiskoConsts.Cutscenes.zawor_B_close, string.Empty, ManagerScript.CurrentScene.Animations[WysypiskoConsts.Animations.chlustB]),
                CreateRuraOpenCutscene(WysypiskoConsts.Cutscenes.zawor_C_open, string.Empty, ManagerScript.CurrentScene.Animations[WysypiskoConsts.Animations.chlustC]),
                CreateRuraCloseCutscene(WysypiskoConsts.Cutscenes.zawor_C_close, string.Empty, ManagerScript.CurrentScene.Animations[WysypiskoConsts.Animations.chlustC]),
                CreateRuraOpenCutscene(WysypiskoConsts.Cutscenes.zawor_D_open, string.Empty, ManagerScript.CurrentScene.Animations[WysypiskoConsts.Animations.chlustD]),
                CreateRuraCloseCutscene(WysypiskoConsts.Cutscenes.zawor_D_close, string.Empty, ManagerScript.CurrentScene.Animations[WysypiskoConsts.Animations.chlustD]),
                CreateRuraOpenCutscene(WysypiskoConsts.Cutscenes.zawor_E_open, string.Empty, ManagerScript.CurrentScene.Animations[WysypiskoConsts.Animations.chlustE]),
                CreateRuraCloseCutscene(WysypiskoConsts.Cutscenes.zawor_E_close, string.Empty, ManagerScript.CurrentScene.Animations[WysypiskoConsts.Animations.chlustE]),
                
                CreateKapanieStartCutscene(WysypiskoConsts.Cutscenes.kapanie_start),
                CreateKapanieStopCutscene(WysypiskoConsts.Cutscenes.kapanie_stop),
                CreateKretesEnterCutscene(WysypiskoConsts.Cutscenes.kretes_enter),
                CreateKretesNormalEnterCutscene(WysypiskoConsts.Cutscenes.kretes_normal_enter),
                CreateTunelNaFarme(WysypiskoConsts.Cutscenes.tunelnafarme),
                CreateTunelZFarmy(WysypiskoConsts.Cutscenes.tunelzfarmy),
                CreateAlfredoTalk0Cutscene(WysypiskoConsts.Cutscenes.alfredo_talk_0),
                CreateAlfredoTalk1Cutscene(WysypiskoConsts.Cutscenes.alfredo_talk_1),
                CreateAlfredoTalk2Cutscene(WysypiskoConsts.Cutscenes.zawor_sukces),
                CreateAlfredoTalk3Cutscene(WysypiskoConsts.Cutscenes.alfredo_talk_3),
                CreateAlfredoTalk4Cutscene(WysypiskoConsts.Cutscenes.alfredo_talk_4),
                CreateAlfredoTalk5Cutscene(WysypiskoConsts.Cutscenes.alfredo_talk_5),
                CreateAlfredoTalk6Cutscene(WysypiskoConsts.Cutscenes.alfredo_talk_6),
                CreateAlfredoTalk7Cutscene(WysypiskoConsts.Cutscenes.alfredo_talk_7),
                CreateAlfredoTalk8Cutscene(WysypiskoConsts.Cutscenes.alfredo_talk_8),
                CreateAlfredoTalk9Cutscene(WysypiskoConsts.Cutscenes.alfredo_talk_9),
                CreateAlfredoTalk10Cutscene(WysypiskoConsts.Cutscenes.alfredo_talk_10),
                CreateAlfredoTalk11Cutscene(WysypiskoConsts.Cutscenes.alfredo_talk_11),
                CreateAlfredoUseItemCutscene(WysypiskoConsts.Cutscenes.afredo_use_item),
                CreateLucindaTalkOkienkoCutscene(WysypiskoConsts.Cutscenes.lucinda_okienko),
                CreateLucindaTalk0Cutscene(WysypiskoConsts.Cutscenes.lucinda_talk_0),
                CreateLucindaTalk1Cutscene(WysypiskoConsts.Cutscenes.lucinda_talk_1),
                CreateLucindaTalk2Cutscene(WysypiskoConsts.Cutscenes.lucinda_talk_2),
                CreateLucindaSrobkiOKCutscene(WysypiskoConsts.Cutscenes.srubki_ok),
                CreateLucindaSrobkiZaMaloCutscene(WysypiskoConsts.Cutscenes.srubki_za_malo),
                CreateLucindaBzduraCutscene(WysypiskoConsts.Cutscenes.lucinda_bzdura),
                CreateEpizod2LucindaUseSer1Cutscene(WysypiskoConsts.Cutscenes.lucinda_ser),
                CreateLucindaLegitymacjaCutscene(WysypiskoConsts.Cutscenes.lucinda_legitymacja),
                CreateEpizod2LucindaPoZalacznikachCutscene(GlobalCutscenes.LucindaAuto),
                CreateSladyBarakowozuCutscene(WysypiskoConsts.Cutscenes.slady_barakowozu),
                CreateWysypiskoObwieszczenieTalk1Cutscene(1),
                CreateWysypiskoObwieszczenieTalk1Cutscene(2),
                CreateWysypiskoObwieszczenieTalk1Cutscene(3),
                CreateWysypiskoObwieszczenieTalk1Cutscene(4),
                CreateWysypiskoObwieszczenieTalk1Cutscene(5),
                CreateWysypiskoObwieszczenieTalk1Cutscene(6),
                CreateWysypiskoObwieszczenieTalk2Cutscene(1),
                CreateWysypiskoObwieszczenieTalk2Cutscene(2),
                CreateWysypiskoObwieszczenieTalk2Cutscene(3),
                CreateWysypiskoObwieszczenieTalk2Cutscene(4),
                CreateWysypiskoObwieszczenieTalk2Cutscene(5),
                CreateWysypiskoObwieszczenieTalk2Cutscene(6),
                CreateHint1Cutscene(WysypiskoConsts.Cutscenes.hint1),
                CreateHint2Cutscene(WysypiskoConsts.Cutscenes.hint2),
                CreateHint3Cutscene(WysypiskoConsts.Cutscenes.hint3),
                CreateHint4Cutscene(WysypiskoConsts.Cutscenes.hint4),
                CreateHint5Cutscene(WysypiskoConsts.Cutscenes.hint5),
                CreateHint6Cutscene(WysypiskoConsts.Cutscenes.hint6),
                CreateHint7Cutscene(WysypiskoConsts.Cutscenes.hint7),
                CreateHint8Cutscene(WysypiskoConsts.Cutscenes.hint8),
                CreateHint9Cutscene(WysypiskoConsts.Cutscenes.hint9),
                CreateHint10Cutscene(WysypiskoConsts.Cutscenes.hint10),
                CreateHint11Cutscene(WysypiskoConsts.Cutscenes.hint11),
                CreateHint12Cutscene(WysypiskoConsts.Cutscenes.hint12),
                CreateHint13Cutscene(WysypiskoConsts.Cutscenes.hint13),
                CreateHint14Cutscene(WysypiskoConsts.Cutscenes.hint14),
                CreateHint15Cutscene(WysypiskoConsts.Cutscenes.hint15)
                );
        }

        // Called in both branches, after any registration, and receives the type that holds the
        // cutscene id constants.
        PrepareCutsceneTesting(typeof(WysypiskoConsts.Cutscenes));

        // A game being loaded goes through FinalizeLoadGame and skips the intro. Every other state
        // shows the map and plays the intro.
        if (ManagerScript.CurrentState == ManagerState.Loading)
        {
            FinalizeLoadGame();
        }
        else
        {
            // The map is made visible before the intro starts playing.
            ManagerScript.IsMapVisible = true;
            PlayIntroCutscene();
        }
    }

    /// <summary>
    /// Builds the hint for Haczyk; every hint here follows the same sequence. The first group
    /// enables fast-forward and the hint together. The camera then zooms to size 8 on haczykTake,
    /// and a TimeBlocker holds for 2 seconds. The group flagged FastForwardMarker disables
    /// fast-forward, so fast-forward covers only the zoom and the wait. Finally the camera zooms
    /// back at 15.9 onto KretesObject and SetCameraFollow targets it again. The target's transform
    /// is read when this method runs, during StartScene.
    /// </summary>
    private RootCutscene CreateHint1Cutscene(int id)
    {
        // IgnoreCursorLock and DisableQuickSave are combined with bitwise OR, so both flags apply
        // to the whole root cutscene.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                    new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Haczyk)
                ),
            new CameraZoomCutscene(8f, ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.haczykTake].transform),
            new TimeBlocker(2f),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                ),
            new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WysypiskoConsts.Objects.KretesObject, false)
                )
            );
    }

    /// <summary>
    /// Same sequence as the Haczyk hint, but it uses EnableNPCHint for AlfredoWy instead of
    /// EnableHint, and zooms to size 8 on AlfredoObject.
    /// </summary>
    private RootCutscene CreateHint2Cutscene(int id)
    {
        // The AlfredoObject entry has no null guard. If it is missing when StartScene builds the
        // list, reading .transform throws and registration stops.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
           new CutsceneCommandGroup(
                   new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                   new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.AlfredoWy)
               ),
           new CameraZoomCutscene(8f, ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.AlfredoObject].transform),
           new TimeBlocker(2f),
           new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                   new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
               ),
           new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.KretesObject].transform),
           new CutsceneCommandGroup(
                   new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WysypiskoConsts.Objects.KretesObject, false)
               )
           );
    }

    /// <summary>
    /// Hints the ZaworyWysypisko item by zooming on walk_2 at 15.9, the same size used for the
    /// return to KretesObject. Only the camera target changes, not the zoom level.
    /// </summary>
    private RootCutscene CreateHint3Cutscene(int id)
    {
        // The flags, fast-forward bracketing and 2-second wait are the same as in the other hints.
        // Only the hinted item and the first zoom differ.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                    new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.ZaworyWysypisko)
                ),
            new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.walk_2].transform),
            new TimeBlocker(2f),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                ),
            new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WysypiskoConsts.Objects.KretesObject, false)
                )
            );
    }

    /// <summary>
    /// Lucinda hint built with a fallback. LucindaObject may be absent from SceneObjects, so the
    /// first zoom is chosen before the cutscene is assembled.
    /// </summary>
    private RootCutscene CreateHint4Cutscene(int id)
    {
        // Declared separately so that either branch can fill it before it goes into the
        // RootCutscene argument list.
        CameraZoomCutscene zoomCutscene;
        // SceneObjects entries are GameObjects, so Unity's overloaded != also treats a destroyed
        // object as null. The check runs once, while StartScene builds the list, not when the hint
        // plays.
        if (ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.LucindaObject] != null)
        {
            // When Lucinda exists, the zoom follows her transform at size 8.
            zoomCutscene = new CameraZoomCutscene(8f, ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.LucindaObject].transform);
        }
        else
        {
            // Without Lucinda, the zoom goes to the world origin, Vector3.zero, at the same size
            // 8. The sequence keeps its structure and does not throw.
            zoomCutscene = new CameraZoomCutscene(8f, Vector3.zero);
        }

        // Uses EnableNPCHint with LucindaWy. Everything after the chosen zoom matches the shared
        // hint sequence.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                    new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.LucindaWy)
                ),
            zoomCutscene,
            new TimeBlocker(2f),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                ),
            new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WysypiskoConsts.Objects.KretesObject, false)
                )
            );
    }

    /// <summary>
    /// Another AlfredoWy NPC hint. It zooms to size 10 instead of the 8 used by the other Alfredo
    /// hints, so it frames a wider view.
    /// </summary>
    private RootCutscene CreateHint5Cutscene(int id)
    {
        // Apart from the zoom size of 10, this matches the other AlfredoWy hints step for step.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                    new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.AlfredoWy)
                ),
            new CameraZoomCutscene(10f, ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.AlfredoObject].transform),
            new TimeBlocker(2f),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                ),
            new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WysypiskoConsts.Objects.KretesObject, false)
                )
            );
    }

    /// <summary>
    /// Second Lucinda hint with the same fallback logic as the first: zoom on LucindaObject when
    /// present, otherwise on Vector3.zero.
    /// </summary>
    private RootCutscene CreateHint6Cutscene(int id)
    {
        // Filled by one of the two branches below, then passed into the root cutscene in place of
        // a fixed zoom.
        CameraZoomCutscene zoomCutscene;
        // Unity's null comparison also returns false for a destroyed GameObject, so a destroyed
        // Lucinda takes the fallback branch too.
        if (ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.LucindaObject] != null)
        {
            // Size 8 on Lucinda's transform, the same framing as the other Lucinda hint.
            zoomCutscene = new CameraZoomCutscene(8f, ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.LucindaObject].transform);
        }
        else
        {
            // Fallback target at the world origin, so the sequence still runs without Lucinda.
            zoomCutscene = new CameraZoomCutscene(8f, Vector3.zero);
        }

        // Enables the LucindaWy NPC hint together with fast-forward, then continues with the
        // standard wait and the return to KretesObject.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                    new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.LucindaWy)
                ),
            zoomCutscene,
            new TimeBlocker(2f),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                ),
            new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WysypiskoConsts.Objects.KretesObject, false)
                )
            );
    }

    /// <summary>
    /// Hints WyjscieFarma. Its target comes from Colliders (the farma entry), not from
    /// SceneObjects, and it zooms at 15.9.
    /// </summary>
    private RootCutscene CreateHint7Cutscene(int id)
    {
        // The farma collider has to be present when StartScene builds the list, because its
        // transform is read here without a null check.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                    new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.WyjscieFarma)
               ),
            new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.Colliders[WysypiskoConsts.Colliders.farma].transform),
            new TimeBlocker(2f),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                ),
            new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WysypiskoConsts.Objects.KretesObject, false)
                )
            );
    }

    /// <summary>
    /// Builds the same steps as the first hint: EnableHint for Haczyk, size 8 on haczykTake, the
    /// 2-second wait and the return to KretesObject. It is registered under its own id.
    /// </summary>
    private RootCutscene CreateHint8Cutscene(int id)
    {
        // Its contents do not depend on the id, so two ids play identical sequences.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                    new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Haczyk)
                ),
            new CameraZoomCutscene(8f, ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.haczykTake].transform),
            new TimeBlocker(2f),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                ),
            new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WysypiskoConsts.Objects.KretesObject, false)
                )
            );
    }

    /// <summary>
    /// Hints Sortownia by zooming at size 8 on the sortowania entry of Colliders.
    /// </summary>
    private RootCutscene CreateHint9Cutscene(int id)
    {
        // The hinted item comes from AdventureItemType, while the camera target comes from
        // WysypiskoConsts.Colliders. The two are chosen separately, so changing one does not
        // change the other.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                    new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Sortownia)
                ),
            new CameraZoomCutscene(8f, ManagerScript.CurrentScene.Colliders[WysypiskoConsts.Colliders.sortowania].transform),
            new TimeBlocker(2f),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                ),
            new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WysypiskoConsts.Objects.KretesObject, false)
                )
            );
    }

    /// <summary>
    /// Hints PlakatWysypisko by zooming at size 8 on the plakat collider. The rest follows the
    /// shared sequence.
    /// </summary>
    private RootCutscene CreateHint10Cutscene(int id)
    {
        // Fast-forward is on from the first group until the FastForwardMarker group, so it spans
        // only the zoom to the poster and the 2-second wait.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                    new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.PlakatWysypisko)
                ),
            new CameraZoomCutscene(8f, ManagerScript.CurrentScene.Colliders[WysypiskoConsts.Colliders.plakat].transform),
            new TimeBlocker(2f),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                ),
            new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WysypiskoConsts.Objects.KretesObject, false)
                )
            );
    }

    /// <summary>
    /// Another AlfredoWy hint at size 8 on AlfredoObject, matching the first Alfredo hint in every
    /// step.
    /// </summary>
    private RootCutscene CreateHint11Cutscene(int id)
    {
        // Like the other hints, AlfredoObject is resolved when the factory runs in StartScene, so
        // the camera target is fixed at registration time.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                    new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.AlfredoWy)
                ),
            new CameraZoomCutscene(8f, ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.AlfredoObject].transform),
            new TimeBlocker(2f),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                ),
            new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WysypiskoConsts.Objects.KretesObject, false)
                )
            );
    }

    /// <summary>
    /// Hints DrzwiWysypisko by zooming at size 8 on the drzwi_close collider. It then returns the
    /// camera to KretesObject at 15.9 and sets it to follow again.
    /// </summary>
    private RootCutscene CreateHint12Cutscene(int id)
    {
        // The last steps reset the camera to 15.9 on KretesObject and restore following, so after
        // the hint the view matches the framing used across these hints.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                    new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.DrzwiWysypisko)
                ),
            new CameraZoomCutscene(8f, ManagerScript.CurrentScene.Colliders[WysypiskoConsts.Colliders.drzwi_close].transform),
            new TimeBlocker(2f),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                ),
            new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[WysypiskoConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WysypiskoConsts.Objects.KretesObject, false)
                )
            );
    }
}

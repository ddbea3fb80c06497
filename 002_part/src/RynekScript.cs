/*
 * Builds and registers every cutscene of the Rynek scene, then starts the scene in load mode or
 * with one of two entry cutscenes. StartScene hands all RootCutscene trees, made by the factory
 * methods below, to CutsceneScript.AddCutscenes before anything plays them by id. The factories
 * index SceneObjects, Colliders, Nodes and ManagerScript.CurrentScene while they build, so those
 * lookups happen once, at scene start, not when a cutscene plays. Most dialogue factories share
 * one shape: wait for the four Rynek NPCs to go idle, switch fast-forward on, alternate
 * ActorAnimation and speech pieces, switch fast-forward off in a group flagged FastForwardMarker,
 * then fire story triggers, change the item UI and quick-save. Two walk paths are used, Sciezka1
 * and Sciezka2, and the two door cutscenes teleport Kretes from one to the other while swapping
 * lights. SceneUpdate adds keyboard cheats, only while AdventureManager.IsDeveloper is true.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Lists the component in Unity's Add Component menu under this path; it does not change run-time
/// behaviour.
/// </summary>
[AddComponentMenu("Adventure/Rynek/RynekScript")]
public class RynekScript : BaseAdventureScene
{
	#region Mono

	/// <summary>
	/// Runs once when the scene starts, and the order of its steps matters: base setup, subtitles,
	/// registration of every cutscene, the choice between load handling and an entry cutscene, the
	/// ambient loop, and finally the test hook. Registration comes before PlayCutsceneOnce because
	/// that call names a cutscene only by id. The factories index scene objects, colliders and
	/// nodes as they build, so an entry they need must exist by now, or the failure shows up here,
	/// at scene start, and not later when the cutscene plays.
	/// </summary>
	public override void StartScene()
	{
		// Base setup runs before this class touches the scene, its cutscene list or the manager
		// state.
		base.StartScene();

	    // Subtitles are loaded with a null sound argument; what that selects is decided inside
	    // SubtitlesManager, not here.
	    SubtitlesManager.Instance.LoadSubtitlesFromSound(null);

        #region Cutscenes

	    // Every cutscene the scene can play is built here in one pass and registered with a single
	    // call; each factory gets its id and returns a finished tree that keeps the transforms,
	    // animations and node lists it read at this moment. The two Obwieszczenie factories are
	    // each called seven times with 1 to 7, which they turn into seven consecutive cutscene
	    // ids. The ten Bianca idle cutscenes take the literal ids 1060 to 1069 instead of
	    // RynekConsts values, so those numbers have to stay distinct from every other id in this
	    // list. An id with no entry here has no cutscene registered for it in this scene.
	    CutsceneScript.AddCutscenes(
            CreateCebulaTakeCutscene(RynekConsts.Cutscenes.cebula_take),
            CreatePiesosTakeCutscene(RynekConsts.Cutscenes.rynek_piesos_take),
            CreateRynekIniCutscene(RynekConsts.Cutscenes.rynek_ini),
            CreateAidemUseCutscene(RynekConsts.Cutscenes.aidem),
            CreateRynekEnterCutscene(RynekConsts.Cutscenes.rynek_enter),
            CreateSrubkaUseCutscene(RynekConsts.Cutscenes.srubka_use),
            CreateSrubkaOdkrecamCutscene(RynekConsts.Cutscenes.srubka_odkrecam),
            CreateEpizod2PlakatSerowyTakeCutscene(RynekConsts.Cutscenes.epizod2_ramon_plakat_serowy_take),
            CreateEpizod2OkienkoTalk1Cutscene(RynekConsts.Cutscenes.epizod2_okienko_talk_1),
            CreateEpizod2OkienkoTalk2Cutscene(RynekConsts.Cutscenes.epizod2_okienko_talk_2),
            CreateEpizod2OkienkoTalk3Cutscene(RynekConsts.Cutscenes.epizod2_okienko_talk_3),
            CreateEpizod2OLucindaTalk1Cutscene(RynekConsts.Cutscenes.epizod2_lucinda_talk_1),
            CreateEpizod2BiancaTalk1Cutscene(RynekConsts.Cutscenes.epizod2_bianca_talk_1),
            CreateEpizod2BurakiTalk1Cutscene(RynekConsts.Cutscenes.epizod2_burak_talk_1),
            CreateEpizod2BiancaTalk2Cutscene(RynekConsts.Cutscenes.epizod2_bianca_talk_2),
            CreateEpizod2BiancaUseCebula1Cutscene(RynekConsts.Cutscenes.epizod2_bianca_useCebula_1),
            CreateEpizod2RamonTalk1Cutscene(RynekConsts.Cutscenes.epizod2_ramon_talk_1),
            CreateEpizod2RamonTalk2Cutscene(RynekConsts.Cutscenes.epizod2_ramon_talk_2),
            CreateEpizod2SergioTalk1Cutscene(RynekConsts.Cutscenes.epizod2_sergio_talk_1),
            CreateEpizod2SergioTalk2Cutscene(RynekConsts.Cutscenes.epizod2_sergio_talk_2),
            CreateEpizod2RamonUseCebula1Cutscene(RynekConsts.Cutscenes.epizod2_ramon_useCebula_1),
            CreateEpizod2SergioUseCebula1Cutscene(RynekConsts.Cutscenes.epizod2_sergio_useCebula_1),
            CreateEpizod2LucindaUseCebula1Cutscene(RynekConsts.Cutscenes.epizod2_lucinda_useCebula_1),
            CreateEpizod2BiancaTalk3Cutscene(RynekConsts.Cutscenes.epizod2_bianca_talk_3),
            CreateEpizod2LucindaUseBurak1Cutscene(RynekConsts.Cutscenes.epizod2_lucinda_useBurak_1),
            CreateEpizod2LucindaTalk2Cutscene(RynekConsts.Cutscenes.epizod2_lucinda_talk_2),
            CreateEpizod2LucindaUseFormularz1Cutscene(RynekConsts.Cutscenes.epizod2_lucinda_useFormularz_1),
            CreateEpizod2StudzienkaTalk1Cutscene(RynekConsts.Cutscenes.epizod2_studzienka_talk_1),
            CreateEpizod2StudzienkaUseWedka1Cutscene(RynekConsts.Cutscenes.epizod2_studzienka_useWedka_1),
            CreateEpizod2SergioTalk3Cutscene(RynekConsts.Cutscenes.epizod2_sergio_talk_3),
            CreateEpizod2SergioUseItem1Cutscene(RynekConsts.Cutscenes.epizod2_sergio_useItem_1),
            CreateEpizod2BiancaUseItem1Cutscene(RynekConsts.Cutscenes.epizod2_bianca_useItem_1),
            CreateEpizod2RamonUseItem1Cutscene(RynekConsts.Cutscenes.epizod2_ramon_useItem_1),
            CreateEpizod2SergioTalk4Cutscene(RynekConsts.Cutscenes.epizod2_sergio_talk_4),
            CreateEpizod2BiancaTalk4Cutscene(RynekConsts.Cutscenes.epizod2_bianca_talk_4),
            CreateEpizod2RamonTalk3Cutscene(RynekConsts.Cutscenes.epizod2_ramon_talk_3),
            CreateEpizod2RamonTalk4Cutscene(RynekConsts.Cutscenes.epizod2_ramon_talk_4),
            CreateEpizod2RamonUseBataty1Cutscene(RynekConsts.Cutscenes.epizod2_ramon_useBataty_1),
            CreateEpizod2PlakatTalk1Cutscene(RynekConsts.Cutscenes.epizod2_Plakat_talk_1),
            CreateEpizod2SergioUsePesos1Cutscene(RynekConsts.Cutscenes.epizod2_sergio_usePesos_1),
            CreateEpizod2SergioUsePesos2Cutscene(RynekConsts.Cutscenes.epizod2_sergio_usePesos_2),
            CreateEpizod2KretesTalk3Cutscene(RynekConsts.Cutscenes.epizod2_kretes_talk_3),
            CreateEpizod2RamonTalk5Cutscene(RynekConsts.Cutscenes.epizod2_ramon_talk_5),
            CreateEpizod2SergioTalk5Cutscene(RynekConsts.Cutscenes.epizod2_sergio_talk_5),
            CreateEpizod2BiancaTalk5Cutscene(RynekConsts.Cutscenes.epizod2_bianca_talk_5),
            CreateEpizod3SzyldTalk1Cutscene(RynekConsts.Cutscenes.epizod3_szyld_talk_1),
            CreateEpizod3BiancaTalk6Cutscene(RynekConsts.Cutscenes.epizod3_bianca_talk_6),
            CreateEpizod5RamonTalk6Cutscene(RynekConsts.Cutscenes.epizod5_ramon_talk_6),
            CreateEpizod5BiancaTalk7Cutscene(RynekConsts.Cutscenes.epizod5_bianca_talk_7),
            CreateEpizod5SergioTalk6Cutscene(RynekConsts.Cutscenes.epizod5_sergio_talk_6),
            CreateEpizod5SergioTalk7Cutscene(RynekConsts.Cutscenes.epizod5_sergio_talk_7),
            CreateEpizod5KretesTalk4Cutscene(RynekConsts.Cutscenes.epizod5_kretes_talk_4),
            CreateDoor1Cutscene(RynekConsts.Cutscenes.drzwi_1),
            CreateDoor2Cutscene(RynekConsts.Cutscenes.drzwi_2),
            CreateEpizod5ObwieszczenieRynekTalk1Cutscene(1),
            CreateEpizod5ObwieszczenieRynekTalk1Cutscene(2),
            CreateEpizod5ObwieszczenieRynekTalk1Cutscene(3),
            CreateEpizod5ObwieszczenieRynekTalk1Cutscene(4),
            CreateEpizod5ObwieszczenieRynekTalk1Cutscene(5),
            CreateEpizod5ObwieszczenieRynekTalk1Cutscene(6),
            CreateEpizod5ObwieszczenieRynekTalk1Cutscene(7),
            CreateEpizod5ObwieszczenieRynekTalk2Cutscene(1),
            CreateEpizod5ObwieszczenieRynekTalk2Cutscene(2),
            CreateEpizod5ObwieszczenieRynekTalk2Cutscene(3),
            CreateEpizod5ObwieszczenieRynekTalk2Cutscene(4),
            CreateEpizod5ObwieszczenieRynekTalk2Cutscene(5),
            CreateEpizod5ObwieszczenieRynekTalk2Cutscene(6),
            CreateEpizod5ObwieszczenieRynekTalk2Cutscene(7),
            CreateBiancaIdle1(1060),
            CreateBiancaIdle2(1061),
            CreateBiancaIdle3(1062),
            CreateBiancaIdle4(1063),
            CreateBiancaIdle5(1064),
            CreateBiancaIdle6(1065),
            CreateBiancaIdle7(1066),
            CreateBiancaIdle8(1067),
            CreateBiancaIdle9(1068),
            CreateBiancaIdle10(1069),
            CreateHint1Cutscene(RynekConsts.Cutscenes.hint1),
            CreateHint2Cutscene(RynekConsts.Cutscenes.hint2),
            CreateHint3Cutscene(RynekConsts.Cutscenes.hint3),
            CreateHint4Cutscene(RynekConsts.Cutscenes.hint4),
            CreateHint5Cutscene(RynekConsts.Cutscenes.hint5),
            CreateHint6Cutscene(RynekConsts.Cutscenes.hint6),
            CreateHint7Cutscene(RynekConsts.Cutscenes.hint7),
            CreateHint8Cutscene(RynekConsts.Cutscenes.hint8),
            CreateHint9Cutscene(RynekConsts.Cutscenes.hint9),
            CreateHint10Cutscene(RynekConsts.Cutscenes.hint10),
            CreateHint11Cutscene(RynekConsts.Cutscenes.hint11),
            CreateHint12Cutscene(RynekConsts.Cutscenes.hint12),
            CreateHint13Cutscene(RynekConsts.Cutscenes.hint13),
            CreateHint14Cutscene(RynekConsts.Cutscenes.hint14),
            CreateHint15Cutscene(RynekConsts.Cutscenes.hint15),
            CreateHint16Cutscene(RynekConsts.Cutscenes.hint16),
            CreateHint17Cutscene(RynekConsts.Cutscenes.hint17),
            CreateHint18Cutscene(RynekConsts.Cutscenes.hint18));

		#endregion

		// When ManagerScript reports Loading, FinalizeLoadGame runs instead of any entry cutscene,
		// and IsMapVisible is left untouched because it is set only in the other branch.
		if (ManagerScript.CurrentState == ManagerState.Loading)
		{
			// Called after AddCutscenes, so whatever the load finishing step does can already
			// refer to the cutscenes registered above.
			FinalizeLoadGame();
		}
		else
		{
			// The map is made visible only on a fresh entry into the scene; the loading branch
			// does not set it.
			ManagerScript.IsMapVisible = true;
			// This tests the same trigger that the rynek_ini cutscene fires at its very end. When
			// it is enabled, the short rynek_enter walk-in plays; otherwise the full rynek_ini
			// dialogue plays, which then fires that trigger itself. Renaming or moving that
			// TriggerEvent in CreateRynekIniCutscene changes which branch later entries take.
			if (ManagerScript.TriggerEnabled(AdventureTrigger.Verb_E2_RynekFirstEnter))
			{
				// Short entry: fade in and walk Kretes to the studzienkaUse spot, as built by
				// CreateRynekEnterCutscene.
				CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.rynek_enter);
			}
			else
			{
				// Full first-visit dialogue built by CreateRynekIniCutscene.
				CutsceneScript.PlayCutsceneOnce(RynekConsts.Cutscenes.rynek_ini);
			}
		}

        // The background loop is started after the branch, so it runs both after a load and on a
        // fresh entry.
        SoundSystem.Instance.PlayEvent(SoundSystemEvents.RynekSpeech.Rynek.snd_rynek_bgr_loop);

		// Runs last and receives the type that holds the cutscene id constants, by which point
		// every cutscene above has been registered.
		PrepareCutsceneTesting(typeof(RynekConsts.Cutscenes));
	}

	#endregion

    #region Hint cutscenes

    /// <summary>
    /// Hint pointing at Sergio. All eighteen hint factories build the same shape and differ only in
    /// the hint command, the item and the camera target: a group enables fast-forward and the hint,
    /// the camera zooms to 8 on the target's transform, a TimeBlocker holds for 2, a group flagged
    /// FastForwardMarker disables fast-forward, the camera zooms to 16 on Kretes, and camera follow
    /// on Kretes is set with false. The root carries IgnoreCursorLock and DisableQuickSave. The
    /// sergioStart transform is read now, in StartScene, so that object must be in SceneObjects
    /// when the scene starts.
    /// </summary>
    private RootCutscene CreateHint1Cutscene(int id)
    {
        // The zoom values 8 and 16 and the hold of 2 are repeated in all eighteen hint factories;
        // a change to the framing of one hint has to be copied to the others to keep them
        // consistent.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.SergioRynek)),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.sergioStart].transform),
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RynekConsts.Objects.KretesObject, false)));
    }

    /// <summary>
    /// Ramon hint framed at ramonStart. CreateHint14Cutscene builds the same tree, while
    /// CreateHint7Cutscene targets Ramon at RamonObject instead of ramonStart.
    /// </summary>
    private RootCutscene CreateHint2Cutscene(int id)
    {
        // Uses EnableNPCHint, the command used for the four characters; item hints in this region
        // use EnableHint instead.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.RamonRynek)),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.ramonStart].transform),
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RynekConsts.Objects.KretesObject, false)));
    }

    /// <summary>
    /// Lucinda hint framed at lucindaStart; CreateHint6Cutscene builds exactly the same tree.
    /// </summary>
    private RootCutscene CreateHint3Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.LucindaRynek)),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.lucindaStart].transform),
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RynekConsts.Objects.KretesObject, false)));
    }

    /// <summary>
    /// Item hint for Cebula, using EnableHint rather than EnableNPCHint. It frames the cebulaTake
    /// scene object, the same spot CreateCebulaTakeCutscene walks Kretes to and whose Node
    /// CreateDoor1Cutscene appends to its walk list.
    /// </summary>
    private RootCutscene CreateHint4Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Cebula)),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.cebulaTake].transform),
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RynekConsts.Objects.KretesObject, false)));
    }

    /// <summary>
    /// Bianca hint framed at biancaStart; CreateHint15Cutscene builds exactly the same tree.
    /// </summary>
    private RootCutscene CreateHint5Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.BiancaRynek)),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.biancaStart].transform),
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RynekConsts.Objects.KretesObject, false)));
    }

    /// <summary>
    /// Same tree as CreateHint3Cutscene: Lucinda at lucindaStart.
    /// </summary>
    private RootCutscene CreateHint6Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.LucindaRynek)),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.lucindaStart].transform),
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RynekConsts.Objects.KretesObject, false)));
    }

    /// <summary>
    /// The one Ramon hint that frames RamonObject; the other two Ramon hints, 2 and 14, frame
    /// ramonStart.
    /// </summary>
    private RootCutscene CreateHint7Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.RamonRynek)),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.RamonObject].transform),
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RynekConsts.Objects.KretesObject, false)));
    }

    /// <summary>
    /// Item hint for Studzienka. The camera target comes from Colliders, not SceneObjects, so the
    /// studzienka index must be valid in the collider list when the scene starts.
    /// </summary>
    private RootCutscene CreateHint8Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Studzienka)),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[RynekConsts.Colliders.studzienka].transform),
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RynekConsts.Objects.KretesObject, false)));
    }

    /// <summary>
    /// Item hint for Srubki, framed at the srubka collider; the screw itself is taken in
    /// CreateSrubkaOdkrecamCutscene, which gives Srubki.
    /// </summary>
    private RootCutscene CreateHint9Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Srubki)),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[RynekConsts.Colliders.srubka].transform),
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RynekConsts.Objects.KretesObject, false)));
    }

    /// <summary>
    /// Same tree as CreateHint1Cutscene. Sergio at sergioStart is built by five hint factories in
    /// all: 1, 10, 11, 16 and 17.
    /// </summary>
    private RootCutscene CreateHint10Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.SergioRynek)),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.sergioStart].transform),
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RynekConsts.Objects.KretesObject, false)));
    }

    /// <summary>
    /// Another copy of the Sergio hint at sergioStart, identical to CreateHint1Cutscene.
    /// </summary>
    private RootCutscene CreateHint11Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.SergioRynek)),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.sergioStart].transform),
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RynekConsts.Objects.KretesObject, false)));
    }

    /// <summary>
    /// Item hint for PlakatRynek at the plakat1 collider; PlakatRynek is the item
    /// CreateEpizod2PlakatTalk1Cutscene hands to Kretes.
    /// </summary>
    private RootCutscene CreateHint12Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.PlakatRynek)),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[RynekConsts.Colliders.plakat1].transform),
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RynekConsts.Objects.KretesObject, false)));
    }

    /// <summary>
    /// Item hint for Piesos at the pieniadze collider; CreatePiesosTakeCutscene gives Piesos from
    /// the pieniadzeTake spot.
    /// </summary>
    private RootCutscene CreateHint13Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Piesos)),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[RynekConsts.Colliders.pieniadze].transform),
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RynekConsts.Objects.KretesObject, false)));
    }

    /// <summary>
    /// Same tree as CreateHint2Cutscene: Ramon at ramonStart.
    /// </summary>
    private RootCutscene CreateHint14Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.RamonRynek)),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.ramonStart].transform),
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RynekConsts.Objects.KretesObject, false)));
    }

    /// <summary>
    /// Same tree as CreateHint5Cutscene: Bianca at biancaStart.
    /// </summary>
    private RootCutscene CreateHint15Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.BiancaRynek)),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.biancaStart].transform),
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RynekConsts.Objects.KretesObject, false)));
    }

    /// <summary>
    /// Another copy of the Sergio hint at sergioStart, identical to CreateHint1Cutscene.
    /// </summary>
    private RootCutscene CreateHint16Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.SergioRynek)),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.sergioStart].transform),
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RynekConsts.Objects.KretesObject, false)));
    }

    /// <summary>
    /// Another copy of the Sergio hint at sergioStart, identical to CreateHint1Cutscene.
    /// </summary>
    private RootCutscene CreateHint17Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.SergioRynek)),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.sergioStart].transform),
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RynekConsts.Objects.KretesObject, false)));
    }

    /// <summary>
    /// Item hint for Obwieszczenia. It frames the collider just below obwieszczenia_end: with an
    /// end value of N, Colliders[N - 1] is used, so the collider list must reach that index when
    /// the scene starts.
    /// </summary>
    private RootCutscene CreateHint18Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Obwieszczenia)),
            new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[RynekConsts.Colliders.obwieszczenia_end - 1].transform),
            new TimeBlocker(2),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[RynekConsts.Objects.KretesObject].transform),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RynekConsts.Objects.KretesObject, false)));
    }

    #endregion

    #region Cutscenes

    /// <summary>
    /// Shared builder for the notice cutscenes, public and static so it needs no scene instance. It
    /// picks the walk path from the id, then builds a fixed prefix: SetBreak true, a walk of Kretes
    /// to the walk object facing the look object, SetBreak false, an IdleBlocker on the four NPCs,
    /// and a group that enables fast-forward. The caller's pieces come after that prefix, so every
    /// notice cutscene begins with Kretes walking to his reading spot.
    /// </summary>
    public static RootCutscene CreateObwieszczenieRynekCutscene(int id, int walk, int look, params Cutscene[] cuts)
    {
        // Only an id exactly equal to one of the two base ids takes Sciezka2; every other id takes
        // Sciezka1. Trace with the talk-1 factory: variant 1 gives talk_1 + 0, which matches and
        // picks Sciezka2; variant 2 gives talk_1 + 1, which matches neither base unless that sum
        // happens to equal talk_2, and so picks Sciezka1.
        int path = id == RynekConsts.Cutscenes.epizod5_obwieszczenieRynek_talk_1 ||
                   id == RynekConsts.Cutscenes.epizod5_obwieszczenieRynek_talk_2
            ? RynekConsts.Path.Sciezka2
            : RynekConsts.Path.Sciezka1;

        // SetBreak true is set before the walk and false right after it, so that state is confined
        // to the move. The IdleBlocker waits on all four NPCs before fast-forward is switched on
        // and any caller piece runs.
        var rootCutscene = new RootCutscene(id, path, CutsceneFlags.Default,
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(walk, look)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)));

        // The caller's pieces are added after the prefix, in the order they were passed.
        rootCutscene.AppendCutscenes(cuts);
        return rootCutscene;
    }

    /// <summary>
    /// Talk-1 notice cutscene for one of seven spots, selected by id in the range 1 to 7. For id 4
    /// the cutscene id becomes epizod5_obwieszczenieRynek_talk_1 + 3, the walk object
    /// obwieszsczenia_talk + 3 and the look object obwieszsczenia_look + 3, so the constants must
    /// reserve seven consecutive values for each. The pieces play three Kretes lines, kr_wi124a, b
    /// and c, each as an ActorAnimation followed by its speech, then call incTriggerKostium on the
    /// E6 task object, fire Verb_E5_Obwieszczenie_First, run a nested condition check and
    /// quick-save.
    /// </summary>
    private RootCutscene CreateEpizod5ObwieszczenieRynekTalk1Cutscene(int id)
    {
        // Every one of the seven variants invokes incTriggerKostium, so reading different notices
        // calls it once per notice. The outer ConditionalGroupCutscene calls TriggerKostiumCheck
        // on the E6 task and, as AbortOnFalse, aborts its contents when that check is false; only
        // then the inner group tests whether the E5 Magnes task is still ItemNotSpawnedYet and, if
        // so, starts that task and bounces the task UI. The QuickSave group comes after both
        // groups.
        return CreateObwieszczenieRynekCutscene(
            RynekConsts.Cutscenes.epizod5_obwieszczenieRynek_talk_1 + id - 1,
            RynekConsts.Objects.obwieszsczenia_talk + id - 1,
            RynekConsts.Objects.obwieszsczenia_look + id - 1,
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi124a,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi124a),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi124b,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.czypada),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi124b),
            new ActorAnimation(CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi124c,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi124c),
            new InvokeMethodCutscene(AdventureItemType.E6_ZdemaskowacBurmistrzaTask, "incTriggerKostium"),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent,
                AdventureTrigger.Verb_E5_Obwieszczenie_First)),
            new ConditionalGroupCutscene(1, CutsceneFlags.Blocker, AdventureItemType.E6_ZdemaskowacBurmistrzaTask,
                InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnFalse, "TriggerKostiumCheck",
                new ConditionalGroupCutscene(2, CutsceneFlags.Blocker, AdventureItemType.E5_MagnesTask,
                    InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnFalse, AdventureState.ItemNotSpawnedYet,
                    new CutsceneCommandGroup(
                        new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E5_MagnesTask_Start),
                        new CutsceneCommand(CutsceneCommandType.BounceTaskUI)))),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// Talk-2 notice cutscene with the same index mapping as talk 1 but based on
    /// epizod5_obwieszczenieRynek_talk_2, so talk-1 and talk-2 variants with the same index walk to
    /// the same notice spot. It plays only kr_wi125 with four Kretes clips; unlike talk 1 it fires
    /// no trigger, calls no task method and does not quick-save.
    /// </summary>
    private RootCutscene CreateEpizod5ObwieszczenieRynekTalk2Cutscene(int id)
    {
        return CreateObwieszczenieRynekCutscene(
            RynekConsts.Cutscenes.epizod5_obwieszczenieRynek_talk_2 + id - 1,
            RynekConsts.Objects.obwieszsczenia_talk + id - 1,
            RynekConsts.Objects.obwieszsczenia_look + id - 1,
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi125,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 2, 2),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.czypada),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi125));
    }

    /// <summary>
    /// Door cutscene from the Sciezka1 side: walks Kretes to drzwi1Obj, lets him walk through a
    /// node list, switches lights light1a and light1b off and light2 on, then teleports him onto
    /// Sciezka2 at KretesObject. CreateDoor2Cutscene performs the inverse, so the two must stay in
    /// step: a light switched here has to be switched back there.
    /// </summary>
    private RootCutscene CreateDoor1Cutscene(int id)
    {
        var path1 = new ArrayList();
        // Indexing Nodes[0] requires at least one node in Nodes when StartScene builds this
        // cutscene.
        path1.Add(Nodes[0]);
	    
        // path2 becomes a copy of Nodes, with the cebulaTake object's Node appended and the first
        // node dropped. For Nodes [a, b, c] it ends as [b, c, cebula]; for a single node [a] it
        // ends as [cebula]. The Add runs before RemoveAt(0), so the removal never meets an empty
        // list.
        var path2 = new ArrayList();
        path2.AddRange(Nodes);
        // GetComponent returns null when the object has no Node component, and that null would
        // then be the last entry of the walk list.
        path2.Add((SceneObjects[RynekConsts.Objects.cebulaTake]).GetComponent<Node>());
        // Dropping index 0 removes the first scene node, so the walk starts at the second node of
        // the list.
        path2.RemoveAt(0);

        // The root runs on Sciezka1 and is a Blocker. SetBreak true covers only the walk to the
        // door, then SetBreak false is sent together with the command that makes Kretes ignore
        // walk-surface collision on Sciezka1, which lets the node walk leave the surface. The
        // BaseGroupCutscene, also a Blocker, holds the node walk, a 1.5 s timer and the light
        // switches; the teleport comes only after that group.
        return new RootCutscene(id, RynekConsts.Path.Sciezka1, CutsceneFlags.Blocker,
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(RynekConsts.Objects.drzwi1Obj, RynekConsts.Objects.drzwi1Obj, -1)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                     new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RynekConsts.Path.Sciezka1, true)),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new NPCMoveCutscene(AdventureItemType.Kretes, CutsceneFlags.Default, new NPCWalkInfo(false, path2, 1)),
                new TimeBlocker(1.5f),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetActivateRecursivelyId, RynekConsts.Objects.light1a, false),
                    new CutsceneCommand(CutsceneCommandType.SetActivateRecursivelyId, RynekConsts.Objects.light1b, false),
                    new CutsceneCommand(CutsceneCommandType.SetActivateRecursivelyId, RynekConsts.Objects.light2, true))),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, RynekConsts.Path.Sciezka2, RynekConsts.Objects.KretesObject)));
    }

    /// <summary>
    /// Mirror of CreateDoor1Cutscene from the Sciezka2 side: walk to drzwi2Obj, walk a reversed
    /// node list, switch light1a and light1b on and light2 off, and teleport Kretes onto Sciezka1
    /// at KretesObject.
    /// </summary>
    private RootCutscene CreateDoor2Cutscene(int id)
    {
        var path1 = new ArrayList();
        var path2 = new ArrayList();
        path2.AddRange(Nodes);
        // Reversing before the Add keeps the SergioTalk node at the end. Trace with Nodes [a, b,
        // c]: reversed [c, b, a], then [c, b, a, sergio], then after RemoveAt(0) [b, a, sergio].
        // Reversing after the Add would put sergio first and the removal would drop it.
        path2.Reverse();
        // Nodes[0] needs at least one node in Nodes when this is built.
        path1.Add(Nodes[0]);
        path2.Add((SceneObjects[RynekConsts.Objects.SergioTalk]).GetComponent<Node>());
        // After the reverse, index 0 holds the last scene node, so that is the node left out of
        // this walk.
        path2.RemoveAt(0);

        // The root runs on Sciezka2, matching the door on that path. The collision override is set
        // for Sciezka2, and the final teleport puts Kretes back onto Sciezka1, the path
        // CreateDoor1Cutscene starts from.
        return new RootCutscene(id, RynekConsts.Path.Sciezka2, CutsceneFlags.Blocker,
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(RynekConsts.Objects.drzwi2Obj, RynekConsts.Objects.drzwi2Obj, -1)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                                     new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RynekConsts.Path.Sciezka2, true)),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new NPCMoveCutscene(AdventureItemType.Kretes, CutsceneFlags.Default, new NPCWalkInfo(false, path2, 1)),
                new TimeBlocker(1.5f),
                new CutsceneCommandGroup(
                    new CutsceneCommand(CutsceneCommandType.SetActivateRecursivelyId, RynekConsts.Objects.light1a, true),
                    new CutsceneCommand(CutsceneCommandType.SetActivateRecursivelyId, RynekConsts.Objects.light1b, true),
                    new CutsceneCommand(CutsceneCommandType.SetActivateRecursivelyId, RynekConsts.Objects.light2, false))),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, RynekConsts.Path.Sciezka1, RynekConsts.Objects.KretesObject)));
    }

    /// <summary>
    /// Pickup of Cebula through the shared take helper: walks on Sciezka2 to cebulaTake facing
    /// cebulaTakeLook, uses the TakeGround clip, names the four NPCs, passes 0.6 and the kr_ry026
    /// line, and gives Cebula with Verb_CebulaTake. Unlike the other two take cutscenes it passes
    /// one sound event, so it calls a different overload. The Cebula taken here is removed again in
    /// CreateEpizod2BiancaUseCebula1Cutscene.
    /// </summary>
    private RootCutscene CreateCebulaTakeCutscene(int id)
    {
        return CutsceneHelpers.CreateGrzybKretesTakeCutscene(id, RynekConsts.Path.Sciezka2,
            RynekConsts.Objects.cebulaTake, RynekConsts.Objects.cebulaTakeLook, KretesAnimations.TakeGround, new[]
            {
                AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek,
                AdventureItemType.SergioRynek
            }, 0.6f, SoundSystemEvents.RynekSpeech.Rynek.kr_ry026, AdventureItemType.Cebula, AdventureTrigger.Verb_CebulaTake);
    }

    /// <summary>
    /// Pickup of Piesos on Sciezka1 at pieniadzeTake, with the same clip, NPC list and 0.6 as the
    /// Cebula pickup. Two sound events are passed: the kr_dod39 line and the coin sound. It gives
    /// Piesos with Verb_RynekPiesosTake; CreateEpizod2RamonUseBataty1Cutscene also hands out
    /// Piesos, and CreateEpizod2SergioUsePesos2Cutscene removes it.
    /// </summary>
    private RootCutscene CreatePiesosTakeCutscene(int id)
    {
        return CutsceneHelpers.CreateGrzybKretesTakeCutscene(id, RynekConsts.Path.Sciezka1,
            RynekConsts.Objects.pieniadzeTake, RynekConsts.Objects.pieniadzeTakeLook, KretesAnimations.TakeGround, new[]
            {
                AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek,
                AdventureItemType.SergioRynek
            }, 0.6f, SoundSystemEvents.RynekSpeech.Rynek.kr_dod39, SoundSystemEvents.RynekSpeech.Rynek.snd_rynek_monety, AdventureItemType.Piesos, AdventureTrigger.Verb_RynekPiesosTake);
    }

    /// <summary>
    /// Although named as a talk, this is built with the take helper: Kretes walks on Sciezka1 to
    /// plakat1Take, plays TakeMiddle1, and receives PlakatRynek with Verb_RynekPlakat3Take. It
    /// passes 0.8 where the other two take cutscenes pass 0.6, plus the kr_ry110 line and the
    /// poster sound.
    /// </summary>
    private RootCutscene CreateEpizod2PlakatTalk1Cutscene(int id)
    {
        return CutsceneHelpers.CreateGrzybKretesTakeCutscene(id, RynekConsts.Path.Sciezka1,
            RynekConsts.Objects.plakat1Take, RynekConsts.Objects.plakat1TakeLook, KretesAnimations.TakeMiddle1, new[]
            {
                AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek,
                AdventureItemType.SergioRynek
            }, 0.8f, SoundSystemEvents.RynekSpeech.Rynek.kr_ry110, SoundSystemEvents.RynekSpeech.Rynek.snd_rynek_plakat, AdventureItemType.PlakatRynek, AdventureTrigger.Verb_RynekPlakat3Take);
    }

    // ReSharper disable once FunctionComplexityOverflow
    private RootCutscene CreateRynekIniCutscene(int id)
    {
        // First-visit intro. The root has DisableQuickSave, and the single save happens in the
        // final group. It waits for the four NPCs, sets up camera follow and fade follow on Kretes
        // and turns his footstep graphics off, fades in, walks him to RamonTalk facing Ramon, and
        // plays the opening exchange. Between exchanges fast-forward is switched off, Kretes is
        // moved to studzienkaUseLook facing the next speaker, and fast-forward is switched back
        // on. The final group fires Verb_E2_RynekFirstEnter, which StartScene tests to skip this
        // intro later, turns footstep graphics back on and quick-saves; the off and on footstep
        // commands must stay paired.
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RynekConsts.Objects.KretesObject, true),
                new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false)),
            new CameraFadeCutscene(FadeType.FadeIn, CutsceneFlags.Default),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(RynekConsts.Objects.RamonTalk, RynekConsts.Objects.RamonObject)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.FastForwardMarker, new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Gada)),
            CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry002),

            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.RynekSpeech.Rynek.kr_ry001, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry001),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Przeszkadzajka)),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.RynekSpeech.Rynek.ra_ry003, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
            CutsceneHelpers.RamonSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.ra_ry003),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(RynekConsts.Objects.studzienkaUseLook, RynekConsts.Objects.BiancaObject)),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Przeszkadzajka)),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.RynekSpeech.Rynek.bi_ry004, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.BiancaSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.bi_ry004),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Przeszkadzajka)),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.RynekSpeech.Rynek.se_ry005, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 2)),
            CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry005),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(RynekConsts.Objects.studzienkaUseLook, RynekConsts.Objects.RamonObject)),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),

            new ActorAnimation(CutsceneFlags.FastForwardMarker,
                new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Przeszkadzajka1)),
            CutsceneHelpers.RamonSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.ra_ry006),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.RynekSpeech.Rynek.se_ry007,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2)),
            CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry007),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(RynekConsts.Objects.studzienkaUseLook, RynekConsts.Objects.BiancaObject)),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),

            new ActorAnimation(CutsceneFlags.FastForwardMarker,
                SoundSystemEvents.RynekSpeech.Rynek.bi_ry008,
                new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Przeszkadzajka)),
            new ActorAnimation(CutsceneFlags.DontRepeat,
                SoundSystemEvents.RynekSpeech.Rynek.bi_ry008,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.BiancaSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.bi_ry008),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_RynekFirstEnter),
                                     new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true),
                                     new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// Later entries: the same prelude as the intro, with the idle wait, camera follow, fade
    /// follow, footstep graphics off and a fade in, then a walk to studzienkaUse facing
    /// studzienkaUseLook, footstep graphics back on and a quick-save. It fires no trigger, so it
    /// does not change which entry cutscene StartScene picks.
    /// </summary>
    private RootCutscene CreateRynekEnterCutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RynekConsts.Objects.KretesObject, true),
                new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes),
                new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false)),
            new CameraFadeCutscene(FadeType.FadeIn, CutsceneFlags.Default),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(RynekConsts.Objects.studzienkaUse, RynekConsts.Objects.studzienkaUseLook)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true),
                                     new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// Built through CutsceneHelpers.CreateKretesWalkCutscene with the id, the object to walk to,
    /// the object to face and the path, followed by the pieces to play; what the helper adds around
    /// those pieces is decided in CutsceneHelpers. Every Lucinda window cutscene in this class
    /// walks on Sciezka2 to LucindaTalk. This one opens the window: sound, the rolety clip on
    /// oknoObject and Verb_RynekOtwarcieOkna, then Kretes speaks kr_ry010 as a Blocker and the
    /// scene quick-saves.
    /// </summary>
    private RootCutscene CreateEpizod2OkienkoTalk1Cutscene(int id)
    {
        // The kr_ry010 animation starts before the window group, so Kretes is already animated
        // while the shutter plays; the 0.6 s TimeBlocker holds before fast-forward is enabled and
        // the line is spoken. SceneObjects[oknoObject].animation is read here, at scene start,
        // through Unity's legacy animation accessor, and the string rolety has to match a clip
        // name on that component.
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.LucindaTalk, RynekConsts.Objects.LucindaObject, RynekConsts.Path.Sciezka2,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry010, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.PlaySound, SoundSystemEvents.RynekSpeech.Rynek.snd_rynek_okienko),
                                     new CutsceneCommand(CutsceneCommandType.PlayAnimation, SceneObjects[RynekConsts.Objects.oknoObject].animation, "rolety"),
                                     new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_RynekOtwarcieOkna)),
            new TimeBlocker(.6f),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry010, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// Lucinda window line lu_ry011. Her ActorAnimation carries no flags, and the speech is passed
    /// CutsceneFlags.Blocker; there is no trigger and no quick-save, so this exchange leaves no
    /// story state behind.
    /// </summary>
    private RootCutscene CreateEpizod2OkienkoTalk2Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.LucindaTalk, RynekConsts.Objects.LucindaObject, RynekConsts.Path.Sciezka2,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(SoundSystemEvents.RynekSpeech.Rynek.lu_ry011, new AnimationClipInfo(AdventureItemType.LucindaRynek, LucindaAnimations.Gada)),
            CutsceneHelpers.LucindaRynekSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.lu_ry011, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// Kretes-only window line kr_ry012, built like CreateEpizod2OkienkoTalk2Cutscene with the
    /// speech as a Blocker and no trigger or save.
    /// </summary>
    private RootCutscene CreateEpizod2OkienkoTalk3Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.LucindaTalk, RynekConsts.Objects.LucindaObject, RynekConsts.Path.Sciezka2,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(SoundSystemEvents.RynekSpeech.Rynek.kr_ry012, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry012, CutsceneFlags.Blocker),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// Long exchange with Lucinda. Each exchange is an ActorAnimation naming the speech event
    /// followed by the matching speech helper; where the listener reacts, a second ActorAnimation
    /// on Kretes with the same event and DontRepeat sits between them. Replacing a line means
    /// changing the event in every piece that names it. The last group disables fast-forward and
    /// fires Verb_RynekLucindaTalk1 and Verb_E2_FormularzKitTask_Start with a task UI bounce; the
    /// quick-save follows in a separate group after it.
    /// </summary>
    private RootCutscene CreateEpizod2OLucindaTalk1Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.LucindaTalk, RynekConsts.Objects.LucindaObject, RynekConsts.Path.Sciezka2,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry013, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry013),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.lu_ry014, new AnimationClipInfo(AdventureItemType.LucindaRynek, LucindaAnimations.Gada)),
            CutsceneHelpers.LucindaRynekSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.lu_ry014),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry015, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry015),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.lu_ry016,
                new AnimationClipInfo(AdventureItemType.LucindaRynek, LucindaAnimations.Gada)),
            CutsceneHelpers.LucindaRynekSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.lu_ry016),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry017, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry017),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.lu_ry018,
                new AnimationClipInfo(AdventureItemType.LucindaRynek, LucindaAnimations.Gada)),
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.lu_ry018,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.LucindaRynekSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.lu_ry018),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry019, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.czypada)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry019),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.lu_ry020,
                new AnimationClipInfo(AdventureItemType.LucindaRynek, LucindaAnimations.Gada)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.lu_ry020,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
            CutsceneHelpers.LucindaRynekSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.lu_ry020),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry021, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry021),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.lu_ry022,
                new AnimationClipInfo(AdventureItemType.LucindaRynek, LucindaAnimations.Gada)),
            CutsceneHelpers.LucindaRynekSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.lu_ry022),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry023, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry023),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.lu_ry024,
                new AnimationClipInfo(AdventureItemType.LucindaRynek, LucindaAnimations.Gada)),
            CutsceneHelpers.LucindaRynekSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.lu_ry024),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry025,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.czypada)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry025),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                                     new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_RynekLucindaTalk1),
                                     new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_FormularzKitTask_Start),
                                     new CutsceneCommand(CutsceneCommandType.BounceTaskUI)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// First Bianca talk on Sciezka1 at BiancaTalk: Kretes kr_ry027 with two clips, Bianca
    /// bi_ry028, and no trigger or save. Every Bianca cutscene in this class walks to the same
    /// BiancaTalk spot facing BiancaObject.
    /// </summary>
    private RootCutscene CreateEpizod2BiancaTalk1Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.BiancaTalk, RynekConsts.Objects.BiancaObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry027, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry027),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.bi_ry028, new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Przeszkadzajka1)),
            CutsceneHelpers.BiancaSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.bi_ry028),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// Despite the Buraki name, this walks to Bianca's spot like her other cutscenes and plays
    /// kr_ry029 and bi_ry030, with no trigger and no save.
    /// </summary>
    private RootCutscene CreateEpizod2BurakiTalk1Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.BiancaTalk, RynekConsts.Objects.BiancaObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry029, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry029),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.bi_ry030, new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Gada)),
            CutsceneHelpers.BiancaSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.bi_ry030),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// Second Bianca talk: three Kretes lines alternating with three of hers. The numeric arguments
    /// after a clip, such as 2, 2 or 1.5, are passed to AnimationClipInfo as given; for bi_ry034
    /// Kretes reacts with a DontRepeat Drapie clip while she speaks.
    /// </summary>
    private RootCutscene CreateEpizod2BiancaTalk2Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.BiancaTalk, RynekConsts.Objects.BiancaObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry031,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 2, 2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry031),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.bi_ry032,
                new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Gada)),
            CutsceneHelpers.BiancaSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.bi_ry032),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry033,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3, 1.5f),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry033),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.bi_ry034, new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Gada)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.bi_ry034,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.BiancaSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.bi_ry034),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry035, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry035),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.bi_ry036,
                new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Gada)),
            CutsceneHelpers.BiancaSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.bi_ry036),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// Second Lucinda talk on Sciezka2. Her line is split into lu_ry069a and lu_ry069b, and for
    /// each part the Kretes reaction comes before her own Gada clip, the reverse of the order in
    /// CreateEpizod2OLucindaTalk1Cutscene. The closing Kretes line kr_ry070 is reused in
    /// CreateEpizod2LucindaUseCebula1Cutscene.
    /// </summary>
    private RootCutscene CreateEpizod2LucindaTalk2Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.LucindaTalk, RynekConsts.Objects.LucindaObject, RynekConsts.Path.Sciezka2,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry068, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry068),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.lu_ry069a,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2, 2),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)),
            new ActorAnimation(SoundSystemEvents.RynekSpeech.Rynek.lu_ry069a, new AnimationClipInfo(AdventureItemType.LucindaRynek, LucindaAnimations.Gada)),
            CutsceneHelpers.LucindaRynekSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.lu_ry069a),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.lu_ry069b,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2, 2),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseGround, 1)),
            new ActorAnimation(SoundSystemEvents.RynekSpeech.Rynek.lu_ry069b, new AnimationClipInfo(AdventureItemType.LucindaRynek, LucindaAnimations.Gada)),
            CutsceneHelpers.LucindaRynekSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.lu_ry069b),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry070, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry070),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// Giving Cebula to Bianca: three lines, then a group that fires Verb_RynekDostalemBuraka,
    /// removes Cebula from the item UI and adds Burak. That Burak is what
    /// CreateEpizod2LucindaUseBurak1Cutscene later removes, so these two cutscenes form one item
    /// chain. The quick-save sits in its own group after the item change.
    /// </summary>
    private RootCutscene CreateEpizod2BiancaUseCebula1Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.BiancaTalk, RynekConsts.Objects.BiancaObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry037, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry037),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.bi_ry038,
                new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Przeszkadzajka1)),
            CutsceneHelpers.BiancaSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.bi_ry038),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry039,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeItem)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry039),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_RynekDostalemBuraka),
                                     new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.Cebula),
                                     new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.Burak)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// First Ramon talk on Sciezka1 at RamonTalk, seven alternating lines from kr_ry041 to
    /// kr_ry047. After fast-forward is disabled it fires Verb_RynekRamonTalk1 and then quick-saves,
    /// each in its own group.
    /// </summary>
    private RootCutscene CreateEpizod2RamonTalk1Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.RamonTalk, RynekConsts.Objects.RamonObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry041,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry041),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.ra_ry042,
                new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Gada)),
            CutsceneHelpers.RamonSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.ra_ry042),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry043, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 2, 2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry043),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.ra_ry044,
                new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Gada)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.ra_ry044,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.RamonSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.ra_ry044),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry045,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry045),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.ra_ry046,
                new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Gada)),
            CutsceneHelpers.RamonSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.ra_ry046),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry047,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry047),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_RynekRamonTalk1)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// Short Ramon exchange, kr_ry048 and ra_ry049, with no trigger and no save.
    /// </summary>
    private RootCutscene CreateEpizod2RamonTalk2Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.RamonTalk, RynekConsts.Objects.RamonObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry048,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2, 2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry048),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.ra_ry049,
                new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Gada)),
            CutsceneHelpers.RamonSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.ra_ry049),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// First Sergio talk on Sciezka1 at SergioTalk; it opens with Sergio speaking, not Kretes. It
    /// ends by firing Verb_RynekSergioTalk1 and quick-saving. For se_ry052 and se_ry054 Kretes
    /// reacts with two chained DontRepeat clips while Sergio speaks.
    /// </summary>
    private RootCutscene CreateEpizod2SergioTalk1Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.SergioTalk, RynekConsts.Objects.SergioObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.se_ry050,
                new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Przeszkadzajka)),
            CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry050),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry051, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry051),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.se_ry052,
                new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Gada)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.se_ry052,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
            CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry052),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry053,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.czypada)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry053),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.se_ry054,
                new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Przeszkadzajka)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.se_ry054,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
            CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry054),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry055, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry055),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_RynekSergioTalk1)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// Short Sergio exchange, se_ry056 and kr_ry057, without trigger or save.
    /// </summary>
    private RootCutscene CreateEpizod2SergioTalk2Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.SergioTalk, RynekConsts.Objects.SergioObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.se_ry056,
                new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Przeszkadzajka)),
            CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry056),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry057,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry057),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// Offering Cebula to Ramon: one Kretes line and Ramon's answer. No item UI command appears
    /// here, so Cebula stays in the inventory.
    /// </summary>
    private RootCutscene CreateEpizod2RamonUseCebula1Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.RamonTalk, RynekConsts.Objects.RamonObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry058, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 2, 2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry058),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.ra_ry059,
                new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Gada)),
            CutsceneHelpers.RamonSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.ra_ry059),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// Offering Cebula to Sergio, built like the Ramon version: two lines, no item change, no
    /// trigger.
    /// </summary>
    private RootCutscene CreateEpizod2SergioUseCebula1Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.SergioTalk, RynekConsts.Objects.SergioObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry060, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 2, 2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry060),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.se_ry061,
                new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Przeszkadzajka)),
            CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry061),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// Offering Cebula to Lucinda on Sciezka2: kr_ry062, lu_ry063, then the kr_ry070 line shared
    /// with CreateEpizod2LucindaTalk2Cutscene. No item change happens.
    /// </summary>
    private RootCutscene CreateEpizod2LucindaUseCebula1Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.LucindaTalk, RynekConsts.Objects.LucindaObject, RynekConsts.Path.Sciezka2,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry062, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 2, 2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry062),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.lu_ry063,
                new AnimationClipInfo(AdventureItemType.LucindaRynek, LucindaAnimations.Gada)),
            CutsceneHelpers.LucindaRynekSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.lu_ry063),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry070, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry070),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// Third Bianca talk, kr_ry064 and bi_ry065. CreateEpizod2BiancaTalk5Cutscene opens with the
    /// same kr_ry064 but with a different Kretes clip.
    /// </summary>
    private RootCutscene CreateEpizod2BiancaTalk3Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.BiancaTalk, RynekConsts.Objects.BiancaObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry064, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry064),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.bi_ry065, new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Gada)),
            CutsceneHelpers.BiancaSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.bi_ry065),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// Giving Burak to Lucinda, the end of the Cebula to Burak chain: two lines, then
    /// Verb_RynekLucindaDostalaBuraka and removal of Burak from the item UI, then a quick-save.
    /// </summary>
    private RootCutscene CreateEpizod2LucindaUseBurak1Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.LucindaTalk, RynekConsts.Objects.LucindaObject, RynekConsts.Path.Sciezka2,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry066,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 2, 2),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry066),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.lu_ry067,
                new AnimationClipInfo(AdventureItemType.LucindaRynek, LucindaAnimations.Przeszkadzajka)),
            CutsceneHelpers.LucindaRynekSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.lu_ry067),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_RynekLucindaDostalaBuraka),
                                     new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.Burak)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// Generic item use on Sergio: three lines and no item or trigger change, so nothing is
    /// consumed.
    /// </summary>
    private RootCutscene CreateEpizod2SergioUseItem1Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.SergioTalk, RynekConsts.Objects.SergioObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry084, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 2, 2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry084),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.se_ry085, new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Gada)),
            CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry085),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry086,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry086),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// Generic item use on Bianca: two lines and no state change.
    /// </summary>
    private RootCutscene CreateEpizod2BiancaUseItem1Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.BiancaTalk, RynekConsts.Objects.BiancaObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry087, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 2, 2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry087),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.bi_ry088, new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Gada)),
            CutsceneHelpers.BiancaSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.bi_ry088),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// Looking at the screw: walks on Sciezka1 to srubkaUse facing srubkaUseLook and plays one
    /// Kretes line. It does not give Srubki; CreateSrubkaOdkrecamCutscene does that at the same
    /// spot.
    /// </summary>
    private RootCutscene CreateSrubkaUseCutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.srubkaUse, RynekConsts.Objects.srubkaUseLook, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry076, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry076),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// Two Kretes-only lines, kr_dod40a and kr_dod40b, at aidemUse facing aidemUseLook, each with
    /// two chained clips and no state change.
    /// </summary>
    private RootCutscene CreateAidemUseCutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.aidemUse, RynekConsts.Objects.aidemUseLook, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_dod40a, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_dod40a),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_dod40b, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_dod40b),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// Taking the screw. Unlike most cutscenes here it never enables fast-forward: UseMiddle with
    /// kr_ry077, the speech, a 0.5 s wait, then Verb_RynekSrubkaTake with Srubki added to the item
    /// UI, and a quick-save.
    /// </summary>
    private RootCutscene CreateSrubkaOdkrecamCutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.srubkaUse, RynekConsts.Objects.srubkaUseLook, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RynekSpeech.Rynek.kr_ry077, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseMiddle)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry077),
            new TimeBlocker(0.5f),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_RynekSrubkaTake),
                                     new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.Srubki)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// Fishing in the Studzienka on Sciezka1 at studzienkaUse. The order differs from the other
    /// cutscenes: fast-forward is disabled before and after the idle wait, the UseGround clip
    /// plays, the kr_ry075 speech is passed an extra 2, the fishing sound runs as a Blocker, then
    /// after 0.3 s the talking clips for kr_ry075 play. Fast-forward is enabled twice, once plain
    /// and once in a marker group; the item swap follows.
    /// </summary>
    private RootCutscene CreateEpizod2StudzienkaUseWedka1Cutscene(int id)
    {
        // Haczyk is removed and Legitymacja added together with Verb_E2_Dostalem_Legitymacje
        // before the EventBlocker waits with its arguments 13, false and 2. After that wait, the
        // marker group fires Verb_RynekLowiLegiytmacje and issues InvokeFastForward, and the last
        // group quick-saves.
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.studzienkaUse, RynekConsts.Objects.studzienkaUseLook, RynekConsts.Path.Sciezka1,

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),

            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),

            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseGround)),
            CutsceneHelpers.KretesSpeechCutscene(2, SoundSystemEvents.RynekSpeech.Rynek.kr_ry075),
            new SoundEventCutscene(SoundSystemEvents.RynekSpeech.Rynek.snd_rynek_wedkowanie, CutsceneFlags.Blocker),
            new TimeBlocker(0.3f),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry075,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1)),

            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),

            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.Haczyk),
                              new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.Legitymacja),
                              new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_Dostalem_Legitymacje)),
            new EventBlocker(13, false, 2),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_RynekLowiLegiytmacje),
                                     new CutsceneCommand(CutsceneCommandType.InvokeFastForward)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// Talk at the Studzienka: walks to studzienkaUse facing studzienkaUseLook, plays kr_ry074 with
    /// three chained clips, and changes no state.
    /// </summary>
    private RootCutscene CreateEpizod2StudzienkaTalk1Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.studzienkaUse, RynekConsts.Objects.studzienkaUseLook, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry074,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry074),
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// Third Sergio talk, six lines alternating Sergio and Kretes. After fast-forward is disabled,
    /// one group fires Verb_RynekSergioAfterTalk3 and Verb_E2_PieniadzeTask_Start and bounces the
    /// task UI, then a separate group quick-saves. The cheat on key A fires the same task-start
    /// trigger.
    /// </summary>
    private RootCutscene CreateEpizod2SergioTalk3Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.SergioTalk, RynekConsts.Objects.SergioObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.se_ry078, new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Przeszkadzajka)),
            CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry078),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry079,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 2, 2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry079),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.se_ry080, new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Gada)),
            CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry080),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry081,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry081),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.se_ry082, new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Gada)),
            CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry082),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry083,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry083),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_RynekSergioAfterTalk3),
                                     new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_PieniadzeTask_Start),
                                     new CutsceneCommand(CutsceneCommandType.BounceTaskUI)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// Short Sergio exchange, kr_ry091 and se_ry092, with no state change.
    /// </summary>
    private RootCutscene CreateEpizod2SergioTalk4Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.SergioTalk, RynekConsts.Objects.SergioObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry091, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry091),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.se_ry092, new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Gada)),
            CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry092),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// Long Ramon talk; Ramon's line is split into ra_ry096a and ra_ry096b, each with a Kretes
    /// reaction. It ends by firing Verb_E2_FarmaTask_Start with a task UI bounce and quick-saving.
    /// CreateEpizod2RamonUseBataty1Cutscene fires the matching FarmaTask_Done.
    /// </summary>
    private RootCutscene CreateEpizod2RamonTalk3Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.RamonTalk, RynekConsts.Objects.RamonObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry095,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 2, 2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry095),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.ra_ry096a,
                new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Gada)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.ra_ry096a,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2, 2)),
            CutsceneHelpers.RamonSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.ra_ry096a),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.ra_ry096b,
                new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Gada)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.ra_ry096b,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 2),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.RamonSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.ra_ry096b),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry097,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry097),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.ra_ry098,
                new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Gada)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.ra_ry098,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2, 2)),
            CutsceneHelpers.RamonSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.ra_ry098),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry099,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.moknie),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry099),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.ra_ry100,
                new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Gada)),
            CutsceneHelpers.RamonSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.ra_ry100),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry101,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry101),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.ra_ry102,
                new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Gada)),
            CutsceneHelpers.RamonSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.ra_ry102),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry103, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry103),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_FarmaTask_Start),
                                     new CutsceneCommand(CutsceneCommandType.BounceTaskUI)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// Short Ramon exchange, ra_ry104 and kr_ry105, with no state change.
    /// </summary>
    private RootCutscene CreateEpizod2RamonTalk4Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.RamonTalk, RynekConsts.Objects.RamonObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.ra_ry104, new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Gada)),
            CutsceneHelpers.RamonSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.ra_ry104),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry105, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 3, 2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry105),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// Taking the cheese poster: walks to Sergio's spot, two lines, then TakeMiddle2 with a 0.8 s
    /// wait. Verb_RynekPlakatSerowyTake and the PlakatSerowy UI update come only after fast-forward
    /// is disabled, followed by a quick-save.
    /// </summary>
    private RootCutscene CreateEpizod2PlakatSerowyTakeCutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.SergioTalk, RynekConsts.Objects.SergioObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry108, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 3, 2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry108),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.se_ry109, new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Gada)),
            CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry109),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeMiddle2)),
            new TimeBlocker(.8f),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_RynekPlakatSerowyTake),
                                     new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.PlakatSerowy)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// Fourth Bianca talk: Kretes kr_ry093, then bi_ry094 with a Kretes Nuda4 reaction that carries
    /// DontRepeat but no FastForwardMarker. No state change.
    /// </summary>
    private RootCutscene CreateEpizod2BiancaTalk4Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.BiancaTalk, RynekConsts.Objects.BiancaObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry093, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 3, 2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry093),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.bi_ry094,
                new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Przeszkadzajka1)),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.RynekSpeech.Rynek.bi_ry094, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
            CutsceneHelpers.BiancaSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.bi_ry094),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// First use of Piesos on Sergio: two lines and no item change, so Piesos stays in the
    /// inventory; the exchange happens in CreateEpizod2SergioUsePesos2Cutscene.
    /// </summary>
    private RootCutscene CreateEpizod2SergioUsePesos1Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.SergioTalk, RynekConsts.Objects.SergioObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry112, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry112),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.se_ry113,
                new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Gada)),
            CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry113),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// Giving Bataty to Ramon: two lines, a Ramon clip with Kretes taking an item over 0.8 s, then
    /// Bataty removed from the item UI, and in a separate group Verb_E2_FarmaTask_Done with Piesos
    /// added, then a quick-save. This closes the task CreateEpizod2RamonTalk3Cutscene started.
    /// </summary>
    private RootCutscene CreateEpizod2RamonUseBataty1Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.RamonTalk, RynekConsts.Objects.RamonObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry106,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 3, 2),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry106),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.ra_ry107,
                new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Gada)),
            CutsceneHelpers.RamonSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.ra_ry107),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Przeszkadzajka)),
            new ActorAnimation(new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeItem)),
            new TimeBlocker(.8f),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.Bataty)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_FarmaTask_Done),
                                     new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.Piesos)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// Fifth Ramon talk, four alternating lines from ra_ry119 to kr_ry122, with no state change.
    /// </summary>
    private RootCutscene CreateEpizod2RamonTalk5Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.RamonTalk, RynekConsts.Objects.RamonObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.ra_ry119,
                new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Gada)),
            CutsceneHelpers.RamonSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.ra_ry119),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry120, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry120),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.ra_ry121,
                new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Gada)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.ra_ry121,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.RamonSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.ra_ry121),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry122,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown, 1)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry122),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// Paying Sergio with Piesos, in two halves. After the first exchange fast-forward is disabled
    /// and Ser is added while Piesos is removed; fast-forward is then enabled again for a second
    /// exchange. Verb_E2_Dostalem_Ser fires only after the second half, so the item UI changes
    /// before that trigger does.
    /// </summary>
    private RootCutscene CreateEpizod2SergioUsePesos2Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.SergioTalk, RynekConsts.Objects.SergioObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry114, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 3, 2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry114),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.se_ry115,
                new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Przeszkadzajka)),
            new ActorAnimation(new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeItem)),
            CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry115),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.Ser),
                                     new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.Piesos)),

            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry116,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeItem)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry116),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.se_ry117,
                new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Gada)),
            CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry117),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_Dostalem_Ser)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// Fifth Sergio talk, se_ry123 and kr_ry124, with no state change.
    /// </summary>
    private RootCutscene CreateEpizod2SergioTalk5Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.SergioTalk, RynekConsts.Objects.SergioObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.se_ry123, new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Przeszkadzajka)),
            CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry123),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry124, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry124),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// Fifth Bianca talk: reuses the kr_ry064 line from CreateEpizod2BiancaTalk3Cutscene with a
    /// Nuda3 clip, then bi_ry126. No state change.
    /// </summary>
    private RootCutscene CreateEpizod2BiancaTalk5Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.BiancaTalk, RynekConsts.Objects.BiancaObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry064, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry064),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.bi_ry126, new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Gada)),
            CutsceneHelpers.BiancaSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.bi_ry126),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// Showing Formularz to Lucinda on Sciezka2: three lines, but no item UI change and no trigger.
    /// </summary>
    private RootCutscene CreateEpizod2LucindaUseFormularz1Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.LucindaTalk, RynekConsts.Objects.LucindaObject, RynekConsts.Path.Sciezka2,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry071, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry071),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.lu_ry072,
                new AnimationClipInfo(AdventureItemType.LucindaRynek, LucindaAnimations.Gada)),
            CutsceneHelpers.LucindaRynekSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.lu_ry072),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry073, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry073),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// Generic item use on Ramon: two lines, no state change.
    /// </summary>
    private RootCutscene CreateEpizod2RamonUseItem1Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.RamonTalk, RynekConsts.Objects.RamonObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry089, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 2, 3)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry089),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.ra_ry090,
                new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Gada)),
            CutsceneHelpers.RamonSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.ra_ry090),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// Kretes-only remark that does not walk: a bare RootCutscene with Default flags, SetBreak
    /// false, the idle wait, three chained clips and kr_ry118. It never toggles fast-forward and
    /// does not quick-save.
    /// </summary>
    private RootCutscene CreateEpizod2KretesTalk3Cutscene(int id)
    {
        return new RootCutscene(id, CutsceneFlags.Default,
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),

            new ActorAnimation(SoundSystemEvents.RynekSpeech.Rynek.kr_ry118, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry118));
    }

    /// <summary>
    /// Sign talk at Bianca's spot: four alternating lines, then Verb_E3_BinacaMowiSzyld and a
    /// quick-save, each in its own group.
    /// </summary>
    private RootCutscene CreateEpizod3SzyldTalk1Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.BiancaTalk, RynekConsts.Objects.BiancaObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry127,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 2, 2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry127),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.bi_ry128, new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Gada)),
            CutsceneHelpers.BiancaSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.bi_ry128),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry129, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry129),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.bi_ry130, new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Gada)),
            CutsceneHelpers.BiancaSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.bi_ry130),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E3_BinacaMowiSzyld)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// Spray talk at Bianca's spot: two lines, then Verb_E3_BinacaMowiOSprayu and a quick-save.
    /// </summary>
    private RootCutscene CreateEpizod3BiancaTalk6Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.BiancaTalk, RynekConsts.Objects.BiancaObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry131, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry131),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.bi_ry132, new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Gada)),
            CutsceneHelpers.BiancaSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.bi_ry132),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E3_BinacaMowiOSprayu)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// Sixth Ramon talk, kr_ry133, ra_ry134 and kr_ry135, with no state change.
    /// </summary>
    private RootCutscene CreateEpizod5RamonTalk6Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.RamonTalk, RynekConsts.Objects.RamonObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry133, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry133),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.ra_ry134, new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Gada)),
            CutsceneHelpers.RamonSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.ra_ry134),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry135, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry135),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// Seventh Bianca talk: kr_ry136, then bi_ry137 with her LapieZaGlowe clip and a DontRepeat
    /// Konspira reaction from Kretes. No state change.
    /// </summary>
    private RootCutscene CreateEpizod5BiancaTalk7Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.BiancaTalk, RynekConsts.Objects.BiancaObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry136, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 2, 3)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry136),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.bi_ry137, new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.LapieZaGlowe)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.bi_ry137, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 2)),
            CutsceneHelpers.BiancaSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.bi_ry137),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// Sixth Sergio talk, three lines, no state change.
    /// </summary>
    private RootCutscene CreateEpizod5SergioTalk6Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.SergioTalk, RynekConsts.Objects.SergioObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.se_ry139, new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Przeszkadzajka)),
            CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry139),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry140, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry140),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.se_ry141,
                new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Gada)),
            CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry141),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
    }

    /// <summary>
    /// Seventh Sergio talk, ten alternating lines. The final group fires
    /// Verb_E5_OdkrycieSklepienia, enables Location.Sklepienie and bounces the map UI, and a
    /// quick-save follows, so the new location is part of the saved state.
    /// </summary>
    private RootCutscene CreateEpizod5SergioTalk7Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.SergioTalk, RynekConsts.Objects.SergioObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry142, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 2, 3)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry142),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.se_ry143, new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Gada)),
            CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry143),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry144,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry144),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.se_ry145, new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Przeszkadzajka)),
            CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry145),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry146,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 2, 3)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry146),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.se_ry147, new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Przeszkadzajka)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.se_ry147,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2, 2),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 2)),
            CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry147),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry148,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 2, 3)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry148),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.se_ry149,
                new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Przeszkadzajka)),
            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.se_ry149,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 2),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookUp),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry149),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E5_OdkrycieSklepienia),
                                     new CutsceneCommand(CutsceneCommandType.EnableLocation, Location.Sklepienie),
                                     new CutsceneCommand(CutsceneCommandType.BounceMapUI)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    /// <summary>
    /// Group talk that starts at Bianca's spot. Fast-forward is disabled before each of three moves
    /// to studzienkaUseLook, facing Ramon, then Bianca, then Sergio, and enabled again after each
    /// move in a plain group, not a marker group as in the intro. The end fires
    /// Verb_E5_OdkrycieDnaJeziora, enables Location.DnoJeziora, bounces the map UI and quick-saves.
    /// </summary>
    private RootCutscene CreateEpizod5KretesTalk4Cutscene(int id)
    {
        return CutsceneHelpers.CreateKretesWalkCutscene(id, RynekConsts.Objects.BiancaTalk, RynekConsts.Objects.BiancaObject, RynekConsts.Path.Sciezka1,
            new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.BiancaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.RynekSpeech.Rynek.kr_ry150, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 2),
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.czypada)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry150),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(RynekConsts.Objects.studzienkaUseLook, RynekConsts.Objects.RamonObject)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),

            new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RynekSpeech.Rynek.ra_ry151, new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Przeszkadzajka)),
            CutsceneHelpers.RamonSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.ra_ry151),

            new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry152,
                new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry152),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.bi_ry153,
                new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Przeszkadzajka1)),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.RynekSpeech.Rynek.bi_ry153, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 3)),
            CutsceneHelpers.BiancaSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.bi_ry153),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(RynekConsts.Objects.studzienkaUseLook, RynekConsts.Objects.BiancaObject)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),

            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.RynekSpeech.Rynek.se_ry154, new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Przeszkadzajka)),
            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.RynekSpeech.Rynek.se_ry154, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 2)),
            CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry154),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.ra_ry155,
                new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Przeszkadzajka1)),
            CutsceneHelpers.RamonSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.ra_ry155),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(RynekConsts.Objects.studzienkaUseLook, RynekConsts.Objects.SergioObject)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),

            new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.RynekSpeech.Rynek.se_ry156, new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Przeszkadzajka)),
            CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry156),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.kr_ry157, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
            CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.kr_ry157),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RynekSpeech.Rynek.ra_ry158,
                new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Przeszkadzajka1)),
            CutsceneHelpers.RamonSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.ra_ry158),

            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E5_OdkrycieDnaJeziora),
                                     new CutsceneCommand(CutsceneCommandType.EnableLocation, Location.DnoJeziora),
                                     new CutsceneCommand(CutsceneCommandType.BounceMapUI)),
            new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
    }

    #region Wstegi

	/// <summary>
	/// Ambient idle scene, registered under a literal id in StartScene. All ten idle factories use
	/// CutsceneFlags.AmbientCutscene, do not walk Kretes, and wait in their IdleBlocker on Lucinda,
	/// Ramon and Sergio only, while the story cutscenes wait on all four; Bianca is left out of
	/// that list even though her clips play here. Their speech events carry an i suffix on numbers
	/// also used in the intro dialogue. This one opens with Bianca's Czyszczenie clip, then Sergio
	/// and Ramon each speak once.
	/// </summary>
	protected RootCutscene CreateBiancaIdle1(int id)
	{
		return new RootCutscene(id, CutsceneFlags.AmbientCutscene,
			new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Czyszczenie)),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Przeszkadzajka)),
			CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry005i),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Przeszkadzajka1)),
			CutsceneHelpers.RamonSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.ra_ry006i)
		);
	}
	/// <summary>
	/// Bianca speaks bi_ry004i, then Sergio speaks se_ry007i while Ramon plays Czyszczenie, and
	/// Bianca ends with a clip but no line.
	/// </summary>
	protected RootCutscene CreateBiancaIdle2(int id)
	{
		return new RootCutscene(id, CutsceneFlags.AmbientCutscene,
			new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.LapieZaGlowe)),
			CutsceneHelpers.BiancaSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.bi_ry004i),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Przeszkadzajka)),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Czyszczenie)),
			CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry007i),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Przeszkadzajka))
		);
	}

	/// <summary>
	/// The longest idle: Bianca, Sergio, Ramon, Sergio again and Bianca again, five lines in all,
	/// ending on bi_ry008i.
	/// </summary>
	protected RootCutscene CreateBiancaIdle3(int id)
	{
		return new RootCutscene(id, CutsceneFlags.AmbientCutscene,
			new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Przeszkadzajka)),
			CutsceneHelpers.BiancaSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.bi_ry004i),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Przeszkadzajka)),
			CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry005i),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Przeszkadzajka1)),
			CutsceneHelpers.RamonSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.ra_ry006i),
			CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry007i),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Przeszkadzajka)),
			CutsceneHelpers.BiancaSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.bi_ry008i)
		);
	}

	/// <summary>
	/// Mostly animation: Bianca, Sergio and Ramon clips, with only Ramon speaking ra_ry006i.
	/// </summary>
	protected RootCutscene CreateBiancaIdle4(int id)
	{
		return new RootCutscene(id, CutsceneFlags.AmbientCutscene,
			new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Przeszkadzajka1)),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Przeszkadzajka)),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Przeszkadzajka1)),
			CutsceneHelpers.RamonSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.ra_ry006i),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Przeszkadzajka))
			);
	}

	/// <summary>
	/// Ramon, Sergio, then Bianca twice and Sergio last, five lines; CreateBiancaIdle6 builds the
	/// same sequence, so a change to one of them does not carry over to the other.
	/// </summary>
	protected RootCutscene CreateBiancaIdle5(int id)
	{
		return new RootCutscene(id, CutsceneFlags.AmbientCutscene,
			new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Przeszkadzajka1)),
			CutsceneHelpers.RamonSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.ra_ry006i),
			CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry007i),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Przeszkadzajka)),
			CutsceneHelpers.BiancaSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.bi_ry008i),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Przeszkadzajka)),
			CutsceneHelpers.BiancaSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.bi_ry004i),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Przeszkadzajka)),
			CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry005i)
			);
	}

	/// <summary>
	/// Same sequence as CreateBiancaIdle5, piece for piece.
	/// </summary>
	protected RootCutscene CreateBiancaIdle6(int id)
	{
		return new RootCutscene(id, CutsceneFlags.AmbientCutscene,
			new IdleBlocker(-1,AdventureItemType.LucindaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Przeszkadzajka1)),
			CutsceneHelpers.RamonSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.ra_ry006i),
			CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry007i),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Przeszkadzajka)),
			CutsceneHelpers.BiancaSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.bi_ry008i),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Przeszkadzajka)),
			CutsceneHelpers.BiancaSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.bi_ry004i),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Przeszkadzajka)),
			CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry005i)
			);
	}

	/// <summary>
	/// Three clips at the start, then Sergio se_ry007i and Bianca bi_ry008i.
	/// </summary>
	protected RootCutscene CreateBiancaIdle7(int id)
	{
		return new RootCutscene(id,CutsceneFlags.AmbientCutscene,
			new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Przeszkadzajka)),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Przeszkadzajka)),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Przeszkadzajka1)),
			CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry007i),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Przeszkadzajka)),
			CutsceneHelpers.BiancaSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.bi_ry008i)
			);
	}

	/// <summary>
	/// Sergio plays Czyszczenie here instead of speaking; only Ramon has a line, ra_ry006i.
	/// </summary>
	protected RootCutscene CreateBiancaIdle8(int id)
	{
		return new RootCutscene(id, CutsceneFlags.AmbientCutscene,
			new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Przeszkadzajka)),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Czyszczenie)),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Przeszkadzajka1)),
			CutsceneHelpers.RamonSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.ra_ry006i),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Przeszkadzajka)));
	}

	/// <summary>
	/// Bianca speaks first, then Ramon and Bianca both play Czyszczenie before Sergio's se_ry007i,
	/// and Bianca ends with a clip and no line.
	/// </summary>
	protected RootCutscene CreateBiancaIdle9(int id)
	{
		return new RootCutscene(id, CutsceneFlags.AmbientCutscene,
			new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Przeszkadzajka)),
			CutsceneHelpers.BiancaSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.bi_ry004i),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Przeszkadzajka)),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Czyszczenie)),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Czyszczenie)),
			CutsceneHelpers.SergioSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.se_ry007i),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Przeszkadzajka))
			);
	}
	/// <summary>
	/// Bianca, then Ramon, then Bianca again, with Sergio only animated.
	/// </summary>
	protected RootCutscene CreateBiancaIdle10(int id)
	{
		return new RootCutscene(id, CutsceneFlags.AmbientCutscene,
			new IdleBlocker(-1, AdventureItemType.LucindaRynek, AdventureItemType.RamonRynek, AdventureItemType.SergioRynek),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Przeszkadzajka)),
			CutsceneHelpers.BiancaSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.bi_ry004i),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.SergioRynek, SergioAnimations.Przeszkadzajka)),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.RamonRynek, RamonAnimations.Przeszkadzajka1)),
			CutsceneHelpers.RamonSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.ra_ry006i),
			new ActorAnimation(new AnimationClipInfo(AdventureItemType.BiancaRynek, BiancaAnimations.Przeszkadzajka)),
			CutsceneHelpers.BiancaSpeechCutscene(SoundSystemEvents.RynekSpeech.Rynek.bi_ry008i)
			);
	}

    #endregion

    #endregion

    /// <summary>
    /// Developer shortcuts for the Ser task, called from SceneUpdate once per frame.
    /// Input.GetKeyDown is true only in the frame the key goes down, so each press fires its block
    /// once, and holding a key does not repeat it.
    /// </summary>
    private void Cheats()
	{
        #region Cheaty do zadania SER

        if (Input.GetKeyDown(KeyCode.A))
        {
            // The log text goes only to the Unity console.
            Debug.Log("Zadanie SER rozpoczete");
            // Fires the same trigger that CreateEpizod2SergioTalk3Cutscene fires, starting the
            // task without that dialogue.
            ManagerScript.Trigger(AdventureTrigger.Verb_E2_PieniadzeTask_Start);
        }

        if (Input.GetKeyDown(KeyCode.B))
        {
            // A new Bataty object is constructed here and given 10 in IleBatatow and 9 in UIFrames
            // slot 2 before the UI refresh calls.
            Bataty bataty = new Bataty();
            bataty.IleBatatow = 10;
            // Writing UIFrames[2] requires that array to have at least three entries once Bataty
            // is constructed.
            bataty.UIFrames[2] = 9;
            // The manager refresh for the Bataty item runs before the UpdateUI call on the local
            // object.
            ManagerScript.UpdateItemUI(AdventureItemType.Bataty);
            bataty.UpdateUI();
        }

        if (Input.GetKeyDown(KeyCode.C))
        {
            // Fires Verb_RynekBatatyCheat and adds Piesos to the item UI.
            ManagerScript.Trigger(AdventureTrigger.Verb_RynekBatatyCheat);
            ManagerScript.UpdateItemUI(AdventureItemType.Piesos);
        }

        if (Input.GetKeyDown(KeyCode.D))
        {
            // Only refreshes the FormularzKit item UI; no trigger is fired.
            ManagerScript.UpdateItemUI(AdventureItemType.FormularzKit);
        }

        #endregion
    }

    /// <summary>
    /// Per-frame update: runs the base update first, then the cheats.
    /// </summary>
    public override void SceneUpdate()
	{
		// Base scene logic runs every frame, before the cheat check.
		base.SceneUpdate();

		// The key cheats run only while AdventureManager.IsDeveloper is true; in other builds none
		// of the keys A to D do anything here.
		if (AdventureManager.IsDeveloper)
		{
			Cheats();
		}
	}
}

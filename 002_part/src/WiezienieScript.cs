/*
 * Builds every cutscene the Wiezienie scene can play, registers them with CutsceneScript and
 * starts one entry cutscene; it also draws a developer cheats panel and adds all items when Q is
 * pressed. StartScene calls one factory per cutscene id, and each factory returns a RootCutscene
 * whose steps (command groups, walks, animations, sound events, blockers) are listed in the order
 * they run. Most talk factories hand their dialogue to a shared static builder, which puts a walk
 * of Kretes to a talk point and a fast-forward switch in front of the caller's steps. Factories
 * read SceneObjects, Colliders and walker nodes while StartScene runs, so those lookups happen at
 * scene start, not when a cutscene plays. Game progress is written by TriggerEvent, item UI and
 * QuickSave commands inside the cutscenes, and the Verb_EP2_Wiezienie_Enter trigger set by one of
 * them decides which entry cutscene later Episode 2 visits play.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Puts the component under Adventure/Wiezienie/WiezienieScript in Unity's Add Component menu. The
/// scene's behaviour comes from its overrides of BaseAdventureScene: StartScene, OnCheatsGUI and
/// SceneUpdate.
/// </summary>
[AddComponentMenu("Adventure/Wiezienie/WiezienieScript")]
public class WiezienieScript : BaseAdventureScene
{
	/// <summary>
	/// Runs once when the scene starts. It builds all RootCutscene objects up front, registers
	/// them, and then either restores a saved game or prepares the map and plays exactly one entry
	/// cutscene. The factories resolve transforms and walker nodes while they build, so every scene
	/// object or collider that any cutscene refers to must exist here, even if that cutscene never
	/// plays in the current episode.
	/// </summary>
	public override void StartScene()
	{
		// Called before any factory runs, so whatever the base class prepares is already in place
		// when the factories read SceneObjects, Colliders and Walkers.
		base.StartScene();
		SubtitlesManager.Instance.LoadSubtitlesFromSound(null);
		
		// Each entry comes from a factory that receives its id from WiezienieConsts.Cutscenes and
		// stores it in the RootCutscene; PlayCutsceneOnce and the other lookups use that id. The
		// Epizod5 Obwieszczenie factories are the exception: they receive an index from 1 to 13
		// and compute the id themselves, so those 26 entries cover 13 Talk1 ids and 13 Talk2 ids.
		// To add a cutscene, add a constant and a line here, because this method does not register
		// any factory that is missing from the list.
		RootCutscene[] cutsceneList = new RootCutscene[] {
			CreateKretesEnterCutscene(WiezienieConsts.Cutscenes.Ep2NormalEnter),
			CreateKretesEnterNoTalkCutscene(WiezienieConsts.Cutscenes.Ep2NoTalkEnter),
			CreateSaperkaTakeCutscene(WiezienieConsts.Cutscenes.SaperkaTake),
			CreateKamienTakeCutscene(WiezienieConsts.Cutscenes.KamienTake),
			CreateSrubkaUseCutscene(WiezienieConsts.Cutscenes.SrubkaUse),
			CreateSrubkaOdkrecamCutscene(WiezienieConsts.Cutscenes.SrubkaOdkrecam),
			CreatePlakatTakeCutscene(WiezienieConsts.Cutscenes.PlakatTake),
			CreateStraznicyTalk1Cutscene(WiezienieConsts.Cutscenes.StraznicyTalk1),
			CreateStraznicyTalk2Cutscene(WiezienieConsts.Cutscenes.StraznicyTalk2),
			CreateStraznicyTalk3Cutscene(WiezienieConsts.Cutscenes.StraznicyTalk3),
			CreateStraznicyTalk4Cutscene(WiezienieConsts.Cutscenes.StraznicyTalk4),
			CreateStraznik1Talk1Cutscene(WiezienieConsts.Cutscenes.Straznik1Talk1),
			CreateStraznik2Talk1Cutscene(WiezienieConsts.Cutscenes.Straznik2Talk1),
			CreateStraznik2Talk2Cutscene(WiezienieConsts.Cutscenes.Straznik2Talk2),
			CreateLucindaAkukuCutscene(WiezienieConsts.Cutscenes.LucindaAkuku),
			CreateLucindaTalk1Cutscene(WiezienieConsts.Cutscenes.LucindaTalk1),
			CreateLucindaTalk2Cutscene(WiezienieConsts.Cutscenes.LucindaTalk2),
			CreateLucindaTalk3Cutscene(WiezienieConsts.Cutscenes.LucindaTalk3),
			CreateLucindaUseWarzywoCutscene(WiezienieConsts.Cutscenes.LucindaUseWarzywo),
			CreateLucindaUseFormularzKitCutscene(WiezienieConsts.Cutscenes.LucindaUseFormularz),
			CreateDrzwiTalkCutscene(WiezienieConsts.Cutscenes.DrzwiTalk),
			CreateOknaTalk1Cutscene(WiezienieConsts.Cutscenes.OknaTalk1),
			CreateOknaTalk2Cutscene(WiezienieConsts.Cutscenes.OknaTalk2),
			CreateParawanCutscene(WiezienieConsts.Cutscenes.ParawanTalk1),
			CreateKopaczTalkCutscene(WiezienieConsts.Cutscenes.kopacz_talk1),
			CreateBatmoleTalkCutscene(WiezienieConsts.Cutscenes.batmole_talk1),
			CreateEpizod3StraznicyTalk1Cutscene(WiezienieConsts.Cutscenes.epizod3_straznicy_talk_1),
			CreateEpizod3OknaWiezienieTalk1Cutscene(WiezienieConsts.Cutscenes.epizod3_oknaWiezienie_talk_1),
			CreateEpizod3OknaWiezienieTalk2Cutscene(WiezienieConsts.Cutscenes.epizod3_oknaWiezienie_talk_2),
			CreateEpizod3OknoWiezienieTalk1Cutscene(WiezienieConsts.Cutscenes.epizod3_okno1Wiezienie_talk_1),
			CreateEpizod3OknoWiezienieTalk2Cutscene(WiezienieConsts.Cutscenes.epizod3_okno2Wiezienie_talk_1),
			CreateEpizod3OknoWiezienieTalk3Cutscene(WiezienieConsts.Cutscenes.epizod3_okno3Wiezienie_talk_1),
			CreateEpizod3OknoWiezienieTalk4Cutscene(WiezienieConsts.Cutscenes.epizod3_okno4Wiezienie_talk_1),
			CreateEpizod3OknoWiezienieTalk5Cutscene(WiezienieConsts.Cutscenes.epizod3_okno5Wiezienie_talk_1),
			CreateEpizod3OknoWiezienieTalk6Cutscene(WiezienieConsts.Cutscenes.epizod3_okno6Wiezienie_talk_1),
			CreateEpizod3OknoWiezienieTalk7Cutscene(WiezienieConsts.Cutscenes.epizod3_okno7Wiezienie_talk_1),
			CreateEpizod3OknoWiezienieTalk8Cutscene(WiezienieConsts.Cutscenes.epizod3_okno8Wiezienie_talk_1),
			CreateEpizod3OknoWiezienieTalk9Cutscene(WiezienieConsts.Cutscenes.epizod3_okno9Wiezienie_talk_1),
			CreateEpizod3OknoWiezienieTalk10Cutscene(WiezienieConsts.Cutscenes.epizod3_okno10Wiezienie_talk_1),
			CreateEpizod3OknoAlfredoFernandoWiezienieTalk2Cutscene(WiezienieConsts.Cutscenes.epizod3_oknoAlfredoFernandoWiezienie_talk_2),
			CreateEpizod3ScianaWiezienieTalk1Cutscene(WiezienieConsts.Cutscenes.epizod3_scianaWiezienie_talk_1),
			CreateEpizod3ScianaWiezienieTalk2Cutscene(WiezienieConsts.Cutscenes.epizod3_scianaWiezienie_talk_2),
			CreateEpizod3ScianaWiezienieUseSprejCutscene(WiezienieConsts.Cutscenes.epizod3_scianaWiezienie_UseSprej),
			CreateEpizod3ScianaWiezienieUseZnakCutscene(WiezienieConsts.Cutscenes.epizod3_scianaWiezienie_UseZnak),
			CreateEpizod3ScianaWiezienieUseSyrenaCutscene(WiezienieConsts.Cutscenes.epizod3_scianaWiezienie_UseSyrena),
			CreateEpizod3ScianaWiezienieAutoCutscene(WiezienieConsts.Cutscenes.epizod3_scianaWiezienie_Auto),
			CreateEpizod3ScianaWiezienieTalk3Cutscene(WiezienieConsts.Cutscenes.epizod3_scianaWiezienie_talk_3),
			CreateEpizod5ObwieszczenieWiezienieTalk1Cutscene(1),
			CreateEpizod5ObwieszczenieWiezienieTalk1Cutscene(2),
			CreateEpizod5ObwieszczenieWiezienieTalk1Cutscene(3),
			CreateEpizod5ObwieszczenieWiezienieTalk1Cutscene(4),
			CreateEpizod5ObwieszczenieWiezienieTalk1Cutscene(5),
			CreateEpizod5ObwieszczenieWiezienieTalk1Cutscene(6),
			CreateEpizod5ObwieszczenieWiezienieTalk1Cutscene(7),
			CreateEpizod5ObwieszczenieWiezienieTalk1Cutscene(8),
			CreateEpizod5ObwieszczenieWiezienieTalk1Cutscene(9),
			CreateEpizod5ObwieszczenieWiezienieTalk1Cutscene(10),
			CreateEpizod5ObwieszczenieWiezienieTalk1Cutscene(11),
			CreateEpizod5ObwieszczenieWiezienieTalk1Cutscene(12),
			CreateEpizod5ObwieszczenieWiezienieTalk1Cutscene(13),
			CreateEpizod5ObwieszczenieWiezienieTalk2Cutscene(1),
			CreateEpizod5ObwieszczenieWiezienieTalk2Cutscene(2),
			CreateEpizod5ObwieszczenieWiezienieTalk2Cutscene(3),
			CreateEpizod5ObwieszczenieWiezienieTalk2Cutscene(4),
			CreateEpizod5ObwieszczenieWiezienieTalk2Cutscene(5),
			CreateEpizod5ObwieszczenieWiezienieTalk2Cutscene(6),
			CreateEpizod5ObwieszczenieWiezienieTalk2Cutscene(7),
			CreateEpizod5ObwieszczenieWiezienieTalk2Cutscene(8),
			CreateEpizod5ObwieszczenieWiezienieTalk2Cutscene(9),
			CreateEpizod5ObwieszczenieWiezienieTalk2Cutscene(10),
			CreateEpizod5ObwieszczenieWiezienieTalk2Cutscene(11),
			CreateEpizod5ObwieszczenieWiezienieTalk2Cutscene(12),
			CreateEpizod5ObwieszczenieWiezienieTalk2Cutscene(13),
			CreateEpizod5OknoAlfredoFernandoWiezienieTalk1Cutscene(WiezienieConsts.Cutscenes.epizod5_oknoAlfredoFernandoWiezienie_talk_1),
			CreateEpizod5OknoAlfredoFernandoWiezienieTalk2Cutscene(WiezienieConsts.Cutscenes.epizod5_oknoAlfredoFernandoWiezienie_talk_2),
			CreateEpizod5OknoAlfredoFernandoWiezienieTalk3Cutscene(WiezienieConsts.Cutscenes.epizod5_oknoAlfredoFernandoWiezienie_talk_3),
			CreateEpizod5OknoAlfredoFernandoWiezienieTalk4Cutscene(WiezienieConsts.Cutscenes.epizod5_oknoAlfredoFernandoWiezienie_talk_4),
			CreateEpizod5OknoAlfredoFernandoWiezienieTalk5Cutscene(WiezienieConsts.Cutscenes.epizod5_oknoAlfredoFernandoWiezienie_talk_5),
			CreateEpizod5StraznicyTalk1Cutscene(WiezienieConsts.Cutscenes.epizod5_straznicy_talk_1),
			CreateHint1Cutscene(WiezienieConsts.Cutscenes.hint1),
			CreateHint2Cutscene(WiezienieConsts.Cutscenes.hint2),
			CreateHint3Cutscene(WiezienieConsts.Cutscenes.hint3),
			CreateHint4Cutscene(WiezienieConsts.Cutscenes.hint4),
			CreateHint5Cutscene(WiezienieConsts.Cutscenes.hint5),
			CreateHint6Cutscene(WiezienieConsts.Cutscenes.hint6),
			CreateHint7Cutscene(WiezienieConsts.Cutscenes.hint7),
			CreateHint8Cutscene(WiezienieConsts.Cutscenes.hint8),
			CreateHint9Cutscene(WiezienieConsts.Cutscenes.hint9),
			CreateHint10Cutscene(WiezienieConsts.Cutscenes.hint10),
			CreateHint11Cutscene(WiezienieConsts.Cutscenes.hint11),
			CreateHint12Cutscene(WiezienieConsts.Cutscenes.hint12),
			CreateHint13Cutscene(WiezienieConsts.Cutscenes.hint13),
		};

		// Registers the whole array in one call. The PlayCutsceneOnce calls below pass only an id,
		// so they must come after this registration.
		CutsceneScript.AddCutscenes(cutsceneList);

		// In the Loading state the saved state is applied through FinalizeLoadGame and no entry
		// cutscene plays. The map flags set in the other branch are left untouched on this path.
		if (ManagerScript.CurrentState == ManagerState.Loading)
		{
			// Load game
			FinalizeLoadGame();
		}
		else
		{
			// On a normal entry the map is made available and visible before the entry cutscene
			// starts.
			ManagerScript.IsMapAvailable = true;
			ManagerScript.IsMapVisible = true;

			if (ManagerScript.CurrentEpisode == Episode.Episode2)
			{
				// Episode 2 chooses between the two entry cutscenes using
				// Verb_EP2_Wiezienie_Enter, which the talking version fires in its last command
				// group. Trace: on the first visit the trigger is not enabled, so Ep2NormalEnter
				// plays, Kretes says kr_wi001 and the trigger fires. On a later Episode 2 visit
				// with the trigger still set, TriggerEnabled returns true and Ep2NoTalkEnter plays
				// instead.
				CutsceneScript.PlayCutsceneOnce(ManagerScript.TriggerEnabled(AdventureTrigger.Verb_EP2_Wiezienie_Enter) ? WiezienieConsts.Cutscenes.Ep2NoTalkEnter : WiezienieConsts.Cutscenes.Ep2NormalEnter);
			}
			else
			{
				// Every episode other than Episode 2 enters through the no-talk cutscene, so
				// kr_wi001 is heard only in Episode 2.
				CutsceneScript.PlayCutsceneOnce(WiezienieConsts.Cutscenes.Ep2NoTalkEnter);
			}
		}

		// Passes the Cutscenes constants type and the two entry ids to the base class's
		// cutscene-testing setup. This call runs on both the loading path and the normal path.
		PrepareCutsceneTesting(typeof(WiezienieConsts.Cutscenes), new int[]{
			WiezienieConsts.Cutscenes.Ep2NormalEnter, WiezienieConsts.Cutscenes.Ep2NoTalkEnter});
	}
	
	/// <summary>
	/// All hint cutscenes share the skeleton shown here. Fast-forward is enabled in the same group
	/// that switches the hint on; the camera zooms to 8 on the hint target; a TimeBlocker of 2
	/// holds the view; a FastForwardMarker group switches fast-forward off; the camera zooms back
	/// to 16 on Kretes; and camera follow is set to KretesObject again. Hint1 switches on
	/// EnableNPCHint for both Straznik NPCs and frames the two together by passing both object ids
	/// to CameraZoomCutscene instead of one transform.
	/// </summary>
	private RootCutscene CreateHint1Cutscene(int id)
	{
		// Every hint root cutscene in this file sets IgnoreCursorLock and DisableQuickSave. The
		// hint sequences contain no QuickSave command, while most dialogue cutscenes here end with
		// one.
		return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
			new Cutscene[] {
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.WiezienieStraznik1),
			new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.WiezienieStraznik2)),
			new CameraZoomCutscene(8f, WiezienieConsts.Objects.Straznik1Object, WiezienieConsts.Objects.Straznik2Object),
			new TimeBlocker(2f),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[WiezienieConsts.Objects.KretesObject].transform),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WiezienieConsts.Objects.KretesObject,false)),
			});
		
	}
	
	/// <summary>
	/// Hint2 highlights Lucinda with EnableNPCHint but frames the lucindaStart scene object, not
	/// LucindaObject. The camera target is that object's transform as found when StartScene ran.
	/// </summary>
	private RootCutscene CreateHint2Cutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
			new Cutscene[] {
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.WiezienieLucinda)),
			new CameraZoomCutscene(8f, ManagerScript.CurrentScene.SceneObjects[WiezienieConsts.Objects.lucindaStart].transform),
			new TimeBlocker(2f),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[WiezienieConsts.Objects.KretesObject].transform),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WiezienieConsts.Objects.KretesObject,false)),
			});
	}
	
	/// <summary>
	/// Hint3 uses EnableHint with the Srubki item and frames the Srubka collider from
	/// ManagerScript.CurrentScene.Colliders. Item hints such as this one, Hint5 to Hint9 and Hint13
	/// aim the camera at a collider transform. The NPC hints and Hint10 to Hint12 use scene objects
	/// or object ids.
	/// </summary>
	private RootCutscene CreateHint3Cutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
			new Cutscene[] {
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Srubki)),
			new CameraZoomCutscene(8f, ManagerScript.CurrentScene.Colliders[WiezienieConsts.Colliders.Srubka].transform),
			new TimeBlocker(2f),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[WiezienieConsts.Objects.KretesObject].transform),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WiezienieConsts.Objects.KretesObject,false)),
			});
	}
	
	/// <summary>
	/// Hint4 matches Hint1 step for step, including both Straznik NPC hints and the two-object
	/// zoom, so the two ids produce the same sequence.
	/// </summary>
	private RootCutscene CreateHint4Cutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
			new Cutscene[] {
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.WiezienieStraznik1),
			new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.WiezienieStraznik2)),
			new CameraZoomCutscene(8f, WiezienieConsts.Objects.Straznik1Object, WiezienieConsts.Objects.Straznik2Object),
			new TimeBlocker(2f),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[WiezienieConsts.Objects.KretesObject].transform),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WiezienieConsts.Objects.KretesObject,false)),
			});
	}
	
	/// <summary>
	/// Hint5 highlights ParawanWiezienie and frames its collider; every other step follows the
	/// Hint1 skeleton.
	/// </summary>
	private RootCutscene CreateHint5Cutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
			new Cutscene[] {
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.ParawanWiezienie)),
			new CameraZoomCutscene(8f, ManagerScript.CurrentScene.Colliders[WiezienieConsts.Colliders.ParawanWiezienie].transform),
			new TimeBlocker(2f),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[WiezienieConsts.Objects.KretesObject].transform),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WiezienieConsts.Objects.KretesObject,false)),
			});
	}
	
	/// <summary>
	/// Hint6 highlights the Plakat item and frames the Plakat collider.
	/// </summary>
	private RootCutscene CreateHint6Cutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
			new Cutscene[] {
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Plakat)),
			new CameraZoomCutscene(8f, ManagerScript.CurrentScene.Colliders[WiezienieConsts.Colliders.Plakat].transform),
			new TimeBlocker(2f),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[WiezienieConsts.Objects.KretesObject].transform),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WysypiskoConsts.Objects.KretesObject,false)),
			});
	}
	
	/// <summary>
	/// Hint7 highlights the Saperka item and frames Colliders.Saperka; the remaining steps are
	/// those of Hint1.
	/// </summary>
	private RootCutscene CreateHint7Cutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
			new Cutscene[] {
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Saperka)),
			new CameraZoomCutscene(8f, ManagerScript.CurrentScene.Colliders[WiezienieConsts.Colliders.Saperka].transform),
			new TimeBlocker(2f),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[WiezienieConsts.Objects.KretesObject].transform),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WiezienieConsts.Objects.KretesObject,false)),
			});
	}
	
	/// <summary>
	/// Hint8 highlights the Kamien item and frames Colliders.Kamien; the timing and the return zoom
	/// match the other item hints.
	/// </summary>
	private RootCutscene CreateHint8Cutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
			new Cutscene[] {
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Kamien)),
			new CameraZoomCutscene(8f, ManagerScript.CurrentScene.Colliders[WiezienieConsts.Colliders.Kamien].transform),
			new TimeBlocker(2f),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[WiezienieConsts.Objects.KretesObject].transform),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WiezienieConsts.Objects.KretesObject,false)),
			});
	}
	
	/// <summary>
	/// Hint sweep to OknaWiezienie. It frames window 3 (Colliders.Okno3) at zoom 10, wider than
	/// the other hints.
	/// </summary>
	private RootCutscene CreateHint9Cutscene(int id)
	{
		// Its EnableHint target, OknaWiezienie, is the same item type that Hint13 highlights. The
		// two cutscenes differ only in the collider they frame and the zoom.
		return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
			new Cutscene[] {
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.OknaWiezienie)),
			new CameraZoomCutscene(10f, ManagerScript.CurrentScene.Colliders[WiezienieConsts.Colliders.Okno3].transform),
			new TimeBlocker(2f),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[WiezienieConsts.Objects.KretesObject].transform),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WiezienieConsts.Objects.KretesObject,false)),
			});
	}
	
	/// <summary>
	/// Hint10 highlights ScianaWiezienie but frames the dziura scene object instead of a collider.
	/// </summary>
	private RootCutscene CreateHint10Cutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
			new Cutscene[] {
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.ScianaWiezienie)),
			new CameraZoomCutscene(8f, ManagerScript.CurrentScene.SceneObjects[WiezienieConsts.Objects.dziura].transform),
			new TimeBlocker(2f),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[WiezienieConsts.Objects.KretesObject].transform),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WiezienieConsts.Objects.KretesObject,false)),
			});
	}
	
	/// <summary>
	/// Builds exactly the same steps as Hint10; only the id differs.
	/// </summary>
	private RootCutscene CreateHint11Cutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
			new Cutscene[] {
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.ScianaWiezienie)),
			new CameraZoomCutscene(8f, ManagerScript.CurrentScene.SceneObjects[WiezienieConsts.Objects.dziura].transform),
			new TimeBlocker(2f),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[WiezienieConsts.Objects.KretesObject].transform),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WiezienieConsts.Objects.KretesObject,false)),
			});
	}
	
	/// <summary>
	/// A third copy of the Hint10 sequence under its own id.
	/// </summary>
	private RootCutscene CreateHint12Cutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
			new Cutscene[] {
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.ScianaWiezienie)),
			new CameraZoomCutscene(8f, ManagerScript.CurrentScene.SceneObjects[WiezienieConsts.Objects.dziura].transform),
			new TimeBlocker(2f),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[WiezienieConsts.Objects.KretesObject].transform),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WiezienieConsts.Objects.KretesObject,false)),
			});
	}
	
	/// <summary>
	/// Hint sweep to OknaWiezienie that frames window 6 (Colliders.Okno6) at the usual zoom 8.
	/// </summary>
	private RootCutscene CreateHint13Cutscene(int id)
	{
		// Apart from the collider and the zoom, this is the Hint9 sequence: the same EnableHint
		// target, the same hold of 2 and the same return to zoom 16 on Kretes.
		return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
			new Cutscene[] {
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.OknaWiezienie)),
			new CameraZoomCutscene(8f, ManagerScript.CurrentScene.Colliders[WiezienieConsts.Colliders.Okno6].transform),
			new TimeBlocker(2f),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[WiezienieConsts.Objects.KretesObject].transform),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WiezienieConsts.Objects.KretesObject,false)),
			});
	}
	
	/// <summary>
	/// Shared opening for every Lucinda dialogue. SetBreak is switched on, Kretes walks to
	/// lucina_talk and faces LucindaObject, SetBreak is switched off, an IdleBlocker step names
	/// WiezienieLucinda, and fast-forward is enabled. The caller's steps are appended after that,
	/// so the first of them runs with fast-forward already on. The method is static and uses only
	/// WiezienieConsts ids, so it needs no instance of this scene.
	/// </summary>
	public static RootCutscene CreateWiezienieLucindaCutscene(int id, params Cutscene[] cuts)
	{
		// The first WiezienieConsts id is where Kretes walks to and the second is what he faces.
		// Every NPCWalkInfo built from two constants in this file follows this walk-then-look
		// order.
		NPCWalkInfo walk = new NPCWalkInfo(WiezienieConsts.Objects.lucina_talk, WiezienieConsts.Objects.LucindaObject);

		// Uses CutsceneFlags.Default and issues no QuickSave itself. Whether a Lucinda dialogue
		// saves depends only on the steps its caller appends.
		RootCutscene subCutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
			new NPCMoveCutscene(AdventureItemType.Kretes, walk),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
			new IdleBlocker(-1, AdventureItemType.WiezienieLucinda),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)));
		// Appends the caller's cuts after the fixed opening. An empty params array leaves only the
		// walk, the IdleBlocker step and the fast-forward switch.
		subCutscene.AppendCutscenes(cuts);

		return subCutscene;
	}

	/// <summary>
	/// Opening for Straznik dialogues in which Kretes faces Straznik1Object. It has the same
	/// SetBreak bracket, walk and fast-forward switch as the Lucinda builder, but its IdleBlocker
	/// step names both Straznik NPCs. StraznicyTalk1 to 4, DrzwiTalk and the Epizod3 and Epizod5
	/// Straznicy talks are built on it.
	/// </summary>
	public static RootCutscene CreateWiezienieStraznicy1Cutscene(int id, params Cutscene[] cuts)
	{
		// Both Straznik builders walk Kretes to the same straznik_talk point; only the object he
		// faces differs.
		NPCWalkInfo walk = new NPCWalkInfo(WiezienieConsts.Objects.straznik_talk, WiezienieConsts.Objects.Straznik1Object);

		RootCutscene subCutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
			new NPCMoveCutscene(AdventureItemType.Kretes, walk),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
			new IdleBlocker(-1, AdventureItemType.WiezienieStraznik1, AdventureItemType.WiezienieStraznik2),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)));
		subCutscene.AppendCutscenes(cuts);

		return subCutscene;
	}

	/// <summary>
	/// Identical to CreateWiezienieStraznicy1Cutscene except that Kretes ends up facing
	/// Straznik2Object. The two Straznik2 talks use it, so Kretes looks at the first speaker of
	/// those talks.
	/// </summary>
	public static RootCutscene CreateWiezienieStraznicy2Cutscene(int id, params Cutscene[] cuts)
	{
		NPCWalkInfo walk = new NPCWalkInfo(WiezienieConsts.Objects.straznik_talk, WiezienieConsts.Objects.Straznik2Object);

		RootCutscene subCutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
			new NPCMoveCutscene(AdventureItemType.Kretes, walk),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
			new IdleBlocker(-1, AdventureItemType.WiezienieStraznik1, AdventureItemType.WiezienieStraznik2),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)));
		subCutscene.AppendCutscenes(cuts);

		return subCutscene;
	}

	/// <summary>
	/// Opening for the Okna dialogues: a walk to okna_talk facing okna_look, the SetBreak bracket
	/// and fast-forward on. It has no IdleBlocker step. The voices in the dialogues appended to it
	/// are mostly played as SoundEventCutscene steps, with Kretes animations tied to them.
	/// </summary>
	public static RootCutscene CreateWiezienieOknaCutscene(int id, params Cutscene[] cuts)
	{
		NPCWalkInfo walk = new NPCWalkInfo(WiezienieConsts.Objects.okna_talk, WiezienieConsts.Objects.okna_look);

		RootCutscene subCutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
			new NPCMoveCutscene(AdventureItemType.Kretes, walk),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)));
		subCutscene.AppendCutscenes(cuts);

		return subCutscene;
	}

	/// <summary>
	/// Same shape as the Okna builder, but it walks to sciana_talk and faces sciana_look. The
	/// Epizod3 Sciana talks and all five Epizod5 OknoAlfredoFernando talks are built on it, so
	/// those Epizod5 talks start from the sciana_talk point.
	/// </summary>
	public static RootCutscene CreateWiezienieScianaCutscene(int id, params Cutscene[] cuts)
	{
		NPCWalkInfo walk = new NPCWalkInfo(WiezienieConsts.Objects.sciana_talk, WiezienieConsts.Objects.sciana_look);

		RootCutscene subCutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
			new NPCMoveCutscene(AdventureItemType.Kretes, walk),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)));
		subCutscene.AppendCutscenes(cuts);

		return subCutscene;
	}

	/// <summary>
	/// Generic version of the opening without an NPC. The walk and look targets are plain object
	/// ids, so one builder can serve all 13 Obwieszczenie positions computed by the Epizod5
	/// factories.
	/// </summary>
	public static RootCutscene CreateWiezienieObwieszczenieCutscene(int id, int walk, int look, params Cutscene[] cuts)
	{
		NPCWalkInfo walkInfo = new NPCWalkInfo(walk, look);

		RootCutscene subCutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
			new NPCMoveCutscene(AdventureItemType.Kretes, walkInfo),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)));
		subCutscene.AppendCutscenes(cuts);

		return subCutscene;
	}

	/// <summary>
	/// Forwards to CutsceneHelpers.AbiCreateKretesTakeCutscene and fills in 0, this scene's
	/// KretesObject and its MainCamera. Callers supply only the walk and look objects, the take
	/// animation, its length, the speech event, the item type, the trigger and any extra steps,
	/// which are passed on as cuts.
	/// </summary>
	public static RootCutscene CreateKretesTakeCutscene(int id, int walkObjectIdx, int lookObjectIdx, string takeAnimationName, float length, int soundEventName, AdventureItemType item, AdventureTrigger trigger, params Cutscene[] cuts)
	{
		return CutsceneHelpers.AbiCreateKretesTakeCutscene(id, 0, WiezienieConsts.Objects.KretesObject, WiezienieConsts.Objects.MainCamera, walkObjectIdx, lookObjectIdx,
		                                           takeAnimationName, length, soundEventName, item, trigger, cuts);
	}

	/// <summary>
	/// Picking up the Saperka plays TakeMiddle2 with length 0.7 and line kr_wi068, passing
	/// AdventureItemType.Saperka and Verb_SaperkaUse to the helper. No extra steps are appended.
	/// </summary>
	private RootCutscene CreateSaperkaTakeCutscene(int id)
	{
		return CreateKretesTakeCutscene(id,
			WiezienieConsts.Objects.saperka_take,
			WiezienieConsts.Objects.saperka,
			KretesAnimations.TakeMiddle2,
			0.7f, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi068, AdventureItemType.Saperka, AdventureTrigger.Verb_SaperkaUse);
	}
	
	/// <summary>
	/// Uses the same take helper with Kamien and Verb_KamienUse, then appends a scene exit. First
	/// one group switches fast-forward off and sets fade-follow on Kretes to FadeOut, then the
	/// camera fades out, then SetLocation goes to Wysypisko. The camera fade step comes before
	/// SetLocation, so the switch to Wysypisko happens after the fade.
	/// </summary>
	private RootCutscene CreateKamienTakeCutscene(int id)
	{
		return CreateKretesTakeCutscene(id,
			WiezienieConsts.Objects.kamien_take,
			WiezienieConsts.Objects.KamienObject,
			KretesAnimations.TakeMiddle2,
			0.7f, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi069, AdventureItemType.Kamien, AdventureTrigger.Verb_KamienUse,
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false), new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes, FadeType.FadeOut)),
			new CameraFadeCutscene(FadeType.FadeOut),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetLocation, Location.Wysypisko))
			);
	}

	/// <summary>
	/// Built directly instead of through the take helper. Kretes walks to plakat_take facing
	/// plakat, with -1 as a third NPCWalkInfo argument. A Blocker group then holds the TakeMiddle2
	/// animation, the snd_wie_plakat sound, the Verb_PlakatUse trigger with a Plakat item UI
	/// update, the fast-forward switch and the kr_wi062 line. A separate fast-forward-off group and
	/// a QuickSave follow, so the save comes after the trigger has fired.
	/// </summary>
	private RootCutscene CreatePlakatTakeCutscene(int id)
	{
		return new RootCutscene(id, 0, CutsceneFlags.Default,
		                        new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
		                        new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(WiezienieConsts.Objects.plakat_take, WiezienieConsts.Objects.plakat, -1)),
		                        new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
		                        new BaseGroupCutscene(CutsceneFlags.Blocker,
		                                              new ActorAnimation(1, 0, 0f, 0.7f, 0, CutsceneFlags.Blocker | CutsceneFlags.DontRepeat, -1, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeMiddle2)),
		                                              new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.snd_wie_plakat),
		                                              new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_PlakatUse),
		                                                                       new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.Plakat)),
		                                              new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
		                                              new ActorAnimation(AdventureItemType.Kretes, CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi062, KretesAnimations.Gada2),
		                                              CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi062)),
						new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
						new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}

	/// <summary>
	/// Kretes walks to srubka_take facing srubka and plays UseUp, moves to the KretesObject point
	/// facing MainCamera, and says kr_wi057 over Bad2, Gada1 and Gada2. It issues no trigger, item
	/// change or QuickSave, so the Srubka state stays the same. The Srubki item and
	/// Verb_WiezienieSrubkaTake come from CreateSrubkaOdkrecamCutscene.
	/// </summary>
	private RootCutscene CreateSrubkaUseCutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.Default,
		                        new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
		                        new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(WiezienieConsts.Objects.srubka_take, WiezienieConsts.Objects.srubka)),
		                        new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
						new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
						new ActorAnimation(CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseUp)),
						new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(WiezienieConsts.Objects.KretesObject, WiezienieConsts.Objects.MainCamera)),
						new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi057,
				                   new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad2),
				                   new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1),
				                   new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
				CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi057));
	}

	/// <summary>
	/// Talking entry. Kretes is teleported to kretes_start and walks a two-node path with
	/// walk-surface collision ignored; collision is then restored and he moves to the KretesObject
	/// point facing MainCamera. The camera fades in, kr_wi001 plays, and the last group switches
	/// fast-forward off, fires Verb_EP2_Wiezienie_Enter and quick-saves. That trigger is what makes
	/// StartScene pick the no-talk entry on later Episode 2 visits.
	/// </summary>
	private RootCutscene CreateKretesEnterCutscene(int id)
	{
		// Path nodes in walking order: the Node component on kretes_start, then node 11 of the
		// first walker. The cast uses as, so if kretes_start has no Node component a null entry is
		// added instead of an exception being thrown. Walkers[0] must have at least 12 nodes.
		ArrayList doorPathList = new ArrayList();
		doorPathList.Add(SceneObjects[WiezienieConsts.Objects.kretes_start].GetComponent(typeof(Node)) as Node);
		doorPathList.Add(Walkers[0].Nodes[11]);

		// The root cutscene is flagged DisableQuickSave, and its last group issues an explicit
		// QuickSave command after Verb_EP2_Wiezienie_Enter fires.
		return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false), new CutsceneCommand(CutsceneCommandType.TeleportNPC,
				AdventureItemType.Kretes, 0, SceneObjects[WiezienieConsts.Objects.kretes_start]),
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, 0, true), new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes)),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(false, doorPathList, 0)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, 0, false)),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(WiezienieConsts.Objects.KretesObject, WiezienieConsts.Objects.MainCamera)),
			new CameraFadeCutscene(FadeType.FadeIn, CutsceneFlags.Default),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi001, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1), 
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi001),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
										new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_EP2_Wiezienie_Enter),
										new CutsceneCommand(CutsceneCommandType.QuickSave))
		    );
	}

	/// <summary>
	/// Same teleport, door path, collision toggle, placement and fade-in as the talking entry, but
	/// with no speech, no fast-forward switch and no trigger; it ends with a QuickSave. StartScene
	/// plays it on repeat Episode 2 visits and on every visit in other episodes.
	/// </summary>
	private RootCutscene CreateKretesEnterNoTalkCutscene(int id)
	{
		ArrayList doorPathList = new ArrayList();
		// Builds its own path list with the same two nodes as the talking entry, so a change to
		// the door path has to be made in both factories.
		doorPathList.Add(SceneObjects[WiezienieConsts.Objects.kretes_start].GetComponent(typeof(Node)) as Node);
		doorPathList.Add(Walkers[0].Nodes[11]);

		return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false), new CutsceneCommand(CutsceneCommandType.TeleportNPC,
				AdventureItemType.Kretes, 0, SceneObjects[WiezienieConsts.Objects.kretes_start]),
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, 0, true), new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes)),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(false, doorPathList, 0)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, 0, false)),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(WiezienieConsts.Objects.KretesObject, WiezienieConsts.Objects.MainCamera)),
			new CameraFadeCutscene(FadeType.FadeIn),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}

	/// <summary>
	/// Mirrors CreatePlakatTakeCutscene step for step. Kretes walks to srubka_take facing srubka,
	/// with -1 as the third argument. A Blocker group then plays UseMiddle and snd_wie_srobka,
	/// fires Verb_WiezienieSrubkaTake with a Srubki item UI update, enables fast-forward and plays
	/// kr_wi058. After that, fast-forward goes off and the game saves.
	/// </summary>
	private RootCutscene CreateSrubkaOdkrecamCutscene(int id)
	{
		return new RootCutscene(id, 0, CutsceneFlags.Default,
		                        new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
		                        new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(WiezienieConsts.Objects.srubka_take, WiezienieConsts.Objects.srubka, -1)),
		                        new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
		                        new BaseGroupCutscene(CutsceneFlags.Blocker,
		                                              new ActorAnimation(1, 0, 0f, 1f, 0, CutsceneFlags.Blocker | CutsceneFlags.DontRepeat, -1, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseMiddle)),
		                                              new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.snd_wie_srobka),
		                                              new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_WiezienieSrubkaTake),
		                                                                       new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.Srubki)),
		                                              new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
		                                              new ActorAnimation(AdventureItemType.Kretes, CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi058, KretesAnimations.Gada2),
		                                              CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi058)),
						new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
						new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}

	/// <summary>
	/// A single kr_dod37 line at the Kopacz. Kretes walks to kopacz_talk facing Kopacz, then plays
	/// LookDown and Nuda2 with DontRepeat. There is no trigger and no QuickSave, so the talk
	/// changes no game state.
	/// </summary>
	private RootCutscene CreateKopaczTalkCutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.Default,
		                        new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
		                        new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(WiezienieConsts.Objects.kopacz_talk, WiezienieConsts.Objects.Kopacz)),
		                        new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
						new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
						new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_dod37, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2)),
						CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_dod37));
	}

	/// <summary>
	/// Same shape as the Kopacz talk, for batmole: a walk to batmole_talk, then kr_dod38 over
	/// LookUp, Nuda3 and Nuda1 with DontRepeat. No trigger or save.
	/// </summary>
	private RootCutscene CreateBatmoleTalkCutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.Default,
		                        new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
		                        new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(WiezienieConsts.Objects.batmole_talk, WiezienieConsts.Objects.batmole)),
		                        new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
						new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
						new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_dod38, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookUp), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)),
						CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_dod38));
	}

	/// <summary>
	/// First Straznicy conversation, built on the Straznik1-facing opening. Before each line a
	/// SetHeadController group sets three head targets. For example, before s2_wi007 Kretes and
	/// Straznik1 look at Straznik2 while Straznik2 looks at Kretes. Each line pairs a
	/// FastForwardMarker ActorAnimation tied to the sound event with the speaker's speech cutscene.
	/// At the end Kretes' head target becomes None, and the closing group fires
	/// Verb_StaznicyGadka1, enables PrzedSiedzibaBurmistrza, bounces the map UI, marks
	/// GdzieWiezienie done and starts Audiencja before the QuickSave.
	/// </summary>
	private RootCutscene CreateStraznicyTalk1Cutscene(int id)
	{
		return CreateWiezienieStraznicy1Cutscene(id,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik1),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),

			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi005, new AnimationClipInfo(AdventureItemType.Kretes, "gada_1")),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi005),

			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik1),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.WiezienieStraznik1)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi006, new AnimationClipInfo(AdventureItemType.WiezienieStraznik1, StraznikAnimations.Gada_wrogo)),
			CutsceneHelpers.WiezienieStraznik1SpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi006),

			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik2),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.WiezienieStraznik2),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.s2_wi007, new AnimationClipInfo(AdventureItemType.WiezienieStraznik2, StraznikAnimations.Gada_formalnie)),
			CutsceneHelpers.WiezienieStraznik2SpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.s2_wi007),

			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik1),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi008, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi008),

			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik1),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.WiezienieStraznik1)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi009, new AnimationClipInfo(AdventureItemType.WiezienieStraznik1, StraznikAnimations.Gada_formalnie)),
			CutsceneHelpers.WiezienieStraznik1SpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi009),

			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik1),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi010, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi010),

			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik1),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.WiezienieStraznik1)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi011, new AnimationClipInfo(AdventureItemType.WiezienieStraznik1, StraznikAnimations.Gada_wrogo)),
			CutsceneHelpers.WiezienieStraznik1SpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi011),

			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik1),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi012, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi012),

			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik1),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.WiezienieStraznik1)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi013, new AnimationClipInfo(AdventureItemType.WiezienieStraznik1, StraznikAnimations.Gada_formalnie)),
			CutsceneHelpers.WiezienieStraznik1SpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi013),

			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik1),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi014, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi014),

			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik1),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.WiezienieStraznik1)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi015, new AnimationClipInfo(AdventureItemType.WiezienieStraznik1, StraznikAnimations.Gada_wrogo)),
			CutsceneHelpers.WiezienieStraznik1SpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi015),

			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.None),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			                         new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_StaznicyGadka1),
			                         new CutsceneCommand(CutsceneCommandType.EnableLocation, Location.PrzedSiedzibaBurmistrza),
			                         new CutsceneCommand(CutsceneCommandType.BounceMapUI),
									 new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_GdzieWiezienieTask_Done),
									 new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_AudiencjaTask_Start)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}

	/// <summary>
	/// Second Straznicy conversation, lines kr_wi038 to s2_wi044, with the same head-target
	/// pattern. During s2_wi044 a second ActorAnimation with CutsceneFlags.Default plays Drapie on
	/// Kretes on the same sound event, so Kretes animates while Straznik2 speaks. After
	/// fast-forward goes off, Straznik1 and Straznik2 move to their own object points facing
	/// straznik1_look and straznik2_look. Then Verb_Parawan_Gotowy fires and the game saves.
	/// </summary>
	private RootCutscene CreateStraznicyTalk2Cutscene(int id)
	{
		return CreateWiezienieStraznicy1Cutscene(id,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik1),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi038, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi038),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik1),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.WiezienieStraznik1)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi039, new AnimationClipInfo(AdventureItemType.WiezienieStraznik1, StraznikAnimations.Gada_wrogo)),
			CutsceneHelpers.WiezienieStraznik1SpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi039),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik1),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi040, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi040),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik2),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.WiezienieStraznik2),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.s2_wi041, new AnimationClipInfo(AdventureItemType.WiezienieStraznik2, StraznikAnimations.Gada_formalnie)),
			CutsceneHelpers.WiezienieStraznik2SpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.s2_wi041),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi042, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi042),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik1),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.WiezienieStraznik1)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi043, new AnimationClipInfo(AdventureItemType.WiezienieStraznik1, StraznikAnimations.Gada_formalnie)),
			CutsceneHelpers.WiezienieStraznik1SpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi043),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik2),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.WiezienieStraznik2),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.s2_wi044, new AnimationClipInfo(AdventureItemType.WiezienieStraznik2, StraznikAnimations.Gada_formalnie)),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.WiezienieSpeech.Wiezienie.s2_wi044, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
			CutsceneHelpers.WiezienieStraznik2SpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.s2_wi044),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.None),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new NPCMoveCutscene(AdventureItemType.WiezienieStraznik1, CutsceneFlags.Default, new NPCWalkInfo(WiezienieConsts.Objects.Straznik1Object, WiezienieConsts.Objects.straznik1_look)),
			new NPCMoveCutscene(AdventureItemType.WiezienieStraznik2, new NPCWalkInfo(WiezienieConsts.Objects.Straznik2Object, WiezienieConsts.Objects.straznik2_look)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Parawan_Gotowy)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave))
		    );
	}

	/// <summary>
	/// Third Straznicy conversation, lines s1_wi050 to kr_wi056, with head targets set before each
	/// line. It ends by setting Kretes' head target to None and firing Verb_Straznik1Use and
	/// Verb_Straznik2Use in one group before the QuickSave.
	/// </summary>
	private RootCutscene CreateStraznicyTalk3Cutscene(int id)
	{
		return CreateWiezienieStraznicy1Cutscene(id,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik1),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.WiezienieStraznik1)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi050, new AnimationClipInfo(AdventureItemType.WiezienieStraznik1, StraznikAnimations.Gada_wrogo)),
			CutsceneHelpers.WiezienieStraznik1SpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi050),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik1),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi051, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi051),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik1),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.WiezienieStraznik1)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi052, new AnimationClipInfo(AdventureItemType.WiezienieStraznik1, StraznikAnimations.Gada_wrogo)),
			CutsceneHelpers.WiezienieStraznik1SpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi052),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik2),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.WiezienieStraznik2),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.s2_wi053, new AnimationClipInfo(AdventureItemType.WiezienieStraznik2, StraznikAnimations.Gada_formalnie)),
			CutsceneHelpers.WiezienieStraznik2SpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.s2_wi053),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik2),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi054, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi054),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik2),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.WiezienieStraznik2),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.s2_wi055, new AnimationClipInfo(AdventureItemType.WiezienieStraznik2, StraznikAnimations.Gada_formalnie)),
			CutsceneHelpers.WiezienieStraznik2SpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.s2_wi055),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik2),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi056, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.czypada)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi056),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.None),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Straznik1Use),
			                         new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Straznik2Use)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}

	/// <summary>
	/// Fourth Straznicy conversation. It starts with Kretes' head target set to None for his
	/// two-part line kr_wi059a and kr_wi059b. During s1_wi060 Kretes plays Drapie alongside
	/// Straznik1's Gada_wrogo, using the same Default-flagged pairing as in Talk2. Like Talk3, it
	/// ends by firing Verb_Straznik1Use and Verb_Straznik2Use together and then saves.
	/// </summary>
	private RootCutscene CreateStraznicyTalk4Cutscene(int id)
	{
		return CreateWiezienieStraznicy1Cutscene(id,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.None),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi059a, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 2.0f, 3.0f)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi059a),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi059b, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi059b),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik1),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.WiezienieStraznik1)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi060, new AnimationClipInfo(AdventureItemType.WiezienieStraznik1, StraznikAnimations.Gada_wrogo)),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi060, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
			CutsceneHelpers.WiezienieStraznik1SpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi060),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik2),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.WiezienieStraznik2),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.s2_wi061, new AnimationClipInfo(AdventureItemType.WiezienieStraznik2, StraznikAnimations.Gada_formalnie)),
			CutsceneHelpers.WiezienieStraznik2SpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.s2_wi061),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.None),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Straznik1Use),
			                         new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Straznik2Use)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}

	/// <summary>
	/// A single s1_wi026 line from Straznik1. It repeats the Straznicy1 opening inline instead of
	/// calling the builder, and here the fast-forward-on group carries
	/// CutsceneFlags.FastForwardMarker. The head reset sits in the same group that switches
	/// fast-forward off, and only Verb_Straznik1Use fires.
	/// </summary>
	private RootCutscene CreateStraznik1Talk1Cutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.Default,
		                        new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
		                        new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(WiezienieConsts.Objects.straznik_talk, WiezienieConsts.Objects.Straznik1Object)),
		                        new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
		                        new IdleBlocker(-1, AdventureItemType.WiezienieStraznik1, AdventureItemType.WiezienieStraznik2),
		                        new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
		                        new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik1),
		                                                 new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
		                                                 new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.WiezienieStraznik1)),
		                        new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi026, new AnimationClipInfo(AdventureItemType.WiezienieStraznik1, StraznikAnimations.Gada_wrogo)),
		                        CutsceneHelpers.WiezienieStraznik1SpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi026),
						new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
						                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.None),
						                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
						                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),
						new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Straznik1Use)),
						new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}

	/// <summary>
	/// Straznik2 speaks s2_wi027 and Straznik1 replies with s1_wi028. Kretes stands at
	/// straznik_talk facing Straznik2Object because the Straznicy2 opening is used. Only
	/// Verb_Straznik2Use fires before the save.
	/// </summary>
	private RootCutscene CreateStraznik2Talk1Cutscene(int id)
	{
		return CreateWiezienieStraznicy2Cutscene(id,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik2),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.WiezienieStraznik2),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.s2_wi027, new AnimationClipInfo(AdventureItemType.WiezienieStraznik2, StraznikAnimations.Gada_wrogo)),
			CutsceneHelpers.WiezienieStraznik2SpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.s2_wi027),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik1),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.WiezienieStraznik1)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi028, new AnimationClipInfo(AdventureItemType.WiezienieStraznik1, StraznikAnimations.Gada_wrogo)),
			CutsceneHelpers.WiezienieStraznik1SpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi028),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.None),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Straznik2Use)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}

	/// <summary>
	/// A single s2_wi045 line. An explicit fast-forward-off group comes before the head reset, then
	/// Verb_Straznik2Use fires and the game saves.
	/// </summary>
	private RootCutscene CreateStraznik2Talk2Cutscene(int id)
	{
		return CreateWiezienieStraznicy2Cutscene(id,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik2),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.WiezienieStraznik2),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.s2_wi045, new AnimationClipInfo(AdventureItemType.WiezienieStraznik2, StraznikAnimations.Gada_wrogo)),
			CutsceneHelpers.WiezienieStraznik2SpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.s2_wi045),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.None),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Straznik2Use)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}

	/// <summary>
	/// Verb_LucindaPukPuk is the first appended step, so the trigger is set before any line plays.
	/// During lu_wi030 Kretes plays czypada next to Lucinda's Gada, using the same sound event. The
	/// sequence ends with fast-forward off and a QuickSave.
	/// </summary>
	private RootCutscene CreateLucindaAkukuCutscene(int id)
	{
		return CreateWiezienieLucindaCutscene(id,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_LucindaPukPuk)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.lu_wi030, new AnimationClipInfo(AdventureItemType.WiezienieLucinda, LucindaAnimations.Gada)),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.WiezienieSpeech.Wiezienie.lu_wi030, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.czypada)),
			CutsceneHelpers.LucindaWiezienieSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.lu_wi030),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}

	/// <summary>
	/// Kretes alone says kr_wi029. There is no trigger or QuickSave, so replaying it changes no
	/// game state.
	/// </summary>
	private RootCutscene CreateLucindaTalk1Cutscene(int id)
	{
		return CreateWiezienieLucindaCutscene(id,
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi029, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi029),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
	}

	/// <summary>
	/// Kretes speaks kr_wi031 and Lucinda replies with lu_wi032. Like Talk1, it sets no trigger and
	/// makes no save.
	/// </summary>
	private RootCutscene CreateLucindaTalk2Cutscene(int id)
	{
		return CreateWiezienieLucindaCutscene(id,
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi031, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi031),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.lu_wi032, new AnimationClipInfo(AdventureItemType.WiezienieLucinda, LucindaAnimations.Gada)),
			CutsceneHelpers.LucindaWiezienieSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.lu_wi032),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
	}

	/// <summary>
	/// Kretes' kr_wi036 is followed by Lucinda's lu_wi037, during which Kretes plays Drapie.
	/// Fast-forward is switched off in the same group that fires Verb_LucindaUse, and then the game
	/// saves.
	/// </summary>
	private RootCutscene CreateLucindaTalk3Cutscene(int id)
	{
		return CreateWiezienieLucindaCutscene(id,
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi036, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.czypada)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi036),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.lu_wi037, new AnimationClipInfo(AdventureItemType.WiezienieLucinda, LucindaAnimations.Gada)),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.WiezienieSpeech.Wiezienie.lu_wi037, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
			CutsceneHelpers.LucindaWiezienieSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.lu_wi037),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			                         new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_LucindaUse)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}

	/// <summary>
	/// Lucinda's lu_wi033 only, then Verb_LucindaUse fires with fast-forward off and the game
	/// saves. Talk3, this cutscene and the FormularzKit cutscene all end with the same
	/// Verb_LucindaUse group.
	/// </summary>
	private RootCutscene CreateLucindaUseWarzywoCutscene(int id)
	{
		return CreateWiezienieLucindaCutscene(id,
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.lu_wi033, new AnimationClipInfo(AdventureItemType.WiezienieLucinda, LucindaAnimations.Gada)),
			CutsceneHelpers.LucindaWiezienieSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.lu_wi033),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			                         new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_LucindaUse)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}

	/// <summary>
	/// Kretes plays GiveItem and then Gada2 over kr_wi034. After that the FormularzKit is removed
	/// from the item UI and Verb_E2_FormularzKitTask_Done fires, both before Lucinda's lu_wi035
	/// reply. The closing save therefore records the removed item, the finished task and
	/// Verb_LucindaUse together.
	/// </summary>
	private RootCutscene CreateLucindaUseFormularzKitCutscene(int id)
	{
		return CreateWiezienieLucindaCutscene(id,
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi034, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.GiveItem), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi034),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.FormularzKit),
									new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_FormularzKitTask_Done)),											
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.lu_wi035, new AnimationClipInfo(AdventureItemType.WiezienieLucinda, LucindaAnimations.Przeszkadzajka), new AnimationClipInfo(AdventureItemType.WiezienieLucinda, LucindaAnimations.Gada)),
			CutsceneHelpers.LucindaWiezienieSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.lu_wi035),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			                         new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_LucindaUse)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}

	/// <summary>
	/// Drzwi talk, built on the Straznik1-facing opening. Straznik1 plays Blokuje, Straznik2
	/// Gada_wrogo and Kretes Nuda4, each clip with 1.0, while a TimeBlocker of 1.2 runs; then
	/// s1_wi002 plays. With fast-forward off, Straznik2 moves to its own point facing Kretes and
	/// Kretes turns to face Straznik2. Fast-forward is on again for s2_wi003 and kr_wi004, and once
	/// it is off both Straznik NPCs return to their look points before Verb_DrzwiWiezienieUse fires
	/// and the game saves.
	/// </summary>
	private RootCutscene CreateDrzwiTalkCutscene(int id)
	{
		return CreateWiezienieStraznicy1Cutscene(id,
			new ActorAnimation(CutsceneFlags.Default, new AnimationClipInfo(AdventureItemType.WiezienieStraznik1, StraznikAnimations.Blokuje, 1.0f)),
			new ActorAnimation(CutsceneFlags.Default, new AnimationClipInfo(AdventureItemType.WiezienieStraznik2, StraznikAnimations.Gada_wrogo, 1.0f)),
			new ActorAnimation(CutsceneFlags.Default, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4, 1.0f)),
			new TimeBlocker(1.2f),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi002, new AnimationClipInfo(AdventureItemType.WiezienieStraznik1, StraznikAnimations.Gada_wrogo)),
			CutsceneHelpers.WiezienieStraznik1SpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi002),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new NPCMoveCutscene(AdventureItemType.WiezienieStraznik2, CutsceneFlags.Default, new NPCWalkInfo(WiezienieConsts.Objects.Straznik2Object, WiezienieConsts.Objects.KretesObject)),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(WiezienieConsts.Objects.KretesObject, WiezienieConsts.Objects.Straznik2Object)),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.s2_wi003, new AnimationClipInfo(AdventureItemType.WiezienieStraznik2, StraznikAnimations.Gada_formalnie)),
			CutsceneHelpers.WiezienieStraznik2SpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.s2_wi003),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi004, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi004),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new NPCMoveCutscene(AdventureItemType.WiezienieStraznik1, CutsceneFlags.Default, new NPCWalkInfo(WiezienieConsts.Objects.Straznik1Object, WiezienieConsts.Objects.straznik1_look)),
			new NPCMoveCutscene(AdventureItemType.WiezienieStraznik2, new NPCWalkInfo(WiezienieConsts.Objects.Straznik2Object, WiezienieConsts.Objects.straznik2_look)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_DrzwiWiezienieUse)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}

	/// <summary>
	/// First Okna talk. Kretes says kr_wi016, a blocking re_wi017 sound event answers with no
	/// ActorAnimation for a speaker, and Kretes follows with kr_wi018. The talk fires
	/// Verb_E2_OknaTalk1 and saves.
	/// </summary>
	private RootCutscene CreateOknaTalk1Cutscene(int id)
	{
		return CreateWiezienieOknaCutscene(id,
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi016, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 2.0f, 3.0f)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi016),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.re_wi017, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi018, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi018),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			                         new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_OknaTalk1)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}

	/// <summary>
	/// Longer Okna exchange in which Kretes lines kr_wi019 to kr_wi025 alternate with blocking re_
	/// sound events. It fires the same Verb_E2_OknaTalk1 as OknaTalk1, so either cutscene sets that
	/// trigger.
	/// </summary>
	private RootCutscene CreateOknaTalk2Cutscene(int id)
	{
		return CreateWiezienieOknaCutscene(id,
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi019, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 2.0f, 3.0f)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi019),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.re_wi020, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi021, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi021),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.re_wi022, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi023, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.czypada)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi023),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.re_wi024, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi025, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi025),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			                         new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_OknaTalk1)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}

	/// <summary>
	/// Kretes walks to parawan_kretes_walk and faces that same object. After an IdleBlocker step
	/// for Straznik2, Straznik2 walks goShowDoor with collision ignored and then moves to
	/// parawan_straznik2_walk facing Kretes. Kretes' kr_wi046 runs in a Blocker group with a
	/// TimeBlocker of 2.4 and snd_wie_szczepienie while Straznik2 plays Grozi. After s2_wi047,
	/// kr_wi048 and s2_wi049, one group fires Verb_Parawan_Szczepienie, adds
	/// ZaswiadczenieOSzczepieniu to the item UI and fires Verb_E2_Dostalem_Szczepienie. Straznik2
	/// then walks goBackAfterDoor and the game saves.
	/// </summary>
	private RootCutscene CreateParawanCutscene(int id)
	{
		// Outbound path for Straznik2: the Node on straznik2_start, then nodes 9, 8, 7, 6 and 16
		// of the first walker, so Walkers[0] needs at least 17 nodes. A missing Node component on
		// straznik2_start gives a null entry, because the cast uses as.
		ArrayList goShowDoor = new ArrayList();
		goShowDoor.Add(SceneObjects[WiezienieConsts.Objects.straznik2_start].GetComponent(typeof(Node)) as Node);
		goShowDoor.Add(Walkers[0].Nodes[9]);
		goShowDoor.Add(Walkers[0].Nodes[8]);
		goShowDoor.Add(Walkers[0].Nodes[7]);
		goShowDoor.Add(Walkers[0].Nodes[6]);
		goShowDoor.Add(Walkers[0].Nodes[16]);

		// The return path goes through nodes 6, 7 and 8, the reverse of the outbound order, then
		// via straznik2_powrot back to straznik2_start, where the outbound path began.
		ArrayList goBackAfterDoor = new ArrayList();
		goBackAfterDoor.Add(Walkers[0].Nodes[6]);
		goBackAfterDoor.Add(Walkers[0].Nodes[7]);
		goBackAfterDoor.Add(Walkers[0].Nodes[8]);
		goBackAfterDoor.Add(SceneObjects[WiezienieConsts.Objects.straznik2_powrot].GetComponent(typeof(Node)) as Node);
		goBackAfterDoor.Add(SceneObjects[WiezienieConsts.Objects.straznik2_start].GetComponent(typeof(Node)) as Node);

		// Straznik2's walk-surface collision is ignored during the outbound path walk and restored
		// before the move to parawan_straznik2_walk. It is switched on again just before the
		// return path walk. The return walk names its look target with the string "straznik2_look"
		// instead of a WiezienieConsts id.
		return new RootCutscene(id, CutsceneFlags.Default,
		                        new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
		                        new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(WiezienieConsts.Objects.parawan_kretes_walk, WiezienieConsts.Objects.parawan_kretes_walk)),
		                        new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
		                        new IdleBlocker(-1, AdventureItemType.WiezienieStraznik2),
		                        new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.WiezienieStraznik2, 0, true)),
		                        new NPCMoveCutscene(AdventureItemType.WiezienieStraznik2, new NPCWalkInfo(false, goShowDoor, 0)),
		                        new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.WiezienieStraznik2, 0, false)),
		                        new NPCMoveCutscene(AdventureItemType.WiezienieStraznik2, new NPCWalkInfo(WiezienieConsts.Objects.parawan_straznik2_walk, WiezienieConsts.Objects.KretesObject, 0)),
		                        new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
		                        new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi046, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookUp, 2f), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown)),
		                        new ActorAnimation(CutsceneFlags.Default, new AnimationClipInfo(AdventureItemType.WiezienieStraznik2, StraznikAnimations.Grozi, 2f)),
		                        new BaseGroupCutscene(CutsceneFlags.Blocker,
		                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi046, CutsceneFlags.Default),
		                                new TimeBlocker(2.4f),
		                                new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.snd_wie_szczepienie)),
                        new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.s2_wi047, new AnimationClipInfo(AdventureItemType.WiezienieStraznik2, StraznikAnimations.Gada_formalnie)),
		                        CutsceneHelpers.WiezienieStraznik2SpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.s2_wi047),
		                        new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi048, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2, 3f, 3f)),
		                        CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi048),
		                        new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.s2_wi049, new AnimationClipInfo(AdventureItemType.WiezienieStraznik2, StraznikAnimations.Gada_formalnie)),
		                        CutsceneHelpers.WiezienieStraznik2SpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.s2_wi049),
		                        new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.WiezienieStraznik2, 0, false),
		                                                 new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Parawan_Szczepienie),
		                                                 new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.ZaswiadczenieOSzczepieniu),
														 new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_Dostalem_Szczepienie)),
						new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
						new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.WiezienieStraznik2, 0, true)),
						new NPCMoveCutscene(AdventureItemType.WiezienieStraznik2, new NPCWalkInfo(false, goBackAfterDoor, "straznik2_look", 0)),
						new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}

	/// <summary>
	/// Epizod3 Straznicy talk. Kretes opens with kr_wi064 before any head targets are set, then
	/// alternates with Straznik1 (s1_wi065) and Straznik2 (s2_wi067). It ends like Talk3: heads
	/// reset, Verb_Straznik1Use and Verb_Straznik2Use fired together, then a QuickSave.
	/// </summary>
	private RootCutscene CreateEpizod3StraznicyTalk1Cutscene(int id)
	{
		return CreateWiezienieStraznicy1Cutscene(id,
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi064, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi064),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik1),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.WiezienieStraznik1)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi065, new AnimationClipInfo(AdventureItemType.WiezienieStraznik1, StraznikAnimations.Gada_formalnie)),
			CutsceneHelpers.WiezienieStraznik1SpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi065),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik2),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi066, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi066),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik2),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.WiezienieStraznik2),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.s2_wi067, new AnimationClipInfo(AdventureItemType.WiezienieStraznik2, StraznikAnimations.Gada_formalnie)),
			CutsceneHelpers.WiezienieStraznik2SpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.s2_wi067),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.None),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Straznik1Use),
			                         new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Straznik2Use)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}

	/// <summary>
	/// Epizod3 Okna talk: kr_wi070, a blocking re_wi071 sound event, then kr_wi072. It sets no
	/// trigger and issues no QuickSave, so it leaves game state as it was.
	/// </summary>
	private RootCutscene CreateEpizod3OknaWiezienieTalk1Cutscene(int id)
	{
		return CreateWiezienieOknaCutscene(id, 
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi070, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 3.0f, 3.0f)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi070),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.re_wi071, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi072, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.czypada)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi072),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
	}

	/// <summary>
	/// Shorter Okna version: kr_wi073, then the blocking re_wi074 sound event, then fast-forward
	/// off. No trigger or save.
	/// </summary>
	private RootCutscene CreateEpizod3OknaWiezienieTalk2Cutscene(int id)
	{
		return CreateWiezienieOknaCutscene(id,
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi073, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 3.0f, 3.0f)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi073),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.re_wi074, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
	}

	/// <summary>
	/// Shared body for the ten numbered Okno cutscenes, on the Okna opening. Kretes says kr_wi075
	/// and kr_wi076, fast-forward goes off and he plays Rzuca. After a TimeBlocker of 0.8,
	/// snd_wie_rzutkamieniem plays, KretesThrowRockCutscene runs with the Rock object and oknoNr,
	/// and fast-forward is switched back on. What follows depends on oknoNr: 3 appends the Reksio
	/// group, 6 appends the AlfredoFernando group, and any other value plays soundEventCutscene as
	/// the reply.
	/// </summary>
	private RootCutscene CreateEpizod3OknoWiezienieBaseTalkCutscene(int id, int oknoNr, int soundEventCutscene)
	{
		// The common prefix is passed as the builder's cuts. The later AppendCutscenes calls add
		// to the same RootCutscene after it, so their order is kept exactly.
		RootCutscene cutscene = CreateWiezienieOknaCutscene(id,
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi075, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookUp)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi075),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi076, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 3.0f, 3.0f)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi076),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new ActorAnimation(CutsceneFlags.Default, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Rzuca)));

		// These steps always follow the Rzuca animation step, whichever branch comes next.
		cutscene.AppendCutscenes(
			new TimeBlocker(0.8f),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.snd_wie_rzutkamieniem),
			new KretesThrowRockCutscene(WiezienieConsts.Objects.Rock, oknoNr),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)));

		// Trace: for oknoNr 3 the generic reply is skipped, so the okno3 sound passed by Talk3 is
		// never played. The same holds for the okno2 sound passed by Talk6, which takes the oknoNr
		// 6 branch.
		if (oknoNr == 3)
		{
			// Appends a BaseGroupCutscene rather than separate steps, so the Reksio exchange runs
			// as one nested group inside this Okno cutscene.
			cutscene.AppendCutscenes(
				CreateEpizod3OknoReksioWiezienieTalk1Cutscene());
		}
		else if (oknoNr == 6)
		{
			cutscene.AppendCutscenes(
				CreateEpizod3OknoAlfredoFernandoWiezienieTalk1Cutscene());
		}
		else 
		{
			// Generic reply: fast-forward on, Kretes plays Konspira tied to the reply sound, the
			// reply sound itself is flagged Blocker, and fast-forward goes off. For example, Talk9
			// passes okno1, so oknoNr 9 plays the same reply as oknoNr 1 and oknoNr 5.
			cutscene.AppendCutscenes(
				new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
				new ActorAnimation(CutsceneFlags.FastForwardMarker, soundEventCutscene, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira)),
				new SoundEventCutscene(soundEventCutscene, CutsceneFlags.Blocker),
				new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
		}

		// Returns the RootCutscene made by CreateWiezienieOknaCutscene, now holding all appended
		// steps. The generic branch adds no trigger and no QuickSave.
		return cutscene;
	}

	/// <summary>
	/// Okno factories 1 to 10 differ only in oknoNr and the reply sound, which cycles okno1, okno2,
	/// okno3, okno4. oknoNr n passes okno((n - 1) mod 4 + 1): 7 gives okno3 and 10 gives okno2.
	/// </summary>
	private RootCutscene CreateEpizod3OknoWiezienieTalk1Cutscene(int id)
	{
		return CreateEpizod3OknoWiezienieBaseTalkCutscene(id, 1, SoundSystemEvents.WiezienieSpeech.Wiezienie.okno1);
	}

	private RootCutscene CreateEpizod3OknoWiezienieTalk2Cutscene(int id)
	{
		return CreateEpizod3OknoWiezienieBaseTalkCutscene(id, 2, SoundSystemEvents.WiezienieSpeech.Wiezienie.okno2);
	}

	private RootCutscene CreateEpizod3OknoWiezienieTalk3Cutscene(int id)
	{
		return CreateEpizod3OknoWiezienieBaseTalkCutscene(id, 3, SoundSystemEvents.WiezienieSpeech.Wiezienie.okno3);
	}

	private RootCutscene CreateEpizod3OknoWiezienieTalk4Cutscene(int id)
	{
		return CreateEpizod3OknoWiezienieBaseTalkCutscene(id, 4, SoundSystemEvents.WiezienieSpeech.Wiezienie.okno4);

	}

	private RootCutscene CreateEpizod3OknoWiezienieTalk5Cutscene(int id)
	{
		// oknoNr 5 starts the second cycle of reply sounds with okno1.
		return CreateEpizod3OknoWiezienieBaseTalkCutscene(id, 5, SoundSystemEvents.WiezienieSpeech.Wiezienie.okno1);

	}

	private RootCutscene CreateEpizod3OknoWiezienieTalk6Cutscene(int id)
	{
		// Passes okno2 for the cycle, but oknoNr 6 takes the AlfredoFernando branch, so this sound
		// argument has no effect.
		return CreateEpizod3OknoWiezienieBaseTalkCutscene(id, 6, SoundSystemEvents.WiezienieSpeech.Wiezienie.okno2);

	}

	private RootCutscene CreateEpizod3OknoWiezienieTalk7Cutscene(int id)
	{
		return CreateEpizod3OknoWiezienieBaseTalkCutscene(id, 7, SoundSystemEvents.WiezienieSpeech.Wiezienie.okno3);

	}

	private RootCutscene CreateEpizod3OknoWiezienieTalk8Cutscene(int id)
	{
		return CreateEpizod3OknoWiezienieBaseTalkCutscene(id, 8, SoundSystemEvents.WiezienieSpeech.Wiezienie.okno4);

	}

	private RootCutscene CreateEpizod3OknoWiezienieTalk9Cutscene(int id)
	{
		return CreateEpizod3OknoWiezienieBaseTalkCutscene(id, 9, SoundSystemEvents.WiezienieSpeech.Wiezienie.okno1);

	}

	private RootCutscene CreateEpizod3OknoWiezienieTalk10Cutscene(int id)
	{
		return CreateEpizod3OknoWiezienieBaseTalkCutscene(id, 10, SoundSystemEvents.WiezienieSpeech.Wiezienie.okno2);

	}

	/// <summary>
	/// Appended only for oknoNr 3. Kretes plays LookUp tied to re_wi078, the blocking re_wi078
	/// sound plays, and Kretes says kr_wi079. Then Verb_ReksioWiezienieOdnaleziony fires and Kamien
	/// is removed from the item UI before a QuickSave. As a BaseGroupCutscene with
	/// CutsceneFlags.Default it has no id of its own and runs only inside the Okno cutscene.
	/// </summary>
	private BaseGroupCutscene CreateEpizod3OknoReksioWiezienieTalk1Cutscene()
	{
		return new BaseGroupCutscene(CutsceneFlags.Default,
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.re_wi078, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookUp)),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.re_wi078, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi079, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi079),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_ReksioWiezienieOdnaleziony),
			                         new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.Kamien)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}

	/// <summary>
	/// Appended only for oknoNr 6. It plays fe_wi088, al_wi089, Kretes' kr_wi090 and al_wi091, with
	/// a Kretes animation tied to each voice, then switches fast-forward off. It sets no trigger
	/// and issues no save; the group itself is flagged FastForwardMarker.
	/// </summary>
	private BaseGroupCutscene CreateEpizod3OknoAlfredoFernandoWiezienieTalk1Cutscene()
	{
		return new BaseGroupCutscene(CutsceneFlags.FastForwardMarker,
			new ActorAnimation(CutsceneFlags.FastForwardMarker, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown)),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.fe_wi088, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.al_wi089, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.al_wi089, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi090, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 3.0f, 3.0f)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi090),
			new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.al_wi091, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2, 2.0f)),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.al_wi091, CutsceneFlags.Blocker),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
	}

	/// <summary>
	/// Follow-up exchange from the Okna point. Kretes' kr_wi093, kr_wi095 and kr_wi097 alternate
	/// with the al_wi094 and fe_wi096 sound events, and Kretes animations are tied to the other
	/// voices. No trigger or save. The Epizod5 Talk3 cutscene reuses kr_wi093, al_wi094 and
	/// kr_wi097.
	/// </summary>
	private RootCutscene CreateEpizod3OknoAlfredoFernandoWiezienieTalk2Cutscene(int id)
	{
		return CreateWiezienieOknaCutscene(id,
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi093, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 3.0f, 3.0f)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi093),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.al_wi094, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 3.0f)),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.al_wi094, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi095, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi095),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira)),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.fe_wi096, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi097, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi097),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
	}

	/// <summary>
	/// First Sciana talk: kr_wi092 with DontRepeat over Drapie and LookUp. Verb_ScianaWiezienieUse
	/// then fires with fast-forward off and the game saves.
	/// </summary>
	private RootCutscene CreateEpizod3ScianaWiezienieTalk1Cutscene(int id)
	{
		return CreateWiezienieScianaCutscene(id,
			new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi092, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookUp)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi092),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			                         new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_ScianaWiezienieUse)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}

	/// <summary>
	/// Kretes' kr_wi098, then a blocking re_wi099 reply during which Kretes plays LookUp. No
	/// trigger or save.
	/// </summary>
	private RootCutscene CreateEpizod3ScianaWiezienieTalk2Cutscene(int id)
	{
		return CreateWiezienieScianaCutscene(id,
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi098, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 3.0f, 3.0f), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi098),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.re_wi099, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookUp)),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.re_wi099, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
	}

	/// <summary>
	/// Fast-forward is switched off first, so the use animation (UseGround, UseUp and UseMiddle,
	/// each with 0.5 and 0.5) runs on the kr_wi100 event before fast-forward is enabled for the
	/// speech. The closing group removes Sprej from the item UI and fires Verb_WiezienieSprejPut,
	/// and then the game saves.
	/// </summary>
	private RootCutscene CreateEpizod3ScianaWiezienieUseSprejCutscene(int id)
	{
		return CreateWiezienieScianaCutscene(id,
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi100, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseGround, 0.5f, 0.5f), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseUp, 0.5f, 0.5f), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseMiddle, 0.5f, 0.5f)),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi100),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false), 
			                         new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.Sprej),
			                         new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_WiezienieSprejPut)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}

	/// <summary>
	/// Same pattern as the Sprej cutscene, for ZnakWysypisko: the three use clips in the order
	/// UseUp, UseMiddle, UseGround, line kr_wi101 and trigger Verb_WiezienieZnakPut.
	/// </summary>
	private RootCutscene CreateEpizod3ScianaWiezienieUseZnakCutscene(int id)
	{
		return CreateWiezienieScianaCutscene(id,
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi101, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseUp, 0.5f, 0.5f), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseMiddle, 0.5f, 0.5f), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseGround, 0.5f, 0.5f)),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi101),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false), 
			                         new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.ZnakWysypisko),
			                         new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_WiezienieZnakPut)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}

	/// <summary>
	/// Same pattern for SyrenaPSB: clips UseGround, UseMiddle, UseUp, line kr_wi102 and trigger
	/// Verb_WiezienieSyrenaPut. The three put cutscenes differ only in clip order, line, item and
	/// trigger.
	/// </summary>
	private RootCutscene CreateEpizod3ScianaWiezienieUseSyrenaCutscene(int id)
	{
		return CreateWiezienieScianaCutscene(id,
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi102, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseGround, 0.5f, 0.5f), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseMiddle, 0.5f, 0.5f), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseUp, 0.5f, 0.5f)),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi102),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false), 
			                         new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.SyrenaPSB),
			                         new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_WiezienieSyrenaPut)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}

	/// <summary>
	/// Long Sciana sequence with several voices. Kretes lines alternate with the blocking sound
	/// events re_wi104, w2_wi105, w3_wi106, re_wi108, re_wi110, al_wi112 and w4_wi113, and kr_wi111
	/// is played as a sound event instead of through KretesSpeechCutscene. The final group switches
	/// fast-forward off and fires Verb_E3_DziuraWMurze_Done, and the last step invokes
	/// CheckPlayMovie on the E3_UwolnicReksiaTask object. That method therefore runs after the
	/// trigger has fired. The cutscene has no QuickSave.
	/// </summary>
	private RootCutscene CreateEpizod3ScianaWiezienieAutoCutscene(int id)
	{
		return CreateWiezienieScianaCutscene(id,
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi103, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 3.0f, 3.0f)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi103),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.re_wi104, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.w2_wi105, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.w3_wi106, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi107, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.czypada)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi107),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.re_wi108, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
			new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi109a, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 3.0f, 3.0f), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi109a),
			new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi109b, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseMiddle, 1.0f)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi109b),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.re_wi110, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.re_wi110, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi111, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi111, CutsceneFlags.Blocker),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.al_wi112, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.w4_wi113, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi114a, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi114a),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi114b, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi114b),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, 
			                         new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			                         new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E3_DziuraWMurze_Done)),
			new InvokeMethodCutscene(AdventureItemType.E3_UwolnicReksiaTask, "CheckPlayMovie")
		    );
	}

	/// <summary>
	/// Kretes plays Drapie during a blocking fe_wi115, then says kr_wi116 with DontRepeat over
	/// LookDown. The sequence ends with that speech and has no trigger or save.
	/// </summary>
	private RootCutscene CreateEpizod3ScianaWiezienieTalk3Cutscene(int id)
	{
		return CreateWiezienieScianaCutscene(id,
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.fe_wi115, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.fe_wi115, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi116, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi116)
		    );
	}

	/// <summary>
	/// The id parameter is a 1-based Obwieszczenie index, not a cutscene id. The real id, walk
	/// point and look point are each a base constant + id - 1, so the 13 Talk1 ids and the
	/// obwieszczenie_talk and obwieszczenie_look object ids must each be consecutive in
	/// WiezienieConsts. Example: id 4 gives epizod5_obwieszczenie_1_Wiezienie_talk_1 + 3, walks to
	/// obwieszczenie_talk_1 + 3 and faces obwieszczenie_look_1 + 3.
	/// </summary>
	private RootCutscene CreateEpizod5ObwieszczenieWiezienieTalk1Cutscene(int id)
	{
		// After three Kretes lines, each of the 13 positions invokes incTriggerKostium on
		// E6_ZdemaskowacBurmistrzaTask and fires Verb_E5_Obwieszczenie_First. The nested
		// conditional then continues only if TriggerKostiumCheck on that task returns true and
		// E5_MagnesTask is still ItemNotSpawnedYet. Only then do Verb_E5_MagnesTask_Start and
		// BounceTaskUI run. Both levels use AbortOnFalse, and the invoke comes before the check,
		// so the check sees the incremented state.
		return CreateWiezienieObwieszczenieCutscene(	
			WiezienieConsts.Cutscenes.epizod5_obwieszczenie_1_Wiezienie_talk_1 + id - 1,
			WiezienieConsts.Objects.obwieszczenie_talk_1 + id - 1,
			WiezienieConsts.Objects.obwieszczenie_look_1 + id - 1,
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi124a, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi124a),
			new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi124b, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.czypada), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi124b),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi124c, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi124c),
			new InvokeMethodCutscene(AdventureItemType.E6_ZdemaskowacBurmistrzaTask, "incTriggerKostium"),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E5_Obwieszczenie_First)),
			new ConditionalGroupCutscene(1, CutsceneFlags.Blocker, AdventureItemType.E6_ZdemaskowacBurmistrzaTask, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnFalse, "TriggerKostiumCheck",
				new ConditionalGroupCutscene(2, CutsceneFlags.Blocker, AdventureItemType.E5_MagnesTask, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnFalse, AdventureState.ItemNotSpawnedYet,
					new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E5_MagnesTask_Start), new CutsceneCommand(CutsceneCommandType.BounceTaskUI)))),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}

	/// <summary>
	/// Same index arithmetic as Talk1, based on epizod5_obwieszczenie_1_Wiezienie_talk_2, with the
	/// same 13 walk and look points. Only kr_wi125 plays, over four Kretes clips; there is no
	/// invoke, trigger or save.
	/// </summary>
	private RootCutscene CreateEpizod5ObwieszczenieWiezienieTalk2Cutscene(int id)
	{
		// With id 13 the walk and look ids are obwieszczenie_talk_1 + 12 and obwieszczenie_look_1
		// + 12, the last of the 13 positions Talk1 also uses.
		return CreateWiezienieObwieszczenieCutscene(	
			WiezienieConsts.Cutscenes.epizod5_obwieszczenie_1_Wiezienie_talk_2 + id - 1,
			WiezienieConsts.Objects.obwieszczenie_talk_1 + id - 1,
			WiezienieConsts.Objects.obwieszczenie_look_1 + id - 1,
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi125, 
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie), 
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 2.0f, 2.0f), 
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.czypada),				
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi125)
			);
	}

	/// <summary>
	/// Built on the Sciana opening. Kretes lines alternate with the blocking sound events fe_wi127,
	/// al_wi128, fe_wi130 and al_wi131, and Kretes' own lines pass CutsceneFlags.Blocker to
	/// KretesSpeechCutscene. The end fires Verb_E5_AlfFerTalk1 and saves.
	/// </summary>
	private RootCutscene CreateEpizod5OknoAlfredoFernandoWiezienieTalk1Cutscene(int id)
	{
		return CreateWiezienieScianaCutscene(id,
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi126, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi126, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.fe_wi127, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.fe_wi127, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
			new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.al_wi128, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2, 2.0f)),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.al_wi128, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi129, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2, 3.0f)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi129, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.fe_wi130, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.fe_wi130, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.al_wi131, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.moknie), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.al_wi131, CutsceneFlags.Blocker),			
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, 
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E5_AlfFerTalk1)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));			
	}

	/// <summary>
	/// Long Epizod5 exchange that ends with task bookkeeping. The first conditional runs only while
	/// E6_UwolnicKrolaTask is ItemNotSpawnedYet. Inside it, incTriggerKostium is invoked, and if
	/// TriggerKostiumCheck then passes and E5_MagnesTask is still ItemNotSpawnedYet,
	/// Verb_E5_MagnesTask_Start fires. The E6_UwolnicKrolaTask check runs before the unconditional
	/// Verb_E6_UwolnicKrolaTask_Start that follows it, so it sees that task's state from before
	/// this cutscene fires the start trigger.
	/// </summary>
	private RootCutscene CreateEpizod5OknoAlfredoFernandoWiezienieTalk2Cutscene(int id)
	{
		return CreateWiezienieScianaCutscene(id,
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi132, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi132, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.al_wi133, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.al_wi133, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi134, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi134, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.fe_wi135, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2)),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.fe_wi135, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi136, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi136, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.al_wi137, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.al_wi137, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi138, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi138, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.fe_wi139, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.fe_wi139, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.al_wi140, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2)),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.al_wi140, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.fe_wi141, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.fe_wi141, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi142, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi142, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.fe_wi143, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.fe_wi143, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.al_wi144, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2)),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.al_wi144, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi145, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi145, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.fe_wi146, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.fe_wi146, CutsceneFlags.Blocker),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new ConditionalGroupCutscene(1, CutsceneFlags.Blocker, AdventureItemType.E6_UwolnicKrolaTask, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnFalse, AdventureState.ItemNotSpawnedYet,
				new InvokeMethodCutscene(AdventureItemType.E6_ZdemaskowacBurmistrzaTask, "incTriggerKostium"),
				new ConditionalGroupCutscene(2, CutsceneFlags.Blocker, AdventureItemType.E6_ZdemaskowacBurmistrzaTask, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnFalse, "TriggerKostiumCheck",
					new ConditionalGroupCutscene(3, CutsceneFlags.Blocker, AdventureItemType.E5_MagnesTask, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnFalse, AdventureState.ItemNotSpawnedYet,
						new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E5_MagnesTask_Start))))),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E6_UwolnicKrolaTask_Start)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}

	/// <summary>
	/// Short Epizod5 repeat from the Sciana point that reuses the Epizod3 lines kr_wi093, al_wi094
	/// and kr_wi097. No trigger or save.
	/// </summary>
	private RootCutscene CreateEpizod5OknoAlfredoFernandoWiezienieTalk3Cutscene(int id)
	{
		return CreateWiezienieScianaCutscene(id,
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi093, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookUp)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi093, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.al_wi094, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.al_wi094, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi097, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi097, CutsceneFlags.Blocker),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
	}

	/// <summary>
	/// Kretes' kr_wi152 and kr_wi154 alternate with al_wi094 (reused again), fe_wi155 and al_wi156,
	/// each voice with a Kretes animation tied to it. No trigger or save.
	/// </summary>
	private RootCutscene CreateEpizod5OknoAlfredoFernandoWiezienieTalk4Cutscene(int id)
	{
		return CreateWiezienieScianaCutscene(id,
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi152, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookUp)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi152, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.al_wi094, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.al_wi094, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi154, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi154, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.fe_wi155, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2)),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.fe_wi155, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.al_wi156, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.al_wi156, CutsceneFlags.Blocker),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
	}

	/// <summary>
	/// Epizod5 AlfredoFernando exchange of kr_wi157, al_wi158, fe_wi159 and kr_wi160. No trigger or
	/// save.
	/// </summary>
	private RootCutscene CreateEpizod5OknoAlfredoFernandoWiezienieTalk5Cutscene(int id)
	{
		return CreateWiezienieScianaCutscene(id,
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi157, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi157),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.al_wi158, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.al_wi158),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.fe_wi159, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2)),
			new SoundEventCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.fe_wi159, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi160, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi160, CutsceneFlags.Blocker),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
	}

	/// <summary>
	/// Epizod5 Straznicy talk on the Straznik1-facing opening: kr_wi147, s1_wi148, kr_wi149,
	/// s1_wi150 and kr_wi151, with head targets set between the lines. It ends by switching
	/// fast-forward off and resetting the heads, with no trigger and no QuickSave.
	/// </summary>
	private RootCutscene CreateEpizod5StraznicyTalk1Cutscene(int id)
	{
		return CreateWiezienieStraznicy1Cutscene(id,
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi147, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi147),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik1),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.WiezienieStraznik1)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi148, new AnimationClipInfo(AdventureItemType.WiezienieStraznik1, StraznikAnimations.Gada_wrogo)),
			CutsceneHelpers.WiezienieStraznik1SpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi148),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik1),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi149, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi149),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik1),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.WiezienieStraznik1)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi150, new AnimationClipInfo(AdventureItemType.WiezienieStraznik1, StraznikAnimations.Gada_wrogo)),
			CutsceneHelpers.WiezienieStraznik1SpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.s1_wi150),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.WiezienieStraznik1),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi151, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi151, CutsceneFlags.Blocker),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.None),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik1, AdventureItemType.Kretes),
			                         new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.WiezienieStraznik2, AdventureItemType.Kretes)));
	}
	
	/// <summary>
	/// Developer shortcut to the Uwolnienie movie. The movie index and the return location are
	/// stored on ManagerScript before the fade-out switch to PlayMovieScene, so both are set by the
	/// time the location changes. The Episode 2 and Episode 3 cheat panels both call it.
	/// </summary>
	void CheatUwolnienie()
	{
		ManagerScript.MovieIndex = Movies.Uwolnienie;
		ManagerScript.MovieBackLocation = Location.Epizod;
		ManagerScript.SetLocationWithFadeout(Location.PlayMovieScene);
	}
	
	/// <summary>
	/// Episode 2 cheat panel, drawn with Unity's immediate-mode GUILayout. The first horizontal row
	/// has Straznicy, Lucinda and Saperka columns, and a second row holds the Uwolnienie button.
	/// Every Begin call is closed by its matching End within the same pass; an unbalanced pair
	/// would disturb the layout of everything drawn after it. The buttons fire triggers or change
	/// the item UI directly, without playing any cutscene.
	/// </summary>
	protected void OnCheatsGUI_Ep2()
	{
		GUILayout.BeginHorizontal();

		
		GUILayout.BeginVertical();
		GUILayout.Label("Straznicy");

		if (GUILayout.Button("SzczepienieTask_Start"))
		{
			// Fires Verb_E2_SzczepienieTask_Start directly; the Parawan cutscene, which gives the
			// ZaswiadczenieOSzczepieniu item, does not play.
			ManagerScript.Trigger(AdventureTrigger.Verb_E2_SzczepienieTask_Start);
		}

		GUILayout.EndVertical();

		GUILayout.BeginVertical();
		GUILayout.Label("Lucinda");

		if (GUILayout.Button("FormularzKitTask_Start"))
		{
			ManagerScript.Trigger(AdventureTrigger.Verb_E2_FormularzKitTask_Start);
		}

		if (GUILayout.Button("FormularzKitTask"))
		{
			// Adds the FormularzKit to the item UI without firing either task trigger, so the task
			// state is left unchanged.
			ManagerScript.UpdateItemUI(AdventureItemType.FormularzKit);
		}
		
		if (GUILayout.Button("FormularzKitTask_Done"))
		{
			// Marks the FormularzKit task done without removing the item, unlike
			// CreateLucindaUseFormularzKitCutscene, which does both.
			ManagerScript.Trigger(AdventureTrigger.Verb_E2_FormularzKitTask_Done);
		}

		GUILayout.EndVertical();
		
		GUILayout.BeginVertical();
		GUILayout.Label("Saperka");

		if (GUILayout.Button("Verb_E3_SpotkacRuchuOporuTask_Done"))
		{
			ManagerScript.Trigger(AdventureTrigger.Verb_E3_SpotkacRuchuOporuTask_Done);
		}

		GUILayout.EndVertical();

		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		
		GUILayout.BeginVertical();
		GUILayout.Label("Uwolnienie");

		if (GUILayout.Button("Uwolnienie reksia"))
		{
			CheatUwolnienie();
		}

		GUILayout.EndVertical();
		
		
		GUILayout.EndHorizontal();

	}
	
	/// <summary>
	/// Episode 3 panel. The Sciana column can fire Verb_ReksioWiezienieOdnaleziony, add the Sprej,
	/// SyrenaPSB and ZnakWysypisko items that the three put cutscenes remove, or fire
	/// Verb_E3_UwolnicReksiaTask_Done. A second row holds the same Uwolnienie movie shortcut as
	/// Episode 2.
	/// </summary>
	protected void OnCheatsGUI_Ep3()
	{
		GUILayout.BeginHorizontal();

		GUILayout.BeginVertical();
		GUILayout.Label("Sciana");

		if (GUILayout.Button("ReksioWiezienieOdnaleziony"))
		{
			ManagerScript.Trigger(AdventureTrigger.Verb_ReksioWiezienieOdnaleziony);
		}

		if (GUILayout.Button("Przedmioty"))
		{
			ManagerScript.UpdateItemUI(AdventureItemType.Sprej);
			ManagerScript.UpdateItemUI(AdventureItemType.SyrenaPSB);
			ManagerScript.UpdateItemUI(AdventureItemType.ZnakWysypisko);
		}

		if (GUILayout.Button("UwolnicReksiaTask_Done"))
		{
			ManagerScript.Trigger(AdventureTrigger.Verb_E3_UwolnicReksiaTask_Done);
		}

		GUILayout.EndVertical();

		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		
		GUILayout.BeginVertical();
		GUILayout.Label("Uwolnienie");

		if (GUILayout.Button("Uwolnienie reksia"))
		{
			CheatUwolnienie();
		}

		GUILayout.EndVertical();
		GUILayout.EndHorizontal();
	}
	
	/// <summary>
	/// Episode 5 has no cheat buttons. OnCheatsGUI still calls this for Episode 5, so that case
	/// draws nothing extra.
	/// </summary>
	protected void OnCheatsGUI_Ep5()
	{
		

	}
	
	/// <summary>
	/// Draws the base class cheats, then a row with the current episode and the restart and
	/// episode-jump buttons, then the panel for the current episode. Episodes that have no case in
	/// the switch get no episode panel.
	/// </summary>
	public override void OnCheatsGUI()
	{
		base.OnCheatsGUI();

		GUILayout.BeginHorizontal();

		GUILayout.Label("Current: " + ManagerScript.CurrentEpisode.ToString());


		if (GUILayout.Button("Restart episode 2"))
		{
			// Restart: the manager's GameObject is destroyed, the current level name is stored in
			// PlayerPrefs under GameConfig.LoadScenePrefs, and GameConfig.PustakScene is loaded.
			UnityEngine.Object.Destroy(ManagerScript.gameObject);
			PlayerPrefs.SetString(GameConfig.LoadScenePrefs, Application.loadedLevelName);
			Application.LoadLevel(GameConfig.PustakScene);
		}

		if (GUILayout.Button("Trigger Episode 3"))
		{
			// Episode jump: the start trigger fires, CurrentEpisode is set, and SetLocation is
			// called with this scene's own SceneLocation. The episode is set before SetLocation,
			// so anything that reads CurrentEpisode during the location change sees Episode 3.
			ManagerScript.Trigger(AdventureTrigger.StartEpisode3);
			ManagerScript.CurrentEpisode = Episode.Episode3;
			ManagerScript.SetLocation(SceneLocation);
		}

		if (GUILayout.Button("Trigger Episode 5"))
		{
			// Same sequence for Episode 5, using StartEpisode5 and Episode.Episode5.
			ManagerScript.Trigger(AdventureTrigger.StartEpisode5);
			ManagerScript.CurrentEpisode = Episode.Episode5;
			ManagerScript.SetLocation(SceneLocation);
		}

		GUILayout.EndHorizontal();

		switch (ManagerScript.CurrentEpisode)
		{
			case Episode.Episode2:
				OnCheatsGUI_Ep2();
				break;

			case Episode.Episode3:
				OnCheatsGUI_Ep3();
				break;

			case Episode.Episode5:
				OnCheatsGUI_Ep5();
				break;
		}
	}
		
	/// <summary>
	/// Developer helper that adds every item that has UI frames to the item UI. It goes through all
	/// ManagerScript.AdventureObjects and keeps those that are AdventureItem instances with a
	/// non-empty UIFrames array. For each one it calls AddItemUI with UIOperationOptions.NoGUI.
	/// Objects that are not AdventureItem give null from the as cast and are skipped, as are items
	/// whose UIFrames is null or empty.
	/// </summary>
	void AddItems()
	{
		for (int i=0; i<ManagerScript.AdventureObjects.Length; ++i)
		{
			AdventureItem ai = ManagerScript.AdventureObjects[i] as AdventureItem;
			if (ai != null && ai.UIFrames != null && ai.UIFrames.Length > 0)
			{
				// ai and AdventureObjects[i] are the same object here, so its Item value is what
				// gets added.
				ManagerScript.AddItemUI(ManagerScript.AdventureObjects[i].Item, UIOperationOptions.NoGUI);
			}
		}
	}
	
	/// <summary>
	/// Per-frame scene update. After the base update, pressing Q adds all items when
	/// AdventureManager.IsDeveloper is true. GetKeyDown is true only in the frame the key goes
	/// down, so holding Q runs AddItems once per press.
	/// </summary>
	public override void SceneUpdate()
	{
		base.SceneUpdate();
		
		if (AdventureManager.IsDeveloper && Input.GetKeyDown(KeyCode.Q))
		{
			AddItems();
		}
	}
}

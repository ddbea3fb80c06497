/*
 * Builds every cutscene of the DnoJeziora scene when the scene starts and registers them with
 * CutsceneScript. After that it either restores a saved game or plays the entrance cutscene that
 * Wejscie returns. Each private Create method takes an id from DnoJezioraConsts.Cutscenes and
 * returns a RootCutscene tree. A tree is a sequence of steps: command groups, NPC walks, actor
 * animations paired with speech, camera moves, method calls and trigger events. Scene objects,
 * colliders and walk nodes are looked up while each tree is built, which is during StartScene and
 * not when the cutscene later plays. SceneUpdate and OnCheatsGUI add developer shortcuts that fire
 * task triggers and call Cheats on the scene's DJPomnikScript.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Lists this component in Unity's Add Component menu under the Adventure/DnoJeziora path, so it
/// can be attached from the editor.
/// </summary>
[AddComponentMenu("Adventure/DnoJeziora/DnoJezioraScript")]
public class DnoJezioraScript : BaseAdventureScene
{
	/// <summary>
	/// Unity calls Reset in the editor when the component is added or reset from the Inspector; the
	/// empty body leaves that call with nothing to do.
	/// </summary>
	private void Reset() { }

	/// <summary>
	/// Entry point for the scene. It runs the base setup, loads subtitles, registers the full
	/// cutscene set, then splits on whether a saved game is being loaded. Registration comes before
	/// both branches, so FinalizeLoadGame and the entrance cutscene chosen by Wejscie both run with
	/// every id from DnoJezioraConsts.Cutscenes already handed to CutsceneScript.
	/// </summary>
	public override void StartScene()
	{
		// Runs before anything else here, so every cutscene factory called below builds its tree
		// after the base scene setup has finished.
		base.StartScene();

		// Called with null rather than a sound reference, before any cutscene is built or played.
		SubtitlesManager.Instance.LoadSubtitlesFromSound(null);

		// Every factory is called once here with its own constant from DnoJezioraConsts.Cutscenes,
		// and the whole array goes to CutsceneScript in a single call. A cutscene can only be
		// played by id if its factory appears in this list, so a new Create method needs both a
		// new constant and an entry here. Because the factories run now, any Nodes, SceneObjects
		// or Colliders key they use is looked up at scene start.
		CutsceneScript.AddCutscenes(new RootCutscene[]
		{
			CreateKosiarzTalk1Cutscene(DnoJezioraConsts.Cutscenes.epizod5_kosiarz_talk_1),
			CreateKretesEnter1Cutscene(DnoJezioraConsts.Cutscenes.epizod5_kretes_enter_1),	
			CreateKretesEnter2Cutscene(DnoJezioraConsts.Cutscenes.epizod5_kretes_enter_2),	
			CreateMagnesTakeCutscene(DnoJezioraConsts.Cutscenes.epizod5_magnes_take),
			CreateMagnesTalk1Cutscene(DnoJezioraConsts.Cutscenes.epizod5_magnes_talk_1),
			CreateMagnesTalk2Cutscene(DnoJezioraConsts.Cutscenes.epizod5_magnes_talk_2),
			CreateMagnesTalk3Cutscene(DnoJezioraConsts.Cutscenes.epizod5_magnes_talk_3),
			CreatePomnikBagietkaTalk1Cutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_bagietka_talk_1),
			CreatePomnikBagietkaTalk2Cutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_bagietka_talk_2),
			CreatePomnikKielniaTalk1Cutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_kielnia_talk_1),
			CreatePomnikKielniaTalk2Cutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_kielnia_talk_2),
			CreatePomnikMikserTalk1Cutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_mikser_talk_1),
			CreatePomnikMikserTalk2Cutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_mikser_talk_2),
			CreatePomnikMlotTalk1Cutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_mlot_talk_1),
			CreatePomnikMlotTalk2Cutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_mlot_talk_2),
			CreatePomnikOkuleleTalk1Cutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_okulele_talk_1),
			CreatePomnikOkuleleTalk2Cutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_okulele_talk_2),
			CreatePomnikReka20TalkCutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_reka_20_talk),
			CreatePomnikReka50TalkCutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_reka_50_talk),
			CreatePomnikRekaTalk1Cutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_reka_talk_1),
			CreatePomnikRekaTalk2Cutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_reka_talk_2),
			CreatePomnikRekaTalk3Cutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_reka_talk_3),
			CreatePomnikRekaTalk4Cutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_reka_talk_4),
			CreatePomnikRekaTalk5Cutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_reka_talk_5),
			CreatePomnikRekaTalk6Cutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_reka_talk_6),
			CreatePomnikRekaTalk7Cutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_reka_talk_7),
			CreatePomnikSierpTalk1Cutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_sierp_talk_1),
			CreatePomnikSierpTalk2Cutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_sierp_talk_2),
			CreatePomnikSzablaTalk1Cutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_szabla_talk_1),
			CreatePomnikSzablaTalk2Cutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_szabla_talk_2),
			CreatePomnikTablicaTalk1Cutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_tablica_talk_1),
			CreatePomnikTablicaTalk2Cutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_tablica_talk_2),
			CreatePomnikTablicaTalk3Cutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_tablica_talk_3),
			CreatePomnikTablicaTalk4Cutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_tablica_talk_4),
			CreatePomnikTablicaTalk5Cutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_tablica_talk_5),
			CreatePomnikTalk1Cutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_talk_1),
			CreatePomnikTalk2Cutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_talk_2),
			CreatePomnikWedkaTalk1Cutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_wedka_talk_1),
			CreatePomnikWedkaTalk2Cutscene(DnoJezioraConsts.Cutscenes.epizod5_pomnik_wedka_talk_2),
			CreateSluzyTalk1Cutscene(DnoJezioraConsts.Cutscenes.epizod5_sluzy_talk_1),
			CreateTrawaTalk1Cutscene(DnoJezioraConsts.Cutscenes.epizod5_trawa_talk_1),
			CreateTrawaTalk2Cutscene(DnoJezioraConsts.Cutscenes.epizod5_trawa_talk_2),
			CreateWajchaUse1Cutscene(DnoJezioraConsts.Cutscenes.epizod5_wajcha_use_1),
			CreateWajchaUse2Cutscene(DnoJezioraConsts.Cutscenes.epizod5_wajcha_use_2),
			CreateWorekZNasionamiTakeCutscene(DnoJezioraConsts.Cutscenes.epizod5_worekznasionami_take),
			CreateZaworUse1Cutscene(DnoJezioraConsts.Cutscenes.epizod5_zawor_use_1),
			CreateZaworUse2Cutscene(DnoJezioraConsts.Cutscenes.epizod5_zawor_use_2),
			CreateZaworUse3Cutscene(DnoJezioraConsts.Cutscenes.epizod5_zawor_use_3),
			CreateZaworUse4Cutscene(DnoJezioraConsts.Cutscenes.epizod5_zawor_use_4),
			CreateKosiarzWalk1Cutscene(DnoJezioraConsts.Cutscenes.epizod5_kosiarz_walk_1),
			CreateHint1Cutscene(DnoJezioraConsts.Cutscenes.hint1),
			CreateHint2Cutscene(DnoJezioraConsts.Cutscenes.hint2),
			CreateHint3Cutscene(DnoJezioraConsts.Cutscenes.hint3),
			CreateHint4Cutscene(DnoJezioraConsts.Cutscenes.hint4),
			CreateHint5Cutscene(DnoJezioraConsts.Cutscenes.hint5),
			CreateHint6Cutscene(DnoJezioraConsts.Cutscenes.hint6)

		});

		// During a load, the saved state is restored through FinalizeLoadGame instead of playing
		// an entrance. The map flag and the entrance cutscene below are set only on a normal
		// arrival.
		if (ManagerScript.CurrentState == ManagerState.Loading)
		{
			// Runs after all cutscenes are registered, so restoring the save happens with the
			// complete cutscene set in place.
			FinalizeLoadGame();
		}
		else
		{
			// Set only on the non-loading path, and before the entrance cutscene is started.
			ManagerScript.IsMapVisible = true;
			// Enter1 on the first entry, Enter2 on the later ones.
			CutsceneScript.PlayCutsceneOnce(ManagerScript.GetAdventureObject<EnterDnoJeziora>(AdventureItemType.EnterDnoJeziora).Wejscie());
		}

		// Last step, after registration and after either branch. It is passed the
		// DnoJezioraConsts.Cutscenes type, the same class whose constants supplied every id above.
		PrepareCutsceneTesting(typeof(DnoJezioraConsts.Cutscenes));
	}

	/// <summary>
	/// Hint cutscene for the DJPomnik item. It enables fast-forward and the hint, zooms to the
	/// Pomnik1 collider, holds, then returns the camera to Kretes. CreateHint5Cutscene builds
	/// exactly the same steps, so editing one leaves the other unchanged.
	/// </summary>
	private RootCutscene CreateHint1Cutscene(int id)
	{
		// The IgnoreCursorLock and DisableQuickSave flags apply to the whole hint. The order is:
		// fast-forward on plus EnableHint; CameraZoomCutscene with 16.0f on the target collider;
		// TimeBlocker(2.0f); the FastForwardMarker group that turns fast-forward off; a second
		// 16.0f zoom onto KretesObject; and finally SetCameraFollow back to KretesObject, so the
		// camera ends up following Kretes again.
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
					new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.DJPomnik)
				),
				new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.Colliders[DnoJezioraConsts.Colliders.Pomnik1].transform),
				new TimeBlocker(2.0f),
				new CutsceneCommandGroup(
					CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
				),
				new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[DnoJezioraConsts.Objects.KretesObject].transform),
				new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetCameraFollow, DnoJezioraConsts.Objects.KretesObject, false)
			)
		);

		return cutscene;
	}

	/// <summary>
	/// Uses the same six-step hint shape as CreateHint1Cutscene, aimed at the DJWorekZNasionami
	/// item and the WorekZNasionami collider.
	/// </summary>
	private RootCutscene CreateHint2Cutscene(int id)
	{
		// The first zoom here uses 8.0f instead of 16.0f, while the zoom back onto KretesObject
		// keeps 16.0f. The camera therefore ends at the same setting as after every other hint.
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
					new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.DJWorekZNasionami)
				),
				new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.Colliders[DnoJezioraConsts.Colliders.WorekZNasionami].transform),
				new TimeBlocker(2.0f),
				new CutsceneCommandGroup(
					CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
				),
				new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[DnoJezioraConsts.Objects.KretesObject].transform),
				new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetCameraFollow, DnoJezioraConsts.Objects.KretesObject, false)
			)
		);

		return cutscene;
	}

	/// <summary>
	/// Hint for DJTrawnik. It zooms with 8.0f onto the Trawnik collider, waits, then returns the
	/// camera to KretesObject and re-attaches it there.
	/// </summary>
	private RootCutscene CreateHint3Cutscene(int id)
	{
		// No helper is shared between the six hint factories. Any change to the common hint shape
		// (fast-forward on, marker group off, return zoom, camera follow) has to be repeated by
		// hand in each of them.
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
					new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.DJTrawnik)
				),
				new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.Colliders[DnoJezioraConsts.Colliders.Trawnik].transform),
				new TimeBlocker(2.0f),
				new CutsceneCommandGroup(
					CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
				),
				new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[DnoJezioraConsts.Objects.KretesObject].transform),
				new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetCameraFollow, DnoJezioraConsts.Objects.KretesObject, false)
			)
		);

		return cutscene;
	}

	/// <summary>
	/// Hint for DJMagnes, zooming with 8.0f onto the Magnes collider. CreateHint6Cutscene builds
	/// the identical sequence.
	/// </summary>
	private RootCutscene CreateHint4Cutscene(int id)
	{
		// Only the EnableHint argument and the collider key tie this hint to the Magnes item; the
		// camera return to KretesObject is common to all six hints.
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
					new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.DJMagnes)
				),
				new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.Colliders[DnoJezioraConsts.Colliders.Magnes].transform),
				new TimeBlocker(2.0f),
				new CutsceneCommandGroup(
					CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
				),
				new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[DnoJezioraConsts.Objects.KretesObject].transform),
				new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetCameraFollow, DnoJezioraConsts.Objects.KretesObject, false)
			)
		);

		return cutscene;
	}

	/// <summary>
	/// Builds the same steps as CreateHint1Cutscene (DJPomnik item, Pomnik1 collider, 16.0f zoom),
	/// registered under the separate hint5 id.
	/// </summary>
	private RootCutscene CreateHint5Cutscene(int id)
	{
		// Both zooms use 16.0f here, unlike the 8.0f first zoom of the WorekZNasionami, Trawnik
		// and Magnes hints.
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
					new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.DJPomnik)
				),
				new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.Colliders[DnoJezioraConsts.Colliders.Pomnik1].transform),
				new TimeBlocker(2.0f),
				new CutsceneCommandGroup(
					CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
				),
				new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[DnoJezioraConsts.Objects.KretesObject].transform),
				new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetCameraFollow, DnoJezioraConsts.Objects.KretesObject, false)
			)
		);

		return cutscene;
	}

	/// <summary>
	/// Builds the same steps as CreateHint4Cutscene under the hint6 id, targeting DJMagnes and the
	/// Magnes collider.
	/// </summary>
	private RootCutscene CreateHint6Cutscene(int id)
	{
		// The ManagerScript.CurrentScene lookups run when this factory is called in StartScene.
		// The Magnes collider and KretesObject entries must already be present in those
		// collections by then.
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
					new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.DJMagnes)
				),
				new CameraZoomCutscene(8.0f, ManagerScript.CurrentScene.Colliders[DnoJezioraConsts.Colliders.Magnes].transform),
				new TimeBlocker(2.0f),
				new CutsceneCommandGroup(
					CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
				),
				new CameraZoomCutscene(16.0f, ManagerScript.CurrentScene.SceneObjects[DnoJezioraConsts.Objects.KretesObject].transform),
				new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetCameraFollow, DnoJezioraConsts.Objects.KretesObject, false)
			)
		);

		return cutscene;
	}

	/// <summary>
	/// Walks Kretes to its own scene object facing MainCamera and plays the clip "nuda_2" with the
	/// two 3.5f arguments. It then waits and opens the map. This is the only factory here whose
	/// first group hides the GUI, and ShowMap is its final step.
	/// </summary>
	private RootCutscene CreateKretesMapOpenCutscene(int id)
	{
		// Uses CutsceneFlags.Default, so neither IgnoreCursorLock nor DisableQuickSave is set. The
		// clip is named by a string rather than a KretesAnimations constant, so the name must
		// match the clip on the Kretes actor exactly; the compiler cannot check it.
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.SetBreak, false),
					new CutsceneCommand(CutsceneCommandType.HideGUI)
				),
				new NPCMoveCutscene(AdventureItemType.Kretes,
					new NPCWalkInfo(DnoJezioraConsts.Objects.KretesObject,
						DnoJezioraConsts.Objects.MainCamera
				)
			),
			new ActorAnimation(
				new AnimationClipInfo(AdventureItemType.Kretes, "nuda_2", 3.5f, 3.5f)
			),
			new TimeBlocker(1.0f),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.ShowMap)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// First-arrival entrance. Kretes is teleported to KretesStart on the Sciezka path and walks in
	/// through two nodes, then the screen fades in. Kretes speaks kr_dz001 over the Gada2 clip, and
	/// the camera is attached to Kretes before a quick save.
	/// </summary>
	private RootCutscene CreateKretesEnter1Cutscene(int id)
	{
		// A new list is built on each call and handed straight to NPCWalkInfo below.
		ArrayList walkPoints = new ArrayList();
		// KretesEnter0 is added before KretesEnter1, and this insertion order is the order of the
		// walk points handed to NPCWalkInfo.
		walkPoints.Add(Nodes[DnoJezioraConsts.Nodes.KretesEnter0]);
		walkPoints.Add(Nodes[DnoJezioraConsts.Nodes.KretesEnter1]);

		// The root carries DisableQuickSave; the only QuickSave command is in the last group,
		// after the camera follow is set and fast-forward is off. Walk-surface collision for
		// Kretes on Sciezka is set to be ignored before the walk and turned back on right after
		// it. Without the second command, Kretes would keep ignoring that collision after the
		// entrance. The walk finishes before CameraFadeCutscene(FadeIn) runs, the reverse of
		// CreateKretesEnter2Cutscene.
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.DisableQuickSave,
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.SetBreak, false),
					new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes,
						DnoJezioraConsts.Paths.Sciezka,
						SceneObjects[DnoJezioraConsts.Objects.KretesStart]
					),
					new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes,
						DnoJezioraConsts.Paths.Sciezka, true
					),
					new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes)
				),
				new NPCMoveCutscene(AdventureItemType.Kretes,
					new NPCWalkInfo(false, walkPoints, 0)
				),
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes,
						DnoJezioraConsts.Paths.Sciezka, false
					)
				),
				new CameraFadeCutscene(FadeType.FadeIn),
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
				),
				new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz001,
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)
				),
				CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz001),
				new CutsceneCommandGroup(
					CutsceneFlags.FastForwardMarker,
					new CutsceneCommand(CutsceneCommandType.SetCameraFollow, AdventureItemType.Kretes, true),
					new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
					new CutsceneCommand(CutsceneCommandType.QuickSave)
				)
		);
		return cutscene;
	}

	/// <summary>
	/// Entrance for later visits. It uses the same teleport, collision and walk setup as
	/// CreateKretesEnter1Cutscene, but has no speech and no fast-forward steps.
	/// </summary>
	private RootCutscene CreateKretesEnter2Cutscene(int id)
	{
		// Uses the same two nodes in the same order as the first entrance, so both entrances
		// follow one route.
		ArrayList walkPoints = new ArrayList();
		walkPoints.Add(Nodes[DnoJezioraConsts.Nodes.KretesEnter0]);
		walkPoints.Add(Nodes[DnoJezioraConsts.Nodes.KretesEnter1]);

		// Here the fade-in runs before the walk rather than after it. The last group sets the
		// camera follow, restores walk-surface collision and quick-saves, in that order. The
		// collision reset therefore shares a group with the save, instead of following the walk
		// directly as in the first entrance.
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.DisableQuickSave,
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.SetBreak, false),
					new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes,
						DnoJezioraConsts.Paths.Sciezka,
						SceneObjects[DnoJezioraConsts.Objects.KretesStart]
					),
					new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes,
						DnoJezioraConsts.Paths.Sciezka, true
					),
					new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes)
				),
				new CameraFadeCutscene(FadeType.FadeIn),
				new NPCMoveCutscene(AdventureItemType.Kretes,
					new NPCWalkInfo(false, walkPoints, 0)
				),
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.SetCameraFollow, AdventureItemType.Kretes, true),
					new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes,
						DnoJezioraConsts.Paths.Sciezka, false
					),
					new CutsceneCommand(CutsceneCommandType.QuickSave)
				)
		);
		return cutscene;
	}

	/// <summary>
	/// Kretes walks to Pomnik0Talk facing Pomnik0Look and says kr_dz002 with the Drapie clip. Then
	/// Verb_DJPomnik_Talk1 is fired and the game is quick-saved.
	/// </summary>
	private RootCutscene CreatePomnikTalk1Cutscene(int id)
	{
		// SetBreak is only ever set to false here; there is no true before the walk as in
		// CreatePomnikTalk2Cutscene. The trigger sits in its own group after fast-forward is
		// switched off, and the QuickSave group follows it, so the save is the final step.
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.Pomnik0Talk, DnoJezioraConsts.Objects.Pomnik0Look)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz002,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz002),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_DJPomnik_Talk1)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.QuickSave)
			)

		);
		return cutscene;
	}

	/// <summary>
	/// Kretes walks to Pomnik1Talk facing Pomnik1Look, with SetBreak true during the walk. It says
	/// kr_dz003 over Nuda4 followed by Drapie, then two triggers fire before the save.
	/// </summary>
	private RootCutscene CreatePomnikTalk2Cutscene(int id)
	{
		// Verb_E5_GdzieSzaletTask_Done is fired before Verb_DJPomnik_Talk2 within one group.
		// Fast-forward is switched on in the same group that sets SetBreak back to false, so both
		// change together once Kretes has arrived.
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.Pomnik1Talk, DnoJezioraConsts.Objects.Pomnik1Look)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz003,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz003),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E5_GdzieSzaletTask_Done),
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_DJPomnik_Talk2)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.QuickSave)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Short line kr_dz005 at PomnikTablicaTalk facing PomnikTablicaLook, with no trigger and no
	/// quick save.
	/// </summary>
	private RootCutscene CreatePomnikTablicaTalk1Cutscene(int id)
	{
		// Unlike the other Tablica talks, the root flags are Blocker and DisableQuickSave rather
		// than Default, and no QuickSave step follows the speech.
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.PomnikTablicaTalk, DnoJezioraConsts.Objects.PomnikTablicaLook)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz005,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz005),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Fires Verb_DJPomnikTablica_Talk1 at the very start, before Kretes walks. It then plays
	/// kr_dz030 and fires Verb_E5_PomnikTask_Done before quick-saving.
	/// </summary>
	private RootCutscene CreatePomnikTablicaTalk2Cutscene(int id)
	{
		// The Talk1 trigger shares the first group with SetBreak false, so it fires before any
		// movement. Verb_E5_PomnikTask_Done is placed inside the FastForwardMarker group together
		// with turning fast-forward off, rather than in a group of its own. The UseUp clip is
		// given 0.3f, and the ActorAnimation carries DontRepeat.
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_DJPomnikTablica_Talk1),
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.PomnikTablicaTalk, DnoJezioraConsts.Objects.PomnikTablicaLook)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz030,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseUp, 0.3f),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz030),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E5_PomnikTask_Done),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.QuickSave)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// The longest exchange in the scene. Kretes and Kosiarz alternate lines: Kretes through
	/// ActorAnimation plus KretesSpeechCutscene pairs, Kosiarz through KosiarzSpeechCutscene alone.
	/// Afterwards Verb_DJPomnikTablica_Talk2 is fired and the game is saved. When inserting a line,
	/// keep each ActorAnimation's speech event equal to that of the KretesSpeechCutscene after it,
	/// as every pair here does.
	/// </summary>
	private RootCutscene CreatePomnikTablicaTalk3Cutscene(int id)
	{
		// The lines run kr_dz031, og_dz032, kr_dz033, og_dz034, kr_dz035a, kr_dz035b, og_dz036,
		// kr_dz037, og_dz038, kr_dz039. An empty CutsceneCommandGroup flagged FastForwardMarker
		// comes before each Kosiarz line, and every later Kretes animation carries
		// FastForwardMarker too. Fast-forward is enabled once after the walk and switched off only
		// in the group after kr_dz039.
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.PomnikTablicaTalk, DnoJezioraConsts.Objects.PomnikTablicaLook)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz031,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz031),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[0]),
			CutsceneHelpers.KosiarzSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.og_dz032),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz033,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz033),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[0]),
			CutsceneHelpers.KosiarzSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.og_dz034), 
			new ActorAnimation(CutsceneFlags.FastForwardMarker | CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz035a,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz035a),
			new ActorAnimation(CutsceneFlags.FastForwardMarker | CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz035b,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz035b),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[0]),
			CutsceneHelpers.KosiarzSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.og_dz036),
			new ActorAnimation(CutsceneFlags.FastForwardMarker | CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz037,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 1.5f)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz037),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[0]),
			CutsceneHelpers.KosiarzSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.og_dz038),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz039,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz039),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_DJPomnikTablica_Talk2)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.QuickSave)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Kretes walks to PomnikTablicaTalk and says kr_dz040 over LookDown, Konspira (1.5f) and
	/// Nuda3. No trigger or save follows.
	/// </summary>
	private RootCutscene CreatePomnikTablicaTalk4Cutscene(int id)
	{
		// The three AnimationClipInfo entries are given in the order LookDown, Konspira, Nuda3
		// inside one ActorAnimation that carries only the Default flag.
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.PomnikTablicaTalk, DnoJezioraConsts.Objects.PomnikTablicaLook)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz040,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 1.5f),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz040),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Same walk as the other Tablica talks, then kr_dz041 with the Nuda1 clip. Nothing follows
	/// once fast-forward is turned off.
	/// </summary>
	private RootCutscene CreatePomnikTablicaTalk5Cutscene(int id)
	{
		// SetBreak is true for the walk and false once Kretes is in place, in the same group that
		// enables fast-forward.
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.PomnikTablicaTalk, DnoJezioraConsts.Objects.PomnikTablicaLook)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz041,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz041),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// One of sixteen single-line remarks, two each for Bagietka, Sierp, Mlot, Szabla, Mikser,
	/// Okulele, Kielnia and Wedka, all built the same way. The walk target is KretesObject itself
	/// rather than a talk spot, facing Pomnik2Look, and Kretes speaks once. The Talk1 variants use
	/// Nuda3 and the Talk2 variants use Bad1, each with DontRepeat.
	/// </summary>
	private RootCutscene CreatePomnikBagietkaTalk1Cutscene(int id)
	{
		// The speech event kr_dz006 is used by both the ActorAnimation and the
		// KretesSpeechCutscene after it, so changing the line means changing both arguments.
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.KretesObject, DnoJezioraConsts.Objects.Pomnik2Look)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz006,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz006),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Second Bagietka remark: same shape as the first, with kr_dz007 and the Bad1 clip.
	/// </summary>
	private RootCutscene CreatePomnikBagietkaTalk2Cutscene(int id)
	{
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.KretesObject, DnoJezioraConsts.Objects.Pomnik2Look)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz007,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz007),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Sierp remark kr_dz008 over Nuda3, built exactly like CreatePomnikBagietkaTalk1Cutscene apart
	/// from the speech event.
	/// </summary>
	private RootCutscene CreatePomnikSierpTalk1Cutscene(int id)
	{
		// These remarks end with fast-forward off; they fire no trigger and take no quick save.
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.KretesObject, DnoJezioraConsts.Objects.Pomnik2Look)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz008,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz008),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Sierp follow-up kr_dz009 over Bad1.
	/// </summary>
	private RootCutscene CreatePomnikSierpTalk2Cutscene(int id)
	{
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.KretesObject, DnoJezioraConsts.Objects.Pomnik2Look)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz009,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz009),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Mlot remark kr_dz010 over Nuda3.
	/// </summary>
	private RootCutscene CreatePomnikMlotTalk1Cutscene(int id)
	{
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.KretesObject, DnoJezioraConsts.Objects.Pomnik2Look)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz010,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz010),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Mlot follow-up kr_dz011 over Bad1.
	/// </summary>
	private RootCutscene CreatePomnikMlotTalk2Cutscene(int id)
	{
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.KretesObject, DnoJezioraConsts.Objects.Pomnik2Look)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz011,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz011),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Szabla remark kr_dz012 over Nuda3.
	/// </summary>
	private RootCutscene CreatePomnikSzablaTalk1Cutscene(int id)
	{
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.KretesObject, DnoJezioraConsts.Objects.Pomnik2Look)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz012,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz012),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Szabla follow-up kr_dz013 over Bad1.
	/// </summary>
	private RootCutscene CreatePomnikSzablaTalk2Cutscene(int id)
	{
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.KretesObject, DnoJezioraConsts.Objects.Pomnik2Look)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz013,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz013),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Mikser remark kr_dz014 over Nuda3.
	/// </summary>
	private RootCutscene CreatePomnikMikserTalk1Cutscene(int id)
	{
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.KretesObject, DnoJezioraConsts.Objects.Pomnik2Look)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz014,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz014),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Mikser follow-up kr_dz015 over Bad1.
	/// </summary>
	private RootCutscene CreatePomnikMikserTalk2Cutscene(int id)
	{
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.KretesObject, DnoJezioraConsts.Objects.Pomnik2Look)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz015,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz015),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Okulele remark kr_dz016 over Nuda3.
	/// </summary>
	private RootCutscene CreatePomnikOkuleleTalk1Cutscene(int id)
	{
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.KretesObject, DnoJezioraConsts.Objects.Pomnik2Look)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz016,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz016),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Okulele follow-up kr_dz017 over Bad1.
	/// </summary>
	private RootCutscene CreatePomnikOkuleleTalk2Cutscene(int id)
	{
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.KretesObject, DnoJezioraConsts.Objects.Pomnik2Look)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz017,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz017),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Kielnia remark kr_dz018 over Nuda3.
	/// </summary>
	private RootCutscene CreatePomnikKielniaTalk1Cutscene(int id)
	{
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.KretesObject, DnoJezioraConsts.Objects.Pomnik2Look)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz018,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz018),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Kielnia follow-up kr_dz019 over Bad1.
	/// </summary>
	private RootCutscene CreatePomnikKielniaTalk2Cutscene(int id)
	{
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.KretesObject, DnoJezioraConsts.Objects.Pomnik2Look)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz019,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz019),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Wedka remark kr_dz020 over Nuda3.
	/// </summary>
	private RootCutscene CreatePomnikWedkaTalk1Cutscene(int id)
	{
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.KretesObject, DnoJezioraConsts.Objects.Pomnik2Look)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz020,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz020),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Wedka follow-up kr_dz021 over Bad1; this is the last of the sixteen paired remarks.
	/// </summary>
	private RootCutscene CreatePomnikWedkaTalk2Cutscene(int id)
	{
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.KretesObject, DnoJezioraConsts.Objects.Pomnik2Look)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz021,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz021),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Fires Verb_DJPomnik_Talk3 first. Kretes then faces MainCamera and says kr_dz004 over UseUp
	/// (0.3f), Drapie and Gada2, and the game is saved.
	/// </summary>
	private RootCutscene CreatePomnikRekaTalk1Cutscene(int id)
	{
		// The trigger shares the opening group with SetBreak false, so it fires before the walk.
		// This is the only Reka talk that ends with QuickSave.
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_DJPomnik_Talk3),
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.KretesObject, DnoJezioraConsts.Objects.MainCamera)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz004,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseUp, 0.3f),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz004),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.QuickSave)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Reka remarks 2 to 7 share one shape: Kretes faces Pomnik2Look from KretesObject, plays the
	/// Drapie clip with DontRepeat, and fires no trigger. This one speaks kr_dz022.
	/// </summary>
	private RootCutscene CreatePomnikRekaTalk2Cutscene(int id)
	{
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.KretesObject, DnoJezioraConsts.Objects.Pomnik2Look)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz022,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz022),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Speaks kr_dz023; otherwise identical to CreatePomnikRekaTalk2Cutscene.
	/// </summary>
	private RootCutscene CreatePomnikRekaTalk3Cutscene(int id)
	{
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.KretesObject, DnoJezioraConsts.Objects.Pomnik2Look)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz023,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz023),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Speaks kr_dz024 in the shared Reka remark shape.
	/// </summary>
	private RootCutscene CreatePomnikRekaTalk4Cutscene(int id)
	{
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.KretesObject, DnoJezioraConsts.Objects.Pomnik2Look)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz024,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz024),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Speaks kr_dz025 in the shared Reka remark shape.
	/// </summary>
	private RootCutscene CreatePomnikRekaTalk5Cutscene(int id)
	{
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.KretesObject, DnoJezioraConsts.Objects.Pomnik2Look)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz025,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz025),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Speaks kr_dz026 in the shared Reka remark shape.
	/// </summary>
	private RootCutscene CreatePomnikRekaTalk6Cutscene(int id)
	{
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.KretesObject, DnoJezioraConsts.Objects.Pomnik2Look)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz026,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz026),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Speaks kr_dz027, the last of the Pomnik2Look-facing Reka remarks.
	/// </summary>
	private RootCutscene CreatePomnikRekaTalk7Cutscene(int id)
	{
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.KretesObject, DnoJezioraConsts.Objects.Pomnik2Look)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz027,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz027),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Like the Reka remarks, but facing MainCamera instead of Pomnik2Look and speaking kr_dz028.
	/// </summary>
	private RootCutscene CreatePomnikReka20TalkCutscene(int id)
	{
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.KretesObject, DnoJezioraConsts.Objects.MainCamera)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz028,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz028),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Same as CreatePomnikReka20TalkCutscene except for the speech event kr_dz029.
	/// </summary>
	private RootCutscene CreatePomnikReka50TalkCutscene(int id)
	{
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.KretesObject, DnoJezioraConsts.Objects.MainCamera)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz029,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz029),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Kretes walks to MagnesZbiornikTalk, says kr_dz042 and fires Verb_DJMagnes_Talk1. Starting
	/// the Magnes task is then gated by two nested conditions, and the game is saved at the end.
	/// </summary>
	private RootCutscene CreateMagnesTalk1Cutscene(int id)
	{
		// After the talk, InvokeMethodCutscene calls "incTriggerKostium" on
		// E6_ZdemaskowacBurmistrzaTask. Only then does the outer ConditionalGroupCutscene call
		// "TriggerKostiumCheck" on the same object, with AbortOnFalse. Inside it, a second check
		// requires E5_MagnesTask to be in ItemNotSpawnedYet, also with AbortOnFalse.
		// Verb_E5_MagnesTask_Start fires only when both checks pass. Both method names are strings
		// and must match the task object's methods exactly.
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.MagnesZbiornikTalk, DnoJezioraConsts.Objects.MagnesZbiornikLook)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz042,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz042),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_DJMagnes_Talk1)
			),
			new InvokeMethodCutscene(AdventureItemType.E6_ZdemaskowacBurmistrzaTask, "incTriggerKostium"),
			new ConditionalGroupCutscene(1, CutsceneFlags.Blocker, AdventureItemType.E6_ZdemaskowacBurmistrzaTask, InvokeObjectType.AdventureObject,
				AbortConditionMode.AbortOnFalse, "TriggerKostiumCheck",
				new ConditionalGroupCutscene(2, CutsceneFlags.Blocker, AdventureItemType.E5_MagnesTask, InvokeObjectType.AdventureObject,
					AbortConditionMode.AbortOnFalse, AdventureState.ItemNotSpawnedYet,
					new CutsceneCommandGroup(
						new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E5_MagnesTask_Start)
					)
				)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.QuickSave)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Kretes returns to MagnesZbiornikTalk and says kr_dz049 over Drapie, with no SetBreak true,
	/// no trigger and no save.
	/// </summary>
	private RootCutscene CreateMagnesTalk2Cutscene(int id)
	{
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.MagnesZbiornikTalk, DnoJezioraConsts.Objects.MagnesZbiornikLook)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz049,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz049),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// The camera follows KosiarzObject while Kretes walks to MagnesSluzaTalk facing
	/// MagnesZbiornikLook and says kr_dz053. Afterwards the camera goes back to KretesObject,
	/// Verb_DJMagnes_In fires and the game is saved.
	/// </summary>
	private RootCutscene CreateMagnesTalk3Cutscene(int id)
	{
		// The two SetCameraFollow groups are built with the cutscene's own id as their first
		// argument, unlike most groups here. The switch back to KretesObject has to stay; without
		// it the camera would remain set to follow KosiarzObject when this cutscene ends.
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new CutsceneCommandGroup(id,
				new CutsceneCommand(CutsceneCommandType.SetCameraFollow, DnoJezioraConsts.Objects.KosiarzObject, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.MagnesSluzaTalk, DnoJezioraConsts.Objects.MagnesZbiornikLook)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz053,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz053),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			),
			new CutsceneCommandGroup(id,
				new CutsceneCommand(CutsceneCommandType.SetCameraFollow, DnoJezioraConsts.Objects.KretesObject, false)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_DJMagnes_In)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.QuickSave)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Pickup of DJMagnes. Kretes walks to MagnesTake facing MagnesLook, and a blocking group plays
	/// the take clip, fires the pickup triggers and updates the item UI. Kretes then walks back to
	/// KretesObject facing MainCamera for kr_dz050 and Kosiarz's og_dz051.
	/// </summary>
	private RootCutscene CreateMagnesTakeCutscene(int id)
	{
		// This constructor overload also takes DnoJezioraConsts.Paths.Sciezka. The
		// BaseGroupCutscene flagged Blocker holds three steps side by side: the "take_middle_2"
		// clip; Verb_E5_MagnesTask_Done, then Verb_DJMagnes_Take, then UpdateItemUI for DJMagnes;
		// and EventBlocker(-1, false, 1). Fast-forward is enabled only after this group, so the
		// pickup sits before the fast-forward section.
		RootCutscene cutscene = new RootCutscene(id, DnoJezioraConsts.Paths.Sciezka, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(DnoJezioraConsts.Objects.MagnesTake, DnoJezioraConsts.Objects.MagnesLook, -1)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),		
			new BaseGroupCutscene(
				CutsceneFlags.Blocker,
				new ActorAnimation(1, 0, 0, 0.5f, 0, CutsceneFlags.Blocker | CutsceneFlags.DontRepeat, -1,
					new AnimationClipInfo(AdventureItemType.Kretes, "take_middle_2")
					),
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E5_MagnesTask_Done),
					new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_DJMagnes_Take),
					new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.DJMagnes)
				),
				new EventBlocker(-1, false, 1)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(DnoJezioraConsts.Objects.KretesObject, DnoJezioraConsts.Objects.MainCamera, -1)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz050,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz050),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[0]),
			CutsceneHelpers.KosiarzSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.og_dz051),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Kretes walks to TrawnikTalk facing TrawnikLook and runs three animation-plus-speech pairs,
	/// all on the Wiezienie speech event kr_wi076. Kretes turns to MainCamera before the last pair.
	/// </summary>
	private RootCutscene CreateTrawaTalk1Cutscene(int id)
	{
		// The first pair plays GiveItem. The second, flagged FastForwardMarker, plays TakeMiddle1,
		// TakeItem and TakeMiddle2. Fast-forward is then switched off and Kretes re-walks to the
		// same spot facing MainCamera. The third pair plays TakeItem, TakeMiddle2 and TakeItem,
		// and fast-forward is switched off again. No trigger fires here, unlike
		// CreateTrawaTalk2Cutscene.
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.TrawnikTalk, DnoJezioraConsts.Objects.TrawnikLook)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi076,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.GiveItem)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi076),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi076,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeMiddle1),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeItem),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeMiddle2)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi076),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.TrawnikTalk, DnoJezioraConsts.Objects.MainCamera)),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi076,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeItem),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeMiddle2),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeItem)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi076),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Kretes faces TrawnikTalk from KretesObject and says kr_dz052 over Drapie.
	/// Verb_DJTrawnik_Talk1 fires as the last step, with no quick save.
	/// </summary>
	private RootCutscene CreateTrawaTalk2Cutscene(int id)
	{
		// The look target here is TrawnikTalk, which is the walk spot in CreateTrawaTalk1Cutscene,
		// rather than TrawnikLook.
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.KretesObject, DnoJezioraConsts.Objects.TrawnikTalk)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz052,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz052),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_DJTrawnik_Talk1)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Kretes walks to SluzyTalk facing SluzyLook and says kr_dz054 over Konspira (2.0f) and then
	/// Nuda1.
	/// </summary>
	private RootCutscene CreateSluzyTalk1Cutscene(int id)
	{
		// Plain talk with SetBreak true during the walk; no trigger and no save follow the speech.
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.SluzyTalk, DnoJezioraConsts.Objects.SluzyLook)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz054,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 2.0f),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz054),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// The first three Zawor uses share one shape: Kretes walks to ZaworUse facing ZaworLook,
	/// "SwitchZawor" is called on DJZawor, then UseMiddle plays with a line. This one speaks
	/// kr_dz055.
	/// </summary>
	private RootCutscene CreateZaworUse1Cutscene(int id)
	{
		// The SwitchZawor call comes before the UseMiddle animation and speech. None of these
		// three cutscenes touches fast-forward, so there is no marker group to close.
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.ZaworUse, DnoJezioraConsts.Objects.ZaworLook)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new InvokeMethodCutscene(AdventureItemType.DJZawor, "SwitchZawor"),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz055,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseMiddle)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz055)
		);
		return cutscene;
	}

	/// <summary>
	/// Second Zawor use, speaking kr_dz056; same steps as CreateZaworUse1Cutscene.
	/// </summary>
	private RootCutscene CreateZaworUse2Cutscene(int id)
	{
		// "SwitchZawor" is passed as a string, so it must keep matching the method name on the
		// DJZawor adventure object.
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			 new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.ZaworUse, DnoJezioraConsts.Objects.ZaworLook)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new InvokeMethodCutscene(AdventureItemType.DJZawor, "SwitchZawor"),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz056,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseMiddle)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz056)
		);
		return cutscene;
	}

	/// <summary>
	/// Third Zawor use, speaking kr_dz057; it also calls SwitchZawor before the animation.
	/// </summary>
	private RootCutscene CreateZaworUse3Cutscene(int id)
	{
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.ZaworUse, DnoJezioraConsts.Objects.ZaworLook)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new InvokeMethodCutscene(AdventureItemType.DJZawor, "SwitchZawor"),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz057,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseMiddle)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz057)
		);
		return cutscene;
	}

	/// <summary>
	/// The fourth Zawor use does not call SwitchZawor. Kretes plays Bad1 with kr_dz059 inside a
	/// fast-forward section.
	/// </summary>
	private RootCutscene CreateZaworUse4Cutscene(int id)
	{
		// Fast-forward is switched on in the group that clears SetBreak and off in the closing
		// marker group.
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.ZaworUse, DnoJezioraConsts.Objects.ZaworLook)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz059,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz059),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Kretes walks to WajchaUse facing WajchaLook and says kr_dz058 over TakeItem. Only after that
	/// is "SwitchWajcha" called on DJWajcha.
	/// </summary>
	private RootCutscene CreateWajchaUse1Cutscene(int id)
	{
		// The switch call is the last step, after the speech, the reverse of the Zawor cutscenes
		// where the switch comes first.
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.WajchaUse, DnoJezioraConsts.Objects.WajchaLook)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz058,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeItem)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz058),
			new InvokeMethodCutscene(AdventureItemType.DJWajcha, "SwitchWajcha")
		);
		return cutscene;
	}

	/// <summary>
	/// Second Wajcha use: no SwitchWajcha call. Kretes plays Bad2 with kr_dz060 inside a
	/// fast-forward section.
	/// </summary>
	private RootCutscene CreateWajchaUse2Cutscene(int id)
	{
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
				new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.WajchaUse, DnoJezioraConsts.Objects.WajchaLook)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz060,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad2)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz060),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Kretes walks to KosiarzTalk facing KosiarzLook and trades lines with Kosiarz: kr_dz043,
	/// og_dz044, kr_dz045, og_dz046.
	/// </summary>
	private RootCutscene CreateKosiarzTalk1Cutscene(int id)
	{
		// og_dz044 pairs a DJKosiarz clip (KreciKolem) with KosiarzSpeechCutscene, while og_dz046
		// pairs a Kretes clip (Drapie) with KosiarzSpeechCutscene, so Kretes is the one animating
		// during that line. An empty FastForwardMarker group precedes og_dz046, and every
		// ActorAnimation after the first carries FastForwardMarker.
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(DnoJezioraConsts.Objects.KosiarzTalk, DnoJezioraConsts.Objects.KosiarzLook)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz043,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz043),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.og_dz044,
				new AnimationClipInfo(AdventureItemType.DJKosiarz, KosiarzAnimations.KreciKolem)),
			CutsceneHelpers.KosiarzSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.og_dz044),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz045,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz045),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[0]),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.og_dz046,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)
			),
			CutsceneHelpers.KosiarzSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.og_dz046),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Moves Kosiarz along its route while Kretes takes KretesKosiarzPlace. The camera follows
	/// KosiarzObject and Kosiarz walks to the middle node, then Kretes moves. Kosiarz then walks
	/// end, middle, start, the camera returns to KretesObject, and Kosiarz settles at KosiarzObject
	/// facing KosiarzStartLook.
	/// </summary>
	private RootCutscene CreateKosiarzWalk1Cutscene(int id)
	{
		// A single point, KosiarzMiddlePos, for the first leg of Kosiarz's walk.
		ArrayList walkPoints1 = new ArrayList();
		walkPoints1.Add(Nodes[DnoJezioraConsts.Nodes.KosiarzMiddlePos]);

		// Second leg of the walk. The points are added as KosiarzEndPos, KosiarzMiddlePos,
		// KosiarzStartPos, and changing that order changes the route.
		ArrayList walkPoints2 = new ArrayList();
		walkPoints2.Add(Nodes[DnoJezioraConsts.Nodes.KosiarzEndPos]);
		walkPoints2.Add(Nodes[DnoJezioraConsts.Nodes.KosiarzMiddlePos]);
		walkPoints2.Add(Nodes[DnoJezioraConsts.Nodes.KosiarzStartPos]);

		// Walk-surface collision for DJKosiarz on Sciezka is set to be ignored in the opening
		// group. Kretes's move sits between the two Kosiarz legs. The camera-follow groups take
		// the cutscene id as their first argument, like those in CreateMagnesTalk3Cutscene.
		RootCutscene cutscene = new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.DJKosiarz,
					DnoJezioraConsts.Paths.Sciezka, true
				)
			),
			new CutsceneCommandGroup(id,
				new CutsceneCommand(CutsceneCommandType.SetCameraFollow, DnoJezioraConsts.Objects.KosiarzObject, false)
			),
			new NPCMoveCutscene(AdventureItemType.DJKosiarz,
				new NPCWalkInfo(false, walkPoints1, 0)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(DnoJezioraConsts.Objects.KretesKosiarzPlace, DnoJezioraConsts.Objects.KretesKosiarzLook)
			),
			new NPCMoveCutscene(AdventureItemType.DJKosiarz,
				new NPCWalkInfo(false, walkPoints2, 0)
			),
			new CutsceneCommandGroup(id,
				new CutsceneCommand(CutsceneCommandType.SetCameraFollow, DnoJezioraConsts.Objects.KretesObject, false)
			),
			new NPCMoveCutscene(AdventureItemType.DJKosiarz,
				new NPCWalkInfo(DnoJezioraConsts.Objects.KosiarzObject, DnoJezioraConsts.Objects.KosiarzStartLook)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Kretes walks to WorekZNasionamiTake facing WorekZNasionamiLook and says kr_dz047 over
	/// LookDown and Gada2. A blocking group then plays "take_middle_1", fires the pickup trigger
	/// and updates the item UI.
	/// </summary>
	private RootCutscene CreateWorekZNasionamiTakeCutscene(int id)
	{
		// Uses the path overload with Sciezka, like CreateMagnesTakeCutscene, but here the speech
		// comes before the pickup group rather than after it. The pickup group holds the clip, the
		// Verb_DJWorekZNasionami_Take trigger with UpdateItemUI for DJWorekZNasionami, and
		// EventBlocker(-1, false, 1). It has no task-done trigger.
		RootCutscene cutscene = new RootCutscene(id, DnoJezioraConsts.Paths.Sciezka, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(DnoJezioraConsts.Objects.WorekZNasionamiTake, DnoJezioraConsts.Objects.WorekZNasionamiLook, -1)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz047,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.DnoZbiornikaSpeech.DnoZbiornika.kr_dz047),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			),
			new BaseGroupCutscene(
				CutsceneFlags.Blocker,
				new ActorAnimation(1, 0, 0, 0.5f, 0, CutsceneFlags.Blocker | CutsceneFlags.DontRepeat, -1,
					new AnimationClipInfo(AdventureItemType.Kretes, "take_middle_1")
					),
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_DJWorekZNasionami_Take),
					new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.DJWorekZNasionami)
				),
				new EventBlocker(-1, false, 1)
			)
		);
		return cutscene;
	}

	/// <summary>
	/// Per-frame scene hook. After the base update, a developer build lets the A key push the
	/// Pomnik task forward.
	/// </summary>
	public override void SceneUpdate()
	{
		// The base update runs first every frame, before the developer key check.
		base.SceneUpdate();

		// Both conditions must hold. Input.GetKeyDown is true only on the frame the key goes down,
		// so holding A fires this once per press.
		if (AdventureManager.IsDeveloper && Input.GetKeyDown(KeyCode.A))
		{
			// The task start trigger is fired before Cheats is called on DJPomnikScript, the same
			// order the Pomnik button uses in OnCheatsGUI.
			ManagerScript.Trigger(AdventureTrigger.Verb_E5_PomnikTask_Start);
			// FindObjectOfType searches the loaded objects on each key press instead of using a
			// cached reference, and the result is cast with as.
			DJPomnikScript dJPomnik = FindObjectOfType(typeof(DJPomnikScript)) as DJPomnikScript;
			dJPomnik.Cheats();
		}
	}

	/// <summary>
	/// Fires the Magnes task start and then the Pomnik task start, in that order.
	/// </summary>
	private void CheatMagnes()
	{
		ManagerScript.Trigger(AdventureTrigger.Verb_E5_MagnesTask_Start);
		ManagerScript.Trigger(AdventureTrigger.Verb_E5_PomnikTask_Start);
	}

	/// <summary>
	/// Adds one row to the developer cheat window: a label with the current episode and two buttons
	/// that fire task triggers.
	/// </summary>
	public override void OnCheatsGUI()
	{
		// The base cheat controls are drawn first, so this row appears after them.
		base.OnCheatsGUI();

		// Must be matched by the EndHorizontal at the end; every control drawn between the two is
		// laid out on one line.
		GUILayout.BeginHorizontal();
		// Shows ManagerScript.CurrentEpisode, concatenated into the label text on every GUI pass.
		GUILayout.Label("Current: " + ManagerScript.CurrentEpisode);
		// GUILayout.Button returns true only on the GUI pass that handles the click, so this body
		// runs once per click. It repeats the A-key shortcut from SceneUpdate.
		if (GUILayout.Button("Pomnik"))
		{
			ManagerScript.Trigger(AdventureTrigger.Verb_E5_PomnikTask_Start);
			DJPomnikScript dJPomnik = FindObjectOfType(typeof(DJPomnikScript)) as DJPomnikScript;
			dJPomnik.Cheats();
		}
		// Fires only Verb_E5_MagnesTask_Start, without the Pomnik trigger that CheatMagnes also
		// fires.
		if (GUILayout.Button("Zadanie Magnes Start"))
		{
			ManagerScript.Trigger(AdventureTrigger.Verb_E5_MagnesTask_Start);
		}
		GUILayout.EndHorizontal();
	}
}

/*
 * Drives one adventure scene. StartScene registers a long list of cutscenes built by the factory
 * methods below. After a load it restores the area that matches the current walker; otherwise it
 * starts fresh in the top area with the entry cutscene. The factories assemble RootCutscene trees
 * from command groups, NPC walks, animations, sounds and method calls named by string, and some of
 * those calls come back into this class (SrodekPrawo, DolLewo, AcidStart, AcidStop). The area
 * methods rewire the three Cam2D planes and make the camera follow Reksio. LockScene and
 * UnlockScene pause and resume the throat burp or the acid by walker index, and the developer
 * cheats in SceneUpdate and OnCheatsGUI jump between areas with the same camera set-up.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// SceneObjects, Colliders, Nodes, Animations, Walkers, ManagerScript and CutsceneScript are not
/// declared in this class, so they come from BaseAdventureScene or its ancestors. The
/// WWConsts.Objects, WWConsts.Colliders and WWConsts.Animations constants are positions in those
/// arrays, so they must match the order the arrays have in the scene.
/// </summary>
public class WnetrzeWezaScript : BaseAdventureScene
{
	/// <summary>
	/// Particle emitter that ToggleDzyndzle turns on in breath mode and off in idle mode. It is a
	/// public field, so it must be assigned on the component before a toggle runs.
	/// </summary>
	public ParticleEmitter emmiter;
	/// <summary>
	/// Starts true, so the first ToggleDzyndzle run flips it to false and switches the dzyndzle
	/// into breath mode with the emitter on.
	/// </summary>
	private bool isIdle = true;
	
	/// <summary>
	/// Unity calls Reset when the component is added or reset in the editor. DefaultReset runs
	/// first so the values set afterwards win: this scene's location, and a one-element
	/// SceneObjects array holding the object at /swiat3D/reksio. GameObject.Find returns null when
	/// nothing is at that path.
	/// </summary>
	private void Reset()
	{
		DefaultReset();
		
		SceneLocation = Location.WnetrzeWeza;
		SceneObjects = new GameObject[] {
			GameObject.Find("/swiat3D/reksio"),
		};		
	}
	
	/// <summary>
	/// Every cutscene is built here, when the scene starts, so everything the factories read is
	/// captured at this moment: Nodes entries, Colliders, Animations,
	/// ManagerScript.CurrentScene.SceneObjects and FindObjectOfType results. Those objects must
	/// exist, and CurrentScene must already be this scene, before StartScene runs. Otherwise the
	/// hint and door cutscenes hold references to the wrong objects or to null.
	/// </summary>
	public override void StartScene()
	{	
		SubtitlesManager.Instance.LoadSubtitlesFromSound(null);
		
		// load cutscenes
		
		CutsceneScript.AddCutscenes(new RootCutscene[] {
			CreateWazDrzwiPrzelykCutscene(WWConsts.Cutscenes.DrzwiPrzelykPrzejdz),

			CreateMackaTakeCutscene(WWConsts.Cutscenes.Macka1_Take),
			CreateMackaTakeCutscene(WWConsts.Cutscenes.Macka2_Take),
			CreateMackaTakeCutscene(WWConsts.Cutscenes.Macka3_Take),
			CreateMackaTakeCutscene(WWConsts.Cutscenes.Macka4_Take),
			CreateMackaTakeCutscene(WWConsts.Cutscenes.Macka5_Take),
			CreateMackaTakeCutscene(WWConsts.Cutscenes.Macka6_Take),
			CreateMackaTakeCutscene(WWConsts.Cutscenes.Macka7_Take),
			CreateMackaTakeCutscene(WWConsts.Cutscenes.Macka8_Take),
			CreateMackaTakeCutscene(WWConsts.Cutscenes.Macka9_Take),
			
			CreateMackaUseCutscene(WWConsts.Cutscenes.Macka1_Use),
			CreateMackaUseCutscene(WWConsts.Cutscenes.Macka2_Use),
			CreateMackaUseCutscene(WWConsts.Cutscenes.Macka3_Use),
			CreateMackaUseCutscene(WWConsts.Cutscenes.Macka5_Use),
			CreateMackaUseCutscene(WWConsts.Cutscenes.Macka6_Use),
			CreateMackaUseCutscene(WWConsts.Cutscenes.Macka8_Use),

			CreateWazDrzwiZoladekCutscene(WWConsts.Cutscenes.DrzwiZoladekPrzejdz),

			CreateRexBurpLookCutscene(WWConsts.Cutscenes.RexBurpLook),
			
			CreateWyrostekDobry1HoldCutscene(WWConsts.Cutscenes.WyrostekDobry1Hold),
			CreateWyrostekDobry2HoldCutscene(WWConsts.Cutscenes.WyrostekDobry2Hold),
			CreateWyrostekDobry3HoldCutscene(WWConsts.Cutscenes.WyrostekDobry3Hold),
			CreateWyrostekDobry4HoldCutscene(WWConsts.Cutscenes.WyrostekDobry4Hold),

			CreateWyrostekZly1GrabCutscene(WWConsts.Cutscenes.WyrostekZly1Grab),
			CreateWyrostekZly2GrabCutscene(WWConsts.Cutscenes.WyrostekZly2Grab),
			CreateWyrostekZly3GrabCutscene(WWConsts.Cutscenes.WyrostekZly3Grab),
			CreateWyrostekZly4GrabCutscene(WWConsts.Cutscenes.WyrostekZly4Grab),
			CreateWyrostekZly5GrabCutscene(WWConsts.Cutscenes.WyrostekZly5Grab),
			CreateWyrostekZly6GrabCutscene(WWConsts.Cutscenes.WyrostekZly6Grab),
			CreateWyrostekZly7GrabCutscene(WWConsts.Cutscenes.WyrostekZly7Grab),
			CreateWyrostekZly8GrabCutscene(WWConsts.Cutscenes.WyrostekZly8Grab),

			CreateAcidTouchedRex1Cutscene(WWConsts.Cutscenes.AcidTouchedRex1),
			CreateAcidTouchedRex2Cutscene(WWConsts.Cutscenes.AcidTouchedRex2),

			CreateWatrobaMacka1TouchCutscene(WWConsts.Cutscenes.WatrobaMacka1Touch),
			CreateWatrobaMacka2TouchCutscene(WWConsts.Cutscenes.WatrobaMacka2Touch),
			CreateWatrobaMacka3TouchCutscene(WWConsts.Cutscenes.WatrobaMacka3Touch),
			CreateWatrobaMacka4TouchCutscene(WWConsts.Cutscenes.WatrobaMacka4Touch),
			
			CreateFirstWaveTookRexCutscene(WWConsts.Cutscenes.FirstWaveTookRex),
			CreateFirstGoodNippleCatchCutscene(WWConsts.Cutscenes.FirstGoodNippleCatch),
	
			CreateRexEnterWWCutscene(WWConsts.Cutscenes.RexEnterWW),
			CreateLastMackaOpenedkCutscene(WWConsts.Cutscenes.LastMackaOpened),

			CreateWerbelCutscene(WWConsts.Cutscenes.Werbel),
			CreateTubaCutscene(WWConsts.Cutscenes.Tuba),
			CreateTalerzCutscene(WWConsts.Cutscenes.Talerz),
			CreateTrabkaCutscene(WWConsts.Cutscenes.Trabka),
			CreateDolSukcesCutscene(WWConsts.Cutscenes.ZapadniaSukces),
			
			CreatePalpFirstTouchCutscene(WWConsts.Cutscenes.PalpFirstTouch),
			CreateLiverHoleClosedCutscene(WWConsts.Cutscenes.LiverHoleClosed),
			CreateLiverHoleTalkCutscene(WWConsts.Cutscenes.LiverHoleTalk),
			
			CreateWazDrzwiJelitaCutscene(WWConsts.Cutscenes.DrzwiJelitaPrzejdz),
			CreatePiorkoTakeCutscene(WWConsts.Cutscenes.PiorkoTake),
			CreateWazZapadniaPrzejscieCutscene(WWConsts.Cutscenes.ZapadniaPrzejscie),
			CreatePudelkoTakeCutscene(WWConsts.Cutscenes.PudelkoTake),
			
			CreateHint2Cutscene(WWConsts.Cutscenes.hint2),
			CreateHint3Cutscene(WWConsts.Cutscenes.hint3),
			CreateHint4Cutscene(WWConsts.Cutscenes.hint4),
			CreateHint5Cutscene(WWConsts.Cutscenes.hint5),
			CreateHint6Cutscene(WWConsts.Cutscenes.hint6),
			CreateHint7Cutscene(WWConsts.Cutscenes.hint7),
			CreateHint8Cutscene(WWConsts.Cutscenes.hint8),
			CreateHint9Cutscene(WWConsts.Cutscenes.hint9),
			
			CreateHint10Cutscene(WWConsts.Cutscenes.hint10),
		});		
		
		// The loading branch restores the area from the saved walker, whose position in Walkers
		// selects one of five set-ups. FinalizeLoadGame runs first. Array.IndexOf returns -1 when
		// CurrentWalker is not in Walkers; then no case matches, no camera planes are rewired and
		// no entry cutscene is requested.
		if (ManagerScript.CurrentState == ManagerState.Loading) {
			// wczytanie
			FinalizeLoadGame();
			
			// ustawianie sceny
			switch (Array.IndexOf(Walkers, ManagerScript.CurrentWalker)) {
			// Walker 0 is the top area and gets the same set-up as a fresh start, including the
			// RexEnterWW request through PlayCutsceneOnce.
			case 0:
				Gora();
				CutsceneScript.PlayCutsceneOnce(WWConsts.Cutscenes.RexEnterWW);
				break;
			case 1:
				
				// Walker 1 restores the SrodekLewo camera and then restarts the acid through
				// AcidStart, which enables the DropRainScript components and calls
				// AcidScript.Start directly.
				SrodekLewo();
				
				/*
				 * AcidScript co jest zrobione żeby był odpalany
				 * musi działać na Start BEZWARUNKOWO
				 * 
				 * w komórce kwasu odpalanie w innym miejscu to, dupa
				 */
				
				AcidStart();
				break;
			// Walker 2 uses SrodekPrawoLoad rather than SrodekPrawo. Both build the same plane
			// layout, but SrodekPrawo also teleports Reksio to Nodes[2], which would override the
			// loaded position.
			case 2:
				SrodekPrawoLoad();
				break;
			// Walkers 3 and 4 share one plane layout. DolPrawo differs from DolLewo only in
			// setting both vertical camera bounds to 16 after recalculation.
			case 3:
				DolLewo();
				break;
			case 4:
				DolPrawo();
				break;
			}
		}
		else {
			// A fresh entry hides the map, sets up the top area and requests the entry cutscene.
			// That cutscene teleports Reksio to ReksioEnter0 and walks him in.
			ManagerScript.IsMapVisible = false;
			Gora();
			CutsceneScript.PlayCutsceneOnce(WWConsts.Cutscenes.RexEnterWW);
		}
		
		PrepareCutsceneTesting(typeof (WWConsts.Cutscenes));
	}
	
	#region cutscenes
	
	/// <summary>
	/// The hint cutscenes share one shape. A group turns fast forward on and enables hints for the
	/// listed items; an optional zoom and pause follow; a FastForwardMarker group turns fast
	/// forward off; a final SetCameraFollow goes back to Reksio. Each hint carries IgnoreCursorLock
	/// and DisableQuickSave. Hint2 is the only one without a TimeBlocker, so nothing in it waits
	/// between enabling the four Wyrostek_Dobry hints and restoring the follow.
	/// </summary>
	private RootCutscene CreateHint2Cutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
				new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Wyrostek_Dobry_1),
				new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Wyrostek_Dobry_2),
				new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Wyrostek_Dobry_3),
				new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Wyrostek_Dobry_4)
			),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WWConsts.Objects.ReksioObject, false)
			)
		);
	}
	
	/// <summary>
	/// Enables hints on all nine Macka items plus MackiRuchome, then a two-second TimeBlocker runs
	/// before the marker group. There is no zoom, so the camera is not moved before the follow is
	/// restored.
	/// </summary>
	private RootCutscene CreateHint3Cutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
				new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Macka1),
				new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Macka2),
				new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Macka3),
				new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Macka4),
				new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Macka5),
				new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Macka6),
				new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Macka7),
				new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Macka8),
				new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Macka9),
				new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.MackiRuchome)
			),
		 	new TimeBlocker(2f),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WWConsts.Objects.ReksioObject, false)
			)
		);
	}
	
	/// <summary>
	/// The CameraZoomCutscene argument reads ManagerScript.CurrentScene.SceneObjects when
	/// StartScene builds the cutscene, not when it plays, so the Reksio transform is captured once.
	/// Here the zoom to 16 on Reksio comes after the wait and the marker group. Hint6 to Hint10
	/// each zoom before their wait as well.
	/// </summary>
	private RootCutscene CreateHint4Cutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
				new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.WazDrzwiZoladek)
				),
		 	new TimeBlocker(2f),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
				),
			new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[WWConsts.Objects.ReksioObject].transform),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WWConsts.Objects.ReksioObject, false)
			)
		);
	}
	
	/// <summary>
	/// Enables hints on the four WatrobaWyrostek items and waits two seconds. Like Hint2 and Hint3,
	/// it ends with a follow and no zoom.
	/// </summary>
	private RootCutscene CreateHint5Cutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
				new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.WatrobaWyrostek1),
				new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.WatrobaWyrostek2),
				new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.WatrobaWyrostek3),
				new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.WatrobaWyrostek4)
			),
		 	new TimeBlocker(2f),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WWConsts.Objects.ReksioObject, false)
			)
		);
	}
	
	/// <summary>
	/// Zooms to 16 on the WazDrzwiJelita collider before the two-second wait, then zooms back to 16
	/// on Reksio before the follow. The collider transform is read from Colliders at build time, so
	/// that index must already be valid in StartScene.
	/// </summary>
	private RootCutscene CreateHint6Cutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
				new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.WazDrzwiJelita)
			),
			new CameraZoomCutscene(16f, ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.WazDrzwiJelita].transform),
		 	new TimeBlocker(2f),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			),
			new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[WWConsts.Objects.ReksioObject].transform),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WWConsts.Objects.ReksioObject, false)
			)
		);
	}
	/// <summary>
	/// Same sequence as Hint6, pointed at the Piorko collider with a closer zoom of 8, then back to
	/// 16 on Reksio.
	/// </summary>
	private RootCutscene CreateHint7Cutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
				new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Piorko)
			),
			new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.Piorko].transform),
		 	new TimeBlocker(2f),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			),
			new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[WWConsts.Objects.ReksioObject].transform),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WWConsts.Objects.ReksioObject, false)
			)
		);
	}
	
	/// <summary>
	/// Enables hints on the Instrumenty item with sub-indices 0 to 3, one command each, and zooms
	/// to 8 on the Tuba collider.
	/// </summary>
	private RootCutscene CreateHint8Cutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
				new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Instrumenty, 0),
				new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Instrumenty, 1),
				new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Instrumenty, 2),
				new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Instrumenty, 3)
			),
			new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.Tuba].transform),
		 	new TimeBlocker(2f),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			),
			new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[WWConsts.Objects.ReksioObject].transform),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WWConsts.Objects.ReksioObject, false)
			)
		);
	}
	
	/// <summary>
	/// Uses Instrumenty sub-index 4, past the four used by Hint8, and zooms to 10 on the Skurcze
	/// collider.
	/// </summary>
	private RootCutscene CreateHint9Cutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
				new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Instrumenty, 4)
			),
			new CameraZoomCutscene(10, ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.Skurcze].transform),
		 	new TimeBlocker(2f),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			),
			new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[WWConsts.Objects.ReksioObject].transform),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WWConsts.Objects.ReksioObject, false)
			)
		);
	}
	
	/// <summary>
	/// Points at Pudelko with zoom 8, then returns to 16 on Reksio.
	/// </summary>
	private RootCutscene CreateHint10Cutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
				new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Pudelko)
			),
			new CameraZoomCutscene(8, ManagerScript.CurrentScene.Colliders[WWConsts.Colliders.Pudelko].transform),
		 	new TimeBlocker(2f),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			),
			new CameraZoomCutscene(16f, ManagerScript.CurrentScene.SceneObjects[WWConsts.Objects.ReksioObject].transform),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WWConsts.Objects.ReksioObject, false)
			)
		);
	}

	/// <summary>
	/// Uses Sciezka_Gora and DisableQuickSave but not Blocker. After SetBreak false, the walk
	/// target is Reksio's own object and the look target is BurpLook, so he walks to his own
	/// position and faces BurpLook before ReksioSpeechCutscene plays re_wn007.
	/// </summary>
	private RootCutscene CreateRexBurpLookCutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_Gora, CutsceneFlags.DisableQuickSave,

			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),

			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.ReksioObject, WWConsts.Objects.BurpLook)
			),
			
			CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.re_wn007)

		);
	}

	/// <summary>
	/// The good-nipple cutscenes set SetBreak true, walk Reksio to the slot's Place object facing
	/// its Look object, set SetBreak false on arrival, then call HoldRex on the matching
	/// Wyrostek_Dobry item. The method is named by a string, so any rename of HoldRex must be
	/// matched here and in the three sibling factories.
	/// </summary>
	private RootCutscene CreateWyrostekDobry1HoldCutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_Gora, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.WyrostekDobry1Place, WWConsts.Objects.WyrostekDobry1Look)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new InvokeMethodCutscene(AdventureItemType.Wyrostek_Dobry_1, "HoldRex")

		);
	}
	
	/// <summary>
	/// Slot 2 of the same pattern: WyrostekDobry2Place, WyrostekDobry2Look and Wyrostek_Dobry_2.
	/// </summary>
	private RootCutscene CreateWyrostekDobry2HoldCutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_Gora, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.WyrostekDobry2Place, WWConsts.Objects.WyrostekDobry2Look)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new InvokeMethodCutscene(AdventureItemType.Wyrostek_Dobry_2, "HoldRex")

		);
	}
	
	/// <summary>
	/// Slot 3: WyrostekDobry3Place, WyrostekDobry3Look and Wyrostek_Dobry_3.
	/// </summary>
	private RootCutscene CreateWyrostekDobry3HoldCutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_Gora, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.WyrostekDobry3Place, WWConsts.Objects.WyrostekDobry3Look)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new InvokeMethodCutscene(AdventureItemType.Wyrostek_Dobry_3, "HoldRex")

		);
	}
	
	/// <summary>
	/// Slot 4: WyrostekDobry4Place, WyrostekDobry4Look and Wyrostek_Dobry_4. The four factories
	/// differ only in these three values.
	/// </summary>
	private RootCutscene CreateWyrostekDobry4HoldCutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_Gora, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.WyrostekDobry4Place, WWConsts.Objects.WyrostekDobry4Look)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new InvokeMethodCutscene(AdventureItemType.Wyrostek_Dobry_4, "HoldRex")

		);
	}

	/// <summary>
	/// The bad-nipple cutscenes carry only DisableQuickSave on the root. SetBreak true is the only
	/// break command in them. After the walk to the slot's Place and Look objects, a Blocker group
	/// holds the Chwyta_wyrostek animation together with the GrabBadNipple call on the matching
	/// Wyrostek_Zly item.
	/// </summary>
	private RootCutscene CreateWyrostekZly1GrabCutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_Gora, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.WyrostekZly1Place, WWConsts.Objects.WyrostekZly1Look)
			),
			new BaseGroupCutscene(CutsceneFlags.Blocker,
				new ActorAnimation(1, 0f, 0f, 0.5f, 0, CutsceneFlags.Blocker | CutsceneFlags.DontRepeat, -1, 
					new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Chwyta_wyrostek)
				),
				new InvokeMethodCutscene(AdventureItemType.Wyrostek_Zly_1, "GrabBadNipple")
			)

		);
	}

	/// <summary>
	/// Slot 2 of the bad-nipple pattern: WyrostekZly2Place, WyrostekZly2Look and Wyrostek_Zly_2.
	/// </summary>
	private RootCutscene CreateWyrostekZly2GrabCutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_Gora, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.WyrostekZly2Place, WWConsts.Objects.WyrostekZly2Look)
			),
			new BaseGroupCutscene(CutsceneFlags.Blocker,
				new ActorAnimation(1, 0f, 0f, 0.5f, 0, CutsceneFlags.Blocker | CutsceneFlags.DontRepeat, -1, 
					new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Chwyta_wyrostek)
				),
				new InvokeMethodCutscene(AdventureItemType.Wyrostek_Zly_2, "GrabBadNipple")
			)

		);
	}
	
	/// <summary>
	/// Slot 3: WyrostekZly3Place, WyrostekZly3Look and Wyrostek_Zly_3.
	/// </summary>
	private RootCutscene CreateWyrostekZly3GrabCutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_Gora, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.WyrostekZly3Place, WWConsts.Objects.WyrostekZly3Look)
			),
			new BaseGroupCutscene(CutsceneFlags.Blocker,
				new ActorAnimation(1, 0f, 0f, 0.5f, 0, CutsceneFlags.Blocker | CutsceneFlags.DontRepeat, -1, 
					new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Chwyta_wyrostek)
				),
				new InvokeMethodCutscene(AdventureItemType.Wyrostek_Zly_3, "GrabBadNipple")
			)
		);
	}
	
	/// <summary>
	/// Slot 4: WyrostekZly4Place, WyrostekZly4Look and Wyrostek_Zly_4.
	/// </summary>
	private RootCutscene CreateWyrostekZly4GrabCutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_Gora, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.WyrostekZly4Place, WWConsts.Objects.WyrostekZly4Look)
			),
			new BaseGroupCutscene(CutsceneFlags.Blocker,
				new ActorAnimation(1, 0f, 0f, 0.5f, 0, CutsceneFlags.Blocker | CutsceneFlags.DontRepeat, -1, 
					new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Chwyta_wyrostek)
				),
				new InvokeMethodCutscene(AdventureItemType.Wyrostek_Zly_4, "GrabBadNipple")
			)
		);
	}
	
	/// <summary>
	/// Slot 5: WyrostekZly5Place, WyrostekZly5Look and Wyrostek_Zly_5.
	/// </summary>
	private RootCutscene CreateWyrostekZly5GrabCutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_Gora, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.WyrostekZly5Place, WWConsts.Objects.WyrostekZly5Look)
			),
			new BaseGroupCutscene(CutsceneFlags.Blocker,
				new ActorAnimation(1, 0f, 0f, 0.5f, 0, CutsceneFlags.Blocker | CutsceneFlags.DontRepeat, -1, 
					new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Chwyta_wyrostek)
				),
				new InvokeMethodCutscene(AdventureItemType.Wyrostek_Zly_5, "GrabBadNipple")
			)
		);
	}
	
	/// <summary>
	/// Slot 6: WyrostekZly6Place, WyrostekZly6Look and Wyrostek_Zly_6.
	/// </summary>
	private RootCutscene CreateWyrostekZly6GrabCutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_Gora, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.WyrostekZly6Place, WWConsts.Objects.WyrostekZly6Look)
			),
			new BaseGroupCutscene(CutsceneFlags.Blocker,
				new ActorAnimation(1, 0f, 0f, 0.5f, 0, CutsceneFlags.Blocker | CutsceneFlags.DontRepeat, -1, 
					new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Chwyta_wyrostek)
				),
				new InvokeMethodCutscene(AdventureItemType.Wyrostek_Zly_6, "GrabBadNipple")
			)
		);
	}
	
	/// <summary>
	/// Slot 7: WyrostekZly7Place, WyrostekZly7Look and Wyrostek_Zly_7.
	/// </summary>
	private RootCutscene CreateWyrostekZly7GrabCutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_Gora, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.WyrostekZly7Place, WWConsts.Objects.WyrostekZly7Look)
			),
			new BaseGroupCutscene(CutsceneFlags.Blocker,
				new ActorAnimation(1, 0f, 0f, 0.5f, 0, CutsceneFlags.Blocker | CutsceneFlags.DontRepeat, -1, 
					new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Chwyta_wyrostek)
				),
				new InvokeMethodCutscene(AdventureItemType.Wyrostek_Zly_7, "GrabBadNipple")
			)
		);
	}
	
	/// <summary>
	/// Slot 8: WyrostekZly8Place, WyrostekZly8Look and Wyrostek_Zly_8. The eight factories share
	/// every other step, so a change to those steps has to be repeated in each.
	/// </summary>
	private RootCutscene CreateWyrostekZly8GrabCutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_Gora, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.WyrostekZly8Place, WWConsts.Objects.WyrostekZly8Look)
			),
			new BaseGroupCutscene(CutsceneFlags.Blocker,
				new ActorAnimation(1, 0f, 0f, 0.5f, 0, CutsceneFlags.Blocker | CutsceneFlags.DontRepeat, -1, 
					new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Chwyta_wyrostek)
				),
				new InvokeMethodCutscene(AdventureItemType.Wyrostek_Zly_8, "GrabBadNipple")
			)

		);
	}
	
	/// <summary>
	/// Blocker and DisableQuickSave on Sciezka_SrodekLewo. After SetBreak false, narrator line
	/// na_wn021 starts as a SoundEventCutscene without Blocker. Reksio then walks to
	/// WatrobaKwasPlace facing MainCamera, with the extra walk argument 1, and fast forward is
	/// switched on at the end.
	/// </summary>
	private RootCutscene CreateAcidTouchedRex1Cutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_SrodekLewo, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
			
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new SoundEventCutscene(SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.na_wn021),
			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.WatrobaKwasPlace, WWConsts.Objects.MainCamera, 1)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			)
		);
	}

	/// <summary>
	/// Identical to AcidTouchedRex1 except for the narrator line, na_wn023.
	/// </summary>
	private RootCutscene CreateAcidTouchedRex2Cutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_SrodekLewo, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new SoundEventCutscene(SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.na_wn023),
			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.WatrobaKwasPlace, WWConsts.Objects.MainCamera, 1)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			)
		);
	}
	
	/// <summary>
	/// The four liver-touch cutscenes run on Sciezka_SrodekLewo. SetBreak true, walk to the slot's
	/// Place facing its Look object, then a Blocker group plays the UseMiddle animation and calls
	/// HitLiverPalp on the matching WatrobaWyrostek item. Slot n uses WatrobaMackanPlace,
	/// WatrobaMackanLook and WatrobaWyrostekn.
	/// </summary>
	private RootCutscene CreateWatrobaMacka1TouchCutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_SrodekLewo, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.WatrobaMacka1Place, WWConsts.Objects.WatrobaMacka1Look)
			),

			new BaseGroupCutscene(CutsceneFlags.Blocker,
				new ActorAnimation(1, 0f, 0f, 0.5f, 0, CutsceneFlags.Blocker | CutsceneFlags.DontRepeat, -1, 
					new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)
				),
				new InvokeMethodCutscene(AdventureItemType.WatrobaWyrostek1, "HitLiverPalp")
			)
		);
	}

	/// <summary>
	/// Slot 2 of the liver-touch pattern.
	/// </summary>
	private RootCutscene CreateWatrobaMacka2TouchCutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_SrodekLewo, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.WatrobaMacka2Place, WWConsts.Objects.WatrobaMacka2Look)
			),
			new BaseGroupCutscene(CutsceneFlags.Blocker,
				new ActorAnimation(1, 0f, 0f, 0.5f, 0, CutsceneFlags.Blocker | CutsceneFlags.DontRepeat, -1, 
					new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)
				),
				new InvokeMethodCutscene(AdventureItemType.WatrobaWyrostek2, "HitLiverPalp")
			)

		);
	}
	
	/// <summary>
	/// Slot 3 of the liver-touch pattern.
	/// </summary>
	private RootCutscene CreateWatrobaMacka3TouchCutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_SrodekLewo, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.WatrobaMacka3Place, WWConsts.Objects.WatrobaMacka3Look)
			),
			new BaseGroupCutscene(CutsceneFlags.Blocker,
				new ActorAnimation(1, 0f, 0f, 0.5f, 0, CutsceneFlags.Blocker | CutsceneFlags.DontRepeat, -1, 
					new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)
				),
				new InvokeMethodCutscene(AdventureItemType.WatrobaWyrostek3, "HitLiverPalp")
			)

		);
	}
	
	/// <summary>
	/// Slot 4 of the liver-touch pattern.
	/// </summary>
	private RootCutscene CreateWatrobaMacka4TouchCutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_SrodekLewo, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.WatrobaMacka4Place, WWConsts.Objects.WatrobaMacka4Look)
			),
			new BaseGroupCutscene(CutsceneFlags.Blocker,
				new ActorAnimation(1, 0f, 0f, 0.5f, 0, CutsceneFlags.Blocker | CutsceneFlags.DontRepeat, -1, 
					new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseMiddle)
				),
				new InvokeMethodCutscene(AdventureItemType.WatrobaWyrostek4, "HitLiverPalp")
			)

		);
	}
	
	/// <summary>
	/// Entry sequence. Reksio is teleported to ReksioEnter0 on Sciezka_Gora, with walk-surface
	/// collision ignored and fade follow enabled, so the walk to ReksioEnter1 is not held to the
	/// walk surface. Collision is restored after the walk and the camera fade-in blocks. Narrator
	/// na_wn001 then plays, blocking, between the fast-forward group and the marker group.
	/// StartBurp is invoked on the ThroatScript that FindObjectOfType returned when StartScene
	/// built this cutscene, and a QuickSave closes it.
	/// </summary>
	private RootCutscene CreateRexEnterWWCutscene(int id)
	{

		return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Reksio, WWConsts.Paths.Sciezka_Gora, SceneObjects[WWConsts.Objects.ReksioEnter0]),
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, WWConsts.Paths.Sciezka_Gora, true),
				new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Reksio)
			),

			new NPCMoveCutscene(AdventureItemType.Reksio,
				new NPCWalkInfo(WWConsts.Objects.ReksioEnter1, WWConsts.Objects.MainCamera)
			),

			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, WWConsts.Paths.Sciezka_Gora, false)
			),
			new CameraFadeCutscene(FadeType.FadeIn, CutsceneFlags.Blocker),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),

			new SoundEventCutscene(SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.na_wn001, CutsceneFlags.Blocker),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			),
			
			new InvokeMethodCutscene(2, UnityEngine.Object.FindObjectOfType(typeof(ThroatScript)), "StartBurp"),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.QuickSave)
			)

		);
	}
	
	/// <summary>
	/// Reksio walks to his own position facing BurpLook and fast forward turns on. Reksio's line
	/// re_wn008 plays, then narrator na_wn002, which is flagged both Blocker and FastForwardMarker,
	/// and then the marker group turns fast forward off.
	/// </summary>
	private RootCutscene CreateFirstWaveTookRexCutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_Gora, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Reksio, CutsceneFlags.Default,
				new NPCWalkInfo(WWConsts.Objects.ReksioObject, WWConsts.Objects.BurpLook)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			
			CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.re_wn008),
			
			new SoundEventCutscene(SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.na_wn002, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
	}

	/// <summary>
	/// No walk. After SetBreak false, fast forward turns on, narrator na_wn003 plays blocking, and
	/// the marker group turns fast forward off.
	/// </summary>
	private RootCutscene CreateFirstGoodNippleCatchCutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_Gora, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			
			new SoundEventCutscene(SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.na_wn003, CutsceneFlags.Blocker),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
	}
	
	/// <summary>
	/// Built with the path-only overload, so the root has neither Blocker nor DisableQuickSave.
	/// Reksio faces MainCamera from his own position on Sciezka_SrodekPrawo, and na_wn019 plays
	/// between the fast-forward groups.
	/// </summary>
	private RootCutscene CreateLastMackaOpenedkCutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_SrodekPrawo,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Reksio,
				new NPCWalkInfo(WWConsts.Objects.ReksioObject, WWConsts.Objects.MainCamera)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),

			new SoundEventCutscene(SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.na_wn019, CutsceneFlags.Blocker),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
	}
	
	/// <summary>
	/// Same shape as LastMackaOpened, but on Sciezka_SrodekLewo with Blocker and DisableQuickSave,
	/// and narrator na_wn026.
	/// </summary>
	private RootCutscene CreatePalpFirstTouchCutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_SrodekLewo, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Reksio,
				new NPCWalkInfo(WWConsts.Objects.ReksioObject, WWConsts.Objects.MainCamera)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),

			new SoundEventCutscene(SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.na_wn026, CutsceneFlags.Blocker),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
	}
	
	/// <summary>
	/// Faces LiverHole instead of the camera and plays na_wn027. The root has no flags and a
	/// QuickSave group ends the cutscene. LiverHoleTalk shares the walk but sets Blocker and
	/// DisableQuickSave and has no QuickSave.
	/// </summary>
	private RootCutscene CreateLiverHoleClosedCutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_SrodekLewo,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Reksio,
				new NPCWalkInfo(WWConsts.Objects.ReksioObject, WWConsts.Objects.LiverHole)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),

			new SoundEventCutscene(SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.na_wn027, CutsceneFlags.Blocker),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.QuickSave)
			)
		);
	}
	
	/// <summary>
	/// Same walk toward LiverHole as LiverHoleClosed, with narrator na_wn025.
	/// </summary>
	private RootCutscene CreateLiverHoleTalkCutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_SrodekLewo, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			new NPCMoveCutscene(AdventureItemType.Reksio,
				new NPCWalkInfo(WWConsts.Objects.ReksioObject, WWConsts.Objects.LiverHole)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),

			new SoundEventCutscene(SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.na_wn025, CutsceneFlags.Blocker),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			)
		);
	}
	
	/// <summary>
	/// Pickup on Sciezka_DolLewo. SetBreak stays true during the walk to PiorkoTake facing
	/// PiorkoTakeLook and turns false on arrival. A Blocker group then plays TakeMiddle, fires
	/// Verb_PiorkoUse, refreshes Piorko in the item UI and ends with an EventBlocker. The root has
	/// no flags, and a QuickSave follows the group.
	/// </summary>
	private RootCutscene CreatePiorkoTakeCutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_DolLewo,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.PiorkoTake, WWConsts.Objects.PiorkoTakeLook)
			),

			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
	
			new BaseGroupCutscene(CutsceneFlags.Blocker,
				
				new ActorAnimation(1, 0f, 0f, 0.5f, 0, CutsceneFlags.Blocker | CutsceneFlags.DontRepeat, -1, 
					new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.TakeMiddle)
				),
				
				new CutsceneCommandGroup (
					new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_PiorkoUse),
					new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.Piorko)
				),
				
				new EventBlocker(-1, false, 1)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.QuickSave)
			)

		);
	}
	
	/// <summary>
	/// Same pickup steps as Piorko but on Sciezka_Dol, firing Verb_PudelkoUse and refreshing
	/// Pudelko. Then narrator na_wn033 plays blocking, fade follow is set to FadeOut for Reksio,
	/// and the camera fade-out blocks. Only after that fade does one group remove Piorko, Macka7,
	/// Macka8 and Macka9 from the UI and set the location to GrotaWeza, followed by a QuickSave.
	/// </summary>
	private RootCutscene CreatePudelkoTakeCutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_Dol,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.PudelkoTake, WWConsts.Objects.PudelkoTakeLook)
			),

			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
	
			new BaseGroupCutscene(CutsceneFlags.Blocker,
				
				new ActorAnimation(1, 0f, 0f, 0.5f, 0, CutsceneFlags.Blocker | CutsceneFlags.DontRepeat, -1, 
					new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.TakeMiddle)
				),
				
				new CutsceneCommandGroup (
					new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_PudelkoUse),
					new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.Pudelko)
				),
				
				new EventBlocker(-1, false, 1)
			),
			
			new SoundEventCutscene(SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.na_wn033, CutsceneFlags.Blocker),
			
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Reksio, FadeType.FadeOut)
			),
			
			new CameraFadeCutscene(FadeType.FadeOut, CutsceneFlags.Blocker),			
			
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.Piorko),
				new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.Macka7),
				new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.Macka8),
				new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.Macka9),
				new CutsceneCommand(CutsceneCommandType.SetLocation, Location.GrotaWeza)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.QuickSave)
			)

		);
	}
	
	/// <summary>
	/// Creates a WnetrzeWeza-specific cutscene for Reksio taking a Macka.
	/// </summary>
	public static RootCutscene CreateWnetrzeWezaReksioTakeCutscene (
			int id, int walkObjectIdx, int lookObjectIdx,
			string takeAnimationName, float length, int soundEventName,
			AdventureItemType item, AdventureTrigger trigger,
			params Cutscene[] cuts)
	{
		// Passes the fixed path Sciezka_SrodekPrawo, the Reksio object index and the MainCamera
		// index to CutsceneHelpers.AbiCreateReksioTakeCutscene, and forwards each caller value and
		// extra cutscene unchanged. The method is static, but the indices it passes only make
		// sense for this scene's arrays.
		return CutsceneHelpers.AbiCreateReksioTakeCutscene (
			id,
			WWConsts.Paths.Sciezka_SrodekPrawo,
			WWConsts.Objects.ReksioObject,
			WWConsts.Objects.MainCamera,
			walkObjectIdx,
			lookObjectIdx,
			takeAnimationName,
			length,
			soundEventName,
			item,
			trigger,
			cuts
		);
	}

	/// <summary>
	/// Creats a cutscene for Reksio taking a Macka.
	/// </summary>
	private RootCutscene CreateMackaTakeCutscene(int id)
	{
		// The offset from Macka1_Take drives five parallel sequences, so Macka1_Take to
		// Macka9_Take, the Macka1Take and Macka1 object indices, AdventureItemType.Macka1 and
		// Verb_Macka1_Take must each run consecutively. Example: id = Macka4_Take gives index 3,
		// so the walk object is Macka1Take + 3, the look object Macka1 + 3, the item Macka1 + 3
		// and the trigger Verb_Macka1_Take + 3.
		int index = id - WWConsts.Cutscenes.Macka1_Take;

		// All nine take cutscenes share the TakeMiddle_2 animation, length 0.7 and Reksio line
		// re_wn014; only the indices change.
		return CreateWnetrzeWezaReksioTakeCutscene (
			id,
			WWConsts.Objects.Macka1Take + index,
			WWConsts.Objects.Macka1 + index,
			ReksioAnimations.TakeMiddle_2,
			0.7f,
			SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.re_wn014,
			(AdventureItemType)((int)AdventureItemType.Macka1 + index),
			(AdventureTrigger)((int)AdventureTrigger.Verb_Macka1_Take + index)
		);
	}
	
	/// <summary>
	/// Blocking crossing of the WazDrzwiPrzelyk door. Reksio walks to DrzwiPrzelykStart,
	/// StopThoratGame is called on Wyrostek_Dobry_1, na_wn009 starts, and he walks the first node
	/// path with walk-surface collision ignored. He then ignores the door collider, and
	/// SrodekPrawo, called by name, switches the planes and teleports him. A 2D animation plays
	/// backward, the scroll blocker waits, he walks the second path and the animation plays
	/// forward. The overrides are cleared with Verb_ThroatGameFinished before a QuickSave.
	/// </summary>
	private RootCutscene CreateWazDrzwiPrzelykCutscene(int id)
	{
		// Nodes[0] and Nodes[1] form the walk on Sciezka_Gora, up to the door.
		ArrayList rexPath1Nodes = new ArrayList();
		rexPath1Nodes.Add(Nodes[0]);
		rexPath1Nodes.Add(Nodes[1]);
		
		// The second walk starts at Nodes[2], the point SrodekPrawo teleports Reksio to, so it
		// begins where the teleport leaves him. Changing either side breaks that hand-off. It ends
		// at Nodes[4], where the Z cheat also places Reksio.
		ArrayList rexPath2Nodes = new ArrayList();
		rexPath2Nodes.Add(Nodes[2]);
		rexPath2Nodes.Add(Nodes[3]);
		rexPath2Nodes.Add(Nodes[4]);
						
		return new RootCutscene(id, WWConsts.Paths.Sciezka_Gora, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.DrzwiPrzelykStart, WWConsts.Objects.DrzwiPrzelykStart)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, WWConsts.Paths.Sciezka_Gora, true)
			),
			new InvokeMethodCutscene(AdventureItemType.Wyrostek_Dobry_1, "StopThoratGame"),
			
			new SoundEventCutscene(SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.na_wn009),
			
			new NPCMoveCutscene(AdventureItemType.Reksio,
				new NPCWalkInfo(false, rexPath1Nodes, -1)
			),
			new CutsceneCommandGroup (
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, WWConsts.Paths.Sciezka_Gora, false),
				new CutsceneCommand(CutsceneCommandType.IgnoreCollision, AdventureItemType.Reksio, Colliders[WWConsts.Colliders.WazDrzwiPrzelyk], true)
			),
			new InvokeMethodCutscene(1, UnityEngine.Object.FindObjectOfType(typeof(WnetrzeWezaScript)), "SrodekPrawo"),
			new CutsceneCommandGroup (
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, WWConsts.Paths.Sciezka_SrodekPrawo, true)
			),

			new PlayAnimation2DCutScene(-1, 0, -1, CutsceneFlags.Default, Animation2DPlayMode.Backward, 0.16666666666666666666666666666667f),

			new CameraScrollBlocker(5f),
			
			new NPCMoveCutscene(AdventureItemType.Reksio,
				new NPCWalkInfo(false, rexPath2Nodes, -1)
			),
			
			new PlayAnimation2DCutScene(-1, 0, -1, CutsceneFlags.Default, Animation2DPlayMode.Forward, 0.16666666666666666666666666666667f),
			
			new CutsceneCommandGroup (
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),
			
			new CutsceneCommandGroup (
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, WWConsts.Paths.Sciezka_SrodekPrawo, false),
				new CutsceneCommand(CutsceneCommandType.IgnoreCollision, AdventureItemType.Reksio, Colliders[WWConsts.Colliders.WazDrzwiPrzelyk], false),
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_ThroatGameFinished)
			),
			
			new CutsceneCommandGroup (
				new CutsceneCommand(CutsceneCommandType.QuickSave)
			)
		);
	}
	
	/// <summary>
	/// Crossing of the WazDrzwiZoladek door from Sciezka_SrodekPrawo to Sciezka_SrodekLewo. At
	/// DrzwiZoladekStart, Reksio starts ignoring the door collider and the walk surface. Six
	/// MackaRuchoma 2D animations, MackaRuchomaAnn1 to MackaRuchomaAnn1 + 5, play backward, and
	/// AcidStart is invoked by name. He walks Nodes[5] to Nodes[6], is teleported onto the other
	/// path, walks on, and na_wn020 plays. Verb_MackaSrodek_1_Use fires as the overrides are
	/// cleared.
	/// </summary>
	private RootCutscene CreateWazDrzwiZoladekCutscene(int id)
	{
		// Nodes[5] and Nodes[6] are the walk on Sciezka_SrodekPrawo, up to the door.
		ArrayList rexPath1Nodes = new ArrayList();
		rexPath1Nodes.Add(Nodes[5]);
		rexPath1Nodes.Add(Nodes[6]);
		
		// The teleport reads rexPath2Nodes[0], which is Nodes[7], so Reksio appears on
		// Sciezka_SrodekLewo exactly where the walk to Nodes[8] starts.
		ArrayList rexPath2Nodes = new ArrayList();
		rexPath2Nodes.Add(Nodes[7]);
		rexPath2Nodes.Add(Nodes[8]);
		
		return new RootCutscene(id, WWConsts.Paths.Sciezka_SrodekPrawo, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.DrzwiZoladekStart, WWConsts.Objects.DrzwiZoladekStart)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.IgnoreCollision, AdventureItemType.Reksio, Colliders[WWConsts.Colliders.WazDrzwiZoladek], true),
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, WWConsts.Paths.Sciezka_SrodekPrawo, true)
			),

			new PlayAnimation2DCutScene(-1, WWConsts.Animations.MackaRuchomaAnn1, -1, CutsceneFlags.Default, Animation2DPlayMode.Backward, 0.16666666666666666666666666666667f),
			new PlayAnimation2DCutScene(-1, WWConsts.Animations.MackaRuchomaAnn1 + 1, -1, CutsceneFlags.Default, Animation2DPlayMode.Backward, 0.16666666666666666666666666666667f),
			new PlayAnimation2DCutScene(-1, WWConsts.Animations.MackaRuchomaAnn1 + 2, -1, CutsceneFlags.Default, Animation2DPlayMode.Backward, 0.16666666666666666666666666666667f),
			new PlayAnimation2DCutScene(-1, WWConsts.Animations.MackaRuchomaAnn1 + 3, -1, CutsceneFlags.Default, Animation2DPlayMode.Backward, 0.16666666666666666666666666666667f),
			new PlayAnimation2DCutScene(-1, WWConsts.Animations.MackaRuchomaAnn1 + 4, -1, CutsceneFlags.Default, Animation2DPlayMode.Backward, 0.16666666666666666666666666666667f),
			new PlayAnimation2DCutScene(-1, WWConsts.Animations.MackaRuchomaAnn1 + 5, -1, CutsceneFlags.Default, Animation2DPlayMode.Backward, 0.16666666666666666666666666666667f)
			,
			new InvokeMethodCutscene(2, UnityEngine.Object.FindObjectOfType(typeof(WnetrzeWezaScript)), "AcidStart"),

			new NPCMoveCutscene(AdventureItemType.Reksio,
				new NPCWalkInfo(false, rexPath1Nodes, -1)
			),
			new CutsceneCommandGroup (
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, WWConsts.Paths.Sciezka_SrodekPrawo, false)
			),
			
			new CutsceneCommandGroup (
				new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Reksio, WWConsts.Paths.Sciezka_SrodekLewo, ((rexPath2Nodes[0] as Node).transform.position)),
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, WWConsts.Paths.Sciezka_SrodekLewo, true)
			),
			
			new NPCMoveCutscene(AdventureItemType.Reksio,
				new NPCWalkInfo(false, rexPath2Nodes, -1)
			),
			
			new SoundEventCutscene(SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.na_wn020, CutsceneFlags.Blocker),

			new CutsceneCommandGroup (
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),

			new CutsceneCommandGroup (
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_MackaSrodek_1_Use),
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, WWConsts.Paths.Sciezka_SrodekLewo, false),
				new CutsceneCommand(CutsceneCommandType.IgnoreCollision, AdventureItemType.Reksio, Colliders[WWConsts.Colliders.WazDrzwiZoladek], false)
			),

			new CutsceneCommandGroup (
				new CutsceneCommand(CutsceneCommandType.QuickSave)
			)
		);
	}
	
	/// <summary>
	/// Crossing from Sciezka_SrodekLewo down to Sciezka_DolLewo. Reksio walks to DrzwiJelitaStart,
	/// then Nodes[9] to Nodes[10] with the walk surface ignored. One group fires Verb_WazDrzwiUse
	/// and teleports him to Nodes[11] on the lower path. DolLewo rewires the planes and AcidStop
	/// halts the acid, both by name, before he walks Nodes[11] to Nodes[12] and a QuickSave
	/// follows.
	/// </summary>
	private RootCutscene CreateWazDrzwiJelitaCutscene(int id)
	{
		// The walk inside the upper area, ending at the door.
		ArrayList SrodekLewoNodes = new ArrayList();
		SrodekLewoNodes.Add(Nodes[9]);
		SrodekLewoNodes.Add(Nodes[10]);
		
		// The lower walk. Its first node is also the teleport target, so Reksio starts this walk
		// where he lands.
		ArrayList DolLewoNodes = new ArrayList();
		DolLewoNodes.Add(Nodes[11]);
		DolLewoNodes.Add(Nodes[12]);
						
		return new RootCutscene(id, WWConsts.Paths.Sciezka_SrodekLewo, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.DrzwiJelitaStart, WWConsts.Objects.DrzwiJelitaStart)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, WWConsts.Paths.Sciezka_SrodekLewo, true)
			),

			new NPCMoveCutscene(AdventureItemType.Reksio,
				new NPCWalkInfo(false, SrodekLewoNodes, -1)
			),
			
			new CutsceneCommandGroup (
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_WazDrzwiUse),
				new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Reksio, WWConsts.Paths.Sciezka_DolLewo, ((DolLewoNodes[0] as Node).transform.position)),
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, WWConsts.Paths.Sciezka_DolLewo, true)
			),

			new InvokeMethodCutscene(1, UnityEngine.Object.FindObjectOfType(typeof(WnetrzeWezaScript)), "DolLewo"),

			new InvokeMethodCutscene(2, UnityEngine.Object.FindObjectOfType(typeof(WnetrzeWezaScript)), "AcidStop"),

			new NPCMoveCutscene(AdventureItemType.Reksio,
				new NPCWalkInfo(false, DolLewoNodes, -1)
			),
			
			new CutsceneCommandGroup (
				new CutsceneCommand(CutsceneCommandType.QuickSave)
			)
		);
	}
	
	/// <summary>
	/// Skurcze passage. Reksio walks to ZapadniaPrzejscieStart, then Nodes[13] to Nodes[14] on
	/// Sciezka_DolLewo with the walk surface ignored. Verb_SkurczePrzejsniete fires and he is
	/// teleported to Nodes[14], the end of that same walk, on Sciezka_Dol. This moves him to the
	/// other path without changing his position.
	/// </summary>
	private RootCutscene CreateWazZapadniaPrzejscieCutscene(int id)
	{
		ArrayList rexPath1Nodes = new ArrayList();
		rexPath1Nodes.Add(Nodes[13]);
		rexPath1Nodes.Add(Nodes[14]);

		return new RootCutscene(id, WWConsts.Paths.Sciezka_DolLewo, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.ZapadniaPrzejscieStart, WWConsts.Objects.ZapadniaPrzejscieStart)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Reksio, WWConsts.Paths.Sciezka_DolLewo, true)
			),
			
			new NPCMoveCutscene(AdventureItemType.Reksio,
				new NPCWalkInfo(false, rexPath1Nodes, -1)
			),
			
			new CutsceneCommandGroup (
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_SkurczePrzejsniete),
				new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Reksio, WWConsts.Paths.Sciezka_Dol, ((rexPath1Nodes[1] as Node).transform.position))
			),
			
			new CutsceneCommandGroup (
				new CutsceneCommand(CutsceneCommandType.QuickSave)
			)
		);
	}

	/// <summary>
	/// Creates a cutscene for Reksio using a Macka.
	/// </summary>
	private RootCutscene CreateMackaUseCutscene(int id)
	{
		// The offset from Macka1_Use selects the MackaRuchoma animation and collider, the
		// Verb_MackaOtwarta trigger and the MackiDobre entry. If Macka3_Use is Macka1_Use + 2, for
		// example, index 2 plays MackaRuchomaAnn1 + 2, fires Verb_MackaOtwarta_1 + 2 and removes
		// item Macka1 + MackiDobre[2]. Use cutscenes are registered only for Macka 1, 2, 3, 5, 6
		// and 8, the same six whose Macka_Ruchoma use triggers the Z cheat fires.
		int index = id - WWConsts.Cutscenes.Macka1_Use;

		// Every use cutscene walks to the same Macka1Use object; only the steps inside the Blocker
		// group depend on index. That group plays UseUp, runs the 2D animation forward, fires the
		// trigger, removes the item, moves the collider to layer 2 (Unity's Ignore Raycast layer)
		// and enables its renderer. It then waits on an EventBlocker, turns Reksio to the camera
		// and plays re_wn008 with fast forward on.
		return new RootCutscene(id, WWConsts.Paths.Sciezka_SrodekPrawo, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.Macka1Use, WWConsts.Objects.Macka1Use)
			),
			
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
	
			new BaseGroupCutscene(CutsceneFlags.Blocker,
				
				new ActorAnimation(1, 0f, 0f, 0.7f, 0, CutsceneFlags.Blocker | CutsceneFlags.DontRepeat, -1, 
					new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseUp)
				),

				new PlayAnimation2DCutScene(-1, WWConsts.Animations.MackaRuchomaAnn1 + index, -1, CutsceneFlags.Default, Animation2DPlayMode.Forward, 0.16666666666666666666666666666667f),
				
				new CutsceneCommandGroup (
					new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_MackaOtwarta_1 + index),
					new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.Macka1 + MackiRuchome.MackiDobre[index]),
					new CutsceneCommand(CutsceneCommandType.SetLayerId, WWConsts.Colliders.MackaRuchoma1 + index, 2),
					new CutsceneCommand(CutsceneCommandType.EnableRendererCollidersId, WWConsts.Colliders.MackaRuchoma1 + index, true)
				),

				new EventBlocker(-1, false, 1),

				new NPCMoveCutscene(AdventureItemType.Reksio, 
					new NPCWalkInfo(WWConsts.Objects.ReksioObject, WWConsts.Objects.MainCamera)
				),

				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
				),
		
				new ActorAnimation(AdventureItemType.Reksio, CutsceneFlags.Default, SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.re_wn008,
					ReksioAnimations.Nuda_1
				),
												
				CutsceneHelpers.ReksioSpeechCutscene(SoundSystemEvents.WnetrzeWezaSpeech.WnetrzeWeza.re_wn008)
			),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			),

			new CutsceneCommandGroup (
				new CutsceneCommand(CutsceneCommandType.QuickSave)
			)

		);
	}
	
	/// <summary>
	/// Builds a looping arm clip on demand. CrossFade starts ReceDoGory, and CrossFadeQueued
	/// schedules rece_loop to play after it, so the full raise is followed by a PingPong section
	/// taken from frames 60 to 82 of the same clip.
	/// </summary>
	private void FlyAway()
	{
		// hack: add looping animation here
		
		Reksio rex = ManagerScript.GetAdventureNPC(AdventureItemType.Reksio) as Reksio;

		// The lookup by name keeps AddClip from adding rece_loop a second time when FlyAway runs
		// again.
		if (rex.NPCAnimation.GetClip("rece_loop") == null)
		{
			rex.NPCAnimation.AddClip(rex.NPCAnimation[ReksioAnimations.ReceDoGory].clip, "rece_loop", 60, 82);
			rex.NPCAnimation["rece_loop"].wrapMode = WrapMode.PingPong;
		}
		
		rex.NPCAnimation.CrossFade(ReksioAnimations.ReceDoGory);
		rex.NPCAnimation.CrossFadeQueued("rece_loop");
	}

	#endregion

	#region cheats
	
	/// <summary>
	/// The base update runs first every frame. The cheats run only while
	/// AdventureManager.IsDeveloper is set.
	/// </summary>
	public override void SceneUpdate()
	{
		base.SceneUpdate();

		if (AdventureManager.IsDeveloper) {
			Cheats();
		}
	}
	
	/// <summary>
	/// Each cheat uses GetKeyDown, so it fires once on the frame the key goes down. Keys 1 to 5
	/// each stop the throat game, teleport Reksio into one area and rebuild the camera planes in
	/// the same order the area methods use. Z skips past the Macka puzzle, A restarts the acid, and
	/// 9 restarts throat, acid, rain and burp together.
	/// </summary>
	private void Cheats()
	{
		if (AdventureManager.IsDeveloper) {
			// Builds the state the Macka use cutscenes produce one at a time. The throat game is
			// stopped and Reksio is put at Nodes[4] on Sciezka_SrodekPrawo, the last node of the
			// throat door walk. The six use triggers and Verb_MackiGotowe fire. Every MackaRuchoma
			// animation is played and moved to layer 2, and its collider renderer is enabled.
			if (Input.GetKeyDown (KeyCode.Z)) {
				(ManagerScript.CurrentScene.SceneObjects[WWConsts.Objects.ThroatScript].GetComponent(typeof(ThroatScript)) as ThroatScript).PlayThroatGame = false;

				Reksio rex = ManagerScript.GetAdventureObject<Reksio>(AdventureItemType.Reksio);
				rex.Teleport(WWConsts.Paths.Sciezka_SrodekPrawo, (Nodes[4].transform.position));

				ManagerScript.Trigger(AdventureTrigger.Verb_Macka_Ruchoma_1_Use);
				ManagerScript.Trigger(AdventureTrigger.Verb_Macka_Ruchoma_2_Use);
				ManagerScript.Trigger(AdventureTrigger.Verb_Macka_Ruchoma_3_Use);
				ManagerScript.Trigger(AdventureTrigger.Verb_Macka_Ruchoma_5_Use);
				ManagerScript.Trigger(AdventureTrigger.Verb_Macka_Ruchoma_6_Use);
				ManagerScript.Trigger(AdventureTrigger.Verb_Macka_Ruchoma_8_Use);
				ManagerScript.Trigger(AdventureTrigger.Verb_MackiGotowe);
				
				// The bound includes MackaRuchomaAnn8.
				for (int i = WWConsts.Animations.MackaRuchomaAnn1; i <= WWConsts.Animations.MackaRuchomaAnn8; i++) {
					// Passes the same float argument that every PlayAnimation2DCutScene in this
					// class uses, so the cheat and the cutscenes play the animations alike.
					Animations[i].Play(0.16666666666666666666666666666667f);
					Animations[i].gameObject.layer = 2;
					// The collider keeps the animation's offset: with i = MackaRuchomaAnn1 + 3,
					// the collider is MackaRuchoma1 + 3.
					Colliders[WWConsts.Colliders.MackaRuchoma1 + i - WWConsts.Animations.MackaRuchomaAnn1].renderer.enabled = true;
				}
			}
			
			// Top-area jump. The plane layout matches Gora, and Reksio lands at ReksioEnter1,
			// where the entry walk ends. Unlike Gora, it then sets both vertical camera bounds to
			// 16.
			if (Input.GetKeyDown (KeyCode.Alpha1)) {
				(ManagerScript.GetAdventureItem(AdventureItemType.Wyrostek_Dobry_1) as WazWyrostekDobry1).StopThoratGame();

				// Cam2D stays disabled while its plane transforms and types are swapped. It is
				// enabled again before the planes are zeroed and RecalculateCamera runs; the area
				// methods use the same order.
				ManagerScript.Cam2D.enabled = false;

				ManagerScript.GetAdventureNPC(AdventureItemType.Reksio).Teleport(WWConsts.Paths.Sciezka_Gora, SceneObjects[WWConsts.Objects.ReksioEnter1].transform.position);
				
				ManagerScript.Cam2D.Planes[0].PlaneTransform = SceneObjects[WWConsts.Objects.bkgPlane].transform;
				ManagerScript.Cam2D.Planes[0].PlanyType = MovingPlaneType.Scene;

				ManagerScript.Cam2D.Planes[1].PlaneTransform = SceneObjects[WWConsts.Objects.scenaPlane].transform;
				ManagerScript.Cam2D.Planes[1].PlanyType = MovingPlaneType.FirstPlan;

				ManagerScript.Cam2D.Planes[2].PlaneTransform = SceneObjects[WWConsts.Objects.jelitaPlane].transform;
				ManagerScript.Cam2D.Planes[2].PlanyType = MovingPlaneType.FirstPlan;

				ManagerScript.Cam2D.enabled = true;
				// Only x and y are zeroed. Each plane keeps its z, because the new Vector3 copies
				// it from the current localPosition.
				ManagerScript.Cam2D.Planes[0].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[0].PlaneTransform.localPosition.z);
				ManagerScript.Cam2D.Planes[1].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[1].PlaneTransform.localPosition.z);
				ManagerScript.Cam2D.Planes[2].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[2].PlaneTransform.localPosition.z);
				
				ManagerScript.Cam2D.RecalculateCamera();
				// The bounds are written after RecalculateCamera, so MinCamera.y and MaxCamera.y
				// both end at 16 and leave a zero-height vertical range.
				ManagerScript.Cam2D.MinCamera.y = 16f;
				ManagerScript.Cam2D.MaxCamera.y = 16f;
				
				ManagerScript.Cam2D.SetCameraFollowTarget(SceneObjects[WWConsts.Objects.ReksioObject].transform);
			}
			
			// Middle-right jump: the plane layout matches SrodekPrawo, Reksio is placed at
			// Macka1Take on Sciezka_SrodekPrawo, and the y bounds are set to 16.
			if (Input.GetKeyDown (KeyCode.Alpha2)) {
				(ManagerScript.GetAdventureItem(AdventureItemType.Wyrostek_Dobry_1) as WazWyrostekDobry1).StopThoratGame();

				ManagerScript.Cam2D.enabled = false;

				ManagerScript.GetAdventureNPC(AdventureItemType.Reksio).Teleport(WWConsts.Paths.Sciezka_SrodekPrawo, SceneObjects[WWConsts.Objects.Macka1Take].transform.position);
				
				ManagerScript.Cam2D.Planes[0].PlaneTransform = SceneObjects[WWConsts.Objects.scenaPlane].transform;
				ManagerScript.Cam2D.Planes[0].PlanyType = MovingPlaneType.Scene;

				ManagerScript.Cam2D.Planes[1].PlaneTransform = SceneObjects[WWConsts.Objects.jelitaPlane].transform;
				ManagerScript.Cam2D.Planes[1].PlanyType = MovingPlaneType.FirstPlan;

				ManagerScript.Cam2D.Planes[2].PlaneTransform = SceneObjects[WWConsts.Objects.bkgPlane].transform;
				ManagerScript.Cam2D.Planes[2].PlanyType = MovingPlaneType.Moving;

				ManagerScript.Cam2D.enabled = true;
				ManagerScript.Cam2D.Planes[0].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[0].PlaneTransform.localPosition.z);
				ManagerScript.Cam2D.Planes[1].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[1].PlaneTransform.localPosition.z);
				ManagerScript.Cam2D.Planes[2].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[2].PlaneTransform.localPosition.z);
				
				ManagerScript.Cam2D.RecalculateCamera();
				
				ManagerScript.Cam2D.MinCamera.y = 16f;
				ManagerScript.Cam2D.MaxCamera.y = 16f;

				ManagerScript.Cam2D.SetCameraFollowTarget(SceneObjects[WWConsts.Objects.ReksioObject].transform);
			}

			// Middle-left jump to WatrobaMacka1Place on Sciezka_SrodekLewo with the SrodekLewo
			// plane layout. Unlike walker 1 on load, this does not start the acid; the Komora Kwas
			// button does the same steps and then calls AcidStart.
			if (Input.GetKeyDown (KeyCode.Alpha3)) {
				(ManagerScript.GetAdventureItem(AdventureItemType.Wyrostek_Dobry_1) as WazWyrostekDobry1).StopThoratGame();

				ManagerScript.Cam2D.enabled = false;

				ManagerScript.GetAdventureNPC(AdventureItemType.Reksio).Teleport(WWConsts.Paths.Sciezka_SrodekLewo, SceneObjects[WWConsts.Objects.WatrobaMacka1Place].transform.position);
				
				ManagerScript.Cam2D.Planes[0].PlaneTransform = SceneObjects[WWConsts.Objects.scenaPlane].transform;
				ManagerScript.Cam2D.Planes[0].PlanyType = MovingPlaneType.Scene;

				ManagerScript.Cam2D.Planes[1].PlaneTransform = SceneObjects[WWConsts.Objects.jelitaPlane].transform;
				ManagerScript.Cam2D.Planes[1].PlanyType = MovingPlaneType.FirstPlan;

				ManagerScript.Cam2D.Planes[2].PlaneTransform = SceneObjects[WWConsts.Objects.bkgPlane].transform;
				ManagerScript.Cam2D.Planes[2].PlanyType = MovingPlaneType.Moving;

				ManagerScript.Cam2D.enabled = true;
				ManagerScript.Cam2D.Planes[0].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[0].PlaneTransform.localPosition.z);
				ManagerScript.Cam2D.Planes[1].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[1].PlaneTransform.localPosition.z);
				ManagerScript.Cam2D.Planes[2].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[2].PlaneTransform.localPosition.z);
				
				ManagerScript.Cam2D.RecalculateCamera();
				
				ManagerScript.Cam2D.MinCamera.y = 16f;
				ManagerScript.Cam2D.MaxCamera.y = 16f;

				ManagerScript.Cam2D.SetCameraFollowTarget(SceneObjects[WWConsts.Objects.ReksioObject].transform);
			}
			
			// Lower-left jump to TalerzeUse on Sciezka_DolLewo, with the DolLewo layout and the y
			// bounds set to 16.
			if (Input.GetKeyDown (KeyCode.Alpha4)) {
				(ManagerScript.GetAdventureItem(AdventureItemType.Wyrostek_Dobry_1) as WazWyrostekDobry1).StopThoratGame();

				ManagerScript.Cam2D.enabled = false;

				ManagerScript.GetAdventureNPC(AdventureItemType.Reksio).Teleport(WWConsts.Paths.Sciezka_DolLewo, SceneObjects[WWConsts.Objects.TalerzeUse].transform.position);

				ManagerScript.Cam2D.Planes[0].PlaneTransform = SceneObjects[WWConsts.Objects.jelitaPlane].transform;
				ManagerScript.Cam2D.Planes[0].PlanyType = MovingPlaneType.Scene;

				ManagerScript.Cam2D.Planes[1].PlaneTransform = SceneObjects[WWConsts.Objects.scenaPlane].transform;
				ManagerScript.Cam2D.Planes[1].PlanyType = MovingPlaneType.FirstPlan;

				ManagerScript.Cam2D.Planes[2].PlaneTransform = SceneObjects[WWConsts.Objects.bkgPlane].transform;
				ManagerScript.Cam2D.Planes[2].PlanyType = MovingPlaneType.Moving;

				ManagerScript.Cam2D.enabled = true;
				ManagerScript.Cam2D.Planes[0].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[0].PlaneTransform.localPosition.z);
				ManagerScript.Cam2D.Planes[1].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[1].PlaneTransform.localPosition.z);
				ManagerScript.Cam2D.Planes[2].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[2].PlaneTransform.localPosition.z);
				
				ManagerScript.Cam2D.RecalculateCamera();

				ManagerScript.Cam2D.MinCamera.y = 16f;
				ManagerScript.Cam2D.MaxCamera.y = 16f;
				
				ManagerScript.Cam2D.SetCameraFollowTarget(SceneObjects[WWConsts.Objects.ReksioObject].transform);
			}
			
			// Jump to PudelkoTake on Sciezka_Dol, using the plane layout shared by DolLewo and
			// DolPrawo.
			if (Input.GetKeyDown (KeyCode.Alpha5)) {
				(ManagerScript.GetAdventureItem(AdventureItemType.Wyrostek_Dobry_1) as WazWyrostekDobry1).StopThoratGame();

				ManagerScript.Cam2D.enabled = false;

				ManagerScript.GetAdventureNPC(AdventureItemType.Reksio).Teleport(WWConsts.Paths.Sciezka_Dol, SceneObjects[WWConsts.Objects.PudelkoTake].transform.position);

				ManagerScript.Cam2D.Planes[0].PlaneTransform = SceneObjects[WWConsts.Objects.jelitaPlane].transform;
				ManagerScript.Cam2D.Planes[0].PlanyType = MovingPlaneType.Scene;

				ManagerScript.Cam2D.Planes[1].PlaneTransform = SceneObjects[WWConsts.Objects.scenaPlane].transform;
				ManagerScript.Cam2D.Planes[1].PlanyType = MovingPlaneType.FirstPlan;

				ManagerScript.Cam2D.Planes[2].PlaneTransform = SceneObjects[WWConsts.Objects.bkgPlane].transform;
				ManagerScript.Cam2D.Planes[2].PlanyType = MovingPlaneType.Moving;

				ManagerScript.Cam2D.enabled = true;
				ManagerScript.Cam2D.Planes[0].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[0].PlaneTransform.localPosition.z);
				ManagerScript.Cam2D.Planes[1].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[1].PlaneTransform.localPosition.z);
				ManagerScript.Cam2D.Planes[2].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[2].PlaneTransform.localPosition.z);
				
				ManagerScript.Cam2D.RecalculateCamera();

				ManagerScript.Cam2D.MinCamera.y = 16f;
				ManagerScript.Cam2D.MaxCamera.y = 16f;
				
				ManagerScript.Cam2D.SetCameraFollowTarget(SceneObjects[WWConsts.Objects.ReksioObject].transform);
			}
			
			// Runs the same AcidStart used on load and unlock, without touching the camera or
			// Reksio.
			if (Input.GetKeyDown (KeyCode.A)) {
				AcidStart ();
			}
			
			// Restarts the looping systems at once: PlayThroatGame is set true, AcidScript.Start
			// is called, each DropRainScript found is enabled, and StartBurp starts the throat
			// burp.
			if (Input.GetKeyDown (KeyCode.Alpha9)) {
				(UnityEngine.Object.FindObjectOfType(typeof(ThroatScript)) as ThroatScript).PlayThroatGame = true;				
				(UnityEngine.Object.FindObjectOfType(typeof(AcidScript)) as AcidScript).Start();
				
				DropRainScript[] rains = UnityEngine.Object.FindObjectsOfType(typeof(DropRainScript)) as DropRainScript[];
	
				foreach (DropRainScript rain in rains)
				{
					rain.enabled = true;
				}
				
				(UnityEngine.Object.FindObjectOfType(typeof(ThroatScript)) as ThroatScript).StartBurp();
			}
		}
	}
	
	#endregion
	
	/// <summary>
	/// The base lock runs first, then the walker index picks what to pause. Index 0 stops the
	/// throat burp, cancels pending invokes on ThroatScript and returns the dzyndzle to idle. Index
	/// 1 calls AcidStop. Any other index, including -1, changes nothing beyond the base call.
	/// </summary>
	public override void LockScene()
	{
		base.LockScene();
		
		int index = Array.IndexOf(Walkers, ManagerScript.CurrentWalker);
		
		if (index == 0) {
			ThroatScript throatScript = (UnityEngine.Object.FindObjectOfType(typeof(ThroatScript)) as ThroatScript);
			throatScript.StopBurp();
			// CancelInvoke with no arguments cancels all Invoke and InvokeRepeating calls pending
			// on that MonoBehaviour, not only the burp.
			throatScript.CancelInvoke();
			throatScript.PlayDzyndzleAnimation("idle");
		}
		
		if (index == 1) {
			AcidStop();
		}
	}

	/// <summary>
	/// Mirrors LockScene in reverse order: the scene-specific resume runs first and
	/// base.UnlockScene runs last. Walker 0 resumes through StartBurpAfterLoad rather than
	/// StartBurp, and walker 1 calls AcidStart.
	/// </summary>
	public override void UnlockScene()
	{
		int index = Array.IndexOf(Walkers, ManagerScript.CurrentWalker);
		
		if (index == 0) {
			(UnityEngine.Object.FindObjectOfType(typeof(ThroatScript)) as ThroatScript).StartBurpAfterLoad();
		}
		
		if (index == 1) {
			AcidStart();
		}
		
		base.UnlockScene();
	}

	/// <summary>
	/// Enables each DropRainScript that FindObjectsOfType returns, then calls AcidScript.Start
	/// directly. The WazDrzwiZoladek cutscene invokes it by name, so the name must be kept. It is
	/// also called on load for walker 1, from UnlockScene, by the A cheat and by the Komora Kwas
	/// button.
	/// </summary>
	public void AcidStart()
	{
		AcidScript acidScript = (UnityEngine.Object.FindObjectOfType(typeof(AcidScript)) as AcidScript);
		DropRainScript[] rains = UnityEngine.Object.FindObjectsOfType(typeof(DropRainScript)) as DropRainScript[];
		
		// A null array only skips the loop. acidScript has no such check, so an AcidScript must
		// exist in the scene.
		if (rains != null)
		{
			foreach (DropRainScript rain in rains)
			{
				rain.enabled = true;
			}
		}
		
		acidScript.Start();
	}
	
	/// <summary>
	/// Cancels every pending invoke on AcidScript, then disables each DropRainScript found. The
	/// WazDrzwiJelita cutscene invokes it by name, and LockScene calls it for walker 1.
	/// </summary>
	public void AcidStop()
	{
		AcidScript acidScript = (UnityEngine.Object.FindObjectOfType(typeof(AcidScript)) as AcidScript);
		
		acidScript.CancelInvoke();
		
		DropRainScript[] rains = UnityEngine.Object.FindObjectsOfType(typeof(DropRainScript)) as DropRainScript[];
		
		// The early return still leaves the invokes cancelled, because CancelInvoke has already
		// run.
		if (rains == null) return;
		
		foreach (DropRainScript rain in rains)
		{
			rain.enabled = false;
		}
	}
	
	/// <summary>
	/// Top-area camera: bkgPlane becomes the Scene plane, and scenaPlane and jelitaPlane are both
	/// FirstPlan. Planes are swapped while Cam2D is disabled, then it is re-enabled, each plane's x
	/// and y are zeroed with z kept, RecalculateCamera runs and the camera follows Reksio. No
	/// vertical bounds are set and ForceUpdate is not called.
	/// </summary>
	private void Gora()
	{
		ManagerScript.Cam2D.enabled = false;
		
		ManagerScript.Cam2D.Planes[0].PlaneTransform = SceneObjects[WWConsts.Objects.bkgPlane].transform;
		ManagerScript.Cam2D.Planes[0].PlanyType = MovingPlaneType.Scene;

		ManagerScript.Cam2D.Planes[1].PlaneTransform = SceneObjects[WWConsts.Objects.scenaPlane].transform;
		ManagerScript.Cam2D.Planes[1].PlanyType = MovingPlaneType.FirstPlan;

		ManagerScript.Cam2D.Planes[2].PlaneTransform = SceneObjects[WWConsts.Objects.jelitaPlane].transform;
		ManagerScript.Cam2D.Planes[2].PlanyType = MovingPlaneType.FirstPlan;

		ManagerScript.Cam2D.enabled = true;
		ManagerScript.Cam2D.Planes[0].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[0].PlaneTransform.localPosition.z);
		ManagerScript.Cam2D.Planes[1].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[1].PlaneTransform.localPosition.z);
		ManagerScript.Cam2D.Planes[2].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[2].PlaneTransform.localPosition.z);
		
		ManagerScript.Cam2D.RecalculateCamera();
		
		ManagerScript.Cam2D.SetCameraFollowTarget(SceneObjects[WWConsts.Objects.ReksioObject].transform);
	}
	
	/// <summary>
	/// Middle-right camera: scenaPlane is Scene, jelitaPlane is FirstPlan and bkgPlane is Moving.
	/// Reksio is teleported to Nodes[2] on Sciezka_SrodekPrawo after the camera is re-enabled, the
	/// point where the throat door cutscene's second walk begins; that cutscene calls this method
	/// by name. ForceUpdate runs last.
	/// </summary>
	private void SrodekPrawo()
	{
		ManagerScript.Cam2D.enabled = false;
		
		ManagerScript.Cam2D.Planes[0].PlaneTransform = SceneObjects[WWConsts.Objects.scenaPlane].transform;
		ManagerScript.Cam2D.Planes[0].PlanyType = MovingPlaneType.Scene;

		ManagerScript.Cam2D.Planes[1].PlaneTransform = SceneObjects[WWConsts.Objects.jelitaPlane].transform;
		ManagerScript.Cam2D.Planes[1].PlanyType = MovingPlaneType.FirstPlan;

		ManagerScript.Cam2D.Planes[2].PlaneTransform = SceneObjects[WWConsts.Objects.bkgPlane].transform;
		ManagerScript.Cam2D.Planes[2].PlanyType = MovingPlaneType.Moving;

		ManagerScript.Cam2D.enabled = true;

		ManagerScript.GetAdventureNPC(AdventureItemType.Reksio).Teleport(WWConsts.Paths.Sciezka_SrodekPrawo, (Nodes[2].transform.position));

		ManagerScript.Cam2D.Planes[0].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[0].PlaneTransform.localPosition.z);
		ManagerScript.Cam2D.Planes[1].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[1].PlaneTransform.localPosition.z);
		ManagerScript.Cam2D.Planes[2].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[2].PlaneTransform.localPosition.z);
		
		ManagerScript.Cam2D.RecalculateCamera();
		
		ManagerScript.Cam2D.SetCameraFollowTarget(SceneObjects[WWConsts.Objects.ReksioObject].transform);
		ManagerScript.Cam2D.ForceUpdate();
	}
	
	/// <summary>
	/// Same plane layout and ForceUpdate as SrodekPrawo but without the teleport, so a loaded
	/// Reksio keeps his saved position.
	/// </summary>
	private void SrodekPrawoLoad()
	{
		ManagerScript.Cam2D.enabled = false;
		
		ManagerScript.Cam2D.Planes[0].PlaneTransform = SceneObjects[WWConsts.Objects.scenaPlane].transform;
		ManagerScript.Cam2D.Planes[0].PlanyType = MovingPlaneType.Scene;

		ManagerScript.Cam2D.Planes[1].PlaneTransform = SceneObjects[WWConsts.Objects.jelitaPlane].transform;
		ManagerScript.Cam2D.Planes[1].PlanyType = MovingPlaneType.FirstPlan;

		ManagerScript.Cam2D.Planes[2].PlaneTransform = SceneObjects[WWConsts.Objects.bkgPlane].transform;
		ManagerScript.Cam2D.Planes[2].PlanyType = MovingPlaneType.Moving;

		ManagerScript.Cam2D.enabled = true;
		ManagerScript.Cam2D.Planes[0].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[0].PlaneTransform.localPosition.z);
		ManagerScript.Cam2D.Planes[1].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[1].PlaneTransform.localPosition.z);
		ManagerScript.Cam2D.Planes[2].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[2].PlaneTransform.localPosition.z);
		
		ManagerScript.Cam2D.RecalculateCamera();
		
		ManagerScript.Cam2D.SetCameraFollowTarget(SceneObjects[WWConsts.Objects.ReksioObject].transform);
		ManagerScript.Cam2D.ForceUpdate();
	}
	
	/// <summary>
	/// Same plane layout as SrodekPrawo, with neither the teleport nor ForceUpdate.
	/// </summary>
	private void SrodekLewo()
	{
		ManagerScript.Cam2D.enabled = false;
		
		ManagerScript.Cam2D.Planes[0].PlaneTransform = SceneObjects[WWConsts.Objects.scenaPlane].transform;
		ManagerScript.Cam2D.Planes[0].PlanyType = MovingPlaneType.Scene;

		ManagerScript.Cam2D.Planes[1].PlaneTransform = SceneObjects[WWConsts.Objects.jelitaPlane].transform;
		ManagerScript.Cam2D.Planes[1].PlanyType = MovingPlaneType.FirstPlan;

		ManagerScript.Cam2D.Planes[2].PlaneTransform = SceneObjects[WWConsts.Objects.bkgPlane].transform;
		ManagerScript.Cam2D.Planes[2].PlanyType = MovingPlaneType.Moving;

		ManagerScript.Cam2D.enabled = true;
		ManagerScript.Cam2D.Planes[0].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[0].PlaneTransform.localPosition.z);
		ManagerScript.Cam2D.Planes[1].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[1].PlaneTransform.localPosition.z);
		ManagerScript.Cam2D.Planes[2].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[2].PlaneTransform.localPosition.z);
		
		ManagerScript.Cam2D.RecalculateCamera();
		
		ManagerScript.Cam2D.SetCameraFollowTarget(SceneObjects[WWConsts.Objects.ReksioObject].transform);
	}
	
	/// <summary>
	/// Lower camera: jelitaPlane becomes Scene, scenaPlane FirstPlan and bkgPlane Moving. The
	/// WazDrzwiJelita cutscene invokes it by name just after teleporting Reksio onto
	/// Sciezka_DolLewo.
	/// </summary>
	private void DolLewo()
	{
		ManagerScript.Cam2D.enabled = false;
		
		ManagerScript.Cam2D.Planes[0].PlaneTransform = SceneObjects[WWConsts.Objects.jelitaPlane].transform;
		ManagerScript.Cam2D.Planes[0].PlanyType = MovingPlaneType.Scene;

		ManagerScript.Cam2D.Planes[1].PlaneTransform = SceneObjects[WWConsts.Objects.scenaPlane].transform;
		ManagerScript.Cam2D.Planes[1].PlanyType = MovingPlaneType.FirstPlan;

		ManagerScript.Cam2D.Planes[2].PlaneTransform = SceneObjects[WWConsts.Objects.bkgPlane].transform;
		ManagerScript.Cam2D.Planes[2].PlanyType = MovingPlaneType.Moving;

		ManagerScript.Cam2D.enabled = true;
		ManagerScript.Cam2D.Planes[0].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[0].PlaneTransform.localPosition.z);
		ManagerScript.Cam2D.Planes[1].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[1].PlaneTransform.localPosition.z);
		ManagerScript.Cam2D.Planes[2].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[2].PlaneTransform.localPosition.z);
		
		ManagerScript.Cam2D.RecalculateCamera();

		ManagerScript.Cam2D.SetCameraFollowTarget(SceneObjects[WWConsts.Objects.ReksioObject].transform);
	}

	/// <summary>
	/// Same plane layout as DolLewo, then both vertical camera bounds are set to 16 after
	/// RecalculateCamera.
	/// </summary>
	private void DolPrawo()
	{
		ManagerScript.Cam2D.enabled = false;
		
		ManagerScript.Cam2D.Planes[0].PlaneTransform = SceneObjects[WWConsts.Objects.jelitaPlane].transform;
		ManagerScript.Cam2D.Planes[0].PlanyType = MovingPlaneType.Scene;

		ManagerScript.Cam2D.Planes[1].PlaneTransform = SceneObjects[WWConsts.Objects.scenaPlane].transform;
		ManagerScript.Cam2D.Planes[1].PlanyType = MovingPlaneType.FirstPlan;

		ManagerScript.Cam2D.Planes[2].PlaneTransform = SceneObjects[WWConsts.Objects.bkgPlane].transform;
		ManagerScript.Cam2D.Planes[2].PlanyType = MovingPlaneType.Moving;

		ManagerScript.Cam2D.enabled = true;
		ManagerScript.Cam2D.Planes[0].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[0].PlaneTransform.localPosition.z);
		ManagerScript.Cam2D.Planes[1].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[1].PlaneTransform.localPosition.z);
		ManagerScript.Cam2D.Planes[2].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[2].PlaneTransform.localPosition.z);
		
		ManagerScript.Cam2D.RecalculateCamera();
		ManagerScript.Cam2D.MinCamera.y = 16f;
		ManagerScript.Cam2D.MaxCamera.y = 16f;

		ManagerScript.Cam2D.SetCameraFollowTarget(SceneObjects[WWConsts.Objects.ReksioObject].transform);
	}
	
	/// <summary>
	/// Starts the coroutine by its name. Each call starts another run, and overlapping runs each
	/// flip isIdle again.
	/// </summary>
	private void ToggleDzyndzleNow()
	{
		StartCoroutine("ToggleDzyndzle");
	}

	/// <summary>
	/// Each run flips isIdle, sets the emitter for the new mode, then steps through the dzyndzle
	/// objects from Dzyndzle_End down to Dzyndzle_Start, moving each between idle and breath. With
	/// ten objects, the first switches at once, the tenth after 9 × 0.07 = 0.63 seconds, and the
	/// run ends at 0.7 seconds, after the last wait.
	/// </summary>
	IEnumerator ToggleDzyndzle() {
		isIdle = !isIdle;
		// Idle mode turns the emitter off. Breath mode sets emission to 10–15 and an upward local
		// velocity of 40 before enabling the emitter, so the settings are in place when emission
		// starts.
		if(isIdle) {
			emmiter.enabled = false;
		}
		else {
			emmiter.minEmission = 10;
			emmiter.maxEmission = 15;
            emmiter.localVelocity = new Vector3(0, 40, 0);
			emmiter.enabled = true;
		}
		for(int i = WWConsts.Objects.Dzyndzle_End; i >= WWConsts.Objects.Dzyndzle_Start; --i) {
			Transform tr = SceneObjects[i].transform;
			// breath sits on layer 1, above idle on layer -1, so while breath has weight it takes
			// priority. Blend with no weight fades a state toward full weight and Blend with 0
			// fades it out, so each object cross-blends rather than snapping.
			tr.animation["idle"].layer = -1;
			tr.animation["breath"].layer = 1;
			if(isIdle) {
				tr.animation.Blend("idle");
				tr.animation.Blend("breath", 0);
			}
			else {
				tr.animation.Blend("idle", 0);
				tr.animation.Blend("breath");
			}
			
			// The wait follows each object, so the change ripples from the end index to the start
			// index.
			yield return new WaitForSeconds(0.07f);
			
		}
	} 
	
	/// <summary>
	/// The four instrument cutscenes, Werbel, Trabka, Tuba and Talerz, differ only in their walk
	/// target and trigger. Reksio walks to WerbelUse and plays UseUp, Verb_Werbel fires, and a
	/// TimeBlocker waits 0.001 seconds less than DrumTime. Four groups guarded by Instrument_0 to
	/// Instrument_3 on Instrumenty with AbortOnTrue each stop and rewind one instrument. An
	/// Instrument_All group with AbortOnFalse waits another DrumTime, then stops and rewinds all
	/// four before a QuickSave.
	/// </summary>
	public RootCutscene CreateWerbelCutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_DolLewo,
			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.WerbelUse, 1)
			),
			new ActorAnimation(CutsceneFlags.Blocker,
				new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseUp)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Werbel)
			),
			new TimeBlocker(WWConsts.Timings.DrumTime - 0.001f),
			new ConditionalGroupCutscene (
				-1,
				CutsceneFlags.Default, AdventureItemType.Instrumenty, InvokeObjectType.AdventureObject,
				AbortConditionMode.AbortOnTrue, "Instrument_0",
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.WerbelAnim]),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.WerbelAnim, 0)
				)
			),
			new ConditionalGroupCutscene (
				-1,
				CutsceneFlags.Default, AdventureItemType.Instrumenty, InvokeObjectType.AdventureObject,
				AbortConditionMode.AbortOnTrue, "Instrument_1",
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.TubaAnim]),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.TubaAnim, 0)
				)
			),
			new ConditionalGroupCutscene (
				-1,
				CutsceneFlags.Default, AdventureItemType.Instrumenty, InvokeObjectType.AdventureObject,
				AbortConditionMode.AbortOnTrue, "Instrument_2",
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.TalerzeAnim]),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.TalerzeAnim, 0)
				)
			),
			new ConditionalGroupCutscene (
				-1,
				CutsceneFlags.Default, AdventureItemType.Instrumenty, InvokeObjectType.AdventureObject,
				AbortConditionMode.AbortOnTrue, "Instrument_3",
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.TrabkaAnim]),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.TrabkaAnim, 0)
				)
			),
			new ConditionalGroupCutscene (
				-1,
				CutsceneFlags.Default, AdventureItemType.Instrumenty, InvokeObjectType.AdventureObject,
				AbortConditionMode.AbortOnFalse, "Instrument_All",
				new TimeBlocker(WWConsts.Timings.DrumTime),
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.WerbelAnim]),
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.TrabkaAnim]),
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.TubaAnim]),
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.TalerzeAnim]),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.WerbelAnim, 0),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.TrabkaAnim, 0),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.TubaAnim, 0),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.TalerzeAnim, 0)
				)
			),
			new CutsceneCommandGroup (
				new CutsceneCommand(CutsceneCommandType.QuickSave)
			)
		);
	}
	
	/// <summary>
	/// Same steps as Werbel, with the walk to TrabkaUse and Verb_Trabka. The condition groups must
	/// stay identical across all four instrument factories.
	/// </summary>
	public RootCutscene CreateTrabkaCutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_DolLewo,
			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.TrabkaUse, 1)
			),
			new ActorAnimation(CutsceneFlags.Blocker,
				new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseUp)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Trabka)
			),
			new TimeBlocker(WWConsts.Timings.DrumTime - 0.001f),
			new ConditionalGroupCutscene (
				-1,
				CutsceneFlags.Default, AdventureItemType.Instrumenty, InvokeObjectType.AdventureObject,
				AbortConditionMode.AbortOnTrue, "Instrument_0",
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.WerbelAnim]),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.WerbelAnim, 0)
				)
			),
			new ConditionalGroupCutscene (
				-1,
				CutsceneFlags.Default, AdventureItemType.Instrumenty, InvokeObjectType.AdventureObject,
				AbortConditionMode.AbortOnTrue, "Instrument_1",
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.TubaAnim]),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.TubaAnim, 0)
				)
			),
			new ConditionalGroupCutscene (
				-1,
				CutsceneFlags.Default, AdventureItemType.Instrumenty, InvokeObjectType.AdventureObject,
				AbortConditionMode.AbortOnTrue, "Instrument_2",
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.TalerzeAnim]),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.TalerzeAnim, 0)
				)
			),
			new ConditionalGroupCutscene (
				-1,
				CutsceneFlags.Default, AdventureItemType.Instrumenty, InvokeObjectType.AdventureObject,
				AbortConditionMode.AbortOnTrue, "Instrument_3",
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.TrabkaAnim]),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.TrabkaAnim, 0)
				)
			),
			new ConditionalGroupCutscene (
				-1,
				CutsceneFlags.Default, AdventureItemType.Instrumenty, InvokeObjectType.AdventureObject,
				AbortConditionMode.AbortOnFalse, "Instrument_All",
				new TimeBlocker(WWConsts.Timings.DrumTime),
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.WerbelAnim]),
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.TrabkaAnim]),
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.TubaAnim]),
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.TalerzeAnim]),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.WerbelAnim, 0),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.TrabkaAnim, 0),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.TubaAnim, 0),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.TalerzeAnim, 0)
				)
			),
			new CutsceneCommandGroup (
				new CutsceneCommand(CutsceneCommandType.QuickSave)
			)
		);
	}
	
	/// <summary>
	/// Same steps with TubaUse and Verb_Tuba. The guards map Instrument_0 to WerbelAnim,
	/// Instrument_1 to TubaAnim, Instrument_2 to TalerzeAnim and Instrument_3 to TrabkaAnim.
	/// </summary>
	public RootCutscene CreateTubaCutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_DolLewo,
			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.TubaUse, 1)
			),
			new ActorAnimation(CutsceneFlags.Blocker,
				new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseUp)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Tuba)
			),
			new TimeBlocker(WWConsts.Timings.DrumTime - 0.001f),
			new ConditionalGroupCutscene (
				-1,
				CutsceneFlags.Default, AdventureItemType.Instrumenty, InvokeObjectType.AdventureObject,
				AbortConditionMode.AbortOnTrue, "Instrument_0",
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.WerbelAnim]),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.WerbelAnim, 0)
				)
			),
			new ConditionalGroupCutscene (
				-1,
				CutsceneFlags.Default, AdventureItemType.Instrumenty, InvokeObjectType.AdventureObject,
				AbortConditionMode.AbortOnTrue, "Instrument_1",
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.TubaAnim]),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.TubaAnim, 0)
				)
			),
			new ConditionalGroupCutscene (
				-1,
				CutsceneFlags.Default, AdventureItemType.Instrumenty, InvokeObjectType.AdventureObject,
				AbortConditionMode.AbortOnTrue, "Instrument_2",
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.TalerzeAnim]),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.TalerzeAnim, 0)
				)
			),
			new ConditionalGroupCutscene (
				-1,
				CutsceneFlags.Default, AdventureItemType.Instrumenty, InvokeObjectType.AdventureObject,
				AbortConditionMode.AbortOnTrue, "Instrument_3",
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.TrabkaAnim]),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.TrabkaAnim, 0)
				)
			),
			new ConditionalGroupCutscene (
				-1,
				CutsceneFlags.Default, AdventureItemType.Instrumenty, InvokeObjectType.AdventureObject,
				AbortConditionMode.AbortOnFalse, "Instrument_All",
				new TimeBlocker(WWConsts.Timings.DrumTime),
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.WerbelAnim]),
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.TrabkaAnim]),
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.TubaAnim]),
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.TalerzeAnim]),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.WerbelAnim, 0),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.TrabkaAnim, 0),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.TubaAnim, 0),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.TalerzeAnim, 0)
				)
			),
			new CutsceneCommandGroup (
				new CutsceneCommand(CutsceneCommandType.QuickSave)
			)
		);
	}
	
	/// <summary>
	/// Same steps with TalerzeUse and Verb_Talerz. The first wait is DrumTime minus 0.001, so if
	/// DrumTime were 2 seconds, the guarded groups would start at 1.999 seconds, just before a full
	/// DrumTime has passed.
	/// </summary>
	public RootCutscene CreateTalerzCutscene(int id)
	{
		return new RootCutscene(id, WWConsts.Paths.Sciezka_DolLewo,
			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.TalerzeUse, 1)
			),
			new ActorAnimation(CutsceneFlags.Blocker,
				new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.UseUp)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_Talerz)
			),
			new TimeBlocker(WWConsts.Timings.DrumTime - 0.001f),
			new ConditionalGroupCutscene (
				-1,
				CutsceneFlags.Default, AdventureItemType.Instrumenty, InvokeObjectType.AdventureObject,
				AbortConditionMode.AbortOnTrue, "Instrument_0",
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.WerbelAnim]),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.WerbelAnim, 0)
				)
			),
			new ConditionalGroupCutscene (
				-1,
				CutsceneFlags.Default, AdventureItemType.Instrumenty, InvokeObjectType.AdventureObject,
				AbortConditionMode.AbortOnTrue, "Instrument_1",
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.TubaAnim]),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.TubaAnim, 0)
				)
			),
			new ConditionalGroupCutscene (
				-1,
				CutsceneFlags.Default, AdventureItemType.Instrumenty, InvokeObjectType.AdventureObject,
				AbortConditionMode.AbortOnTrue, "Instrument_2",
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.TalerzeAnim]),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.TalerzeAnim, 0)
				)
			),
			new ConditionalGroupCutscene (
				-1,
				CutsceneFlags.Default, AdventureItemType.Instrumenty, InvokeObjectType.AdventureObject,
				AbortConditionMode.AbortOnTrue, "Instrument_3",
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.TrabkaAnim]),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.TrabkaAnim, 0)
				)
			),
			new ConditionalGroupCutscene (
				-1,
				CutsceneFlags.Default, AdventureItemType.Instrumenty, InvokeObjectType.AdventureObject,
				AbortConditionMode.AbortOnFalse, "Instrument_All",
				new TimeBlocker(WWConsts.Timings.DrumTime),
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.WerbelAnim]),
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.TrabkaAnim]),
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.TubaAnim]),
					new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WWConsts.Animations.TalerzeAnim]),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.WerbelAnim, 0),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.TrabkaAnim, 0),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.TubaAnim, 0),
					new CutsceneCommand(CutsceneCommandType.SetFrame, WWConsts.Animations.TalerzeAnim, 0)
				)
			),
			new CutsceneCommandGroup (
				new CutsceneCommand(CutsceneCommandType.QuickSave)
			)
		);
	}
	
	/// <summary>
	/// Registered under ZapadniaSukces and built with the overload that takes no path. Reksio faces
	/// MainCamera from his own position and plays Happy as a blocking animation, then
	/// Verb_SkurczeOtwarte fires and a QuickSave follows.
	/// </summary>
	public RootCutscene CreateDolSukcesCutscene(int id)
	{
		return new RootCutscene(id,
			new NPCMoveCutscene(AdventureItemType.Reksio, 
				new NPCWalkInfo(WWConsts.Objects.ReksioObject, WWConsts.Objects.MainCamera)
			),
			new ActorAnimation(CutsceneFlags.Blocker,
				new AnimationClipInfo(AdventureItemType.Reksio, ReksioAnimations.Happy)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_SkurczeOtwarte)
			),
			new CutsceneCommandGroup (
				new CutsceneCommand(CutsceneCommandType.QuickSave)
			)
		);
	}
	
	/// <summary>
	/// Adds a row to the base cheat GUI; BeginHorizontal and EndHorizontal must stay paired around
	/// both buttons. The episode button fires StartEpisode4, sets CurrentEpisode to Episode4 and
	/// calls SetLocation with this scene's own location. Komora Kwas repeats the Alpha3 cheat and
	/// then starts the acid.
	/// </summary>
	public override void OnCheatsGUI ()
	{
		base.OnCheatsGUI ();
		
		GUILayout.BeginHorizontal();
		GUILayout.Label ("Current: " + ManagerScript.CurrentEpisode.ToString());
		// GUILayout.Button returns true only on the frame the button is clicked, so each block
		// runs once per click.
		if (GUILayout.Button ("Trigger Episode 4 ( Zaginiony Lad)")) {
			ManagerScript.Trigger (AdventureTrigger.StartEpisode4);
			ManagerScript.CurrentEpisode = Episode.Episode4;
			ManagerScript.SetLocation (SceneLocation);
		}
		
		if (GUILayout.Button ("Komora Kwas")) {
			(ManagerScript.GetAdventureItem(AdventureItemType.Wyrostek_Dobry_1) as WazWyrostekDobry1).StopThoratGame();

			ManagerScript.Cam2D.enabled = false;

			ManagerScript.GetAdventureNPC(AdventureItemType.Reksio).Teleport(WWConsts.Paths.Sciezka_SrodekLewo, SceneObjects[WWConsts.Objects.WatrobaMacka1Place].transform.position);
			
			ManagerScript.Cam2D.Planes[0].PlaneTransform = SceneObjects[WWConsts.Objects.scenaPlane].transform;
			ManagerScript.Cam2D.Planes[0].PlanyType = MovingPlaneType.Scene;

			ManagerScript.Cam2D.Planes[1].PlaneTransform = SceneObjects[WWConsts.Objects.jelitaPlane].transform;
			ManagerScript.Cam2D.Planes[1].PlanyType = MovingPlaneType.FirstPlan;

			ManagerScript.Cam2D.Planes[2].PlaneTransform = SceneObjects[WWConsts.Objects.bkgPlane].transform;
			ManagerScript.Cam2D.Planes[2].PlanyType = MovingPlaneType.Moving;

			ManagerScript.Cam2D.enabled = true;
			ManagerScript.Cam2D.Planes[0].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[0].PlaneTransform.localPosition.z);
			ManagerScript.Cam2D.Planes[1].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[1].PlaneTransform.localPosition.z);
			ManagerScript.Cam2D.Planes[2].PlaneTransform.localPosition = new Vector3(0, 0, ManagerScript.Cam2D.Planes[2].PlaneTransform.localPosition.z);
			
			ManagerScript.Cam2D.RecalculateCamera();
			
			ManagerScript.Cam2D.MinCamera.y = 16f;
			ManagerScript.Cam2D.MaxCamera.y = 16f;

			ManagerScript.Cam2D.SetCameraFollowTarget(SceneObjects[WWConsts.Objects.ReksioObject].transform);
			
			AcidStart();
		}
		GUILayout.EndHorizontal();
	}
}

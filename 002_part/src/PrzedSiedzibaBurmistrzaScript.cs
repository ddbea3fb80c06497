/*
 * Builds and runs the cutscenes for the Location.PrzedSiedzibaBurmistrza scene, and adds developer
 * cheats to it. Reset looks up the scene's walker, objects and collider by hierarchy path and
 * stores them in the base-class arrays. StartScene registers one cutscene list for Episode5 and
 * another for every other episode, always adds the fifteen hint cutscenes, and then either
 * finalizes a loaded game or picks one entry cutscene. That pick depends on the episode, the items
 * held, the triggers already set and the previous location. Each Create method builds and returns
 * a RootCutscene tree without playing it; those called from StartScene run there, so node lists,
 * transforms and teleport targets are read at that moment and not when a cutscene plays. Many
 * trees end by setting triggers that StartScene tests on the next entry, and SceneUpdate and
 * OnCheatsGUI add a key cheat and episode-specific buttons.
 */
using System;
using System.Collections;

using UnityEngine;

/// <summary>
/// Lists the component in Unity's Add Component menu under this slash-separated path. It only
/// affects how the component is found in the editor, not how the scene runs.
/// </summary>
[AddComponentMenu("Adventure/PrzedSiedzibaBurmistrza/PrzedSiedzibaBurmistrzaScript")]
public class PrzedSiedzibaBurmistrzaScript : BaseAdventureScene
{
	/// <summary>
	/// Unity calls Reset in the editor when the component is first added or is reset from the
	/// inspector, so these lookups fill the arrays at edit time rather than during play.
	/// GameObject.Find returns only active objects, and a path starting with '/' is matched from
	/// the hierarchy root. When a path finds nothing, Find returns null, and the chained
	/// GetComponent calls below then throw a NullReferenceException instead of leaving an empty
	/// slot.
	/// </summary>
	private void Reset()
	{
		// SceneLocation is assigned first, so it already holds this scene's location while
		// DefaultReset runs, and the cheat buttons later pass the same value back to SetLocation.
		SceneLocation = Location.PrzedSiedzibaBurmistrza;
		// The arrays assigned after this call replace whatever DefaultReset may have put into
		// Walkers, AdventureItems, SceneObjects and Colliders, so the order of these two blocks
		// matters if DefaultReset fills any of them.
		DefaultReset();
		
		// Walkers holds exactly one NodeWalker. It is taken from the navpoints child of
		// siedziba_burmistrza_dol, and the `as` cast leaves the slot typed as NodeWalker.
		Walkers = new NodeWalker[1];
		Walkers[0] = GameObject.Find("/swiat3D/siedziba_burmistrza_dol/navpoints").GetComponent(typeof(NodeWalker)) as NodeWalker;
		// Declares four item types for this scene: Kretes, Srubokret, FernandoPSB and SrubkaPSB.
		// Other item types that the cutscenes drive, such as LucindaPSB, Straznik1PSB and Kopacz2,
		// are not in this list.
		AdventureItems = new AdventureItemType[]
		{
			AdventureItemType.Kretes,
			AdventureItemType.Srubokret,
			AdventureItemType.FernandoPSB,
			AdventureItemType.SrubkaPSB
		};
		
		// SceneObjects is sized for the six entries filled below. Each entry is stored at the
		// index its PSBConsts.Objects constant gives, so the assignment order does not matter.
		// Every index used in these six lines must be below 6, or the assignment throws
		// IndexOutOfRangeException.
		SceneObjects = new GameObject[6];
		// KretesObject is the index that later builders pass as the look target when another actor
		// turns toward Kretes, and as the zoom target at the end of every hint.
		SceneObjects[PSBConsts.Objects.KretesObject]     = GameObject.Find("/swiat3D/kretes");
		SceneObjects[PSBConsts.Objects.FernandoObject]   = GameObject.Find("/swiat3D/fernando");
		// FernandoTalk is its own object, the spot Kretes walks to before FernandoPSB talks. It is
		// distinct from the FernandoObject look target used with it.
		SceneObjects[PSBConsts.Objects.FernandoTalk] = GameObject.Find("/swiat3D/adventure/fernando_talk");
		// The MainCamera entry is the GameObject of Cam2D rather than a hierarchy lookup. Several
		// Kretes walks use this index as their look target.
		SceneObjects[PSBConsts.Objects.MainCamera]     = Cam2D.gameObject;
		// SrubkaTake is the spot that both the Srubka use and the Srubka take cutscenes walk
		// Kretes to. The Srubka entry on the next line is their look target.
		SceneObjects[PSBConsts.Objects.SrubkaTake] = GameObject.Find("/swiat3D/adventure/srubka_take");
		// The same /swiat2D/elementy/srubka object is looked up again below for its
		// ObserverCollider component. This GameObject slot and that collider slot therefore refer
		// to one scene object, and hint9 zooms onto this entry.
		SceneObjects[PSBConsts.Objects.Srubka] = GameObject.Find("/swiat2D/elementy/srubka");
		
		// Colliders has a single slot, filled at the PSBConsts.Colliders.Srubka index.
		Colliders = new ObserverCollider[1];
		// GetComponent(typeof(ObserverCollider)) is cast with `as`, so an object without that
		// component gives a null slot rather than an exception, provided the Find itself
		// succeeded.
		Colliders[PSBConsts.Colliders.Srubka]                   = GameObject.Find("/swiat2D/elementy/srubka").GetComponent(typeof(ObserverCollider)) as ObserverCollider;
	
		// Logs BitConverter.IsLittleEndian to the Unity console each time Reset runs. Nothing in
		// this class reads that value afterwards.
		Debug.Log("Is little endian: " + BitConverter.IsLittleEndian);
	}
	
	/// <summary>
	/// The order here matters. The base start runs first, the cutscene lists are registered next,
	/// and only then is an entry cutscene chosen with PlayCutsceneOnce, so every id picked below
	/// has already been added. Each id a branch can pick is in the list registered for the same
	/// episode. Episode5 registers epizod3_enter_normal and epizod5_SB_Enter, and every other
	/// episode registers the Episode2 entries and the Episode3 entries together.
	/// </summary>
	public override void StartScene()
	{
		// base.StartScene runs before anything here touches CutsceneScript, SubtitlesManager or
		// ManagerScript.
		base.StartScene();

		// Passes null to LoadSubtitlesFromSound before any cutscene is registered or played.
		SubtitlesManager.Instance.LoadSubtitlesFromSound(null);
		
		// Episode5 gets its own list. None of the Episode2 or Episode3 builders in the else branch
		// are called then, so their ids are not added from this scene in Episode5.
		if (ManagerScript.CurrentEpisode == Episode.Episode5)
		{
			// The two Obwieszczenie builders take 1 to 5 and turn each into an offset from
			// epizod5_obwieszczeniePSB_talk_1 or _talk_2, so these ten calls register five
			// consecutive ids of each kind. epizod3_enter_normal is registered here as well,
			// because the Episode5 branch below falls back to it whenever the previous location is
			// not SiedzibaBurmistrza.
			CutsceneScript.AddCutscenes(new RootCutscene[]
			{		
				CreateEpizod5StatulaTalk1Cutscene(PSBConsts.Cutscenes.epizod5_statula_talk_1),
				CreateEpizod5TunelTalk1Cutscene(PSBConsts.Cutscenes.epizod5_tunel_talk_1),
				
				CreateEpizod5ObwieszczeniePSBTalk1Cutscene(1),
				CreateEpizod5ObwieszczeniePSBTalk1Cutscene(2),
				CreateEpizod5ObwieszczeniePSBTalk1Cutscene(3),
				CreateEpizod5ObwieszczeniePSBTalk1Cutscene(4),
				CreateEpizod5ObwieszczeniePSBTalk1Cutscene(5),
				
				CreateEpizod5ObwieszczeniePSBTalk2Cutscene(1),
				CreateEpizod5ObwieszczeniePSBTalk2Cutscene(2),
				CreateEpizod5ObwieszczeniePSBTalk2Cutscene(3),
				CreateEpizod5ObwieszczeniePSBTalk2Cutscene(4),
				CreateEpizod5ObwieszczeniePSBTalk2Cutscene(5),
				
				CreateEpizod3KretesEnter(PSBConsts.Cutscenes.epizod3_enter_normal),
				CreateEpizod5SBEnter(PSBConsts.Cutscenes.epizod5_SB_Enter),
				CreateEpizod5SBExit(PSBConsts.Cutscenes.epizod5_SB_Exit),
			});
		}
		else
		{
    		// Every episode other than Episode5 registers this combined list, Episode2 and
    		// Episode3 included, so both episodes' dialogue ids exist whichever of the two is
    		// current. The builders run in list order, and each one reads Nodes and SceneObjects
    		// at this moment.
    		CutsceneScript.AddCutscenes(new RootCutscene[]
    		{
				// EPIZOD2
				CreateEpizod2KretesTalk1Cutscene(PSBConsts.Cutscenes.epizod2_kretes_talk_1),
				
				CreateEpizod2DrzwiTalk1Cutscene(PSBConsts.Cutscenes.epizod2_drzwi_talk_1),
				CreateEpizod2Straznik1Talk1Cutscene(PSBConsts.Cutscenes.epizod2_straznik1_talk_1),
				CreateEpizod2Straznik1Talk2Cutscene(PSBConsts.Cutscenes.epizod2_straznik1_talk_2),
				CreateEpizod2Straznik1Talk3Cutscene(PSBConsts.Cutscenes.epizod2_straznik1_talk_3),
				CreateEpizod2Straznik1UseItem1Cutscene(PSBConsts.Cutscenes.epizod2_straznik1_useItem_1),
				CreateEpizod2Straznik1UseGlejt1Cutscene(PSBConsts.Cutscenes.epizod2_straznik1_useGlejt_1),
				
				CreateEpizod2LucindaTalk1Cutscene(PSBConsts.Cutscenes.epizod2_lucinda_talk_1),
				CreateEpizod2LucindaTalk2Cutscene(PSBConsts.Cutscenes.epizod2_lucinda_talk_2),
				CreateEpizod2LucindaTalk3Cutscene(PSBConsts.Cutscenes.epizod2_lucinda_talk_3),
				CreateEpizod2LucindaTalk4Cutscene(PSBConsts.Cutscenes.epizod2_lucinda_talk_4),
				CreateEpizod2LucindaTalk5Cutscene(PSBConsts.Cutscenes.epizod2_lucinda_talk_5),
				
				CreateEpizod2FernandoTalk1Cutscene(PSBConsts.Cutscenes.epizod2_fernando_talk_1),
				CreateEpizod2FernandoTalk2Cutscene(PSBConsts.Cutscenes.epizod2_fernando_talk_2),
				CreateEpizod2FernandoTalk3Cutscene(PSBConsts.Cutscenes.epizod2_fernando_talk_3),
				CreateEpizod2FernandoTalk4Cutscene(PSBConsts.Cutscenes.epizod2_fernando_talk_4),
				CreateEpizod2FernandoTalk5Cutscene(PSBConsts.Cutscenes.epizod2_fernando_talk_5),
				CreateEpizod2FernandoTalk8Cutscene(PSBConsts.Cutscenes.epizod2_fernando_talk_8),
				CreateEpizod2FernandoUseLegitymacja1Cutscene(PSBConsts.Cutscenes.epizod2_fernando_useLegitymacja_1),
				CreateEpizod2FernandoUseItem1Cutscene(PSBConsts.Cutscenes.epizod2_fernando_useItem_1),
				CreateEpizod2FernandoUsePlakat1Cutscene(PSBConsts.Cutscenes.epizod2_fernando_usePlakat_1),
				CreateEpizod2FernandoTalk6PlakatFinishedCutscene(PSBConsts.Cutscenes.epizod2_fernando_talk_6_plakatFinished),
				CreateEpizod2FernandoTalk7GlejtFinishedCutscene(PSBConsts.Cutscenes.epizod2_fernando_talk_7_glejtFinished),
				
				CreateEpizod2Kopacz2Talk1Cutscene(PSBConsts.Cutscenes.epizod2_kopacz2_talk_1),
				CreateEpizod2Kopacz2Talk2Cutscene(PSBConsts.Cutscenes.epizod2_kopacz2_talk_2),
				
				CreateEpizod2SyrenaTalk1Cutscene(PSBConsts.Cutscenes.epizod2_syrena_talk_1),
				CreateEpizod2SyrenaUseSrubokret1Cutscene(PSBConsts.Cutscenes.epizod2_syrena_useSrubokret_1),
				
				CreateEpizod2KrzyzTalk1Cutscene(PSBConsts.Cutscenes.epizod2_krzyz_talk_1),
				
				CreateEpizod2ZnakTalk1Cutscene(PSBConsts.Cutscenes.epizod2_znak_talk_1),
				
				CreateEpizod2SrubkaUseCutscene(PSBConsts.Cutscenes.epizod2_srubka_use), //[Pomnik]
				CreateEpizod2SrubkaTakeCutscene(PSBConsts.Cutscenes.epizod2_srubka_take), //[Pomnik]
				CreateEpizod2SrubokretTakeCutscene(PSBConsts.Cutscenes.epizod2_srubokret_take),
				
				// EPIZOD3
				CreateEpizod3KretesEnter(PSBConsts.Cutscenes.epizod3_enter_normal),
				
				CreateEpizod3KretesTalk1Cutscene(PSBConsts.Cutscenes.epizod3_kretes_talk_1),
				
				CreateEpizod3FernandoTalk1Cutscene(PSBConsts.Cutscenes.epizod3_fernando_talk_1),
				CreateEpizod3FernandoUseAparat1Cutscene(PSBConsts.Cutscenes.epizod3_fernando_useAparat_1),
				
				CreateEpizod3Straznik1Talk1Cutscene(PSBConsts.Cutscenes.epizod3_straznik1_talk_1),
				
				CreateEpizod3KrzyzTalk1Cutscene(PSBConsts.Cutscenes.epizod3_krzyz_talk_1),
				
				CreateEpizod3Kopacz2Talk1Cutscene(PSBConsts.Cutscenes.epizod3_kopacz2_talk_1),
				CreateEpizod3Kopacz2Talk2Cutscene(PSBConsts.Cutscenes.epizod3_kopacz2_talk_2),
				
				CreateEpizod3SyrenaTalk1Cutscene(PSBConsts.Cutscenes.epizod3_syrena_talk_1),
				CreateEpizod3SyrenaUseSrubokret1Cutscene(PSBConsts.Cutscenes.epizod3_syrena_useSrubokret_1),
			});
		}
		// The hint cutscenes are added in every episode, after the episode list. Each hint builder
		// reads SceneObjects or Colliders of ManagerScript.CurrentScene now, while StartScene
		// runs, to take its zoom target's transform.
		CutsceneScript.AddCutscenes(new RootCutscene[]
		{
			CreateHint1Cutscene(PSBConsts.Cutscenes.hint1),
			CreateHint2Cutscene(PSBConsts.Cutscenes.hint2),
			CreateHint3Cutscene(PSBConsts.Cutscenes.hint3),
			CreateHint4Cutscene(PSBConsts.Cutscenes.hint4),
			CreateHint5Cutscene(PSBConsts.Cutscenes.hint5),
			CreateHint6Cutscene(PSBConsts.Cutscenes.hint6),
			CreateHint7Cutscene(PSBConsts.Cutscenes.hint7),
			CreateHint8Cutscene(PSBConsts.Cutscenes.hint8),
			CreateHint9Cutscene(PSBConsts.Cutscenes.hint9),
			CreateHint10Cutscene(PSBConsts.Cutscenes.hint10),
			CreateHint11Cutscene(PSBConsts.Cutscenes.hint11),
			CreateHint12Cutscene(PSBConsts.Cutscenes.hint12),
			CreateHint13Cutscene(PSBConsts.Cutscenes.hint13),
			CreateHint14Cutscene(PSBConsts.Cutscenes.hint14),
			CreateHint15Cutscene(PSBConsts.Cutscenes.hint15),
		});

		// A game that is being loaded only gets FinalizeLoadGame. No entry cutscene is queued, and
		// IsMapVisible is not touched on this path.
		if (ManagerScript.CurrentState == ManagerState.Loading)
		{
			FinalizeLoadGame();
		}
		else
		{
			// The map is made visible for every normal entry, before the entry cutscene is chosen.
			ManagerScript.IsMapVisible = true;

			// Episode2 takes the first match. If Glejt is held and Verb_E2_FotaBurmistrza_Start is
			// not yet set, the Glejt-finished talk plays. Otherwise, if Verb_E2_PSB_FirstTime is
			// set, the plain walk-in plays; failing both, epizod2_kretes_talk_1 plays, and it sets
			// Verb_E2_PSB_FirstTime at its end. Example: the first visit without Glejt plays
			// epizod2_kretes_talk_1, the next plays epizod3_enter_normal, and a visit with Glejt
			// plays glejtFinished until that cutscene sets Verb_E2_FotaBurmistrza_Start.
			if (ManagerScript.CurrentEpisode == Episode.Episode2)
			{
				// The else holds a nested if/else without braces, so exactly one PlayCutsceneOnce
				// call runs for each Episode2 entry.
				if (ManagerScript.ContainsItemUI(AdventureItemType.Glejt) && !ManagerScript.TriggerEnabled(AdventureTrigger.Verb_E2_FotaBurmistrza_Start))
					CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_fernando_talk_7_glejtFinished);
				else
					if (ManagerScript.TriggerEnabled(AdventureTrigger.Verb_E2_PSB_FirstTime))
						CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod3_enter_normal);
					else
						CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod2_kretes_talk_1);
			}
			else if (ManagerScript.CurrentEpisode == Episode.Episode3)
			{
				// Episode3 follows the same scheme. epizod3_kretes_talk_1 sets
				// Verb_EP3_PSB_FirstEnter in its last group, so it is chosen until it has finished
				// once, and epizod3_enter_normal is chosen on every later Episode3 entry.
				if (ManagerScript.TriggerEnabled(AdventureTrigger.Verb_EP3_PSB_FirstEnter))
					CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod3_enter_normal);
				else
					CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod3_kretes_talk_1);
			}
			else if (ManagerScript.CurrentEpisode == Episode.Episode5)
			{
				// In Episode5 the choice rests only on the previous location. Coming from
				// SiedzibaBurmistrza, the location that epizod5_SB_Exit switches to, plays
				// epizod5_SB_Enter; any other previous location plays the plain walk-in. Episodes
				// not named here also fall through to the plain walk-in below.
				if (ManagerScript.PrevLocation == Location.SiedzibaBurmistrza)
					CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod5_SB_Enter);
				else
					CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod3_enter_normal);
			}
			else
				CutsceneScript.PlayCutsceneOnce(PSBConsts.Cutscenes.epizod3_enter_normal);

		}
		
		// Runs last on both the load path and the normal path. It receives the Type that holds the
		// cutscene id constants, not any single id.
		PrepareCutsceneTesting(typeof(PSBConsts.Cutscenes));
	}
	
	// CUTSCENES
	private RootCutscene CreatePSBKretesWalkCutscene(int id, int walkdIdx, int lookIdx, params Cutscene[] cuts)
	{
		// Shared walk-then-act builder. SetBreak true is sent before Kretes walks to the object at
		// walkdIdx while facing the one at lookIdx. SetBreak false and EnableFastForward true
		// follow the walk in one group, so the caller's pieces start with fast forward on. The
		// callers in this class switch it off again with an EnableFastForward false group. Both
		// indices are PSBConsts.Objects values, not node indices.
		RootCutscene root = new RootCutscene(id,
		                                     CutsceneFlags.Default,
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.SetBreak, true)
		                                     ),
		                                     new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(walkdIdx, lookIdx)),
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.SetBreak, false),
		                                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
		                                        )
		                                     );
		// AppendCutscenes places the caller's pieces after the three-part prefix. With no pieces,
		// the result is just the walk and its two command groups.
		root.AppendCutscenes(cuts);
		
		return root;
	}
	
	/// <summary>
	/// Forwards to CutsceneHelpers.AbiCreateKretesTakeCutscene. It fills in a literal 0 plus this
	/// scene's KretesObject and MainCamera indices, so a take cutscene only names its walk and look
	/// objects, animation, length, sound event, item and trigger. Example: the Srubokret take
	/// passes SrubokretTake, Srubokret, TakeMiddle2, 0.7, kr_ps060, Srubokret and
	/// Verb_Srubokret_Take, and the Srubka take differs only in those values.
	/// </summary>
	private RootCutscene CreateKretesTakeCutscene(int id, int walkObjectIdx, int lookObjectIdx, string takeAnimationName, float length, int soundEventName, AdventureItemType item, AdventureTrigger trigger, params Cutscene[] cuts)
	{		
		return CutsceneHelpers.AbiCreateKretesTakeCutscene(id, 0, PSBConsts.Objects.KretesObject, PSBConsts.Objects.MainCamera, walkObjectIdx, lookObjectIdx, takeAnimationName, length, soundEventName, item, trigger, cuts);
	}
	
	// STRAZNIK1
	private RootCutscene CreatePSBStraznik1Cutscene(int id, params Cutscene[] cuts)
	{
		// Same prefix as CreatePSBKretesWalkCutscene, with the walk fixed to StraznikTalk facing
		// StraznikObject. It adds an IdleBlocker(-1, Straznik1PSB) after fast forward is enabled
		// and before the appended lines. The Episode2 talk and item cutscenes for Straznik1PSB use
		// this builder. The Episode3 Straznik1PSB talk and the Drzwi talk use the plain builder
		// instead, so they have no such IdleBlocker.
		RootCutscene root = new RootCutscene(id,
		                                     CutsceneFlags.Default,
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.SetBreak, true)
		                                     ),
		                                     new NPCMoveCutscene(AdventureItemType.Kretes,
		                                                         new NPCWalkInfo(PSBConsts.Objects.StraznikTalk, PSBConsts.Objects.StraznikObject)),
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.SetBreak, false),
		                                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
		                                        ),
		                                     new IdleBlocker(-1, AdventureItemType.Straznik1PSB)
		                                    );
		// The caller's dialogue pieces follow the IdleBlocker, so they come after the walk and the
		// blocker in the tree.
		root.AppendCutscenes(cuts);
		return root;
	}
	
	// Lucinda
	private RootCutscene CreatePSBLucindaCutscene(int id, params Cutscene[] cuts)
	{
		// Identical to the Straznik1PSB builder except for the LucindaTalk and LucindaObject walk
		// pair and the LucindaPSB IdleBlocker. All five Lucinda talks registered in StartScene go
		// through it.
		RootCutscene root = new RootCutscene(id,
		                                     CutsceneFlags.Default,
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.SetBreak, true)
		                                     ),
		                                     new NPCMoveCutscene(AdventureItemType.Kretes,
		                                                         new NPCWalkInfo(PSBConsts.Objects.LucindaTalk, PSBConsts.Objects.LucindaObject)),
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.SetBreak, false),
		                                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
		                                        ),
		                                     new IdleBlocker(-1, AdventureItemType.LucindaPSB)
		                                    );
			
		root.AppendCutscenes(cuts);
		return root;
	}
	
	// Fernando
	private RootCutscene CreatePSBFernandoCutscene(int id, params Cutscene[] cuts)
	{
		// Same pattern for FernandoTalk, FernandoObject and FernandoPSB. Not every FernandoPSB
		// cutscene uses it. The Legitymacja use and both Episode3 Fernando cutscenes reach the
		// same spot through CreatePSBKretesWalkCutscene, and the Glejt-finished talk builds its
		// own root, so none of those has the FernandoPSB IdleBlocker.
		RootCutscene root = new RootCutscene(id,
		                                     CutsceneFlags.Default,
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.SetBreak, true)
		                                     ),
		                                     new NPCMoveCutscene(AdventureItemType.Kretes,
		                                                         new NPCWalkInfo(PSBConsts.Objects.FernandoTalk, PSBConsts.Objects.FernandoObject)),
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.SetBreak, false),
		                                        new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
		                                        ),
		                                     new IdleBlocker(-1, AdventureItemType.FernandoPSB)
		                                    );
			
		root.AppendCutscenes(cuts);
		return root;
	}
	
	// HINTS
	private RootCutscene CreateHint1Cutscene(int id)
	{
		// All fifteen hint builders share this shape. The root is flagged IgnoreCursorLock and
		// DisableQuickSave, and fast forward is enabled together with a hint command for one item.
		// The camera then zooms with 8 onto a target transform, a TimeBlocker of 2 holds there,
		// and a FastForwardMarker group switches fast forward off. Finally the camera zooms with
		// 15.9 back onto KretesObject and SetCameraFollow for KretesObject is sent with false.
		// Hint1 sends EnableNPCHint for Straznik1PSB and targets straznik_start.
		return new RootCutscene(id,
		                                     CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
		                                     	new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.Straznik1PSB)
		                                     ),
		                                     new CameraZoomCutscene(8f, ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.straznik_start].transform),
			                                 new TimeBlocker(2f),
			                                 new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                     ),
		                                     new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.KretesObject].transform),
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.SetCameraFollow, PSBConsts.Objects.KretesObject, false)
		                                     )
		                                     );
	}
	/// <summary>
	/// Same tree as hint1, but it sends EnableNPCHint for LucindaPSB and zooms onto lucinda_start.
	/// Hint7 builds an identical tree under its own id, so a change made here is not seen through
	/// hint7.
	/// </summary>
	private RootCutscene CreateHint2Cutscene(int id)
	{
		// The lucinda_start transform is read from ManagerScript.CurrentScene.SceneObjects while
		// StartScene runs. An empty slot at that index makes the .transform access fail during
		// scene start, not when the hint plays.
		return new RootCutscene(id,
		                                     CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
		                                     	new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.LucindaPSB)
		                                     ),
		                                     new CameraZoomCutscene(8f, ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.lucinda_start].transform),
			                                 new TimeBlocker(2f),
			                                 new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                     ),
		                                     new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.KretesObject].transform),
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.SetCameraFollow, PSBConsts.Objects.KretesObject, false)
		                                     )
		                                     );
	}
	/// <summary>
	/// The FernandoPSB hint: EnableNPCHint for FernandoPSB and a zoom onto fernandoStart. Hints 4,
	/// 6, 10, 11 and 12 build the same tree, each in its own method, so a change to one leaves the
	/// other five as they are.
	/// </summary>
	private RootCutscene CreateHint3Cutscene(int id)
	{
		return new RootCutscene(id,
		                                     CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
		                                     	new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.FernandoPSB)
		                                     ),
		                                     new CameraZoomCutscene(8f, ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.fernandoStart].transform),
			                                 new TimeBlocker(2f),
			                                 new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                     ),
		                                     new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.KretesObject].transform),
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.SetCameraFollow, PSBConsts.Objects.KretesObject, false)
		                                     )
		                                     );
	}
	/// <summary>
	/// Same tree as hint3: FernandoPSB, fernandoStart, zoom 8, a wait of 2, then zoom 15.9 back
	/// onto KretesObject.
	/// </summary>
	private RootCutscene CreateHint4Cutscene(int id)
	{
		return new RootCutscene(id,
		                                     CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
		                                     	new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.FernandoPSB)
		                                     ),
		                                     new CameraZoomCutscene(8f, ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.fernandoStart].transform),
			                                 new TimeBlocker(2f),
			                                 new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                     ),
		                                     new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.KretesObject].transform),
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.SetCameraFollow, PSBConsts.Objects.KretesObject, false)
		                                     )
		                                     );
	}
	/// <summary>
	/// Same tree as hint1 under another id. It hints Straznik1PSB with EnableNPCHint and zooms onto
	/// straznik_start.
	/// </summary>
	private RootCutscene CreateHint5Cutscene(int id)
	{
		return new RootCutscene(id,
		                                     CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
		                                     	new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.Straznik1PSB)
		                                     ),
		                                     new CameraZoomCutscene(8f, ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.straznik_start].transform),
			                                 new TimeBlocker(2f),
			                                 new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                     ),
		                                     new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.KretesObject].transform),
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.SetCameraFollow, PSBConsts.Objects.KretesObject, false)
		                                     )
		                                     );
	}
	/// <summary>
	/// Same FernandoPSB tree as hint3. The FastForwardMarker group sits after the 2 TimeBlocker, so
	/// only the hint command, the first zoom and the wait come before the marker.
	/// </summary>
	private RootCutscene CreateHint6Cutscene(int id)
	{
		return new RootCutscene(id,
		                                     CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
		                                     	new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.FernandoPSB)
		                                     ),
		                                     new CameraZoomCutscene(8f, ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.fernandoStart].transform),
			                                 new TimeBlocker(2f),
			                                 new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                     ),
		                                     new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.KretesObject].transform),
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.SetCameraFollow, PSBConsts.Objects.KretesObject, false)
		                                     )
		                                     );
	}
	/// <summary>
	/// Same tree as hint2 under its own id: LucindaPSB with EnableNPCHint, zoom onto lucinda_start,
	/// then back to KretesObject.
	/// </summary>
	private RootCutscene CreateHint7Cutscene(int id)
	{
		return new RootCutscene(id,
		                                     CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
		                                     	new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.LucindaPSB)
		                                     ),
		                                     new CameraZoomCutscene(8f, ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.lucinda_start].transform),
			                                 new TimeBlocker(2f),
			                                 new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                     ),
		                                     new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.KretesObject].transform),
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.SetCameraFollow, PSBConsts.Objects.KretesObject, false)
		                                     )
		                                     );
	}
	/// <summary>
	/// The first of the item hints. It sends EnableHint rather than EnableNPCHint, for Srubokret,
	/// and zooms onto SceneObjects[Srubokret], which is also the look target of the Srubokret take
	/// cutscene.
	/// </summary>
	private RootCutscene CreateHint8Cutscene(int id)
	{
		return new RootCutscene(id,
		                                     CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
		                                     	new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Srubokret)
		                                     ),
		                                     new CameraZoomCutscene(8f, ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.Srubokret].transform),
			                                 new TimeBlocker(2f),
			                                 new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                     ),
		                                     new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.KretesObject].transform),
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.SetCameraFollow, PSBConsts.Objects.KretesObject, false)
		                                     )
		                                     );
	}
	/// <summary>
	/// Item hint for Srubki that zooms onto SceneObjects[Srubka], the /swiat2D/elementy/srubka
	/// object stored by Reset. Srubki is also the item type that the Srubka take passes to
	/// CreateKretesTakeCutscene.
	/// </summary>
	private RootCutscene CreateHint9Cutscene(int id)
	{
		return new RootCutscene(id,
		                                     CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
		                                     	new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.Srubki)
		                                     ),
		                                     new CameraZoomCutscene(8f, ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.Srubka].transform),
			                                 new TimeBlocker(2f),
			                                 new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                     ),
		                                     new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.KretesObject].transform),
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.SetCameraFollow, PSBConsts.Objects.KretesObject, false)
		                                     )
		                                     );
	}
	/// <summary>
	/// Another copy of the FernandoPSB hint tree; only the id passed in differs from hint3.
	/// </summary>
	private RootCutscene CreateHint10Cutscene(int id)
	{
		return new RootCutscene(id,
		                                     CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
		                                     	new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.FernandoPSB)
		                                     ),
		                                     new CameraZoomCutscene(8f, ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.fernandoStart].transform),
			                                 new TimeBlocker(2f),
			                                 new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                     ),
		                                     new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.KretesObject].transform),
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.SetCameraFollow, PSBConsts.Objects.KretesObject, false)
		                                     )
		                                     );
	}
	/// <summary>
	/// Copy of the FernandoPSB hint tree for the hint11 id. The fixed TimeBlocker of 2 sits between
	/// the zoom onto fernandoStart and the marker group, as in every hint.
	/// </summary>
	private RootCutscene CreateHint11Cutscene(int id)
	{
		return new RootCutscene(id,
		                                     CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
		                                     	new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.FernandoPSB)
		                                     ),
		                                     new CameraZoomCutscene(8f, ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.fernandoStart].transform),
			                                 new TimeBlocker(2f),
			                                 new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                     ),
		                                     new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.KretesObject].transform),
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.SetCameraFollow, PSBConsts.Objects.KretesObject, false)
		                                     )
		                                     );
	}
	/// <summary>
	/// Copy of the FernandoPSB hint tree for the hint12 id. Like the others, it ends with
	/// SetCameraFollow for KretesObject sent with false, after the zoom back to 15.9.
	/// </summary>
	private RootCutscene CreateHint12Cutscene(int id)
	{
		return new RootCutscene(id,
		                                     CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
		                                     	new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.FernandoPSB)
		                                     ),
		                                     new CameraZoomCutscene(8f, ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.fernandoStart].transform),
			                                 new TimeBlocker(2f),
			                                 new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                     ),
		                                     new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.KretesObject].transform),
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.SetCameraFollow, PSBConsts.Objects.KretesObject, false)
		                                     )
		                                     );
	}
	/// <summary>
	/// Item hint for SyrenaPSB that zooms onto SceneObjects[Syrena]. SyrenaPSB is the item that the
	/// Episode3 Srubokret-on-Syrena cutscene adds to the UI.
	/// </summary>
	private RootCutscene CreateHint13Cutscene(int id)
	{
		return new RootCutscene(id,
		                                     CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
		                                     	new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.SyrenaPSB)
		                                     ),
		                                     new CameraZoomCutscene(8f, ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.Syrena].transform),
		                                     new TimeBlocker(2f),
		                                     new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                             new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                     ),
		                                     new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.KretesObject].transform),
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.SetCameraFollow, PSBConsts.Objects.KretesObject, false)
		                                     )
		                                     );
	}
	// Pomnik
	private RootCutscene CreateHint14Cutscene(int id)
	{
		// Item hint for PominkPSB. Unlike the other hints, it takes its zoom target from
		// Colliders[PomnikDzwgnia] rather than from SceneObjects. PomnikDzwgnia is also the
		// collider whose layer id the Episode5 Statula cutscene changes.
		return new RootCutscene(id,
		                                     CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
		                                     	new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.PominkPSB)
		                                     ),
		                                     new CameraZoomCutscene(8f, ManagerScript.CurrentScene.Colliders[PSBConsts.Colliders.PomnikDzwgnia].transform),
		                                     new TimeBlocker(2f),
		                                     new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                             new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                     ),
		                                     new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.KretesObject].transform),
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.SetCameraFollow, PSBConsts.Objects.KretesObject, false)
		                                     )
		);
	}
	
	/// <summary>
	/// Same tree as hint14 under the hint15 id: PominkPSB with EnableHint and the PomnikDzwgnia
	/// collider's transform as the first zoom target.
	/// </summary>
	private RootCutscene CreateHint15Cutscene(int id)
	{
		return new RootCutscene(id,
		                                     CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave,
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
		                                     	new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.PominkPSB)
		                                     ),
		                                     new CameraZoomCutscene(8f, ManagerScript.CurrentScene.Colliders[PSBConsts.Colliders.PomnikDzwgnia].transform),
		                                     new TimeBlocker(2f),
		                                     new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                             new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                     ),
		                                     new CameraZoomCutscene(15.9f, ManagerScript.CurrentScene.SceneObjects[PSBConsts.Objects.KretesObject].transform),
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.SetCameraFollow, PSBConsts.Objects.KretesObject, false)
		                                     )
		);
	}
	
	/// <summary>
	/// First Episode2 arrival. Kretes is teleported onto path Sciezka at the KretesStart object and
	/// followed by the camera. He walks kretes_enter_0 and kretes_enter_1 with walk-surface
	/// collision on Sciezka ignored, then gets that collision back, and the camera fades in. He
	/// then walks to KretesObject facing MainCamera and says kr_ps001. The last group sets
	/// Verb_E2_PSB_FirstTime, which makes StartScene choose epizod3_enter_normal on later Episode2
	/// entries.
	/// </summary>
	private RootCutscene CreateEpizod2KretesTalk1Cutscene(int id)
	{
		// The node list is built from Nodes here, when StartScene calls this builder, and is
		// passed to NPCWalkInfo with false as its first argument. The Episode3 walk-in and the
		// Glejt-finished talk add the same two nodes in the same order.
		ArrayList walk = new ArrayList();
		walk.Add(Nodes[PSBConsts.Nodes.kretes_enter_0]);
		walk.Add(Nodes[PSBConsts.Nodes.kretes_enter_1]);
		// The root is flagged DisableQuickSave, and the only save it requests is the explicit
		// QuickSave in its last group, which comes after the trigger.
		return new RootCutscene(id,
		                                     CutsceneFlags.DisableQuickSave,
		                                     new CutsceneCommandGroup(
												new CutsceneCommand(CutsceneCommandType.SetBreak, false),
		                                     	new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, PSBConsts.Paths.Sciezka, SceneObjects[PSBConsts.Objects.KretesStart]),
		                                     	new CutsceneCommand(CutsceneCommandType.SetCameraFollow, AdventureItemType.Kretes, true),
		                                     	new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, PSBConsts.Paths.Sciezka, true),
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes, FadeType.FadeIn)
		                                     ),
		                                     new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(false, walk)),
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, PSBConsts.Paths.Sciezka, false)
		                                     ),
		                                     new CameraFadeCutscene(FadeType.FadeIn),
		                                     new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(PSBConsts.Objects.KretesObject, PSBConsts.Objects.MainCamera)),
		                                     new CutsceneCommandGroup(
		                                             new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
		                                     ),
		                                     new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps001, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
		                                     CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps001),
		                                     new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                             new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
		                                             new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_PSB_FirstTime),
		                                             new CutsceneCommand(CutsceneCommandType.QuickSave)
		                                             )
		                                     );
	}
	
	// GAMEPLAY
	// SRUBKA
	private RootCutscene CreateEpizod2SrubkaUseCutscene(int id)
	{
		// Walks Kretes to SrubkaTake facing Srubka, the same pair as the take cutscene, and plays
		// only the kr_ps061 line with Gada1. It sends no item, UI or trigger command.
		return CreatePSBKretesWalkCutscene(id, PSBConsts.Objects.SrubkaTake, PSBConsts.Objects.Srubka,
		                                    new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps061, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1)),
		                                    CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps061),
		                                    new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                            new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                    )
		                                   );
	}
	
	/// <summary>
	/// Take cutscene for Srubki. It walks Kretes to SrubkaTake facing Srubka and uses TakeMiddle1
	/// with length 0.7, the kr_ps062 event and the Verb_SrubkaPSB_Take trigger. It has no extra
	/// pieces, so the helper's tree is used unchanged.
	/// </summary>
	private RootCutscene CreateEpizod2SrubkaTakeCutscene(int id)
	{
		return CreateKretesTakeCutscene(id, PSBConsts.Objects.SrubkaTake, PSBConsts.Objects.Srubka, KretesAnimations.TakeMiddle1, 0.7f, SoundSystemEvents.PSBSpeech.PSB.kr_ps062, AdventureItemType.Srubki, AdventureTrigger.Verb_SrubkaPSB_Take);
	}
	
	/// <summary>
	/// Take cutscene for Srubokret. It walks Kretes to SrubokretTake facing Srubokret and uses
	/// TakeMiddle2 for 0.7, kr_ps060 and Verb_Srubokret_Take. Hint8 points at the same Srubokret
	/// object, and the Episode3 Syrena use later removes Srubokret from the UI.
	/// </summary>
	private RootCutscene CreateEpizod2SrubokretTakeCutscene(int id)
	{		
		return CreateKretesTakeCutscene(id, PSBConsts.Objects.SrubokretTake, PSBConsts.Objects.Srubokret, KretesAnimations.TakeMiddle2, 0.7f, SoundSystemEvents.PSBSpeech.PSB.kr_ps060, AdventureItemType.Srubokret, AdventureTrigger.Verb_Srubokret_Take);
	}
	
	// DRZWI
	private RootCutscene CreateEpizod2DrzwiTalk1Cutscene(int id)
	{
		// Kretes walks to DrzwiPlace facing StraznikObject. Straznik1PSB is then moved with its
		// own StraznikObject as the walk target and KretesObject as the look target, s1_ps002
		// plays, and fast forward goes off. A second move keeps the same walk target and looks at
		// straznik_look instead. The Konspira and Grozi animations are both keyed on s1_ps002.
		return CreatePSBKretesWalkCutscene(id, PSBConsts.Objects.DrzwiPlace, PSBConsts.Objects.StraznikObject,
		                                   	new NPCMoveCutscene(AdventureItemType.Straznik1PSB, CutsceneFlags.Default, new NPCWalkInfo(PSBConsts.Objects.StraznikObject, PSBConsts.Objects.KretesObject)),
		                                   	new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.s1_ps002, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira)),
		                                   	new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.s1_ps002, new AnimationClipInfo(AdventureItemType.Straznik1PSB, StraznikAnimations.Grozi)),
		                                   	CutsceneHelpers.CreatePSBStraznik1SpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.s1_ps002),
		                                   	new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                            new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                    ),
		                                   	new NPCMoveCutscene(AdventureItemType.Straznik1PSB, CutsceneFlags.Default, new NPCWalkInfo(PSBConsts.Objects.StraznikObject, PSBConsts.Objects.straznik_look))
		                                   );
	}
	
	// STRAZNIK1
	private RootCutscene CreateEpizod2Straznik1Talk1Cutscene(int id)
	{
		// First Straznik1PSB talk, built on CreatePSBStraznik1Cutscene. Lines alternate between
		// Kretes (kr_ps003, 005, 007, 009) and Straznik1PSB (s1_ps004, 006, 008). Each line's
		// ActorAnimation entries carry the same sound event as the speech cutscene after them. It
		// ends by turning fast forward off and triggering Verb_StraznikTalk1, then asks for
		// QuickSave in a separate group.
		return CreatePSBStraznik1Cutscene(id,
		                                  new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps003, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 1f)),
		                                  new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.kr_ps003, new AnimationClipInfo(AdventureItemType.Straznik1PSB, StraznikAnimations.Gada_wrogo)),
		                                  CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps003),
		                                  new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.s1_ps004, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
		                                  new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.s1_ps004, new AnimationClipInfo(AdventureItemType.Straznik1PSB, StraznikAnimations.Gada_formalnie)),
		                                  CutsceneHelpers.CreatePSBStraznik1SpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.s1_ps004),
		                                  new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps005, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
		                                  new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.kr_ps005, new AnimationClipInfo(AdventureItemType.Straznik1PSB, StraznikAnimations.Oglada_sie)),
		                                  CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps005),
		                                  new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.s1_ps006, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)),
		                                  new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.s1_ps006, new AnimationClipInfo(AdventureItemType.Straznik1PSB, StraznikAnimations.Gada_formalnie)),
		                                  CutsceneHelpers.CreatePSBStraznik1SpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.s1_ps006),
		                                  new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps007, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3, 1.5f), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1)),
		                                  CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps007),
		                                  new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.s1_ps008, new AnimationClipInfo(AdventureItemType.Straznik1PSB, StraznikAnimations.Gada_formalnie)),
		                                  CutsceneHelpers.CreatePSBStraznik1SpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.s1_ps008),
		                                  new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps009, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
		                                  CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps009),
		                                  new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                       new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
		                                       new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_StraznikTalk1)
		                                       ),
		                                  new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.QuickSave)
		                                  )
		                                 );
	}
	
	/// <summary>
	/// Short exchange, kr_ps010 then s1_ps011. It sets no trigger and requests no save, so running
	/// it again changes nothing that StartScene tests.
	/// </summary>
	private RootCutscene CreateEpizod2Straznik1Talk2Cutscene(int id)
	{
		return CreatePSBStraznik1Cutscene(id,
		                                  new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps010, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira)),
		                                  CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps010),
		                                  new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.s1_ps011, new AnimationClipInfo(AdventureItemType.Straznik1PSB, StraznikAnimations.Gada_formalnie)),
		                                  CutsceneHelpers.CreatePSBStraznik1SpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.s1_ps011),
		                                  new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                  )
		
		
		                                 );
	}
	
	/// <summary>
	/// Four lines: kr_ps012, s1_ps013, kr_ps014 and s1_ps015. Like talk2, it sets no trigger and
	/// requests no save. The kr_ps014 animation is flagged DontRepeat and chains UseGround with 0.8
	/// into Gada2.
	/// </summary>
	private RootCutscene CreateEpizod2Straznik1Talk3Cutscene(int id)
	{
		return CreatePSBStraznik1Cutscene(id,
		                                  new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps012, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 1f, 1f), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
		                                  CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps012),
		                                  new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.s1_ps013, new AnimationClipInfo(AdventureItemType.Straznik1PSB, StraznikAnimations.Gada_wrogo)),
		                                  CutsceneHelpers.CreatePSBStraznik1SpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.s1_ps013),
		                                  new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps014, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseGround, 0.8f), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
		                                  CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps014),
		                                  new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.s1_ps015, new AnimationClipInfo(AdventureItemType.Straznik1PSB, StraznikAnimations.Gada_wrogo)),
		                                  CutsceneHelpers.CreatePSBStraznik1SpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.s1_ps015),
		                                  new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                       new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                  )
		
		
		                                 );
	}
	
	/// <summary>
	/// Reply when an item is used on Straznik1PSB: Kretes plays GiveItem with kr_ps047, then
	/// Straznik1PSB answers with s1_ps108. The s1_ps108 line is also spoken in the Episode3 Aparat
	/// use with FernandoPSB.
	/// </summary>
	private RootCutscene CreateEpizod2Straznik1UseItem1Cutscene(int id)
	{
		return CreatePSBStraznik1Cutscene(id,
		                                 new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps047, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.GiveItem)),
		                                 CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps047),
		                                 new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.s1_ps108, new AnimationClipInfo(AdventureItemType.Straznik1PSB, StraznikAnimations.Gada_wrogo)),
		                                 CutsceneHelpers.CreatePSBStraznik1SpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.s1_ps108),
		                                 new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                      )
		                                 );
	}
	
	/// <summary>
	/// Runs when Glejt is used on Straznik1PSB and ends in SiedzibaBurmistrza. The node list is
	/// kretes_exit_0 then kretes_exit_1; the Episode3 first talk walks the same two nodes in
	/// reverse order.
	/// </summary>
	private RootCutscene CreateEpizod2Straznik1UseGlejt1Cutscene(int id)
	{
		ArrayList walk = new ArrayList();
		walk.Add(Nodes[PSBConsts.Nodes.kretes_exit_0]);
		walk.Add(Nodes[PSBConsts.Nodes.kretes_exit_1]);
		// Glejt leaves the UI right after Kretes's kr_ps082 line. After the reply, walk-surface
		// collision on Sciezka is ignored, footstep graphics go off, a FadeOut fade-follow is set
		// and the camera follows Kretes. A group waits 1, plays wrota_psb_open on Wrota, waits 3.3
		// more and fades the camera out as a blocker. snd_psbur_dzwi plays, Kretes walks the exit
		// nodes, and the animation plays reversed with the sound again. After 1.2, SetLocation
		// moves to SiedzibaBurmistrza.
		return CreatePSBStraznik1Cutscene(id,
		                                  new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps082, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.GiveItem)),
		                                  CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps082),
		                                  new CutsceneCommandGroup(
		                                      new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.Glejt)
		                                  ),
		                                  new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.s1_ps083, new AnimationClipInfo(AdventureItemType.Straznik1PSB, StraznikAnimations.Gada_formalnie)),
		                                  CutsceneHelpers.CreatePSBStraznik1SpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.s1_ps083),
		                                  new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                       new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
		                                       new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, PSBConsts.Paths.Sciezka, true)
		                                  ),
		                                  new CutsceneCommandGroup(
		                                      new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false),
		                                      new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes, FadeType.FadeOut),
		                                      new CutsceneCommand(CutsceneCommandType.SetCameraFollow, PSBConsts.Objects.KretesObject, true)
		                                      ),
		                                  new BaseGroupCutscene(CutsceneFlags.Default,
		                                      new TimeBlocker(-1, 1f),
		                                      new CutsceneCommandGroup(
		                                          new CutsceneCommand(CutsceneCommandType.PlayAnimationId, PSBConsts.Objects.Wrota, "wrota_psb_open")
		                                          ),
		                                      new TimeBlocker(-1, 3.3f),
		                                      new CameraFadeCutscene(FadeType.FadeOut, CutsceneFlags.Blocker)
		                                  ),
		                                  new SoundEventCutscene(SoundSystemEvents.PSBSpeech.PSB.snd_psbur_dzwi),
		                                  new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(false, walk)),
		                                  new CutsceneCommandGroup(
		                                  	new CutsceneCommand(CutsceneCommandType.PlayAnimationReverseId, PSBConsts.Objects.Wrota, "wrota_psb_open")
		                                  ),
		                                  new SoundEventCutscene(SoundSystemEvents.PSBSpeech.PSB.snd_psbur_dzwi),
		                                  new TimeBlocker(-1, 1.2f),
		                                  new CutsceneCommandGroup(
		                                      new CutsceneCommand(CutsceneCommandType.SetLocation, Location.SiedzibaBurmistrza)
		                                  )
		                                  );
	}
	
	// LUCINDA
	private RootCutscene CreateEpizod2LucindaTalk1Cutscene(int id)
	{
		// First Lucinda exchange: kr_ps016, lu_ps017, kr_ps018 and lu_ps019. It sets no trigger
		// and requests no save. The kr_ps018 animation is the only one here flagged Default rather
		// than FastForwardMarker.
		return CreatePSBLucindaCutscene(id,
		                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps016, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
		                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps016),
		                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.lu_ps017, new AnimationClipInfo(AdventureItemType.LucindaPSB, LucindaAnimations.Gada)),
		                                CutsceneHelpers.LucindaPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.lu_ps017),
		                                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.kr_ps018, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)),
		                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps018),
		                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.lu_ps019, new AnimationClipInfo(AdventureItemType.LucindaPSB, LucindaAnimations.Gada)),
		                                CutsceneHelpers.LucindaPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.lu_ps019),
		                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                )
		
		
		
		                               );
	}
	
	private RootCutscene CreateEpizod2LucindaTalk2Cutscene(int id)
	{
		// Longer Lucinda talk that starts the Okienko_3 task. It runs nine lines from lu_ps020 to
		// lu_ps028, alternating speakers. Then one FastForwardMarker group turns fast forward off,
		// triggers Verb_E2_Okienko_3Task_Start and bounces the task UI, and QuickSave follows in
		// its own group. During lu_ps024 both LucindaPSB and Kretes have an animation keyed on
		// that event.
		return CreatePSBLucindaCutscene(id,
		                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.lu_ps020, new AnimationClipInfo(AdventureItemType.LucindaPSB, LucindaAnimations.Gada)),
		                                CutsceneHelpers.LucindaPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.lu_ps020),
		                                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps021, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
		                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps021),
		                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.lu_ps022, new AnimationClipInfo(AdventureItemType.LucindaPSB, LucindaAnimations.Gada)),
		                                CutsceneHelpers.LucindaPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.lu_ps022),
		                                new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.PSBSpeech.PSB.kr_ps023, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseUp, 0.5f)),
		                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps023),
		                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.lu_ps024, new AnimationClipInfo(AdventureItemType.LucindaPSB, LucindaAnimations.Gada)),
		                                new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.PSBSpeech.PSB.lu_ps024, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2)),
		                                CutsceneHelpers.LucindaPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.lu_ps024),
		                                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps025, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)),
		                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps025),
		                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.lu_ps026, new AnimationClipInfo(AdventureItemType.LucindaPSB, LucindaAnimations.Gada)),
		                                CutsceneHelpers.LucindaPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.lu_ps026),
		                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps027, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira)),
		                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps027),
		                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.lu_ps028, new AnimationClipInfo(AdventureItemType.LucindaPSB, LucindaAnimations.Gada)),
		                                CutsceneHelpers.LucindaPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.lu_ps028),
		                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
		                                      new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_Okienko_3Task_Start),
		                                      new CutsceneCommand(CutsceneCommandType.BounceTaskUI)
		                                ),
		                                new CutsceneCommandGroup(
		                                   	new CutsceneCommand(CutsceneCommandType.QuickSave)
		                                )
		                               );
	}
	
	private RootCutscene CreateEpizod2LucindaTalk3Cutscene(int id)
	{
		// Lines kr_ps038 and lu_ps039. During lu_ps039 Kretes plays TakeItem, flagged DontRepeat,
		// alongside LucindaPSB's Gada, but unlike talk4 no item command is sent.
		return CreatePSBLucindaCutscene(id,
		                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps038, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
		                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps038),
		                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.lu_ps039, new AnimationClipInfo(AdventureItemType.LucindaPSB, LucindaAnimations.Gada)),
		                                new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.PSBSpeech.PSB.lu_ps039, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeItem)),
		                                CutsceneHelpers.LucindaPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.lu_ps039),
		                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                     new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                )
		
		
		
		                               );
	}
	
	private RootCutscene CreateEpizod2LucindaTalk4Cutscene(int id)
	{
		// Hands over FormularzKit. It has the same shape as talk3 with kr_ps040 and lu_ps041. The
		// closing FastForwardMarker group then turns fast forward off, sends UpdateItemUI for
		// FormularzKit and triggers Verb_FormularzDostalem, and QuickSave follows separately.
		return CreatePSBLucindaCutscene(id,
		                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps040, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
		                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps040),
		                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.lu_ps041, new AnimationClipInfo(AdventureItemType.LucindaPSB, LucindaAnimations.Gada)),
		                                new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.PSBSpeech.PSB.lu_ps041, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeItem)),
		                                CutsceneHelpers.LucindaPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.lu_ps041),
		                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
		                                    new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.FormularzKit),
		                                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_FormularzDostalem)
		                                    ),
		                                new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.QuickSave)
		                                )
		
		
		                               );
	}
	
	private RootCutscene CreateEpizod2LucindaTalk5Cutscene(int id)
	{
		// Five lines, lu_ps042 to lu_ps046, with no item or trigger command. lu_ps044 has two
		// DontRepeat animations for Kretes: TakeItem, then Nuda2 carrying the marker. lu_ps046
		// goes straight to its speech cutscene.
		return CreatePSBLucindaCutscene(id,
		                                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.lu_ps042, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeItem)),
		                                CutsceneHelpers.LucindaPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.lu_ps042),
		                                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps043, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad2)),
		                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps043),
		                                new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.PSBSpeech.PSB.lu_ps044, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeItem)),
		                                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.lu_ps044, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2)),
		                                CutsceneHelpers.LucindaPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.lu_ps044),
		                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps045, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
		                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps045),
		                                CutsceneHelpers.LucindaPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.lu_ps046),
		                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                     new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                )
		                               );
	}
	
	// FERNANDO
	private RootCutscene CreateEpizod2FernandoTalk1Cutscene(int id)
	{
		// First FernandoPSB exchange, fe_ps029 then kr_ps030, through the Fernando builder with
		// its IdleBlocker. It sets no trigger.
		return CreatePSBFernandoCutscene(id,
		                                 new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.fe_ps029, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.Przeszkadzajka)),
		                                 CutsceneHelpers.FernandoPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.fe_ps029),
		                                 new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps030, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1)),
		                                 CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps030),
		                                 new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                 )
		
		
		                                );
	}
	
	private RootCutscene CreateEpizod2FernandoTalk2Cutscene(int id)
	{
		// Sends EnableLocation for Rynek and BounceMapUI right after fe_ps032, and sends the same
		// pair again in the closing group together with Verb_FernandoTalk2, followed by QuickSave.
		// During kr_ps033 Kretes plays TakeItem while FernandoPSB plays GiveItem, but no item
		// command is sent.
		return CreatePSBFernandoCutscene(id,
		                                 new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps031, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira)),
		                                 CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps031),
		                                 new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.fe_ps032, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.Przeszkadzajka)),
		                                 CutsceneHelpers.FernandoPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.fe_ps032),
		                                 new CutsceneCommandGroup(
		                                     new CutsceneCommand(CutsceneCommandType.EnableLocation, Location.Rynek),
		                                     new CutsceneCommand(CutsceneCommandType.BounceMapUI)
		                                 ),
		                                 new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps033, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeItem)),
		                                 new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.PSBSpeech.PSB.kr_ps033, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.GiveItem, 1f)),
		                                 CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps033),
		                                 new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.fe_ps034, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.Przeszkadzajka)),
		                                 CutsceneHelpers.FernandoPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.fe_ps034),
		                                 new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps035, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1)),
		                                 CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps035),
		                                 new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                       new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
		                                       new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_FernandoTalk2),
		                                       new CutsceneCommand(CutsceneCommandType.EnableLocation, Location.Rynek),
		                                       new CutsceneCommand(CutsceneCommandType.BounceMapUI)
		                                 ),
		                                 new CutsceneCommandGroup(
		                                   	new CutsceneCommand(CutsceneCommandType.QuickSave)
		                                 )
		
		                                );
	}
	
	private RootCutscene CreateEpizod2FernandoTalk3Cutscene(int id)
	{
		// fe_ps036 with FernandoPSB's GiveItem, answered by kr_ps037. No item, UI or trigger
		// command follows.
		return CreatePSBFernandoCutscene(id,
		                                 new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.fe_ps036, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.GiveItem)),
		                                 CutsceneHelpers.FernandoPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.fe_ps036),
		                                 new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps037, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
		                                 CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps037),
		                                 new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                       new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                 )
		
		
		                                );
	}
	
	private RootCutscene CreateEpizod2FernandoTalk4Cutscene(int id)
	{
		// Long FernandoPSB conversation from kr_ps049 to fe_ps057. fe_ps050 is split into two
		// events, a and b, each with its own animation and speech cutscene. During kr_ps051
		// FernandoPSB plays RozgladaSie as a second animation on the same event. It ends with fast
		// forward off and Verb_FernandoTalk4 triggered, then QuickSave in a separate group.
		return CreatePSBFernandoCutscene(id,
		                                 new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps049, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 1.5f, 2f)),
		                                 CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps049),
		                                 new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.fe_ps050a, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.GiveItem, 1.6f)),
		                                 CutsceneHelpers.FernandoPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.fe_ps050a),
		                                 new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.fe_ps050b, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.Przeszkadzajka)),
		                                 CutsceneHelpers.FernandoPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.fe_ps050b),
		                                 new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps051, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira)),
		                                 new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.kr_ps051, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.RozgladaSie)),
		                                 CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps051),
		                                 new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.fe_ps052, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.Konspira)),
		                                 CutsceneHelpers.FernandoPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.fe_ps052),
		                                 new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps053, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
		                                 CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps053),
		                                 new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.fe_ps054, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.Konspira), new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.Przeszkadzajka)),
		                                 CutsceneHelpers.FernandoPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.fe_ps054),
		                                 new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps055, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
		                                 CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps055),
		                                 new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.fe_ps056, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.Konspira)),
		                                 CutsceneHelpers.FernandoPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.fe_ps056),
		                                 new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.fe_ps057, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.GiveItem)),
		                                 CutsceneHelpers.FernandoPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.fe_ps057),
		                                 new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
	                                     new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
	                                     new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_FernandoTalk4)),
	                                     new CutsceneCommandGroup(
	                                   		new CutsceneCommand(CutsceneCommandType.QuickSave)
	                                     )
		                                );
	}
	
	private RootCutscene CreateEpizod2FernandoTalk5Cutscene(int id)
	{
		// Starts the Plakaty task. It runs Kretes's kr_ps065, FernandoPSB's fe_ps066a and
		// fe_ps066b with up to four chained clips each, then kr_ps067 and fe_ps068.
		// Verb_E2_PlakatyTask_Start follows together with BounceTaskUI, and QuickSave comes after.
		// Every ActorAnimation here is flagged DontRepeat with FastForwardMarker.
		return CreatePSBFernandoCutscene(id,
		                                 new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps065, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 1.5f, 1.5f)),
		                                 CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps065),
		                                 new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.fe_ps066a, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.GiveItem, 1.2f), new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.Przeszkadzajka), new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.Gada, 1.5f), new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.TakeItem, 0.4f)),
		                                 CutsceneHelpers.FernandoPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.fe_ps066a),
		                                 new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.fe_ps066b, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.Przeszkadzajka), new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.Gada, 1.5f), new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.Konspira)),
		                                 CutsceneHelpers.FernandoPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.fe_ps066b),
		                                 new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps067, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
		                                 CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps067),
		                                 new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.fe_ps068, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.Przeszkadzajka), new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.Konspira)),
		                                 CutsceneHelpers.FernandoPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.fe_ps068),
		                                 new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                       new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
		                                       new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_PlakatyTask_Start),
		                                       new CutsceneCommand(CutsceneCommandType.BounceTaskUI)
		                                 ),
		                                 new CutsceneCommandGroup(
		                                     new CutsceneCommand(CutsceneCommandType.QuickSave)
		                                 )
		
		                                );
	}
	
	private RootCutscene CreateEpizod2FernandoUseLegitymacja1Cutscene(int id)
	{
		// Uses the plain walk builder with the Fernando walk pair, so unlike the other FernandoPSB
		// talks it has no FernandoPSB IdleBlocker. It plays kr_ps058 with GiveItem and fe_ps059
		// with Konspira, and sets no trigger.
		return CreatePSBKretesWalkCutscene(id, PSBConsts.Objects.FernandoTalk, PSBConsts.Objects.FernandoObject,
			new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps058, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.GiveItem)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps058),
			new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.fe_ps059, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.Konspira)),
			CutsceneHelpers.FernandoPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.fe_ps059),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			                                 )
		);
	}
	
	private RootCutscene CreateEpizod2FernandoUseItem1Cutscene(int id)
	{
		// Generic reply for an item used on FernandoPSB: kr_ps063 with GiveItem and fe_ps064 with
		// Gada. It changes no trigger or UI item.
		return CreatePSBFernandoCutscene(id,
		                                 new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps063, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.GiveItem)),
		                                 CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps063),
		                                 new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.fe_ps064, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.Gada)),
		                                 CutsceneHelpers.FernandoPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.fe_ps064),
		                                 new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                       new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                 )
		                                );
	}
	
	private RootCutscene CreateEpizod2FernandoUsePlakat1Cutscene(int id)
	{
		// The handover animations are keyed on kr_ps069 and fe_ps072, while the speech cutscenes
		// play the plakaty and piesos_fernando events. Between them, InvokeMethodCutscene names
		// UsunPlakat on FernandoPSB as a string, so the compiler does not check that name. The
		// closing group triggers Verb_PlakatNaFernando and sends UpdateItemUI for Piesos, then
		// QuickSave follows.
		return CreatePSBFernandoCutscene(id,
		                                 new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps069, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.GiveItem)),
		                                 new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.kr_ps069, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.TakeItem)),
		                                 CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.plakaty),
		                                 new InvokeMethodCutscene(AdventureItemType.FernandoPSB, "UsunPlakat"),
		                                 new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.fe_ps072, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.GiveItem)),
		                                 new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.fe_ps072, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeItem)),
		                                 CutsceneHelpers.FernandoPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.piesos_fernando),
		                                 new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                       new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
		                                       new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_PlakatNaFernando),
		                                       new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.Piesos)
		                                 ),
		                                 new CutsceneCommandGroup(
		                                   	new CutsceneCommand(CutsceneCommandType.QuickSave)
		                                 )
		
		
		                                );
	}
	
	private RootCutscene CreateEpizod2FernandoTalk6PlakatFinishedCutscene(int id)
	{
		// Closes the Plakaty task: fe_ps075, then Verb_E2_PlakatyTask_Done, then QuickSave. Talk8
		// plays the same fe_ps075 line without the trigger or the save.
		return CreatePSBFernandoCutscene(id,
		                                 new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.fe_ps075, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.TakeItem)),
		                                 CutsceneHelpers.FernandoPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.fe_ps075),
		                                 new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                       new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
		                                       new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_PlakatyTask_Done)
		                                 ),
		                                 new CutsceneCommandGroup(
		                                   	new CutsceneCommand(CutsceneCommandType.QuickSave)
		                                 )
		                                );
	}
	
	private RootCutscene CreateEpizod2FernandoTalk8Cutscene(int id)
	{
		// Same fe_ps075 line as talk6, with only the fast-forward-off group after it, so it
		// changes no trigger.
		return CreatePSBFernandoCutscene(id,
		                                 new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.fe_ps075, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.TakeItem)),
		                                 CutsceneHelpers.FernandoPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.fe_ps075),
		                                 new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
	                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
	                                     )
		                                );
	}
	
	/// <summary>
	/// Episode2 return after Glejt. It uses the same teleport and Sciezka node walk as the first
	/// arrival, but Kretes then walks straight to FernandoTalk facing FernandoObject, and the
	/// camera fades in only after that walk. EnableFadeFollow is sent without a FadeType here.
	/// </summary>
	private RootCutscene CreateEpizod2FernandoTalk7GlejtFinishedCutscene(int id)
	{
		// Same two entry nodes, in the same order, as the first Episode2 arrival, read from Nodes
		// when StartScene builds this cutscene.
		ArrayList walk = new ArrayList();
		walk.Add(Nodes[PSBConsts.Nodes.kretes_enter_0]);
		walk.Add(Nodes[PSBConsts.Nodes.kretes_enter_1]);
		// The closing group adds AparatSiedziba to the UI, triggers Verb_E2_FotaBurmistrza_Start,
		// bounces the task UI and saves. Once that trigger is set, StartScene's first Episode2
		// test is false, so this talk is not chosen as the entry cutscene again even while Glejt
		// is still held. The Episode3 Aparat use removes AparatSiedziba again.
		return new RootCutscene(id,
		                                     CutsceneFlags.DisableQuickSave,
		                                     new CutsceneCommandGroup(
												new CutsceneCommand(CutsceneCommandType.SetBreak, false),
		                                     	new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, PSBConsts.Paths.Sciezka, SceneObjects[PSBConsts.Objects.KretesStart]),
		                                     	new CutsceneCommand(CutsceneCommandType.SetCameraFollow, AdventureItemType.Kretes, true),
		                                     	new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, PSBConsts.Paths.Sciezka, true),
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes)
		                                     ),
		                                     new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(false, walk)),
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, PSBConsts.Paths.Sciezka, false)
		                                     ),
		                                     new NPCMoveCutscene(AdventureItemType.Kretes, CutsceneFlags.Default, new NPCWalkInfo(PSBConsts.Objects.FernandoTalk, PSBConsts.Objects.FernandoObject)),
		                                     new CameraFadeCutscene(FadeType.FadeIn),
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
		                                             ),
		                                     new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.fe_ps076, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.GiveItem)),
		                                     CutsceneHelpers.FernandoPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.fe_ps076),
		                                     new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps077, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1)),
		                                     CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps077),
		                                     new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.fe_ps078, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.Konspira), new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.Przeszkadzajka)),
		                                     CutsceneHelpers.FernandoPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.fe_ps078),
		                                     new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps079, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
		                                     CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps079),
		                                     new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.fe_ps080, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.GiveItem), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeItem)),
		                                     CutsceneHelpers.FernandoPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.fe_ps080),
		                                     new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps081, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
		                                     CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps081),
		                                     new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
	                                              new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
	                                              new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.AparatSiedziba),
	                                              new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_FotaBurmistrza_Start),
	                                              new CutsceneCommand(CutsceneCommandType.BounceTaskUI),
	                                              new CutsceneCommand(CutsceneCommandType.QuickSave)
	                                              )
		                        		);
	}
	
	// Kopacz2
	private RootCutscene CreateEpizod2Kopacz2Talk1Cutscene(int id)
	{
		// Kretes walks to Kopacz1Talk facing Kopacz2; talk2 below uses Kopacz2Talk instead. Fast
		// forward goes off right after the prefix turned it on, and Kopacz2 turns toward
		// KretesObject. It comes back on in a FastForwardMarker group, then kr_ps084 and ko_ps085
		// play. A 0.5 TimeBlocker follows, fast forward goes off, and Kopacz2 looks back at
		// KopaczStartLook.
		return CreatePSBKretesWalkCutscene(id, PSBConsts.Objects.Kopacz1Talk, PSBConsts.Objects.Kopacz2,
			                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			                                      ),
			                                new NPCMoveCutscene(AdventureItemType.Kopacz2, CutsceneFlags.Default, new NPCWalkInfo(PSBConsts.Objects.Kopacz2, PSBConsts.Objects.KretesObject)),
			                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			                                      ),
			                                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps084, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
			                                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.kr_ps084, new AnimationClipInfo(AdventureItemType.Kopacz2, KopaczObserwujacyAnimations.Drapie_sie)),
			                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps084),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.ko_ps085, new AnimationClipInfo(AdventureItemType.Kopacz2, KopaczObserwujacyAnimations.Gada)),
			                                new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.PSBSpeech.PSB.ko_ps085, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)),
			                                CutsceneHelpers.Kopacz2SpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.ko_ps085),
			                                new TimeBlocker(0.5f),
			                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			                                      ),
			                                new NPCMoveCutscene(AdventureItemType.Kopacz2, CutsceneFlags.Default, new NPCWalkInfo(PSBConsts.Objects.Kopacz2, PSBConsts.Objects.KopaczStartLook))
		                                   );
	}
	
	/// <summary>
	/// Same frame as talk1, but from the Kopacz2Talk spot and without the closing 0.5 wait. Lines
	/// kr_ps094 and ko_ps095 play, and it sets no trigger.
	/// </summary>
	private RootCutscene CreateEpizod2Kopacz2Talk2Cutscene(int id)
	{
		// Both kr_ps094 animations, Kretes's Nuda3 and Kopacz2's Drapie_sie, carry
		// FastForwardMarker. Elsewhere in these talks the second actor's animation usually has the
		// Default flag.
		return CreatePSBKretesWalkCutscene(id, PSBConsts.Objects.Kopacz2Talk, PSBConsts.Objects.Kopacz2,
			                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			                                      ),
			                                new NPCMoveCutscene(AdventureItemType.Kopacz2, CutsceneFlags.Default, new NPCWalkInfo(PSBConsts.Objects.Kopacz2, PSBConsts.Objects.KretesObject)),
			                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			                                      ),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps094, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps094, new AnimationClipInfo(AdventureItemType.Kopacz2, KopaczObserwujacyAnimations.Drapie_sie)),
			                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps094),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.ko_ps095, new AnimationClipInfo(AdventureItemType.Kopacz2, KopaczObserwujacyAnimations.Gada)),
			                                CutsceneHelpers.Kopacz2SpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.ko_ps095),
			                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			                                      ),
			                                new NPCMoveCutscene(AdventureItemType.Kopacz2, CutsceneFlags.Default, new NPCWalkInfo(PSBConsts.Objects.Kopacz2, PSBConsts.Objects.KopaczStartLook))
		                                   );
	}
	
	// Syrena
	private RootCutscene CreateEpizod2SyrenaTalk1Cutscene(int id)
	{
		// Uses the Kopacz2Talk spot and the Kopacz2 look target, with Kopacz2 turning toward
		// Kretes and back, around kr_ps086 and ko_ps087. kr_ps086 is keyed by three ActorAnimation
		// entries: Kretes's Konspira then Gada2, Kretes's TakeUp, and Kopacz2's Obserwuje.
		return CreatePSBKretesWalkCutscene(id, PSBConsts.Objects.Kopacz2Talk, PSBConsts.Objects.Kopacz2,
			                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			                                      ),
			                                new NPCMoveCutscene(AdventureItemType.Kopacz2, CutsceneFlags.Default, new NPCWalkInfo(PSBConsts.Objects.Kopacz2, PSBConsts.Objects.KretesObject)),
			                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			                                      ),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps086, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps086, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeUp)),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps086, new AnimationClipInfo(AdventureItemType.Kopacz2, KopaczObserwujacyAnimations.Obserwuje)),
			                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps086),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.ko_ps087, new AnimationClipInfo(AdventureItemType.Kopacz2, KopaczObserwujacyAnimations.Gada)),
			                                CutsceneHelpers.Kopacz2SpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.ko_ps087),
			                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			                                      ),
			                                new NPCMoveCutscene(AdventureItemType.Kopacz2, CutsceneFlags.Default, new NPCWalkInfo(PSBConsts.Objects.Kopacz2, PSBConsts.Objects.KopaczStartLook))
		                                   );
	}
	
	/// <summary>
	/// Same Kopacz2 frame around ko_ps096 and kr_ps097. Unlike the Episode3 Srubokret use, it sends
	/// no trigger or item command, so nothing in the UI changes here.
	/// </summary>
	private RootCutscene CreateEpizod2SyrenaUseSrubokret1Cutscene(int id)
	{
		// During ko_ps096 Kretes plays TakeMiddle1, flagged DontRepeat, while Kopacz2 speaks with
		// Gada.
		return CreatePSBKretesWalkCutscene(id, PSBConsts.Objects.Kopacz2Talk, PSBConsts.Objects.Kopacz2,
			                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			                                      ),
			                                new NPCMoveCutscene(AdventureItemType.Kopacz2, CutsceneFlags.Default, new NPCWalkInfo(PSBConsts.Objects.Kopacz2, PSBConsts.Objects.KretesObject)),
			                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			                                      ),
		                                    new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.ko_ps096, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeMiddle1)),
			                                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.ko_ps096, new AnimationClipInfo(AdventureItemType.Kopacz2, KopaczObserwujacyAnimations.Gada)),
			                                CutsceneHelpers.Kopacz2SpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.ko_ps096),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps097, new AnimationClipInfo(AdventureItemType.Kopacz2, KopaczObserwujacyAnimations.Obserwuje)),
			                                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.kr_ps097, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
			                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps097),
			                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			                                      ),
			                                new NPCMoveCutscene(AdventureItemType.Kopacz2, CutsceneFlags.Default, new NPCWalkInfo(PSBConsts.Objects.Kopacz2, PSBConsts.Objects.KopaczStartLook))
		                                   );
	}
	
	// Krzyz
	private RootCutscene CreateEpizod2KrzyzTalk1Cutscene(int id)
	{
		// Kopacz2 frame with four lines, kr_ps088, ko_ps089, kr_ps090 and ko_ps091, and no
		// trigger, item or save command.
		return CreatePSBKretesWalkCutscene(id, PSBConsts.Objects.Kopacz2Talk, PSBConsts.Objects.Kopacz2,
			                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			                                      ),
			                                new NPCMoveCutscene(AdventureItemType.Kopacz2, CutsceneFlags.Default, new NPCWalkInfo(PSBConsts.Objects.Kopacz2, PSBConsts.Objects.KretesObject)),
			                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			                                      ),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps088, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseMiddle)),
			                                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.kr_ps088, new AnimationClipInfo(AdventureItemType.Kopacz2, KopaczObserwujacyAnimations.Obserwuje)),
			                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps088),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.ko_ps089, new AnimationClipInfo(AdventureItemType.Kopacz2, KopaczObserwujacyAnimations.Gada)),
			                                CutsceneHelpers.Kopacz2SpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.ko_ps089),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps090, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
			                                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.kr_ps090, new AnimationClipInfo(AdventureItemType.Kopacz2, KopaczObserwujacyAnimations.Drapie_sie)),
			                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps090),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.ko_ps091, new AnimationClipInfo(AdventureItemType.Kopacz2, KopaczObserwujacyAnimations.Gada)),
			                                new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.PSBSpeech.PSB.ko_ps091, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
			                                CutsceneHelpers.Kopacz2SpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.ko_ps091),
			                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			                                      ),
			                                new NPCMoveCutscene(AdventureItemType.Kopacz2, CutsceneFlags.Default, new NPCWalkInfo(PSBConsts.Objects.Kopacz2, PSBConsts.Objects.KopaczStartLook))
		                                   );
	}
	
	// Znak
	private RootCutscene CreateEpizod2ZnakTalk1Cutscene(int id)
	{
		// Kopacz2 frame with kr_ps092 (TakeUp) and ko_ps093, and no trigger, item or save command.
		return CreatePSBKretesWalkCutscene(id, PSBConsts.Objects.Kopacz2Talk, PSBConsts.Objects.Kopacz2,
			                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			                                      ),
			                                new NPCMoveCutscene(AdventureItemType.Kopacz2, CutsceneFlags.Default, new NPCWalkInfo(PSBConsts.Objects.Kopacz2, PSBConsts.Objects.KretesObject)),
			                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			                                      ),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps092, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeUp)),
			                                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.kr_ps092, new AnimationClipInfo(AdventureItemType.Kopacz2, KopaczObserwujacyAnimations.Drapie_sie)),
			                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps092),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.ko_ps093, new AnimationClipInfo(AdventureItemType.Kopacz2, KopaczObserwujacyAnimations.Gada)),
			                                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.ko_ps093, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)),
			                                CutsceneHelpers.Kopacz2SpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.ko_ps093),
			                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			                                      ),
			                                new NPCMoveCutscene(AdventureItemType.Kopacz2, CutsceneFlags.Default, new NPCWalkInfo(PSBConsts.Objects.Kopacz2, PSBConsts.Objects.KopaczStartLook))
		                                   );
	}
	
	// Przedzialy
	private RootCutscene CreateEpizod3KretesEnter(int id)
	{
		// Plain walk-in registered as epizod3_enter_normal in both StartScene lists and chosen
		// there in every episode. It repeats the teleport, Sciezka node walk and collision toggle
		// of the Episode2 first arrival. It then walks Kretes to KretesObject facing MainCamera,
		// fades in and requests QuickSave, with no dialogue and no trigger. SetCameraFollow is
		// sent here without the true argument the Episode2 arrival passes.
		ArrayList walk = new ArrayList();
		walk.Add(Nodes[PSBConsts.Nodes.kretes_enter_0]);
		// The two nodes are added in the order kretes_enter_0 then kretes_enter_1, matching the
		// other arrival cutscenes.
		walk.Add(Nodes[PSBConsts.Nodes.kretes_enter_1]);
		return new RootCutscene(id,
		                                     CutsceneFlags.DisableQuickSave,
		                                     new CutsceneCommandGroup(
												new CutsceneCommand(CutsceneCommandType.SetBreak, false),
		                                     	new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, PSBConsts.Paths.Sciezka, SceneObjects[PSBConsts.Objects.KretesStart]),
		                                     	new CutsceneCommand(CutsceneCommandType.SetCameraFollow, AdventureItemType.Kretes),
		                                     	new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, PSBConsts.Paths.Sciezka, true),
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes, FadeType.FadeIn)
		                                     ),
		                                     new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(false, walk)),
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, PSBConsts.Paths.Sciezka, false)
		                                     ),
		                                     new NPCMoveCutscene(AdventureItemType.Kretes, CutsceneFlags.Default, new NPCWalkInfo(PSBConsts.Objects.KretesObject, PSBConsts.Objects.MainCamera)),
		                                     new CameraFadeCutscene(FadeType.FadeIn),
		                                     new CutsceneCommandGroup(
		                                     		new CutsceneCommand(CutsceneCommandType.QuickSave)
		                                     )
		                                   );
	}
	
	/// <summary>
	/// Episode3 first entry. Kretes appears at KretesEnterSiedziba while ignoring Colliders[Wrota],
	/// and wrota_psb_open plays on Wrota. He walks kretes_exit_1 then kretes_exit_0, the reverse of
	/// the Glejt exit, and the same animation then plays reversed. snd_psbur_dzwi sounds after the
	/// opening and again after the closing.
	/// </summary>
	private RootCutscene CreateEpizod3KretesTalk1Cutscene(int id)
	{
		ArrayList walk = new ArrayList();
		walk.Add(Nodes[PSBConsts.Nodes.kretes_exit_1]);
		walk.Add(Nodes[PSBConsts.Nodes.kretes_exit_0]);
		// After the fade in, kr_ps098 is spoken, and Kretes walks to StraznikTalk facing
		// StraznikObject for s1_ps099 and kr_ps100. The last group sends IgnoreCollision for Wrota
		// with true again and triggers Verb_EP3_PSB_FirstEnter, which switches StartScene to
		// epizod3_enter_normal for later Episode3 entries. It also triggers
		// Verb_E3_FotaBurmistrzaTask_Start, which the Aparat use later closes with the matching
		// Done trigger.
		return new RootCutscene(id,
		                                     CutsceneFlags.DisableQuickSave,
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.SetBreak, false),
		                                     	new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, PSBConsts.Paths.Sciezka, SceneObjects[PSBConsts.Objects.KretesEnterSiedziba]),
		                                     	new CutsceneCommand(CutsceneCommandType.SetCameraFollow, AdventureItemType.Kretes),
		                                     	new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, PSBConsts.Paths.Sciezka, true),
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes, FadeType.FadeIn),
		                                     	new CutsceneCommand(CutsceneCommandType.IgnoreCollision, AdventureItemType.Kretes, Colliders[PSBConsts.Colliders.Wrota], true),
			                                    new CutsceneCommand(CutsceneCommandType.PlayAnimationId, PSBConsts.Objects.Wrota, "wrota_psb_open")
		                                     ),
		                                     new SoundEventCutscene(SoundSystemEvents.PSBSpeech.PSB.snd_psbur_dzwi),
		                                     new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(false, walk)),
		                                     new CutsceneCommandGroup(
			                                    new CutsceneCommand(CutsceneCommandType.PlayAnimationReverseId, PSBConsts.Objects.Wrota, "wrota_psb_open")
		                                     ),
		                                     new SoundEventCutscene(SoundSystemEvents.PSBSpeech.PSB.snd_psbur_dzwi),
		                                     new CameraFadeCutscene(FadeType.FadeIn),
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, PSBConsts.Paths.Sciezka, false),
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
		                                             ),
		                                     CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps098),
		                                     new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                     	new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, PSBConsts.Paths.Sciezka, false),
		                                          	new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                     ),
		                                     new NPCMoveCutscene(AdventureItemType.Kretes, CutsceneFlags.Default, new NPCWalkInfo(PSBConsts.Objects.StraznikTalk, PSBConsts.Objects.StraznikObject)),
		                                     new CutsceneCommandGroup(
		                                     	new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
		                                             ),
		                                     new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.s1_ps099, new AnimationClipInfo(AdventureItemType.Straznik1PSB, StraznikAnimations.Gada_formalnie)),
		                                     new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.s1_ps099, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 2f), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
		                                     CutsceneHelpers.CreatePSBStraznik1SpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.s1_ps099),
		                                     new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps100, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad2), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown)),
		                                     CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps100),
		                                     new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                              new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
		                                              new CutsceneCommand(CutsceneCommandType.IgnoreCollision, AdventureItemType.Kretes, Colliders[PSBConsts.Colliders.Wrota], true),
		                                              new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_EP3_PSB_FirstEnter),
		                                              new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E3_FotaBurmistrzaTask_Start),
		                                              new CutsceneCommand(CutsceneCommandType.BounceTaskUI),
		                                              new CutsceneCommand(CutsceneCommandType.QuickSave)
		                        		              )
		                                   );
	}
	
	// Fernando
	private RootCutscene CreateEpizod3FernandoTalk1Cutscene(int id)
	{
		// One line, fe_ps101 with Konspira, through the plain walk builder at the Fernando spot.
		// It sets no trigger.
		return CreatePSBKretesWalkCutscene(id, PSBConsts.Objects.FernandoTalk, PSBConsts.Objects.FernandoObject,
		                                 new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.fe_ps101, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.Konspira)),
		                                 CutsceneHelpers.FernandoPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.fe_ps101),
		                                 new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                       new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                 )
		);
	}
	
	/// <summary>
	/// Episode3 Aparat handover that ends with FernandoPSB walking away. It uses the plain walk
	/// builder, so there is no FernandoPSB IdleBlocker.
	/// </summary>
	private RootCutscene CreateEpizod3FernandoUseAparat1Cutscene(int id)
	{
		// Four nodes, fernando_exit_0 to _3, for FernandoPSB's walk at the end. This is the only
		// node walk in the class made by FernandoPSB rather than by Kretes.
		ArrayList walk = new ArrayList();
		walk.Add(Nodes[PSBConsts.Nodes.fernando_exit_0]);
		walk.Add(Nodes[PSBConsts.Nodes.fernando_exit_1]);
		walk.Add(Nodes[PSBConsts.Nodes.fernando_exit_2]);
		walk.Add(Nodes[PSBConsts.Nodes.fernando_exit_3]);
		// kr_ps102's TakeItem runs with FernandoPSB's GiveItem keyed on fe_ps076, and a group
		// removes AparatSiedziba from the UI after a 0.7 TimeBlocker. The dialogue runs to
		// fe_ps114 and includes Straznik1PSB's s1_ps108. FernandoPSB then ignores walk-surface
		// collision on Sciezka, walks the exit nodes and is moved to
		// GameConfig.i3DNPCInvisibleLayer. FotaBurmistrzaTask_Done, SpotkacRuchuOporuTask_Start
		// and OdszukacRuchuOporuTask_Start are triggered, the task UI bounces, and QuickSave
		// follows.
		return CreatePSBKretesWalkCutscene(id, PSBConsts.Objects.FernandoTalk, PSBConsts.Objects.FernandoObject,
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps102, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeItem)),
			                                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.fe_ps076, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.GiveItem)),
			                                new BaseGroupCutscene(CutsceneFlags.Default,
			                                      new TimeBlocker(0.7f),
			                                      new CutsceneCommandGroup(
		                                              new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.AparatSiedziba)
		                                      )
			
			                                     ),
			                                 CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps102),
			                                 new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.fe_ps103, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.Konspira)),
			                                 CutsceneHelpers.FernandoPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.fe_ps103),
			                                 new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps104, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad2), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
			                                 CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps104),
			                                 new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.fe_ps105, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.Konspira)),
			                                 CutsceneHelpers.FernandoPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.fe_ps105),
			                                 new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps106, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.czypada), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
			                                 CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps106),
			                                 new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.fe_ps107, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.Konspira)),
			                                 CutsceneHelpers.FernandoPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.fe_ps107),
			                                 new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.s1_ps108, new AnimationClipInfo(AdventureItemType.Straznik1PSB, StraznikAnimations.Gada_wrogo)),
			                                 new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.s1_ps108, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
			                                 CutsceneHelpers.CreatePSBStraznik1SpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.s1_ps108),
			                                 new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps109, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3, 1.5f), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 2f, 2f), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.moknie)),
			                                 CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps109),
			                                 new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.fe_ps110, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.Przeszkadzajka), new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.Konspira)),
			                                 new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.fe_ps110, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown, 0.5f), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.moknie), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
			                                 CutsceneHelpers.FernandoPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.fe_ps110),
			                                 new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps111, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
			                                 new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.fe_ps110, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.RozgladaSie)),
			                                 CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps111),
			                                 new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.fe_ps112, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.GiveItem), new AnimationClipInfo(AdventureItemType.FernandoPSB, KretesAnimations.Konspira)),
			                                 new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.fe_ps112, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
			                                 CutsceneHelpers.FernandoPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.fe_ps112),
			                                 new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps113, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
			                                 CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps113),
			                                 new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.fe_ps114, new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.Konspira), new AnimationClipInfo(AdventureItemType.FernandoPSB, FernandoAnimations.RozgladaSie)),
			                                 CutsceneHelpers.FernandoPSBSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.fe_ps114),
			                                 new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			                                       new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			                                 ),
			                                 new CutsceneCommandGroup(
		                                       new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.FernandoPSB, PSBConsts.Paths.Sciezka, true)
		                                     ),
			                                 new NPCMoveCutscene(AdventureItemType.FernandoPSB, new NPCWalkInfo(false, walk)),
			                                 new CutsceneCommandGroup(
				                                      new CutsceneCommand(CutsceneCommandType.SetLayerAdvnetureItem, AdventureItemType.FernandoPSB, GameConfig.i3DNPCInvisibleLayer),
				                                      new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E3_FotaBurmistrzaTask_Done),
				                                      new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E3_SpotkacRuchuOporuTask_Start),
				                                      new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E3_OdszukacRuchuOporuTask_Start),
				                                      new CutsceneCommand(CutsceneCommandType.BounceTaskUI)
				                                     ),
				                         new CutsceneCommandGroup(
		                                         new CutsceneCommand(CutsceneCommandType.QuickSave)
		                                     )
		
		                                );
	}
	
	// Straznik1
	private RootCutscene CreateEpizod3Straznik1Talk1Cutscene(int id)
	{
		// Episode3 Straznik1PSB exchange from s1_ps115 to kr_ps120 through the plain walk builder.
		// Unlike the Episode2 talks, it adds no Straznik1PSB IdleBlocker and has no move command
		// for Straznik1PSB. It sets no trigger.
		return CreatePSBKretesWalkCutscene(id, PSBConsts.Objects.StraznikTalk, PSBConsts.Objects.StraznikObject,
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.s1_ps115, new AnimationClipInfo(AdventureItemType.Straznik1PSB, StraznikAnimations.Gada_wrogo)),
			                                CutsceneHelpers.CreatePSBStraznik1SpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.s1_ps115),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps116, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1)),
			                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps116),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.s1_ps117, new AnimationClipInfo(AdventureItemType.Straznik1PSB, StraznikAnimations.Gada_wrogo)),
			                                CutsceneHelpers.CreatePSBStraznik1SpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.s1_ps117),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps118, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
			                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps118),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.s1_ps119, new AnimationClipInfo(AdventureItemType.Straznik1PSB, StraznikAnimations.Gada_formalnie)),
			                                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.s1_ps119, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
			                                CutsceneHelpers.CreatePSBStraznik1SpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.s1_ps119),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps120, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)),
			                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps120),
			                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                       new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                 )
		);
	}
	
	// Krzyz
	private RootCutscene CreateEpizod3KrzyzTalk1Cutscene(int id)
	{
		// Kopacz2 frame carrying kr_ps121, ko_ps122, kr_ps123 and ko_ps124, with no trigger or
		// save. The group that turns fast forward back on after Kopacz2's turn has no
		// FastForwardMarker flag here.
		return CreatePSBKretesWalkCutscene(id, PSBConsts.Objects.Kopacz2Talk, PSBConsts.Objects.Kopacz2,
			                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			                                      ),
			                                new NPCMoveCutscene(AdventureItemType.Kopacz2, CutsceneFlags.Default, new NPCWalkInfo(PSBConsts.Objects.Kopacz2, PSBConsts.Objects.KretesObject)),
			                                new CutsceneCommandGroup(
			                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			                                      ),
			                                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps121, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.czypada), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
			                                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.kr_ps121, new AnimationClipInfo(AdventureItemType.Kopacz2, KopaczObserwujacyAnimations.Obserwuje)),
			                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps121),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.ko_ps122, new AnimationClipInfo(AdventureItemType.Kopacz2, KopaczObserwujacyAnimations.Gada)),
			                                new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.PSBSpeech.PSB.ko_ps122, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
			                                CutsceneHelpers.Kopacz2SpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.ko_ps122),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps123, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
			                                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.kr_ps123, new AnimationClipInfo(AdventureItemType.Kopacz2, KopaczObserwujacyAnimations.Obserwuje)),
			                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps123),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.ko_ps124, new AnimationClipInfo(AdventureItemType.Kopacz2, KopaczObserwujacyAnimations.Gada)),
			                                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.ko_ps124, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
			                                CutsceneHelpers.Kopacz2SpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.ko_ps124),
			                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			                                      ),
			                                new NPCMoveCutscene(AdventureItemType.Kopacz2, CutsceneFlags.Default, new NPCWalkInfo(PSBConsts.Objects.Kopacz2, PSBConsts.Objects.KopaczStartLook))
		                                   );
	}
	
	// Kopacz2
	private RootCutscene CreateEpizod3Kopacz2Talk1Cutscene(int id)
	{
		// Longest Kopacz2 conversation, kr_ps125 to ko_ps132, with ko_ps128 split into events a
		// and b. After Kopacz2 looks back at KopaczStartLook, the cutscene triggers
		// Verb_KopaczeEp3_Gadka1 and then requests QuickSave, each in its own group.
		return CreatePSBKretesWalkCutscene(id, PSBConsts.Objects.Kopacz1Talk, PSBConsts.Objects.Kopacz2,
			                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			                                      ),
			                                new NPCMoveCutscene(AdventureItemType.Kopacz2, CutsceneFlags.Default, new NPCWalkInfo(PSBConsts.Objects.Kopacz2, PSBConsts.Objects.KretesObject)),
			                                new CutsceneCommandGroup(
			                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			                                      ),
			                                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps125, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
			                                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.kr_ps125, new AnimationClipInfo(AdventureItemType.Kopacz2, KopaczObserwujacyAnimations.Drapie_sie)),
			                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps125),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.ko_ps126, new AnimationClipInfo(AdventureItemType.Kopacz2, KopaczObserwujacyAnimations.Gada)),
			                                CutsceneHelpers.Kopacz2SpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.ko_ps126),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps127, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
			                                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.kr_ps127, new AnimationClipInfo(AdventureItemType.Kopacz2, KopaczObserwujacyAnimations.Obserwuje)),
			                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps127),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.ko_ps128a, new AnimationClipInfo(AdventureItemType.Kopacz2, KopaczObserwujacyAnimations.Gada)),
			                                new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.PSBSpeech.PSB.ko_ps128a, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2, 2f), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
			                                CutsceneHelpers.Kopacz2SpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.ko_ps128a),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.ko_ps128b, new AnimationClipInfo(AdventureItemType.Kopacz2, KopaczObserwujacyAnimations.Gada)),
			                                new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.PSBSpeech.PSB.ko_ps128b, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
			                                CutsceneHelpers.Kopacz2SpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.ko_ps128b),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps129, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
			                                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.kr_ps129, new AnimationClipInfo(AdventureItemType.Kopacz2, KopaczObserwujacyAnimations.Obserwuje)),
			                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps129),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.ko_ps130, new AnimationClipInfo(AdventureItemType.Kopacz2, KopaczObserwujacyAnimations.Gada)),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker | CutsceneFlags.DontRepeat, SoundSystemEvents.PSBSpeech.PSB.ko_ps130, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
			                                CutsceneHelpers.Kopacz2SpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.ko_ps130),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps131, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
			                                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.kr_ps131, new AnimationClipInfo(AdventureItemType.Kopacz2, KopaczObserwujacyAnimations.Obserwuje)),
			                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps131),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.ko_ps132, new AnimationClipInfo(AdventureItemType.Kopacz2, KopaczObserwujacyAnimations.Gada)),
			                                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.ko_ps132, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 2f)),
			                                CutsceneHelpers.Kopacz2SpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.ko_ps132),
			                                new CutsceneCommandGroup(
			                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			                                      ),
			                                new NPCMoveCutscene(AdventureItemType.Kopacz2, CutsceneFlags.Default, new NPCWalkInfo(PSBConsts.Objects.Kopacz2, PSBConsts.Objects.KopaczStartLook)),
			                                new CutsceneCommandGroup(
			                                      new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_KopaczeEp3_Gadka1)
			                                      ),
		                                    new CutsceneCommandGroup(
		                            		  new CutsceneCommand(CutsceneCommandType.QuickSave)
		                                      )
		                                   );
	}
	
	/// <summary>
	/// Shorter follow-up from the same Kopacz1Talk spot: kr_ps133, ko_ps134 and kr_ps135. It sets
	/// no trigger and requests no save.
	/// </summary>
	private RootCutscene CreateEpizod3Kopacz2Talk2Cutscene(int id)
	{
		return CreatePSBKretesWalkCutscene(id, PSBConsts.Objects.Kopacz1Talk, PSBConsts.Objects.Kopacz2,
			                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			                                      ),
			                                new NPCMoveCutscene(AdventureItemType.Kopacz2, CutsceneFlags.Default, new NPCWalkInfo(PSBConsts.Objects.Kopacz2, PSBConsts.Objects.KretesObject)),
			                                new CutsceneCommandGroup(
			                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			                                      ),
			                                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps133, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
			                                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.kr_ps133, new AnimationClipInfo(AdventureItemType.Kopacz2, KopaczObserwujacyAnimations.Drapie_sie)),
			                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps133),
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.ko_ps134, new AnimationClipInfo(AdventureItemType.Kopacz2, KopaczObserwujacyAnimations.Gada)),
			                                new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.PSBSpeech.PSB.ko_ps134, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
			                                CutsceneHelpers.Kopacz2SpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.ko_ps134),
			                                new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps135, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)),
			                                new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.PSBSpeech.PSB.kr_ps135, new AnimationClipInfo(AdventureItemType.Kopacz2, KopaczObserwujacyAnimations.Drapie_sie)),
			                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps135),
			                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			                                      ),
			                                new NPCMoveCutscene(AdventureItemType.Kopacz2, CutsceneFlags.Default, new NPCWalkInfo(PSBConsts.Objects.Kopacz2, PSBConsts.Objects.KopaczStartLook))
		                                   );
	}
	
	// Syrena
	private RootCutscene CreateEpizod3SyrenaTalk1Cutscene(int id)
	{
		// Walks Kretes to SyrenaPlace facing Syrena and plays kr_ps137 (LookUp, then czypada). No
		// other actor moves and no state command is sent.
		return CreatePSBKretesWalkCutscene(id, PSBConsts.Objects.SyrenaPlace, PSBConsts.Objects.Syrena,
			                                new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps137, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookUp), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.czypada)),
			                                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps137),
			                                new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
			                                      new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
			                                      )
		                                   );
	}
	
	/// <summary>
	/// Episode3 use of Srubokret on Syrena, built with the RootCutscene overload that also takes
	/// PSBConsts.Paths.Sciezka. Kretes walks to SyrenaPlace facing Syrena between SetBreak true and
	/// false, with -1 as the third NPCWalkInfo argument.
	/// </summary>
	private RootCutscene CreateEpizod3SyrenaUseSrubokret1Cutscene(int id)
	{
		// The blocker group plays TakeMiddle2 (DontRepeat) through the long ActorAnimation
		// overload, whose numbers include 0.7. It triggers Verb_SyrenaPSB_Take, adds SyrenaPSB and
		// removes Srubokret from the UI, and waits on EventBlocker(-1, false, 1). It then walks
		// Kretes to KretesObject facing MainCamera and plays kr_ps136. The ActorAnimation's first
		// argument and the EventBlocker's last are both 1. Fast forward goes off and QuickSave
		// follows after the group.
		return new RootCutscene(id,
		                        PSBConsts.Paths.Sciezka,
		                        CutsceneFlags.Default,
		                        new CutsceneCommandGroup(
		                        		new CutsceneCommand(CutsceneCommandType.SetBreak, true)
		                        ),
		                        new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(PSBConsts.Objects.SyrenaPlace, PSBConsts.Objects.Syrena, -1)),
		                        new CutsceneCommandGroup(
		                        		new CutsceneCommand(CutsceneCommandType.SetBreak, false)
		                        ),
		                        new BaseGroupCutscene(CutsceneFlags.Blocker,
		                                              new ActorAnimation(1, 0f, 0f, 0.7f, 0, CutsceneFlags.Blocker | CutsceneFlags.DontRepeat, -1, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeMiddle2)),
		                                              new CutsceneCommandGroup(
		                                                                       new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_SyrenaPSB_Take),
		                                                                       new CutsceneCommand(CutsceneCommandType.AddItemUI, AdventureItemType.SyrenaPSB),
		                                                                       new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.Srubokret)
		                                                                       ),
		                        						      new EventBlocker(-1, false, 1),
		                        							  new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(PSBConsts.Objects.KretesObject, PSBConsts.Objects.MainCamera)),
		                        							  new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                        									new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
		                        									),
		                        							  new ActorAnimation(AdventureItemType.Kretes, CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps136, KretesAnimations.Gada2),
		                                              CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps136)
		                        	                  ),
		                       new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                        		new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                        ),
		                       new CutsceneCommandGroup(
		                            new CutsceneCommand(CutsceneCommandType.QuickSave)
		                        )
		                            );
	}
	
	/// <summary>
	/// Static builder used by both Episode5 Obwieszczenie talks. The sequence is SetBreak true, a
	/// Kretes walk to `walk` facing `look`, SetBreak false, and then EnableFastForward true in its
	/// own separate group. Because it is static, it reads no instance state, and its result depends
	/// only on its arguments.
	/// </summary>
	public static RootCutscene CreatePSBObwieszczenieCutscene(int id, int walk, int look, params Cutscene[] cuts)
	{
		RootCutscene root = new RootCutscene(id,
		                                     CutsceneFlags.Default,
		                                     new CutsceneCommandGroup(
		                                     		new CutsceneCommand(CutsceneCommandType.SetBreak, true)
		                                     ),
		                                     new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(walk, look)),
		                                     new CutsceneCommandGroup(
		                                     		new CutsceneCommand(CutsceneCommandType.SetBreak, false)
		                                     ),
		                                     new CutsceneCommandGroup(
		                                       new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
		                                     )
		                                     );
		
		// The caller's lines go after the fast-forward group, so they start with fast forward
		// enabled, as in the instance builders.
		root.AppendCutscenes(cuts);
		return root;
	}
	
	// EPIZOD 5
	private RootCutscene CreateEpizod5ObwieszczeniePSBTalk1Cutscene(int id)
	{
		// The argument n (1 to 5 from StartScene) is shifted by n - 1 on three bases. n = 3 gives
		// id epizod5_obwieszczeniePSB_talk_1 + 2, walk object ObwieszczenieTalk + 2 and look
		// ObwieszczenieLook + 2, so each base needs five consecutive constants. After kr_wi124a to
		// c, Verb_E5_Obwieszczenie_First is triggered and incTriggerKostium is invoked by name on
		// E6_ZdemaskowacBurmistrzaTask. Then come nested AbortOnFalse groups checking
		// TriggerKostiumCheck and E5_MagnesTask's ItemNotSpawnedYet. Verb_E5_MagnesTask_Start and
		// BounceTaskUI sit innermost.
		return CreatePSBObwieszczenieCutscene(
			PSBConsts.Cutscenes.epizod5_obwieszczeniePSB_talk_1 + id - 1,
			PSBConsts.Objects.ObwieszczenieTalk + id - 1,
			PSBConsts.Objects.ObwieszczenieLook + id - 1,
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi124a, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi124a),
			new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi124b, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.czypada), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi124b),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi124c, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi124c),
			new CutsceneCommandGroup(
			                                      new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E5_Obwieszczenie_First)
			                                      ),
			new InvokeMethodCutscene(AdventureItemType.E6_ZdemaskowacBurmistrzaTask, "incTriggerKostium"),
			new ConditionalGroupCutscene(1, CutsceneFlags.Blocker, AdventureItemType.E6_ZdemaskowacBurmistrzaTask, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnFalse, "TriggerKostiumCheck",
			                             new ConditionalGroupCutscene(2, CutsceneFlags.Blocker, AdventureItemType.E5_MagnesTask, InvokeObjectType.AdventureObject, AbortConditionMode.AbortOnFalse, AdventureState.ItemNotSpawnedYet,
			                                                                  new CutsceneCommandGroup(
			                                                                   		new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E5_MagnesTask_Start),
			                                                                   		new CutsceneCommand(CutsceneCommandType.BounceTaskUI)
			                                                                  )
			                                         )
			                             ),
			new CutsceneCommandGroup(
		         	new CutsceneCommand(CutsceneCommandType.QuickSave)
			)
		);
	}
	
	/// <summary>
	/// Second kind of Obwieszczenie talk. It uses the same n - 1 offset scheme, with
	/// epizod5_obwieszczeniePSB_talk_2 as the id base.
	/// </summary>
	private RootCutscene CreateEpizod5ObwieszczeniePSBTalk2Cutscene(int id)
	{
		// Uses the same walk and look offsets as Talk1, so for a given n both kinds walk to the
		// same ObwieszczenieTalk + n - 1 spot. It plays one kr_wi125 line from the WiezienieSpeech
		// events and sends no trigger or save.
		return CreatePSBObwieszczenieCutscene(
			PSBConsts.Cutscenes.epizod5_obwieszczeniePSB_talk_2 + id - 1,
			PSBConsts.Objects.ObwieszczenieTalk + id - 1,
			PSBConsts.Objects.ObwieszczenieLook + id - 1,
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi125, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WiezienieSpeech.Wiezienie.kr_wi125)
		);
	}

	/// <summary>
	/// Episode5 Pomnik use, built with a RootCutscene overload that takes no CutsceneFlags. Kretes
	/// walks to PomnikPlace facing PomnikLook and says kr_ps138, and a UseUp animation keyed on the
	/// same event follows the speech before a 0.7 TimeBlocker. The blocker group sets layer id 11
	/// on PomnikDzwgnia and 0 on PomnikPrzejscie, plays pomnik_psb_move on PomnikParent, and
	/// triggers Verb_PSB_Przejscie_Active. It also plays snd_psbur_posagLapa as a blocker, followed
	/// by snd_psbur_posagPrzes, before kr_ps139 and QuickSave.
	/// </summary>
	private RootCutscene CreateEpizod5StatulaTalk1Cutscene(int id)
	{
		return new RootCutscene(id,
		                                     new CutsceneCommandGroup(
		                                     		new CutsceneCommand(CutsceneCommandType.SetBreak, true)
		                                     ),
		                                     new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(PSBConsts.Objects.PomnikPlace, PSBConsts.Objects.PomnikLook)),
		                                     new CutsceneCommandGroup(
		                                     		new CutsceneCommand(CutsceneCommandType.SetBreak, false),
		                                     		new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
		                                     ),
		                                     new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.PSBSpeech.PSB.kr_ps138, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookUp)),
		                                     CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps138),
		                                     new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps138, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseUp)),
		                                     new TimeBlocker(0.7f),
		                                     new BaseGroupCutscene(CutsceneFlags.Blocker,
		                                                           new CutsceneCommandGroup(
		                                                                                    new CutsceneCommand(CutsceneCommandType.SetLayerId, PSBConsts.Colliders.PomnikDzwgnia, 11),
		                                                                                    new CutsceneCommand(CutsceneCommandType.SetLayerId, PSBConsts.Colliders.PomnikPrzejscie, 0),
		                                                                                    new CutsceneCommand(CutsceneCommandType.PlayAnimationId, PSBConsts.Objects.PomnikParent, "pomnik_psb_move"),
		                                                                                    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_PSB_Przejscie_Active)
		                                                           ),
		                                                           new SoundEventCutscene(SoundSystemEvents.PSBSpeech.PSB.snd_psbur_posagLapa, CutsceneFlags.Blocker),
		                                                           new SoundEventCutscene(SoundSystemEvents.PSBSpeech.PSB.snd_psbur_posagPrzes)
		                                                          ),
		                                     new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps139, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1)),
		                                     CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps139),
		                                     new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                       new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                     ),
		                                     new CutsceneCommandGroup(
		                            			 new CutsceneCommand(CutsceneCommandType.QuickSave)
		                                     )
		                                     );
	}

	/// <summary>
	/// Walks Kretes to the Kopacz2Talk spot facing Kopacz2 and plays kr_ps140 with Drapie. Unlike
	/// the Episode2 and Episode3 Kopacz2 talks, Kopacz2 gets no move command here.
	/// </summary>
	private RootCutscene CreateEpizod5TunelTalk1Cutscene(int id)
	{
		return CreatePSBKretesWalkCutscene(id, PSBConsts.Objects.Kopacz2Talk, PSBConsts.Objects.Kopacz2,
		                                 new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.PSBSpeech.PSB.kr_ps140, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
		                                 CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.PSBSpeech.PSB.kr_ps140),
		                                 new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
		                                       new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
		                                 )
		);
	}

	/// <summary>
	/// Episode5 exit toward SiedzibaBurmistrza. It ends with SetLocation to that location, which is
	/// the previous location StartScene tests before choosing epizod5_SB_Enter.
	/// </summary>
	private RootCutscene CreateEpizod5SBExit(int id)
	{
		// The nodes are added as ep5_enter_2, _1 and _0, the reverse of the order SBEnter walks.
		ArrayList walk = new ArrayList();
		walk.Add(Nodes[PSBConsts.Nodes.ep5_enter_2]);
		walk.Add(Nodes[PSBConsts.Nodes.ep5_enter_1]);
		walk.Add(Nodes[PSBConsts.Nodes.ep5_enter_0]);
		// Uses the Sciezka-path overload. Kretes walks to ep5exit facing ep5enter between SetBreak
		// true and false. Then walk-surface collision on Sciezka is ignored, footstep graphics go
		// off and a FadeOut fade-follow is set. The camera fades out with 10 as the first argument
		// and 1 as the last, Kretes walks the three nodes, EventBlocker(-1, false, 10) waits, and
		// SetLocation switches. The fade's first argument and the blocker's last argument are both
		// 10. No QuickSave is requested.
		return new RootCutscene(id,
		                        PSBConsts.Paths.Sciezka,
		                        CutsceneFlags.Default,
		                        new CutsceneCommandGroup(
		                        		new CutsceneCommand(CutsceneCommandType.SetBreak, true)
		                        ),
		                        new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(PSBConsts.Objects.ep5exit, PSBConsts.Objects.ep5enter)),
		                        new CutsceneCommandGroup(
		                        		new CutsceneCommand(CutsceneCommandType.SetBreak, false),
		                        		new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, PSBConsts.Paths.Sciezka, true),
		                        		new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false),
		                        		new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes, FadeType.FadeOut)
		                        ),
		                        new CameraFadeCutscene(10, FadeType.FadeOut, CutsceneFlags.Default, 1f),
		                        new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(false, walk)),
		                        new EventBlocker(-1, false, 10),
		                        new CutsceneCommandGroup(
		                        	new CutsceneCommand(CutsceneCommandType.SetLocation, Location.SiedzibaBurmistrza)
		                        )
		                            );
	}
	
	/// <summary>
	/// Episode5 return from SiedzibaBurmistrza, chosen by StartScene when that was the previous
	/// location. Kretes is teleported to ep5enter and walks the ep5 nodes with Sciezka collision
	/// ignored, then the collision is restored. He walks to KretesObject facing MainCamera, the
	/// camera fades in, and QuickSave is requested.
	/// </summary>
	private RootCutscene CreateEpizod5SBEnter(int id)
	{
		// The nodes are added as ep5_enter_0, _1 and _2, the reverse of the SBExit list.
		ArrayList walk = new ArrayList();
		walk.Add(Nodes[PSBConsts.Nodes.ep5_enter_0]);
		walk.Add(Nodes[PSBConsts.Nodes.ep5_enter_1]);
		walk.Add(Nodes[PSBConsts.Nodes.ep5_enter_2]);
		return new RootCutscene(id,
		                        CutsceneFlags.DisableQuickSave,
		                        new CutsceneCommandGroup(
		                        	new CutsceneCommand(CutsceneCommandType.SetBreak, false),
		                            new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, PSBConsts.Paths.Sciezka, SceneObjects[PSBConsts.Objects.ep5enter]),
		                     	    new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes),
		                        	new CutsceneCommand(CutsceneCommandType.SetCameraFollow, AdventureItemType.Kretes, true),
		                        	new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, PSBConsts.Paths.Sciezka, true)
		                        ),
		                        new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(false, walk)),
		                        new CutsceneCommandGroup(
		                        	new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, PSBConsts.Paths.Sciezka, false)
		                        ),
		                        new NPCMoveCutscene(AdventureItemType.Kretes, CutsceneFlags.Default, new NPCWalkInfo(PSBConsts.Objects.KretesObject, PSBConsts.Objects.MainCamera)),
		                        new CameraFadeCutscene(FadeType.FadeIn),
		                        new CutsceneCommandGroup(
		 								new CutsceneCommand(CutsceneCommandType.QuickSave)
		                        )
		                      );
	}
	
	////////////////////////////////////////////////////////////////////////////////////////////////
	// CHEATS
	private void AddItems()
	{
		// Goes through every entry of ManagerScript.AdventureObjects. The `as` cast yields null
		// for any entry that is not an AdventureItem, and those are skipped together with items
		// whose UIFrames is null or empty, so only items with at least one UI frame are added.
		for (int i = 0; i < ManagerScript.AdventureObjects.Length; i++)
		{
			AdventureItem item = ManagerScript.AdventureObjects[i] as AdventureItem;
			if (item != null && item.UIFrames != null && item.UIFrames.Length > 0)
			{
				// Adds each such item with UIOperationOptions.NoGUI, reading the item type from
				// the array entry that passed the checks.
				ManagerScript.AddItemUI(ManagerScript.AdventureObjects[i].Item, UIOperationOptions.NoGUI);
			}
		}
	}
	
	/// <summary>
	/// Developer key cheat. Input.GetKeyDown is true only on the frame T goes down, so holding T
	/// adds the items once per press, not once per frame.
	/// </summary>
	private void Testy()
	{
		if (Input.GetKeyDown(KeyCode.T))
		{
			AddItems();
		}
	}

	/// <summary>
	/// The base update runs first. The cheat check follows only when AdventureManager.IsDeveloper
	/// is true, so T does nothing while it is false.
	/// </summary>
	public override void SceneUpdate()
	{
		base.SceneUpdate();
		
		if (AdventureManager.IsDeveloper)
		{
		    Testy();
		}
	}

	/// <summary>
	/// IMGUI panel made of one horizontal row with four vertical columns. Each Begin call is
	/// matched by its End inside this method, which Unity's layout groups require. GUILayout.Button
	/// returns true on the frame of the click, so each action runs once per click.
	/// </summary>
	protected void OnCheatsGUI_Ep2()
	{
		GUILayout.BeginHorizontal();
		GUILayout.BeginVertical();
		GUILayout.Label("Lucinda");
		if (GUILayout.Button("FormularzKitTask_Start"))
		{
			// Fires the trigger directly on ManagerScript, without playing any cutscene.
			ManagerScript.Trigger(AdventureTrigger.Verb_E2_FormularzKitTask_Start);
		}
		if (GUILayout.Button("FormularzKitTask_Done"))
		{
			ManagerScript.Trigger(AdventureTrigger.Verb_E2_FormularzKitTask_Done);
		}
		GUILayout.EndVertical();
		GUILayout.BeginVertical();
		GUILayout.Label("Straznik");
		if (GUILayout.Button("Dodaj glejt"))
		{
			// Adds Glejt through the AddItemUI overload without options, not the NoGUI form
			// AddItems uses. Holding Glejt in Episode2 is what StartScene tests before playing the
			// Glejt-finished talk.
			ManagerScript.AddItemUI(AdventureItemType.Glejt);
		}
		GUILayout.EndVertical();
		GUILayout.BeginVertical();
		GUILayout.Label("Fernando");
		if (GUILayout.Button("LegitymacjaTask_Start"))
		{
			ManagerScript.Trigger(AdventureTrigger.Verb_E2_LegitymacjaTask_Start);
		}
		if (GUILayout.Button("PieniadzeTask_Start"))
		{
			ManagerScript.Trigger(AdventureTrigger.Verb_E2_PieniadzeTask_Start);
		}
		if (GUILayout.Button("PieniadzeTask_Done"))
		{
			ManagerScript.Trigger(AdventureTrigger.Verb_E2_PieniadzeTask_Done);
		}
		if (GUILayout.Button("Plakat wiezienie"))
		{
			ManagerScript.AddItemUI(AdventureItemType.PlakatFarma);
		}
		if (GUILayout.Button("Plakat serowy"))
		{
			ManagerScript.AddItemUI(AdventureItemType.PlakatSerowy);
		}
		if (GUILayout.Button("Plakat wysypisko"))
		{
			ManagerScript.AddItemUI(AdventureItemType.PlakatWysypisko);
		}
		if (GUILayout.Button("Plakat rynek"))
		{
			ManagerScript.AddItemUI(AdventureItemType.PlakatRynek);
		}
		if (GUILayout.Button("Plakat"))
		{
			ManagerScript.AddItemUI(AdventureItemType.Plakat);
		}
		GUILayout.EndVertical();
		
		GUILayout.BeginVertical();
		GUILayout.Label("Inne");
		if (GUILayout.Button("Dodaj srubokret"))
		{
			// Srubokret is the item that the Episode3 Syrena use removes from the UI, so adding it
			// here lets that cutscene run its RemoveItemUI command on a held item.
			ManagerScript.AddItemUI(AdventureItemType.Srubokret);
		}
		GUILayout.EndVertical();
		
		GUILayout.EndHorizontal();
	}

	/// <summary>
	/// Two columns. The first triggers Verb_E3_SpotkacRuchuOporuTask_Start, one of the triggers the
	/// Episode3 Aparat use also sets. The second triggers Verb_SprejUse.
	/// </summary>
	protected void OnCheatsGUI_Ep3()
	{
		GUILayout.BeginHorizontal();
		GUILayout.BeginVertical();
		GUILayout.Label("Fernando");
		if (GUILayout.Button("SpotkacRuchuOporuTask_Start"))
		{
			ManagerScript.Trigger(AdventureTrigger.Verb_E3_SpotkacRuchuOporuTask_Start);
		}
		GUILayout.EndVertical();
		
		GUILayout.BeginVertical();
		GUILayout.Label("Inne");
		if (GUILayout.Button("Verb_SprejUse"))
		{
			// Verb_SprejUse is triggered first, and SetLocation is then called with this scene's
			// own SceneLocation, so the trigger is already set when SetLocation runs.
			ManagerScript.Trigger(AdventureTrigger.Verb_SprejUse);
			ManagerScript.SetLocation(SceneLocation);
		}
		GUILayout.EndVertical();
		
		GUILayout.EndHorizontal();
	}

	/// <summary>
	/// Draws nothing. The Episode5 case in OnCheatsGUI still calls it, so each of the three
	/// episodes named in the switch has its own method.
	/// </summary>
	protected void OnCheatsGUI_Ep5()
	{
	}
	
	/// <summary>
	/// The base cheats draw first. Then comes one row with the current episode and three buttons,
	/// and below it the panel for the current episode. Episodes other than 2, 3 and 5 match no case
	/// and get no panel.
	/// </summary>
	public override void OnCheatsGUI()
	{
		base.OnCheatsGUI();

		GUILayout.BeginHorizontal();
		GUILayout.Label("Current: " + ManagerScript.CurrentEpisode.ToString());
		if (GUILayout.Button("Restart episode 2"))
		{
			// Destroys the ManagerScript GameObject, stores the current scene name under
			// GameConfig.LoadScenePrefs and loads GameConfig.PustakScene. Unity's Destroy takes
			// effect at the end of the frame, so the next two lines still run.
			Destroy(ManagerScript.gameObject);
			
			PlayerPrefs.SetString(GameConfig.LoadScenePrefs, Application.loadedLevelName);
			// The name was written to PlayerPrefs on the line before this load call, using Unity's
			// older Application.loadedLevelName and Application.LoadLevel scene API.
			Application.LoadLevel(GameConfig.PustakScene);
		}
		if (GUILayout.Button("Trigger Episode 3"))
		{
			// The StartEpisode3 event is triggered, CurrentEpisode is overwritten, and then
			// SetLocation is called with this scene's location, so CurrentEpisode already holds
			// the new value when SetLocation runs.
			ManagerScript.Trigger(AdventureTrigger.StartEpisode3);
			ManagerScript.CurrentEpisode = Episode.Episode3;
			ManagerScript.SetLocation(SceneLocation);
		}
		if (GUILayout.Button("Trigger Episode 5"))
		{
			// Same order for Episode5: the trigger, then the episode value, then SetLocation for
			// this scene.
			ManagerScript.Trigger(AdventureTrigger.StartEpisode5);
			ManagerScript.CurrentEpisode = Episode.Episode5;
			ManagerScript.SetLocation(SceneLocation);
		}
		GUILayout.EndHorizontal();
		
		// The episode panel is chosen after the row above, so a click on an episode button in this
		// frame already affects which panel is drawn.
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
}

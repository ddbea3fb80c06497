/*
 * Builds and registers the scripted sequences of the SiedzibaWnetrze scene and chooses which one
 * opens it. StartScene registers every RootCutscene with CutsceneScript under an id from
 * SiedzibaConsts.Cutscenes. It then either finishes a saved-game load or, on a normal entry, hides
 * the map and starts the episode 2 or episode 5 intro. Each Create...Cutscene method only
 * assembles an ordered list of commands, walks, animations and sounds, but it resolves scene
 * objects and transforms as it is built. Sequences share state across calls: the
 * sfxSburWnetrzeJeSer sound started at the end of ser_give is stopped and restarted around later
 * Burmistrz lines, and the flash speed set in StartScene applies to every later playback.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Scene script listed under Adventure/SiedzibaWnetrze in the component menu. It relies on
/// inherited members such as SceneObjects, FinalizeLoadGame and PrepareCutsceneTesting, and
/// overrides StartScene and SceneUpdate.
/// </summary>
[AddComponentMenu("Adventure/SiedzibaWnetrze/SiedzibaWnetrzeScript")]
public class SiedzibaWnetrzeScript : BaseAdventureScene
{
    /// <summary>
    /// The order of steps matters. Base setup runs first, the flash speed is set, and all sequences
    /// are registered before any PlayCutsceneOnce call, so the intro ids requested below are
    /// already in CutsceneScript when they are played.
    /// </summary>
    public override void StartScene()
    {
        // Everything below reads SceneObjects, so the base setup comes first.
        base.StartScene();

        SubtitlesManager.Instance.LoadSubtitlesFromSound(null);

        //podwojenie szybkosci flasha
        SceneObjects[SiedzibaConsts.Objects.flash].animation["flash"].speed = 2;

		// Twenty sequences are registered in one call. CreateObrazyCutscene supplies two of them,
		// obraz_use2 and obraz_use3, which differ only in the Kretes line (kr_si039 versus
		// kr_si040). portret_use2 maps to the return from the portrait and portret_use1 to the
		// close-up. The builders read SceneObjects and transforms while this array is built, so
		// those objects must exist when StartScene runs.
		CutsceneScript.AddCutscenes(new RootCutscene[]
        {
            CreatePortretOutCutscene(SiedzibaConsts.Cutscenes.portret_use2),
            CreatePortretInCutscene(SiedzibaConsts.Cutscenes.portret_use1),
            CreateWstepE2Cutscene(SiedzibaConsts.Cutscenes.wstep_e2),
            CreateTalk1Cutscene(SiedzibaConsts.Cutscenes.Burmistrz_talk_1),
            CreateTalk2Cutscene(SiedzibaConsts.Cutscenes.Burmistrz_talk_2),
            CreateSerGiveCutscene(SiedzibaConsts.Cutscenes.ser_give),
            CreateFotkaCutscene(SiedzibaConsts.Cutscenes.Burmistrz_useAparat),
            CreateObraz1Cutscene(SiedzibaConsts.Cutscenes.obraz_use1),
            CreateWyjscieE2Cutscene(SiedzibaConsts.Cutscenes.wyjscie_e2),
            CreateWstepE5Cutscene(SiedzibaConsts.Cutscenes.wstep_e5),
            CreateObrazyCutscene(SiedzibaConsts.Cutscenes.obraz_use2, SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.kr_si039),
            CreateObrazyCutscene(SiedzibaConsts.Cutscenes.obraz_use3, SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.kr_si040),
            CreateWyjscieE5Cutscene(SiedzibaConsts.Cutscenes.wyjscie_e5),
            CreatePrzeladowanieCutscene(SiedzibaConsts.Cutscenes.przeladowanie),
            CreateZasobyCutscene(SiedzibaConsts.Cutscenes.zasoby),
            CreateHint1Cutscene(SiedzibaConsts.Cutscenes.hint1),
            CreateHint2Cutscene(SiedzibaConsts.Cutscenes.hint2),
            CreateHint3Cutscene(SiedzibaConsts.Cutscenes.hint3),
            CreateHint4Cutscene(SiedzibaConsts.Cutscenes.hint4),
            CreateHint5Cutscene(SiedzibaConsts.Cutscenes.hint5)
        });

        // A load goes through FinalizeLoadGame and skips both hiding the map and the intro
        // sequences, so a loaded game does not replay an intro. The cutscenes are already
        // registered at that point.
        if (ManagerScript.CurrentState == ManagerState.Loading)
        {
            FinalizeLoadGame();
        }
        else
        {
            // On a normal entry the map is hidden first. Only episodes 2 and 5 have an intro here;
            // any other episode enters with no opening sequence.
            ManagerScript.IsMapVisible = false;
            //epizod 2
            if (ManagerScript.CurrentEpisode == Episode.Episode2)
            {
                // wstep_e2 teleports Kretes to wejscieNode1 and walks him to wejscieNode0 facing
                // Burmistrz before the opening dialog.
                CutsceneScript.PlayCutsceneOnce(SiedzibaConsts.Cutscenes.wstep_e2);
            }
            //epizod 5
            else if (ManagerScript.CurrentEpisode == Episode.Episode5)
            {
                // wstep_e5 brings Kretes in along the tajneWejscie nodes, in the reverse order of
                // the route wyjscie_e5 uses to leave.
                CutsceneScript.PlayCutsceneOnce(SiedzibaConsts.Cutscenes.wstep_e5);
            }
        }

		// Runs on both the load path and the normal path, after registration. It is given the
		// constants class whose ids were registered above.
		PrepareCutsceneTesting(typeof(SiedzibaConsts.Cutscenes));
    }

    /// <summary>
    /// Hint for Burmistrz. Fast-forward is switched on and the camera zooms to 8 on
    /// BurmistrzObject, then holds for a 2.0 TimeBlocker. Next, the FastForwardMarker group turns
    /// fast-forward off, the camera zooms back to 16 on KretesObject, and SetCameraFollow is given
    /// false for Kretes. Both transforms are taken from ManagerScript.CurrentScene when this method
    /// runs, not when the hint plays.
    /// </summary>
    private RootCutscene CreateHint1Cutscene(int id)
	{
        // IgnoreCursorLock and DisableQuickSave are combined here. The five hint sequences are the
        // only ones in this class built with IgnoreCursorLock.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[] { //settings
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.Burmistrz)),

             new CameraZoomCutscene(8, ManagerScript.CurrentScene.SceneObjects[SiedzibaConsts.Objects.BurmistrzObject].transform),
            new TimeBlocker(2.0f),

            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),

            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[SiedzibaConsts.Objects.KretesObject].transform),

            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, SiedzibaConsts.Objects.KretesObject, false)
                )
        });
    }

    /// <summary>
    /// Same flags, steps and targets as CreateHint1Cutscene; only the id it is registered under
    /// differs. A change made to hint1's steps is therefore not picked up by this one.
    /// </summary>
    private RootCutscene CreateHint2Cutscene(int id)
	{
        // Fast-forward spans only the close-up and the 2.0 wait. The return zoom of 16 and the
        // camera follow step come after the marker group that turns it off.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[] { //settings
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.Burmistrz)),

            new CameraZoomCutscene(8, ManagerScript.CurrentScene.SceneObjects[SiedzibaConsts.Objects.BurmistrzObject].transform),
            new TimeBlocker(2.0f),

            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),

            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[SiedzibaConsts.Objects.KretesObject].transform),

            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, SiedzibaConsts.Objects.KretesObject, false)
                )
        });
    }

    /// <summary>
    /// Same flags, steps and targets as CreateHint1Cutscene and CreateHint2Cutscene, under the
    /// hint3 id.
    /// </summary>
    private RootCutscene CreateHint3Cutscene(int id)
	{
        // The close-up targets BurmistrzObject and uses EnableNPCHint with
        // AdventureItemType.Burmistrz, as in hint1 and hint2.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[] { //settings
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableNPCHint, AdventureItemType.Burmistrz)),

            new CameraZoomCutscene(8, ManagerScript.CurrentScene.SceneObjects[SiedzibaConsts.Objects.BurmistrzObject].transform),
            new TimeBlocker(2.0f),

            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),

            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[SiedzibaConsts.Objects.KretesObject].transform),

            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, SiedzibaConsts.Objects.KretesObject, false)
                )
        });
    }

    /// <summary>
    /// Differs from the Burmistrz hints in two points. It issues EnableHint for
    /// ObrazSiedzibaWnetrze instead of EnableNPCHint, and the close-up targets obrazUseLook, the
    /// object Kretes faces in obraz_use1, obraz_use2 and obraz_use3.
    /// </summary>
    private RootCutscene CreateHint4Cutscene(int id)
	{
        // The zoom pair of 8 for the close-up and 16 for the return to Kretes matches every other
        // hint, as does the 2.0 wait.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[] { //settings
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.ObrazSiedzibaWnetrze)),

            new CameraZoomCutscene(8, ManagerScript.CurrentScene.SceneObjects[SiedzibaConsts.Objects.obrazUseLook].transform),
            new TimeBlocker(2.0f),

            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),

            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[SiedzibaConsts.Objects.KretesObject].transform),

            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, SiedzibaConsts.Objects.KretesObject, false)
                )
        });
    }

    /// <summary>
    /// Same flags, steps and targets as CreateHint4Cutscene, under the hint5 id.
    /// </summary>
    private RootCutscene CreateHint5Cutscene(int id)
	{
        // Like hint4, the sequence ends by setting camera follow on KretesObject to false after
        // the zoom of 16 back to Kretes.
        return new RootCutscene(id, CutsceneFlags.IgnoreCursorLock | CutsceneFlags.DisableQuickSave, new Cutscene[] { //settings
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
                new CutsceneCommand(CutsceneCommandType.EnableHint, AdventureItemType.ObrazSiedzibaWnetrze)),

            new CameraZoomCutscene(8, ManagerScript.CurrentScene.SceneObjects[SiedzibaConsts.Objects.obrazUseLook].transform),
            new TimeBlocker(2.0f),

            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),

            new CameraZoomCutscene(16, ManagerScript.CurrentScene.SceneObjects[SiedzibaConsts.Objects.KretesObject].transform),

            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, SiedzibaConsts.Objects.KretesObject, false)
                )
        });
    }

    /// <summary>
    /// Episode 2 exit. With SetBreak raised, Kretes walks to wejscieNode1. SetBreak is then
    /// cleared, walk-surface collision is ignored, and the camera and fade follow him to
    /// KretesObject facing BurmistrzObject for a last exchange (kr_si035, bu_si036) that can be
    /// fast-forwarded. After the fade out he walks back to wejscieNode1, Verb_E2_AudiencjaTask_Done
    /// is triggered, and the location is set to Location.Epizod; a quick save comes last.
    /// </summary>
    private RootCutscene CreateWyjscieE2Cutscene(int id)
    {
        // The task trigger and SetLocation follow the camera fade out and the return walk, and the
        // QuickSave group follows them. The same Verb_E2_AudiencjaTask_Done trigger is also raised
        // at the end of ser_give.
        return new RootCutscene(id, CutsceneFlags.Blocker,
            //zejscie z adidasa
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(AdventureItemType.Kretes,
                new NPCWalkInfo(SiedzibaConsts.Objects.wejscieNode1, -1)
            ),

            //czas pozwolic mu sie poruszac
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, 0, true),
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WysypiskoConsts.Objects.KretesObject, true),
                new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes)
                ),


            new NPCMoveCutscene(AdventureItemType.Kretes,
                new NPCWalkInfo(SiedzibaConsts.Objects.KretesObject, SiedzibaConsts.Objects.BurmistrzObject, 0)
            ),

			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
				),

			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.kr_si035, CutsceneFlags.Blocker),   

            new ActorAnimation(CutsceneFlags.FastForwardMarker,
				SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si036,
                new AnimationClipInfo(AdventureItemType.Burmistrz, BurmistrzAnimations.Gada)
            ),
            new SoundEventCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si036),

			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes, FadeType.FadeOut)
				),  

            //zejscie z adidasa
            new CameraFadeCutscene(FadeType.FadeOut),
            new NPCMoveCutscene(AdventureItemType.Kretes,
                new NPCWalkInfo(SiedzibaConsts.Objects.wejscieNode1, 0)
            ),




            //ustawienie statusu
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_AudiencjaTask_Done),
                new CutsceneCommand(CutsceneCommandType.SetLocation, Location.Epizod)
            ),



            //save
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }

    /// <summary>
    /// Episode 5 exit by the tajneWejscie route. With SetBreak raised, Kretes walks to
    /// tajneWejscieNode0, then along node1 and node2 with walk-surface collision ignored. He fades
    /// out with the camera, and the sequence ends with SetLocation PrzedSiedzibaBurmistrza. Unlike
    /// the episode 2 exit, it raises no task trigger and has no QuickSave step.
    /// </summary>
    private RootCutscene CreateWyjscieE5Cutscene(int id)
    {
        // The Node components are looked up when StartScene registers this sequence, so the route
        // is fixed at that point.
        ArrayList path = new ArrayList();
        // node1 then node2 is the reverse of the first two legs of the route in
        // CreateWstepE5Cutscene, which runs node2, node1, node0.
        path.Add(SceneObjects[SiedzibaConsts.Objects.tajneWejscieNode1].GetComponent(typeof(Node)) as Node);
        path.Add(SceneObjects[SiedzibaConsts.Objects.tajneWejscieNode2].GetComponent(typeof(Node)) as Node);

        // The first NPCWalkInfo targets tajneWejscieNode0 directly. The second takes the prebuilt
        // list, passing false as its first argument.
        return new RootCutscene(id, CutsceneFlags.Blocker,
            //zejscie z adidasa
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(AdventureItemType.Kretes,
                new NPCWalkInfo(SiedzibaConsts.Objects.tajneWejscieNode0, -1)
            ),

            //czas pozwolic mu sie poruszac
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, 0, true)
            ),


            new NPCMoveCutscene(AdventureItemType.Kretes,
                new NPCWalkInfo(false, path, 0)
            ),

            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes, FadeType.FadeOut)
                ),
            new CameraFadeCutscene(FadeType.FadeOut),

            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetLocation, Location.PrzedSiedzibaBurmistrza)
            )
        );
    }

	/// <summary>
	/// Episode 2 intro. Kretes is teleported to wejscieNode1 with SetBreak cleared and the camera
	/// and fade following him. He walks to wejscieNode0 facing BurmistrzObject while the camera
	/// fades in, and then a blocking dialog group runs the opening exchange from kr_si001 to
	/// bu_si004. Fast-forward stays on through the dialog and is switched off by its last group,
	/// which also quick-saves, so the save follows the finished intro.
	/// </summary>
	private RootCutscene CreateWstepE2Cutscene(int id)
	{
        // Only DisableQuickSave is set on the root. Unlike the episode 5 intro, Blocker is set on
        // the inner dialog group instead of on the root. During bu_si004, two ActorAnimations take
        // the same speech id, one for Burmistrz (Gada) and one for Kretes (Drapie).
        return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
            //ustawienie kretesa przy wejsciu i obrocenie go w stronę burmistrza + startowy fade in + user input on
			new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, 0, SiedzibaConsts.Objects.wejscieNode1),
                new CutsceneCommand(CutsceneCommandType.SetCameraFollow, SiedzibaConsts.Objects.KretesObject, true),
                new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes, FadeType.FadeIn)
            ),
            new NPCMoveCutscene(AdventureItemType.Kretes,
                new NPCWalkInfo(SiedzibaConsts.Objects.wejscieNode0, SiedzibaConsts.Objects.BurmistrzObject, 0)
            ),
            new CameraFadeCutscene(FadeType.FadeIn),

			new BaseGroupCutscene(CutsceneFlags.Blocker,
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
				), 
				new ActorAnimation(CutsceneFlags.DontRepeat,
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.kr_si001,
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown)
				),
				CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.kr_si001, CutsceneFlags.Blocker),
				new ActorAnimation(CutsceneFlags.FastForwardMarker,
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si002,
					new AnimationClipInfo(AdventureItemType.Burmistrz, BurmistrzAnimations.Gada)
				),
				new SoundEventCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si002),

				new ActorAnimation(CutsceneFlags.DontRepeat|CutsceneFlags.FastForwardMarker,
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.kr_si003,
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)
				),
				CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.kr_si003, CutsceneFlags.Blocker),
				new ActorAnimation(CutsceneFlags.FastForwardMarker,
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si004,
					new AnimationClipInfo(AdventureItemType.Burmistrz, BurmistrzAnimations.Gada)
				),
				new ActorAnimation(
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si004,
					CutsceneFlags.DontRepeat,
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)
				),
				new SoundEventCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si004),
				new CutsceneCommandGroup(
					CutsceneFlags.FastForwardMarker,
					new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
					new CutsceneCommand(CutsceneCommandType.QuickSave)
				)
			)
		);
	}

    /// <summary>
    /// Episode 5 intro by the tajneWejscie route. Kretes is teleported to tajneWejscieNode2 and
    /// walks through node1 to node0 with walk-surface collision ignored while the camera fades in.
    /// He then says kr_si037 inside a blocking group, after which collision is restored and the
    /// game quick-saves.
    /// </summary>
    private RootCutscene CreateWstepE5Cutscene(int id)
    {
        // The list starts at tajneWejscieNode2, the same node the TeleportNPC step places Kretes
        // on, then continues to node1 and node0.
        ArrayList path = new ArrayList();
        path.Add(SceneObjects[SiedzibaConsts.Objects.tajneWejscieNode2].GetComponent(typeof(Node)) as Node);
        path.Add(SceneObjects[SiedzibaConsts.Objects.tajneWejscieNode1].GetComponent(typeof(Node)) as Node);
        path.Add(SceneObjects[SiedzibaConsts.Objects.tajneWejscieNode0].GetComponent(typeof(Node)) as Node);

        // Blocker and DisableQuickSave are combined here. IgnoreWalkSurfaceCollision is switched
        // on in the first group and off in the last, so it covers the whole route and kr_si037.
        return new RootCutscene(id, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
            //ustawienie kretesa przy wejsciu i obrocenie go w stronę burmistrza + startowy fade in + user input on
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
                new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, 0, SiedzibaConsts.Objects.tajneWejscieNode2),
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, 0, true),
                new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes)
            ),
            new NPCMoveCutscene(AdventureItemType.Kretes,
                new NPCWalkInfo(false, path, 0)
            ),
            new CameraFadeCutscene(FadeType.FadeIn),
            new BaseGroupCutscene(CutsceneFlags.Blocker,
                CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.kr_si037, CutsceneFlags.Blocker)
            ),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, 0, false),
				new CutsceneCommand(CutsceneCommandType.QuickSave)
			)
		);
    }

    /// <summary>
    /// Camera use on Burmistrz. With SetBreak raised, Kretes walks to wejscieNode0 facing
    /// BurmistrzObject. A nested blocking group then starts kr_si026 with Default flags alongside a
    /// blocking UseMiddle animation and the photo sound. It plays the flash animation (at the
    /// doubled speed set in StartScene), triggers Verb_BurmistrzAparatUse and
    /// Verb_E2_FotaBurmistrza_Done, and refreshes the AparatSiedziba item UI. Burmistrz answers
    /// with bu_si027, Kretes closes with kr_si028, and a quick save ends the sequence.
    /// </summary>
    private RootCutscene CreateFotkaCutscene(int id)
	{
        // sfxSburWnetrzeJeSer, started at the end of ser_give, is stopped just before bu_si027 and
        // started again right after it. CreateTalk2Cutscene pauses it around its line the same
        // way.
        return new RootCutscene(id, CutsceneFlags.Blocker,
			//kretes do biurka
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(SiedzibaConsts.Objects.wejscieNode0, SiedzibaConsts.Objects.BurmistrzObject)
			),



			//dialog
            new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),

            new BaseGroupCutscene(CutsceneFlags.Blocker,
				new BaseGroupCutscene(CutsceneFlags.Blocker,
					CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.kr_si026, CutsceneFlags.Default),

					new ActorAnimation(0, 1.2f, -1, CutsceneFlags.Blocker,
										new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseMiddle)
					),
					new SoundEventCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.sfxSburWnetrzeFoto, CutsceneFlags.Default),

					// FLASH	
					new CutsceneCommandGroup(
						new CutsceneCommand(CutsceneCommandType.PlayAnimation,
							SceneObjects[SiedzibaConsts.Objects.flash].animation,
							"flash"
						),
						new CutsceneCommand(CutsceneCommandType.TriggerEvent,
							AdventureTrigger.Verb_BurmistrzAparatUse
						),
						new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.AparatSiedziba),
						new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_FotaBurmistrza_Done)
					)
				)
            ),

			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.StopSound,
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.sfxSburWnetrzeJeSer
				)
			),
			new ActorAnimation(CutsceneFlags.Default,
				SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si027,
				new AnimationClipInfo(AdventureItemType.Burmistrz, BurmistrzAnimations.Gada)
			),
			new SoundEventCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si027),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.PlaySound,
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.sfxSburWnetrzeJeSer
				)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.kr_si028, CutsceneFlags.Blocker),

			//save
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.QuickSave)
			)
        );
    }

	/// <summary>
	/// Plain Burmistrz line. With SetBreak raised, Kretes walks to BurmistrzTalk facing
	/// BurmistrzObject, then bu_si009 plays with fast-forward on until the closing
	/// FastForwardMarker group. This sequence touches no sounds, triggers or saves.
	/// </summary>
	private RootCutscene CreateTalk1Cutscene(int id)
	{
		// Unlike CreateTalk2Cutscene, this one leaves sfxSburWnetrzeJeSer alone.
		return new RootCutscene(id, CutsceneFlags.Blocker,
			//kretes do biurka
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(SiedzibaConsts.Objects.BurmistrzTalk, SiedzibaConsts.Objects.BurmistrzObject)
			),

			//dialog
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),

			new BaseGroupCutscene(CutsceneFlags.Blocker,
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
				),
				new ActorAnimation(CutsceneFlags.Default,
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si009,
					new AnimationClipInfo(AdventureItemType.Burmistrz, BurmistrzAnimations.Gada)
				),
				new SoundEventCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si009),
				new CutsceneCommandGroup(
					CutsceneFlags.FastForwardMarker,
					new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
				)
			)
        );
    }

    /// <summary>
    /// Same walk as CreateTalk1Cutscene, but it plays bu_si022. The first group of the dialog stops
    /// sfxSburWnetrzeJeSer, and the FastForwardMarker group starts it again, so the sound started
    /// by ser_give is paused only for the line.
    /// </summary>
    private RootCutscene CreateTalk2Cutscene(int id)
    {
        // The PlaySound for sfxSburWnetrzeJeSer sits in the same group that turns fast-forward
        // off, after the SoundEventCutscene for bu_si022.
        return new RootCutscene(id, CutsceneFlags.Blocker,
            //kretes do biurka
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(AdventureItemType.Kretes,
                new NPCWalkInfo(SiedzibaConsts.Objects.BurmistrzTalk, SiedzibaConsts.Objects.BurmistrzObject)
            ),

            //dialog
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),

            new BaseGroupCutscene(CutsceneFlags.Blocker,
                new CutsceneCommandGroup(
                    //konczenie sfxow
                    new CutsceneCommand(CutsceneCommandType.StopSound,
                        SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.sfxSburWnetrzeJeSer
                    ),
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                ),
                new ActorAnimation(CutsceneFlags.Default,
                    SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si022,
                    new AnimationClipInfo(AdventureItemType.Burmistrz, BurmistrzAnimations.Gada)
                ),
                new SoundEventCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si022),
                new CutsceneCommandGroup(
                    CutsceneFlags.FastForwardMarker,
                    new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                    new CutsceneCommand(CutsceneCommandType.PlaySound,
                        SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.sfxSburWnetrzeJeSer
                    )
                )
            )
        );
    }

    /// <summary>
    /// First look at the painting. Kretes walks to obrazUse facing obrazUseLook and says kr_si023,
    /// then fast-forward is turned off. He walks to KretesObject facing BurmistrzObject, and a
    /// second fast-forward span covers bu_si024a, bu_si024b and kr_si025. For each Burmistrz line,
    /// two ActorAnimations take the same speech id: Gada on Burmistrz and a Kretes clip (Drapie,
    /// Nuda4). This sequence raises no trigger and makes no save.
    /// </summary>
    private RootCutscene CreateObraz1Cutscene(int id)
	{
		// The walk between the two halves of the dialog sits inside the blocking group, after the
		// first FastForwardMarker group, so fast-forward is off while Kretes walks. kr_si025 lists
		// three Kretes clips in the order Drapie, Nuda1, Drapie.
		return new RootCutscene(id, CutsceneFlags.Blocker,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(SiedzibaConsts.Objects.obrazUse, SiedzibaConsts.Objects.obrazUseLook)
			),

			//dialog
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),

			new BaseGroupCutscene(CutsceneFlags.Blocker,
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
				),

				new ActorAnimation(
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.kr_si023,
					CutsceneFlags.DontRepeat,
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1, 2.0f, 2.0f)
				),
				CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.kr_si023, CutsceneFlags.Blocker),
				new CutsceneCommandGroup(
					CutsceneFlags.FastForwardMarker,
					new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
				),

				new NPCMoveCutscene(AdventureItemType.Kretes,
					new NPCWalkInfo(SiedzibaConsts.Objects.KretesObject, SiedzibaConsts.Objects.BurmistrzObject)
				),

				//dialog
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
				),

				new ActorAnimation(CutsceneFlags.Default,
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si024a,
					new AnimationClipInfo(AdventureItemType.Burmistrz, BurmistrzAnimations.Gada)
				),
				new ActorAnimation(
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si024a,
					CutsceneFlags.DontRepeat,
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)
				),
                new SoundEventCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si024a),

				new ActorAnimation(CutsceneFlags.Default,
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si024b,
					new AnimationClipInfo(AdventureItemType.Burmistrz, BurmistrzAnimations.Gada)
				),
				new ActorAnimation(
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si024b,
					CutsceneFlags.DontRepeat,
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)
				),
                new SoundEventCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si024b),
				new ActorAnimation(
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.kr_si025,
					CutsceneFlags.DontRepeat|CutsceneFlags.FastForwardMarker,
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1),
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)
				),
				CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.kr_si025, CutsceneFlags.Blocker),
				new CutsceneCommandGroup(
					CutsceneFlags.FastForwardMarker,
					new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
				)
			)
		);
    }
	
    /// <summary>
    /// Shared builder for obraz_use2 and obraz_use3; the sound argument is the only thing that
    /// differs. Kretes walks to obrazUse facing obrazUseLook and says the given line with
    /// fast-forward on. The marker group then turns fast-forward off and triggers
    /// Verb_E5_PomnikTask_Start, and a quick save follows. Both ids raise the same trigger.
    /// </summary>
    private RootCutscene CreateObrazyCutscene(int id, int sound)
    {
        // SetBreak false and EnableFastForward true share one group here. The talk builders clear
        // SetBreak in a group of their own and enable fast-forward inside the dialog group.
        return new RootCutscene(id, CutsceneFlags.Blocker,
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
            new NPCMoveCutscene(AdventureItemType.Kretes,
                new NPCWalkInfo(SiedzibaConsts.Objects.obrazUse, SiedzibaConsts.Objects.obrazUseLook)
            ),

            //dialog
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),

                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),

            CutsceneHelpers.KretesSpeechCutscene(sound, CutsceneFlags.Blocker),

            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E5_PomnikTask_Start)
				),
			
			//save
            new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }

	/// <summary>
	/// Handing the Ser item to Burmistrz, followed by the longest dialog in the scene. Kretes walks
	/// to BurmistrzTalk facing BurmistrzObject. An inner blocking group plays kr_si005 over a
	/// blocking UseMiddle animation, removes the Ser item from the UI and triggers
	/// Verb_BurmistrzSerTake. Only then is fast-forward enabled, so the hand-over comes before the
	/// fast-forward span. The dialog then alternates Burmistrz lines bu_si006 to bu_si021 with
	/// Kretes lines kr_si007 to kr_si020.
	/// </summary>
	private RootCutscene CreateSerGiveCutscene(int id)
	{
		// The closing group turns fast-forward off, triggers Verb_E2_AudiencjaTask_Done, blends
		// Burmistrz into GryzieSer with 1f, 1f and starts sfxSburWnetrzeJeSer. No step here stops
		// that sound; CreateTalk2Cutscene and CreateFotkaCutscene stop it around a Burmistrz line
		// and start it again. The quick save sits in its own group after this one.
		return new RootCutscene(id, CutsceneFlags.Blocker,
			//kretes do biurka
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(SiedzibaConsts.Objects.BurmistrzTalk, SiedzibaConsts.Objects.BurmistrzObject)
			),

			//dialog
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),

			new BaseGroupCutscene(CutsceneFlags.Blocker,
				new BaseGroupCutscene(CutsceneFlags.Blocker,
					CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.kr_si005, CutsceneFlags.Default),

					new ActorAnimation(0, 0f, 0.4f, 0.4f, 0, CutsceneFlags.Blocker, -1, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseMiddle)),

					new CutsceneCommandGroup(
						new CutsceneCommand(CutsceneCommandType.RemoveItemUI, AdventureItemType.Ser),
						new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_BurmistrzSerTake),
						new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
						)
				),
				new ActorAnimation(CutsceneFlags.Default,
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si006,
					new AnimationClipInfo(AdventureItemType.Burmistrz, BurmistrzAnimations.Gada)
				),
				new SoundEventCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si006),
				new ActorAnimation(
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.kr_si007,
					CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown),
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)
				),
				CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.kr_si007, CutsceneFlags.Blocker),

				new ActorAnimation(CutsceneFlags.FastForwardMarker,
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si008,
					new AnimationClipInfo(AdventureItemType.Burmistrz, BurmistrzAnimations.Gada)
				),
				new SoundEventCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si008),
				CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.kr_si010, CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),

				new ActorAnimation(CutsceneFlags.FastForwardMarker,
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si011,
					new AnimationClipInfo(AdventureItemType.Burmistrz, BurmistrzAnimations.Gada)
				),
				new SoundEventCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si011),
				new ActorAnimation(
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.kr_si012,
					CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1),
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown)
				),
				CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.kr_si012, CutsceneFlags.Blocker),

				new ActorAnimation(CutsceneFlags.FastForwardMarker,
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si013,
					new AnimationClipInfo(AdventureItemType.Burmistrz, BurmistrzAnimations.Gada)
				),
				new SoundEventCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si013),
				new ActorAnimation(
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.kr_si014,
					CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1),
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)
				),
				CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.kr_si014, CutsceneFlags.Blocker),

				new ActorAnimation(CutsceneFlags.FastForwardMarker,
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si015,
					new AnimationClipInfo(AdventureItemType.Burmistrz, BurmistrzAnimations.Gada)
				),
				new ActorAnimation(
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si015,
					CutsceneFlags.DontRepeat,
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2, 3.0f, 2.0f),
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)
				),
                new SoundEventCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si015),
				new ActorAnimation(
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.kr_si016,
					CutsceneFlags.DontRepeat|CutsceneFlags.FastForwardMarker,
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad2),
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)
				),
				CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.kr_si016, CutsceneFlags.Blocker),

				new ActorAnimation(CutsceneFlags.FastForwardMarker,
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si017a,
					new AnimationClipInfo(AdventureItemType.Burmistrz, BurmistrzAnimations.Gada)
				),
				new ActorAnimation(
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si017a,
					CutsceneFlags.DontRepeat,
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1, 3.0f),
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)
				),
                new SoundEventCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si017a),

				new ActorAnimation(
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si017b,
					CutsceneFlags.DontRepeat,
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1, 3.0f, 2.0f),
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)
				),
                new SoundEventCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si017b),
				new ActorAnimation(
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.kr_si018,
					CutsceneFlags.DontRepeat|CutsceneFlags.FastForwardMarker,
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)
				),
				CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.kr_si018, CutsceneFlags.Blocker),

				new ActorAnimation(CutsceneFlags.FastForwardMarker,
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si019a,
					new AnimationClipInfo(AdventureItemType.Burmistrz, BurmistrzAnimations.Gada)
				),
				new ActorAnimation(
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si019a,
					CutsceneFlags.DontRepeat,
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseGround, 0.8f),
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)
				),
                new SoundEventCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si019a),

				new ActorAnimation(CutsceneFlags.FastForwardMarker,
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si019b,
					new AnimationClipInfo(AdventureItemType.Burmistrz, BurmistrzAnimations.Gada)
				),
				new ActorAnimation(
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si019b,
					CutsceneFlags.DontRepeat,
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1, 4.0f),
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseGround, 0.8f)
				),
                new SoundEventCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si019b),

				new ActorAnimation(
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.kr_si020,
					CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker,
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseMiddle, 0.5f)
				),
				CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.kr_si020, CutsceneFlags.Blocker),

				new ActorAnimation(CutsceneFlags.FastForwardMarker,
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si021,
					new AnimationClipInfo(AdventureItemType.Burmistrz, BurmistrzAnimations.Gada)
				),
				new ActorAnimation(
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si021,
					CutsceneFlags.DontRepeat,
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)
				),
                new SoundEventCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.bu_si021)
			),
			new CutsceneCommandGroup(
				CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_AudiencjaTask_Done),
				new CutsceneCommand(CutsceneCommandType.BlendAnimation, AdventureItemType.Burmistrz, BurmistrzAnimations.GryzieSer, 1f, 1f),
				new CutsceneCommand(CutsceneCommandType.PlaySound,
					SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.sfxSburWnetrzeJeSer
				)
			),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.QuickSave)
			)
		);
    }

    /// <summary>
    /// Close-up of the portrait. With SetBreak raised, Kretes walks to zdjecieUse facing
    /// zdjecieUseLook and says kr_dod41 with fast-forward on. The marker group turns fast-forward
    /// off and hides the GUI with HideGUInoBlink. After a 1.0 TimeBlocker, the zoom sound plays
    /// while zdjecieObject is moved to the sledzik transform and scaled to (1, 1, 1), both with 1.0
    /// as the last argument. Verb_PortretUse is triggered and the game quick-saves.
    /// </summary>
    private RootCutscene CreatePortretInCutscene(int id)
	{
        // CreatePortretOutCutscene reverses this. It scales the portrait back to (0.07, 0.07, 1.0)
        // and moves it to (24, 19, 2), so this close-up enlarges x and y by 1 / 0.07 ≈ 14.3. Its
        // ShowGUI pairs with the HideGUInoBlink here, and both directions raise the same
        // Verb_PortretUse trigger.
        return new RootCutscene(id,
            //disableQuickSave
            CutsceneFlags.DisableQuickSave,

			//kretes do zdjecia
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, true)
            ),
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(SiedzibaConsts.Objects.zdjecieUse, SiedzibaConsts.Objects.zdjecieUseLook)
			),

            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),

			new ActorAnimation(
				SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.kr_dod41,
				CutsceneFlags.DontRepeat,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.kr_dod41, CutsceneFlags.Blocker),

            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),

                new CutsceneCommand(CutsceneCommandType.HideGUInoBlink)
            ),

            new TimeBlocker(1.0f),

            new SoundEventCutscene(-1, SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.sfxSburWnetrzeZoomOut),

            new MoveToCutScene(0, SceneObjects[SiedzibaConsts.Objects.zdjecieObject].transform,
                SceneObjects[SiedzibaConsts.Objects.sledzik].transform, 1.0f
            ),
            new ScaleToCutScene(1, SceneObjects[SiedzibaConsts.Objects.zdjecieObject].transform,
                new Vector3(1, 1, 1), 1.0f
            ),

            //event
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_PortretUse)
            ),

			//save
            new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }

    /// <summary>
    /// Return from the portrait close-up, registered as portret_use2. It clears SetBreak, plays the
    /// same zoom sound as the close-up, and moves zdjecieObject to the fixed position (24, 19, 2)
    /// while scaling it to (0.07, 0.07, 1.0), both with 1.0 as the duration argument. The scale
    /// step carries Blocker and precedes the group that shows the GUI and triggers Verb_PortretUse;
    /// a quick save comes last.
    /// </summary>
    private RootCutscene CreatePortretOutCutscene(int id)
	{
        // The move target here is a fixed Vector3 rather than a scene transform as in the
        // close-up. The shrink changes only x and y, going from 1 to 0.07, and keeps z at 1.0.
        return new RootCutscene(id,
            //Flags
            CutsceneFlags.DisableQuickSave,

            //Break
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetBreak, false)
            ),

            new SoundEventCutscene(-1, SoundSystemEvents.SiedzibaBurmistrzaSpeech.SiedzibaBurmistrza.sfxSburWnetrzeZoomOut),
            new MoveToCutScene(0, SceneObjects[SiedzibaConsts.Objects.zdjecieObject].transform,
                new Vector3(24, 19, 2), 1.0f
            ),
            new ScaleToCutScene(1, SceneObjects[SiedzibaConsts.Objects.zdjecieObject].transform,
                new Vector3(0.07f, 0.07f, 1.0f), 1.0f, CutsceneFlags.Blocker
            ),

            //podswietlenie GUI i output
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.ShowGUI),

                //event
                new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_PortretUse)
            ),

			//save
            new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.QuickSave)
            )
        );
    }

    /// <summary>
    /// Single-step sequence that sets the location to SiedzibaBurmistrza. The developer L key in
    /// Cheats plays it.
    /// </summary>
    private RootCutscene CreatePrzeladowanieCutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.Default,
			//debug to inna scena
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetLocation, Location.SiedzibaBurmistrza)
			));
    }

    /// <summary>
    /// Refreshes the item UI for AparatSiedziba and Ser in one group. The developer Z key plays it,
    /// and the photo sequence issues the same AparatSiedziba refresh.
    /// </summary>
    private RootCutscene CreateZasobyCutscene(int id)
	{
        return new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.AparatSiedziba),
				new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.Ser)
			));
    }

    //Debug
    void Cheats()
	{
        // Each key is tested on its own with GetKeyDown, so several keys pressed in the same frame
        // each fire their action. L reloads the location through przeladowanie.
        if (Input.GetKeyDown(KeyCode.L))
		{
            CutsceneScript.PlayCutsceneOnce(SiedzibaConsts.Cutscenes.przeladowanie);
        }
        if (Input.GetKeyDown(KeyCode.Z))
        {
            // Z replays the item UI refresh for AparatSiedziba and Ser.
            CutsceneScript.PlayCutsceneOnce(SiedzibaConsts.Cutscenes.zasoby);
        }
        if (Input.GetKeyDown(KeyCode.I))
        {
            CutsceneScript.PlayCutsceneOnce(SiedzibaConsts.Cutscenes.portret_use1);
        }
        if (Input.GetKeyDown(KeyCode.O))
        {
            // O plays portret_use2, the return, which shows the GUI again.
            CutsceneScript.PlayCutsceneOnce(SiedzibaConsts.Cutscenes.portret_use2);
        }
        if (Input.GetKeyDown(KeyCode.F))
        {
            // Plays the flash directly on its Animation component, outside any cutscene. It uses
            // the same "flash" state whose speed StartScene set to 2, so it runs at the doubled
            // speed.
            SceneObjects[SiedzibaConsts.Objects.flash].animation.Play("flash");
        }
    }

    /// <summary>
    /// Per-frame hook. base.SceneUpdate runs first on every frame.
    /// </summary>
    public override void SceneUpdate()
    {
        base.SceneUpdate();

        // The debug keys in Cheats are read only while AdventureManager.IsDeveloper is true;
        // otherwise none of the shortcuts respond.
        if (AdventureManager.IsDeveloper)
        {
            Cheats();
        }

    }
}

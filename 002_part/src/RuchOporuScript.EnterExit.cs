/*
 * Builds the scripted sequences for Kretes entering and leaving this scene and the Lupa module,
 * each returned as a RootCutscene whose child cutscenes run in the order they are passed. Each
 * method picks its walk targets by indexing the scene's Nodes and SceneObjects collections with
 * RuchOporuConsts values. CreateModulLupaBezZarowkaCutscene and CreateKretesEnter2ModulLupa hand
 * their extra steps to CreateROKretesWalkCutscene, which puts a blocking walk in front of them.
 * Entry sequences teleport Kretes to a start point and end with a QuickSave command, and
 * CreateKretesExitCutscene ends by switching the location to Wysypisko.
 */
using System.Collections;
using UnityEngine;

public partial class RuchOporuScript : BaseAdventureScene {
	
	/// <summary>
	/// Walks Kretes to lupa_place facing lupa_look, then plays line kr_ro088 with the Gada2 clip
	/// inside a fast-forwardable span. The closing FastForwardMarker group turns fast-forward off.
	/// Unlike CreateKretesEnter2ModulLupa, it fades nothing and leaves the location unchanged.
	/// </summary>
	private RootCutscene CreateModulLupaBezZarowkaCutscene(int id)
	{
		return CreateROKretesWalkCutscene(id, RuchOporuConsts.Objects.lupa_place, RuchOporuConsts.Objects.lupa_look, new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)), new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro088, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro088),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
	}

	/// <summary>
	/// Shared walk wrapper flagged Blocker: SetBreak is on only while Kretes walks to scene object
	/// walkdIdx facing lookIdx, and fast-forward is switched on as soon as he arrives. The caller's
	/// cuts always run after the walk, so a caller that needs a step before the walk cannot use
	/// this helper.
	/// </summary>
	private RootCutscene CreateROKretesWalkCutscene(int id, int walkdIdx, int lookIdx, params Cutscene[] cuts)
	{
		RootCutscene rc = new RootCutscene(id, CutsceneFlags.Blocker, new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo(walkdIdx, lookIdx)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false), new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)));
		// Appends the cuts in the order given, after the three fixed steps above.
		rc.AppendCutscenes(cuts);
		return rc;
	}
	
	/// <summary>
	/// Kretes first walks to the kretes_enter_1 position, so the node walk that follows begins at
	/// the first node in its list. Then fast-forward and footstep effects are turned off, and his
	/// fade-follow, the camera follow and ignored walk-surface collision are set up. The camera
	/// fades out while he walks the node list. Footsteps are turned back on before SetLocation
	/// leaves for Wysypisko, so they are active again after the switch.
	/// </summary>
	private RootCutscene CreateKretesExitCutscene(int id)
	{
		// Node order is enter_1 then enter_0, the reverse of the entry methods below, so he walks
		// back out the way he came in.
		ArrayList nodeArr = new ArrayList();
		nodeArr.Add(Nodes[RuchOporuConsts.Nodes.kretes_enter_1]);
		nodeArr.Add(Nodes[RuchOporuConsts.Nodes.kretes_enter_0]);
		
		return new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
			new NPCMoveCutscene(AdventureItemType.Kretes, 
				new NPCWalkInfo(((Component)ManagerScript.CurrentScene.Nodes[RuchOporuConsts.Nodes.kretes_enter_1]).transform.position)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
				new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false),
				new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes, FadeType.FadeOut),
				new CutsceneCommand(CutsceneCommandType.SetCameraFollow, RuchOporuConsts.Objects.KretesObject, true),
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, 0, true)
			),
			new CameraFadeCutscene(10, FadeType.FadeOut),
			new NPCMoveCutscene(AdventureItemType.Kretes, 
				new NPCWalkInfo(nodeArr, 0)),
			new EventBlocker(-1, false, 10),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true),
				new CutsceneCommand(CutsceneCommandType.SetLocation, Location.Wysypisko)
			)
			);
	}
	
	
	/// <summary>
	/// Plays the first Episode 2 entry. Kretes is teleported to KretesStart on path Pomieszczenie_1
	/// and walks nodes enter_0 to enter_1 with walk-surface collision ignored. Collision is
	/// restored before he walks to KretesObject facing MainCamera. The Konspira clip (1.5f) and the
	/// camera fade-in come before line kr_ro001, which plays with the Drapie and Gada2 clips. Two
	/// events fire before the final QuickSave command.
	/// </summary>
	private RootCutscene CreateEpizod2KretesEnter1Cutscene(int id)
	{
		// Entry order enter_0 then enter_1, matching the reversed list in
		// CreateKretesExitCutscene.
		ArrayList nodes = new ArrayList();
		nodes.Add(Nodes[RuchOporuConsts.Nodes.kretes_enter_0]);
		nodes.Add(Nodes[RuchOporuConsts.Nodes.kretes_enter_1]);

		// DisableQuickSave covers the sequence itself; the explicit QuickSave command in the last
		// group saves only after both triggers have fired.
		return new RootCutscene(id, CutsceneFlags.DisableQuickSave, 
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_1, SceneObjects[RuchOporuConsts.Objects.KretesStart]),
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_1, true),
				new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes, FadeType.FadeIn)),
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(false, nodes, 0)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_1, false)),
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(RuchOporuConsts.Objects.KretesObject, RuchOporuConsts.Objects.MainCamera)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
			new BaseGroupCutscene(CutsceneFlags.Default, new ActorAnimation(CutsceneFlags.Default, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 1.5f))),
			new CameraFadeCutscene(FadeType.FadeIn),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro001,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro001),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_ROEnterExit_Episode2_FirstEnter),
			                         new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E3_OdszukacRuchuOporuTask_Done),
                                     new CutsceneCommand(CutsceneCommandType.QuickSave))
			);
	}
	
	/// <summary>
	/// Follows the same steps as the Episode 2 first entry, with three differences: the flag is
	/// Default, line kr_ro084 plays with Gada2 only, and only the Episode 5 first-enter trigger
	/// fires. The QuickSave command sits in its own group after the trigger.
	/// </summary>
	private RootCutscene CreateEpizod5KretesEnter1Cutscene(int id)
	{
		ArrayList nodes = new ArrayList();
		nodes.Add(Nodes[RuchOporuConsts.Nodes.kretes_enter_0]);
		nodes.Add(Nodes[RuchOporuConsts.Nodes.kretes_enter_1]);
		
		return new RootCutscene(id, CutsceneFlags.Default, 
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_1, SceneObjects[RuchOporuConsts.Objects.KretesStart]),
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_1, true),
				new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes, FadeType.FadeIn)),
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(false, nodes, 0)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_1, false)),
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(RuchOporuConsts.Objects.KretesObject, RuchOporuConsts.Objects.MainCamera)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
			new BaseGroupCutscene(CutsceneFlags.Default, new ActorAnimation(CutsceneFlags.Default, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 1.5f))),
			new CameraFadeCutscene(FadeType.FadeIn),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro084,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro084),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_ROEnterExit_Episode5_FirstEnter)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave))
			);
	}
	
	/// <summary>
	/// Plays a repeat Episode 2 entry with no speech or triggers. Here the camera fades in before
	/// the walk, while the first-entry methods fade in only after he reaches KretesObject. It ends
	/// with a QuickSave.
	/// </summary>
	private RootCutscene CreateEpizod2KretesEnter2Cutscene(int id)
	{
		ArrayList nodes = new ArrayList();
		nodes.Add(Nodes[RuchOporuConsts.Nodes.kretes_enter_0]);
		nodes.Add(Nodes[RuchOporuConsts.Nodes.kretes_enter_1]);
		
		return new RootCutscene(id, CutsceneFlags.DisableQuickSave, 
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_1, SceneObjects[RuchOporuConsts.Objects.KretesStart]),
                new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_1, true),
				new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes, FadeType.FadeIn)),
			new CameraFadeCutscene(FadeType.FadeIn),
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(false, nodes, 0)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_1, false)),
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(RuchOporuConsts.Objects.KretesObject, RuchOporuConsts.Objects.MainCamera)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave))
			);
	}
	
	/// <summary>
	/// Walks Kretes to lupa_place facing lupa_look with SetBreak on during the walk, then plays the
	/// Drapie clip with no speech. The fade-out is flagged Blocker so it finishes before
	/// SetLocation moves to Lupa. This method builds its own walk instead of using
	/// CreateROKretesWalkCutscene, so the root flag is Default rather than Blocker.
	/// </summary>
	private RootCutscene CreateKretesEnterModulLupa(int id)
	{	
		return new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(RuchOporuConsts.Objects.lupa_place, RuchOporuConsts.Objects.lupa_look)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
			new ActorAnimation(CutsceneFlags.Default, new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
			new CameraFadeCutscene(FadeType.FadeOut, CutsceneFlags.Blocker),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetLocation, Location.Lupa))
			);
	}
	
	/// <summary>
	/// Uses the shared walk wrapper, then plays line kr_ro097 with the Drapie and Gada2 clips
	/// inside a fast-forward span. SetBreak is set false a second time before the blocking fade-out
	/// and the switch to Lupa.
	/// </summary>
	private RootCutscene CreateKretesEnter2ModulLupa(int id)
	{
		return CreateROKretesWalkCutscene(id, RuchOporuConsts.Objects.lupa_place, RuchOporuConsts.Objects.lupa_look, new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)), new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro097,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro097),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
			new CameraFadeCutscene(FadeType.FadeOut, CutsceneFlags.Blocker),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetLocation, Location.Lupa)));
	}
	
	/// <summary>
	/// Runs when Kretes comes back from Lupa. He is teleported to lupa_place on path
	/// Pomieszczenie_5 with the camera following him, and fade-follow is enabled with no FadeType
	/// argument. He then walks to lupa_place, which turns him to face Kretes_RuchOporu_look, before
	/// the camera fades in and a QuickSave is taken.
	/// </summary>
	private RootCutscene CreateKretesExit2ModulLupa(int id)
	{
		return new RootCutscene(id, CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes,
				                    RuchOporuConsts.Paths.Pomieszczenie_5, SceneObjects[RuchOporuConsts.Objects.lupa_place]),
				new CutsceneCommand(CutsceneCommandType.SetCameraFollow, AdventureItemType.Kretes, true),
				new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes)),
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(RuchOporuConsts.Objects.lupa_place, RuchOporuConsts.Objects.Kretes_RuchOporu_look)),
			new CameraFadeCutscene(FadeType.FadeIn),
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}
}

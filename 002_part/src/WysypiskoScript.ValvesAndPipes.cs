/*
 * Builds the RootCutscene sequences for one part of the Wysypisko scene: chute and tunnel
 * transitions, taking the sign and the spray, turning valves, opening and closing pipes, the
 * dripping effect, and two talks with AlfredoWy. Each method takes the cutscene id and returns a
 * tree of command groups, walks, animations, speech and blockers, listed in the order they are
 * meant to run. Most follow one pattern. SetBreak is true while Kretes walks to a spot and false
 * once he arrives. EnableFastForward is turned on before the spoken lines and off again in a group
 * flagged FastForwardMarker. Several end with a QuickSave group placed after the TriggerEvent or
 * item update, so the save comes after the state change.
 */
using UnityEngine;



public partial class WysypiskoScript : BaseAdventureScene
{

    /// <summary>
    /// Brings Kretes out of the chute. He is teleported to zsypEnter0 and the camera is set to
    /// follow him. He then walks to zsypEnter1 facing MainCamera, and the screen fades in. Footstep
    /// graphics stay off during the walk and come back on only in the last group, after the
    /// fade-in.
    /// </summary>
    private RootCutscene CreateKretesExitZsypCutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.Blocker, 
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, 0, WysypiskoConsts.Objects.zsypEnter0),
			new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WysypiskoConsts.Objects.KretesObject, true),
			new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes),
			new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false)),
			new NPCMoveCutscene(AdventureItemType.Kretes,
			
				new NPCWalkInfo(WysypiskoConsts.Objects.zsypEnter1, WysypiskoConsts.Objects.MainCamera)
			),
			new CameraFadeCutscene(FadeType.FadeIn),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true)));
	}
	
	/// <summary>
	/// Leads Kretes from this scene to the farm. The shared helper first walks him to farmaEnter1
	/// facing MainCamera, then runs the listed steps in order: his kr_ws117 line, then a group that
	/// turns off footsteps, switches the fade to FadeOut and ignores walk-surface collision. A
	/// one-second fade-out follows, then the walk back to farmaEnter0. SetLocation Farma is issued
	/// last, so the location changes only after the fade and the wait.
	/// </summary>
	private RootCutscene CreateTunelNaFarme(int id)
	{
		return CutsceneHelpers.CreateKretesWalkCutscene(id, WysypiskoConsts.Objects.farmaEnter1,WysypiskoConsts.Objects.MainCamera, 
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
				CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws117, CutsceneFlags.Blocker),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
				new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false),
				new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes, FadeType.FadeOut),
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, 0, true)),
				
			new CameraFadeCutscene(10, FadeType.FadeOut, CutsceneFlags.Default, 1f),				
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(WysypiskoConsts.Objects.farmaEnter0, WysypiskoConsts.Objects.farmaEnter0)
			),
			new EventBlocker(-1,  false, 
			                             10),
			new CutsceneCommandGroup(
			new CutsceneCommand(CutsceneCommandType.SetLocation, Location.Farma)));
	}
	
	/// <summary>
	/// Reverse of CreateTunelNaFarme, used when arriving from the farm. Kretes is teleported to
	/// farmaEnter0 and walks to farmaEnter1 while walk-surface collision is ignored. Collision is
	/// restored and footsteps re-enabled only after the fade-in. DisableQuickSave is set on the
	/// root, and the only save is the explicit QuickSave in the last group, after collision is
	/// back.
	/// </summary>
	private RootCutscene CreateTunelZFarmy(int id)
	{
		return new RootCutscene(id, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, 0, WysypiskoConsts.Objects.farmaEnter0),
				new CutsceneCommand(CutsceneCommandType.SetCameraFollow, WysypiskoConsts.Objects.KretesObject, true),
				new CutsceneCommand(CutsceneCommandType.EnableFadeFollow, AdventureItemType.Kretes),
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, 0, true),
				new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, false)),
				
				
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(WysypiskoConsts.Objects.farmaEnter1, WysypiskoConsts.Objects.MainCamera, 0)
			),
				
			new CameraFadeCutscene(FadeType.FadeIn),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, 0, false),
				new CutsceneCommand(CutsceneCommandType.EnableFootstepsGfx, AdventureItemType.Kretes, true),
				new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}
	
	
	/// <summary>
	/// Walks Kretes into the resistance area in two legs. With SetBreak true he goes from
	/// ruchOporuEnter0 to ruchOporuEnter1. There he plays Nuda3 once (DontRepeat) and says
	/// kr_ws164. He then walks on toward the look point zawor2AUseLook. SetLocation RuchOporu comes
	/// only after the second walk ends.
	/// </summary>
	private RootCutscene CreateKretesEnterRuchOporu(int id)
	{
		return new RootCutscene(id, CutsceneFlags.Blocker,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
			
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(WysypiskoConsts.Objects.ruchOporuEnter0, WysypiskoConsts.Objects.ruchOporuEnter1)),
			
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
			
			new ActorAnimation(CutsceneFlags.DontRepeat, 
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
				
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws164, CutsceneFlags.Blocker),
			
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
				
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(WysypiskoConsts.Objects.ruchOporuEnter1, WysypiskoConsts.Objects.zawor2AUseLook)),
				
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetLocation, Location.RuchOporu)));
	}
	
	

	
	/// <summary>
	/// Response when the sign is used instead of taken. Kretes walks to znakTake facing
	/// znakTakeLook, waits on AlfredoWy's IdleBlocker, then says kr_ws165. Nothing is triggered and
	/// nothing is saved, so game state is left unchanged.
	/// </summary>
	private RootCutscene CreateZnakUseCutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.Blocker,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(WysypiskoConsts.Objects.znakTake, WysypiskoConsts.Objects.znakTakeLook)),
				
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
			
			new IdleBlocker(-1, AdventureItemType.AlfredoWy),
				
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws165, CutsceneFlags.Blocker),
			
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
	}
	
	/// <summary>
	/// Takes the road sign. The root is Default rather than Blocker, so the blocking comes from the
	/// inner BaseGroupCutscene. Inside it, the UseMiddle animation (0.8f, Blocker, DontRepeat, tied
	/// to kr_ws166) and the sign-pulling sound come first, then the speech. The closing marker
	/// group updates the ZnakWysypisko item UI and fires Verb_ZnakDrogowyUse. A QuickSave runs
	/// after the whole group finishes.
	/// </summary>
	private RootCutscene CreateZnakTakeCutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
				
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(WysypiskoConsts.Objects.znakTake, WysypiskoConsts.Objects.znakTakeLook)),
			
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
				
			new BaseGroupCutscene(CutsceneFlags.Blocker,
			
				new ActorAnimation(-1, 0, 0, 0.8f, 0, CutsceneFlags.Blocker| CutsceneFlags.DontRepeat, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws166,
					new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseMiddle)),
				new SoundEventCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.snd_Wysyp_wyrywaZnak),
				new CutsceneCommandGroup(
					new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
				CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws166),
				new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
					new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.ZnakWysypisko),
					new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_ZnakDrogowyUse))),
			
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));  
	}
	
	

	/// <summary>
	/// Takes the spray through the shared take helper. The arguments give the walk target and look
	/// point, UseMiddle at 0.8f, the kr_ws167 line, the Sprej item, and Verb_SprejUse as the
	/// trigger.
	/// </summary>
	private RootCutscene CreateSprejCutscene(int id)
	{
		return CutsceneHelpers.CreateKretesTakeCutscene(id, WysypiskoConsts.Objects.sprejTake, WysypiskoConsts.Objects.sprejTakeLook,
			KretesAnimations.UseMiddle, 0.8f, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws167, AdventureItemType.Sprej, AdventureTrigger.Verb_SprejUse);
	}
	
	


	/// <summary>
	/// Refusal played when a valve may not be touched. The walk target is KretesObject itself, with
	/// MainCamera as the look target. Kretes plays Bad2 once and says kr_ws049. DisableQuickSave is
	/// set on the root and no QuickSave group follows.
	/// </summary>
	private RootCutscene CreateZaworNieDotykacCutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.Blocker | CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
				
			new IdleBlocker(-1, AdventureItemType.AlfredoWy),
		
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(WysypiskoConsts.Objects.KretesObject, WysypiskoConsts.Objects.MainCamera)),
				
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
				
			new ActorAnimation(CutsceneFlags.DontRepeat,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad2)),
				
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws049, CutsceneFlags.Blocker),
			
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
	}
	

	
	/// <summary>
	/// Shared builder for turning one valve. destObj and lookAt are the walk target and the point
	/// Kretes faces. eventName is the animation clip name, and trigger is both fired as an event
	/// and passed as the argument to ZmianaMaterialu on ZaworyWysypisko. The fixed order is:
	/// animation, 0.5 s wait, valve sound, TriggerEvent, 1 s wait, then the method call. This puts
	/// the event one second ahead of the ZmianaMaterialu call. Speech kr_ws037 and a QuickSave
	/// follow.
	/// </summary>
	private RootCutscene CreateZaworCutscene(int id, int destObj, int lookAt, string eventName, AdventureTrigger trigger)
	{
		return new RootCutscene(id, CutsceneFlags.Blocker,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
				
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(destObj, lookAt)),
				
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
			
			new IdleBlocker(-1, AdventureItemType.AlfredoWy),
		
			
			new ActorAnimation(CutsceneFlags.Default,
				new AnimationClipInfo(AdventureItemType.Kretes, eventName)),
				
			new TimeBlocker(0.5f),
			
			new SoundEventCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.zaworSfx),
			

			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, trigger)),
			
			new TimeBlocker(1.0f),
				
			new InvokeMethodCutscene(AdventureItemType.ZaworyWysypisko, "ZmianaMaterialu", trigger),
				
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
			
			
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws037, CutsceneFlags.Blocker),
			
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
				
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}
	

	/// <summary>
	/// Opens a pipe by activating the given Animation2D's GameObject and its children, and only
	/// then playing it. In Unity, components on an inactive GameObject do not update, so activation
	/// has to come first. The kr_ws029 line follows after AlfredoWy's IdleBlocker.
	/// </summary>
	private RootCutscene CreateRuraOpenCutscene(int id, string eventSoundName, Animation2D anim2D)
	{

		return new RootCutscene(id, CutsceneFlags.Blocker,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),

				new CutsceneCommand(CutsceneCommandType.SetActivateRecursively, anim2D.gameObject, true),
				new CutsceneCommand(CutsceneCommandType.PlayAnimation2D, anim2D),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
				
				
			new IdleBlocker(-1, AdventureItemType.AlfredoWy),

			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws029, CutsceneFlags.Blocker),
			
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));

	}
	
	

	/// <summary>
	/// Mirror of CreateRuraOpenCutscene for the same kind of Animation2D. The animation is stopped
	/// first, then its GameObject is deactivated. The kr_ws032 line follows after AlfredoWy's
	/// IdleBlocker.
	/// </summary>
	private RootCutscene CreateRuraCloseCutscene(int id, string eventSoundName, Animation2D anim2D)
	{
		return new RootCutscene(id, CutsceneFlags.Blocker,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.StopAnimation2D, anim2D),

				new CutsceneCommand(CutsceneCommandType.SetActivateRecursively, anim2D.gameObject, false),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
				
			new IdleBlocker(-1, AdventureItemType.AlfredoWy),
		
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws032, CutsceneFlags.Blocker),

			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
			
	}

	
	
	

	
	/// <summary>
	/// Starts the dripping effect stored at WysypiskoConsts.Animations.kapanie in the scene's
	/// Animations collection. Its GameObject is activated before play, as with the pipes. Kretes
	/// then stays at KretesObject but turns to AlfredoObject. Kretes says kr_ws034 and AlfredoWy
	/// replies with al_ws035. The reply also carries FastForwardMarker, and the fast-forward
	/// switch-off comes in the next group.
	/// </summary>
	private RootCutscene CreateKapanieStartCutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.Blocker,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.SetActivateRecursively, Animations[WysypiskoConsts.Animations.kapanie].gameObject, true),
				new CutsceneCommand(CutsceneCommandType.PlayAnimation2D, Animations[WysypiskoConsts.Animations.kapanie])),
				
			new IdleBlocker(-1, AdventureItemType.AlfredoWy),
				
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(WysypiskoConsts.Objects.KretesObject, WysypiskoConsts.Objects.AlfredoObject)),
				
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
				
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws034, CutsceneFlags.Blocker),
			
			CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws035, 
				CutsceneFlags.Blocker | CutsceneFlags.FastForwardMarker),
			
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)));
	}
	
	
	
	/// <summary>
	/// Stops the same kapanie entry that CreateKapanieStartCutscene started: stop first, then
	/// deactivate. It has no speech, no trigger and no save.
	/// </summary>
	private RootCutscene CreateKapanieStopCutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.Blocker,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.StopAnimation2D, Animations[WysypiskoConsts.Animations.kapanie]),
				new CutsceneCommand(CutsceneCommandType.SetActivateRecursively, Animations[WysypiskoConsts.Animations.kapanie].gameObject, false)),
				
			new IdleBlocker(-1, AdventureItemType.AlfredoWy));
	}
	

	/// <summary>
	/// First talk with AlfredoWy. His head controller is set to None at the start, so he no longer
	/// looks at anyone during the scripted animations, and it is pointed back at Kretes at the end.
	/// Each line pairs an ActorAnimation keyed to the same speech event with the speech itself. For
	/// example, kr_ws016 drives both Kretes's Gada2 and AlfredoWy's RozgladaSie. Verb_AlfredoTalk0
	/// fires in the final marker group, before the QuickSave.
	/// </summary>
	private RootCutscene CreateAlfredoTalk0Cutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.Blocker,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
			
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(WysypiskoConsts.Objects.AlfredoTalk, WysypiskoConsts.Objects.AlfredoObject)),
			
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoWy, AdventureItemType.None),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
			
			new IdleBlocker(-1, AdventureItemType.AlfredoWy),
			
			
			new ActorAnimation(CutsceneFlags.Default,
				SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws016,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
				
				
			new ActorAnimation(CutsceneFlags.Default,
				SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws016,
				new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.RozgladaSie)),
				
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws016, CutsceneFlags.Blocker),
			
			new ActorAnimation(CutsceneFlags.FastForwardMarker,
				SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws017,
				new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.CzyPada)),
				
			CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws017, CutsceneFlags.Blocker),
				
			new ActorAnimation(CutsceneFlags.FastForwardMarker,
				SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws018,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
				
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws018, CutsceneFlags.Blocker),
				
			new ActorAnimation(CutsceneFlags.FastForwardMarker,
				SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws019,
				new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.Moknie)),
				
			CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws019, CutsceneFlags.Blocker),
			
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoWy, AdventureItemType.Kretes),
			    new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_AlfredoTalk0)),
				
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}
	
	
	/// <summary>
	/// Second talk with AlfredoWy. It has two exchanges, kr_ws020 and al_ws021, and each line
	/// animates both characters keyed to the same speech event. After fast-forward is switched off,
	/// a ConditionalGroupCutscene on E2_RuryTask, with AbortOnFalse and ItemNotSpawnedYet, controls
	/// whether Verb_E2_RuryTask_Start fires and the task UI bounces. The QuickSave sits outside
	/// that condition and runs in either case.
	/// </summary>
	private RootCutscene CreateAlfredoTalk1Cutscene(int id)
	{
		return new RootCutscene(id, CutsceneFlags.Blocker,
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(WysypiskoConsts.Objects.AlfredoTalk, WysypiskoConsts.Objects.AlfredoObject)),
				
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false)),
			
			new IdleBlocker(-1, AdventureItemType.AlfredoWy),
			
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
				
			new ActorAnimation(CutsceneFlags.FastForwardMarker,
				SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws020,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
				
			new ActorAnimation(CutsceneFlags.Default,
				SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws020,
				new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.Moknie)),
				
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws020),
				
			new ActorAnimation(CutsceneFlags.FastForwardMarker,
				SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws021,
				new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.WscieklyGora)),
				
			new ActorAnimation(CutsceneFlags.Default,
				SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws021,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira)),
				
			CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws021),
			
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
				
			
				
				
			new ConditionalGroupCutscene(1, CutsceneFlags.Blocker, AdventureItemType.E2_RuryTask, AbortConditionMode.AbortOnFalse, AdventureState.ItemNotSpawnedYet,
					
					new CutsceneCommandGroup(
						new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_RuryTask_Start),
						new CutsceneCommand(CutsceneCommandType.BounceTaskUI)
					)
				),
			
			new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}
	
	
}

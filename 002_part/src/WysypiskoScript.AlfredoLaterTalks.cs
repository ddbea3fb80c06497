/*
 * Builds the cutscene trees that WysypiskoScript plays for the later conversations between Kretes
 * and Alfredo, for Alfredo's reaction to an item being used on him, and for a short exchange with
 * Lucinda. Each private factory passes its id unchanged to a new RootCutscene flagged Blocker and
 * lists the steps in playback order. Every one of them starts by setting SetBreak, walking Kretes
 * to a talk point, clearing SetBreak while enabling fast-forward, and then playing paired
 * animation and speech steps. They end by turning fast-forward off, and some also fire an
 * AdventureTrigger, call BounceTaskUI and QuickSave. The factories keep no state of their own and
 * build a fresh object graph on each call, so callers can rebuild a cutscene without sharing parts
 * between instances.
 */
using UnityEngine;

public partial class WysypiskoScript : BaseAdventureScene 
{
	/// <summary>
	/// Builds the long Kretes–Alfredo dialogue that starts the E2_SortowanieTask. The lines run
	/// from kr_ws119a to kr_ws129, and each speech step is preceded by an ActorAnimation keyed to
	/// the same sound event. If you add, remove or rename a line, change both entries together, or
	/// the animation and the audio will name different events. The two opening Kretes lines use
	/// Default and carry no FastForwardMarker. Every step from al_ws120 onward carries the marker,
	/// and the Alfredo animations also add DontRepeat.
	/// </summary>
	private RootCutscene CreateAlfredoTalk7Cutscene(int id) {
		// The break is set before NPCMoveCutscene and cleared in the group right after it, so
		// SetBreak brackets only the walk of Kretes from AlfredoTalk to AlfredoObject.
		// Fast-forward is switched on in that same clearing group, so it starts after the walk and
		// not during it. The final FastForwardMarker group turns fast-forward off before it fires
		// Verb_E2_SortowanieTask_Start and calls BounceTaskUI. QuickSave sits in its own group
		// after them, so the save is requested only once the trigger step has been reached.
		return new RootCutscene(id,
								CutsceneFlags.Blocker,
								new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
								new NPCMoveCutscene(
									AdventureItemType.Kretes, new NPCWalkInfo(
										WysypiskoConsts.Objects.AlfredoTalk,
										WysypiskoConsts.Objects.AlfredoObject)),
								new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false), new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
								new ActorAnimation(CutsceneFlags.Default, 
									SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws119a,  
									new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
								CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws119a, CutsceneFlags.Blocker),
								new ActorAnimation(
									CutsceneFlags.Default, 
									SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws119b,  
									new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2),
									new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
								CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws119b, CutsceneFlags.Blocker),
								new ActorAnimation(CutsceneFlags.DontRepeat|CutsceneFlags.FastForwardMarker, 
									SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws120,
									new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.nuda3),
									new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.drapie)),
								CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws120, CutsceneFlags.Blocker),
								new ActorAnimation(
									CutsceneFlags.FastForwardMarker, 
									SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws121a,
									new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2, 1.0f, 3.0f),
									new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
									new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
								CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws121a, CutsceneFlags.Blocker),
								new ActorAnimation(
									CutsceneFlags.FastForwardMarker, 
									SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws121b,
									new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie, 1.5f),
									new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
								CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws121b, CutsceneFlags.Blocker),
								new ActorAnimation(CutsceneFlags.DontRepeat|CutsceneFlags.FastForwardMarker, 
									SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws122,
									new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.nuda3)),
								CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws122, CutsceneFlags.Blocker),
								new ActorAnimation(
									CutsceneFlags.FastForwardMarker, 
									SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws123,
									new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3),
									new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)),
								CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws123, CutsceneFlags.Blocker),
								new ActorAnimation(CutsceneFlags.DontRepeat|CutsceneFlags.FastForwardMarker, 
									SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws124,
									new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.Gada2)),
								CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws124, CutsceneFlags.Blocker),
								new ActorAnimation(
									CutsceneFlags.FastForwardMarker, 
									SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws125,
									new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.TakeGround, 1.5f)),
								CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws125, CutsceneFlags.Blocker),
								new ActorAnimation(CutsceneFlags.FastForwardMarker, 
									SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws126,
									new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.drapie)),
								CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws126, CutsceneFlags.Blocker),
								new ActorAnimation(
									CutsceneFlags.FastForwardMarker, 
									SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws127,
									new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
								CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws127, CutsceneFlags.Blocker),
								new ActorAnimation(CutsceneFlags.FastForwardMarker, 
									SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws128,
									new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.konspira),
									new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.nuda3)),
								CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws128, CutsceneFlags.Blocker),
								new ActorAnimation(
									CutsceneFlags.FastForwardMarker, 
									SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws129,
									new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
								CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws129, CutsceneFlags.Blocker),
								new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
									new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
									new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_SortowanieTask_Start),
									new CutsceneCommand(CutsceneCommandType.BounceTaskUI)),
								new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave)));
	}
	
	/// <summary>
	/// Builds the conversation in which Kretes collects his payment. After the kr_ws134 and
	/// al_ws135 exchange, it turns fast-forward off and calls UpdateSortownia on E2_SortowanieTask
	/// and then KasaOdebrana on AlfredoWy. Those two calls are listed ahead of every conditional
	/// group, so they run before any of the named conditions is evaluated. If you reorder them
	/// below the groups, the conditions will see the scene state from before those calls.
	/// </summary>
	private RootCutscene CreateAlfredoTalk8Cutscene(int id) {
		// The five conditional groups 0x01 to 0x05 each ask E2_SortowanieTask for a named
		// condition with AbortOnFalse. They are listed in the order Czy5Piesos, Czy10Piesos,
		// Czy20Piesos, Czy30Piesos and Czy0Piesos. Their Alfredo lines pair as follows: 0x01 and
		// 0x02 use al_ws137, 0x03 and 0x04 use al_ws139, and 0x05 uses al_ws140. Only 0x05 leaves
		// out UpdateItemUI for Piesos. Because fast-forward is off between groups, each group
		// re-enables it as its first step and disables it as its last.
		return new RootCutscene(id,
								CutsceneFlags.Blocker,
								new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
								new NPCMoveCutscene(
									AdventureItemType.Kretes, new NPCWalkInfo(
										WysypiskoConsts.Objects.AlfredoTalk,
										WysypiskoConsts.Objects.AlfredoObject)),
								new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false), new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
								new ActorAnimation(CutsceneFlags.Default, 
									SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws134,
									new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)),
								CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws134, CutsceneFlags.Blocker),
								new ActorAnimation(CutsceneFlags.FastForwardMarker, 
									SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws135,
									new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.nuda2)),
								CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws135, CutsceneFlags.Blocker),
								new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
									new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
								
								new InvokeMethodCutscene(AdventureItemType.E2_SortowanieTask, "UpdateSortownia"),
								new InvokeMethodCutscene(AdventureItemType.AlfredoWy, "KasaOdebrana"),
								new ConditionalGroupCutscene(0x01, CutsceneFlags.Blocker, AdventureItemType.E2_SortowanieTask, AbortConditionMode.AbortOnFalse, "Czy5Piesos",
									new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
									CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws137, CutsceneFlags.Blocker),
									new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, 
										new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.Piesos),
										new CutsceneCommand(CutsceneCommandType.EnableFastForward, false))),
								new ConditionalGroupCutscene(0x02, CutsceneFlags.Blocker, AdventureItemType.E2_SortowanieTask, AbortConditionMode.AbortOnFalse, "Czy10Piesos",
									new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
									CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws137, CutsceneFlags.Blocker),
									new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, 
										new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.Piesos),
										new CutsceneCommand(CutsceneCommandType.EnableFastForward, false))),
								new ConditionalGroupCutscene(0x03, CutsceneFlags.Blocker, AdventureItemType.E2_SortowanieTask, AbortConditionMode.AbortOnFalse, "Czy20Piesos",
									new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
									CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws139, CutsceneFlags.Blocker),
									new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, 
										new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.Piesos),
										new CutsceneCommand(CutsceneCommandType.EnableFastForward, false))),
								new ConditionalGroupCutscene(0x04, CutsceneFlags.Blocker, AdventureItemType.E2_SortowanieTask, AbortConditionMode.AbortOnFalse, "Czy30Piesos",
									new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
									CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws139, CutsceneFlags.Blocker),
									new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, 
										new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.Piesos),
										new CutsceneCommand(CutsceneCommandType.EnableFastForward, false))),
								new ConditionalGroupCutscene(0x05, CutsceneFlags.Blocker, AdventureItemType.E2_SortowanieTask, AbortConditionMode.AbortOnFalse, "Czy0Piesos",
									new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
									CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws140, CutsceneFlags.Blocker),
									new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, 
										new CutsceneCommand(CutsceneCommandType.EnableFastForward, false))),
								new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
								CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws146, CutsceneFlags.Blocker),
								new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
									new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
								new ConditionalGroupCutscene(0x08, CutsceneFlags.Blocker, AdventureItemType.E2_SortowanieTask, AbortConditionMode.AbortOnFalse, "CzyWystarczajacoPiesos",
									new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
									CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws147, CutsceneFlags.Blocker),
									new ActorAnimation(CutsceneFlags.FastForwardMarker, 
										SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws148,
										new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown),
										new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2),
										new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
									CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws148, CutsceneFlags.Blocker),
									new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
										new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
										new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_SortowanieTask_Done),
										new CutsceneCommand(CutsceneCommandType.UpdateItemUI, AdventureItemType.Piesos),
										new CutsceneCommand(CutsceneCommandType.BounceTaskUI))),
								new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
								new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave))
								);
		
						
	}
	
	
	
	/// <summary>
	/// Builds a short exchange in which Alfredo speaks first (al_ws149) and Kretes replies
	/// (kr_ws150), using the same opening walk to AlfredoTalk and AlfredoObject as the other
	/// Alfredo talks. Unlike the talks that change task state, it fires no AdventureTrigger, does
	/// not call BounceTaskUI and requests no QuickSave. Replaying it therefore leaves task progress
	/// where it was.
	/// </summary>
	private RootCutscene CreateAlfredoTalk9Cutscene(int id) {
		// As in every factory here, fast-forward is switched on in the group that clears SetBreak
		// and off again in the last group, which carries FastForwardMarker. The reply animation
		// for kr_ws150 plays only the czypada clip. Because it is the only clip in the list, it is
		// the whole animation for that line.
		return new RootCutscene(id,
								CutsceneFlags.Blocker,
								new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
								new NPCMoveCutscene(
									AdventureItemType.Kretes, 
									new NPCWalkInfo(
										WysypiskoConsts.Objects.AlfredoTalk,
										WysypiskoConsts.Objects.AlfredoObject)),
								new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false),
								                         new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
								new ActorAnimation(CutsceneFlags.Default, 
									SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws149,
									new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.nuda3)),
								CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws149, CutsceneFlags.Blocker),
								new ActorAnimation(CutsceneFlags.FastForwardMarker, 
									SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws150,
									new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.czypada)),
								CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws150, CutsceneFlags.Blocker),
								
								new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false))
								);
	}

	/// <summary>
	/// Builds a three-line exchange (kr_ws151, al_ws152, kr_ws153) that ends by firing
	/// Verb_E2_SortowanieTask_Done. The AlfredoTalk8 cutscene fires the same trigger inside its
	/// CzyWystarczajacoPiesos group. Both paths therefore end the same task, and both follow the
	/// trigger with BounceTaskUI and a QuickSave. If you change what happens on completion, check
	/// both cutscenes so they stay in step.
	/// </summary>
	private RootCutscene CreateAlfredoTalk10Cutscene(int id) {
		// Here the opening Kretes animation is flagged DontRepeat rather than Default, and the
		// Alfredo reply carries DontRepeat together with FastForwardMarker. The closing Kretes
		// line uses only FastForwardMarker. The last two groups keep the pattern used elsewhere in
		// this file. Fast-forward is disabled in the same group that fires the trigger and bounces
		// the task UI, and QuickSave follows in a separate, final group.
		return new RootCutscene(id,
								CutsceneFlags.Blocker,
								new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
								new NPCMoveCutscene(
									AdventureItemType.Kretes, new NPCWalkInfo(
										WysypiskoConsts.Objects.AlfredoTalk,
										WysypiskoConsts.Objects.AlfredoObject)),
								new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false), new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
								new ActorAnimation(CutsceneFlags.DontRepeat, 
									SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws151,
									new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3),
									new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
								CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws151, CutsceneFlags.Blocker),
								new ActorAnimation(CutsceneFlags.DontRepeat|CutsceneFlags.FastForwardMarker, 
									SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws152,
									new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.nuda2)),
								CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws152, CutsceneFlags.Blocker),
								new ActorAnimation(CutsceneFlags.FastForwardMarker, 
									SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws153,
									new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4),
									new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
									new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)),
								CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws153, CutsceneFlags.Blocker),
								new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
									new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
									new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_SortowanieTask_Done),
									new CutsceneCommand(CutsceneCommandType.BounceTaskUI)),
								new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave))
								);
	}
	
	/// <summary>
	/// Builds a four-line exchange (kr_ws156, al_ws157, kr_ws158, al_ws159) with no trigger and no
	/// save at the end, so it changes no task state through this sequence. Only the first Kretes
	/// animation uses Default. The other three steps carry both DontRepeat and FastForwardMarker.
	/// </summary>
	private RootCutscene CreateAlfredoTalk11Cutscene(int id) {
		// Some AnimationClipInfo entries pass a trailing float (1.0f on the first two Alfredo
		// clips for al_ws157), while the final Gada3 clip passes none. Keep these arguments with
		// their clips when reordering the list. The kr_ws158 animation lists four clips in a row,
		// Bad2, Bad1, LookDown and czypada, in that order for a single speech line.
		return new RootCutscene(id,
								CutsceneFlags.Blocker,
								new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
								new NPCMoveCutscene(
									AdventureItemType.Kretes, new NPCWalkInfo(
										WysypiskoConsts.Objects.AlfredoTalk,
										WysypiskoConsts.Objects.AlfredoObject)),
								new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false), new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
								new ActorAnimation(CutsceneFlags.Default, 
									SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws156,
									new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)),
								CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws156, CutsceneFlags.Blocker),
								new ActorAnimation(CutsceneFlags.DontRepeat|CutsceneFlags.FastForwardMarker, 
									SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws157,
									new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.Gada3, 1.0f),
									new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.Moknie, 1.0f),
									new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.Gada3)),	
								CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws157, CutsceneFlags.Blocker),
								new ActorAnimation(CutsceneFlags.DontRepeat|CutsceneFlags.FastForwardMarker, 
									SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws158,
									new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad2),
									new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1),
									new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown),
									new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.czypada)),
								CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws158, CutsceneFlags.Blocker),
								new ActorAnimation(CutsceneFlags.DontRepeat|CutsceneFlags.FastForwardMarker, 
									SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws159,
									new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.konspira)),
								CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws159, CutsceneFlags.Blocker),
								new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false))
								);
		
						
	}
	
	/// <summary>
	/// Builds Alfredo's reaction when an item is used on him. Alfredo opens with al_ws105, Kretes
	/// answers with kr_ws106, and Alfredo closes with al_ws107. The walk and the break and
	/// fast-forward handling are the same as in the talk cutscenes. The sequence ends by disabling
	/// fast-forward without a trigger or QuickSave, so using an item here does not advance any task
	/// through this cutscene.
	/// </summary>
	private RootCutscene CreateAlfredoUseItemCutscene(int id) {
		// The first animation uses Default and the two later ones use FastForwardMarker, the same
		// split as the other Alfredo talks. As with every speech step in this file, each
		// AlfredoWySpeechCutscene and KretesSpeechCutscene call takes CutsceneFlags.Blocker and
		// the same sound event as the ActorAnimation listed just before it.
		return new RootCutscene(id,
								CutsceneFlags.Blocker,
								new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
								new NPCMoveCutscene(
									AdventureItemType.Kretes, new NPCWalkInfo(
										WysypiskoConsts.Objects.AlfredoTalk,
										WysypiskoConsts.Objects.AlfredoObject)),
								new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false), new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
								new ActorAnimation(CutsceneFlags.Default, 
									SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws105,
									new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.nuda1)),
								CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws105, CutsceneFlags.Blocker),
								new ActorAnimation(CutsceneFlags.FastForwardMarker, 
									SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws106,
									new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1),
									new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
								CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws106, CutsceneFlags.Blocker),
								new ActorAnimation(CutsceneFlags.FastForwardMarker, 
									SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws107,
									new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.Gada3)),
								CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws107, CutsceneFlags.Blocker),
								new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false))
								);
		
						
	}
	
	
	/// <summary>
	/// Builds the exchange at the window with Lucinda. Kretes walks between LucindaTalk and
	/// LucindaObject instead of the Alfredo points, says kr_ws076, and Lucinda answers with
	/// lu_ws077. The sequence then fires Verb_E2_Okienko_3Task_Done, calls BounceTaskUI and
	/// requests a QuickSave.
	/// </summary>
	private RootCutscene CreateLucindaTalkOkienkoCutscene(int id)
	{
		// The single ActorAnimation here is built without a sound event. It passes only the
		// DontRepeat flag and a Drapie clip for Kretes, so it is not keyed to kr_ws076 the way the
		// animations in the Alfredo cutscenes are keyed to their lines. No animation step is
		// listed for Lucinda's lu_ws077 line; only its speech step is played.
		return new RootCutscene(id,
								CutsceneFlags.Blocker,
								new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
								new NPCMoveCutscene(
									AdventureItemType.Kretes, new NPCWalkInfo(
										WysypiskoConsts.Objects.LucindaTalk,
										WysypiskoConsts.Objects.LucindaObject)),
								new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.SetBreak, false), new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
								new ActorAnimation(CutsceneFlags.DontRepeat, 
									new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)),
								CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws076, CutsceneFlags.Blocker),
								CutsceneHelpers.LucindaWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.lu_ws077, CutsceneFlags.Blocker),
								new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
								                         new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E2_Okienko_3Task_Done),
								                         new CutsceneCommand(CutsceneCommandType.BounceTaskUI)),
								new CutsceneCommandGroup(new CutsceneCommand(CutsceneCommandType.QuickSave))
								);
	}
}

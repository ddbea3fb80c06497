/*
 * Assembles the scripted conversations between Kretes and AlfredoWy as RootCutscene step lists.
 * Each list is flagged Blocker and tagged with the id the caller passes in. The five factory
 * methods only build and return their lists and touch no fields of the scene, so when a talk plays
 * is decided wherever the id and the method are paired. All follow one shape: a SetBreak command,
 * an NPCMoveCutscene bringing Kretes to Alfredo, fast forward switched on, then lines where an
 * ActorAnimation and a speech cutscene share one sound event, and fast forward switched off at the
 * end. Only the second talk changes progress: map, tasks and a quick save.
 */
using UnityEngine;

public partial class WysypiskoScript : BaseAdventureScene
{
	/// <summary>
	/// Builds the longest talk. Unlike the later ones, it opens with SetBreak false rather than
	/// true, and it waits on the IdleBlocker before walking Kretes from KretesObject to
	/// AlfredoObject. Most spoken lines are a fixed pair: an ActorAnimation flagged
	/// FastForwardMarker and keyed to a sound event, then a Kretes or AlfredoWy speech cutscene
	/// flagged Blocker on that same event. Where both actors animate during one line, a second
	/// ActorAnimation with Default flags on the same event sits between the two, as for kr_ws042,
	/// al_ws043, al_ws061 and al_ws063. The narrator lines na_dod33a and na_dod33b are plain
	/// SoundEventCutscene blockers with no animation.
	/// </summary>
	private RootCutscene CreateAlfredoTalk2Cutscene(int id)
	{
		// Three fast-forward windows split this list. The first opens after the opening walk and
		// closes just before Kretes is walked again from AlfredoTalk to AlfredoObject. The second
		// opens right after that walk and is closed by the group that also fires the task
		// triggers. The third is opened inside a BaseGroupCutscene after the NPCMoveCutscene built
		// from KretesObject and MainCamera, and it closes just before QuickSave. So the map
		// commands between al_ws067 and kr_ws068 fall inside the second window, and the quick save
		// comes after fast forward is already switched off. The line kr_dod34b is animated with
		// Default flags only.
		return new RootCutscene(id, CutsceneFlags.Blocker, new Cutscene[]
		{
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, new object[]
			  {
				false
			  })),
			// Wait until player stops moving
			new IdleBlocker(-1, new AdventureItemType[]
			{
				AdventureItemType.AlfredoWy
			}),
			// Move Kretes to the Alfredo
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo[]
			  {
				new NPCWalkInfo(WysypiskoConsts.Objects.KretesObject, WysypiskoConsts.Objects.AlfredoObject)
			  }),
			// Enable fast forward again
			new CutsceneCommandGroup(new CutsceneCommand[] {
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[] { true })
			}),
			// Kretes walks by the side and stops near the Alfredo...
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws042, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3),
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 3, 2)
			  }),
			// ...while Alfredo clears his suit a bit
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws042, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.IdlePada)
			  }),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws042,
				CutsceneFlags.Blocker),
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws043, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.CzyPada),
			  }),
			// ...while Kretes is yawning about the whole situation.
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws043, new AnimationClipInfo[]
			  {
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
			  }),
			CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws043,
				CutsceneFlags.Blocker),
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws044, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 3, 2)
			  }),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws044,
				CutsceneFlags.Blocker),
            // Disable fast forward before Kretes moves
            new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[] {
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[] { false }),
            }),
			// Move Kretes back to Alfredo to talk some stuff
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo[]
			  {
				new NPCWalkInfo(WysypiskoConsts.Objects.AlfredoTalk, WysypiskoConsts.Objects.AlfredoObject,1)
			  }),
			// Enable fast forward again
			new CutsceneCommandGroup(new CutsceneCommand[] {
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[] { true })
			}),
            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws050, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
			  }),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws050,
				CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws051, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.Gada2),
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.nuda4),
				  // Idle anim
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.Gada2)
			  }),
			CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws051,
				CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws052, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown),
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)
			  }),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws052,
				CutsceneFlags.Blocker),
			// Alfredo is gesturing around...
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws053, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.Gada3),
			  }),
			CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws053,
				CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws054, new AnimationClipInfo[]
			  {
				  // Stand idle
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2),
				  // and then he uses his up
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseUp, 0.4f),
				  // and the idle again
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)
			  }),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws054,
				CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws055, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.konspira),
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.CzyPada)
			  }),
			CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws055,
				CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws056, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)
			  }),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws056,
				CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws057, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.konspira),
			  }),
			CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws057,
				CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws058, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira),
			  }),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws058,
				CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws059, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.konspira),
			  }),
			CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws059,
				CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws060, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4),
			  }),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws060,
				CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws061, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.CzyPada),
			  }),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws061, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
			  }),
			CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws061,
				CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws062, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.czypada),
			  }),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws062,
				CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws063, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.konspira),
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.nuda3),
			  }),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws063, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4),
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
			  }),
			CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws063,
				CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws064, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira),
			  }),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws064,
				CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws065, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.nuda3),
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.konspira)
			  }),
			CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws065,
				CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws066, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira),
			  }),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws066,
				CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws067, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.CzyPada),
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.Gada2),
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.nuda3),
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.Gada3)
			  }),
			CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws067,
				CutsceneFlags.Blocker),
			// Few things are being done after this dialog:
			// - Wysypisko and Prison appear on the map
			// - UI gets changed a bit
			new CutsceneCommandGroup(new CutsceneCommand[] {
				new CutsceneCommand(CutsceneCommandType.EnableMapUI,  new object[] { true }),
				new CutsceneCommand(CutsceneCommandType.EnableLocation,  new object[] { Location.Wysypisko,  true }),
				new CutsceneCommand(CutsceneCommandType.EnableLocation,  new object[] { Location.Wiezienie, true }),
				new CutsceneCommand(CutsceneCommandType.BounceMapUI),
			}),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws068, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown),
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada1),
			  }),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws068,
				CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws069, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.Gada3),
			  }),
			CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws069,
				CutsceneFlags.Blocker),


			// Tasks get updated here:
			// - Disable fast forward
			// - Finish the pipes and Reksio tasks
			// - Start the prison task
			// - Bounce the task UI so player sees them
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[] {
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[] { false }),
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, new object[] { AdventureTrigger.Verb_E2_RuryTask_Done }),
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, new object[] { AdventureTrigger.Verb_E2_GdzieReksioTask_Done }),
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, new object[] { AdventureTrigger.Verb_E2_GdzieWiezienieTask_Start }),
				new CutsceneCommand(CutsceneCommandType.BounceTaskUI)
			}),
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo[] {
				new NPCWalkInfo(WysypiskoConsts.Objects.KretesObject, WysypiskoConsts.Objects.MainCamera, 0),
			}),
			new BaseGroupCutscene(CutsceneFlags.Default, new Cutscene[] {
				new CutsceneCommandGroup(new CutsceneCommand[] {
					new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[] { true }),
				})
			}),
			new SoundEventCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.na_dod33a, CutsceneFlags.Blocker),
			new SoundEventCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.na_dod33b, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_dod34a, new AnimationClipInfo[] { 
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie, 2), new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.czypada), }),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_dod34a, CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_dod34b, new AnimationClipInfo[] { 
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4), 
			}),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_dod34b, CutsceneFlags.Blocker),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[] {
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[] { false })
			}),
			// Quick save!
            new CutsceneCommandGroup(new CutsceneCommand[]
			  {
				new CutsceneCommand(CutsceneCommandType.QuickSave)
			  })
		});
	}

	/// <summary>
	/// Builds a two-line exchange in which Alfredo speaks first with al_ws070 and Kretes answers
	/// with kr_ws071. The break flag is set true before the IdleBlocker and the walk. It is only
	/// released in the same command group that turns fast forward on, so SetBreak stays true for
	/// the whole approach. Each line pairs a FastForwardMarker animation with a Blocker speech
	/// cutscene on one sound event, as in the longer talk. The list ends by turning fast forward
	/// off and touches no tasks, map locations or saves.
	/// </summary>
	private RootCutscene CreateAlfredoTalk3Cutscene(int id)
	{
		// The walk starts at AlfredoTalk, the start point the later talks also use, whereas the
		// second talk's opening walk starts at KretesObject; no third NPCWalkInfo argument is
		// passed. The fast-forward window covers both lines. It is closed by the last group,
		// which, like every closing group in this file, carries FastForwardMarker, while the
		// groups that switch fast forward on carry no flags.
		return new RootCutscene(id, CutsceneFlags.Blocker, new Cutscene[]
		{
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, new object[]
			  {
				true
			  })),
			// Wait until player stops moving
			new IdleBlocker(-1, new AdventureItemType[]
			{
				AdventureItemType.AlfredoWy
			}),
			// Move Kretes to Alfredo
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo[]
			  {
				new NPCWalkInfo(WysypiskoConsts.Objects.AlfredoTalk, WysypiskoConsts.Objects.AlfredoObject)
			  }),
			// Enable fast forward
			new CutsceneCommandGroup(new CutsceneCommand[] {
				new CutsceneCommand(CutsceneCommandType.SetBreak, new object[] { false }),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[] { true })
			}),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws070, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.drapie),
			  }),
			CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws070,
				CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws071, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.czypada),
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)
			  }),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws071,
				CutsceneFlags.Blocker),


			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[] {
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[] { false }),
			})
		});
	}


	/// <summary>
	/// Builds a one-exchange talk: Kretes says kr_ws072 and Alfredo answers with al_ws073. Its
	/// order differs from the talks above. The walk to Alfredo comes first, then the group that
	/// sets SetBreak false and turns fast forward on, and only then does the IdleBlocker wait on
	/// AlfredoWy. So that wait happens inside the fast-forward window, with the break already
	/// released. Kretes' opening animation uses Default flags, so the first FastForwardMarker in
	/// the list is on Alfredo's reply rather than on the first line.
	/// </summary>
	private RootCutscene CreateAlfredoTalk4Cutscene(int id)
	{
		// Apart from the sound events and Alfredo's clips (nuda3, bad1, Gada2), this list matches
		// the fifth talk step for step, and the sixth opens with the same four steps. Nothing here
		// shares that shape between the methods, so a change to it must be repeated in each one.
		return new RootCutscene(id,  CutsceneFlags.Blocker, new Cutscene[]
		{
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, new object[]
			  {
				true
			  })),
			// Move Kretes to Alfredo
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo[]
			  {
				new NPCWalkInfo(WysypiskoConsts.Objects.AlfredoTalk, WysypiskoConsts.Objects.AlfredoObject)
			  }),
			// Enable fast forward
			new CutsceneCommandGroup(new CutsceneCommand[] {
				new CutsceneCommand(CutsceneCommandType.SetBreak, new object[] { false }),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[] { true })
			}),
			new IdleBlocker(-1, new AdventureItemType[]
			{
				AdventureItemType.AlfredoWy
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws072, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
			  }),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws072,
				CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws073, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.nuda3),
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.bad1),
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.Gada2),
			  }),
			CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws073,
				CutsceneFlags.Blocker),
			// Disable fast forward
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[] {
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[] { false }),
			}),
		});
	}

	/// <summary>
	/// Builds the exchange kr_ws074 then al_ws075, in the same order as the fourth talk. Kretes
	/// walks up, the break is released and fast forward enabled, the IdleBlocker waits on
	/// AlfredoWy, and then the two lines play. Alfredo's reply lists bad1 followed by konspira.
	/// </summary>
	private RootCutscene CreateAlfredoTalk5Cutscene(int id)
	{
		// The fast-forward window here spans only two lines, kr_ws074 and al_ws075. Kretes' line
		// uses the Drapie clip with Default flags exactly as kr_ws072 does in the fourth talk, so
		// only Alfredo's answer carries FastForwardMarker before the closing group.
		return new RootCutscene(id,  CutsceneFlags.Blocker, new Cutscene[]
		{
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, new object[]
			  {
				true
			  })),
			// Move Kretes to Alfredo
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo[]
			  {
				new NPCWalkInfo(WysypiskoConsts.Objects.AlfredoTalk, WysypiskoConsts.Objects.AlfredoObject)
			  }),
			// Enable fast forward
			new CutsceneCommandGroup(new CutsceneCommand[] {
				new CutsceneCommand(CutsceneCommandType.SetBreak, new object[] { false }),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[] { true })
			}),
			new IdleBlocker(-1, new AdventureItemType[]
			{
				AdventureItemType.AlfredoWy
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws074, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
			  }),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws074,
				CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws075, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.bad1),
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.konspira),
			  }),
			CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws075,
				CutsceneFlags.Blocker),
			// Disable fast forward
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[] {
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[] { false }),
			}),
		});
	}

	/// <summary>
	/// Builds a six-line talk: kr_ws096, al_ws097, kr_ws098, Alfredo's reply split into al_ws099a
	/// and al_ws099b, and finally kr_ws100. It opens with the same four steps as the fourth and
	/// fifth talks. The two Alfredo halves are the only places in this file where both
	/// ActorAnimations on one sound event carry DontRepeat together with FastForwardMarker;
	/// elsewhere the second, parallel animation on an event uses Default flags. Each half has its
	/// own AlfredoWy speech cutscene, placed after both of its animations.
	/// </summary>
	private RootCutscene CreateAlfredoTalk6Cutscene(int id)
	{
		// In both halves of the split reply, Kretes' clips are listed before Alfredo's. Some
		// entries pass extra numeric arguments to AnimationClipInfo: Alfredo's bad2 and konspira
		// with 2, and Kretes' Nuda2 with 2, 2. The second talk does the same for Konspira with 3,
		// 2 and for Drapie with 2.
		return new RootCutscene(id, CutsceneFlags.Blocker, new Cutscene[]
		{
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, new object[]
			  {
				true
			  })),
			// Move Kretes to Alfredo
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo[]
			  {
				new NPCWalkInfo(WysypiskoConsts.Objects.AlfredoTalk, WysypiskoConsts.Objects.AlfredoObject)
			  }),
			// Enable fast forward
			new CutsceneCommandGroup(new CutsceneCommand[] {
				new CutsceneCommand(CutsceneCommandType.SetBreak, new object[] { false }),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[] { true })
			}),
			new IdleBlocker(-1, new AdventureItemType[]
			{
				AdventureItemType.AlfredoWy
			}),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws096, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira),
			  }),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws096,
				CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws097, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.drapie),
			  }),
			CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws097,
				CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws098, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
			  }),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws098,
				CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws099a, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Bad1),
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4),
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
			  }),
			new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws099a, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.bad2, 2),
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.nuda3),
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.RozgladaSie),
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.konspira),
			  }),
			CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws099a,
				CutsceneFlags.Blocker),

			new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws099b, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2, 2, 2),
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
			  }),
			new ActorAnimation(CutsceneFlags.DontRepeat | CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws099b, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.konspira, 2),
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.Gada2),
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.RozgladaSie),
				  new AnimationClipInfo(AdventureItemType.AlfredoWy, AlfredoAnimations.konspira),
			  }),
			CutsceneHelpers.AlfredoWySpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.al_ws099b,
				CutsceneFlags.Blocker),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws100, new AnimationClipInfo[]
			  {
				  new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown),
			  }),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.WysypiskoSpeech.Wysypisko.kr_ws100,
				CutsceneFlags.Blocker),
			// Disable fast forward
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[] {
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, new object[] { false }),
			}),
		});
	}
}

/*
 * Builds this scene's scripted sequences as RootCutscene objects, each an ordered sequence of
 * steps. Every sequence begins the same way: it sets the break flag, places Kretes with an
 * NPCMoveCutscene and then clears the flag. Each then plays speech lines inside fast-forward
 * windows. The two talk builders have three characters exchange lines, with head controllers
 * pointing each one's gaze at the current speaker. The four entry builders walk Kretes out along
 * one walk surface, teleport him onto another and walk him in, then end with an AdventureTrigger
 * followed by a QuickSave. The builders read the class's Nodes and Doors, so those must be filled
 * before any builder is called.
 */
using System;
using System.Collections;
using UnityEngine;

public partial class RuchOporuScript : BaseAdventureScene
{
	#region Cutscenes
	
	/// <summary>
	/// Builds a four-line exchange in which Kretes and FernandoRO take turns, with Kretes speaking
	/// first. Before each line, a group of head controllers sets the gaze targets. Kretes always
	/// looks at FernandoRO and FernandoRO always looks at Kretes. AlfredoRO looks at whoever is
	/// speaking. One or two ActorAnimations tied to the line's sound event start the gestures, and
	/// the matching speech helper plays the line. The final group sets Kretes's target to None
	/// while the other two keep looking at Kretes.
	/// </summary>
	private RootCutscene CreateEpisode2FernandoTalk1Cutscene(int id)
	{
		// The walk to Kretes_RuchOporu_talk, facing Kretes_RuchOporu_look, sits between SetBreak
		// true and SetBreak false. AlfredoRO and FernandoRO then get walk info built from their
		// own objects, with KretesObject as the second point. Each line has its own bracket: an
		// EnableFastForward true group first, and a FastForwardMarker group that disables it last.
		// When editing a line, keep its bracket, its ActorAnimation and its speech helper on the
		// same sound event.
		return new RootCutscene(id,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(RuchOporuConsts.Objects.Kretes_RuchOporu_talk, RuchOporuConsts.Objects.Kretes_RuchOporu_look)
			),
			
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			
			new NPCMoveCutscene(AdventureItemType.AlfredoRO,
				new NPCWalkInfo(RuchOporuConsts.Objects.Alfredo, RuchOporuConsts.Objects.KretesObject)
			),
			new NPCMoveCutscene(AdventureItemType.FernandoRO,
				new NPCWalkInfo(RuchOporuConsts.Objects.Fernando, RuchOporuConsts.Objects.KretesObject)
			),
			
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
			
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.FernandoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes)
			),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro062,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro062),

            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),

            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.FernandoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.FernandoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes)
			),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro063,
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.GiveItem)
			),
			CutsceneHelpers.FernandoROSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro063),

            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),

            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.FernandoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes)
			),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro064,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda1)
			),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro064,
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.RozgladaSie)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro064),

            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),

            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.FernandoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.FernandoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes)
			),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro065,
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Gada2)
			),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro065,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie)
			),
			CutsceneHelpers.FernandoROSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro065),

            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),

            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.None),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes)
			)
		);
	}
	
	/// <summary>
	/// Same layout as the Fernando talk, but Kretes and AlfredoRO take turns over four lines, with
	/// Kretes first. Kretes's gaze stays on AlfredoRO throughout, and AlfredoRO always looks at
	/// Kretes. FernandoRO looks at Kretes except during al_ro067, when it turns to AlfredoRO.
	/// During kr_ro066 a second ActorAnimation on the same event plays a clip on FernandoRO, who is
	/// a listener there, not the speaker.
	/// </summary>
	private RootCutscene CreateEpisode2AlfredoTalk1Cutscene(int id)
	{
		// Ends the same way as the Fernando talk: Kretes's gaze target becomes None and both NPCs
		// are left with their head controllers on Kretes.
		return new RootCutscene(id,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(RuchOporuConsts.Objects.Kretes_RuchOporu_talk, RuchOporuConsts.Objects.Kretes_RuchOporu_look)
			),
			
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false)
			),
			
			new NPCMoveCutscene(AdventureItemType.AlfredoRO,
				new NPCWalkInfo(RuchOporuConsts.Objects.Alfredo, RuchOporuConsts.Objects.KretesObject)
			),
			new NPCMoveCutscene(AdventureItemType.FernandoRO,
				new NPCWalkInfo(RuchOporuConsts.Objects.Fernando, RuchOporuConsts.Objects.KretesObject)
			),
			
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
			
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.AlfredoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes)
			),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro066,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)
			),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro066,
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.RozgladaSie)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro066),

            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),

            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.AlfredoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.AlfredoRO)
			),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro067,
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.Gada1)
			),
			CutsceneHelpers.AlfredoRoSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro067),

            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),

            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
            
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.AlfredoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes)
			),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro068,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro068),

            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),

            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.None),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes)
			)
		);
	}
	
	/// <summary>
	/// Moves Kretes from ROWinda1Pom on walk surface Pomieszczenie_1 to ROWinda5Pom on
	/// Pomieszczenie_5, then plays kr_ro083, fires Verb_RO5Pom_SecondEnterDone and quick-saves.
	/// Apart from the speech clip, its sound event and the trigger, it matches
	/// CreateWinda5PomEnterTalk2 step for step, so a change to the movement in one usually belongs
	/// in both.
	/// </summary>
	private RootCutscene CreateWinda5PomEnterTalk1(int id)
	{
		// Element 0 is where Kretes is placed and element 1 is the end of the outgoing walk. Both
		// elements are read: the first NPCWalkInfo pairs 0 with 1, and a later one reverses the
		// pair. The (Node) casts below expect Nodes to hold Node instances; anything else throws
		// InvalidCastException when the cutscene is built.
		ArrayList startPath = new ArrayList();
		startPath.Add(Nodes[RuchOporuConsts.Nodes.winda1Pom_0]);
		startPath.Add(Nodes[RuchOporuConsts.Nodes.winda1Pom_1]);
		
		// Added as winda5Pom_1 then winda5Pom_0, so the incoming walk goes from _1 to _0. Element
		// 0 (winda5Pom_1) is also the point TeleportNPC puts Kretes on Pomieszczenie_5.
		ArrayList endPath = new ArrayList();
		endPath.Add(Nodes[RuchOporuConsts.Nodes.winda5Pom_1]);
		endPath.Add(Nodes[RuchOporuConsts.Nodes.winda5Pom_0]);
		
		// Collision with Pomieszczenie_1 is ignored before the walk along startPath and stays
		// ignored through it. In the group after the sound, the ignore is cleared on
		// Pomieszczenie_1 before TeleportNPC and set on Pomieszczenie_5 after it, so the flag
		// follows Kretes to the surface he is now on. Time blockers of 1, 1, 3.5 and 1.5 seconds
		// separate the Open and Close calls, the sound and the teleport. Only the Close call on
		// ROWinda1Pom passes true as its second argument. The trigger group comes before
		// QuickSave, so the save is taken after the trigger has fired.
		return new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(((Node)startPath[0]).transform.position, ((Node)startPath[1]).transform.position)
			),
			
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_1, true)
			),
			
			new InvokeMethodCutscene(AdventureItemType.ROWinda1Pom, "PlayWindaSeqKeyFrame", new object[] { ROWinda1Pom.WindaAction.Open, false }),
			
			new TimeBlocker(1f),
			
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(false, startPath, -1)
			),
			
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(((Node)startPath[1]).transform.position, ((Node)startPath[0]).transform.position)
			),
			
			new InvokeMethodCutscene(AdventureItemType.ROWinda1Pom, "PlayWindaSeqKeyFrame", new object[] { ROWinda1Pom.WindaAction.Close, true }),
			
			new TimeBlocker(1f),
        	
			new SoundEventCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.snd_windadol, CutsceneFlags.Default),
			
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_1, false),
				new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_5, ((Node)endPath[0]).transform.position),
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_5, true)
			),
			
			new CameraScrollBlocker(5.0f),
			
			new TimeBlocker(3.5f),
			
			new InvokeMethodCutscene(AdventureItemType.ROWinda5Pom, "PlayWindaSeqKeyFrame", new object[] { ROWinda5Pom.WindaAction.Open, false }),
			
			new TimeBlocker(1.5f),
			
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(false, endPath, -1)
			),
			
			new EventBlocker(-1, false, 2),
			
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_5, false)
			),
			
			new InvokeMethodCutscene(AdventureItemType.ROWinda5Pom, "PlayWindaSeqKeyFrame", new object[] { ROWinda5Pom.WindaAction.Close, false }),
			
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(RuchOporuConsts.Objects.KretesObject, RuchOporuConsts.Objects.MainCamera)
			),
			
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                ),

            new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro083,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro083),

            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                ),

			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_RO5Pom_SecondEnterDone)
			),

			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.QuickSave)
			)
		);
	}

	/// <summary>
	/// Does the same two-surface move as the Winda builders, but walks through two DoorDescription
	/// entries instead of node lists and has no PlayWindaSeqKeyFrame, TimeBlocker or sound step.
	/// Kretes walks out along entry 6's walk points, is teleported onto entry 7's surface and walks
	/// in along entry 7's points reversed. It shares kr_ro083 and Verb_RO5Pom_SecondEnterDone with
	/// CreateWinda5PomEnterTalk1; only the clip differs, Nuda4 here instead of Nuda3.
	/// </summary>
	private RootCutscene CreateSchody5PomEnterTalk1(int id)
	{
		// Doors is read by position, so this cutscene depends on the order of the Doors entries.
		// Reordering them changes which walk points and surfaces it uses.
		DoorDescription doorP5 = Doors[6];
		DoorDescription doorP1 = Doors[7];
			
		// Copies doorP5's walk points in their stored order. At least two are needed, because
		// startPath[0] and startPath[1] are read for the first NPCWalkInfo. With fewer, the
		// ArrayList indexer throws ArgumentOutOfRangeException while the cutscene is being built.
		ArrayList startPath = new ArrayList();
		startPath.AddRange(doorP5.WalkPoints);
		
		// endPath is a new list, so Reverse reorders only this list and leaves doorP1.WalkPoints
		// in its stored order. For example, with walk points [A, B, C] the list becomes [C, B, A]:
		// Kretes is teleported to C and then walks C, B, A.
		ArrayList endPath = new ArrayList();
		endPath.AddRange(doorP1.WalkPoints);
		endPath.Reverse();
		
		// The surfaces come from doorP5.WalkSurfaceId and doorP1.WalkSurfaceId instead of
		// constants. The ignore flag is set, cleared, moved across the teleport and finally
		// cleared in the same order as in the Winda builders. This RootCutscene is built without
		// an explicit CutsceneFlags argument, while the Winda builders pass CutsceneFlags.Default.
		return new RootCutscene(id,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(((Node)startPath[0]).transform.position, ((Node)startPath[1]).transform.position)
			),
			
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, doorP5.WalkSurfaceId, true)
			),
			
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(false, startPath, -1)
			),
			
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, doorP5.WalkSurfaceId, false),
				new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, doorP1.WalkSurfaceId, ((Node)endPath[0]).transform.position),
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, doorP1.WalkSurfaceId, true)
			),
			
			new CameraScrollBlocker(5.0f),
			
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(false, endPath, -1)
			),
			
			new EventBlocker(-1, false, 2),
			
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, doorP1.WalkSurfaceId, false)
			),
			
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(RuchOporuConsts.Objects.KretesObject, RuchOporuConsts.Objects.MainCamera)
			),
			
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
            ),
			
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro083,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro083),

            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
            ),

			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_RO5Pom_SecondEnterDone)
			),

			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.QuickSave)
			)
		);
	}
	
	/// <summary>
	/// Performs the same door-to-door entry as CreateSchody5PomEnterTalk1, here with Doors entries
	/// 0 and 1 held in locals of the same names. Instead of one line it plays two, kr_dod59a and
	/// kr_dod59b, inside a single fast-forward window. It then fires Verb_RO2Pom_FirstEnterDone and
	/// quick-saves.
	/// </summary>
	private RootCutscene CreatePom2EnterTalk1Cutscene(int id)
	{
		// Entry 0 supplies the outgoing walk points and surface, and entry 1 supplies the incoming
		// ones. Both must have at least two walk points for the index reads below to succeed.
		DoorDescription doorP5 = Doors[0];
		DoorDescription doorP1 = Doors[1];
			
		ArrayList startPath = new ArrayList();
		startPath.AddRange(doorP5.WalkPoints);
		
		// Same copy-then-reverse as in the Schody builder, so endPath[0] is entry 1's last stored
		// walk point and is where Kretes is teleported.
		ArrayList endPath = new ArrayList();
		endPath.AddRange(doorP1.WalkPoints);
		endPath.Reverse();
		
		// Unlike the other builders, both ActorAnimations here pass
		// CutsceneFlags.FastForwardMarker instead of Default. The first lists four Kretes clips
		// for kr_dod59a, the first two with numeric arguments of 2f and 3.5f. Both lines sit in
		// the one window opened after the walk info toward MainCamera and closed by the marked
		// EnableFastForward false group.
		return new RootCutscene(id,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(((Node)startPath[0]).transform.position, ((Node)startPath[1]).transform.position)
			),
			
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, doorP5.WalkSurfaceId, true)
			),
			
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(false, startPath, -1)
			),
			
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, doorP5.WalkSurfaceId, false),
				new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, doorP1.WalkSurfaceId, ((Node)endPath[0]).transform.position),
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, doorP1.WalkSurfaceId, true)
			),
			
			new CameraScrollBlocker(5.0f),
			
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(false, endPath, -1)
			),
			
			new EventBlocker(-1, false, 2),
			
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, doorP1.WalkSurfaceId, false)
			),
			
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(RuchOporuConsts.Objects.KretesObject, RuchOporuConsts.Objects.MainCamera)
			),
			
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
			),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_dod59a,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 2f),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie, 3.5f),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.czypada)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_dod59a),

            new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_dod59b,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_dod59b),
            
			new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                ),
			
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_RO2Pom_FirstEnterDone)
			),

			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.QuickSave)
			)
		);
	}
	
	/// <summary>
	/// Repeats the movement steps of CreateWinda5PomEnterTalk1, from ROWinda1Pom on Pomieszczenie_1
	/// to ROWinda5Pom on Pomieszczenie_5. Only the ending differs: it plays kr_ro086 with two
	/// Kretes clips, the second given a numeric argument of 1.5f, and fires
	/// Verb_RO5Pom_ThirdEnterDone before the QuickSave.
	/// </summary>
	private RootCutscene CreateWinda5PomEnterTalk2(int id)
	{
		// Same node order as in Talk1. Kretes is placed at winda1Pom_0 with winda1Pom_1 as the
		// second point and walks to winda1Pom_1. Before the Close action, he gets walk info from
		// winda1Pom_1 back toward winda1Pom_0.
		ArrayList startPath = new ArrayList();
		startPath.Add(Nodes[RuchOporuConsts.Nodes.winda1Pom_0]);
		startPath.Add(Nodes[RuchOporuConsts.Nodes.winda1Pom_1]);
		
		// The order is the reverse of the node numbering, as in Talk1. This makes winda5Pom_1 both
		// the teleport point and the start of the walk to winda5Pom_0.
		ArrayList endPath = new ArrayList();
		endPath.Add(Nodes[RuchOporuConsts.Nodes.winda5Pom_1]);
		endPath.Add(Nodes[RuchOporuConsts.Nodes.winda5Pom_0]);
		
		// As in Talk1, the ignore on Pomieszczenie_1 is cleared before TeleportNPC and set on
		// Pomieszczenie_5 after it. EventBlocker(-1, false, 2) sits between the last path walk and
		// the group that clears the Pomieszczenie_5 ignore.
		return new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)
			),
			
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(((Node)startPath[0]).transform.position, ((Node)startPath[1]).transform.position)
			),
			
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_1, true)
			),
			
			new InvokeMethodCutscene(AdventureItemType.ROWinda1Pom, "PlayWindaSeqKeyFrame", new object[] { ROWinda1Pom.WindaAction.Open, false }),
			
			new TimeBlocker(1f),
			
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(false, startPath, -1)
			),
			
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(((Node)startPath[1]).transform.position, ((Node)startPath[0]).transform.position)
			),
			
			new InvokeMethodCutscene(AdventureItemType.ROWinda1Pom, "PlayWindaSeqKeyFrame", new object[] { ROWinda1Pom.WindaAction.Close, true }),
			
			new TimeBlocker(1f),
        	
			new SoundEventCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.snd_windadol, CutsceneFlags.Default),

			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_1, false),
				new CutsceneCommand(CutsceneCommandType.TeleportNPC, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_5, ((Node)endPath[0]).transform.position),
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_5, true)
			),
			
			new CameraScrollBlocker(5.0f),
			
			new TimeBlocker(3.5f),
			
			new InvokeMethodCutscene(AdventureItemType.ROWinda5Pom, "PlayWindaSeqKeyFrame", new object[] { ROWinda5Pom.WindaAction.Open, false }),
			
			new TimeBlocker(1.5f),
			
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(false, endPath, -1)
			),
			
			new EventBlocker(-1, false, 2),
			
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.IgnoreWalkSurfaceCollision, AdventureItemType.Kretes, RuchOporuConsts.Paths.Pomieszczenie_5, false)
			),
			
			new InvokeMethodCutscene(AdventureItemType.ROWinda5Pom, "PlayWindaSeqKeyFrame", new object[] { ROWinda5Pom.WindaAction.Close, false }),
			
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(RuchOporuConsts.Objects.KretesObject, RuchOporuConsts.Objects.MainCamera)
			),
			
            new CutsceneCommandGroup(
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)
                ),
			
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro086,
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3, 1.5f)
			),
			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro086),

            new CutsceneCommandGroup(
                CutsceneFlags.FastForwardMarker,
                new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)
                ),
			
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_RO5Pom_ThirdEnterDone)
			),

			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.QuickSave)
			)
		);
	}
	
	#endregion
}

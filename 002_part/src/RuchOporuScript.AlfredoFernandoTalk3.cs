/*
 * Builds a two-line exchange as a RootCutscene whose steps run in the order listed: Kretes is
 * moved first, then AlfredoRO's line plays, then FernandoRO's.
 */
using UnityEngine;

public partial class RuchOporuScript : BaseAdventureScene
{
	/// <summary>
	/// Repeat talk with AlfredoRO and FernandoRO after the second talk: Kretes goes to the talk
	/// spot and they repeat their closing instructions (al_dod44, fe_dod45 from Talk2). It fires no
	/// trigger and does not save, so it can be heard again.
	/// </summary>
	private RootCutscene CreateEpisode2AlfredoFernandoTalk3Cutscene(int id)
	{
		// Breaks are blocked only while Kretes walks to the talk spot, and the next group lifts
		// that block. Each line sits between a group that turns fast-forward on and a
		// FastForwardMarker group that turns it off. The head targets are set just before each
		// line so that both listeners face the speaker. Each spoken line pairs an ActorAnimation
		// (Gada3 for Alfredo, Przeszkadzajka for Fernando) with the matching speech helper on the
		// same sound event. The closing group clears Kretes's head target and turns the other two
		// toward Kretes.
		return new RootCutscene(id, CutsceneFlags.Default,
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, true)),
			new NPCMoveCutscene(AdventureItemType.Kretes,
				new NPCWalkInfo(RuchOporuConsts.Objects.Kretes_RuchOporu_talk, RuchOporuConsts.Objects.Kretes_RuchOporu_look)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.AlfredoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.AlfredoRO)),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_dod44,
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.Gada3)),
			CutsceneHelpers.AlfredoRoSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_dod44),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false)),
			new CutsceneCommandGroup(
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.FernandoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.FernandoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes)),
			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_dod45,
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Przeszkadzajka)),
			CutsceneHelpers.FernandoROSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_dod45),
			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker,
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.None),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes)));
	}
}

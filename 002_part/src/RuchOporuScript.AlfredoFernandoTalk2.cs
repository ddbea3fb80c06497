/*
 * Builds one scripted three-character conversation as a single RootCutscene tree, tagged with the
 * caller's id. Kretes first walks to a talk spot while SetBreak is on. Head-look targets are then
 * set, Alfredo and Fernando turn toward Kretes, and the dialogue runs as alternating speech turns.
 * Most turns are wrapped by an EnableFastForward true group before them and a FastForwardMarker
 * group that turns it off after them. Within a turn, ActorAnimation entries play clips keyed to
 * the same speech event as the speech helper that follows them. The tree ends by resetting head
 * targets, firing three adventure triggers and requesting a QuickSave.
 */
using UnityEngine;


public partial class RuchOporuScript : BaseAdventureScene
{
	/// <summary>
	/// Reads no scene state and only passes id through to the RootCutscene constructor, so calling
	/// it twice with the same id gives two separate but identical trees. Each turn uses the same
	/// layout. A SetHeadController group pairs each actor with a look target, and Kretes gets None
	/// whenever his own line is spoken. Next come one or more ActorAnimation entries with a flag,
	/// the speech event and a clip list, then the matching CutsceneHelpers speech call. Turns that
	/// play two events back to back (fe_ro028a/b, kr_ro032a/b) share a single fast-forward bracket.
	/// </summary>
	private RootCutscene CreateEpisode2AlfredoFernandoTalk2Cutscene(int id)
	{
		// Steps are listed in the order they follow each other, so the SetBreak true group must
		// stay before Kretes's walk and the false group after it. The TimeBlocker(0.3f) separates
		// the first head-target setup from the two NPC turn-to moves. A third AnimationClipInfo
		// argument such as 0.5f, 0.8f, 2.0f or KretesAnimations.Konspira.Length/4f is passed to
		// that clip as it stands; the last one is a quarter of that clip's Length, for example 0.5
		// when Length is 2.
		RootCutscene result = new RootCutscene(id, new Cutscene[]
		{
			// Initialize
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetBreak, true),
			}),

			// Kretes goes to talk spot
			new NPCMoveCutscene(AdventureItemType.Kretes, new NPCWalkInfo[]
		    {
				new NPCWalkInfo(RuchOporuConsts.Objects.Kretes_RuchOporu_talk, RuchOporuConsts.Objects.Kretes_RuchOporu_look),
			}),

			// Initialize for Kretes and Alfredo
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetBreak, false),
			}),

			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.None),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes),
			}),
			new TimeBlocker(0.3f),

			// Alfredo and Fernando talk with Kretes intro
			new NPCMoveCutscene(AdventureItemType.AlfredoRO, new NPCWalkInfo[]
			{
				new NPCWalkInfo(RuchOporuConsts.Objects.Alfredo, RuchOporuConsts.Objects.KretesObject),
			}),

			new NPCMoveCutscene(AdventureItemType.FernandoRO, new NPCWalkInfo[]
			{
				new NPCWalkInfo(RuchOporuConsts.Objects.Fernando, RuchOporuConsts.Objects.KretesObject),
			}),

			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			}),

			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro011, new[]
		    {
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, KretesAnimations.Konspira.Length/4f),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2),
			}),

			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro011, new[]
			{
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.RozgladaSie),
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.Moknie),
			}),

			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro011),


			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			}),
			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			}),

			// Alfredo
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.AlfredoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.AlfredoRO),
			}),
			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro012, new[]
			{
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.Moknie),
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.Gada2),
			}),

			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro012, new[]
			{
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Gada2),
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.RozgladaSie),
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Przeszkadzajka),
			}),

			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro012, new[]
			{
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
			}),

			CutsceneHelpers.AlfredoRoSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro012),


			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			}),
			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			}),

			// Kretes
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.AlfredoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes),
			}),

			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro013, new[]
			{
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.LookDown),
			}),


			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro013),


			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			}),
			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			}),


			// Fernando
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.FernandoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.FernandoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes),
			}),

			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro014, new[]
		    {
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.GiveItem),
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Konspira),
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Przeszkadzajka),
			}),


			CutsceneHelpers.FernandoROSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro014),


			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			}),
			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			}),


			// Kretes
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.None),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes),
			}),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro015, new[]
		    {
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4),
			}),

			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro015, new[]
		    {
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.nuda3),
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.drapie),
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.RozgladaSie),
			}),

			new ActorAnimation(CutsceneFlags.FastForwardMarker, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro015, new[]
		    {
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Gada2),
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.RozgladaSie),
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Przeszkadzajka),
			}),

			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro015),


			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			}),
			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			}),


			// Fernando Visit 2
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.FernandoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.FernandoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes),
			}),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro016, new[]
			{
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Gada),
			}),


			CutsceneHelpers.FernandoROSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro016),


			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			}),
			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			}),


			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.AlfredoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.AlfredoRO),
			}),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro017, new[]
		    {
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.konspira),
			}),

			CutsceneHelpers.AlfredoRoSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro017),


			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			}),
			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			}),


			// Kretes
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.None),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes),
			}),

			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro018, new[]
			{
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
			}),

			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro018, new[]
		    {
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Przeszkadzajka),
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Gada2),
			}),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro018, new[]
			{
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.drapie),
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.nuda1),
			}),

			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro018),


			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			}),
			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			}),


			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.FernandoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.FernandoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes),
			}),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro019, new[]
		    {
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Gada3),
			}),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro019, new[]
		    {
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.nuda1),
			}),


			CutsceneHelpers.FernandoROSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro019),


			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			}),
			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			}),


			// Alfredo
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.AlfredoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.AlfredoRO),
			}),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro020, new[]
		    {
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.Gada3),
			}),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro020, new[]
			{
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
			}),

			CutsceneHelpers.AlfredoRoSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro020),


			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			}),
			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			}),


			// Fernando			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.FernandoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.FernandoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes),
			}),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro021, new[]
		    {
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.GiveItem),
			}),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro021, new[]
			{
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.drapie),
			}),

			CutsceneHelpers.FernandoROSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro021),


			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			}),
			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			}),


			// Alfredo
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.AlfredoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.AlfredoRO),
			}),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro022, new[]
			{
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.CzyPada),
			}),

			CutsceneHelpers.AlfredoRoSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro022),


			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			}),
			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			}),


			// Fernando			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.FernandoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.FernandoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes),
			}),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro023, new[]
			{
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.RozgladaSie),
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.GiveItem, 0.5f),
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Przeszkadzajka),
			}),

			CutsceneHelpers.FernandoROSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro023),


			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			}),
			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			}),


			// Alfredo
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.AlfredoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.AlfredoRO),
			}),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro024, new[]
	    	{
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.drapie),
			}),

			CutsceneHelpers.AlfredoRoSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro024),


			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			}),
			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			}),


			// Fernando
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.FernandoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.FernandoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes),
			}),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro025, new[]
			{
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.GiveItem),
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.RozgladaSie),
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Konspira),
			}),

			CutsceneHelpers.FernandoROSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro025),


			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			}),
			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			}),


			// Alfredo
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.AlfredoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.AlfredoRO),
			}),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro026, new[]
		    {
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.drapie),
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.Gada2),
			}),

			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro026, new[]
			{
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Przeszkadzajka),
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.RozgladaSie),
			}),

			CutsceneHelpers.AlfredoRoSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro026),


			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			}),
			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			}),


			// Kretes
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.None),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes),
			}),

			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro027, new[]
			{
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.UseUp, 0.5f),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Drapie),
			}),

			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro027),


			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			}),
			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			}),


			// Fernando 2
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.FernandoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.FernandoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes),
			}),

			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro028a, new[]
			{
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.GiveItem, 0.5f),
			}),

			new ActorAnimation(CutsceneFlags.DontRepeat, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro028a, new[]
			{
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.bad1),
			}),

			CutsceneHelpers.FernandoROSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro028a),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro028b, new[]
			{
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.RozgladaSie),
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Gada2),
			}),

			CutsceneHelpers.FernandoROSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro028b),

			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			}),
			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			}),


			// Kretes
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.None),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes),
			}),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro029, new[]
			{
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda4),
			}),

			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro029),


			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			}),
			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			}),


			// Fernando
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.FernandoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.FernandoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes),
			}),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro030, new[]
			{
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.GiveItem, 0.8f),
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.TakeItem),
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Gada3),
			}),

			CutsceneHelpers.FernandoROSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro030),


			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			}),
			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			}),


			// Alfredo
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.AlfredoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.AlfredoRO),
			}),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro031, new[]
			{
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.Moknie),
			}),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro031, new[]
			{
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Przeszkadzajka),
			}),

			CutsceneHelpers.AlfredoRoSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro031),


			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			}),
			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			}),


			// Kretes
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.None),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes),
			}),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro032a, new[]
			{
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda3),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2),
			}),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro032a, new[]
			{
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.Moknie),
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.nuda1),
			}),

			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro032a),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro032b, new[]
			{
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Nuda2, 0.8f),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2),
			}),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro032b, new[]
			{
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.drapie),
			}),

			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_ro032b),


			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			}),
			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			}),


			// Alfredo
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.AlfredoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.AlfredoRO),
			}),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro033, new[]
			{
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.Moknie),
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.nuda4),
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.Gada3),
			}),

			CutsceneHelpers.AlfredoRoSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro033),


			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			}),
			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			}),


			// Fernando
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.FernandoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.FernandoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes),
			}),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro034, new[]
			{
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.RozgladaSie),
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Konspira),
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.GiveItem),
			}),


			CutsceneHelpers.FernandoROSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_ro034),


			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			}),
			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			}),


			// Alfredo
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.AlfredoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.AlfredoRO),
			}),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro035, new[]
			{
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.nuda3),
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.Gada2),
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.konspira),
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.Gada2),
			}),

			CutsceneHelpers.AlfredoRoSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_ro035),


			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			}),
			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			}),


			// Kretes
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.None),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes),
			}),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_dod42, new[]
			{
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira, 2.0f),
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Gada2),
			}),

			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_dod42),


			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			}),
			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			}),


			// Fernando
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.FernandoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.FernandoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes),
			}),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_dod43, new[]
			{
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Konspira),
			}),

			CutsceneHelpers.FernandoROSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_dod43),


			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			}),
			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			}),


			// Alfredo
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.AlfredoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.AlfredoRO),
			}),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_dod44, new[]
			{
				new AnimationClipInfo(AdventureItemType.AlfredoRO, AlfredoAnimations.Gada3),
			}),

			CutsceneHelpers.AlfredoRoSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.al_dod44),


			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			}),
			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			}),


			// Fernando
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.FernandoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.FernandoRO),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes),
			}),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_dod45, new[]
			{
				new AnimationClipInfo(AdventureItemType.FernandoRO, FernandoAnimations.Przeszkadzajka),
			}),

			CutsceneHelpers.FernandoROSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.fe_dod45),


			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
			}),
			
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, true),
			}),


			// Kretes
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.None),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes),
			}),

			new ActorAnimation(CutsceneFlags.Default, SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_dod46, new[]
			{
				new AnimationClipInfo(AdventureItemType.Kretes, KretesAnimations.Konspira),
			}),

			CutsceneHelpers.KretesSpeechCutscene(SoundSystemEvents.RuchOporuSpeech.RuchOporu.kr_dod46),


			new CutsceneCommandGroup(CutsceneFlags.FastForwardMarker, new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.EnableFastForward, false),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.Kretes, AdventureItemType.None),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.AlfredoRO, AdventureItemType.Kretes),
				new CutsceneCommand(CutsceneCommandType.SetHeadController, AdventureItemType.FernandoRO, AdventureItemType.Kretes),
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E3_SpotkacRuchuOporuTask_Done),
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_E3_DziuraWMurze_Start),
				new CutsceneCommand(CutsceneCommandType.TriggerEvent, AdventureTrigger.Verb_ROAlfredoFernandoTalk3),
			}),
			new CutsceneCommandGroup(new CutsceneCommand[]
			{
				new CutsceneCommand(CutsceneCommandType.QuickSave),
			}),
		});

		// The tree is returned without further setup. Its last three groups are separate and
		// ordered. The first turns fast-forward off and restores the default head targets, with
		// Kretes set to None and the other two looking at Kretes. The second fires the task-done,
		// next-task-start and ROAlfredoFernandoTalk3 triggers. The third holds only QuickSave, so
		// the save request comes after all three triggers in the list.
		return result;
	}
} // class RuchOporuScript

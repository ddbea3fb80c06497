using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Actor clips in the locations' cutscenes (ActorAnimation) and the locations' 2D animations
// (Animation2D, blank art: the frames that the game asks for), in host-built scenes.
public class Animation2DTests {
	static AdventureManager Manager { get { return AdventureManager.Instance; } }
	static Animation Rex { get { return Manager.GetAdventureNPC(AdventureItemType.Reksio).NPCAnimation; } }

	// Runs frames until the condition holds (at most the given seconds of game time).
	static void Until(GameHost host, Func<bool> condition, float seconds) {
		for (int i = Mathf.RoundToInt(seconds / GameHost.FrameTime); i > 0 && !condition(); i--) host.Frame();
		Assert.True(condition());
	}

	// The snake's cave opens with Reksio spat out: his fall for 6.3 s, then 1 s of standing, and
	// only then does the cutscene go on (a fade, then the cave's first triggers).
	[Fact]
	public void SpatOutReksioPlaysTheFallThenTheStandAndTheCutsceneGoesOnAfterThem() {
		GameHost host = HostRun.Start("GrotaWeza");
		Assert.True(Rex.IsPlaying(ReksioAnimations.WyrzutPrzodem));
		host.Execute("wait 6.1");
		Assert.False(Rex.IsPlaying(ReksioAnimations.Idle));
		host.Execute("wait 0.4");
		Assert.True(Rex.IsPlaying(ReksioAnimations.Idle));
		Until(host, () => Manager.TriggerEnabled(AdventureTrigger.Verb_WazWyplucie), 5f);
		// The fade after them starts once both clips are done: 6.3 s + 1 s.
		Assert.True(Time.time >= 6.3f + 1f + CameraFadeCutscene.FadeTime, "fired at " + Time.time);
	}

	// Playing an instrument sets all four going in a loop (event flags EVENT_LOOP): they keep
	// cycling through their frames, long past one round.
	[Fact]
	public void PlayedInstrumentsKeepCyclingTheirFrames() {
		GameHost host = HostRun.Start("WnetrzeWeza");
		// Started by name in its episode, 4, whose start brings the instruments out; a tap on one
		// fires its verb, as the instrument cutscenes do.
		Manager.Trigger(AdventureTrigger.Verb_Werbel);
		Animation2D werbel = Manager.CurrentScene.Animations[WWConsts.Animations.WerbelAnim];
		Animation2DEvent ev = werbel.EventsAsset[AnimationEvents.WnetrzeWeza.scena.werbel];
		int rounds = 0, last = werbel.CurrentFrame;
		for (int i = 0; i < 90; i++) {
			host.Frame();
			if (werbel.CurrentFrame < last) rounds++;
			last = werbel.CurrentFrame;
		}
		Assert.True(werbel.IsPlaying);
		Assert.Equal(AnimationEvents.WnetrzeWeza.scena.werbel, werbel.CurrentEvent);
		Assert.True(rounds >= (int)(3f * ev.Fps / ev.Frames.Length) - 1, "rounds " + rounds);
		Assert.True(Manager.CurrentScene.Animations[WWConsts.Animations.TrabkaAnim].IsPlaying);
	}

	// Nothing in the game listens for a frame; what it reads is the frame and event shown. In the
	// cellar the hamster walks, bends and eats, each event begun as the one before shows its last
	// frame, and the cutscene fires "hamster ready" only once the eating shows its last frame.
	[Fact]
	public void HamsterEventsFollowEachOtherFrameByFrameAndReadyFiresOnTheLastFrame() {
		GameHost host = HostRun.Start("PiwnicaKretesa2");
		Animation2D chomik = Manager.CurrentScene.Animations[Piwnica2Consts.Animations.chomikFirst];
		CutsceneManager.Instance.PlayCutscene(Piwnica2Consts.Cutscenes.nora_ziarno_miska_mix);
		List<string> shown = new List<string>();
		string readyOn = null;
		for (int i = 0; i < 40 * 30 && readyOn == null; i++) {
			host.Frame();
			string now = chomik.CurrentEvent + "/" + chomik.CurrentFrame;
			if (chomik.IsPlaying && (shown.Count == 0 || shown[shown.Count - 1] != now)) shown.Add(now);
			if (Manager.TriggerEnabled(AdventureTrigger.Verb_ChomikPiwnica2Ready)) readyOn = now;
		}
		List<string> expected = new List<string>();
		int[] events = { AnimationEvents.PK2.scena.chomik_idzie, AnimationEvents.PK2.scena.chomik_schyla, AnimationEvents.PK2.scena.chomik_je };
		foreach (int evt in events)
			for (int f = 0; f < chomik.EventsAsset[evt].Frames.Length; f++) expected.Add(evt + "/" + f);
		Assert.Equal(expected, shown);
		Assert.Equal(expected[expected.Count - 1], readyOn);
	}

	// A line synced to an actor (ActorAnimation with a sound id) repeats his clip for as long as
	// the line lasts, and stops it when the line ends: Reksio's 1 s whisper over his 2 s line.
	[Fact]
	public void ClipSyncedToALineRepeatsUntilTheLineEnds() {
		GameHost host = HostRun.Start("GrotaWeza");
		Until(host, () => Rex.IsPlaying(ReksioAnimations.Konspira), 20f);
		float line = SoundSystem.Instance.FindEvent(SoundSystemEvents.GrotaWezaSpeech.GrotaWeza.re_gw071).Length;
		Assert.True(line > Rex[ReksioAnimations.Konspira].length);
		host.Execute("wait 1.2");
		Assert.True(Rex.IsPlaying(ReksioAnimations.Konspira));
		Assert.True(Rex[ReksioAnimations.Konspira].time < 0.5f);
		host.Execute("wait " + (line - 1.1f).ToString(System.Globalization.CultureInfo.InvariantCulture));
		Assert.False(Rex.IsPlaying(ReksioAnimations.Konspira));
	}

	// Opening the snake's contractions plays them backwards from frame 2 at half speed (6 frames a
	// second of 12), and they rest on frame 0.
	[Fact]
	public void ContractionsOpenBackwardsAtHalfSpeedAndRestOnTheFirstFrame() {
		GameHost host = HostRun.Start("WnetrzeWeza");
		Manager.Trigger(AdventureTrigger.Verb_SkurczeOtwarte);
		Animation2D skurcz = Manager.CurrentScene.Animations[WWConsts.Animations.Skurcz1Anim];
		Assert.Equal(AnimationEvents.WnetrzeWeza.scena.skurcza1, skurcz.CurrentEvent);
		Assert.Equal(2, skurcz.CurrentFrame);
		host.Execute("wait 0.25");
		Assert.Equal(1, skurcz.CurrentFrame);
		Assert.True(skurcz.IsPlaying);
		host.Execute("wait 0.35");
		Assert.Equal(0, skurcz.CurrentFrame);
		Assert.False(skurcz.IsPlaying);
	}
}

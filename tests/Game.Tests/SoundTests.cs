/*
 * Tests SoundSystem and SubtitlesManager in host-run scenes. Speech events are followed by id
 * through their players, their finish events and the subtitle lines the "show" dump prints.
 * WaitFor runs host frames until a condition holds or a game-time budget runs out, so every timing
 * here is game time. The cellar opening's three lines play in sequence, which lets tests stop one
 * line and expect the next, or switch settings between lines. Each instance saves
 * GameConfig.ShowSubtitles and Dispose writes it back.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using PK2 = SoundSystemEvents.PK2Speech.PK2;
using R = SoundSystemEvents.RynekSpeech.Rynek;
using W = SoundSystemEvents.WysypiskoSpeech.Wysypisko;

// Sound and subtitles as a host-built scene holds them (each clip SoundData.ClipLength long): the
// cellar's opening (PiwnicaKretesa2) speaks na_pk030, then ml_pk031, then kr_pk032.
public class SoundTests : IDisposable {
	readonly bool showSubtitles = GameConfig.ShowSubtitles;
	public void Dispose() { GameConfig.ShowSubtitles = showSubtitles; }

	[Fact]
	public void OpeningSpeechPlaysItsClipForItsLengthThenReportsItFinished() {
		GameHost host = HostRun.Start("PiwnicaKretesa2");
		SoundSystem sounds = SoundSystem.Instance;
		float finished = -1f;
		// Subscribed before any frame runs, so the finish time is caught whenever it comes.
		sounds.FindEvent(PK2.na_pk030).SoundFinished += e => finished = Time.time;
		Assert.True(WaitFor(host, () => sounds.IsPlaying(PK2.na_pk030), 2f));
		float started = Time.time;
		SoundEventPlayer player = sounds.FindPlayingEvent(PK2.na_pk030);
		Assert.Equal("na_pk030", player.Source.clip.name);
		Assert.True(player.Source.isPlaying);
		Assert.True(WaitFor(host, () => !sounds.IsPlaying(PK2.na_pk030), 3f));
		// The time from first seeing the line play to its finish must match the clip length within
		// 0.05 s either way.
		Assert.InRange(finished - started, SoundData.ClipLength - 0.05f, SoundData.ClipLength + 0.05f);
		// Once finished, the player no longer holds a clip.
		Assert.Null(player.Source.clip);
	}

	[Fact]
	public void StopEventEndsThePlayingSpeechAndTheOpeningGoesOnToItsNextLine() {
		GameHost host = HostRun.Start("PiwnicaKretesa2");
		SoundSystem sounds = SoundSystem.Instance;
		host.Execute("wait 3.5");
		Assert.True(sounds.IsPlaying(PK2.ml_pk031));
		// StopEvent returns true for the line it stops and false once nothing with that id is
		// playing.
		Assert.True(sounds.StopEvent(PK2.ml_pk031));
		Assert.False(sounds.IsPlaying(PK2.ml_pk031));
		Assert.False(sounds.StopEvent(PK2.ml_pk031));
		host.Execute("wait 1.5");
		// Stopping a line ends it early, and the opening still goes on to kr_pk032 within 1.5 s.
		Assert.True(sounds.IsPlaying(PK2.kr_pk032));
	}

	// The dump's opening ends with three lines, each scrolling in under the one before, then silence.
	[Fact]
	public void SpeechSubtitleShowsWhileTheSoundPlaysAndHidesAfterIt() {
		GameConfig.ShowSubtitles = true;
		GameHost host = HostRun.Start("Wysypisko");
		SoundSystem sounds = SoundSystem.Instance;
		Assert.True(WaitFor(host, () => sounds.IsPlaying(W.na_dod31), 15f));
		// Each new line is shown under the one before, joined by a newline, in NormalView at (0.1,
		// 0.0, 0.0).
		Assert.Contains("NormalView (0.1, 0.0, 0.0) \"[Wysypisko.kr_ws008]\\n[Wysypisko.na_dod31]\"", host.Execute("show"));
		Assert.True(WaitFor(host, () => sounds.IsPlaying(W.kr_dod32), 5f));
		Assert.Contains("\"[Wysypisko.na_dod31]\\n[Wysypisko.kr_dod32]\"", host.Execute("show"));
		Assert.True(WaitFor(host, () => !sounds.IsPlaying(W.kr_dod32), 5f));
		// 1.1 s after the last line stops, no subtitle from the scene is left.
		host.Execute("wait 1.1");
		Assert.DoesNotContain("[Wysypisko.", host.Execute("show"));
	}

	[Fact]
	public void WithSubtitlesOffTheSpeechPlaysWithoutASubtitle() {
		GameConfig.ShowSubtitles = false;
		GameHost host = HostRun.Start("PiwnicaKretesa2");
		host.Execute("wait 1");
		Assert.True(SoundSystem.Instance.IsPlaying(PK2.na_pk030));
		Assert.DoesNotContain("[PK2.", host.Execute("show"));
		// The view itself stays hidden, not just empty.
		Assert.False(SubtitlesManager.Instance.NormalView.IsVisible);
	}

	[Fact]
	public void SwitchingSubtitlesOffClearsTheShownLineAtTheNextSpeech() {
		GameConfig.ShowSubtitles = true;
		GameHost host = HostRun.Start("PiwnicaKretesa2");
		host.Execute("wait 1");
		Assert.Contains("\"[PK2.na_pk030]\"", host.Execute("show"));
		// Turning subtitles off does not clear the shown line at once; the line is gone by the
		// time the next speech, ml_pk031, plays.
		GameConfig.ShowSubtitles = false;
		Assert.True(WaitFor(host, () => SoundSystem.Instance.IsPlaying(PK2.ml_pk031), 3f));
		Assert.DoesNotContain("[PK2.", host.Execute("show"));
	}

	[Fact]
	public void AHintShowsEvenWithSubtitlesOffAndHoldsBackTheSpeechLinesUntilItIsHidden() {
		GameConfig.ShowSubtitles = false;
		GameHost host = HostRun.Start("PiwnicaKretesa2");
		host.Execute("wait 1");
		// A hint goes to the same NormalView and shows even with subtitles off.
		SubtitlesManager.ShowHintSubtitle("Try the bowl");
		Assert.Contains("NormalView (0.1, 0.0, 0.0) \"Try the bowl\"", host.Execute("show"));
		GameConfig.ShowSubtitles = true;
		Assert.True(WaitFor(host, () => SoundSystem.Instance.IsPlaying(PK2.ml_pk031), 3f));
		// While the hint shows, ml_pk031's line is held back even though subtitles are now on;
		// once the hint is hidden, kr_pk032's line shows.
		Assert.DoesNotContain("[PK2.", host.Execute("show"));
		SubtitlesManager.HideHintSubtitle();
		Assert.True(WaitFor(host, () => SoundSystem.Instance.IsPlaying(PK2.kr_pk032), 4f));
		Assert.Contains("\"[PK2.kr_pk032]\"", host.Execute("show"));
	}

	[Fact]
	public void AnIdThatNoLayerHoldsPlaysNothingAndTheCutsceneGoesOn() {
		const int unknown = 5000;
		GameHost host = HostRun.Start("Rynek");
		host.Execute("wait 1");
		SoundSystem sounds = SoundSystem.Instance;
		Assert.Null(sounds.FindEvent(unknown));
		int players = sounds.AllocatedPlayers.Count;
		// Both events are blockers in one root cutscene, so bi_ry004 starting within 0.5 s shows
		// that the unknown id held nothing up.
		AdventureManager.Instance.CurrentScene.CutsceneScript.PlayCutscene(new RootCutscene(-1,
			new SoundEventCutscene(unknown, CutsceneFlags.Blocker), new SoundEventCutscene(R.bi_ry004, CutsceneFlags.Blocker)));
		host.Execute("wait 0.5");
		Assert.False(sounds.IsPlaying(unknown));
		Assert.True(sounds.IsPlaying(R.bi_ry004));
		// Only the known event takes a new player; the unknown one allocates none.
		Assert.Equal(players + 1, sounds.AllocatedPlayers.Count);
	}

	[Fact]
	public void MenuMusicStartsAndTheNextSessionTakesAnotherClip() {
		// A fresh prefs file shared by both sessions, so the second session sees what the first
		// stored under lastmusic.
		string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Path.GetRandomFileName());
		string[] played = new string[2];
		for (int session = 0; session < 2; session++) {
			GameHost host = new GameHost(prefs);
			host.Start(GameConfig.MainMenuScene);
			host.Execute("wait 1");
			AudioSource music = SoundSystem.Instance.MusicSource;
			Assert.True(music.isPlaying);
			played[session] = music.clip.name;
			// The stored int, cast to MusicClip, names the clip that is playing.
			Assert.Equal(played[session], ((MusicClip)PlayerPrefs.GetInt("lastmusic")).ToString());
		}
		Assert.NotEqual(played[0], played[1]);
	}

	// Runs frames until the condition holds, at most the given seconds of game time.
	static bool WaitFor(GameHost host, Func<bool> condition, float seconds) {
		// Game time advances by GameHost.FrameTime per frame. The condition is checked once more
		// after the loop, so one met on the last frame still counts.
		for (float t = 0f; t < seconds && !condition(); t += GameHost.FrameTime) host.Frame();
		return condition();
	}
}

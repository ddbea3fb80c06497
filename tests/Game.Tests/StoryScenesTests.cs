/*
 * Drives the three story movies through a GameHost using the text commands wait, click and show.
 * The tests check which subtitle keys appear on screen, the order they first appear in, and which
 * scene follows each movie. The constructor turns subtitles on and sets music and speech to 0.9
 * for every test. Dispose restores the values that the field initializers read before the
 * constructor body ran. Lines polls the screen and keeps only the first sighting of each key, so
 * tests compare the order of appearance rather than exact timings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The story scenes: the intro, the escape (the Uwolnienie movie) and the outro, each a movie that
// holds its story script (the subtitles of its lines, one cutscene) as the host builds them.
public class StoryScenesTests : IDisposable {
	readonly bool showSubtitles = GameConfig.ShowSubtitles;
	readonly float music = GameConfig.MusicVolume, speech = GameConfig.SpeechVolume;
	public StoryScenesTests() {
		GameConfig.ShowSubtitles = true;
		GameConfig.MusicVolume = GameConfig.SpeechVolume = 0.9f;
	}
	public void Dispose() {
		GameConfig.ShowSubtitles = showSubtitles;
		GameConfig.MusicVolume = music;
		GameConfig.SpeechVolume = speech;
	}

	/// <summary>
	/// Invariant culture keeps the decimal point a dot whatever the machine's locale, so 2.5f gives
	/// "wait 2.5", the same form as the literal commands such as "wait 0.2".
	/// </summary>
	static string Wait(float seconds) { return "wait " + seconds.ToString(CultureInfo.InvariantCulture); }

	// The story's lines as the screen shows them, in the order they first show, over the given time.
	static List<string> Lines(GameHost host, string place, float seconds) {
		List<string> lines = new List<string>();
		// Polls about seconds / 0.2 times, for example about 500 polls for 100 seconds; float
		// accumulation of 0.2 can add one extra poll.
		for (float t = 0f; t < seconds; t += 0.2f) {
			host.Execute("wait 0.2");
			// Matches keys such as [Intro.kr_in001] and captures kr_in001. The place is inserted
			// into the pattern unescaped, so it must be plain word characters.
			foreach (Match m in Regex.Matches(host.Execute("show"), @"\[" + place + @"\.(\w+)\]"))
				if (!lines.Contains(m.Groups[1].Value)) lines.Add(m.Groups[1].Value);
		}
		return lines;
	}

	[Fact]
	public void TheIntroSubtitlesItsLinesInOrderOverTheMovieThenTheNewGameGoesToTheFirstLocation() {
		GameHost host = HostRun.Start(GameConfig.MainMenuScene);
		host.Execute("wait 1");
		host.Execute("click MainNewGame");
		host.Execute("wait 1.2");
		Assert.True(GameObject.Find("Soundtrack").audio.isPlaying);
		// The movie has already run 1.2 seconds before polling starts, and it must still be on
		// screen after the 100 seconds of polling, as the StartsWith check below shows.
		List<string> lines = Lines(host, "Intro", 100f);
		Assert.Equal(25, lines.Count);
		Assert.Equal(new[] { "kr_in001", "re_in002", "kr_in003" }, lines.GetRange(0, 3));
		// Indices 22 to 24 are the last three of the 25 distinct keys.
		Assert.Equal(new[] { "re_in023", "kr_in026", "kr_in028" }, lines.GetRange(22, 3));
		Assert.StartsWith("scene Intro_EN", host.Execute("show"));
		// In total the movie has run about MovieLength + 1.2 seconds, past its end, so the host
		// should have moved on to the first location.
		host.Execute(Wait(SceneBuilder.MovieLength - 100f));
		Assert.StartsWith("scene PiwnicaKretesa1", host.Execute("show"));
	}

	[Fact]
	public void FreeingReksioPlaysTheEscapeWithItsLinesThenTheFourthEpisodeBegins() {
		GameHost host = HostRun.Start("Wiezienie");
		host.Execute("wait 1");
		E3_UwolnicReksiaTask task = (E3_UwolnicReksiaTask)AdventureManager.Instance.AdventureObjects[(int)AdventureItemType.E3_UwolnicReksiaTask];
		AdventureManager.Instance.CurrentEpisode = Episode.Episode3; // the escape ends episode 3
		// The task is forced to finished and CheckPlayMovie is called directly, rather than
		// playing the prison out.
		task.CurrentState = AdventureState.TaskFinished;
		task.CheckPlayMovie();
		host.Execute("wait 3.5");
		Assert.StartsWith("scene Uwolnienie_EN", host.Execute("show"));
		List<string> lines = Lines(host, "Escape", 100f);
		// The whole list is compared, so a missing, extra or reordered key fails the test.
		Assert.Equal(new[] { "na_wi117", "na_wi118", "al_wi119", "fe_wi120", "s1_wi121", "s2_wi122", "na_wi123", "na_ws179", "s1_ws180",
			"s2_ws181", "na_ws182", "s1_ws193", "s1_ws194", "s1_ws195", "na_ws196", "s1_ws197", "s2_ws198" }, lines);
		host.Execute(Wait(SceneBuilder.MovieLength - 100f));
		Assert.StartsWith("scene Zsyp", host.Execute("show"));
		Assert.Equal(Episode.Episode4, AdventureManager.Instance.CurrentEpisode);
	}

	[Fact]
	public void TheOutroBeginsSilentThenSubtitlesItsLinesInTheirOrderThenGoesOnToTheInterviews() {
		GameHost host = HostRun.Start("Outro_EN");
		AdventureManager.Instance.MovieIndex = Movies.Outro; // as the game sets it for its last movie
		// The first 15 seconds show no Outro key. The next call carries on from there, covering
		// roughly 15 to 193 seconds.
		Assert.Empty(Lines(host, "Outro", 15f));
		List<string> lines = Lines(host, "Outro", 178f);
		Assert.Equal(49, lines.Count);
		Assert.Equal("bu_ou001", lines[0]);
		// s2_ou008 must appear before bu_ou007, so the order is checked by display, not by key
		// number.
		Assert.True(lines.IndexOf("s2_ou008") < lines.IndexOf("bu_ou007"));
		Assert.Equal("re_ou059", lines[48]);
		// After 15 + 178 = 193 seconds, waiting MovieLength - 193 + 0.5 lands half a second past
		// the movie's end.
		host.Execute(Wait(SceneBuilder.MovieLength - 193f + 0.5f));
		Assert.StartsWith("scene Wywiady_EN", host.Execute("show"));
	}

	[Fact]
	public void AClickDoesNotFastForwardTheStoryItOnlyShowsTheMoviesSkipPrompt() {
		GameHost host = HostRun.Start("Uwolnienie_EN");
		host.Execute("wait 1");
		host.Execute("click Uwolnienie_EN");
		string shown = host.Execute("show");
		Assert.Contains("SkipPrompt", shown);
		Assert.Contains("[Escape.na_wi117]", shown);
		// The click brings up the skip prompt without switching the cutscene into fast-forward.
		Assert.False(CutsceneManager.Instance.PlayingCutscene.IsFastForward);
		host.Execute("wait 3");
		shown = host.Execute("show");
		// Three seconds later the prompt has gone, while the same line is still shown, so the
		// story did not jump ahead.
		Assert.DoesNotContain("SkipPrompt", shown);
		Assert.Contains("[Escape.na_wi117]", shown);
	}
}

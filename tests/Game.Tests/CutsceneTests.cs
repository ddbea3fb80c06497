/*
 * Checks how the scene's CutsceneManager plays, blocks, fast-forwards and ends cutscenes. Each
 * test starts a location, runs frames with Until or with host.Execute waits, and clicks objects by
 * name. Some hook each step's Finished event to record the order of the steps or the game time at
 * which each one ended. AssertControlIsBack checks the return of control the same way every time,
 * including a real walk. Times are compared against ranges because the game advances in whole
 * frames of GameHost.FrameTime.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The cellar's own cutscenes, run by its CutsceneManager in the host-built scene and driven by clicks.
public class CutsceneTests {
	static CutsceneManager Cutscenes { get { return CutsceneManager.Instance; } }
	/// <summary>
	/// Resolved on every use through the adventure manager's Reksio NPC, so it follows the object
	/// of the location that was started last.
	/// </summary>
	static Transform Reksio { get { return AdventureManager.Instance.GetAdventureNPC(AdventureItemType.Reksio).NPCObject.transform; } }

	// Runs frames until the condition holds (at most the given seconds of game time).
	static void Until(GameHost host, Func<bool> condition, float seconds) {
		// The condition is tested before each frame, so no frame runs when it already holds. The
		// frame budget is the seconds divided by FrameTime and rounded: for example, 3 seconds at
		// a frame time of 0.05 gives 60 frames. The final Assert fails the test when the budget
		// runs out first.
		for (int i = Mathf.RoundToInt(seconds / GameHost.FrameTime); i > 0 && !condition(); i--) host.Frame();
		Assert.True(condition());
	}

	// After the opening, a click on the hook walks Reksio there and the first tutorial follows;
	// the hook then warns him off with a click-started cutscene (dont_touch).
	static GameHost AtTheHookWarning() {
		GameHost host = HostRun.Start("PiwnicaKretesa1");
		Until(host, () => !Cutscenes.IsPlaying, 30f);
		host.Execute("click Haczyk");
		// The hook's ItemState1 is required along with an idle manager, because in that state a
		// click on the hook plays dont_touch, which the tests below depend on.
		Until(host, () => !Cutscenes.IsPlaying && AdventureManager.Instance.CheckItemState(AdventureItemType.HaczykPiwnica1, AdventureState.ItemState1), 30f);
		return host;
	}

	static void AssertControlIsBack(GameHost host) {
		Assert.Null(Cutscenes.PlayingCutscene);
		Assert.False(CursorUI.Instance.Locked);
		Assert.True(AdventureManager.Instance.UIEnabled);
		Assert.False(SoundSystem.Instance.IsPlaying(SoundSystemEvents.PK1Speech.PK1.na_dod15));
		// Vector3 does not override Equals, so Assert.NotEqual compares the fields exactly rather
		// than with the tolerant ==, and any movement within half a second passes.
		Vector3 before = Reksio.position;
		host.Execute("click WalkSurface0");
		host.Execute("wait 0.5");
		Assert.NotEqual(before, Reksio.position);
	}

	[Fact]
	public void ClickedHookWarningPlaysItsStepsInOrderAndGivesControlBack() {
		GameHost host = AtTheHookWarning();
		RootCutscene warning = Cutscenes.FindCutscene(Piwnica1Consts.Cutscenes.dont_touch);
		List<int> ended = new List<int>();
		for (int i = 0; i < warning.Cutscenes.Length; i++) {
			// The loop variable i is shared by every closure, so without this copy each handler
			// would add 5, the value of i after the loop.
			int step = i;
			warning.Cutscenes[i].Finished += (root, cut) => ended.Add(step);
		}
		host.Execute("click Haczyk");
		Assert.Same(warning, Cutscenes.PlayingCutscene);
		Assert.True(CursorUI.Instance.Locked);
		Until(host, () => !Cutscenes.IsPlaying, 10f);
		// All five steps must end, and in order, which also shows that none was skipped or run
		// twice.
		Assert.Equal(new[] { 0, 1, 2, 3, 4 }, ended);
		AssertControlIsBack(host);
	}

	[Fact]
	public void ClickFastForwardsTheHookWarningToItsEndAtOnce() {
		GameHost host = AtTheHookWarning();
		RootCutscene warning = Cutscenes.FindCutscene(Piwnica1Consts.Cutscenes.dont_touch);
		host.Execute("click Haczyk");
		// Speech na_dod15 must be playing at the moment fast-forward becomes possible, at most 3
		// seconds after the click.
		Until(host, () => Cutscenes.CanFastForwadCurrent, 3f);
		Assert.True(SoundSystem.Instance.IsPlaying(SoundSystemEvents.PK1Speech.PK1.na_dod15));
		// The second click ends the whole cutscene within the click: no frame runs before the
		// checks that it stopped, that all its steps count as finished and that the hook kept
		// ItemState1.
		host.Execute("click Haczyk");
		Assert.False(warning.IsPlaying);
		Assert.Equal(warning.Cutscenes.Length, warning.FinishedCutscenes.Count);
		Assert.True(AdventureManager.Instance.CheckItemState(AdventureItemType.HaczykPiwnica1, AdventureState.ItemState1));
		AssertControlIsBack(host);
	}

	[Fact]
	public void UnbreakableOpeningIgnoresClicks() {
		GameHost host = HostRun.Start("PiwnicaKretesa1");
		RootCutscene opening = Cutscenes.PlayingCutscene;
		Assert.Same(Cutscenes.FindCutscene(Piwnica1Consts.Cutscenes.enter), opening);
		host.Execute("wait 1");
		// The count is taken one second in, so the clicks below arrive in the middle of the
		// opening.
		int ended = opening.FinishedCutscenes.Count;
		Vector3 at = Reksio.position;
		host.Execute("click Haczyk");
		host.Execute("click WalkSurface0");
		Assert.Same(opening, Cutscenes.PlayingCutscene);
		Assert.Equal(ended, opening.FinishedCutscenes.Count);
		// This is an exact field comparison, so Reksio must not have moved at all, and the cursor
		// must still be locked.
		Assert.Equal(at, Reksio.position);
		Assert.True(CursorUI.Instance.Locked);
	}

	[Fact]
	public void OpeningsFadeEndsWithTheMaskOpenAndItsTimeBlockerHoldsTwoSeconds() {
		GameHost host = HostRun.Start("PiwnicaKretesa1");
		RootCutscene opening = Cutscenes.PlayingCutscene;
		float walked = -1f, faded = -1f, turned = -1f, held = -1f;
		// Step 1 of the opening is a group; its first two steps are the walk and the fade, and
		// each records the time at which it ended.
		BaseGroupCutscene walkAndFade = (BaseGroupCutscene)opening.Cutscenes[1];
		walkAndFade.Cutscenes[0].Finished += (root, cut) => walked = Time.time;
		walkAndFade.Cutscenes[1].Finished += (root, cut) => faded = Time.time;
		// FindIndex gives -1 when there is no TimeBlocker, and the step before it must exist, so
		// the opening has to hold a TimeBlocker after its first step.
		int hold = Array.FindIndex(opening.Cutscenes, c => c is TimeBlocker);
		opening.Cutscenes[hold - 1].Finished += (root, cut) => turned = Time.time;
		opening.Cutscenes[hold].Finished += (root, cut) => held = Time.time;
		// held starts at -1, so this waits up to 20 seconds for the blocker to end.
		Until(host, () => held > 0f, 20f);
		// The fade ends at least FadeTime after the walk ends, with 0.2 seconds allowed for frame
		// steps.
		Assert.InRange(faded - walked, CameraFadeCutscene.FadeTime, CameraFadeCutscene.FadeTime + 0.2f);
		FadeEffect mask = AdventureManager.Instance.CurrentScene.FadeEffectScript;
		Assert.NotNull(mask.npcMeshRenderer);
		// The mask's renderer hangs under Reksio's transform, and once the fade is over the mask's
		// object is inactive in the hierarchy.
		Assert.Same(Reksio, mask.npcMeshRenderer.transform.parent);
		Assert.False(mask.gameObject.activeInHierarchy);
		// The blocker holds between 2 and 2.1 seconds, counted from the end of the step before it.
		Assert.InRange(held - turned, 2f, 2.1f);
	}

	[Fact]
	public void FastForwardedHintSkipsItsHoldAndStillZoomsBack() {
		GameHost host = HostRun.Start("PiwnicaKretesa1");
		Until(host, () => !Cutscenes.IsPlaying, 30f);
		Camera cam = AdventureManager.Instance.CurrentScene.Cam2D.camera;
		// PlayCutsceneOnce reports Started when the hint begins.
		Assert.Equal(CutsceneStatus.Started, Cutscenes.PlayCutsceneOnce(Piwnica1Consts.Cutscenes.hint6));
		host.Execute("wait 1.2");
		// The comparison is exact, so after 1.2 seconds the zoom must have reached 8 and not
		// merely come close.
		Assert.Equal(8f, cam.orthographicSize);
		float clicked = Time.time;
		host.Execute("click InventoryButton");
		Until(host, () => !Cutscenes.IsPlaying, 3f);
		// The click skips the hold, but the zoom back still runs in full: it ends between ZoomTime
		// and ZoomTime + 0.3 after the click, at size 16, with Cam2D enabled again.
		Assert.InRange(Time.time - clicked, CameraZoomCutscene.ZoomTime, CameraZoomCutscene.ZoomTime + 0.3f);
		Assert.Equal(16f, cam.orthographicSize);
		Assert.True(AdventureManager.Instance.CurrentScene.Cam2D.enabled);
	}

	// A group waits for all its steps, blocking or not. The rats' catch plays Reksio's hands-up clip
	// without blocking and then sets it to loop: the clip ends after one full pass, so the catch
	// ends and the queued restart brings Reksio back to the start.
	[Fact]
	public void TheCatchsLoopedHandsUpClipEndsAfterOnePassAndTheRestartFollows() {
		GameHost host = HostRun.Start("GniazdoSzczurow");
		host.Execute("wait 14");
		// ReksioZlapany is a non-public instance method, so it is reached through reflection and
		// invoked on the current scene, which is a GniazdoSzczurow after starting that location.
		typeof(GniazdoSzczurow).GetMethod("ReksioZlapany", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(AdventureManager.Instance.CurrentScene, null);
		// The test waits first up to 30 seconds for restart_modulu to begin, then up to 10 more
		// for every cutscene to end.
		Until(host, () => Cutscenes.IsCutscenePlaying(GniazdoSzczurowConsts.Cutscenes.restart_modulu), 30f);
		Until(host, () => !Cutscenes.IsPlaying, 10f);
		// Reksio's x must match the rexStart object's x to two decimals.
		Assert.Equal(AdventureManager.Instance.CurrentScene.SceneObjects[GniazdoSzczurowConsts.Objects.rexStart].transform.position.x, Reksio.position.x, 2);
	}
}

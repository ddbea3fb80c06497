/*
 * Drives the second cellar through a GameHost's text commands ("click", "wait", "show") and checks
 * the UI bar through the AdventureManager and CutsceneManager singletons. Every test starts a
 * fresh host with Cellar, so it begins with the intro over and no cutscene playing. Assertions
 * read the text of `show`, where each object is a line starting with its name, and the state of
 * GameUI, the hint script and the fade mask. Order matters: an item must be taken before its pod_
 * button is on the bar, and a cutscene id is read right after the click that starts it, before a
 * wait lets it end.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

// The game's UI bar in the second cellar: items taken onto the bar and used from it, its scrolling,
// the hint button, the fades, the quick-save marker, and a sequence of the bar played by Animate.
public class GameUITests {
	// The cellar after its intro, which ends with Kretes free to play.
	static GameHost Cellar() {
		GameHost host = HostRun.Start("PiwnicaKretesa2");
		WaitForCutscene(host);
		return host;
	}

	/// <summary>
	/// The first one-second wait runs whether or not anything plays; the loop then adds up to 90
	/// one-second steps while a cutscene plays, and returns without failing when that limit is
	/// reached.
	/// </summary>
	static void WaitForCutscene(GameHost host) {
		host.Execute("wait 1");
		for (int i = 0; i < 90 && CutsceneManager.Instance.IsPlaying; i++) host.Execute("wait 1");
	}

	static AdventureManager Manager { get { return AdventureManager.Instance; } }

	/// <summary>
	/// Clicking the scene collider takes the item, and the wait lets the pickup finish, after which
	/// the item is carried and has a pod_ button on the bar.
	/// </summary>
	static void Take(GameHost host, string collider) {
		host.Execute("click " + collider);
		WaitForCutscene(host);
	}

	[Fact]
	public void TakenBowlAppearsOnTheBar() {
		GameHost host = Cellar();
		Take(host, "miska");
		string shown = host.Execute("show");
		// The trailing space keeps "pod_MiskaPiwnica2" from matching a longer name, and the
		// leading newline in the next check matches the item's own object at the start of a line
		// rather than its pod_ button.
		Assert.Contains("pod_MiskaPiwnica2 ", shown);
		Assert.Contains("\nMiskaPiwnica2 ", shown);
		Assert.Equal(GameUIState.Visible, Manager.GameUI.UIState);
		Assert.Contains(Manager.GetAdventureItem(AdventureItemType.MiskaPiwnica2), Manager.CarriedItems);
	}

	[Fact]
	public void BowlOfGrainUsedOnTheHoleGetsTheCellarsAnswer() {
		GameHost host = Cellar();
		Take(host, "ziarno");
		Take(host, "miska");
		// Clicking the grain's button and then the bowl's mixes the two on the bar; after the mix
		// the bowl's button is selected again and used on the hole.
		host.Execute("click pod_ZiarnoPiwnica2");
		host.Execute("click pod_MiskaPiwnica2");
		WaitForCutscene(host);
		host.Execute("click pod_MiskaPiwnica2");
		host.Execute("click nora");
		// Read at once after the click, while the answer's cutscene is still playing.
		Assert.Equal(Piwnica2Consts.Cutscenes.nora_ziarno_miska_mix, CutsceneManager.Instance.PlayingCutscene.CutsceneId);
		WaitForCutscene(host);
		// Once the answer is over, the bowl is finished, so it leaves both the carried list and
		// the bar.
		Assert.Equal(AdventureState.ItemFinished, Manager.FindItem(AdventureItemType.MiskaPiwnica2).CurrentState);
		Assert.Empty(Manager.CarriedItems);
		Assert.DoesNotContain("pod_MiskaPiwnica2", host.Execute("show"));
	}

	[Fact]
	public void EmptyBowlOnTheHoleGetsNoCanDo() {
		GameHost host = Cellar();
		Take(host, "miska");
		host.Execute("click pod_MiskaPiwnica2");
		host.Execute("click nora");
		// A bowl with no grain in it gets the refusal; afterwards nothing stays selected and the
		// bowl is still on the bar.
		Assert.Equal(Piwnica2Consts.Cutscenes.kretes_nocando, CutsceneManager.Instance.PlayingCutscene.CutsceneId);
		WaitForCutscene(host);
		Assert.Null(Manager.GameUI.Selected);
		Assert.Contains("pod_MiskaPiwnica2 ", host.Execute("show"));
	}

	[Fact]
	public void PairThatDoesNotMixOnTheBarIsRefusedAndBothItemsStay() {
		GameHost host = Cellar();
		Take(host, "ziarno");
		// Piesos is put on the bar through AddItemUI, with no pickup in the scene.
		Manager.AddItemUI(AdventureItemType.Piesos);
		WaitForCutscene(host);
		host.Execute("click pod_ZiarnoPiwnica2");
		host.Execute("click pod_Piesos");
		// Unlike a use on a scene object, the refusal here is read only after half a second.
		host.Execute("wait 0.5");
		Assert.Equal(GlobalCutscenes.KretesCantMix, CutsceneManager.Instance.PlayingCutscene.CutsceneId);
		WaitForCutscene(host);
		Assert.Equal(GameUIState.Visible, Manager.GameUI.UIState);
		Assert.Null(Manager.GameUI.Selected);
		string shown = host.Execute("show");
		Assert.Contains("pod_ZiarnoPiwnica2 ", shown);
		Assert.Contains("pod_Piesos ", shown);
		// Exactly the two items are still carried after the refusal.
		Assert.Equal(2, Manager.CarriedItems.Count);
	}

	[Fact]
	public void BarScrollsWhenItHoldsMoreItemsThanButtons() {
		GameHost host = Cellar();
		// Twelve carried items (their own classes are not here: plain items of the cellar's types).
		int buttons = Manager.GameUI.ItemsCount;
		// Adds two more items than the bar has buttons, of consecutive types from BiezniaPiwnica2;
		// each replaces the AdventureObjects entry at its type's index with a new plain item
		// before it is added.
		for (int i = 0; i < buttons + 2; i++) {
			AdventureItemType type = AdventureItemType.BiezniaPiwnica2 + i;
			Manager.AdventureObjects[(int)type] = new AdventureItem(Location.PiwnicaKretesa2, type, ObjectType.Item, AdventureItemFlags.CanHighlight, new int[] { i });
			Manager.AddItemUI(type, UIOperationOptions.NoGUI);
		}
		host.Execute("click InventoryButton");
		host.Execute("wait 2");
		// The last added item is BiezniaPiwnica2 + buttons + 1: were ItemsCount 10, twelve items
		// go on, numbered 0 to 11, and this is the twelfth.
		string last = "pod_" + (AdventureItemType.BiezniaPiwnica2 + buttons + 1) + " ";
		Assert.Equal(GameUIState.Visible, Manager.GameUI.UIState);
		// Before any scrolling the bar shows only its first items, so the last one is absent.
		Assert.DoesNotContain(last, host.Execute("show"));
		// The pointer at the top right of the screen scrolls the bar to its end.
		Input.SetMousePosition(new Vector3(Screen.width - 5, Screen.height - 5, 0f));
		host.Execute("wait 2");
		Assert.Contains(last, host.Execute("show"));
		Assert.DoesNotContain("pod_" + AdventureItemType.BiezniaPiwnica2 + " ", host.Execute("show"));
		// LastVisible is the index of the last item (11 when there are ten buttons), and the first
		// item has scrolled off.
		Assert.Equal(buttons + 1, Manager.GameUI.LastVisible);
	}

	/// <summary>
	/// Counts the lines of `show` that start with the name and " (", so every object of that name
	/// counts once.
	/// </summary>
	static int Shown(GameHost host, string name) {
		int n = 0;
		foreach (string line in host.Execute("show").Split('\n')) if (line.StartsWith(name + " (")) n++;
		return n;
	}

	[Fact]
	public void HintButtonHighlightsTheCellarsObjects() {
		GameHost host = Cellar();
		int before = Shown(host, "nora");
		host.Execute("click TaskButton");
		host.Execute("wait 1.5");
		Assert.True(Manager.CurrentScene.HintUIScript.InHighlight);
		// The highlight adds one more object named like each highlighted collider, seen for both
		// nora and miska.
		Assert.Equal(before + 1, Shown(host, "nora"));
		Assert.Equal(before + 1, Shown(host, "miska"));
		// The first tap on a highlighted object ends the highlight and uses the object.
		host.Execute("click nora");
		host.Execute("wait 1");
		Assert.False(Manager.CurrentScene.HintUIScript.InHighlight);
		// The extra object goes away with the highlight, and the tap still runs nora's use
		// cutscene.
		Assert.Equal(before, Shown(host, "nora"));
		Assert.Equal(Piwnica2Consts.Cutscenes.nora_przed_chomikiem_use, CutsceneManager.Instance.PlayingCutscene.CutsceneId);
	}

	[Fact]
	public void HintButtonPressedAgainEndsTheHighlight() {
		GameHost host = Cellar();
		host.Execute("click TaskButton");
		host.Execute("wait 1.5");
		Assert.True(Manager.CurrentScene.HintUIScript.InHighlight);
		host.Execute("click TaskButton");
		host.Execute("wait 2");
		// Two seconds after the second press no hint object is left in the scene.
		Assert.False(Manager.CurrentScene.HintUIScript.InHighlight);
		Assert.DoesNotContain("hintCollider", host.Execute("show"));
	}

	[Fact]
	public void QuickSaveMarkerShowsWhileSaving() {
		GameHost host = Cellar();
		host.Execute("wait 2.5");
		// Before any save the marker is absent.
		Assert.DoesNotContain("QuickSaveGizmo", host.Execute("show"));
		host.Execute("click miska");
		bool seen = false;
		// Polls every 0.2 s, at most 300 times (60 s), and stops as soon as the marker appears
		// after the pickup.
		for (int i = 0; i < 300 && !seen; i++) {
			host.Execute("wait 0.2");
			seen = host.Execute("show").Contains("QuickSaveGizmo");
		}
		Assert.True(seen);
		host.Execute("wait 2.5");
		// The marker is gone again 2.5 s later.
		Assert.DoesNotContain("QuickSaveGizmo", host.Execute("show"));
	}

	[Fact]
	public void ScreenFadesOutAndInOnLocationChange() {
		GameHost host = Cellar();
		// The cellar's ending: Kretes rides the lift out, the mask closes, and the dump opens.
		CutsceneManager.Instance.PlayCutscene(Piwnica2Consts.Cutscenes.winda_use);
		// Holds the least x scale of the active fade mask seen in the old scene; the loop steps
		// 0.1 s at most 600 times until the level name changes, and CurrentScene may be null
		// between scenes.
		float smallest = float.MaxValue;
		for (int i = 0; i < 600 && Application.loadedLevelName == "PiwnicaKretesa2"; i++) {
			host.Execute("wait 0.1");
			FadeEffect fade = Manager.CurrentScene != null ? Manager.CurrentScene.FadeEffectScript : null;
			if (fade != null && fade.gameObject.activeInHierarchy) smallest = Mathf.Min(smallest, fade.transform.localScale.x);
		}
		// The closing mask reaches a scale of 4, to two decimal places.
		Assert.Equal(4f, smallest, 2);
		Assert.Equal("Wysypisko", Application.loadedLevelName);
		host.Execute("wait 0.5");
		FadeEffect opening = Manager.CurrentScene.FadeEffectScript;
		Assert.True(opening.gameObject.activeInHierarchy);
		// Half a second into the dump the opening mask is active and between its closed scale of 4
		// and its open scale of 20.
		Assert.InRange(opening.transform.localScale.x, 4.1f, 19.9f);
		host.Execute("wait 2");
		Assert.False(opening.gameObject.activeInHierarchy);
		// Two seconds later the mask has switched itself off at full scale.
		Assert.Equal(20f, opening.transform.localScale.x, 2);
	}

	[Fact]
	public void AnimateSlidesTheBarToItsTargetWhenTheHintButtonIsPressed() {
		GameHost host = Cellar();
		GameUI ui = Manager.GameUI;
		// Reads the private hideUINoHintSeq sequence by reflection so Animate can be asked whether
		// it plays.
		Animate.IAnimateKeyFrame hide = (Animate.IAnimateKeyFrame)typeof(GameUI).GetField("hideUINoHintSeq", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ui);
		host.Execute("click TaskButton");
		// The sequence plays at once after the click, with no wait.
		Assert.True(Animate.Instance.IsPlaying(hide));
		host.Execute("wait 1");
		Assert.False(Animate.Instance.IsPlaying(hide));
		// After a second the sequence has ended, with the bar and the task button at their targets
		// to three decimals.
		Assert.Equal(-10f, ui.transform.localPosition.y, 3);
		Assert.Equal(-3.250252f, ui.TaskButton.transform.localPosition.y, 3);
	}
}

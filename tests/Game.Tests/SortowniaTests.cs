using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The sorting hall (Sortownia) through the host: the help, a tap, the menu and a level started; the
// train steered under the falling rubbish (right sorts) or away from it (drops); the rubbish's fall;
// the way out to the landfill.
public class SortowniaTests {
	static SortowniaScript Hall { get { return SortowniaScript.Instance; } }
	static Transform Cart(int i) { return CarriageScript.Instance.transform.Find(i.ToString()); }

	// The help tapped away, the menu in, and Start pressed.
	static GameHost Playing() {
		GameHost host = HostRun.Start("Sortownia");
		host.Execute("wait 2");
		host.Execute("click HelpAnn0");
		host.Execute("wait 3");
		host.Execute("click ButtonStart");
		host.Execute("wait 1");
		return host;
	}

	static List<TrashScript> Rubbish() {
		List<TrashScript> found = new List<TrashScript>();
		foreach (Object o in Object.FindObjectsOfType(typeof(TrashScript))) if (((TrashScript)o).renderer.enabled) found.Add((TrashScript)o);
		return found;
	}

	[Fact]
	public void HelpGivesWayToTheMenuAndStartRunsALevel() {
		GameHost host = HostRun.Start("Sortownia");
		host.Execute("wait 2");
		Assert.True(Hall.help.activeSelf);
		Assert.Equal(SortowniaScript.State.NotStarted, Hall.GetGameState);
		host.Execute("click HelpAnn0");
		host.Execute("wait 3");
		Assert.False(Hall.help.activeSelf);
		Assert.Equal(Vector3.zero, Hall.mainMenu.localPosition);
		Assert.Equal(0f, Time.timeScale);
		host.Execute("click ButtonStart");
		host.Execute("wait 2");
		Assert.Equal(SortowniaScript.State.Play, Hall.GetGameState);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(3, Hall.chancesNumber);
		Assert.True(CarriageScript.Instance.canMove);
		Assert.Equal(3, CarriageScript.Instance.GetNumberOfCarriages);
		Assert.False(Cart(3).gameObject.activeSelf);
		Assert.NotEmpty(Rubbish());
	}

	[Fact]
	public void TheTrainFollowsThePointerAndDroppedRubbishCostsTheChancesUntilTheLevelEnds() {
		GameHost host = Playing();
		// The pointer at the left edge: the train runs left until its last cart stops at 5.
		host.Execute("click Chance0");
		host.Execute("wait 3");
		Assert.Equal(5f, Cart(2).position.x, 1);
		for (int i = 0; i < 60 && Hall.GetGameState == SortowniaScript.State.Play; i++) host.Execute("wait 1");
		Assert.Equal(SortowniaScript.State.End, Hall.GetGameState);
		Assert.Equal(0, Hall.chancesNumber);
		Assert.All(Hall.chances, c => Assert.Equal(1, c.CurrentFrame));
		Assert.Equal(1, Hall.FailCounter);
		Assert.Equal(0, AdventureManager.Instance.SortowniaLevel);
		// The rubbish left vanishes, the result is said, and the menu comes back for another go.
		for (int i = 0; i < 30 && Hall.GetGameState == SortowniaScript.State.End; i++) host.Execute("wait 1");
		Assert.Equal(SortowniaScript.State.NotStarted, Hall.GetGameState);
		Assert.Empty(Rubbish());
		Assert.True(Hall.mainMenuButtons[1].gameObject.activeSelf);
		Assert.False(Hall.mainMenuButtons[2].gameObject.activeSelf);
	}

	[Fact]
	public void RubbishCaughtInItsOwnCartCountsAndFifteenFinishTheLevel() {
		GameHost host = Playing();
		int lamps = 0;
		for (int frame = 0; frame < 30 * 200 && Hall.GetGameState == SortowniaScript.State.Play; frame++) {
			// The player keeps the cart of the lowest piece's kind under it.
			TrashScript lowest = null;
			foreach (TrashScript t in Rubbish()) if (lowest == null || t.transform.position.y < lowest.transform.position.y) lowest = t;
			float aim = lowest == null ? 0f : Mathf.Clamp((lowest.transform.position.x - Cart(lowest.trashId).position.x) / 10f, -1f, 1f);
			Input.SetMousePosition(new Vector3(Screen.width / 2f * (1f + aim), Screen.height / 2f, 0f));
			host.Frame();
			if (Cart(1).Find("LampTrue").renderer.enabled) lamps++;
		}
		Assert.Equal(SortowniaScript.State.End, Hall.GetGameState);
		Assert.Equal(3, Hall.chancesNumber);
		Assert.True(lamps > 0);
		Assert.Equal(1, AdventureManager.Instance.SortowniaLevel);
		for (int i = 0; i < 30 && Hall.GetGameState == SortowniaScript.State.End; i++) host.Execute("wait 1");
		host.Execute("wait 2");
		// The next level: five carts.
		Assert.Equal(1, Hall.score.CurrentFrame);
		host.Execute("click ButtonStart");
		host.Execute("wait 1");
		Assert.Equal(5, CarriageScript.Instance.GetNumberOfCarriages);
		Assert.True(Cart(4).gameObject.activeSelf);
	}

	[Fact]
	public void TheLevelReachedSurvivesASaveAndALoad() {
		GameHost host = HostRun.Start("Sortownia");
		host.Execute("wait 1");
		AdventureManager.Instance.SortowniaLevel = 1;
		AdventureManager.Instance.QuickSave();
		AdventureManager.Instance.SortowniaLevel = 0;
		Assert.True(AdventureManager.Instance.QuickLoad());
		host.Execute("wait 2");
		Assert.Equal("Sortownia", Application.loadedLevelName);
		Assert.Equal(1, AdventureManager.Instance.SortowniaLevel);
		host.Execute("click HelpAnn0");
		host.Execute("wait 3");
		Assert.Equal(1, Hall.score.CurrentFrame);
	}

	[Fact]
	public void TwoLostLevelsBringTheCheatThatFinishesBothLevels() {
		GameHost host = Playing();
		for (int lost = 0; lost < 2; lost++) {
			if (lost > 0) {
				host.Execute("click ButtonStart");
				host.Execute("wait 1");
			}
			host.Execute("click Chance0");
			for (int i = 0; i < 90 && Hall.GetGameState != SortowniaScript.State.NotStarted; i++) host.Execute("wait 1");
			// The menu slides back in.
			host.Execute("wait 2");
			Assert.Equal(lost == 0, !Hall.mainMenuButtons[2].gameObject.activeSelf);
		}
		Assert.Equal(0, Hall.FailCounter);
		host.Execute("click ButtonCheat");
		host.Execute("wait 2");
		Assert.Equal(2, AdventureManager.Instance.SortowniaLevel);
		Assert.False(Hall.mainMenuButtons[1].gameObject.activeSelf);
		// It also leaves the hall, as Exit does.
		host.Execute("wait 10");
		Assert.Equal("Wysypisko", Application.loadedLevelName);
	}

	[Fact]
	public void RubbishOffTheTrackFallsWithItsPushAndGravity() {
		GameHost host = Playing();
		TrashScript falling = null;
		for (int i = 0; i < 30 * 12 && falling == null; i++) {
			host.Frame();
			foreach (TrashScript t in Rubbish()) if (t.rigidbody != null) falling = t;
		}
		Assert.NotNull(falling);
		Vector3 start = falling.transform.position;
		// A push of 100 per unit of mass down and to the track's far side for one step, then gravity.
		float side = start.x < Camera.main.transform.position.x ? 1f : -1f;
		host.Execute("wait 0.5");
		Vector3 moved = falling.transform.position - start;
		Assert.Equal(side * 100f / 30f * 0.5f, moved.x, 0);
		Assert.InRange(moved.y, -3.3f, -2.6f);
		Assert.NotEqual(Vector3.zero, falling.transform.localEulerAngles);
	}

	[Fact]
	public void ExitLeadsBackToTheLandfill() {
		GameHost host = HostRun.Start("Sortownia");
		host.Execute("wait 2");
		host.Execute("click HelpAnn0");
		host.Execute("wait 3");
		host.Execute("click ButtonExit");
		host.Execute("wait 10");
		Assert.Equal("Wysypisko", Application.loadedLevelName);
		Assert.Equal(Location.Sortownia, AdventureManager.Instance.PrevLocation);
	}
}

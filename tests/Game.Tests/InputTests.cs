/*
 * Checks pointer input in scenes that HostRun starts: floor clicks walk the hero and he stops,
 * collider clicks start their cutscenes, the cursor changes over an NPC, a drag raises its events
 * in order, and the camera follows the hero within bounds. Positions are read back by parsing the
 * lines of `show` into vectors, and Playing gives the running cutscene's id or -1. Tests wait
 * fixed times and then compare positions, states and cutscene ids.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

// Pointer input, walking and the camera, through the host's click and drag in host-built locations.
public class InputTests {
	static AdventureManager Manager { get { return AdventureManager.Instance; } }

	/// <summary>
	/// -1 stands for no cutscene, so it never equals a cutscene constant.
	/// </summary>
	static int Playing() {
		CutsceneManager cutscenes = Manager.CutsceneScript;
		return cutscenes.PlayingCutscene != null ? cutscenes.PlayingCutscene.CutsceneId : -1;
	}

	// Where `show` puts the named object ("Kretes (0.0, -4.0, 4.5)").
	static Vector3 Shown(GameHost host, string name) {
		foreach (string line in host.Execute("show").Split('\n')) {
			if (!line.StartsWith(name + " (")) continue;
			// The substring starts after the name and " (" (name.Length + 2) and ends at the first
			// ')', so "Kretes (0.0, -4.0, 4.5)" gives "0.0, -4.0, 4.5", split into three parts.
			string[] v = line.Substring(name.Length + 2, line.IndexOf(')') - name.Length - 2).Split(',');
			return new Vector3(Parse(v[0]), Parse(v[1]), Parse(v[2]));
		}
		throw new Exception(name + " is not shown");
	}
	/// <summary>
	/// InvariantCulture makes '.' the decimal point whatever the machine's locale.
	/// </summary>
	static float Parse(string s) { return float.Parse(s.Trim(), CultureInfo.InvariantCulture); }

	// The mayor's office without its opening (its script plays one only in episodes 2 and 5).
	static GameHost Office() {
		GameHost host = HostRun.Start("SiedzibaBurmistrza");
		// The episode is set before SetLocation, so the location is set up for episode 3.
		Manager.CurrentEpisode = Episode.Episode3;
		Manager.SetLocation(Location.SiedzibaBurmistrza);
		return host;
	}

	[Fact]
	public void FloorClickWalksTheHeroToThePointAndHeStopsThere() {
		GameHost host = Office();
		host.Execute("wait 1");
		// The hero starts at the scene's left, at (-15, -4, 0).
		Assert.Equal(new Vector3(-15f, -4f, 0f), Shown(host, "Kretes"));
		host.Execute("click WalkSurface0");
		host.Execute("wait 1");
		Vector3 midway = Shown(host, "Kretes");
		// A second after the click he is partway, between x -14 and -1.
		Assert.InRange(midway.x, -14f, -1f);
		host.Execute("wait 5");
		// The floor's centre, on its front face (z 4.5), at his own height.
		Assert.Equal(new Vector3(0f, -4f, 4.5f), Shown(host, "Kretes"));
		host.Execute("wait 2");
		Assert.Equal(new Vector3(0f, -4f, 4.5f), Shown(host, "Kretes"));
		// Two more seconds leave him in place, and his searcher is Still.
		Assert.Equal(CharacterState.Still, Manager.CurrentHero.Searcher.CurrentState);
	}

	[Fact]
	public void ClickOnAValveRaisesItsHandler() {
		GameHost host = HostRun.Start("Wysypisko");
		host.Execute("wait 15");
		// After 15 seconds no cutscene plays, so the one read next comes from the click.
		Assert.Equal(-1, Playing());
		host.Execute("click zawor_3");
		Assert.Equal(WysypiskoConsts.Cutscenes.zawory_nie_dotykac, Playing());
	}

	[Fact]
	public void CursorTurnsToTalkOverAnNPCAndBackOverTheFloor() {
		GameHost host = HostRun.Start("Wysypisko");
		host.Execute("wait 15");
		Assert.Equal(CursorType.Normal, CursorUI.Instance.Cursor);
		// The pointer rests over Alfredo (a click would start his talk).
		Vector3 over = Camera.main.WorldToScreenPoint(GameObject.Find("AlfredoObject").collider.bounds.center);
		// The mouse takes only screen x and y; the depth WorldToScreenPoint puts in z is dropped.
		Input.SetMousePosition(new Vector3(over.x, over.y, 0f));
		host.Execute("wait 0.2");
		Assert.Equal(CursorType.Talk, CursorUI.Instance.Cursor);
		// The frame of Glowny is the cursor type's enum value.
		Assert.Equal((int)CursorType.Talk, CursorUI.Instance.Glowny.CurrentFrame);
		host.Execute("click WalkSurface0");
		// The floor click sets the cursor back at once, without a wait.
		Assert.Equal(CursorType.Normal, CursorUI.Instance.Cursor);
		Assert.Equal((int)CursorType.Normal, CursorUI.Instance.Glowny.CurrentFrame);
	}

	[Fact]
	public void DragRaisesTheMoveEventsOnThePressedObjectAndFollowsThePointer() {
		GameHost host = HostRun.Start("Wiezienie");
		host.Execute("wait 1");
		ObserverCollider from = GameObject.Find("Plakat").GetComponent<ObserverCollider>();
		ObserverCollider to = GameObject.Find("Srubka").GetComponent<ObserverCollider>();
		List<string> events = new List<string>();
		Vector3 last = Vector3.zero;
		from.TouchDown += t => events.Add("TouchDown");
		from.BeginMove += t => events.Add("BeginMove");
		from.Moving += t => { events.Add("Moving"); last = t.LastPos; };
		from.EndMove += t => events.Add("EndMove");
		from.TouchUp += t => events.Add("TouchUp");
		// Touches on Srubka are recorded as "other", so the exact sequence also shows that the
		// drag raises no touch events on the object it ends over.
		to.TouchDown += t => events.Add("other");
		to.TouchUp += t => events.Add("other");
		host.Execute("drag Plakat Srubka");
		// The hand moves over a few frames, each a move.
		Assert.Equal(new[] { "TouchDown", "BeginMove", "Moving", "EndMove", "TouchUp" }, events.Distinct());
		// The last Moving position is the target's centre in x and y, to two decimals.
		Assert.Equal(to.collider.bounds.center.x, last.x, 2);
		Assert.Equal(to.collider.bounds.center.y, last.y, 2);
	}

	[Fact]
	public void CameraFollowsTheHeroButKeepsWithinTheScene() {
		GameHost host = Office();
		host.Execute("wait 1");
		Camera2D cam = Manager.CurrentScene.Cam2D;
		// The hero at (-15, -4) is near the scene's left edge: the camera stops at its bounds.
		Assert.Equal(new Vector3(-12f, 0f, -10f), cam.transform.position);
		host.Execute("click WalkSurface0");
		host.Execute("wait 2");
		// Two seconds after the floor click the camera is on its way, between x -10 and -1.
		Assert.InRange(cam.transform.position.x, -10f, -1f);
		host.Execute("wait 5");
		// Once he stands at the floor's centre the camera is at x 0, and its y never moved.
		Assert.Equal(0f, cam.transform.position.x, 1);
		Assert.Equal(0f, cam.transform.position.y);
	}

	[Fact]
	public void FloorClickBreaksABreakableWalkAndSendsTheHeroToTheFloorInstead() {
		GameHost host = HostRun.Start("PiwnicaKretesa1");
		host.Execute("wait 20");
		host.Execute("click Haczyk");
		// The hook click starts haczykMove within 0.3 s.
		host.Execute("wait 0.3");
		Assert.Equal(Piwnica1Consts.Cutscenes.haczykMove, Playing());
		host.Execute("click WalkSurface0");
		// The floor click ends that cutscene at once.
		Assert.Equal(-1, Playing());
		host.Execute("wait 3");
		Vector3 reksio = Manager.CurrentHero.NPCObject.transform.position;
		// After 3 s the hero is at the floor's centre in x and on its front face at z 4.5.
		Assert.Equal(0f, reksio.x, 0);
		Assert.Equal(4.5f, reksio.z, 1);
	}

	[Fact]
	public void ClickWithoutMovingIsNoDrag() {
		GameHost host = HostRun.Start("Wiezienie");
		host.Execute("wait 1");
		ObserverCollider plakat = GameObject.Find("Plakat").GetComponent<ObserverCollider>();
		List<string> events = new List<string>();
		plakat.TouchDown += t => events.Add("TouchDown");
		plakat.BeginMove += t => events.Add("BeginMove");
		plakat.Moving += t => events.Add("Moving");
		plakat.EndMove += t => events.Add("EndMove");
		plakat.TouchUp += t => events.Add("TouchUp");
		host.Execute("click Plakat");
		// An exact list, not Distinct: a click with no movement raises no move events at all.
		Assert.Equal(new[] { "TouchDown", "TouchUp" }, events);
	}
}

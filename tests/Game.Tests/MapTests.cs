using UnityEngine;
using Xunit;

// Travel by map from the prison, where the map is always available: the map button opens it, an
// open place takes Kretes there, a closed place does nothing, and the map button closes it again.
public class MapTests {
	static AdventureManager Manager { get { return AdventureManager.Instance; } }

	// The prison once its entry has played, with the places that the story has opened.
	static GameHost Prison(params Location[] open) {
		GameHost host = HostRun.Start("Wiezienie");
		host.Execute("wait 1");
		for (int i = 0; i < 90 && CutsceneManager.Instance.IsPlaying; i++) host.Execute("wait 1");
		foreach (Location l in open) Manager.SetLocationAvailability(l, true);
		return host;
	}

	// Kretes walks to his spot and the map unfolds; his cutscene then ends.
	static void OpenMap(GameHost host) {
		host.Execute("click MapButton");
		for (int i = 0; i < 100 && (!MapOpen() || CutsceneManager.Instance.IsPlaying); i++) host.Execute("wait 0.1");
	}

	// Unfolded: the scene's camera is off while the map is up.
	static bool MapOpen() {
		MapUI map = Object.FindObjectOfType(typeof(MapUI)) as MapUI;
		return map != null && map.gameObject.activeInHierarchy && !Manager.CurrentScene.Cam2D.enabled;
	}

	[Fact]
	public void MapButtonOpensTheMapWithTheOpenPlaces() {
		GameHost host = Prison(Location.Wiezienie, Location.Rynek);
		Assert.True(Manager.IsMapAvailable && Manager.IsMapVisible);
		OpenMap(host);
		Assert.True(MapOpen());
		string shown = host.Execute("show");
		Assert.Contains("\nmapa_rynek ", shown);
		Assert.Contains("\nmapa_wiezienie ", shown);
		Assert.DoesNotContain("mapa_farma", shown);
		// The prison under the map takes no clicks.
		host.Execute("click Straznik1");
		Assert.False(CutsceneManager.Instance.IsPlaying);
	}

	[Fact]
	public void OpenPlaceTakesKretesThere() {
		GameHost host = Prison(Location.Rynek);
		OpenMap(host);
		host.Execute("click btn_rynek");
		for (int i = 0; i < 100 && Application.loadedLevelName != "Rynek"; i++) host.Execute("wait 0.1");
		Assert.Equal("Rynek", Application.loadedLevelName);
		Assert.Equal(Location.Rynek, Manager.CurrentLocation);
		Assert.Equal(Location.Wiezienie, Manager.PrevLocation);
	}

	[Fact]
	public void ClosedPlaceDoesNothing() {
		GameHost host = Prison(Location.Rynek);
		OpenMap(host);
		// Where the farm would be drawn (its button is off).
		Assert.Equal("", host.Execute("click mapa_farma"));
		host.Execute("wait 2");
		Assert.Equal("Wiezienie", Application.loadedLevelName);
		Assert.Equal(Location.Wiezienie, Manager.CurrentLocation);
		Assert.True(MapOpen());
	}

	[Fact]
	public void MapButtonClosesTheMapBackToThePrison() {
		GameHost host = Prison(Location.Rynek);
		OpenMap(host);
		host.Execute("click MapButton");
		host.Execute("wait 2");
		Assert.Null(Object.FindObjectOfType(typeof(MapUI)));
		Assert.True(Manager.CurrentScene.Cam2D.enabled);
		Assert.Equal(Location.Wiezienie, Manager.CurrentLocation);
		Assert.DoesNotContain("mapa_rynek", host.Execute("show"));
		// The prison takes clicks again, and the map opens again.
		host.Execute("click Straznik1");
		Assert.True(CutsceneManager.Instance.IsCutscenePlaying(WiezienieConsts.Cutscenes.StraznicyTalk1));
		for (int i = 0; i < 60 && CutsceneManager.Instance.IsPlaying; i++) host.Execute("wait 1");
		OpenMap(host);
		Assert.True(MapOpen());
	}

	// The place where Kretes already is only folds the map away.
	[Fact]
	public void ThePrisonsOwnPlaceClosesTheMap() {
		GameHost host = Prison(Location.Wiezienie);
		OpenMap(host);
		host.Execute("click btn_wiezienie");
		host.Execute("wait 2");
		Assert.Null(Object.FindObjectOfType(typeof(MapUI)));
		Assert.Equal("Wiezienie", Application.loadedLevelName);
		Assert.True(Manager.CurrentScene.Cam2D.enabled);
	}
}

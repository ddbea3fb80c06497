using System;
using UnityEngine;
using Xunit;
using static HostRun;

// Inside the snake (WnetrzeWeza) through the host, started by name in its episode, 4: the
// opening, the throat's burps that push Reksio back, the feather taken and played on the
// instruments, the box that ends the level, saving. The lower areas are reached by the game's own
// developer keys (4: bottom-left, 5: bottom), as the puzzles before them would. Reksio has no one
// to talk to here: no talk test.
public class WnetrzeWezaTests : IDisposable {
	public void Dispose() { AdventureManager.IsDeveloper = false; }

	static AdventureManager M { get { return AdventureManager.Instance; } }
	static int Area() { return Array.IndexOf(M.CurrentScene.Walkers, M.CurrentWalker); }
	static Instrumenty Instruments() { return (Instrumenty)M.GetAdventureItem(AdventureItemType.Instrumenty); }

	static GameHost Enter() {
		GameHost host = HostRun.Start("WnetrzeWeza");
		host.Execute("wait 0.1");
		return host;
	}

	// Down to the bottom-left area (the developer key 4) and the feather taken there.
	static GameHost Feather() {
		GameHost host = Enter();
		Done(host);
		AdventureManager.IsDeveloper = true;
		host.Execute("key Alpha4");
		host.Execute("wait 1");
		Assert.Equal(WWConsts.Paths.Sciezka_DolLewo, Area());
		host.Execute("click Piorko");
		Assert.True(Playing(WWConsts.Cutscenes.PiorkoTake));
		Done(host);
		host.Execute("wait 2");
		return host;
	}

	[Fact]
	public void ReksioFallsInWithTheOpeningThenTheThroatStartsBurping() {
		GameHost host = Enter();
		Assert.Equal("WnetrzeWeza", Application.loadedLevelName);
		Assert.True(Playing(WWConsts.Cutscenes.RexEnterWW));
		Done(host);
		Assert.Equal(WWConsts.Paths.Sciezka_Gora, Area());
		ThroatScript throat = M.CurrentScene.SceneObjects[WWConsts.Objects.ThroatScript].GetComponent<ThroatScript>();
		Assert.True(throat.PlayThroatGame);
		Assert.Equal(Reksio(), throat.rex.position);
	}

	// The breath's emitter (ParticleScript) turns about its X axis at one radian a second.
	[Fact]
	public void TheSnakesBreathTurnsSteadily() {
		GameHost host = Enter();
		Transform breath = ((WnetrzeWezaScript)M.CurrentScene).emmiter.transform;
		Vector3 up = breath.localRotation * Vector3.up;
		host.Execute("wait 1");
		Assert.Equal(Mathf.Cos(1f), Vector3.Dot(up, breath.localRotation * Vector3.up), 2);
	}

	// A burp that reaches Reksio (he does not hold on) plays the first wave's scene and pushes him
	// back towards the burp's start; the next one that reaches him plays his look at the burp.
	[Fact]
	public void ABurpPushesReksioBackTowardsTheThroatsStart() {
		GameHost host = Enter();
		Done(host);
		ThroatScript throat = M.CurrentScene.SceneObjects[WWConsts.Objects.ThroatScript].GetComponent<ThroatScript>();
		float before = Reksio().x, start = throat.burpPoints[1].position.x;
		for (int i = 0; i < 40 && !Playing(WWConsts.Cutscenes.FirstWaveTookRex); i++) host.Execute("wait 0.25");
		Assert.True(Playing(WWConsts.Cutscenes.FirstWaveTookRex));
		host.Execute("wait 3");
		Assert.True(Reksio().x < before - 2f);
		Assert.True(Reksio().x > start);
		for (int i = 0; i < 80 && !Playing(WWConsts.Cutscenes.RexBurpLook); i++) host.Execute("wait 0.25");
		Assert.True(Playing(WWConsts.Cutscenes.RexBurpLook));
	}

	[Fact]
	public void TheTakenFeatherLeavesTheSceneForTheBar() {
		GameHost host = Feather();
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Piorko));
		Assert.False(Collider(WWConsts.Colliders.Piorko).gameObject.activeInHierarchy);
		Assert.Contains(M.GetAdventureItem(AdventureItemType.Piorko), M.CarriedItems);
		Assert.Contains("\npod_Piorko (", host.Execute("show"));
	}

	// The feather on an instrument plays that instrument's scene (colliders and scenes both in the
	// order drum, tuba, cymbals, trumpet) and turns it one step; on the contractions, which are no
	// instrument, Reksio can't.
	[Fact]
	public void TheFeatherTurnsTheInstrumentItIsUsedOnAndNothingElse() {
		GameHost host = Feather();
		host.Execute("click pod_Piorko");
		host.Execute("click Skurcze");
		Assert.True(Playing(GlobalCutscenes.ReksioNoCanDo));
		Done(host);
		Assert.Equal(new[] { 0, 2, 1, 0 }, Array.ConvertAll(Instruments().Instrument, i => i.Stan));
		host.Execute("click pod_Piorko");
		host.Execute("click Tuba");
		Assert.True(Playing(WWConsts.Cutscenes.Tuba));
		Done(host);
		Assert.Equal(new[] { 0, 0, 1, 0 }, Array.ConvertAll(Instruments().Instrument, i => i.Stan));
		Assert.False(Instruments().Zaliczone);
	}

	// Tuned (tuba once, cymbals twice from 1 through 2 to 0) the instruments open the way down.
	[Fact]
	public void TunedInstrumentsOpenTheWayDown() {
		GameHost host = Feather();
		foreach (string instrument in new[] { "Tuba", "Talerze", "Talerze" }) {
			host.Execute("click pod_Piorko");
			host.Execute("click " + instrument);
			Assert.True(M.CutsceneScript.IsPlaying);
			if (!Instruments().Zaliczone) Done(host);
		}
		Assert.True(Instruments().Zaliczone);
		for (int i = 0; i < 60 && !Playing(WWConsts.Cutscenes.ZapadniaSukces); i++) host.Execute("wait 0.5");
		Assert.True(Playing(WWConsts.Cutscenes.ZapadniaSukces));
		Done(host);
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Instrumenty));
	}

	// The box at the bottom ends the level: Reksio takes it and comes out in the snake's cave.
	[Fact]
	public void TakingTheBoxAtTheBottomLeadsOutToTheCave() {
		GameHost host = Enter();
		Done(host);
		AdventureManager.IsDeveloper = true;
		// The key also toggles the developer's pause (the scene's base): pressed twice.
		host.Execute("key Alpha5");
		host.Execute("key Alpha5");
		host.Execute("wait 1");
		Assert.False(M.IsPaused);
		Assert.Equal(WWConsts.Paths.Sciezka_Dol, Area());
		// The host lays the box out of the view from where the key puts Reksio: it is pressed as a
		// click on it would be.
		M.Use(M.FindItem(AdventureItemType.Pudelko), Collider(WWConsts.Colliders.Pudelko));
		Assert.True(Playing(WWConsts.Cutscenes.PudelkoTake));
		for (int i = 0; i < 60 && Application.loadedLevelName != "GrotaWeza"; i++) host.Execute("wait 1");
		Assert.Equal("GrotaWeza", Application.loadedLevelName);
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Pudelko));
		Assert.Contains(M.GetAdventureItem(AdventureItemType.Pudelko), M.CarriedItems);
	}

	// The take saves; loading it gives back the bottom-left area and the feather on the bar.
	[Fact]
	public void LoadingTheSaveAfterTheFeatherGivesBackTheAreaAndTheFeather() {
		GameHost host = Feather();
		AdventureManager.IsDeveloper = false;
		Assert.True(M.QuickLoad());
		host.Execute("wait 2");
		Assert.Equal("WnetrzeWeza", Application.loadedLevelName);
		Assert.Equal(WWConsts.Paths.Sciezka_DolLewo, Area());
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Piorko));
		Assert.False(Collider(WWConsts.Colliders.Piorko).gameObject.activeSelf);
		Assert.Contains(M.GetAdventureItem(AdventureItemType.Piorko), M.CarriedItems);
	}

	// In the acid chamber (the developer key 3) by the liver's first palp.
	static GameHost Chamber() {
		GameHost host = Enter();
		Done(host);
		AdventureManager.IsDeveloper = true;
		host.Execute("key Alpha3");
		host.Execute("wait 1");
		Assert.Equal(WWConsts.Paths.Sciezka_SrodekLewo, Area());
		return host;
	}
	static AcidScript Acid() { return (AcidScript)UnityEngine.Object.FindObjectOfType(typeof(AcidScript)); }

	// Touching a palp plays Reksio's touch and then the palp's own animation.
	[Fact]
	public void TouchingALiverPalpMakesThePalpMove() {
		GameHost host = Chamber();
		Animation2D palp = Collider(WWConsts.Colliders.WatrobaMacka1).GetComponent<Animation2D>();
		host.Execute("click WatrobaMacka1");
		Assert.True(Playing(WWConsts.Cutscenes.WatrobaMacka1Touch));
		for (int i = 0; i < 80 && !palp.IsPlaying; i++) host.Execute("wait 0.1");
		Assert.True(palp.IsPlaying);
	}

	// A drop that falls on Reksio plays one of his acid scenes.
	[Fact]
	public void AnAcidDropOnReksioPlaysHisAcidScene() {
		GameHost host = Chamber();
		Acid().acidSpots[0].position = Reksio() + new Vector3(0f, 3f, 0f);
		for (int i = 0; i < 60 && !Playing(WWConsts.Cutscenes.AcidTouchedRex1) && !Playing(WWConsts.Cutscenes.AcidTouchedRex2); i++) host.Execute("wait 0.25");
		Assert.True(Playing(WWConsts.Cutscenes.AcidTouchedRex1) || Playing(WWConsts.Cutscenes.AcidTouchedRex2));
	}

	// A drop falls from its spot, splashes on the floor and goes out, to fall again.
	[Fact]
	public void AcidDropsFallAndSplashOnTheFloor() {
		GameHost host = Chamber();
		GameObject drop = Acid().acidDrop[0];
		DropRainScript rain = Acid().acidDropScript[0];
		for (int i = 0; i < 40 && !(drop.activeSelf && !rain.rainSplashParent.gameObject.activeSelf); i++) host.Execute("wait 0.1");
		float y = drop.transform.position.y;
		host.Execute("wait 0.3");
		Assert.True(drop.transform.position.y < y);
		for (int i = 0; i < 40 && !rain.rainSplashParent.gameObject.activeSelf; i++) host.Execute("wait 0.1");
		Assert.True(rain.rainSplashParent.gameObject.activeSelf);
		Assert.True(drop.rigidbody.isKinematic);
		host.Execute("wait 3");
		Assert.False(drop.activeSelf);
	}
}

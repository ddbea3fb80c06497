using System;
using UnityEngine;
using Xunit;
using static HostRun;

// Inside the snake (WnetrzeWeza) through the host, started by name in its episode, 4, and played
// down from the throat: the opening, the throat's burps that push Reksio back and its door, the
// tentacle pieces taken and fitted to the movable tentacles, the stomach's door into the acid
// chamber, the liver's game and the intestines' door, the feather played on the instruments, the
// passage down and the box that ends the level, saving. Reksio has no one to talk to here: no talk
// test.
public class WnetrzeWezaTests {
	static AdventureManager M { get { return AdventureManager.Instance; } }
	static int Area() { return Array.IndexOf(M.CurrentScene.Walkers, M.CurrentWalker); }
	static Instrumenty Instruments() { return (Instrumenty)M.GetAdventureItem(AdventureItemType.Instrumenty); }

	static GameHost Enter() {
		GameHost host = HostRun.Start("WnetrzeWeza");
		host.Execute("wait 0.1");
		return host;
	}

	// Through the throat's door: a burp that reaches Reksio on his way stops him and pushes him
	// back, and he goes again.
	static GameHost Throat() {
		GameHost host = Enter();
		Done(host);
		for (int i = 0; i < 40 && State(AdventureItemType.WazDrzwiPrzelyk) != AdventureState.ItemFinished; i++) {
			if (!M.CutsceneScript.IsPlaying) host.Execute("click WazDrzwiPrzelyk");
			host.Execute("wait 1");
		}
		Done(host);
		Assert.Equal(WWConsts.Paths.Sciezka_SrodekPrawo, Area());
		return host;
	}

	// The pieces that fit the six movable tentacles, in an order in which the bar's buttons, as the
	// host lays them, cover none still to take.
	static readonly int[] pieces = { 5, 6, 1, 2, 3, 4 };

	// Each piece taken, then fitted to its tentacle; then through the stomach's door.
	static GameHost Chamber(GameHost host) {
		foreach (int n in pieces)
			if (State(AdventureItemType.Macka1 + n - 1) == AdventureState.ItemSpawned) PlayOut(host, "click Macka" + n, WWConsts.Cutscenes.Macka1_Take + n - 1);
		foreach (int n in pieces) {
			host.Execute("click pod_Macka" + n);
			PlayOut(host, "click MackaRuchoma" + n, WWConsts.Cutscenes.Macka1_Use + n - 1);
		}
		PlayOut(host, "click WazDrzwiZoladek", WWConsts.Cutscenes.DrzwiZoladekPrzejdz);
		Assert.Equal(WWConsts.Paths.Sciezka_SrodekLewo, Area());
		return host;
	}

	// The liver's palps touched in the game's order, then through the intestines' door.
	static GameHost DownLeft(GameHost host) {
		foreach (int n in new[] { 4, 2, 3, 1 }) PlayOut(host, "click WatrobaMacka" + n, WWConsts.Cutscenes.WatrobaMacka1Touch + n - 1);
		Done(host);
		PlayOut(host, "click WazDrzwiJelita", WWConsts.Cutscenes.DrzwiJelitaPrzejdz);
		Assert.Equal(WWConsts.Paths.Sciezka_DolLewo, Area());
		return host;
	}

	// Down to the bottom-left area and the feather taken there.
	static GameHost Feather() {
		GameHost host = DownLeft(Chamber(Throat()));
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

	// Through the throat's door the throat's game is over: the growths are done with and the burps
	// stop.
	[Fact]
	public void ThroughTheThroatsDoorReksioComesToTheTentacles() {
		GameHost host = Throat();
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.WazDrzwiPrzelyk));
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.Wyrostek_Dobry_1));
		Assert.False(M.CurrentScene.SceneObjects[WWConsts.Objects.ThroatScript].GetComponent<ThroatScript>().PlayThroatGame);
	}

	// The stomach's door is shut until every movable tentacle has its piece; taken, a piece leaves
	// the scene for the bar, and fitted it leaves the bar. Through the door the liver's game is on;
	// the pieces that fit nothing stay where they are.
	[Fact]
	public void FittedTentaclePiecesOpenTheStomachsDoorToTheLiversGame() {
		GameHost host = Throat();
		PlayOut(host, "click WazDrzwiZoladek", GlobalCutscenes.ReksioNoCanDo);
		PlayOut(host, "click Macka5", WWConsts.Cutscenes.Macka5_Take);
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Macka5));
		Assert.False(Collider(WWConsts.Colliders.Macka5).gameObject.activeInHierarchy);
		Assert.Contains("\npod_Macka5 (", host.Execute("show"));
		Chamber(host);
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.MackiRuchome));
		Assert.True(Collider(WWConsts.Colliders.MackaRuchoma6).renderer.enabled);
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.WazDrzwiZoladek));
		Assert.Empty(M.CarriedItems);
		Assert.Equal(AdventureState.ItemSpawned, State(AdventureItemType.Macka7));
		Assert.True(M.CurrentScene.SceneObjects[WWConsts.Objects.LiverScript].GetComponent<LiverScript>().PlayLiverGame);
	}

	// The intestines' door is shut until the liver's palps are touched in the game's order (4, 2, 3,
	// 1), which closes the liver's hole; through it Reksio comes to the bottom left.
	[Fact]
	public void TheLiversGameSolvedOpensTheIntestinesDoorDown() {
		GameHost host = Chamber(Throat());
		PlayOut(host, "click WazDrzwiJelita", GlobalCutscenes.ReksioNoCanDo);
		DownLeft(host);
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.WatrobaWyrostek1));
		Assert.Equal(AdventureState.ItemFinished, State(AdventureItemType.WazDrzwiJelita));
		Assert.False(M.CurrentScene.SceneObjects[WWConsts.Objects.LiverScript].GetComponent<LiverScript>().PlayLiverGame);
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

	// Tuned (tuba once, cymbals twice from 1 through 2 to 0) the instruments open the way down
	// (the contractions); at the bottom the box ends the level: Reksio takes it and comes out in the
	// snake's cave.
	[Fact]
	public void TunedInstrumentsOpenTheWayDownToTheBoxThatLeadsOutToTheCave() {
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
		PlayOut(host, "click Skurcze", WWConsts.Cutscenes.ZapadniaPrzejscie);
		Assert.Equal(WWConsts.Paths.Sciezka_Dol, Area());
		host.Execute("click Pudelko");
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
		Assert.True(M.QuickLoad());
		host.Execute("wait 2");
		Assert.Equal("WnetrzeWeza", Application.loadedLevelName);
		Assert.Equal(WWConsts.Paths.Sciezka_DolLewo, Area());
		Assert.Equal(AdventureState.ItemTaken, State(AdventureItemType.Piorko));
		Assert.False(Collider(WWConsts.Colliders.Piorko).gameObject.activeSelf);
		Assert.Contains(M.GetAdventureItem(AdventureItemType.Piorko), M.CarriedItems);
	}

	static AcidScript Acid() { return (AcidScript)UnityEngine.Object.FindObjectOfType(typeof(AcidScript)); }

	// Touching a palp plays Reksio's touch and then the palp's own animation.
	[Fact]
	public void TouchingALiverPalpMakesThePalpMove() {
		GameHost host = Chamber(Throat());
		Animation2D palp = Collider(WWConsts.Colliders.WatrobaMacka1).GetComponent<Animation2D>();
		host.Execute("click WatrobaMacka1");
		Assert.True(Playing(WWConsts.Cutscenes.WatrobaMacka1Touch));
		for (int i = 0; i < 200 && !palp.IsPlaying; i++) host.Execute("wait 0.1");
		Assert.True(palp.IsPlaying);
	}

	// A drop that falls on Reksio plays one of his acid scenes.
	[Fact]
	public void AnAcidDropOnReksioPlaysHisAcidScene() {
		GameHost host = Chamber(Throat());
		Acid().acidSpots[0].position = Reksio() + new Vector3(0f, 3f, 0f);
		for (int i = 0; i < 60 && !Playing(WWConsts.Cutscenes.AcidTouchedRex1) && !Playing(WWConsts.Cutscenes.AcidTouchedRex2); i++) host.Execute("wait 0.25");
		Assert.True(Playing(WWConsts.Cutscenes.AcidTouchedRex1) || Playing(WWConsts.Cutscenes.AcidTouchedRex2));
	}

	// A drop falls from its spot, splashes on the floor and goes out, to fall again.
	[Fact]
	public void AcidDropsFallAndSplashOnTheFloor() {
		GameHost host = Chamber(Throat());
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

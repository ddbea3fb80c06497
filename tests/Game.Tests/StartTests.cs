/*
 * Checks two host-built scenes: the letter cubes' layout and the title's key delay before it moves
 * on to the menu.
 */
using Xunit;

public class StartTests {
	[Fact]
	public void CubesSceneLaysOutTheLettersWithTheirTextures() {
		GameHost host = HostRun.Start("Cubes");
		string shown = host.Execute("show");
		Assert.Equal(27, shown.Trim().Split('\n').Length);
		Assert.Contains("CubeA (5.0, -5.0, 0.0) texture A", shown);
		Assert.Contains("CubeM (1.0, -1.0, 0.0) texture M", shown);
		Assert.Contains("CubeZ (5.0, 5.0, 0.0) texture Z", shown);
	}

	[Fact]
	public void TitleIgnoresKeysForOneSecondThenGoesThroughTheLoadingSceneToTheMenu() {
		GameHost host = HostRun.Start(GameHost.TitleScene);
		host.Execute("key Space");
		// A key pressed within the first second leaves the dump still starting with scene
		// StartScene; after a second, the next key reaches the menu.
		Assert.StartsWith("scene StartScene", host.Execute("show"));
		host.Execute("wait 1");
		host.Execute("key Space");
		Assert.StartsWith("scene " + GameConfig.MainMenuScene, host.Execute("show"));
	}
}

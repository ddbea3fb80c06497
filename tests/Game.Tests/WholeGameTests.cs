using System.Globalization;
using UnityEngine;
using Xunit;

// The whole path as a new player takes it through the host alone: the title, the loading scene and
// the menu, a new game with its intro, the first location; a step of play there, saving and quitting
// to the menu from the notebook, then Continue back to the same place and state.
public class WholeGameTests {
	static AdventureManager M { get { return AdventureManager.Instance; } }
	static AdventureState State(AdventureItemType item) { return M.FindItem(item).CurrentState; }
	static string Wait(float seconds) { return "wait " + seconds.ToString(CultureInfo.InvariantCulture); }
	static string Scene(GameHost host) { string shown = host.Execute("show"); return shown.Substring(0, shown.IndexOf('\n')); }

	[Fact]
	public void FromTheTitleANewGameReachesTheCellarAndContinueFindsItAsSaved() {
		GameHost host = HostRun.Start(GameHost.TitleScene);
		host.Execute("wait 1");
		host.Execute("key Space");
		host.Execute("wait 1");
		Assert.Equal("scene " + GameConfig.MainMenuScene, Scene(host));
		host.Execute("click MainNewGame");
		host.Execute(Wait(SceneBuilder.MovieLength + 2.2f));
		Assert.Equal("scene PiwnicaKretesa1", Scene(host));
		// The opening, then the first walk where the player clicks (the tutorial's first stage).
		host.Execute("wait 20");
		host.Execute("click WalkSurface0");
		host.Execute("wait 12");
		Assert.Equal(AdventureState.ItemState2, State(AdventureItemType.TutorialPiwnica1));
		Vector3 reksio = M.GetAdventureNPC(AdventureItemType.Reksio).NPCObject.transform.position;
		// The notebook's menu button saves and quits to the menu.
		host.Execute("click NotebookBtn");
		host.Execute("wait 5");
		Assert.Equal(NotesState.Opened, Object.FindObjectOfType<NotesUI>().State);
		host.Execute("click NotesMenu");
		for (int i = 0; i < 30 && Application.loadedLevelName != GameConfig.MainMenuScene; i++) host.Execute("wait 1");
		host.Execute("wait 1");
		Assert.Equal("scene " + GameConfig.MainMenuScene, Scene(host));
		host.Execute("click MainContinue");
		host.Execute("wait 1.5");
		Assert.Equal("scene PiwnicaKretesa1", Scene(host));
		Assert.Equal(ManagerState.Playing, M.CurrentState);
		Assert.Equal(AdventureState.ItemState2, State(AdventureItemType.TutorialPiwnica1));
		Assert.Equal(AdventureState.TaskInProgress, State(AdventureItemType.E2_HaczykTask));
		Assert.Equal(reksio, M.GetAdventureNPC(AdventureItemType.Reksio).NPCObject.transform.position);
	}
}

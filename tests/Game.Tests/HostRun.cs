using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the host on a scene with saved preferences of its own, as `dotnet run --project host -- SCENE`.
public static class HostRun {
	public static GameHost Start(string scene) {
		string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Path.GetRandomFileName());
		GameHost host = new GameHost(prefs);
		host.Start(scene);
		return host;
	}

	// Shared by the location tests (`using static HostRun;`).
	public static AdventureState State(AdventureItemType item) { return AdventureManager.Instance.FindItem(item).CurrentState; }
	public static bool Playing(int cutscene) { return AdventureManager.Instance.CutsceneScript.IsCutscenePlaying(cutscene); }
	public static ObserverCollider Collider(int id) { return AdventureManager.Instance.CurrentScene.Colliders[id]; }
	public static Vector3 Kretes() { return AdventureManager.Instance.GetAdventureNPC(AdventureItemType.Kretes).NPCObject.transform.position; }
	public static Vector3 Reksio() { return AdventureManager.Instance.GetAdventureNPC(AdventureItemType.Reksio).NPCObject.transform.position; }

	// Until the cutscene and what it leads to are over.
	public static void Done(GameHost host) {
		for (int i = 0; i < 120 && AdventureManager.Instance.CutsceneScript.IsPlaying; i++) host.Execute("wait 1");
		Assert.False(AdventureManager.Instance.CutsceneScript.IsPlaying);
	}

	public static void PlayOut(GameHost host, string command, int cutscene) {
		host.Execute(command);
		Assert.True(Playing(cutscene));
		Done(host);
	}

	public static void Play(GameHost host, string command, int cutscene, float seconds) {
		host.Execute(command);
		Assert.True(Playing(cutscene));
		host.Execute("wait " + seconds);
		Assert.False(Playing(cutscene));
	}
}

using System.IO;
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
}

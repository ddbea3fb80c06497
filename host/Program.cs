using System;

// The start: loads the named scene (the title when none is named), then runs the typed commands.
public static class Program {
	public static int Main(string[] args) {
		GameHost host = new GameHost("PlayerPrefs.txt");
		host.Start(args.Length > 0 ? args[0] : GameHost.TitleScene);
		string line;
		while (!host.Quit && (line = Console.ReadLine()) != null) {
			string output = host.Execute(line);
			if (output.Length > 0) Console.Write(output);
		}
		return 0;
	}
}

// Stand-in for the Unity engine's Application (the engine is not here): LoadLevel ends the scene's
// objects (not those kept with DontDestroyOnLoad) and has the host build the named scene at the end
// of the frame; Quit ends the run; log messages reach the registered callback.
using System;

namespace UnityEngine {
	public static class Application {
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		static LogCallback logCallback;

		public static string loadedLevelName { get; internal set; }
		public static bool isLoadingLevel { get; internal set; }
		public static bool isEditor { get { return false; } }
		public static bool isPlaying { get { return true; } }
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static bool quitRequested { get; internal set; }
		internal static string pendingLevel;

		public static void LoadLevel(string name) { pendingLevel = name; isLoadingLevel = true; }
		public static void Quit() { quitRequested = true; }
		public static void RegisterLogCallback(LogCallback handler) { logCallback = handler; }

		internal static void Report(object message, LogType type) {
			string text = message == null ? "Null" : message.ToString();
			Console.WriteLine(type == LogType.Log ? text : type + ": " + text);
			if (logCallback != null) logCallback(text, "", type);
		}
	}
}

// Stand-in for the Unity engine's Debug (the engine is not here): messages go to standard output and
// to the callbacks registered with Application.RegisterLogCallback; lines are not drawn.
namespace UnityEngine {
	public static class Debug {
		public static bool isDebugBuild = true;
		public static void Log(object message) { Application.Report(message, LogType.Log); }
		public static void Log(object message, Object context) { Log(message); }
		public static void LogWarning(object message) { Application.Report(message, LogType.Warning); }
		public static void LogWarning(object message, Object context) { LogWarning(message); }
		public static void LogError(object message) { Application.Report(message, LogType.Error); }
		public static void LogError(object message, Object context) { LogError(message); }
		public static void LogException(System.Exception e) { Application.Report(e, LogType.Exception); }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) {}
		public static void DrawLine(Vector3 start, Vector3 end) {}
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) {}
	}
}

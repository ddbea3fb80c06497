// Stand-in for the Unity engine's UnityException (the engine is not here).
namespace UnityEngine {
	public class UnityException : System.Exception {
		public UnityException() {}
		public UnityException(string message) : base(message) {}
	}
}

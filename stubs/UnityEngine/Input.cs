// Stand-in for the Unity engine's Input (the engine is not here): the host sets the mouse, keys and
// touches for each frame; the game reads them.
using System.Collections.Generic;

namespace UnityEngine {
	public static class Input {
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static readonly bool[] buttonHeld = new bool[3], buttonDown = new bool[3], buttonUp = new bool[3];
		static int touches;

		public static Vector3 mousePosition { get; private set; }
		public static DeviceOrientation deviceOrientation = DeviceOrientation.LandscapeLeft;
		public static int touchCount { get { return touches; } }
		public static bool anyKey { get { return held.Count > 0 || buttonHeld[0] || buttonHeld[1] || buttonHeld[2]; } }
		public static bool anyKeyDown { get { return down.Count > 0 || buttonDown[0] || buttonDown[1] || buttonDown[2]; } }

		public static bool GetKey(KeyCode k) { return held.Contains(k); }
		public static bool GetKeyDown(KeyCode k) { return down.Contains(k); }
		public static bool GetKeyUp(KeyCode k) { return up.Contains(k); }
		public static bool GetMouseButton(int b) { return buttonHeld[b]; }
		public static bool GetMouseButtonDown(int b) { return buttonDown[b]; }
		public static bool GetMouseButtonUp(int b) { return buttonUp[b]; }

		// The host's side: what the devices do in the next frame.
		public static void SetMousePosition(Vector3 p) { mousePosition = p; }
		public static void SetKey(KeyCode k, bool pressed) {
			if (pressed && held.Add(k)) down.Add(k);
			if (!pressed && held.Remove(k)) up.Add(k);
		}
		public static void SetMouseButton(int b, bool pressed, bool asTouch) {
			if (pressed && !buttonHeld[b]) buttonDown[b] = true;
			if (!pressed && buttonHeld[b]) buttonUp[b] = true;
			buttonHeld[b] = pressed;
			if (asTouch) touches = pressed ? 1 : 0;
		}
		// Called by the frame loop after each frame: presses and releases last one frame.
		internal static void EndFrame() {
			down.Clear();
			up.Clear();
			for (int i = 0; i < 3; i++) { buttonDown[i] = false; buttonUp[i] = false; }
		}
	}
}

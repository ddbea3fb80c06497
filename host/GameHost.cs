using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

// The host: runs frames of fixed length, plays the player's devices (keys, mouse and touch) into the
// engine stand-in, builds scenes by name and prints what the screen shows.
public class GameHost {
	public const string TitleScene = "StartScene";
	public const float FrameTime = 1f / 30f;
	public bool Quit { get { return quit || Application.quitRequested; } }
	bool quit;

	public GameHost(string prefsFile) {
		PlayerPrefs.UseFile(prefsFile);
	}

	public void Start(string scene) {
		Engine.Reset();
		// Every run plays the same random choices, so that a run can be repeated.
		UnityEngine.Random.seed = 0;
		Engine.SceneBuilder = SceneBuilder.Build;
		Engine.LoadScene(scene);
		Frame();
	}

	public void Frame() { Engine.Frame(FrameTime); }
	public void Wait(float seconds) {
		for (int i = Mathf.RoundToInt(seconds / FrameTime); i > 0 && !Quit; i--) Frame();
	}

	// Runs one typed command and returns what it prints.
	public string Execute(string line) {
		string[] words = line.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return "";
		try {
			switch (words[0]) {
			case "wait": Wait(float.Parse(words[1], CultureInfo.InvariantCulture)); return "";
			case "key": return Key((KeyCode)Enum.Parse(typeof(KeyCode), words[1], true));
			case "click": return Drag(words[1], words[1]);
			case "drag": return Drag(words[1], words[2]);
			case "show": return Show();
			case "quit": quit = true; return "";
			}
		} catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException) {
			return "bad command: " + line.Trim() + "\n";
		}
		return "unknown command: " + words[0] + " (wait S, key NAME, click NAME, drag NAME1 NAME2, show, quit)\n";
	}

	string Key(KeyCode key) {
		Input.SetKey(key, true);
		Frame();
		Input.SetKey(key, false);
		Frame();
		return "";
	}

	// Points at the first object and presses; for a drag, moves to the second over a few frames and
	// holds there a moment, as a hand does; releases.
	const int MoveFrames = 5, HoldFrames = 10;
	string Drag(string from, string to) {
		Vector3 a, b;
		string why = ScreenPoint(from, out a);
		if (why != null) return why;
		why = ScreenPoint(to, out b);
		if (why != null) return why;
		Input.SetMousePosition(a);
		Frame();
		Input.SetMouseButton(0, true, true);
		Frame();
		if (from != to) {
			for (int i = 1; i <= MoveFrames; i++) {
				Input.SetMousePosition(Vector3.Lerp(a, b, (float)i / MoveFrames));
				Frame();
			}
			for (int i = 0; i < HoldFrames; i++) Frame();
		}
		Input.SetMouseButton(0, false, true);
		Frame();
		return "";
	}

	// The screen point of the object NAME: the centre of the part of its collider (else its place) that
	// a camera showing its layer shows, the top camera first; of several objects so named, the one
	// that the screen shows ("NAME#K": the K-th of them). Returns null, or why there is none: no such
	// object, or it is not on screen (outside the cameras' views, or scaled down to nothing).
	static string ScreenPoint(string name, out Vector3 point) {
		point = Vector3.zero;
		string why = "no object " + name + "\n";
		List<Camera> cameras = new List<Camera>();
		foreach (Camera c in UnityEngine.Object.FindObjectsOfType(typeof(Camera))) if (c.enabled) cameras.Add(c);
		cameras.Sort((a, b) => b.depth.CompareTo(a.depth));
		Camera2D scene = (Camera2D)UnityEngine.Object.FindObjectOfType(typeof(Camera2D));
		// Of several objects so named, those that `show` lists come first, each in the scene's order.
		string[] part = name.Split('#');
		int nth = part.Length > 1 ? int.Parse(part[1]) : 1;
		IEnumerable<GameObject> named = Engine.SceneObjects.Where(go => go.name == part[0] && go.activeInHierarchy).OrderByDescending(Shown).Skip(nth - 1);
		foreach (GameObject go in named) {
			why = "not on screen " + name + "\n";
			if (go.transform.lossyScale.x == 0f || go.transform.lossyScale.y == 0f) continue;
			foreach (Camera cam in cameras) {
				if ((cam.cullingMask & (1 << go.layer)) == 0) continue;
				Vector3 a = cam.WorldToScreenPoint(go.collider != null ? go.collider.bounds.min : go.transform.position);
				Vector3 b = cam.WorldToScreenPoint(go.collider != null ? go.collider.bounds.max : go.transform.position);
				// A location's own objects lie in a row wider than its scrolling camera reaches (the scene
				// file's layout is not here), and the notebook opens before that camera, laid out for the
				// UI camera's view, which the host keeps apart: both are pointed at where they are.
				if (scene != null && (go.layer != (int)Layers.GUI && go.layer != (int)Layers.HintGUI || go.transform.IsChildOf(scene.transform))) {
					point = new Vector3((a.x + b.x) / 2f, (a.y + b.y) / 2f, 0f);
					return null;
				}
				Vector2 min = new Vector2(Mathf.Max(0f, Mathf.Min(a.x, b.x)), Mathf.Max(0f, Mathf.Min(a.y, b.y)));
				Vector2 max = new Vector2(Mathf.Min(Screen.width, Mathf.Max(a.x, b.x)), Mathf.Min(Screen.height, Mathf.Max(a.y, b.y)));
				point = new Vector3((min.x + max.x) / 2f, (min.y + max.y) / 2f, 0f);
				if (min.x <= max.x && min.y <= max.y) return null;
			}
		}
		return why;
	}

	// The scene's name, then each active object with an enabled renderer or a visible text.
	public string Show() {
		StringBuilder sb = new StringBuilder();
		sb.Append("scene ").Append(Application.loadedLevelName).Append('\n');
		foreach (GameObject go in Engine.SceneObjects) {
			if (!go.activeInHierarchy) continue;
			// Scaled down to nothing, an object shows nothing.
			if (go.transform.lossyScale.x == 0f || go.transform.lossyScale.y == 0f) continue;
			if (!Shown(go)) continue;
			Renderer r = go.renderer;
			string text = VisibleText(go);
			sb.Append(go.name).Append(' ').Append(go.transform.position.ToString());
			if (r != null && r.enabled && r.material.mainTexture != null) sb.Append(" texture ").Append(r.material.mainTexture.name);
			if (text != null) sb.Append(" \"").Append(text.Replace("\n", "\\n")).Append('"');
			sb.Append('\n');
		}
		return sb.ToString();
	}

	static bool Shown(GameObject go) { return go.renderer != null && go.renderer.enabled || VisibleText(go) != null; }

	static string VisibleText(GameObject go) {
		GUIText gt = go.guiText;
		if (gt != null && gt.enabled && !string.IsNullOrEmpty(gt.text)) return gt.text;
		SpriteText st = go.GetComponent<SpriteText>();
		if (st != null && st.enabled && !string.IsNullOrEmpty(st.Text)) return st.Text;
		// The subtitle views draw their lines in OnGUI, when their OnGUI does (a hint even with subtitles off).
		SubtitleView sv = go.GetComponent<SubtitleView>();
		if (sv != null && sv.enabled && sv.IsVisible && (sv.ShowSubtitles || sv.CurrentSubtitle.AvatarId == SubtitleAvatarType.hint)) return Lines(sv, sv.CurrentSubtitle);
		TutorialView tv = go.GetComponent<TutorialView>();
		if (tv != null && tv.enabled && tv.IsVisible && GameConfig.ShowSubtitles) return Lines(tv, tv.CurrentSubtitle);
		return null;
	}

	// A view's line, and under it the line that is scrolling in (its field, as the view draws it).
	static string Lines(MonoBehaviour view, Subtitle current) {
		Subtitle second = (Subtitle)view.GetType().GetField("secondSubtitle", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
		return second == null ? current.Message : current.Message + "\n" + second.Message;
	}
}

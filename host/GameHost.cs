using System;
using System.Globalization;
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

	// Points at the first object, presses, moves to the second and releases there.
	string Drag(string from, string to) {
		Vector3 a, b;
		if (!ScreenPoint(from, out a)) return "no object " + from + "\n";
		if (!ScreenPoint(to, out b)) return "no object " + to + "\n";
		Input.SetMousePosition(a);
		Frame();
		Input.SetMouseButton(0, true, true);
		Frame();
		if (from != to) {
			Input.SetMousePosition(b);
			Frame();
		}
		Input.SetMouseButton(0, false, true);
		Frame();
		return "";
	}

	static bool ScreenPoint(string name, out Vector3 point) {
		point = Vector3.zero;
		GameObject go = GameObject.Find(name);
		// Of several objects so named, the one that the screen shows (not one scaled down to nothing).
		foreach (GameObject o in Engine.SceneObjects)
			if (o.name == name && o.activeInHierarchy && o.transform.lossyScale.x != 0f && o.transform.lossyScale.y != 0f) { go = o; break; }
		Camera cam = Camera.main;
		if (go == null || cam == null) return false;
		// An object of the UI is pointed at through the top camera that shows its layer (the UI camera).
		foreach (Camera c in UnityEngine.Object.FindObjectsOfType(typeof(Camera)))
			if (c.enabled && (c.cullingMask & (1 << go.layer)) != 0 && c.depth > cam.depth) cam = c;
		Vector3 world = go.collider != null ? go.collider.bounds.center : go.transform.position;
		point = cam.WorldToScreenPoint(world);
		point.z = 0f;
		return true;
	}

	// The scene's name, then each active object with an enabled renderer or a visible text.
	public string Show() {
		StringBuilder sb = new StringBuilder();
		sb.Append("scene ").Append(Application.loadedLevelName).Append('\n');
		foreach (GameObject go in Engine.SceneObjects) {
			if (!go.activeInHierarchy) continue;
			// Scaled down to nothing, an object shows nothing.
			if (go.transform.lossyScale.x == 0f || go.transform.lossyScale.y == 0f) continue;
			Renderer r = go.renderer;
			string text = VisibleText(go);
			if ((r == null || !r.enabled) && text == null) continue;
			sb.Append(go.name).Append(' ').Append(go.transform.position.ToString());
			if (r != null && r.enabled && r.material.mainTexture != null) sb.Append(" texture ").Append(r.material.mainTexture.name);
			if (text != null) sb.Append(" \"").Append(text.Replace("\n", "\\n")).Append('"');
			sb.Append('\n');
		}
		return sb.ToString();
	}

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

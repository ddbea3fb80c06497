// Stand-in for the Unity engine's player loop (the engine is not here): the scene's objects, the
// life cycle of their scripts (Awake, OnEnable, Start, FixedUpdate, Update, coroutines and invokes,
// LateUpdate, OnDisable, OnDestroy), Destroy at the end of a frame, and level loading through the
// host's scene builder.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		internal static readonly List<GameObject> Objects = new List<GameObject>();
		static readonly List<KeyValuePair<Object, float>> toDestroy = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		// The host's scene builder: builds the named scene's objects.
		public static Action<string> SceneBuilder;
		public static IEnumerable<GameObject> SceneObjects { get { return Objects.ToArray(); } }

		internal static void Register(GameObject go) { if (!Objects.Contains(go)) Objects.Add(go); }
		public static void Unregister(GameObject go) { Objects.Remove(go); }
		// An object outside the scene (a prefab): its scripts wake only in the copies made of it.
		public static GameObject MakeAsset(string name) {
			GameObject go = new GameObject(name);
			go.isAsset = true;
			Objects.Remove(go);
			return go;
		}

		// Starts the named scene: ends the current one and builds the new one at once.
		public static void LoadScene(string name) {
			Application.isLoadingLevel = true;
			foreach (GameObject go in Objects.ToArray())
				if (!go.keepOnLoad && !go.transform.root.gameObject.keepOnLoad) DestroyNow(go);
			Application.loadedLevelName = name;
			if (SceneBuilder != null) SceneBuilder(name);
			Application.isLoadingLevel = false;
			foreach (GameObject go in Objects.ToArray()) Call(go, "OnLevelWasLoaded", null);
		}

		// Clears everything (the start of a new run in the same process).
		public static void Reset() {
			foreach (GameObject go in Objects.ToArray()) DestroyNow(go);
			Objects.Clear();
			toDestroy.Clear();
			Time.time = 0f; Time.realtimeSinceStartup = 0f; Time.frameCount = 0; Time.timeScale = 1f;
			Application.quitRequested = false;
			Application.pendingLevel = null;
			Application.isLoadingLevel = false;
		}

		// One frame of dt seconds of real time.
		public static void Frame(float dt) {
			Time.frameCount++;
			Time.unscaledDeltaTime = dt;
			Time.realtimeSinceStartup += dt;
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			List<Behaviour> live = new List<Behaviour>();
			foreach (GameObject go in Objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						if (c is Behaviour) live.Add((Behaviour)c);
			foreach (Behaviour b in live)
				if (Runs(b) && !b.started) { b.started = true; object r = Invoke(b, "Start", null); StartRoutine(b, r); }
			foreach (Behaviour b in live) if (Runs(b)) Call(b, "FixedUpdate");
			Physics.Step(Time.deltaTime);
			foreach (Behaviour b in live) if (Runs(b) && b.started) Call(b, "Update");
			foreach (Behaviour b in live)
				if (b is MonoBehaviour && !b.destroyed && b.gameObject.activeInHierarchy) ((MonoBehaviour)b).RunTimers();
			foreach (Behaviour b in live) if (Runs(b) && b.started) Call(b, "LateUpdate");
			Input.EndFrame();
			foreach (KeyValuePair<Object, float> d in toDestroy.ToArray())
				if (d.Value <= Time.time) { toDestroy.Remove(d); DestroyNow(d.Key); }
			if (Application.pendingLevel != null) {
				string level = Application.pendingLevel;
				Application.pendingLevel = null;
				LoadScene(level);
			}
		}

		static bool Runs(Behaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }
		static void StartRoutine(Behaviour b, object r) {
			if (r is System.Collections.IEnumerator && b is MonoBehaviour) ((MonoBehaviour)b).StartCoroutine((System.Collections.IEnumerator)r);
		}

		internal static void Activate(Behaviour b) {
			if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
			if (b.enabled && !b.destroyed) Call(b, "OnEnable");
		}

		internal static void DestroyLater(Object o, float t) { toDestroy.Add(new KeyValuePair<Object, float>(o, Time.time + t)); }
		internal static void DestroyNow(Object o) {
			if (o.destroyed) return;
			GameObject go = o as GameObject;
			if (go != null) {
				foreach (Transform child in go.transform) DestroyNow(child.gameObject);
				foreach (Component c in go.components.ToArray()) if (!(c is Transform)) DestroyNow(c);
				go.transform.destroyed = true;
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
				Objects.Remove(go);
				go.destroyed = true;
				return;
			}
			Component comp = o as Component;
			if (comp is Transform && !comp.gameObject.destroyed) { DestroyNow(comp.gameObject); return; }
			if (comp is Behaviour) {
				Behaviour b = (Behaviour)comp;
				if (b.enabled && b.awoken && b.gameObject.activeInHierarchy) Call(b, "OnDisable");
				if (b.awoken) Call(b, "OnDestroy");
				if (b is MonoBehaviour) { ((MonoBehaviour)b).StopAllCoroutines(); ((MonoBehaviour)b).CancelInvoke(); }
			}
			o.destroyed = true;
			if (comp != null && !(comp is Transform)) comp.gameObject.components.Remove(comp);
		}

		// Calls a method of the object by name, as the engine does: public or not, with no argument or
		// the one given. Returns whether the object has such a method.
		internal static bool Call(Object target, string name, object arg = null) {
			if (Find(target.GetType(), name, arg) == null) return false;
			Invoke(target, name, arg);
			return true;
		}
		internal static object Invoke(Object target, string name, object arg) {
			MethodInfo m = Find(target.GetType(), name, arg);
			if (m == null) return null;
			try {
				return m.Invoke(target, m.GetParameters().Length == 0 ? null : new object[] { arg });
			} catch (TargetInvocationException e) {
				// As the engine does, a script's exception is logged and the frame goes on.
				Application.Report(e.InnerException, LogType.Exception);
				return null;
			}
		}
		static MethodInfo Find(Type type, string name, object arg) {
			string key = type.FullName + "." + name;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && t.Assembly != typeof(Engine).Assembly && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(Any))
					if (m.Name == name && m.GetParameters().Length <= 1) { found = m; break; }
			if (found == null && type.Assembly == typeof(Engine).Assembly)
				for (Type t = type; t != null && found == null; t = t.BaseType)
					found = t.GetMethod(name, Any, null, Type.EmptyTypes, null);
			methods[key] = found;
			return found;
		}

		internal static Type FindType(string name) {
			Type found;
			if (types.TryGetValue(name, out found)) return found;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) {
				found = a.GetType(name);
				if (found != null) break;
			}
			types[name] = found;
			return found;
		}
	}
}

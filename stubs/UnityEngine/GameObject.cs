// Stand-in for the Unity engine's GameObject (the engine is not here): a named object in the scene
// with its components, layer, tag and active flag (kept per object, as the engine of the game's era
// did: SetActiveRecursively sets the children too).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public sealed class GameObject : Object {
		internal List<Component> components = new List<Component>();
		internal bool keepOnLoad;
		internal bool isAsset;
		bool activeFlag = true;
		public int layer;
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") {}
		public GameObject(string name) {
			this.name = name;
			AddComponent(typeof(Transform));
			Engine.Register(this);
		}
		public GameObject(string name, params Type[] types) : this(name) {
			foreach (Type t in types) AddComponent(t);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeFlag; } }
		/// <summary>
		/// Only this object's own flag counts here; Unity's activeInHierarchy is also false while
		/// any parent is inactive.
		/// </summary>
		public bool activeInHierarchy { get { return activeFlag && !destroyed && !isAsset; } }
		public bool active { get { return activeFlag; } set { SetActive(value); } }

		public void SetActive(bool value) {
			if (activeFlag == value) return;
			activeFlag = value;
			foreach (Component c in components.ToArray()) {
				Behaviour b = c as Behaviour;
				if (b == null) continue;
				if (value) Engine.Activate(b);
				else if (b.enabled) { if (b is MonoBehaviour) ((MonoBehaviour)b).StopAllCoroutines(); Engine.Call(b, "OnDisable"); }
			}
		}
		public void SetActiveRecursively(bool value) {
			SetActive(value);
			foreach (Transform child in transform) child.gameObject.SetActiveRecursively(value);
		}
		public bool CompareTag(string t) { return tag == t; }

		public Component AddComponent(Type type) {
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			if (c is Behaviour && activeInHierarchy) Engine.Activate((Behaviour)c);
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(string className) { return AddComponent(Engine.FindType(className)); }

		public Component GetComponent(Type type) {
			foreach (Component c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(string className) {
			Type t = Engine.FindType(className);
			return t == null ? null : GetComponent(t);
		}
		public Component[] GetComponents(Type type) {
			return components.FindAll(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray();
		}
		public T[] GetComponents<T>() where T : Component { return Array.ConvertAll(GetComponents(typeof(T)), c => (T)c); }
		/// <summary>
		/// Children are searched whether they are active or not, while Unity's
		/// GetComponentInChildren skips inactive objects.
		/// </summary>
		public Component GetComponentInChildren(Type type) {
			Component c = GetComponent(type);
			if (c != null) return c;
			foreach (Transform child in transform) {
				c = child.gameObject.GetComponentInChildren(type);
				if (c != null) return c;
			}
			return null;
		}
		public T GetComponentInChildren<T>() where T : Component { return (T)GetComponentInChildren(typeof(T)); }
		/// <summary>
		/// Inactive children are included, while Unity's GetComponentsInChildren leaves them out
		/// unless asked to include them.
		/// </summary>
		public Component[] GetComponentsInChildren(Type type) {
			List<Component> found = new List<Component>(GetComponents(type));
			foreach (Transform child in transform) found.AddRange(child.gameObject.GetComponentsInChildren(type));
			return found.ToArray();
		}
		public T[] GetComponentsInChildren<T>() where T : Component { return Array.ConvertAll(GetComponentsInChildren(typeof(T)), c => (T)c); }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) {
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && !c.destroyed) received |= Engine.Call(c, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
		/// <summary>
		/// options is only handed down, and each object is sent DontRequireReceiver, so no
		/// missing-receiver error is logged here, whereas Unity logs one under RequireReceiver.
		/// </summary>
		public void BroadcastMessage(string methodName, object value, SendMessageOptions options) {
			SendMessage(methodName, value, SendMessageOptions.DontRequireReceiver);
			foreach (Transform child in transform) child.gameObject.BroadcastMessage(methodName, value, options);
		}

		public static GameObject Find(string name) {
			if (name == null) return null;
			if (name.Contains("/")) {
				string[] parts = name.TrimStart('/').Split('/');
				foreach (GameObject root in Engine.Objects) {
					if (root.destroyed || !root.activeSelf || root.transform.parent != null || root.name != parts[0]) continue;
					Transform t = root.transform;
					for (int i = 1; i < parts.Length && t != null; i++) t = t.Find(parts[i]);
					if (t != null && t.gameObject.activeSelf) return t.gameObject;
				}
				return null;
			}
			foreach (GameObject go in Engine.Objects)
				if (!go.destroyed && go.activeSelf && go.name == name) return go;
			return null;
		}
		/// <summary>
		/// A tag that is not defined just gives null here, in this method and in
		/// FindGameObjectsWithTag, while Unity throws for it.
		/// </summary>
		public static GameObject FindWithTag(string tag) {
			foreach (GameObject go in Engine.Objects)
				if (!go.destroyed && go.activeSelf && go.tag == tag) return go;
			return null;
		}
		public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Engine.Objects.FindAll(go => !go.destroyed && go.activeSelf && go.tag == tag).ToArray();
		}

		internal int IndexOf(Component c) { return components.IndexOf(c); }
		internal Component ComponentAt(int i) { return components[i]; }

		// Instantiate: copies this object, its components and its children; references between them are
		// pointed at the copies, as the engine does.
		internal GameObject Clone() {
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CloneTree(map, null);
			foreach (Object o in map.Values) {
				if (!(o is Component)) continue;
				for (Type t = o.GetType(); t != null && t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						if (t.Namespace == "UnityEngine" && f.Name == "go") continue;
						object v = f.GetValue(o);
						object mapped = Remap(v, map, 0);
						if (!ReferenceEquals(v, mapped)) f.SetValue(o, mapped);
					}
			}
			copy.name = name + "(Clone)";
			copy.Start(map);
			return copy;
		}
		// A copy's reference into the copied tree becomes the copy's own; an array or a [Serializable]
		// object of the game's that holds such references is copied too, as the engine copies what it saves.
		static object Remap(object v, Dictionary<Object, Object> map, int depth) {
			if (v == null || depth > 7) return v;
			Object mapped;
			if (v is Object) return map.TryGetValue((Object)v, out mapped) ? mapped : v;
			Type t = v.GetType();
			object copy = null;
			if (v is Array) {
				Array a = (Array)v;
				if (a.Rank != 1 || t.GetElementType().IsValueType) return v;
				for (int i = 0; i < a.Length; i++) {
					object e = a.GetValue(i), r = Remap(e, map, depth + 1);
					if (ReferenceEquals(e, r)) continue;
					if (copy == null) copy = a.Clone();
					((Array)copy).SetValue(r, i);
				}
				return copy ?? v;
			}
			// Lists and other System types are left shared and not remapped here, while Unity's
			// Instantiate copies serialized lists.
			if (!t.IsClass || !t.IsSerializable || v is Delegate || v is string || (t.Namespace ?? "").StartsWith("System")) return v;
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
				if (f.FieldType.IsValueType) continue;
				object e = f.GetValue(v), r = Remap(e, map, depth + 1);
				if (ReferenceEquals(e, r)) continue;
				if (copy == null) copy = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(v, null);
				f.SetValue(copy, r);
			}
			// A [Serializable] object with no reference into the copied tree stays shared by the
			// original and the copy, while Unity's Instantiate gives the copy its own.
			return copy ?? v;
		}
		GameObject CloneTree(Dictionary<Object, Object> map, Transform parent) {
			GameObject copy = (GameObject)CloneShallow();
			copy.isAsset = false;
			copy.keepOnLoad = false;
			copy.components = new List<Component>();
			map[this] = copy;
			foreach (Component c in components) {
				Component cc = (Component)c.CloneShallow();
				cc.go = copy;
				cc.ResetForCopy();
				copy.components.Add(cc);
				map[c] = cc;
			}
			copy.transform.ResetTree(parent);
			foreach (Transform child in transform) child.gameObject.CloneTree(map, copy.transform);
			return copy;
		}
		void Start(Dictionary<Object, Object> map) {
			foreach (Object o in map.Values) {
				GameObject go = o as GameObject;
				if (go == null) continue;
				Engine.Register(go);
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						if (c is Behaviour) Engine.Activate((Behaviour)c);
			}
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
}

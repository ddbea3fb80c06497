// Stand-in for the Unity engine's Object (the engine is not here): names, life and death of objects,
// Instantiate (a copy of a whole object tree), Find*/Destroy, DontDestroyOnLoad, and the engine's
// "destroyed equals null" comparison.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		static int nextId;
		int id = ++nextId;
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public int GetInstanceID() { return id; }
		/// <summary>
		/// This stub prints the short type name, as in "Door (GameObject)", unlike Unity, which
		/// prints the full one, as in "Door (UnityEngine.GameObject)".
		/// </summary>
		public override string ToString() { return name + " (" + GetType().Name + ")"; }
		public override int GetHashCode() { return id; }
		public override bool Equals(object other) { return ReferenceEquals(this, other) || (other == null && destroyed); }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public static bool operator ==(Object a, Object b) {
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static void Destroy(Object o) { Destroy(o, 0f); }
		public static void Destroy(Object o, float t) {
			if (IsNull(o)) return;
			Engine.DestroyLater(o, t);
		}
		public static void DestroyImmediate(Object o) { if (!IsNull(o)) Engine.DestroyNow(o); }
		public static void DontDestroyOnLoad(Object o) {
			GameObject go = o as GameObject ?? (o is Component ? ((Component)o).gameObject : null);
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}

		public static Object Instantiate(Object original) {
			if (original is GameObject) return ((GameObject)original).Clone();
			if (original is Component) {
				Component c = (Component)original;
				GameObject copy = c.gameObject.Clone();
				return copy.ComponentAt(c.gameObject.IndexOf(c));
			}
			return original.CloneShallow();
		}
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			Object o = Instantiate(original);
			Transform t = o is GameObject ? ((GameObject)o).transform : ((Component)o).transform;
			t.position = position;
			t.rotation = rotation;
			return o;
		}
		public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

		public static Object FindObjectOfType(Type type) {
			Object[] all = FindObjectsOfType(type);
			return all.Length > 0 ? all[0] : null;
		}
		public static Object[] FindObjectsOfType(Type type) {
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.Objects) {
				// This stub tests only activeSelf, so an object under an inactive parent is still
				// found, unlike Unity, which leaves out objects that are not active in the
				// hierarchy.
				if (go.destroyed || !go.activeSelf) continue;
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (Component c in go.components)
					if (!c.destroyed && type.IsInstanceOfType(c)) found.Add(c);
			}
			return found.ToArray();
		}
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

		internal Object CloneShallow() {
			Object copy = (Object)MemberwiseClone();
			copy.id = ++nextId;
			return copy;
		}
	}
}

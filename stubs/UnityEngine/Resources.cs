// Stand-in for the Unity engine's Resources (the engine is not here): the game's art and prefabs are
// not here, so Load gives a blank asset of the asked type named after the path (a prefab is a blank
// object with a renderer, outside the scene until instantiated).
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Resources {
		public static Object Load(string path) { return Load(path, typeof(GameObject)); }
		// Assets that the host supplies in place of missing files, by path (a prefab with its scripts, a
		// clip of a given length); Load gives these before blank ones.
		public static readonly Dictionary<string, Object> Supplied = new Dictionary<string, Object>();

		// The host's maker of the prefabs whose scripts the scene files would have given (null: blank);
		// it makes them with Engine.MakeAsset.
		public static Func<string, GameObject> PrefabMaker;

		public static Object Load(string path, Type type) {
			Object asset;
			if (Supplied.TryGetValue(path, out asset) && type.IsInstanceOfType(asset)) return asset;
			if (type == typeof(GameObject) || type == typeof(Object)) {
				GameObject made = PrefabMaker == null ? null : PrefabMaker(path);
				if (made != null) return made;
				GameObject prefab = Engine.MakeAsset(path.Substring(path.LastIndexOf('/') + 1));
				prefab.AddComponent<MeshRenderer>();
				return prefab;
			}
			asset = (Object)Activator.CreateInstance(type == typeof(Texture) ? typeof(Texture2D) : type, true);
			asset.name = path.Substring(path.LastIndexOf('/') + 1);
			return asset;
		}
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
		public static void UnloadUnusedAssets() {}
	}
}

using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

// Builds a scene by name as the engine would have loaded it from its scene file (not here): blank
// placeholder objects, the scene's own scripts, and the values that the scene file gave their public
// fields. Objects are made inactive, filled, then woken together, as the engine does.
public static class SceneBuilder {
	static readonly Assembly game = typeof(AdventureManager).Assembly;
	static List<GameObject> made;

	public static void Build(string scene) {
		made = new List<GameObject>();
		GameObject cam = Make("Main Camera", typeof(Camera));
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0f, 0f, -10f);
		cam.camera.orthographicSize = 6f;
		switch (scene) {
		case "Cubes":
			GameObject cube = new GameObject("Cube", typeof(MeshRenderer), typeof(BoxCollider));
			Engine.Unregister(cube);
			Make("CubeSpawner", typeof(CubeSpawner)).GetComponent<CubeSpawner>().cubePrefab = cube;
			break;
		default:
			Type script = game.GetType(scene) ?? game.GetType(scene + "Script");
			if (script != null && typeof(MonoBehaviour).IsAssignableFrom(script)) Make(scene, script);
			break;
		}
		foreach (GameObject go in made.ToArray())
			foreach (Component c in go.GetComponents(typeof(MonoBehaviour))) Fill(c);
		foreach (GameObject go in made) go.SetActive(true);
	}

	static GameObject Make(string name, params Type[] components) {
		GameObject go = new GameObject(name);
		go.SetActive(false);
		foreach (Type t in components) go.AddComponent(t);
		made.Add(go);
		return go;
	}

	// A public field that the scene would have set: an empty array, a new [Serializable] object, the
	// scene's one instance of a component type, or a blank object named after the field.
	static void Fill(object target) {
		foreach (FieldInfo f in target.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
			if (f.GetValue(target) != null || f.IsInitOnly) continue;
			Type t = f.FieldType;
			if (t.IsArray) f.SetValue(target, Array.CreateInstance(t.GetElementType(), 0));
			else if (t == typeof(GameObject)) f.SetValue(target, Make(f.Name));
			else if (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract) f.SetValue(target, Instance(t, f.Name));
			else if (t.IsClass && t.IsSerializable && t.GetConstructor(Type.EmptyTypes) != null && !typeof(UnityEngine.Object).IsAssignableFrom(t)) f.SetValue(target, Activator.CreateInstance(t));
		}
	}

	static Component Instance(Type t, string name) {
		foreach (GameObject go in made) {
			Component c = go.GetComponent(t);
			if (c != null) return c;
		}
		return Make(name, t).GetComponent(t);
	}
}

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
	static int buttons;

	// Scene name: its script, and for a location its id table (the *Consts class).
	static readonly Dictionary<string, string[]> scenes = new Dictionary<string, string[]> {
		{ "loadingScene", new[] { "LoadingSceneScript" } },
		{ GameConfig.PustakScene, new[] { "PustakSceneScript" } },
		{ GameConfig.MainMenuScene, new[] { "IPadMenuScript" } },
		{ "PiwnicaKretesa1", new[] { "PiwnicaKretesa1", "Piwnica1Consts" } },
		{ "PiwnicaKretesa2", new[] { "PiwnicaKretesa2", "Piwnica2Consts" } },
		{ "Wiezienie", new[] { "WiezienieScript", "WiezienieConsts" } },
		{ "Wysypisko", new[] { "WysypiskoScript", "WysypiskoConsts" } },
		{ "PrzedSiedzibaBurmistrza", new[] { "PrzedSiedzibaBurmistrzaScript", "PSBConsts" } },
		{ "PrzedSiedzibaBurmistrzaOutro", new[] { "PrzedSiedzibaBurmistrzaScript", "PSBConsts" } },
		{ "Rynek", new[] { "RynekScript", "RynekConsts" } },
		{ "Farma", new[] { "BaseAdventureScene", "FarmaConsts" } },
		{ "SiedzibaBurmistrza", new[] { "SiedzibaWnetrzeScript", "SiedzibaConsts" } },
		{ "RuchOporu", new[] { "RuchOporuScript", "RuchOporuConsts" } },
		{ "Zsyp", new[] { "ZsypScript", "ZsypConsts" } },
		{ "Wioska", new[] { "WioskaScript", "WioskaConsts" } },
		{ "GrotaWeza", new[] { "GrotaWezaScript", "GrotaWezaConsts" } },
		{ "GrotaWezaOutro", new[] { "GrotaWezaScript", "GrotaWezaConsts" } },
		{ "WnetrzeWeza", new[] { "WnetrzeWezaScript", "WWConsts" } },
		{ "Sklepienie", new[] { "SklepienieScript", "SklepienieConsts" } },
		{ "SklepienieOutro", new[] { "SklepienieScript", "SklepienieConsts" } },
		{ "DnoJeziora", new[] { "DnoJezioraScript", "DnoJezioraConsts" } },
		{ "GniazdoSzczurow", new[] { "GniazdoSzczurow", "GniazdoSzczurowConsts" } },
		{ "Lupa", new[] { "MagnifierScript", "LupaConsts" } },
		{ "Sortownia", new[] { "SortowniaScript", "SortowniaConsts" } },
	};

	public static void Build(string scene) {
		made = new List<GameObject>();
		buttons = 0;
		Resources.PrefabMaker = Prefab;
		GameObject cam = Make("Main Camera", typeof(Camera));
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0f, 0f, -10f);
		cam.camera.orthographicSize = 6f;
		string[] entry;
		if (scene == "Cubes") {
			GameObject cube = Engine.MakeAsset("Cube");
			cube.AddComponent<MeshRenderer>();
			cube.AddComponent<BoxCollider>();
			Make("CubeSpawner", typeof(CubeSpawner)).GetComponent<CubeSpawner>().cubePrefab = cube;
		} else if (scenes.TryGetValue(scene, out entry)) {
			Type script = game.GetType(entry[0]);
			if (entry.Length > 1) BuildLocation(scene, script, game.GetType(entry[1]), cam);
			else Make(scene, script);
		} else {
			Type script = game.GetType(scene) ?? game.GetType(scene + "Script");
			if (script != null && typeof(MonoBehaviour).IsAssignableFrom(script)) Make(scene, script);
		}
		for (int i = 0; i < made.Count; i++)
			foreach (Component c in made[i].GetComponents(typeof(MonoBehaviour))) Fill(c);
		SoundData.Attach(Find<SoundSystem>(), Find<SubtitlesManager>());
		foreach (GameObject go in made.ToArray()) go.SetActive(true);
	}

	// A location: its script with the location and its tables' objects, one blank object for each
	// entry, named after the entry and laid out so that their colliders do not overlap; a walk surface
	// for each path, below them; the camera that follows the hero.
	static void BuildLocation(string scene, Type script, Type consts, GameObject cam) {
		cam.AddComponent<Camera2D>();
		cam.AddComponent<AudioSource>();
		Make("swiat2D");
		Make("swiat3D");
		Make("SoundSystem", typeof(SoundSystem), typeof(SubtitlesManager));
		BaseAdventureScene location = (BaseAdventureScene)Make(scene, script).GetComponent(script);
		location.SceneLocation = (Location)Enum.Parse(typeof(Location), scene);
		if (location.SceneLocation == Location.PiwnicaKretesa1) location.CurrentEpisode = Episode.Episode1;
		int slot = 0;
		Make("CursorUI", typeof(CursorUI));
		location.SceneObjects = Table<GameObject>(consts, "Objects", ref slot, go => go.name.EndsWith("Object") ? Character(go) : go);
		location.Colliders = Table<ObserverCollider>(consts, "Colliders", ref slot, go => Clickable(go));
		location.Animations = Table<Animation2D>(consts, "Animations", ref slot, go => Get<Animation2D>(go));
		location.Nodes = Table<Node>(consts, "Nodes", ref slot, go => Get<Node>(go));
		int paths = Math.Max(1, Names(consts, "Paths").Count + Names(consts, "Path").Count);
		location.Walkers = new NodeWalker[paths];
		for (int i = 0; i < paths; i++) {
			GameObject surface = Make("WalkSurface" + i, typeof(BoxCollider), typeof(ObserverCollider));
			surface.layer = (int)Layers.WalkSurface;
			surface.transform.position = new Vector3(i * 40f, -4f, 5f);
			surface.collider.size = new Vector3(40f, 4f, 1f);
			NodeWalker walker = Make("Walker" + i, typeof(NodeWalker)).GetComponent<NodeWalker>();
			walker.transform.parent = surface.transform;
			walker.PathObject = surface.GetComponent<ObserverCollider>();
			walker.WallObject = surface;
			walker.Nodes = new Node[0];
			location.Walkers[i] = walker;
		}
	}

	// The entries of one of the location's tables, by number: an object named after each entry.
	static T[] Table<T>(Type consts, string table, ref int slot, Func<GameObject, T> part) where T : class {
		Dictionary<int, string> names = Names(consts, table);
		int size = 0;
		foreach (int i in names.Keys) size = Math.Max(size, i + 1);
		T[] result = new T[size];
		foreach (KeyValuePair<int, string> kv in names) {
			GameObject go = GameObject.Find(kv.Value);
			if (go == null || !made.Contains(go)) {
				go = Make(kv.Value);
				go.transform.position = new Vector3(-30f + (slot % 30) * 2f, (slot / 30) * 2f, 0f);
				slot++;
			}
			result[kv.Key] = part(go);
		}
		return result;
	}

	static Dictionary<int, string> Names(Type consts, string table) {
		Dictionary<int, string> names = new Dictionary<int, string>();
		Type t = consts.GetNestedType(table);
		if (t == null) return names;
		foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Static))
			if (f.FieldType == typeof(int) && !names.ContainsKey((int)f.GetValue(null))) names[(int)f.GetValue(null)] = f.Name;
		return names;
	}

	// A character's object ("KretesObject"): clickable, with its walking and its model (child 0).
	static GameObject Character(GameObject go) {
		Clickable(go);
		Get<PathSearcher>(go);
		GameObject model = Make(go.name.Substring(0, go.name.Length - "Object".Length), typeof(MeshRenderer), typeof(Animation));
		model.transform.parent = go.transform;
		model.transform.localPosition = Vector3.zero;
		if (go.name == "KretesObject" || go.name == "ReksioObject") go.transform.position = new Vector3(-15f, -4f, 0f);
		return go;
	}

	static ObserverCollider Clickable(GameObject go) {
		if (go.collider == null) go.AddComponent<BoxCollider>();
		return Get<ObserverCollider>(go);
	}
	static T Get<T>(GameObject go) where T : Component { return go.GetComponent<T>() ?? go.AddComponent<T>(); }
	static T Find<T>() where T : Component {
		foreach (GameObject go in made) if (go.GetComponent<T>() != null) return go.GetComponent<T>();
		return null;
	}

	static GameObject Make(string name, params Type[] components) {
		GameObject go = new GameObject(name);
		go.SetActive(false);
		foreach (Type t in components) go.AddComponent(t);
		made.Add(go);
		return go;
	}

	// The prefabs that the game loads by path and whose scripts a scene file would have set up.
	static GameObject Prefab(string path) {
		string name = path.Substring(path.LastIndexOf('/') + 1);
		GameObject go = Engine.MakeAsset(name);
		if (path.StartsWith("Prefabs/PC/")) {
			go.AddComponent<BoxCollider>();
			go.AddComponent<ObserverCollider>();
			go.AddComponent<PathSearcher>();
			GameObject model = Engine.MakeAsset("model");
			model.AddComponent<Animation>();
			model.AddComponent<MeshRenderer>();
			model.transform.parent = go.transform;
		} else if (path.StartsWith("Prefabs/Hint")) {
			go.AddComponent<MeshRenderer>();
			go.AddComponent<Animation2D>();
		} else return null;
		return go;
	}

	// A prefab of the UI (an inventory button, its backing): a blank button with its 2D animation.
	static GameObject UIPrefab(string name) {
		GameObject go = Engine.MakeAsset(name);
		go.layer = (int)Layers.GUI;
		go.AddComponent<MeshRenderer>();
		go.AddComponent<BoxCollider>();
		go.AddComponent<ObserverCollider>();
		go.AddComponent<Animation2D>();
		return go;
	}

	// A public field that the scene would have set: an empty array (a list of materials holds one
	// blank material), a new [Serializable] object, the scene's one instance of one of the game's
	// component types, one camera for the UI, a blank prefab, or a blank object named after the field.
	static void Fill(object target) {
		foreach (FieldInfo f in target.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
			if (f.GetValue(target) != null || f.IsInitOnly || f.IsNotSerialized) continue;
			Type t = f.FieldType;
			if (t == typeof(AdventureManager)) continue;
			if (t == typeof(Material[])) f.SetValue(target, new Material[] { new Material() });
			else if (t.IsArray) f.SetValue(target, Array.CreateInstance(t.GetElementType(), 0));
			else if (t == typeof(GameObject) && (f.Name.Contains("Prefab") || f.Name.Contains("Prefeab"))) f.SetValue(target, UIPrefab(f.Name));
			else if (t == typeof(GameObject)) f.SetValue(target, Make(f.Name));
			else if (t == typeof(Transform)) f.SetValue(target, Make(f.Name).transform);
			else if (t == typeof(Camera)) f.SetValue(target, UICamera());
			else if (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract) f.SetValue(target, Instance(t, f.Name));
			else if (t.IsClass && t.IsSerializable && t.GetConstructor(Type.EmptyTypes) != null && !typeof(UnityEngine.Object).IsAssignableFrom(t)) f.SetValue(target, Activator.CreateInstance(t));
		}
	}

	static Camera UICamera() {
		foreach (GameObject go in made) if (go.name == "UICam") return go.camera;
		Camera cam = Make("UICam", typeof(Camera)).camera;
		cam.cullingMask = 1 << (int)Layers.GUI;
		cam.depth = 1f;
		cam.transform.position = new Vector3(0f, 100f, -10f);
		return cam;
	}

	static Component Instance(Type t, string name) {
		bool shared = t.Assembly == game && t != typeof(Animation2D) && t != typeof(ObserverCollider) && t != typeof(Node) && t != typeof(NodeWalker);
		if (shared)
			foreach (GameObject go in made) {
				Component c = go.GetComponent(t);
				if (c != null) return c;
			}
		GameObject obj = Make(name, t);
		if (t == typeof(ObserverCollider)) {
			// A button of the game's UI, seen by the UI camera.
			obj.AddComponent<BoxCollider>();
			obj.AddComponent<MeshRenderer>();
			obj.layer = (int)Layers.GUI;
			obj.transform.position = new Vector3(-7f + (buttons % 10) * 1.5f, 95f + (buttons / 10) * 1.5f, 0f);
			buttons++;
		}
		if (t == typeof(QuickSaveUI)) obj.AddComponent<MeshRenderer>();
		if (t == typeof(Animation2D)) {
			obj.AddComponent<MeshRenderer>();
			obj.AddComponent<Animation>();
		}
		return obj.GetComponent(t);
	}
}

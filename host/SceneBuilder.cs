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
		SupplyMessages();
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
		} else if (scene == GameConfig.MainMenuScene) {
			BuildMenu(scene, cam);
		} else if (scene == GameConfig.OfertaScene) {
			// The slideshow's pages (the scene file's, not here): three blank pages.
			OfertaScript oferta = Make(scene, typeof(OfertaScript)).GetComponent<OfertaScript>();
			oferta.sites = new GameObject[3];
			for (int i = 0; i < oferta.sites.Length; i++) oferta.sites[i] = Make("Site" + i, typeof(MeshRenderer));
		} else if (Enum.IsDefined(typeof(Movies), scene.Replace("_EN", ""))) {
			BuildMovie(scene);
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

	// The game's messages (Resources "Messages/" + language; the asset's file is not here): one line
	// for each number that the game reads (up to 87), naming it: "[message N]"; the login and
	// password prompts (77, 79) are "...", which the menu's popups take for an unfilled field.
	static void SupplyMessages() {
		foreach (string language in new[] { "Polish", "English" }) {
			if (Resources.Supplied.ContainsKey("Messages/" + language)) continue;
			MessagesAsset asset = new MessagesAsset();
			asset.Messages = new string[88];
			for (int i = 0; i < asset.Messages.Length; i++) asset.Messages[i] = i == 77 || i == 79 ? "..." : "[message " + i + "]";
			Resources.Supplied["Messages/" + language] = asset;
		}
	}

	// The main menu: its boards (the camera moves between their backgrounds), each board's buttons
	// numbered and named by the script's enums (each with a highlight as child 0), the six save
	// slots, the popups, the texts it sets (up to 7), and the cursor, touch and sound objects.
	static void BuildMenu(string scene, GameObject cam) {
		Make("CursorUI", typeof(CursorUI));
		Make("DragObserver", typeof(DragObserver));
		Make("SoundSystem", typeof(SoundSystem), typeof(SubtitlesManager));
		IPadMenuScript menu = Make(scene, typeof(IPadMenuScript)).GetComponent<IPadMenuScript>();
		menu.menuCamera = cam.camera;
		Vector3[] boards = { Vector3.zero, new Vector3(30f, 0f, 0f), new Vector3(0f, -30f, 0f), new Vector3(0f, 30f, 0f), new Vector3(30f, -3f, 0f) };
		menu.menuBackgrounds = new Transform[boards.Length];
		for (int i = 0; i < boards.Length; i++) {
			menu.menuBackgrounds[i] = Make("Board" + (IPadMenuScript.Boards)i).transform;
			menu.menuBackgrounds[i].position = boards[i];
		}
		menu.mainButtons = Buttons(typeof(IPadMenuScript.MainButtons), boards[0]);
		menu.continueButtons = Buttons(typeof(IPadMenuScript.ContinueButtons), boards[1]);
		menu.optionsButtons = Buttons(typeof(IPadMenuScript.OptionsButtons), boards[2]);
		menu.creditsButtons = Buttons(typeof(IPadMenuScript.CreditsButtons), boards[3]);
		menu.websaveButtons = Buttons(typeof(IPadMenuScript.WebsaveButtons), boards[4]);
		menu.loadGameType = new[] { Make("Localsave"), Make("Websave") };
		menu.slots = new StorageSlot[6];
		for (int i = 0; i < menu.slots.Length; i++) Fill(menu.slots[i] = new StorageSlot());
		Fill(menu.slotWebsave = new StorageSlot());
		UICamera();
		Fill(menu.passwordPopup = new PasswordPopup());
		Fill(menu.forgotPopup = new ForgotPopup());
		Fill(menu.infoPopup = new InfoPopup());
		menu.SpriteTextElements = new SpriteText[8];
		for (int i = 0; i < menu.SpriteTextElements.Length; i++) menu.SpriteTextElements[i] = Make("SpriteText" + i, typeof(SpriteText)).GetComponent<SpriteText>();
	}

	// A board's buttons in a row, one for each name of the enum, named board and button ("MainNewGame").
	static ObserverCollider[] Buttons(Type names, Vector3 board) {
		string prefix = names.Name.Replace("Buttons", "");
		string[] entries = Enum.GetNames(names);
		ObserverCollider[] result = new ObserverCollider[entries.Length];
		for (int i = 0; i < entries.Length; i++) {
			GameObject button = Make(prefix + entries[i], typeof(BoxCollider), typeof(ObserverCollider), typeof(MeshRenderer));
			button.transform.position = board + new Vector3(-7f + i * 1.5f, 0f, 0f);
			button.renderer.enabled = false;
			GameObject highlight = Make(prefix + entries[i] + "Highlight", typeof(MeshRenderer));
			highlight.transform.parent = button.transform;
			highlight.transform.localPosition = Vector3.zero;
			highlight.renderer.enabled = false;
			result[i] = button.GetComponent<ObserverCollider>();
		}
		return result;
	}

	// A movie scene (named after Movies, "_EN" for English): the movie on a full-screen object with
	// its script, the soundtrack that sets its length, and the skip prompt, hidden until a press.
	public const float MovieLength = 10f;
	static void BuildMovie(string scene) {
		PlayMovieScene movie = Make(scene, typeof(MeshRenderer), typeof(PlayMovieScene)).GetComponent<PlayMovieScene>();
		movie.movieTex = Resources.Load<MovieTexture>(scene);
		movie.audioSource = Make("Soundtrack", typeof(AudioSource)).audio;
		movie.audioSource.clip = new AudioClip(scene, MovieLength);
		movie.uiText = Make("SkipPrompt", typeof(GUIText)).guiText;
		movie.uiText.enabled = false;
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
		location.AdventureItems = LocationItems(location.SceneLocation);
		int slot = 0;
		Make("CursorUI", typeof(CursorUI));
		// A plain object marks a point of the scene, which scripts also walk through as a path Node.
		location.SceneObjects = Table<GameObject>(consts, "Objects", ref slot, go => go.name.EndsWith("Object") ? Character(go) : Get<Node>(go).gameObject);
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
		location.Doors = Doors(location, consts);
		// The scene's picture spans its walk surfaces, one view high: the camera keeps within it.
		GameObject picture = Make("ScenePlane", typeof(BoxCollider));
		picture.layer = (int)Layers.IgnoreRaycast;
		picture.transform.position = new Vector3((paths - 1) * 20f, 0f, 10f);
		picture.collider.size = new Vector3(paths * 40f, 2f * cam.camera.orthographicSize, 0f);
		Camera2D.MovingPlane plane = new Camera2D.MovingPlane();
		plane.PlaneTransform = picture.transform;
		plane.PlanyType = MovingPlaneType.Scene;
		cam.GetComponent<Camera2D>().Planes = new[] { plane };
	}

	// The location's doors, named by its door cutscenes "door_A_B" (door A leads to door B): each a
	// point after the scene's objects, on the first walk surface, with two walk points into it.
	static DoorDescription[] Doors(BaseAdventureScene location, Type consts) {
		List<DoorDescription> doors = new List<DoorDescription>();
		foreach (KeyValuePair<int, string> kv in Names(consts, "Cutscenes")) {
			string[] part = kv.Value.Split('_');
			int from, to;
			if (part.Length != 3 || part[0] != "door" || !int.TryParse(part[1], out from) || !int.TryParse(part[2], out to)) continue;
			while (doors.Count <= Math.Max(from, to)) doors.Add(null);
			doors[from] = new DoorDescription { DoorId = to, CutsceneId = kv.Key };
		}
		GameObject[] objects = location.SceneObjects;
		location.SceneObjectsDoorStart = objects.Length;
		Array.Resize(ref objects, objects.Length + doors.Count);
		for (int i = 0; i < doors.Count; i++) {
			GameObject door = objects[location.SceneObjectsDoorStart + i] = Make("Door" + i, typeof(Node));
			door.transform.position = new Vector3(-18f + i * 1.5f, -4f, 0f);
			if (doors[i] == null) doors[i] = new DoorDescription { DoorId = i, CutsceneId = -1 };
			doors[i].WalkPoints = new Node[2];
			for (int j = 0; j < 2; j++) {
				doors[i].WalkPoints[j] = Make("Door" + i + "Point" + j, typeof(Node)).GetComponent<Node>();
				doors[i].WalkPoints[j].transform.position = door.transform.position + new Vector3(0f, 0f, 1f + j);
			}
		}
		location.SceneObjects = objects;
		return doors.ToArray();
	}

	// The objects that the scene lists as its own (AdventureItems): those of the game's [AdventureItem]
	// classes that belong to its location.
	static AdventureItemType[] LocationItems(Location location) {
		List<AdventureItemType> items = new List<AdventureItemType>();
		foreach (Type t in game.GetTypes()) {
			if (t.IsAbstract || !typeof(BaseAdventureItem).IsAssignableFrom(t)) continue;
			foreach (AdventureItemAttribute a in t.GetCustomAttributes(typeof(AdventureItemAttribute), false))
				if (((BaseAdventureItem)Activator.CreateInstance(t)).ItemLocation == location) items.Add(a.ItemType);
		}
		return items.ToArray();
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

	// A character's object ("KretesObject"): clickable, with its walking and its skinned model (child 0).
	static GameObject Character(GameObject go) {
		Clickable(go);
		Get<PathSearcher>(go);
		GameObject model = Make(go.name.Substring(0, go.name.Length - "Object".Length), typeof(SkinnedMeshRenderer), typeof(Animation));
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
			model.AddComponent<SkinnedMeshRenderer>();
			model.transform.parent = go.transform;
		} else if (path.StartsWith("Prefabs/Hint")) {
			go.AddComponent<MeshRenderer>();
			go.AddComponent<Animation2D>();
		} else return null;
		return go;
	}

	// A prefab of the UI (an inventory button, its backing): a blank button with its 2D animation.
	// Only the backing ("Podklad") takes presses (it is the inventory button's collider); the
	// pictures laid over it do not.
	static GameObject UIPrefab(string name) {
		GameObject go = Engine.MakeAsset(name);
		go.layer = (int)Layers.GUI;
		go.AddComponent<MeshRenderer>();
		if (name.StartsWith("Podklad")) {
			go.AddComponent<BoxCollider>();
			go.AddComponent<ObserverCollider>();
		}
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
		// The game lays its UI out for a view 32 units tall (GameUI); the buttons then stay off the floor.
		cam.orthographicSize = 16f;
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

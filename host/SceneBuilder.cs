using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

// Builds a scene by name as the engine would have loaded it from its scene file (not here): blank
// placeholder objects, the scene's own scripts, and the values that the scene file gave their public
// fields. Objects are made inactive, filled, then woken together, as the engine does.
public static partial class SceneBuilder {
	static readonly Assembly game = typeof(AdventureManager).Assembly;
	static List<GameObject> made;
	// Objects that the scene holds hidden until a script shows them (the menu's popups).
	static List<GameObject> hidden;
	static bool movieScene;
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
		// The movies that hold a story (its subtitles, a cutscene of the script), by the movie's name.
		{ "Intro", new[] { "IntroScript" } },
		{ "Uwolnienie", new[] { "EscapeScript" } },
		{ "Outro", new[] { "OutroScript" } },
	};

	// The episode that a location's scene holds (BaseAdventureScene.CurrentEpisode): the one in which
	// the files first have it played. A new game started there begins that episode (its StartEpisode
	// trigger). A variant (outro) holds its location's. 1: Reksio in the cellar; 2: Kretes from his
	// cellar (E2 tasks, StartEpisode2 items); 3: the resistance (RuchOporu's and the magnifier's
	// branches); 4: Reksio from the chute to the snake (E4 tasks, StartEpisode4 items); 5: Kretes and
	// Reksio (E5 tasks; the vault's Episode5End); 6: Reksio in the rats' nest after it (no trigger).
	static readonly Dictionary<Location, Episode> firstEpisodes = new Dictionary<Location, Episode> {
		{ Location.PiwnicaKretesa1, Episode.Episode1 }, { Location.PiwnicaKretesa2, Episode.Episode2 },
		{ Location.Wysypisko, Episode.Episode2 }, { Location.Wiezienie, Episode.Episode2 }, { Location.Sortownia, Episode.Episode2 },
		{ Location.PrzedSiedzibaBurmistrza, Episode.Episode2 }, { Location.Rynek, Episode.Episode2 }, { Location.Farma, Episode.Episode2 },
		{ Location.SiedzibaBurmistrza, Episode.Episode2 }, { Location.RuchOporu, Episode.Episode3 }, { Location.Lupa, Episode.Episode3 },
		{ Location.Zsyp, Episode.Episode4 }, { Location.Wioska, Episode.Episode4 }, { Location.GrotaWeza, Episode.Episode4 },
		{ Location.WnetrzeWeza, Episode.Episode4 }, { Location.Sklepienie, Episode.Episode5 }, { Location.DnoJeziora, Episode.Episode5 },
		{ Location.GniazdoSzczurow, Episode.Episode6 },
	};

	// Walk graphs that a location's script walks through by node number (the scene file's, not
	// here): how many nodes its first walker has, linked in a row along the surface.
	static readonly Dictionary<string, int> walkerNodes = new Dictionary<string, int> {
		{ "Wiezienie", 17 },
	};

	// The scene's Nodes that a location's script walks by number where its Nodes table is empty (the
	// scene file's, not here): for each node, the path (walk surface) it lies on.
	static readonly Dictionary<string, int[]> sceneNodes = new Dictionary<string, int[]> {
		{ "WnetrzeWeza", new[] { 0, 0, 2, 2, 2, 2, 2, 1, 1, 1, 1, 3, 3, 3, 3 } },
	};

	// Bones of a character's model that a location's game file finds by name (the model's file is
	// not here): the scene, the character's object, the bone under its model.
	static readonly Dictionary<string, string[]> modelBones = new Dictionary<string, string[]> {
		{ "Zsyp", new[] { "ReksioObject", "kosc1_balon" } },
	};

	// Doors that a location's script reaches by number past those its door cutscenes name (the scene
	// file's, not here): for each door, its walk surface and the door it leads to where no name says;
	// a door that no name gives a cutscene walks through under the next id after the named ones.
	static readonly Dictionary<string, int[][]> sceneDoors = new Dictionary<string, int[][]> {
		// The rats' nest: the rat's own passages (CreateSzczurDoorCutscene) use doors 4 and 6 to 12, on
		// the paths its walks before and after them take (doors 8 to 12 are his, on his floors L3 to
		// L5); Reksio's doors join the seven floors: L1_L-L2_L (0-1), L1_P-L2_P (2-3), L2_L-L4 (4-5),
		// L2_P-L3 (6-7), L3-L4 (8-10), L4-L5 (9-11), and 12 leads from L5 down to door 6.
		{ "GniazdoSzczurow", new[] { new[] { 0, 1 }, new[] { 2, 0 }, new[] { 1, 3 }, new[] { 3, 2 }, new[] { 2, 5 }, new[] { 5, 4 },
			new[] { 3, 7 }, new[] { 4, 6 }, new[] { 4, 10 }, new[] { 5, 11 }, new[] { 5, 8 }, new[] { 6, 9 }, new[] { 6, 6 } } },
	};

	// Walk points of a location's doors where its script reads more than two (the hideout's guard walks
	// drop one end of a door's points and still walk two: RuchOporuScript.DoorTalks.cs).
	static readonly Dictionary<string, int> sceneDoorPoints = new Dictionary<string, int> { { "RuchOporu", 3 } };

	// Colliders that the scene file drew, hidden until a cutscene shows them (the scene, their names'
	// start): the snake's movable tentacles, which their use cutscenes show open
	// (EnableRendererCollidersId).
	static readonly Dictionary<string, string> drawnColliders = new Dictionary<string, string> {
		{ "WnetrzeWeza", "MackaRuchoma" },
	};

	// A script of a scene file on the object of its table that it stands for (scene, object, script):
	// the snake's liver hole (WWConsts.Objects.LiverHole), whose script plays its talk when a body enters
	// the hole's trigger box; the lake's statue (DnoJezioraConsts.Objects.PomnikScript).
	static readonly string[][] sceneParts = {
		new[] { "WnetrzeWeza", "LiverHole", "LiverHoleScript" },
		new[] { "DnoJeziora", "PomnikScript", "DJPomnikScript" },
		// The acid that drips in the snake's acid chamber (path 1, where WnetrzeWezaScript starts it; it
		// finds it by type, no table names it): an object of its own, the floor its drops fall on.
		new[] { "WnetrzeWeza", "AcidScript", "AcidScript", "1" },
		// The mole king idles by cutscenes (GniazdoSzczurow.odlaczenieKlatki switches them off).
		new[] { "GniazdoSzczurow", "KrolObject", "CutsceneIdleBehaviour" },
		// So do Alfredo at the dump and Fernando's prefab (no scene: Prefab() reads it), whose idles the
		// arrest of the resistance switches off (WysypiskoScript.IntroAndReksioTalks.cs).
		new[] { "Wysypisko", "AlfredoObject", "CutsceneIdleBehaviour" },
		new[] { "", "fernandoPC", "CutsceneIdleBehaviour" },
	};

	public static void Build(string scene) {
		made = new List<GameObject>();
		hidden = new List<GameObject>();
		buttons = 0;
		movieScene = Enum.IsDefined(typeof(Movies), scene.Replace("_EN", ""));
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
		} else if (movieScene) {
			BuildMovie(scene, cam);
		} else if (scenes.TryGetValue(scene, out entry)) {
			Type script = game.GetType(entry[0]);
			if (entry.Length > 1) BuildLocation(scene, script, game.GetType(entry[1]), cam);
			else Make(scene, script);
		} else {
			Type script = game.GetType(scene) ?? game.GetType(scene + "Script");
			if (script != null && typeof(MonoBehaviour).IsAssignableFrom(script)) Make(scene, script);
		}
		// The components that the scene file held on an object its tables name.
		foreach (string[] part in sceneParts)
			if (part[0] == scene) (made.Find(m => m.name == part[1]) ?? Floor(part[1], int.Parse(part[3]))).AddComponent(game.GetType(part[2]));
		for (int i = 0; i < made.Count; i++)
			foreach (Component c in made[i].GetComponents(typeof(MonoBehaviour))) Fill(c);
		if (scene == "Sortownia") SortowniaParts(Find<SortowniaScript>(), cam);
		if (Find<SklepienieScript>() != null) SklepienieParts(Find<SklepienieScript>());
		if (Find<MagnifierScript>() != null) LupaParts(Find<MagnifierScript>(), cam);
		// The snake's breath (its one particle emitter) turns with the scene file's ParticleScript.
		WnetrzeWezaScript snake = Find<WnetrzeWezaScript>();
		if (snake != null) snake.emmiter.gameObject.AddComponent<ParticleScript>().particle = snake.emmiter.transform;
		LiverHoleScript hole = Find<LiverHoleScript>();
		if (hole != null) hole.gameObject.AddComponent<BoxCollider>().isTrigger = true;
		// The duck that the king holds in the water, a picture hidden until he is given it.
		GniazdoSzczurow nest = Find<GniazdoSzczurow>();
		if (nest != null) nest.kaczkaKrol.AddComponent<MeshRenderer>().enabled = false;
		// The game's UI hangs two levels under the UI's root, 100 units in front of the UI camera at
		// the centre of its view (the map opens under that root: GameUI.CreateMapUI).
		GameUI ui = Find<GameUI>();
		if (ui != null) {
			GameObject root = Make("UIRoot"), parent = Make("UIParent");
			root.transform.position = UICamera().transform.position + new Vector3(0f, 0f, 100f);
			parent.transform.parent = root.transform;
			parent.transform.localPosition = Vector3.zero;
			ui.transform.parent = parent.transform;
			// Where its bar shows (GameUI's show sequences), at the UI's depth (as the map: CreateMapUI).
			ui.transform.localPosition = new Vector3(0f, -17.133f, -90f);
		}
		// The hints' look-around (HintUI) reads the cursor's point in CameraPlane's space as the place
		// of the camera: the plane maps the UI camera's view onto the scene's picture, which the camera
		// moves over, at the camera's depth (the cursor lies at depth 0).
		HintUI hints = Find<HintUI>();
		if (hints != null) {
			Camera view = UICamera();
			BoxCollider picture = (BoxCollider)made.Find(m => m.name == "ScenePlane").collider;
			Vector3 scale = new Vector3(2f * view.orthographicSize * view.aspect / picture.size.x, 2f * view.orthographicSize / picture.size.y, 1f);
			Vector3 from = view.transform.position, to = picture.transform.position;
			hints.CameraPlane.localScale = scale;
			hints.CameraPlane.position = new Vector3(from.x, from.y, 0f) - Vector3.Scale(scale, new Vector3(to.x, to.y, cam.transform.position.z));
		}
		SoundData.Attach(Find<SoundSystem>(), Find<SubtitlesManager>());
		foreach (GameObject go in made.ToArray()) if (!hidden.Contains(go)) go.SetActive(true);
	}

	// A floor under a path's walk surface that stays when the path is left (clicks pass through it).
	static GameObject Floor(string name, int path) {
		GameObject floor = Make(name, typeof(BoxCollider));
		floor.layer = (int)Layers.IgnoreRaycast;
		floor.transform.position = new Vector3(path * 40f, -4f, 5f);
		floor.collider.size = new Vector3(40f, 4f, 1f);
		return floor;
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
	// numbered and named by the script's enums (each with a highlight as child 0, a volume slider's
	// pointer), the six save slots, the popups and their blocker (hidden until opened), the texts it
	// sets (up to 7), the load effect's material, and the cursor, touch and sound objects.
	static void BuildMenu(string scene, GameObject cam) {
		Make("CursorUI", typeof(CursorUI));
		Make("DragObserver", typeof(DragObserver));
		Make("SoundSystem", typeof(SoundSystem), typeof(SubtitlesManager));
		IPadMenuScript menu = Make(scene, typeof(IPadMenuScript)).GetComponent<IPadMenuScript>();
		menu.menuCamera = cam.camera;
		menu.ParticleMat = new Material();
		// Main, Options and Credits in a column (the camera moves between them up and down), at the x
		// where the volume sliders' maths reads them; Continue and Websave in a column to the right.
		Vector3[] boards = { new Vector3(51f, 0f, 0f), new Vector3(81f, 0f, 0f), new Vector3(51f, -30f, 0f), new Vector3(51f, 30f, 0f), new Vector3(81f, -3f, 0f) };
		menu.menuBackgrounds = new Transform[boards.Length];
		for (int i = 0; i < boards.Length; i++) {
			menu.menuBackgrounds[i] = Make("Board" + (IPadMenuScript.Boards)i).transform;
			menu.menuBackgrounds[i].position = boards[i];
		}
		menu.mainButtons = Buttons(typeof(IPadMenuScript.MainButtons), boards[0]);
		menu.continueButtons = Buttons(typeof(IPadMenuScript.ContinueButtons), boards[1]);
		menu.optionsButtons = Buttons(typeof(IPadMenuScript.OptionsButtons), boards[2]);
		// The volume sliders, over the row, centred where the script's slider maths reads them (the
		// pointers' clamps: music at x 50.8, sounds and speech at x 51.25843).
		menu.optionsButtons[(int)IPadMenuScript.OptionsButtons.MusicVolume].transform.position = new Vector3(50.8f, boards[2].y + 2f, 0f);
		menu.optionsButtons[(int)IPadMenuScript.OptionsButtons.SfxSpeechVolume].transform.position = new Vector3(51.25843f, boards[2].y + 3.5f, 0f);
		menu.creditsButtons = Buttons(typeof(IPadMenuScript.CreditsButtons), boards[3]);
		menu.websaveButtons = Buttons(typeof(IPadMenuScript.WebsaveButtons), boards[4]);
		menu.loadGameType = new[] { Make("Localsave"), Make("Websave") };
		menu.slots = new StorageSlot[6];
		for (int i = 0; i < menu.slots.Length; i++) Fill(menu.slots[i] = new StorageSlot());
		Fill(menu.slotWebsave = new StorageSlot());
		UICamera();
		menu.passwordPopup = Popup(new PasswordPopup());
		menu.forgotPopup = Popup(new ForgotPopup());
		menu.infoPopup = Popup(new InfoPopup());
		// The blocker that the menu shows with its popups: a box over its camera's view, in front of the
		// boards, that takes their presses.
		menu.facebookCollider = Make("facebookCollider", typeof(BoxCollider), typeof(ObserverCollider));
		menu.facebookCollider.transform.parent = cam.transform;
		menu.facebookCollider.transform.localPosition = new Vector3(0f, 0f, 9f);
		menu.facebookCollider.collider.size = new Vector3(2f * cam.camera.orthographicSize * cam.camera.aspect, 2f * cam.camera.orthographicSize, 0f);
		hidden.Add(menu.facebookCollider);
		menu.SpriteTextElements = new SpriteText[8];
		for (int i = 0; i < menu.SpriteTextElements.Length; i++) menu.SpriteTextElements[i] = Make("SpriteText" + i, typeof(SpriteText)).GetComponent<SpriteText>();
	}

	// A popup: its parts under its root, all hidden until the menu opens it.
	static T Popup<T>(T popup) {
		Fill(popup);
		GameObject root = (GameObject)typeof(T).GetField("rootObj").GetValue(popup);
		hidden.Add(root);
		foreach (FieldInfo f in typeof(T).GetFields()) {
			Component part = f.GetValue(popup) as Component;
			if (part == null) continue;
			part.transform.parent = root.transform;
			hidden.Add(part.gameObject);
		}
		return popup;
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
	// A movie with a story holds its script too, with the cutscene and sound parts of a location and
	// nothing more (no game UI over the movie). The soundtrack lasts as long as the longest story
	// (the outro's lines and pauses take 192 s).
	public const float MovieLength = 195f;
	static void BuildMovie(string scene, GameObject cam) {
		PlayMovieScene movie = Make(scene, typeof(MeshRenderer), typeof(PlayMovieScene)).GetComponent<PlayMovieScene>();
		movie.movieTex = Resources.Load<MovieTexture>(scene);
		movie.audioSource = Make("Soundtrack", typeof(AudioSource)).audio;
		movie.audioSource.clip = new AudioClip(scene, MovieLength);
		movie.uiText = Make("SkipPrompt", typeof(GUIText)).guiText;
		movie.uiText.enabled = false;
		string[] story;
		if (!scenes.TryGetValue(scene.Replace("_EN", ""), out story)) return;
		cam.AddComponent<Camera2D>();
		Make("SoundSystem", typeof(SoundSystem), typeof(SubtitlesManager));
		Make("CutsceneManager", typeof(CutsceneManager));
		Type script = game.GetType(story[0]);
		((BaseAdventureScene)Make(story[0], script).GetComponent(script)).SceneLocation = Location.PlayMovieScene;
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
		if (script == typeof(MagnifierScript)) LupaPhotos();
		BaseAdventureScene location = (BaseAdventureScene)Make(scene, script).GetComponent(script);
		// A variant of a location's scene (its outro), built from the same script, is that location,
		// as the script sets it (its Reset) in every scene that holds it.
		string place = scene;
		foreach (string other in scenes.Keys)
			if (scene != other && scene.StartsWith(other) && scenes[other][0] == script.Name) place = other;
		location.SceneLocation = (Location)Enum.Parse(typeof(Location), place);
		location.CurrentEpisode = firstEpisodes[location.SceneLocation];
		location.AdventureItems = LocationItems(location.SceneLocation);
		int slot = 0;
		Make("CursorUI", typeof(CursorUI));
		// A plain object marks a point of the scene, which scripts also walk through as a path Node;
		// "Xxx" or "XxxObject" named after a character is that character. A plain object can play the
		// clips a script names on it.
		location.SceneObjects = Table<GameObject>(consts, "Objects", ref slot, go => LocationNpc(location, go.name) ? Character(go) : go.name == "Rock" ? Rock(go) : Get<Animation>(Get<Node>(go).gameObject).gameObject);
		// An object named "xxxPathN" is a walk: its Nodes are its children, walked in child order.
		foreach (GameObject go in location.SceneObjects)
			if (go != null && System.Text.RegularExpressions.Regex.IsMatch(go.name, "Path[0-9]*$"))
				for (int j = 0; j < 2; j++) {
					GameObject node = Make(go.name + "Node" + j, typeof(Node));
					node.transform.parent = go.transform;
					node.transform.localPosition = new Vector3(0f, 0f, 1f + j);
				}
		string[] bone;
		if (modelBones.TryGetValue(scene, out bone)) Make(bone[1]).transform.parent = made.Find(m => m.name == bone[0]).transform.GetChild(0);
		location.Colliders = Table<ObserverCollider>(consts, "Colliders", ref slot, go => Clickable(go));
		string drawn;
		if (drawnColliders.TryGetValue(scene, out drawn))
			foreach (ObserverCollider c in location.Colliders)
				if (c.name.StartsWith(drawn)) Get<MeshRenderer>(c.gameObject).enabled = false;
		location.Animations = Table<Animation2D>(consts, "Animations", ref slot, go => Get<Animation2D>(go));
		location.Nodes = Table<Node>(consts, "Nodes", ref slot, go => Get<Node>(go));
		Runs(consts, "Objects", location.SceneObjects, ref slot, go => go);
		Runs(consts, "Colliders", location.Colliders, ref slot, go => Clickable(go));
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
			int nodes;
			if (i == 0 && walkerNodes.TryGetValue(scene, out nodes))
				for (int n = 0; n < nodes; n++) {
					Node node = Make("Walker0Node" + n, typeof(Node)).GetComponent<Node>();
					node.transform.position = new Vector3(-16f + n * 2f, -4f, 0f);
					if (n == 0) walker.AddNode(node);
					else walker.AddEdge(walker.Nodes[n - 1], node);
				}
			location.Walkers[i] = walker;
		}
		int[] onPath;
		if (location.Nodes.Length == 0 && sceneNodes.TryGetValue(scene, out onPath)) {
			location.Nodes = new Node[onPath.Length];
			for (int n = 0; n < onPath.Length; n++) {
				location.Nodes[n] = Make("Node" + n, typeof(Node)).GetComponent<Node>();
				location.Nodes[n].transform.position = new Vector3(onPath[n] * 40f - 16f + n * 2f, -4f, 0f);
			}
		}
		location.Doors = Doors(location, consts);
		// The scene file names the hero's own no-can-do: Reksio's where he goes alone.
		Dictionary<int, string> objectNames = Names(consts, "Objects");
		if (objectNames.ContainsValue("ReksioObject") && !objectNames.ContainsValue("KretesObject")) location.DefaultNoCanDoCutscene = GlobalCutscenes.ReksioNoCanDo;
		if (script == typeof(RuchOporuScript)) Maszyna();
		// The scene's picture spans its walk surfaces, one view high: the camera keeps within it.
		GameObject picture = Make("ScenePlane", typeof(BoxCollider));
		picture.layer = (int)Layers.IgnoreRaycast;
		picture.transform.position = new Vector3((paths - 1) * 20f, 0f, 10f);
		picture.collider.size = new Vector3(paths * 40f, 2f * cam.camera.orthographicSize, 0f);
		Camera2D.MovingPlane plane = new Camera2D.MovingPlane();
		plane.PlaneTransform = picture.transform;
		plane.PlanyType = MovingPlaneType.Scene;
		// The scene's own planes ("bkgPlane" ... in its Objects table), which its script sets up as the
		// camera's planes, have a plane of the camera each, at first all the picture.
		List<Camera2D.MovingPlane> planes = new List<Camera2D.MovingPlane> { plane };
		int own = 0;
		foreach (string name in Names(consts, "Objects").Values)
			if (name.EndsWith("Plane") && own++ > 0) {
				Camera2D.MovingPlane more = new Camera2D.MovingPlane();
				more.PlaneTransform = picture.transform;
				more.PlanyType = MovingPlaneType.FirstPlan;
				planes.Add(more);
			}
		cam.GetComponent<Camera2D>().Planes = planes.ToArray();
	}

	// The lever machine's panel of the hideout (the scene file's, not here): under a parent that it
	// scales up to show, one lever for each of MaszynaScript.Wajchy with its small lever, the switch,
	// and the eyes and pudding it turns, in front of the scene on the layer its Show leaves to touches.
	static void Maszyna() {
		GameObject pulpit = Make("Pulpit");
		pulpit.transform.position = new Vector3(-11f, -2f, -5f);
		MaszynaScript maszyna = Make("Maszyna", typeof(MaszynaScript)).GetComponent<MaszynaScript>();
		maszyna.transform.parent = pulpit.transform;
		maszyna.transform.localPosition = Vector3.zero;
		string[] names = Enum.GetNames(typeof(MaszynaScript.Wajchy));
		maszyna.wajchy = new ObserverCollider[names.Length];
		maszyna.wajchyMale = new Transform[names.Length];
		// The levers stand up (the places where the script lets them go back to).
		float[] x = { 8.208334f, 11.25f, 14.33333f }, maleX = { 9.625f, 11.125f, 12.54167f }, maleY = { 4.333333f, 4.250001f, 4.458332f };
		for (int i = 0; i < names.Length; i++) {
			maszyna.wajchy[i] = PulpitPart(pulpit, "Wajcha" + names[i], new Vector3(x[i], 4.083333f, 0f), typeof(BoxCollider), typeof(ObserverCollider)).GetComponent<ObserverCollider>();
			maszyna.wajchyMale[i] = PulpitPart(pulpit, "MalaWajcha" + names[i], new Vector3(maleX[i], maleY[i], 0f)).transform;
		}
		maszyna.przelacznik = PulpitPart(pulpit, "Przelacznik", new Vector3(4f, 1f, 0f), typeof(BoxCollider), typeof(ObserverCollider), typeof(Animation2D)).GetComponent<ObserverCollider>();
		maszyna.leweOko = PulpitPart(pulpit, "LeweOko", new Vector3(9f, 7f, 0f), typeof(Animation2D)).GetComponent<Animation2D>();
		maszyna.praweOko = PulpitPart(pulpit, "PraweOko", new Vector3(13f, 7f, 0f), typeof(Animation2D)).GetComponent<Animation2D>();
		maszyna.budyn = PulpitPart(pulpit, "Budyn", new Vector3(11f, 6f, 0f), typeof(Animation2D)).GetComponent<Animation2D>();
	}

	static GameObject PulpitPart(GameObject pulpit, string name, Vector3 at, params Type[] components) {
		GameObject go = Make(name, components);
		go.layer = GameConfig.iMaszynaLayer;
		go.transform.parent = pulpit.transform;
		go.transform.localPosition = at;
		return go;
	}

	// The location's doors, named by its door cutscenes "door_A_B" (door A leads to door B): each a
	// point after the scene's objects, on the first walk surface, with two walk points into it (or as
	// sceneDoorPoints says). Each
	// is clicked as the scene's collider from CollidersDoorStart where its table names none there:
	// the door itself, its box standing over its point on the floor (clear of the floor's own clicks).
	static DoorDescription[] Doors(BaseAdventureScene location, Type consts) {
		List<DoorDescription> doors = new List<DoorDescription>();
		int next = -1;
		foreach (KeyValuePair<int, string> kv in Names(consts, "Cutscenes")) {
			string[] part = kv.Value.Split('_');
			int from, to;
			if (part.Length != 3 || part[0] != "door" || !int.TryParse(part[1], out from) || !int.TryParse(part[2], out to)) continue;
			while (doors.Count <= Math.Max(from, to)) doors.Add(null);
			doors[from] = new DoorDescription { DoorId = to, CutsceneId = kv.Key };
			next = Math.Max(next, kv.Key + 1);
		}
		int[][] given;
		if (sceneDoors.TryGetValue(location.name, out given))
			for (int i = 0; i < given.Length; i++) {
				while (doors.Count <= i) doors.Add(null);
				if (doors[i] == null) doors[i] = new DoorDescription { DoorId = given[i][1], CutsceneId = next++ };
				doors[i].WalkSurfaceId = given[i][0];
			}
		GameObject[] objects = location.SceneObjects;
		ObserverCollider[] colliders = location.Colliders;
		location.SceneObjectsDoorStart = objects.Length;
		Array.Resize(ref objects, objects.Length + doors.Count);
		Array.Resize(ref colliders, Math.Max(colliders.Length, location.CollidersDoorStart + doors.Count));
		for (int i = 0; i < doors.Count; i++) {
			GameObject door = objects[location.SceneObjectsDoorStart + i] = Make("Door" + i, typeof(Node));
			door.transform.position = new Vector3(-18f + i * 1.5f, -4f, 0f);
			if (colliders[location.CollidersDoorStart + i] == null) {
				colliders[location.CollidersDoorStart + i] = Clickable(door);
				door.collider.center = new Vector3(0f, 3f, 0f);
			}
			if (doors[i] == null) doors[i] = new DoorDescription { DoorId = i, CutsceneId = -1 };
			int points;
			if (!sceneDoorPoints.TryGetValue(location.name, out points)) points = 2;
			doors[i].WalkPoints = new Node[points];
			for (int j = 0; j < points; j++) {
				doors[i].WalkPoints[j] = Make("Door" + i + "Point" + j, typeof(Node)).GetComponent<Node>();
				doors[i].WalkPoints[j].transform.position = door.transform.position + new Vector3(0f, 0f, 1f + j);
			}
		}
		location.SceneObjects = objects;
		location.Colliders = colliders;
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
			// An entry of an earlier table of the same name is the same object (still inactive here).
			GameObject go = made.Find(m => m.name == kv.Value);
			if (go == null) {
				go = Make(kv.Value);
				// An entry named after one of the scene's own scripts ("ThroatScript") holds that script.
				Type own = game.GetType(kv.Value);
				if (own != null && typeof(MonoBehaviour).IsAssignableFrom(own) && !own.IsAbstract) go.AddComponent(own);
				Lay(go, ref slot);
			}
			result[kv.Key] = part(go);
		}
		return result;
	}

	// Ids that the scene file filled past an entry up to the next named one, which the scripts read as
	// that entry plus the board's number less one (the notice boards' walk and look points, and their
	// colliders where only the first and the last are named): for id entry + k a blank object named
	// "entry+k", after the tables' own.
	static readonly string[] runs = { "obwieszsczenia_talk", "obwieszsczenia_look", "ObwieszczenieTalk", "ObwieszczenieLook", "ObwStart",
		"obwieszczenie_talk_1", "obwieszczenie_look_1", "obwieszczenie_talk", "obwieszczenie_look", "obwieszczenie_start" };
	static void Runs<T>(Type consts, string table, T[] parts, ref int slot, Func<GameObject, T> part) where T : class {
		foreach (KeyValuePair<int, string> kv in Names(consts, table))
			if (Array.IndexOf(runs, kv.Value) >= 0)
				for (int k = 1; kv.Key + k < parts.Length && parts[kv.Key + k] == null; k++) {
					GameObject go = Make(kv.Value + "+" + k);
					Lay(go, ref slot);
					parts[kv.Key + k] = part(go);
				}
	}

	// A table's object in the next place of the row, 30 places a row.
	static void Lay(GameObject go, ref int slot) {
		go.transform.position = new Vector3(-30f + (slot % 30) * 2f, (slot / 30) * 2f, 0f);
		slot++;
	}

	static Dictionary<int, string> Names(Type consts, string table) {
		Dictionary<int, string> names = new Dictionary<int, string>();
		Type t = consts.GetNestedType(table);
		if (t == null) return names;
		foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Static))
			if (f.FieldType == typeof(int) && !names.ContainsKey((int)f.GetValue(null))) names[(int)f.GetValue(null)] = f.Name;
		return names;
	}

	// An entry named after a character of the game (one of its [AdventureItem] NPC classes, "Kopacz2").
	static bool Npc(string name) {
		foreach (Type t in game.GetTypes())
			if (typeof(AdventureNPC).IsAssignableFrom(t))
				foreach (AdventureItemAttribute a in t.GetCustomAttributes(typeof(AdventureItemAttribute), false))
					if (a.ItemType.ToString() == name) return true;
		return false;
	}

	// An entry named after a character of the game ("Kopacz2", "ReksioObject") or after one of the
	// location's own less the location's mark ("Alfredo" of the hideout's AlfredoRO, "Kopacz" of the prison's
	// WiezienieKopacz1, "KosiarzObject" of the lake's DJKosiarz).
	static bool LocationNpc(BaseAdventureScene location, string name) {
		if (name.EndsWith("Object")) name = name.Substring(0, name.Length - "Object".Length);
		if (Npc(name)) return true;
		foreach (AdventureItemType t in location.AdventureItems)
			if (t.ToString().Contains(name) && t.ToString() != name && Npc(t.ToString())) return true;
		return false;
	}

	// A character's object ("KretesObject"): clickable, with its walking and its skinned model (child 0).
	static GameObject Character(GameObject go) {
		Clickable(go);
		Get<PathSearcher>(go);
		// The head that the cutscenes turn (SetHeadController) is the character's own.
		Get<HeadController>(go);
		GameObject model = Make(go.name.EndsWith("Object") ? go.name.Substring(0, go.name.Length - "Object".Length) : go.name + "Model", typeof(SkinnedMeshRenderer), typeof(Animation));
		model.transform.parent = go.transform;
		model.transform.localPosition = Vector3.zero;
		// Its size with depth (AdventureNPC.PerspectiveScript): the model, kept at the height of its
		// shadow ("Cien", at its feet); the scene file's sizes are not here, so it keeps its size.
		PerspectiveCorrection perspective = Get<PerspectiveCorrection>(go);
		perspective.ScalingTarget = perspective.ScalingTargetRenderer = model.transform;
		perspective.Cien = Make("Cien").transform;
		perspective.Cien.parent = go.transform;
		perspective.Cien.localPosition = Vector3.zero;
		perspective.Perspective = new PerspectiveInformation();
		perspective.Perspective.PerspectiveSize = new Vector2(0f, 10f);
		perspective.Perspective.ScalingTargetSize = Vector2.one;
		if (go.name == "KretesObject" || go.name == "ReksioObject") go.transform.position = new Vector3(-15f, -4f, 0f);
		return go;
	}

	// A thrown rock ("Rock", KretesThrowRockCutscene): its picture (hidden until thrown), flight,
	// trail and particles (child 0).
	static GameObject Rock(GameObject go) {
		Get<MeshRenderer>(go).enabled = false;
		Get<Animation>(go);
		Get<TrailRenderer>(go);
		Make("RockParticles", typeof(ParticleEmitter)).transform.parent = go.transform;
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
			foreach (string[] part in sceneParts) if (part[1] == name) go.AddComponent(game.GetType(part[2]));
		} else if (path.StartsWith("Prefabs/Hint")) {
			go.AddComponent<MeshRenderer>();
			go.AddComponent<Animation2D>();
		} else if (path == "Prefabs/MapUI") MapPrefab(go);
		else if (path == "Prefabs/NotesUI") NotesPrefab(go);
		else return null;
		return go;
	}

	// The travel map (MapUI), on the UI's layer: its background, and for each place that MapUI.Reset
	// lists a button ("btn_") and its picture ("mapa_") in a row.
	static void MapPrefab(GameObject go) {
		go.layer = (int)Layers.GUI;
		go.AddComponent<Animation>();
		MapUI map = go.AddComponent<MapUI>();
		map.MapBkg = Engine.MakeAsset("MapBkg").transform;
		map.MapBkg.parent = go.transform;
		string[] places = { "dnojeziora dno_jeziora DnoJeziora", "farma farma Farma", "przedsiedziba siedziba PrzedSiedzibaBurmistrza",
			"rynek rynek Rynek", "sklepienie sklepienie Sklepienie", "wiezienie wiezienie Wiezienie", "wysypisko wysypisko Wysypisko" };
		map.Places = new MapPlace[places.Length];
		for (int i = 0; i < places.Length; i++) {
			string[] p = places[i].Split(' ');
			GameObject button = Engine.MakeAsset("btn_" + p[0]), picture = Engine.MakeAsset("mapa_" + p[1]);
			button.layer = picture.layer = (int)Layers.GUI;
			button.AddComponent<BoxCollider>().size = new Vector3(0.8f, 0.8f, 0.1f);
			picture.AddComponent<MeshRenderer>();
			button.transform.parent = picture.transform.parent = go.transform;
			button.transform.localPosition = picture.transform.localPosition = new Vector3(-3f + i, 0f, 0f);
			map.Places[i] = new MapPlace(button.AddComponent<ObserverCollider>(), picture.renderer, (Location)Enum.Parse(typeof(Location), p[2]));
		}
	}

	// The notebook (NotesUI), on the UI's layer: its pages in NotesPage order (the slots to load, the
	// options, the tasks, the slots to save), a button for each NotesPage in a column ("NotesExit"
	// closes it; the websave one, with no page here, is the facebookCollider that the notebook hides),
	// the page-turn and cover animations, and the texts placed by screen under NotesGUITexts. A page's
	// parts are its children: each slot's group (its button, picture and text point), the options'
	// buttons, markers, text points and checks (Elements, the checks at their element numbers), the
	// tasks' four text points (left page start and end, right page start and end).
	static void NotesPrefab(GameObject go) {
		NotesUI notes = go.AddComponent<NotesUI>();
		notes.NotesKartki = NotesPart(go.transform, "NotesKartki", Vector3.zero, typeof(MeshRenderer), typeof(Animation)).animation;
		notes.OkladkaPrzod = NotesPart(go.transform, "OkladkaPrzod", new Vector3(0f, 0f, -5.36f), typeof(MeshRenderer), typeof(Animation)).animation;
		notes.NotesGUITexts = NotesPart(go.transform, "NotesGUITexts", Vector3.zero).transform;
		notes.fonts = new[] { new Font(), new Font() };
		string[] pages = Enum.GetNames(typeof(NotesPage));
		notes.Buttons = new ObserverCollider[pages.Length];
		notes.ButtonHighlighMat = new Material[pages.Length];
		for (int i = 0; i < pages.Length; i++) {
			notes.Buttons[i] = NotesButton(go.transform, "Notes" + pages[i], new Vector3(11f, 5f - 1.5f * i, 5f), Vector3.one);
			notes.ButtonHighlighMat[i] = new Material();
		}
		notes.facebookCollider = notes.Buttons[(int)NotesPage.Websave].gameObject;
		notes.Plansze = new GameObject[4];
		for (int p = 0; p < notes.Plansze.Length; p++) notes.Plansze[p] = NotesPart(go.transform, "Plansza" + pages[p], new Vector3(-10f, 0f, 5f));
		foreach (int p in new[] { (int)NotesPage.Load, (int)NotesPage.Save }) {
			NotesUILoadSave page = notes.Plansze[p].AddComponent<NotesUILoadSave>();
			page.LoadSign = NotesPart(page.transform, pages[p] + "Sign", new Vector3(12f, 5f, 0f), typeof(MeshRenderer), typeof(Animation), typeof(Animation2D));
			page.ParticleMat = new Material();
			page.Slots = new StorageSlot[6];
			for (int i = 0; i < page.Slots.Length; i++) {
				StorageSlot s = page.Slots[i] = new StorageSlot();
				string name = pages[p] + "Slot" + i;
				s.parent = NotesPart(page.transform, name + "Group", new Vector3(2f + 10f * (i / 3), 3f - 3f * (i % 3), 0f));
				s.touch = NotesButton(s.parent.transform, name, Vector3.zero, new Vector3(2.5f, 2.5f, 1f));
				s.locAnn = NotesPart(s.parent.transform, name + "Picture", Vector3.zero, typeof(MeshRenderer), typeof(Animation), typeof(Animation2D)).GetComponent<Animation2D>();
				s.GUITextHelper = NotesPart(s.parent.transform, name + "TextPoint", new Vector3(1.5f, 1f, 0f));
				s.uiMessage = NotesPart(notes.NotesGUITexts, name + "Text", Vector3.zero, typeof(GUIText)).guiText;
			}
		}
		NotesUIOptions options = notes.Plansze[(int)NotesPage.Options].AddComponent<NotesUIOptions>();
		string[] names = { "SpeechVolume", "MusicVolume", "SoundOff", "AlwaysRun", "Subtitles", "Hints" };
		int[] checks = { NotesUIOptions.elemSoundOffCheck, NotesUIOptions.elemAlwaysRunCheck, NotesUIOptions.elemSubsOffCheck, NotesUIOptions.elemHintsOffCheck };
		List<GameObject> parts = new List<GameObject>();
		options.Buttons = new ObserverCollider[names.Length];
		options.GUITextHelpers = new GameObject[names.Length];
		options.TextElements = new GUIText[names.Length];
		options.TextElementsST = new SpriteText[0];
		options.Markers = new Transform[2];
		options.targets = new float[2];
		options.velocities = new float[2];
		options.Elements = new GameObject[checks[checks.Length - 1] + 1];
		for (int i = 0; i < names.Length; i++) {
			// The two volumes are sliders along their track (progressStart to progressEnd); the rest are checkboxes.
			Vector3 at = i < 2 ? new Vector3((NotesUIOptions.progressStart + NotesUIOptions.progressEnd) / 2f, 4f - 1.5f * i, 0f) : new Vector3(4f, 4f - 1.5f * i, 0f);
			options.Buttons[i] = NotesButton(options.transform, "Options" + names[i], at, i < 2 ? new Vector3(NotesUIOptions.progressLen, 1f, 1f) : Vector3.one);
			parts.Add(options.Buttons[i].gameObject);
			if (i < 2) parts.Add((options.Markers[i] = NotesPart(options.transform, "Options" + names[i] + "Marker", at - new Vector3(0f, 0f, 0.1f), typeof(MeshRenderer)).transform).gameObject);
			else options.Elements[checks[i - 2]] = NotesPart(options.transform, "Options" + names[i] + "Check", at - new Vector3(0f, 0f, 0.1f), typeof(MeshRenderer));
			parts.Add(options.GUITextHelpers[i] = NotesPart(options.transform, "Options" + names[i] + "TextPoint", new Vector3(-6f, at.y, 0f)));
			options.TextElements[i] = NotesPart(notes.NotesGUITexts, "Options" + names[i] + "Text", Vector3.zero, typeof(GUIText)).guiText;
		}
		for (int i = 0, j = 0; i < options.Elements.Length; i++) if (options.Elements[i] == null) options.Elements[i] = parts[j++];
		NotesUITasks tasks = notes.Plansze[(int)NotesPage.Tasks].AddComponent<NotesUITasks>();
		tasks.GUIHelpers = new GameObject[4];
		for (int i = 0; i < tasks.GUIHelpers.Length; i++) tasks.GUIHelpers[i] = NotesPart(tasks.transform, "TasksPoint" + i, new Vector3(10f * (i / 2) + 8f * (i % 2), 5f, 0f));
		tasks.Elements = tasks.GUIHelpers;
		tasks.TasksFont = new Font();
		tasks.TaskPrefab = Engine.MakeAsset("TaskText");
		tasks.TaskPrefab.AddComponent<GUIText>();
		tasks.ZnacznikPrefab = Engine.MakeAsset("TaskMarker");
		tasks.ZnacznikPrefab.AddComponent<MeshRenderer>();
	}

	static GameObject NotesPart(Transform parent, string name, Vector3 at, params Type[] components) {
		GameObject go = Engine.MakeAsset(name);
		go.layer = (int)Layers.GUI;
		foreach (Type t in components) go.AddComponent(t);
		go.transform.parent = parent;
		go.transform.localPosition = at;
		return go;
	}

	static ObserverCollider NotesButton(Transform parent, string name, Vector3 at, Vector3 size) {
		GameObject go = NotesPart(parent, name, at, typeof(BoxCollider), typeof(MeshRenderer));
		go.collider.size = size;
		return go.AddComponent<ObserverCollider>();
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

	// The buttons that the hints leave pressable (HintUI narrows touches to the HintGUI layer): the
	// hint button and the hints' toggle, which GameUI keeps on screen then, and the hint machine's.
	static readonly string[] hintButtons = { "GameUI.TaskButton", "GameUI.HintOnBtn", "HintUI.next", "HintUI.prev", "HintUI.zoom" };

	// A public field that the scene would have set: an empty array (a list of materials holds one
	// blank material), a new [Serializable] object, the scene's one instance of one of the game's
	// component types, one camera for the UI, a blank prefab, or a blank object named after the field.
	// The parts that a script of the UI moves are its children: GameUI's buttons and pictures in a row
	// along its bar at the bottom of the view, its inventory's at the top (where its scroll zones are),
	// CursorUI's pictures where it is.
	static void Fill(object target) {
		int row = 0;
		foreach (FieldInfo f in target.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
			if (f.GetValue(target) != null || f.IsInitOnly || f.IsNotSerialized) continue;
			Type t = f.FieldType;
			int before = made.Count;
			if (t == typeof(AdventureManager)) continue;
			if (t == typeof(Material[])) f.SetValue(target, new Material[] { new Material() });
			else if (t.IsArray) f.SetValue(target, Parts(target.GetType().Name + "." + f.Name, t.GetElementType()));
			else if (t == typeof(GameObject) && (f.Name.Contains("Prefab") || f.Name.Contains("Prefeab"))) f.SetValue(target, UIPrefab(f.Name));
			else if (t == typeof(GameObject)) f.SetValue(target, Make(f.Name));
			else if (t == typeof(Transform)) f.SetValue(target, Make(f.Name).transform);
			else if (t == typeof(Camera)) f.SetValue(target, UICamera());
			else if (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract) f.SetValue(target, Instance(t, f.Name));
			else if (t.IsClass && t.IsSerializable && t.GetConstructor(Type.EmptyTypes) != null && !typeof(UnityEngine.Object).IsAssignableFrom(t)) f.SetValue(target, Activator.CreateInstance(t));
			if (Array.IndexOf(hintButtons, target.GetType().Name + "." + f.Name) >= 0) ((Component)f.GetValue(target)).gameObject.layer = (int)Layers.HintGUI;
			if (target is GameUI && t != typeof(Camera) || target is CursorUI && t == typeof(Animation2D))
				for (int i = before; i < made.Count; i++) {
					made[i].transform.parent = ((Component)target).transform;
					made[i].transform.localPosition = target is GameUI ? new Vector3(-20f + 1.2f * row++, f.Name.StartsWith("Inventory") || f.Name == "BackingBtn" ? 31f : 3.8f, 0f) : Vector3.zero;
				}
		}
	}

	// An array of a scene's own script (the scene file's, not here): its parts, as many as the script
	// reads ("ThroatScript.burpPoints": the burp's end and start), each a blank object named after the
	// field and its number, in a row leftwards on the floor, 10 units apart; else empty.
	// AcidScript's three drops, the spots they fall from and their scripts (its three spot methods);
	// a drop's eight splash pieces (DropRainScript's loops).
	static readonly Dictionary<string, int> ownParts = new Dictionary<string, int> {
		{ "ThroatScript.burpPoints", 2 },
		{ "AcidScript.acidDrop", 3 }, { "AcidScript.acidSpots", 3 }, { "DropRainScript.splashDrops", 8 },
	};
	// Parts that are other objects' components, by those objects' names: the liver's palps are the
	// pictures of the palps' colliders (WatrobaWyrostek1..4 hand over the Animation2D of
	// WWConsts.Colliders.WatrobaMacka1..4); a drop's script is on the drop.
	static readonly Dictionary<string, string[]> namedParts = new Dictionary<string, string[]> {
		{ "LiverScript.liverPalps", new[] { "WatrobaMacka1", "WatrobaMacka2", "WatrobaMacka3", "WatrobaMacka4" } },
		{ "AcidScript.acidDropScript", new[] { "acidDrop0", "acidDrop1", "acidDrop2" } },
	};
	// What a part is made of: a drop is seen, falls, meets things by its trigger (DropRainScript's
	// OnTriggerEnter) and bursts into particles.
	static readonly Dictionary<string, Type[]> partKits = new Dictionary<string, Type[]> {
		{ "AcidScript.acidDrop", new[] { typeof(MeshRenderer), typeof(Rigidbody), typeof(SphereCollider), typeof(ParticleEmitter) } },
	};
	// Parts that lie 8 units over a path's walk surface: the acid's spots over the acid chamber
	// (path 1, where WnetrzeWezaScript starts the acid).
	static readonly Dictionary<string, int> partsOver = new Dictionary<string, int> {
		{ "AcidScript.acidSpots", 1 },
	};
	static Array Parts(string field, Type t) {
		int count, path;
		string[] names;
		Type[] kit;
		if (namedParts.TryGetValue(field, out names)) {
			Array named = Array.CreateInstance(t, names.Length);
			for (int i = 0; i < names.Length; i++) {
				GameObject go = made.Find(m => m.name == names[i]);
				named.SetValue(go.GetComponent(t) ?? go.AddComponent(t), i);
			}
			return named;
		}
		ownParts.TryGetValue(field, out count);
		partKits.TryGetValue(field, out kit);
		Array parts = Array.CreateInstance(t, count);
		string name = field.Substring(field.IndexOf('.') + 1);
		for (int i = 0; i < count; i++) {
			Component part = t == typeof(GameObject) || t == typeof(Transform) ? Make(name + i, kit ?? Type.EmptyTypes).transform : Instance(t, name + i);
			part.transform.position = partsOver.TryGetValue(field, out path) ? new Vector3(40f * path + 10f - 10f * i, 4f, 5f) : new Vector3(-10f * i, -4f, 0f);
			if (kit != null && part.collider != null) part.collider.isTrigger = true;
			parts.SetValue(t == typeof(GameObject) ? (object)part.gameObject : part, i);
		}
		return parts;
	}

	static Camera UICamera() {
		foreach (GameObject go in made) if (go.name == "UICam") return go.camera;
		Camera cam = Make("UICam", typeof(Camera)).camera;
		cam.cullingMask = 1 << (int)Layers.GUI | 1 << (int)Layers.HintGUI;
		// The game lays its UI out for a view 32 units tall (GameUI); the buttons then stay off the floor.
		cam.orthographicSize = 16f;
		cam.depth = 1f;
		cam.transform.position = new Vector3(0f, 100f, -10f);
		return cam;
	}

	static Component Instance(Type t, string name) {
		bool shared = t.Assembly == game && t != typeof(Animation2D) && t != typeof(ObserverCollider) && t != typeof(Node) && t != typeof(NodeWalker);
		if (shared) {
			foreach (GameObject go in made) {
				Component c = go.GetComponent(t);
				if (c != null) return c;
			}
			// A movie scene holds none of the game's other parts (its fields stay empty).
			if (movieScene) return null;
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
			obj.AddComponent<MeshRenderer>().sharedMaterial = new Material();
			obj.AddComponent<Animation>();
		}
		return obj.GetComponent(t);
	}
}

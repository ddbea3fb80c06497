using System;
using UnityEngine;

// The sorting hall's parts (the scene file's, not here), as its scripts name and count them: the
// help panel's four animations, the menu's buttons (SortowniaScript's MainMenuButtons, on the menu
// that slides in to the view's centre) and the small menu button, three chances, a sound for each
// OneShotSounds; the train of carts "0".."4" (one per CarriageID before None, each with Wheel/0 and
// Wheel/1, its trigger and lamps) on a kinematic body at the bottom; the floor under them, the None
// trigger; three tracks along the top, each path of track nodes "0" and "1" dropping towards the middle,
// and three pieces of rubbish of each kind (layer 17) waiting above the view.
public static partial class SceneBuilder {
	const float CartGap = 13.66667f;

	static void SortowniaParts(SortowniaScript hall, GameObject cam) {
		// The view that the carts' limits fit (CarriageScript: a cart reaches from 5 to 37.67): one
		// screen 32 high (SortowniaScript.ChangeCameraFOV) from x = 0.
		cam.camera.orthographicSize = 16f;
		cam.transform.position = new Vector3(16f * 4f / 3f, 0f, -10f);
		Vector3 centre = new Vector3(cam.transform.position.x, cam.transform.position.y, 0f);
		hall.help.transform.position = centre;
		hall.helpAnn = new Animation2D[4];
		for (int i = 0; i < hall.helpAnn.Length; i++) hall.helpAnn[i] = Anim("HelpAnn" + i, hall.help.transform, new Vector3(-6f + 4f * i, 0f, 0f));
		hall.mainMenu.parent = Make("MenuHolder").transform;
		hall.mainMenu.parent.position = centre;
		hall.mainMenuButtons = MenuButtons(typeof(SortowniaScript).GetNestedType("MainMenuButtons", System.Reflection.BindingFlags.NonPublic), hall.mainMenu, new Vector3(-5f, 0f, -1f));
		hall.smallMenuButtons = MenuButtons(typeof(SortowniaScript).GetNestedType("SmallMenuButtons", System.Reflection.BindingFlags.NonPublic), null, centre + new Vector3(18f, 14f, -1f));
		hall.chances = new Animation2D[3];
		for (int i = 0; i < hall.chances.Length; i++) hall.chances[i] = Anim("Chance" + i, null, centre + new Vector3(-18f + 2f * i, 14f, 0f));
		string[] sounds = Enum.GetNames(typeof(SortowniaScript.OneShotSounds));
		hall.oneShotSounds = new AudioClip[sounds.Length];
		for (int i = 0; i < sounds.Length; i++) hall.oneShotSounds[i] = new AudioClip(sounds[i], 0.5f);

		GameObject train = Make("Carriages", typeof(Rigidbody), typeof(CarriageScript));
		train.rigidbody.isKinematic = true;
		train.transform.position = centre + new Vector3(0f, -12f, 0f);
		for (int i = 0; i < (int)CarriageTriggerScript.CarriageID.None; i++) {
			Transform cart = Child(i.ToString(), train.transform, new Vector3(i * CartGap, 0f, 0f), typeof(MeshRenderer));
			Transform wheel = Child("Wheel", cart, new Vector3(0f, -2f, 0f));
			Child("0", wheel, new Vector3(-3f, 0f, 0f), typeof(MeshRenderer));
			Child("1", wheel, new Vector3(3f, 0f, 0f), typeof(MeshRenderer));
			Transform hold = Child(((CarriageTriggerScript.CarriageID)i) + "Cart", cart, Vector3.zero, typeof(BoxCollider), typeof(CarriageTriggerScript));
			hold.collider.isTrigger = true;
			hold.collider.size = new Vector3(10f, 2f, 4f);
			CarriageTriggerScript trigger = hold.GetComponent<CarriageTriggerScript>();
			trigger.carriageId = (CarriageTriggerScript.CarriageID)i;
			trigger.lampTrue = Child("LampTrue", cart, new Vector3(-1f, 2f, 0f), typeof(MeshRenderer)).gameObject;
			trigger.lampFalse = Child("LampFalse", cart, new Vector3(1f, 2f, 0f), typeof(MeshRenderer)).gameObject;
			trigger.lampTrue.renderer.enabled = trigger.lampFalse.renderer.enabled = false;
		}
		GameObject floor = Make("Floor", typeof(BoxCollider), typeof(CarriageTriggerScript));
		floor.collider.isTrigger = true;
		floor.collider.size = new Vector3(400f, 2f, 4f);
		floor.transform.position = centre + new Vector3(0f, -16f, 0f);
		floor.GetComponent<CarriageTriggerScript>().carriageId = CarriageTriggerScript.CarriageID.None;

		TracksScript tracks = Make("Tracks", typeof(TracksScript)).GetComponent<TracksScript>();
		tracks.trashesContainer = Make("TrashesContainer").transform;
		tracks.tracks = new Animation2D[3];
		tracks.tracksPath = new Transform[3];
		for (int i = 0; i < 3; i++) {
			float side = i == 1 ? 1f : -1f, y = 13f - 3f * i;
			tracks.tracks[i] = Anim("Track" + i, null, centre + new Vector3(side * 14f, y, 0f));
			tracks.tracksPath[i] = Make("TrackPath" + i).transform;
			Child("0", tracks.tracksPath[i], centre + new Vector3(side * 21f, y, 0f), typeof(TrackNode));
			Child("1", tracks.tracksPath[i], centre + new Vector3(side * 7f, y, 0f), typeof(TrackNode));
		}
		Transform pool = Make("Trashes").transform;
		pool.position = centre + new Vector3(0f, 60f, 0f);
		GameObject[][] kinds = new GameObject[(int)CarriageTriggerScript.CarriageID.None][];
		for (int k = 0; k < kinds.Length; k++) {
			kinds[k] = new GameObject[3];
			for (int j = 0; j < kinds[k].Length; j++) {
				Transform trash = Child(((CarriageTriggerScript.CarriageID)k) + "Trash" + j, pool, new Vector3(k * 3f + j, 0f, 0f), typeof(MeshRenderer), typeof(BoxCollider), typeof(TrashScript));
				trash.gameObject.layer = GameConfig.iTrashLayer;
				trash.GetComponent<TrashScript>().trashId = k;
				Child("Dust", trash, Vector3.zero, typeof(ParticleEmitter));
				kinds[k][j] = trash.gameObject;
			}
		}
		tracks.paperTrashes = kinds[0];
		tracks.glassTrashes = kinds[1];
		tracks.ironTrashes = kinds[2];
		tracks.organicTrashes = kinds[3];
		tracks.plasticTrashes = kinds[4];
	}

	// A button for each name of the enum in a row, each with its picture (frame 1 pressed).
	static ObserverCollider[] MenuButtons(Type names, Transform parent, Vector3 at) {
		string[] entries = Enum.GetNames(names);
		ObserverCollider[] result = new ObserverCollider[entries.Length];
		for (int i = 0; i < entries.Length; i++) {
			Animation2D button = Anim("Button" + entries[i], parent, at + new Vector3(5f * i, 0f, 0f));
			button.gameObject.AddComponent<BoxCollider>().size = new Vector3(4f, 2f, 1f);
			result[i] = button.gameObject.AddComponent<ObserverCollider>();
		}
		return result;
	}

	static Animation2D Anim(string name, Transform parent, Vector3 at) {
		GameObject go = Child(name, parent, at, typeof(MeshRenderer), typeof(Animation)).gameObject;
		go.renderer.sharedMaterial = new Material();
		Animation2D anim = go.AddComponent<Animation2D>();
		Fill(anim);
		return anim;
	}

	// An object at a local position under the parent (at a world position without one).
	static Transform Child(string name, Transform parent, Vector3 at, params Type[] components) {
		Transform t = Make(name, components).transform;
		if (parent != null) t.parent = parent;
		t.localPosition = at;
		return t;
	}
}

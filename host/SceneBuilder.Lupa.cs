using UnityEngine;

// The magnifier scene's parts that its game files reach by field, name or layer (the scene file's,
// not here). The scene is one view 32 units tall (PhotosScript's strip and MagnifierScript's
// operating area, in tenths of a unit, span it): the camera shows it whole and nothing walks.
// Left, the photo board (PhotosScript): six photos (PhotoScript) on layer 15 in its strip, one under
// the other; under photoDetails, photoCheckBoxes and photoTicks a group "0".."5" per photo holding
// as many parts "0".."n" as its detail speeches name (6, 6, 5, 4, 5, 4); a help with one animation.
// Details lie on layer 16 (the magnifier's rays) over the phone's screen (photoTrans, right), a
// column per photo. Right, the magnifier: its glass, and its picture (magnifierAnn, one frame)
// under one parent.
public static partial class SceneBuilder {
	static readonly int[] lupaDetails = { 6, 6, 5, 4, 5, 4 };

	static void LupaParts(MagnifierScript magnifier, GameObject cam) {
		cam.camera.orthographicSize = 16f;
		GameObject picture = made.Find(m => m.name == "ScenePlane");
		picture.collider.size = new Vector3(2f * 16f * cam.camera.aspect, 32f, 0f);
		made.Find(m => m.name == "WalkSurface0").transform.position = new Vector3(0f, -100f, 5f);
		magnifier.photoTrans.position = new Vector3(6f, 0f, 0f);
		magnifier.photoTrans.localScale = new Vector3(50f, 50f, 1f);
		Get<MeshRenderer>(magnifier.currentPhoto).sharedMaterial = new Material();
		Get<MeshRenderer>(magnifier.glass).sharedMaterial = new Material();
		Get<MeshRenderer>(magnifier.fade.gameObject);
		magnifier.glass.transform.parent = magnifier.magnifierTrans;
		magnifier.glass.transform.localPosition = Vector3.zero;
		GameObject lens = Make("magnifier");
		lens.transform.parent = magnifier.magnifierTrans;
		lens.transform.localPosition = Vector3.zero;
		magnifier.magnifierAnn.transform.parent = lens.transform;
		magnifier.magnifierAnn.EventsAsset = new AnimationAsset();
		magnifier.magnifierAnn.EventsAsset.Events = new Animation2DEvent[] { new Animation2DEvent(10f, AnimationFlags.EVENT_ONCE,
			new Animation2DFrame[] { new Animation2DFrame(0, "lupa", 100, 1f, 1f, 0f, 0, 0, "", 0, 0, 0, 0, 0f, 0f, 0f, 0f) }) };

		PhotosScript board = Find<PhotosScript>();
		for (int i = 0; i < lupaDetails.Length; i++) {
			GameObject details = LupaPart(board.photoDetails, i.ToString(), Vector3.zero);
			GameObject boxes = LupaPart(board.photoCheckBoxes, i.ToString(), Vector3.zero);
			GameObject ticks = LupaPart(board.photoTicks, i.ToString(), Vector3.zero);
			for (int j = 0; j < lupaDetails[i]; j++) {
				GameObject detail = LupaPart(details.transform, j.ToString(), new Vector3(-4f + 3f * i, -7f + 3f * j, 1f), typeof(BoxCollider), typeof(MeshRenderer));
				detail.layer = GameConfig.iPhotoDetailLayer;
				detail.collider.size = new Vector3(1f, 1f, 1f);
				GameObject box = LupaPart(boxes.transform, j.ToString(), new Vector3(-7f + j * 1.5f, 98f, 0f), typeof(BoxCollider), typeof(MeshRenderer), typeof(ObserverCollider));
				box.layer = (int)Layers.GUI;
				LupaPart(ticks.transform, j.ToString(), box.transform.position, typeof(MeshRenderer));
			}
		}
		board.helpAnn = new Animation2D[] { (Animation2D)Instance(typeof(Animation2D), "helpAnn0") };
		board.helpAnn[0].transform.parent = board.help.transform;
		board.detailFoundClip = new AudioClip();
		board.helpOutClip = new AudioClip();
	}

	// Made before the scene's script: the photos set their moves up (Start) before the board, at the
	// scene's start, puts away those its episode does not show.
	static void LupaPhotos() {
		PhotosScript board = Make("Photos", typeof(PhotosScript)).GetComponent<PhotosScript>();
		board.photo = new PhotoScript[lupaDetails.Length];
		for (int i = 0; i < lupaDetails.Length; i++) {
			GameObject photo = Make("Photo" + i, typeof(BoxCollider), typeof(MeshRenderer), typeof(PhotoScript));
			photo.layer = GameConfig.iPhotoLayer;
			photo.transform.position = new Vector3(-15f, -7f + i * 3.6f, 0f);
			photo.collider.size = new Vector3(10f, 1f, 1f);
			board.photo[i] = photo.GetComponent<PhotoScript>();
		}
	}

	static GameObject LupaPart(Transform parent, string name, Vector3 at, params System.Type[] components) {
		GameObject go = Make(name, components);
		go.transform.parent = parent;
		go.transform.position = at;
		return go;
	}
}

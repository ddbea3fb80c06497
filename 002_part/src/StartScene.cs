using UnityEngine;

public class StartScene : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Update stays off for one second so a key press carried over from the previous scene does
		// not skip the title at once.
		enabled=false;
		Invoke("EnableStartDemo",1.0f);
	}

	void EnableStartDemo() {
		enabled=true;
	}
	// Update is called once per frame
	void Update () {
		// Any key or any finger on the screen starts loading.
		if(Input.anyKeyDown || Input.touchCount>0) {
			Application.LoadLevel(AdventureManager.LoadingScene);
		}
	}
}

/*
 * Unity component whose Start callback is empty, so it does nothing.
 */
using UnityEngine;

public class AnimationTest : MonoBehaviour {

	void Start () {
	
	}
}

/*
 * On start, spawns one cube per capital letter A to Z, named for its letter and textured from the
 * matching Resources texture, in rows of five.
 */
using UnityEngine;

public class CubeSpawner : MonoBehaviour {	
	private const int FIRST_LETTER = 65;
	private const int LETTER_COUNT = 26;
	
	public GameObject cubePrefab;
	
	// Use this for initialization
	void Start () {
		for (int i = FIRST_LETTER; i < FIRST_LETTER + LETTER_COUNT; i += 1) {
			string letter = char.ConvertFromUtf32(i);
			
			Texture2D texture = Resources.Load("Textures/" + letter, typeof(Texture2D)) as Texture2D;
			
			// LETTER_COUNT / 5 is 5 by integer division, so 'M' (index 12) gets row 2, column 2
			// and lands at (1, -1, 0).
			int gridPositionX = (i - FIRST_LETTER) / (LETTER_COUNT / 5);
			int gridPositionY = (i - FIRST_LETTER) % (LETTER_COUNT / 5);
			GameObject instance = Instantiate(cubePrefab, new Vector3(5 - gridPositionY * 2, -5 + gridPositionX * 2, 0), Quaternion.identity) as GameObject;
			instance.name = "Cube" + letter;
			instance.renderer.material.mainTexture = texture;
		}
	}
}

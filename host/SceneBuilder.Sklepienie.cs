using UnityEngine;

// The vault's parts that its game files reach by name or shape (the scene file's, not here).
public static partial class SceneBuilder {
	// The wall that drzwi_open bends (ZawalCutScene moves its mesh's vertices 0 and 3): a quad. The
	// tile puzzle (UkladankaScript) on the "ukladanka" object under "swiat2D": its eight tiles, named
	// "line_column" after the cell each starts on, cell 0_1 empty; over the cells, nine colliders of
	// the same names under "kolidery"; the open safe it shows is the scene's sejfObject.
	static void SklepienieParts(BaseAdventureScene location) {
		MeshFilter wall = Get<MeshFilter>(location.SceneObjects[SklepienieConsts.Objects.scianaSklepienie]);
		wall.mesh.vertices = new Vector3[] { new Vector3(-1f, -1f, 0f), new Vector3(-1f, 1f, 0f), new Vector3(1f, 1f, 0f), new Vector3(1f, -1f, 0f) };
		GameObject puzzle = location.SceneObjects[SklepienieConsts.Objects.ukladanka];
		puzzle.transform.parent = made.Find(m => m.name == "swiat2D").transform;
		UkladankaScript script = Get<UkladankaScript>(puzzle);
		script.sejf = location.SceneObjects[SklepienieConsts.Objects.sejfObject];
		script.kolidery = new ObserverCollider[9];
		GameObject kolidery = Make("kolidery");
		kolidery.transform.parent = puzzle.transform;
		kolidery.transform.localPosition = Vector3.zero;
		for (int i = 0; i < 3; i++)
			for (int j = 0; j < 3; j++) {
				Vector3 at = new Vector3(j * 1.5f, 3f + (2 - i) * 1.5f, 0f);
				if (i != 0 || j != 1) PuzzlePart(puzzle, i + "_" + j, at, typeof(MeshRenderer));
				GameObject cell = PuzzlePart(kolidery, i + "_" + j, at, typeof(BoxCollider), typeof(ObserverCollider));
				cell.GetComponent<BoxCollider>().size = new Vector3(1.4f, 1.4f, 1f);
				script.kolidery[i * 3 + j] = cell.GetComponent<ObserverCollider>();
			}
	}

	static GameObject PuzzlePart(GameObject parent, string name, Vector3 at, params System.Type[] components) {
		GameObject go = Make(name, components);
		go.transform.parent = parent.transform;
		go.transform.localPosition = at;
		return go;
	}
}

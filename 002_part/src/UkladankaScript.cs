/*
 * Runs a 3x3 sliding puzzle whose tiles are found by name under /swiat2D/ukladanka and tracked in
 * elementy, with null marking an empty cell. A touch on one of nine observer colliders names a
 * cell, and the tile there slides into an empty neighbour over one second with a scale bounce.
 * After each move the grid is checked against correctElementyPlacement. Once it is solved, the
 * safe object is shown, the colliders are switched off and the ending cutscene is played or
 * queued.
 */
using UnityEngine;
using System.Collections;

public class UkladankaScript : MonoBehaviour {
	
	private GameObject[,] elementy = new GameObject[3, 3];
	private Vector2[,] vec3elementyPos = new Vector2[3, 3];
	public ObserverCollider[] kolidery;
	private int currentLine;
	private int currentColumn;
	private int destinationLine;
	private int destinationColumn;
	private int[][] destinationFields = new int[][]{
		new int[2], //góra
		new int[2],	//dó³
		new int[2], //lewo
		new int[2]	//prawo
	};
	
	private AnimationCurve[] curveElementyPos = new AnimationCurve[2];
	private AnimationCurve[] curveElementyScale = new AnimationCurve[2];
	
	/// <summary>
	/// This is the expected tile name for each cell; the centre must end up empty, so its entry is
	/// never compared.
	/// </summary>
	private string[,] correctElementyPlacement = new string[,]{
		{"1_2", "2_0", "2_2"},
		{"2_1",  "null",  "0_2"},
		{"1_0", "1_1", "0_0"}
	};
	
	private bool allowToChangePos = false;
	private float changePosTime;
	
	public GameObject sejf;
	
	// Use this for initialization
	void Start () {
		
		//ob³ugiwanie dotyku
		for(int i = 0; i < 9; i++){
			// Expects at least nine colliders, whose object names follow the same "row_column"
			// pattern as the tiles.
			kolidery[i].TouchUp += GetKolider;
		}
		
		//szukanie obiektów ze scene
		GameObject go;
		for(int i = 0; i < 3; i++){
			for(int j = 0; j < 3; j++){
				if((go = GameObject.Find("/swiat2D/ukladanka/" + i + "_" + j)) != null){
					elementy[i,j] = go;
					vec3elementyPos[i,j] = go.transform.localPosition;
				}
			}
		}
		
		// Overrides cell 0,1's rest position with the midpoint of cells 0,0 and 0,2 at row 0's y;
		// for example, x values of -1 and 1 give 0.
		vec3elementyPos[0,1] = new Vector2((vec3elementyPos[0,2].x + vec3elementyPos[0,0].x)/2, vec3elementyPos[0,0].y);
	}
	
	void GetKolider(ObserverTouch kolider){
		//kolider pobiera dane z observerTouch a nie z kolider
		if(!allowToChangePos){
			SoundSystem.Instance.PlayEvent(SoundSystemEvents.SklepienieSpeech.Sklepienie.sfxSklPrzedmiot);
			// Subtracting 48, the code of '0', turns the digit characters of a name like "1_2"
			// into row 1, column 2.
			currentLine = kolider.TouchCollider.gameObject.name[0] - 48;
			currentColumn = kolider.TouchCollider.gameObject.name[2] - 48;
			if(elementy[currentLine, currentColumn] != null){
				// Neighbours are stored in the order up, down, left, right, and CheckField takes
				// the first of them that is inside the grid and empty.
				destinationFields[0][0] = currentLine - 1;
				destinationFields[0][1] = currentColumn;
				destinationFields[1][0] = currentLine + 1;
				destinationFields[1][1] = currentColumn;
				destinationFields[2][0] = currentLine;
				destinationFields[2][1] = currentColumn - 1;
				destinationFields[3][0] = currentLine;
				destinationFields[3][1] = currentColumn + 1;
			}
			CheckField();
			
		}
	}
	
	bool CheckField(){
		for(int i = 0; i < 4; i++){
			if(destinationFields[i][0] >= 0 && destinationFields[i][0] <= 2 && destinationFields[i][1] >= 0 && destinationFields[i][1] <= 2){
				if(elementy[destinationFields[i][0],  destinationFields[i][1]] == null){
					// The grid is updated at once, before the animation, and Update then moves the
					// tile now held in the destination cell.
					elementy[destinationFields[i][0],  destinationFields[i][1]] = elementy[currentLine,  currentColumn];
					destinationLine = destinationFields[i][0];
					destinationColumn = destinationFields[i][1];
					elementy[currentLine, currentColumn] = null;
					
					StartCoroutine(ChangePosCoroutine());
					return true;
				}
			}
		}
		return false;
	}
	
	IEnumerator ChangePosCoroutine(){
		curveElementyPos[0] = AnimationCurve.EaseInOut(0, vec3elementyPos[currentLine, currentColumn].x, 1, vec3elementyPos[destinationLine, destinationColumn].x);
		curveElementyPos[1] = AnimationCurve.EaseInOut(0, vec3elementyPos[currentLine, currentColumn].y, 1, vec3elementyPos[destinationLine, destinationColumn].y);
		// The scale curves start and end at the tile's current scale with a 1.5x key at 0.5 s, so
		// the tile swells mid-slide and returns.
		curveElementyScale[0] = AnimationCurve.EaseInOut(0, elementy[destinationLine, destinationColumn].transform.localScale.x, 1, elementy[destinationLine, destinationColumn].transform.localScale.x);
		curveElementyScale[1] = AnimationCurve.EaseInOut(0, elementy[destinationLine, destinationColumn].transform.localScale.y, 1, elementy[destinationLine, destinationColumn].transform.localScale.y);
		curveElementyScale[0].AddKey(0.5f, elementy[destinationLine, destinationColumn].transform.localScale.x * 1.5f);
		curveElementyScale[1].AddKey(0.5f, elementy[destinationLine, destinationColumn].transform.localScale.y * 1.5f);
		changePosTime = Time.time;
		allowToChangePos = true;
		// Waits the full one-second curve length before checking the solution and accepting
		// touches again.
		yield return new WaitForSeconds(1);
		CheckElementyPlacing();
		allowToChangePos = false;
	}
	
	bool CheckElementyPlacing(){
		if (elementy[1, 1] != null){	//je¿eli œrodek jest zajêty to ¿eby ³adnie jeszcze popykaæ i tak nie pozwalam na poruszanie elementami					
			return false;
		}
		else{
			for(int i = 0; i < 3; i++){
				for(int j = 0; j < 3; j++){
					if((i == 1) && (j == 1))
						continue;
					if(elementy[i,j].name != correctElementyPlacement[i,j])
						return false;
				}
			}
			
			sejf.SetActiveRecursively(true);
			for(int i = 0; i < 9; i++){
				kolidery[i].gameObject.SetActiveRecursively(false);
			}
			SoundSystem.Instance.PlayEvent(SoundSystemEvents.SklepienieSpeech.Sklepienie.sfxSklZapadka);
			// While another cutscene runs, the ending is queued with GlobalBreakLock set instead
			// of being started immediately.
			if(CutsceneManager.Instance.IsPlaying)
			{
				CutsceneManager.Instance.GlobalBreakLock = true;
				CutsceneManager.Instance.QueueCutscene(SklepienieConsts.Cutscenes.ukladanka_end);
			}
			else
			{
				CutsceneManager.Instance.PlayCutsceneOnce(SklepienieConsts.Cutscenes.ukladanka_end);
			}
			return true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(allowToChangePos){
			// The curves are evaluated at the seconds elapsed since the move began, from 0 to 1.
			elementy[destinationLine, destinationColumn].transform.localPosition = new Vector2(curveElementyPos[0].Evaluate(Time.time - changePosTime), curveElementyPos[1].Evaluate(Time.time - changePosTime));
			elementy[destinationLine, destinationColumn].transform.localScale = new Vector3(curveElementyScale[0].Evaluate(Time.time - changePosTime), curveElementyScale[1].Evaluate(Time.time - changePosTime), 0.5f);
		}
		
		if(AdventureManager.IsDeveloper){
			Testy();
		}
	}
	
	/// <summary>
	/// Developer shortcut: holding A shows the safe and runs the ending as a solved puzzle would,
	/// and it also deactivates this object.
	/// </summary>
	void Testy(){
		if(Input.GetKey(KeyCode.A)){
			sejf.SetActiveRecursively(true);
			for(int i = 0; i < 9; i++){
				kolidery[i].gameObject.SetActiveRecursively(false);
			}
			gameObject.active = false;
			if(CutsceneManager.Instance.IsPlaying)
			{
				CutsceneManager.Instance.GlobalBreakLock = true;
				CutsceneManager.Instance.QueueCutscene(SklepienieConsts.Cutscenes.ukladanka_end);
			}
			else
			{
				CutsceneManager.Instance.PlayCutsceneOnce(SklepienieConsts.Cutscenes.ukladanka_end);
			}
		}
	}
}

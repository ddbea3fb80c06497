/*
 * Runs the track animations and sends trash objects along them. SetTracks plays the first N track
 * animations and stops the rest, resolves each path's numbered child points, and tags every trash
 * object with its type, its container and a block of key frame ids. It then starts a
 * self-rescheduling spawn that sends one trash object not already on a track down a random active
 * track every 4 to 8 seconds. TrashScript calls RemoveTrashFromTrack when a piece leaves.
 * DissipateLeftTrash stops spawning and clears the remaining pieces one by one; unless the game is
 * quitting, it then waits for the result cutscenes and shows the main menu.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TracksScript : MonoBehaviour {
	/// <summary>
	/// Set in Start from FindObjectOfType, so Instance is null until some TracksScript has started.
	/// </summary>
	private static TracksScript instance;
	
	public static TracksScript Instance {
		get {
			return instance;
		}
	}
	
	private bool initialized = false;
	
	
	
	public Animation2D[] tracks ;
	
	public Transform[] tracksPath;
	
	/// <summary>
	/// tracksPathPoints[t][k] is the child named k under tracksPath[t]; the arrays are built on the
	/// first SetThis.
	/// </summary>
	private Transform[][] tracksPathPoints=null;
	
	/// <summary>
	/// Track indices still free in the current spawn round.
	/// </summary>
	private List<int> randomTracksList;
	
	
	
	public GameObject[] paperTrashes;
	public GameObject[] glassTrashes;
	public GameObject[] ironTrashes;
	public GameObject[] organicTrashes;
	public GameObject[] plasticTrashes;
	
	private GameObject[][] trashes = null;
	/// <summary>
	/// Trash objects currently sent down a track; a spawn never picks one that is already in it.
	/// </summary>
	private List<GameObject> trashesList = null;
	
	public Transform trashesContainer;
	
	
	/// <summary>
	/// Number of active tracks. SetTracks replaces it, and SetThis accepts values from 0 to
	/// tracks.Length.
	/// </summary>
	private int numberOfTracks = 3;
	
	private int randomTrackIndex;
	private int randomTrashType;
	private int randomTrash;
	
	/// <summary>
	/// Bounds, in seconds, for the delay between spawns.
	/// </summary>
	private float minNexTrashWaitTime = 4f;
	private float maxNexTrashWaitTime = 8f;
	
	
	
	void Start () {
		InitializeThis();
	}
	
	private void InitializeThis(){
		if(initialized){
			return;
		}
		
		instance = FindObjectOfType(typeof(TracksScript)) as TracksScript;
		if(instance != null){
			initialized = true;
		}
	}
	
	public void SetTracks(int numberOfActiveTracks){
		numberOfTracks = numberOfActiveTracks;
		SetThis();
		
		// The track sound is started only if it isn't already playing, so repeated calls don't
		// restart it.
		if(!SortowniaScript.Instance.tracksAudioSource.isPlaying){
			SortowniaScript.Instance.tracksAudioSource.Play();
		}
	}
	
	public void StopTracks(){
		for(int i=0;i<tracks.Length;i++){
			tracks[i].Stop();
		}
	}
	
	private void SetThis(){
		// An out-of-range count returns here, so nothing changes and no spawn is scheduled, while
		// numberOfTracks keeps the value SetTracks stored.
		if(numberOfTracks<0||numberOfTracks>tracks.Length){
			return;
		}
		
		// With 5 tracks and 2 active, tracks 0 and 1 play, and tracks 2 to 4 stop and rewind to
		// frame 0.
		for(int i=0;i<tracks.Length;i++){
			if(i<numberOfTracks){
				if(!tracks[i].IsPlaying){
					tracks[i].Play();
				}
			}
			else{
				if(tracks[i].IsPlaying){
					tracks[i].Stop();
				}
				tracks[i].SetFrame(0);
			}
		}
		
		if(tracksPathPoints==null){
			tracksPathPoints = new Transform[tracksPath.Length][];
		}
		for(int i=0;i<tracksPathPoints.Length;i++){
			if(tracksPathPoints[i]==null){
				// Points are looked up by the names "0", "1" and so on, so their order comes from
				// the names, not the hierarchy. Arrays sized on the first call keep that size even
				// if children are added later.
				tracksPathPoints[i] = new Transform[tracksPath[i].childCount];
			}
			for(int j=0;j<tracksPathPoints[i].Length;j++){
				tracksPathPoints[i][j]=tracksPath[i].FindChild(j.ToString());
			}
		}
		
		
		TrashScript tmpTrashScript;
		// Each trash object gets a block of 10 key frame ids, and TrashScript uses sequenceId to
		// sequenceId+6 within it. With three paper and two glass objects, paper takes 0, 10 and
		// 20, and glass takes 30 and 40.
		int numerOfSequence=0;
		
		if(trashes==null){
			trashes = new GameObject[5][];
		}
		
		if(trashes[0]==null){
			trashes[0] = new GameObject[paperTrashes.Length];
		}
		for(int i=0;i<trashes[0].Length;i++){
			trashes[0][i]=paperTrashes[i];
			tmpTrashScript = trashes[0][i].GetComponent(typeof(TrashScript)) as TrashScript;
			tmpTrashScript.trashesContainer = this.trashesContainer;
			tmpTrashScript.trashId=0;
			tmpTrashScript.sequenceId=numerOfSequence;
			numerOfSequence+=10;
		}
		
		if(trashes[1]==null){
			trashes[1] = new GameObject[glassTrashes.Length];
		}
		for(int i=0;i<trashes[1].Length;i++){
			trashes[1][i]=glassTrashes[i];
			tmpTrashScript = trashes[1][i].GetComponent(typeof(TrashScript)) as TrashScript;
			tmpTrashScript.trashesContainer = this.trashesContainer;
			tmpTrashScript.trashId=1;
			tmpTrashScript.sequenceId=numerOfSequence;
			numerOfSequence+=10;
		}
		
		if(trashes[2]==null){
			trashes[2] = new GameObject[ironTrashes.Length];
		}
		for(int i=0;i<trashes[2].Length;i++){
			trashes[2][i]=ironTrashes[i];
			tmpTrashScript = trashes[2][i].GetComponent(typeof(TrashScript)) as TrashScript;
			tmpTrashScript.trashesContainer = this.trashesContainer;
			tmpTrashScript.trashId=2;
			tmpTrashScript.sequenceId=numerOfSequence;
			numerOfSequence+=10;
		}
		
		if(trashes[3]==null){
			trashes[3] = new GameObject[organicTrashes.Length];
		}
		for(int i=0;i<trashes[3].Length;i++){
			trashes[3][i]=organicTrashes[i];
			tmpTrashScript = trashes[3][i].GetComponent(typeof(TrashScript)) as TrashScript;
			tmpTrashScript.trashesContainer = this.trashesContainer;
			tmpTrashScript.trashId=3;
			tmpTrashScript.sequenceId=numerOfSequence;
			numerOfSequence+=10;
		}
		if(trashes[4]==null){
			trashes[4] = new GameObject[plasticTrashes.Length];
		}
		for(int i=0;i<trashes[4].Length;i++){
			trashes[4][i]=plasticTrashes[i];
			tmpTrashScript = trashes[4][i].GetComponent(typeof(TrashScript)) as TrashScript;
			tmpTrashScript.trashesContainer = this.trashesContainer;
			tmpTrashScript.trashId=4;
			tmpTrashScript.sequenceId=numerOfSequence;
			numerOfSequence+=10;
		}
		
		
		// Trash pieces don't collide with each other, only with other layers.
		Physics.IgnoreLayerCollision(GameConfig.iTrashLayer,GameConfig.iTrashLayer);
		if(randomTracksList!=null){
			// Emptying the list makes the next spawn start a fresh round over the new track count.
			randomTracksList.Clear();
		}
		InstantiateTrash();
	}
	
	
	private void InstantiateTrash(){
		if(randomTracksList==null){
			randomTracksList = new List<int>();
		}
		if(trashesList==null){
			trashesList = new List<GameObject>();
		}
		
		// Round refill: each active track gets one piece before any track gets a second.
		if(randomTracksList.Count==0){
			for(int i=0;i<numberOfTracks;i++){
				randomTracksList.Add(i);
			}
		}
		
		randomTrackIndex = Random.Range(0,randomTracksList.Count);
		
		
		// Redraws until the picked object isn't already on a track. Types are drawn from 0 up to
		// the carriage count, exclusive, so only that many trash arrays are used.
		do{
			randomTrashType = Random.Range(0,CarriageScript.Instance.GetNumberOfCarriages);
			randomTrash = Random.Range(0,trashes[randomTrashType].Length);							//wybiera losowy œmieæ z tablicy œmieci wybranego wczeœniej typu
		}while(trashesList.Contains(trashes[randomTrashType][randomTrash]));
		
		GameObject tmpTrash = trashes[randomTrashType][randomTrash];
		trashesList.Add(tmpTrash);
		
		TrashScript tmpTrashScript = tmpTrash.GetComponent(typeof(TrashScript)) as TrashScript;
		tmpTrashScript.Move(tracksPathPoints[randomTracksList[randomTrackIndex]]);
		// The used track leaves the current round.
		randomTracksList.RemoveAt(randomTrackIndex);
		
		// Reschedules itself; DissipateLeftTrash ends this chain with CancelInvoke.
		Invoke("InstantiateTrash",Random.Range(minNexTrashWaitTime,maxNexTrashWaitTime));
	}
	
	
	/// <summary>
	/// Removes the first matching entry; an object that isn't in the list is ignored.
	/// </summary>
	public void RemoveTrashFromTrack(GameObject trash){
		for(int i=0;i<trashesList.Count;i++){
			if(trash==trashesList[i]){
				trashesList.Remove(trash);
				break;
			}
		}
	}
	
	
	public void DissipateLeftTrash(){
		CancelInvoke("InstantiateTrash");
		
		// Snapshot of the scripts, needed because DissipateTrash calls RemoveTrashFromTrack and so
		// shrinks trashesList while the coroutine runs.
		List<TrashScript> trashesLeft = new List<TrashScript>();
		
		// If nothing was ever spawned, trashesList is null, no coroutine starts and the menu
		// return is not reached.
		if(trashesList!=null){
			for(int i=0;i<trashesList.Count;i++){
				TrashScript tmpTrashScript = trashesList[i].GetComponent(typeof(TrashScript)) as TrashScript;
				trashesLeft.Add(tmpTrashScript);
			}
			
			StartCoroutine(DissipateLeftTrashCoroutine(trashesLeft));
		}
	}
	
	private IEnumerator DissipateLeftTrashCoroutine(List<TrashScript> trashesLeft){
		for(int i=0;i<trashesLeft.Count;i++){
			trashesLeft[i].DissipateTrash();
			// One vanish sound per piece, with 0.25 seconds after each, so four pieces take about
			// one second.
			SortowniaScript.Instance.oneShotAudioSource.PlayOneShot(SortowniaScript.Instance.oneShotSounds[(int)SortowniaScript.OneShotSounds.Vanish]);
			yield return new WaitForSeconds(0.25f);
		}
		
		// When quitting, the wait for the result cutscenes and the return to the main menu are
		// skipped. A frame passes first, so that the Cheat button's quit, set just after the cheat
		// started this with nothing left to dissipate, is seen.
		yield return 0;
		if(SortowniaScript.Instance.GetGameState !=	SortowniaScript.State.Quit){
			// Waits one frame at a time while any of the three cutscenes is still playing.
			do{
				yield return 0;
			}while(CutsceneManager.Instance.IsCutscenePlaying(SortowniaConsts.Cutscenes.sukces) || CutsceneManager.Instance.IsCutscenePlaying(SortowniaConsts.Cutscenes.porazka) || CutsceneManager.Instance.IsCutscenePlaying(SortowniaConsts.Cutscenes.pytanie));
			
			SubtitlesManager.Instance.HideDefault();
			SortowniaScript.Instance.SwitchStateToNotStarded();
			SortowniaScript.Instance.DisplayMianMenu();
		}
	}
}

/*
 * Runs a HUD made of a row of menu buttons (map, notebook, task, hint toggle) and a horizontally
 * scrolling strip of inventory item buttons opened by the inventory button. Update drives the
 * strip as a state machine: Hidden, Showing, Visible, Hiding, then back to Hidden. Combining two
 * items adds a branch, InvokeUsingItems, UsingItems, CommitItems, that returns to Visible, and
 * changes made through the UIState property run SetUIState. Item x positions move toward
 * targetPositions each frame, and UpdateVisible fades and turns edge items using copies borrowed
 * from a 32-material pool. AddItem, RemoveItem and UpdateItem either act at once or queue
 * operations that UpdateQueue runs one at a time, and Initialize must run first because Awake
 * leaves the component disabled.
 */
using System.Collections.Generic;
using System.Collections;

using UnityEngine;

using static Animate;

public class GameUI : MonoBehaviour
{
	/// <summary>
	/// Strip x past which items start fading and turning on the right; Initialize and ForceUpdate
	/// recompute it as PaddingLeft + (ItemsCount - 1) * ItemWidth.
	/// </summary>
	protected float RightX=38.5f;
	/// <summary>
	/// Strip x past which an item is fully off the right edge; Initialize and ForceUpdate set it to
	/// RightX + ItemWidth.
	/// </summary>
	protected float RightVisible=41.5f;

    public static readonly float MenuButtonSpace = 10;
    public static readonly float MenuRightMargin = 15;
    /// <summary>
    /// Strip x of the first fully shown slot; AdjustVisible never lets the first item's target sit
    /// right of it.
    /// </summary>
    public static readonly float PaddingLeft = 7;
    /// <summary>
    /// Distance between neighbouring item slots; all slot positions are multiples or offsets of
    /// this value.
    /// </summary>
    public static readonly float ItemWidth = 3.5f;

    /// <summary>
    /// Strip x left of which an item is fully hidden; between this and PaddingLeft it fades in.
    /// </summary>
    public static readonly float LeftVisible = 2;

	/// <summary>
	/// Layer given to fully shown item buttons; FirstGUI looks for the first button on this layer.
	/// </summary>
	private const int GameUILayer = 13;
	/// <summary>
	/// Layer given to buttons that are off the strip or inside the right fade zone.
	/// </summary>
	private const int HiddenUILayer = 19;
	
	public ObserverCollider MapButton;
	public ObserverCollider InventoryButton;
	public ObserverCollider TaskButton;
	public ObserverCollider BackingBtn;
	public ObserverCollider NotebookBtn;
	public ObserverCollider HintOnBtn;

	public Animation2D TaskAnn;
	public Animation2D MapAnn;
	public Animation2D NotebookAnn;

	public Animation2D InventoryFront;
	public Animation2D InventoryBack;

	public Animation2D HintOnAnn;

	public Transform Inventory;
	public Camera UICam;

	public UIItem[] ItemButtons;
	[System.NonSerialized] public AdventureManager ManagerScript;

	/// <summary>
	/// Number of item slots that fit across the camera; the default is replaced by Initialize and
	/// ForceUpdate.
	/// </summary>
	[System.NonSerialized] public int ItemsCount = 15;

	/// <summary>
	/// Backing field for UIState; Initialize writes it directly, which skips the transition work in
	/// SetUIState.
	/// </summary>
	private GameUIState uiState;
	public float UIScrollSpeed = 15f;

	/// <summary>
	/// Seconds into the current show, hide or scroll animation; it is compared against duration.
	/// </summary>
	protected float elapsed;
	protected float duration = 1.5f;

	public Material[] Materials;
	/// <summary>
	/// Pool of material copies handed to items in the fade zones, so changing their alpha leaves
	/// defaultUI untouched.
	/// </summary>
	private List<Material> materials;

	public Material defaultUI;

    /// <summary>
    /// Per-button target x: the eased start value while showing, the start x while hiding, and the
    /// value approached by SetVisiblePositions while visible.
    /// </summary>
    [System.NonSerialized] public float[] targetPositions;
	/// <summary>
	/// Per-button change in x used by the eased show and hide: the final slot when showing, minus
	/// the current x when hiding.
	/// </summary>
	private float[] deltaPosition;

	/// <summary>
	/// First and last button indices that were on screen when hiding began; -1 when none were,
	/// which makes hiding finish at once.
	/// </summary>
	private int visibleStart=-1;
	private int visibleEnd=-1;

	/// <summary>
	/// Collider that focus is currently on, set by GameUI_FocusOn and used by GameUI_TouchUp.
	/// </summary>
	private ObserverCollider touched;
	/// <summary>
	/// Item button picked first and attached to the cursor; a second pick of another button
	/// combines the two.
	/// </summary>
	private ObserverCollider selected;

	protected NotesUI notesInstance;
	protected MapUI mapInstance;

	private List<UIEffect> effects;
	private List<UIEffect> PlayingEffects;

	/// <summary>
	/// Strip x of the first and last buttons when a scroll or snap started; AdjustVisible measures
	/// its offset from these.
	/// </summary>
	private float localStart;
	private float localEnd;

	public GameObject ButtonPrefab;
	public GameObject HelperPrefeab;
	public GameObject PodkladPrefab;

	private Quaternion qIdentity=Quaternion.identity;
	private Vector3 localRot;
	private Vector3 rotVector=Vector3.zero;

	private bool uiEnabled = true;
	private Color whiteColor = new Color(1f, 1f, 1f, 1f);

	/// <summary>
	/// Pending IUIBaseOperation objects; EnqueueOperation always puts a UIOpenOperation in front
	/// when it finds the queue empty.
	/// </summary>
	private Queue queOperations;

	private IAnimateKeyFrame hideMapaUISeq;
    private IAnimateKeyFrame hideUINoBlinkSeq;
	private IAnimateKeyFrame showMapaUISeq;

	private IAnimateKeyFrame hideUINoHintSeq;
	private IAnimateKeyFrame showUINoHintSeq;
	private IAnimateKeyFrame showNotesUISeq;
	private IAnimateKeyFrame hideNotesUISeq;

	/// <summary>
	/// Item produced by a successful combine, shown on the surviving button once CommitItems
	/// finishes.
	/// </summary>
	private AdventureItem spawnedItem;

    /// <summary>
    /// Index of the button to remove and of the button to reuse for spawnedItem; CommitInventoryUse
    /// sets both and UpdateCommitItems uses them.
    /// </summary>
    private int removeIndex = -1;
    private int replaceIndex = -1;

	/// <summary>
	/// The first and second picked items of a combine, in pick order, kept until RevertInventoryUse
	/// or CommitInventoryUse clears them.
	/// </summary>
	private UIItem itemUse;
	private UIItem itemUseWith;

	/// <summary>
	/// Index of the item placed at PaddingLeft when the strip opens; hiding stores the first
	/// on-screen item here so it reopens at the same spot.
	/// </summary>
	private int startItem;

	/// <summary>
	/// True while queued operations are running; the menu button handlers ignore touches during
	/// this time.
	/// </summary>
	private bool runningQueue;

	public event GUIFinshedEventHandler GuiFinished;

	public GameUIState UIState
	{
		get { return uiState; }
		// Goes through SetUIState, so show, hide and snap preparation happen on assignment, and
		// assigning the current state does nothing.
		set { SetUIState(value); }
	}

	public ObserverCollider Selected { get { return selected; } }

	public int StartItem
	{
		get { return startItem; }
	}

	public bool UIEnabled
	{
		get { return uiEnabled; }
		set { uiEnabled = value; }
	}

	void Awake()
	{
		// Keeps Update from running before Initialize has set ManagerScript, the pools and the
		// sequences; Initialize enables the component again.
		enabled = false;
	}

	/// <summary>
	/// Linear search over every button's Items for the given transform; on a miss it returns false
	/// with both indices left at -1.
	/// </summary>
	private bool GetTransformUIIndex(Transform src, out int buttonIdx,out int subIndex)
	{
		buttonIdx=-1;subIndex=-1;
		for (int i=0;i<ItemButtons.Length;i++){
			for (int j=0;j<ItemButtons[i].Items.Length;j++){
				if (ItemButtons[i].Items[j].transform==src){
					buttonIdx=i;subIndex=j;return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Returns the index of the button whose collider is src, or -1.
	/// </summary>
	private int GetButtonColliderUIIndex(ObserverCollider src)
	{
		for (int i=0;i<ItemButtons.Length;i++){
			if (ItemButtons[i].Button==src){
				return i;
			}
		}
		return -1;
	}

	/// <summary>
	/// Unity calls Reset in the editor; it links the fields to scene objects found by name and
	/// throws if any of them is missing.
	/// </summary>
	private void Reset()
	{
		MapButton = GameObject.Find("mapa").GetComponent(typeof(ObserverCollider)) as ObserverCollider;
		InventoryButton = GameObject.Find("torba").GetComponent(typeof(ObserverCollider)) as ObserverCollider;
		TaskButton = GameObject.Find("zadania").GetComponent(typeof(ObserverCollider)) as ObserverCollider;
		BackingBtn = GameObject.Find("podkladUI").GetComponent(typeof(ObserverCollider)) as ObserverCollider;
		MapButton.transform.localScale = Vector3.one;
		InventoryButton.transform.localScale = Vector3.one;
		TaskButton.transform.localScale = Vector3.one;

		Inventory = GameObject.Find("przedmioty").transform;
	}

	public void HideMapaGUI()
	{
		// Sets the shared material's alpha to zero, so every renderer using that material goes
		// transparent before the sequence shows the map marker.
		MapAnn.renderer.sharedMaterial.color = new Color (1f, 1f, 1f, 0f);
        Animate.Instance.StartKeyFrame(hideMapaUISeq);
	}
	
    public void HideGUInoBlink()
	{
        Animate.Instance.StartKeyFrame(hideUINoBlinkSeq);
	}
	
    public void ShowMapaGUI()
	{
        Animate.Instance.StartKeyFrame(showMapaUISeq);
	}

	public Material ObtainMaterial()
	{
		if(materials.Count>0){
			Material rv=materials[materials.Count-1];
			materials.RemoveAt(materials.Count-1);
            return rv;
		}
		throw new UnityException("Not enough materials");
	}

	private void ReleaseMaterial(Material mat)
	{
		materials.Add(mat);
	}

	/// <summary>
	/// Subscribes the strip handlers once per button; a non-null UserData marks it as attached, and
	/// it is later cast back to UIItem in the handlers.
	/// </summary>
	private void AttachButton(UIItem item)
	{
		if(item.Button.UserData==null){
			item.Button.BeginMove += GameUI_BeginMove;
			item.Button.Moving += GameUI_Move;
			item.Button.EndMove += GameUI_EndMove;
			item.Button.TouchDown += GameUI_TouchDown;
			item.Button.TouchUp += GameUI_TouchUp;
			item.Button.FocusOn += GameUI_FocusOn;
			item.Button.FocusOff += GameUI_FocusOff;
			item.Button.UserData=item;
		}else if(Debugger.GameUIDebugger){
			Debug.LogWarning("Trying to attach already attached button "+item.Button.name);
		}		
	}

	/// <summary>
	/// Removing delegates that were never added is harmless in C#, so this can run on a button that
	/// is not attached; clearing UserData lets AttachButton run again.
	/// </summary>
	private void DetachButton(UIItem item)
	{
		item.Button.BeginMove-= GameUI_BeginMove;
		item.Button.Moving -= GameUI_Move;
		item.Button.EndMove -= GameUI_EndMove;
		item.Button.TouchDown -= GameUI_TouchDown;
		item.Button.TouchUp -= GameUI_TouchUp;
		item.Button.FocusOn -= GameUI_FocusOn;
		item.Button.FocusOff -= GameUI_FocusOff;
		item.Button.UserData=null;
	}

	private void GameUI_FocusOn(ObserverCollider col)
	{
		touched = col;
		// Focus is ignored unless the strip is fully Visible and the collider is not the selected
		// item or one of the pair being combined, so their selection highlight stays.
		if(UIState!=GameUIState.Visible || (selected!=null && selected==col || (itemUseWith != null && itemUseWith.Button == col || itemUse != null && itemUse.Button == col))){
			return;
		}
		((UIItem)col.UserData).FocusItem(true);
		// Stopping first restarts the focus sound when focus moves quickly between items.
		SoundSystem.Instance.StopEvent(SoundSystemEvents.TasksSpeech.Tasks.snd_focus);
		SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_focus);
	}

	private void GameUI_FocusOff(ObserverCollider col)
	{
		// Same guard as FocusOn; touched is cleared only when the guard passes.
		if(UIState!=GameUIState.Visible || (selected!=null && selected == col||(itemUseWith!=null && itemUseWith.Button==col || itemUse!=null && itemUse.Button==col))){
			return;
		}
		((UIItem)col.UserData).FocusItem(false);
		touched=null;
	}
	
	private void GameUI_TouchUp(ObserverTouch touch)
    {
        // Only a fully visible strip, outside an unbreakable cutscene and while the game is not
        // paused, takes item clicks.
        if (UIState != GameUIState.Visible || CutsceneManager.Instance.CannotBreakCurrent || ManagerScript.IsPaused) return;
		
		if(touched!=null)
        {
		    // Clicking the selected item again deselects it, and it keeps a focus highlight if the
		    // pointer is still over it.
		    if(touched==selected)
            {
				selected = touched;
				if(DragObserver.Instance.CurrentFocus == selected){
                    ((UIItem)selected.UserData).FocusItem(true);
                }
                else{
                    ((UIItem)selected.UserData).SelectItem(false);
                }
				CursorUI.Instance.DetachItem();
                selected = null;
			} 
            else
            {
                // A second, different item while one is selected starts a combine; Update calls
                // ManagerScript.InventoryUseWith on the next InvokeUsingItems frame, with the
                // first pick as itemUse.
                if (selected!=null) {
					itemUse=selected.UserData as UIItem;
					itemUseWith = touched.UserData as UIItem;
                    UIState = GameUIState.InvokeUsingItems;
				}
				// The newly touched item always becomes the selection and follows the cursor, even
				// when a combine was just started.
				selected = touched;
				((UIItem)selected.UserData).SelectItem(true);
				CursorUI.Instance.AttachItem(((UIItem)selected.UserData).Items);
			}
		}
	}

	private void GameUI_TouchDown(ObserverTouch touch)
	{
	}
	
	private void GameUI_BeginMove(ObserverTouch touch)
	{
	}
	
	private void GameUI_Move(ObserverTouch touch)
	{
	}
	
	private void GameUI_EndMove(ObserverTouch touch)
	{

	}
	
	private void InventoryButton_TouchDown(ObserverTouch touch)
    {
        // While blocked, a touch can still skip ahead in the current cutscene if that cutscene
        // allows fast-forward.
        if (runningQueue || CutsceneManager.Instance.CannotBreakCurrent || ManagerScript.IsPaused)
        {
            if (CutsceneManager.Instance.CanFastForwadCurrent)
            {
                CutsceneManager.Instance.PlayingCutscene.FindNextFastForwardMarker();
            }
            return;
        }
        // Opens only from Hidden and only with at least one item; touches during Hiding or the
        // combine states do nothing.
        if (uiState == GameUIState.Hidden  && ItemButtons!=null && ItemButtons.Length>0)
        {
			UIState=GameUIState.Showing;
			SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_wybor_ikony_2);
		}
        else if(uiState == GameUIState.Visible || uiState==GameUIState.Showing)
        {
			DeselectUI();
            UIState = GameUIState.Hiding;
			SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_wybor_ikony_2);
		}
	}
	
	private void MapButton_TouchDown(ObserverTouch touch)
	{
		// Also blocked while the map-open cutscene or the map show/hide sequences play, so they
		// cannot overlap.
		if (runningQueue || CutsceneManager.Instance.CannotBreakCurrent || CutsceneManager.Instance.IsCutscenePlaying(GlobalCutscenes.KretesOpenMap) ||
            Animate.Instance.IsPlaying(showMapaUISeq) || Animate.Instance.IsPlaying(hideMapaUISeq) || ManagerScript.IsPaused)
        {
            if (CutsceneManager.Instance.CanFastForwadCurrent)
            {
                CutsceneManager.Instance.PlayingCutscene.FindNextFastForwardMarker();
            }
            return;
        }
        // A running cutscene is stopped; with none, the hero is stopped instead.
        if (CutsceneManager.Instance.IsPlaying)
        {
            CutsceneManager.Instance.StopCutscene();
        }
        else if (ManagerScript.CurrentHero != null)
        {
            ManagerScript.CurrentHero.Stop();
        }
        // With a map already open the button closes it; otherwise the scene is locked and the
        // map-open cutscene is played.
        if (mapInstance != null)
        {
            mapInstance.OnCloseMap();
        }
        else
        {
            ManagerScript.LockScene();
            DeselectUI();
			CutsceneManager.Instance.StopCutscene();
			CutsceneManager.Instance.PlayCutscene(GlobalCutscenes.KretesOpenMap);
			SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_wybor_ikony_2);
		}
	}
	
	private void NotesBtn_TouchDown(ObserverTouch touch)
    {
        // Also blocked while the notes-open cutscene or the notes show/hide sequences play.
        if (runningQueue || CutsceneManager.Instance.CannotBreakCurrent || CutsceneManager.Instance.IsCutscenePlaying(GlobalCutscenes.KretesOpenNotes) ||
                Animate.Instance.IsPlaying(showNotesUISeq) || Animate.Instance.IsPlaying(hideNotesUISeq) || ManagerScript.IsPaused)
        {
            if (CutsceneManager.Instance.CanFastForwadCurrent)
            {
                CutsceneManager.Instance.PlayingCutscene.FindNextFastForwardMarker();
            }
            return;
        }
        if (CutsceneManager.Instance.IsPlaying)
        {
            CutsceneManager.Instance.StopCutscene();
        }
        else if (ManagerScript.CurrentHero != null)
        {
            ManagerScript.CurrentHero.Stop();
        }
        // With no notes open it starts the notes-open cutscene; open notes close only if they are
        // Opened and NotesUI.CanClose agrees.
        if (notesInstance == null)
        {
            ManagerScript.LockScene();
            DeselectUI();
            CutsceneManager.Instance.PlayCutscene(GlobalCutscenes.KretesOpenNotes);
            SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_wybor_ikony_2);
        }
        else if(notesInstance.State == NotesState.Opened && notesInstance.CanClose())
        {
			SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_wybor_ikony_2);
            notesInstance.Close();
        }
	}

	public NotesUI CreateNotesUI()
	{
		// The notes object comes from the manager and is placed at the origin of the scene's 2D
		// camera; a null result throws.
		GameObject go = ManagerScript.CreateNotes();
		if(go==null){
			throw new UnityException("Notes instatiation error");
		}
        go.transform.parent = ManagerScript.CurrentScene.Cam2D.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        NotesUI rv = go.GetComponent<NotesUI>();
        rv.Initialize(ManagerScript.CurrentScene);
        return rv;
    }
	
    /// <summary>
    /// Throws if notes are already open, so each open must be matched by OnNotesClosed.
    /// </summary>
    public void OpenNotes()
	{
		if(notesInstance==null){
			notesInstance = CreateNotesUI();
			notesInstance.Open();
		}else{
			throw new UnityException("Notes already opened");
		}
	}

	public MapUI CreateMapUI()
	{
		// Loads the map prefab from Resources and places it under this object's grandparent at z
		// -90, turned 180 degrees about y; a missing prefab or failed instantiate throws.
		GameObject go = Resources.Load("Prefabs/MapUI", typeof(GameObject)) as GameObject;
		if(go==null){
			throw new UnityException("MapUI prefab not available");
		}
		GameObject ngo = Object.Instantiate(go) as GameObject;
		if(ngo==null){
			throw new UnityException("Cannot instantiate mapUI prefab");
		}

        MapUI rv = ngo.GetComponent<MapUI>();
		rv.transform.parent = transform.parent.parent;
		rv.transform.localPosition = new Vector3(0, 0, -90);
		rv.transform.localRotation = Quaternion.Euler(0, 180, 0);
        rv.Initialize(ManagerScript.CurrentScene);
        return rv;
    }
	
    /// <summary>
    /// Throws if a map is already open; OnMapClosed clears mapInstance.
    /// </summary>
    public void ShowMap()
    {
		if(mapInstance!=null){
			throw new UnityException("Map is already open!");
		}
		mapInstance = CreateMapUI();
		mapInstance.ShowMap ();
	}

	/// <summary>
	/// Destroys the notes object and plays showNotesUISeq, whose last step calls OnFinished and
	/// raises GuiFinished.
	/// </summary>
	public void OnNotesClosed()
	{
		if(notesInstance==null){
			throw new UnityException("Trying to close non-existent notes instance");
		}
		Destroy(notesInstance.gameObject);
		notesInstance=null;
        ShowNotesUI();
    }
	
    /// <summary>
    /// Destroys the map object; it throws if no map is open.
    /// </summary>
    public void OnMapClosed()
    {
		if(mapInstance==null){
			throw new UnityException("Trying to close non-existent map instance");
		}
		Destroy(mapInstance.gameObject);
		mapInstance=null;
	}
	
	/// <summary>
	/// Stops any cutscene or the hero, drops the current selection and toggles the hint highlight.
	/// </summary>
	private void TaskButton_TouchDown(ObserverTouch touch)
	{
        if (runningQueue || CutsceneManager.Instance.CannotBreakCurrent)
        {
            if (CutsceneManager.Instance.CanFastForwadCurrent)
            {
                CutsceneManager.Instance.PlayingCutscene.FindNextFastForwardMarker();
            }
            return;
        }
        if (CutsceneManager.Instance.IsPlaying)
        { 
            CutsceneManager.Instance.StopCutscene();
        }
        else if (ManagerScript.CurrentHero != null)
        {
            ManagerScript.CurrentHero.Stop();
        }
        DeselectUI();
        ManagerScript.CurrentScene.HintUIScript.ToggleHighlight();
        SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_wybor_ikony_2);
    }
	
	private void HintOnButton_TouchDown(ObserverTouch touch)
	{
		// Turning hints off hides the marker, all subtitles and the hint machine; turning them on
		// shows the marker, the current hint message if there is one, and the hint machine.
		if(GameConfig.HintOn)
		{
			HintOnAnn.animation.Play("hide");
			SubtitlesManager.ForceHideAllSubtitles();

            GameConfig.HintOn = false;

            ManagerScript.CurrentScene.HintUIScript.RemoveHintMachineNow(false);
		}
		else
		{
            GameConfig.HintOn = true;
			HintOnAnn.renderer.enabled = true;
			HintOnAnn.animation.Play("show");
			if(ManagerScript.GetHintMessage()!=null)
			{
				SubtitlesManager.ShowHintSubtitle (ManagerScript.GetHintMessage().TaskHint.Message);
			}
            ManagerScript.CurrentScene.HintUIScript.AddHintMachine(true);
		}
		SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_wybor_ikony_2);
	}

	/// <summary>
	/// Removes this class's handlers from the map, inventory, task and notebook buttons and routes
	/// the first three to the scene, which must be a PiwnicaKretesa1 or the subscription throws;
	/// the notebook is left with no handlers.
	/// </summary>
	public void TutorialInitialize(BaseAdventureScene script)
	{
		MapButton.TouchDown -= MapButton_TouchDown;
		MapButton.FocusOn -= UIButtonFocusOn;
		MapButton.FocusOff -= UIButtonFocusOff;
		InventoryButton.TouchDown -= InventoryButton_TouchDown;
		InventoryButton.FocusOn -= UIButtonFocusOn;
		InventoryButton.FocusOff -= UIButtonFocusOff;
		TaskButton.TouchDown -= TaskButton_TouchDown;
		TaskButton.FocusOn -= UIButtonFocusOn;
		TaskButton.FocusOff -= UIButtonFocusOff;
		NotebookBtn.TouchDown -= NotesBtn_TouchDown;
		NotebookBtn.FocusOn -= UIButtonFocusOn;
		NotebookBtn.FocusOff -= UIButtonFocusOff;
		MapButton.TouchDown += (script as PiwnicaKretesa1).MapButton_TouchDown;
		InventoryButton.TouchDown += (script as PiwnicaKretesa1).InventoryButton_TouchDown;
		TaskButton.TouchDown += (script as PiwnicaKretesa1).TaskButton_TouchDown;
	}

    /// <summary>
    /// Adds the handlers back without removing them first; C# events keep duplicate subscriptions,
    /// so call it only after TutorialInitialize has removed them.
    /// </summary>
    public void NormalInitialize()
    {
        MapButton.TouchDown += MapButton_TouchDown;
		MapButton.FocusOn += UIButtonFocusOn;
		MapButton.FocusOff += UIButtonFocusOff;
        InventoryButton.TouchDown += InventoryButton_TouchDown;
		InventoryButton.FocusOn += UIButtonFocusOn;
		InventoryButton.FocusOff += UIButtonFocusOff;
        TaskButton.TouchDown += TaskButton_TouchDown;
		TaskButton.FocusOn += UIButtonFocusOn;
		TaskButton.FocusOff += UIButtonFocusOff;
        NotebookBtn.TouchDown += NotesBtn_TouchDown;
		NotebookBtn.FocusOn += UIButtonFocusOn;
		NotebookBtn.FocusOff += UIButtonFocusOff;
	}

	private void UIButtonFocusOn(ObserverCollider col)
	{
		CursorUI.Instance.Cursor=CursorType.Item;
	}
	
	private void UIButtonFocusOff(ObserverCollider col)
	{
		CursorUI.Instance.Cursor=CursorType.Normal;
	}
	
	/// <summary>
	/// Only the transitions below do extra work; any other change, such as Visible to
	/// InvokeUsingItems or UsingItems to Visible, just records the new state.
	/// </summary>
	private void SetUIState(GameUIState state)
    {
        if (Debugger.GameUIDebugger)
        {
            Debug.Log(state + " : " + uiState);
        }
		if (state == uiState) return;
		if(state==GameUIState.Showing && uiState==GameUIState.Hidden){
            // Show duration shrinks with free space: with ItemsCount 9 and 3 items it is 0.5 +
            // 1/6, about 0.67 s; once the items fill ItemsCount - 1 slots or more it is 1.5 s.
            PrepareShowing(ItemButtons.Length < ItemsCount ? 0.5f + 1f / (ItemsCount - ItemButtons.Length) : 1.5f);
        }
        else if (state == GameUIState.Visible && uiState == GameUIState.Showing) 
        {
			// Places every button in its slot counted from startItem, so with startItem 2 item 0
			// sits at 0, item 2 at 7 and item 3 at 10.5, then makes each clickable.
			for(int i=0;i<ItemButtons.Length;i++){
				ItemButtons[i].SetLocalPosition(PaddingLeft+ItemWidth*(i-startItem),0f);
				AttachButton(ItemButtons[i]);
			}
			BackingBtn.BeginMove+= GameUI_BeginMove;
			BackingBtn.Moving+= GameUI_Move;
			BackingBtn.EndMove+= GameUI_EndMove;
			// Records the strip span and snaps it to the slot grid inside the allowed range.
			localStart=ItemButtons[0].GetLocalPosition().x;
			localEnd=ItemButtons[ItemButtons.Length-1].GetLocalPosition().x;
			AdjustVisible(0f,true);
        }
        else if (state == GameUIState.Hiding && (uiState == GameUIState.Visible || uiState == GameUIState.Showing))
        {
            // Hiding while still showing mirrors the progress against the 1-second hiding duration
            // set below; from Visible it starts fresh and remembers the first on-layer button for
            // the next opening.
            if(uiState == GameUIState.Showing)
            {
                elapsed = 1f - elapsed;
            }
            else{
                startItem = FirstGUI;
                elapsed = 0;
            }
			rotVector=Vector3.zero;
			BackingBtn.BeginMove-= GameUI_BeginMove;
			BackingBtn.Moving-= GameUI_Move;
			BackingBtn.EndMove-= GameUI_EndMove;
			// Only buttons on screen take part in hiding; each eases from its current x by minus
			// that x, so it ends at 0.
			visibleStart=FirstVisible;visibleEnd=LastVisible;
			if(Debugger.GameUIDebugger){
				Debug.Log(visibleStart+" -----"+visibleEnd);
			}
			for(int i=0;i<ItemButtons.Length;i++){
				DetachButton(ItemButtons[i]);
				if(i>=visibleStart && i<=visibleEnd){
					targetPositions[i]=ItemButtons[i].GetLocalPosition().x;
					deltaPosition[i]=-ItemButtons[i].GetLocalPosition().x;
				}
			}
			duration=1f;
			// Hides the backing collider so the strip area no longer takes input while closed.
			BackingBtn.gameObject.SetActiveRecursively(false);
        }
        else if (state == GameUIState.Hidden)
        {
			// Parks every button at the origin, hidden, ready for PrepareShowing.
			for(int i=0;i<ItemButtons.Length;i++){
				ItemButtons[i].SetLocalPosition(0,0);
				ItemButtons[i].RendererEnabled=false;
			}
		}
		uiState = state;
	}

	/// <summary>
	/// Sets up the eased show: every button starts at 0, hidden, with its final slot PaddingLeft +
	/// ItemWidth*(i - startItem) as the change to apply over howFast seconds.
	/// </summary>
	private void PrepareShowing(float howFast)
	{
		rotVector=Vector3.zero;
		for(int i=0;i<ItemButtons.Length;i++){
			targetPositions[i]=0;
			deltaPosition[i]=PaddingLeft+ItemWidth*(i-startItem);
			ItemButtons[i].RendererEnabled=false;
			ItemButtons[i].SetLocalPosition(0f,0f);
		}		
		duration=howFast;
		elapsed=0f;
	}

	/// <summary>
	/// Index of the first button on GameUILayer, which UpdateVisible gives only to fully shown
	/// buttons; -1 if none.
	/// </summary>
	public int FirstGUI
	{
		get{
			if(ItemButtons.Length==0){
				return -1;
			}
			for(int i=0;i<ItemButtons.Length;i++){
				if(ItemButtons[i].GetLayer()==GameUILayer){
					return i;
				}
			}
			return -1;
		}
	}

	/// <summary>
	/// First button whose x is strictly between LeftVisible and RightVisible, so faded edge items
	/// count too; -1 if none.
	/// </summary>
	public int FirstVisible
	{
		get{
			if(ItemButtons.Length==0){
				return -1;
			}
			for(int i=0;i<ItemButtons.Length;i++){
				if(ItemButtons[i].GetLocalPosition().x>LeftVisible && ItemButtons[i].GetLocalPosition().x<RightVisible){
					return i;
				}
			}
			return -1;
		}
	}

	/// <summary>
	/// Same test as FirstVisible, searched from the end.
	/// </summary>
	public int LastVisible
	{
		get{
			if(ItemButtons.Length==0){
				return -1;
			}
			for(int i=ItemButtons.Length-1;i>=0;i--){
				if(ItemButtons[i].GetLocalPosition().x>LeftVisible && ItemButtons[i].GetLocalPosition().x<RightVisible){
					return i;
				}
			}
			return -1;
		}
	}

	private void AdjustVisible(float deltaX)
	{
		AdjustVisible(deltaX, false);
	}

	/// <summary>
	/// Limits deltaX so the first item never passes right of PaddingLeft and the last never passes
	/// left of right, which is RightX when items overflow ItemsCount and the last item's own slot
	/// otherwise; both modes limit the same way.
	/// </summary>
	private void AdjustVisible(float deltaX, bool clamp)
	{
		// Example with ItemsCount 9 and 10 items: right is RightX = 35 and the span is 31.5, so
		// the first item's x stays between 3.5 and 7.
		float right = ItemButtons.Length>ItemsCount ? RightX : PaddingLeft+ItemWidth*(ItemButtons.Length-1);
		if(clamp){
			if(localStart+deltaX > PaddingLeft){
				deltaX = PaddingLeft - localStart;
			}
			else if(localEnd+deltaX < right){
				deltaX = right - localEnd;
			}
		}
		else
        {
			if(localStart+deltaX > PaddingLeft){
				deltaX = PaddingLeft - localStart;
			}
			else if(localEnd+deltaX < right){
				deltaX = right - localEnd;
			}
		}
		// Setting elapsed to 1 makes UpdateVisibleItems treat the animation as running from this
		// moment on.
		elapsed = 1;
		for(int i = 0; i<ItemButtons.Length; i++){
			if(clamp)
            {
				// Clamped mode snaps to whole slots: a start of -5 gives round(-5/3.5) = -1, so
				// targets become -3.5 + i*3.5; because PaddingLeft is 2*ItemWidth, 7 is also on
				// this grid.
				targetPositions[i] = i*ItemWidth+Mathf.Round((localStart+deltaX)/ItemWidth)*ItemWidth;
			}
			else
            {
				// Unclamped mode follows the drag offset exactly, for smooth scrolling while the
				// pointer is in a scroll zone.
				targetPositions[i] = localStart+i*ItemWidth+deltaX;
			}
		}
	}
	
	/// <summary>
	/// Applies a button's look for its x: fully outside means hidden, the left zone fades in, the
	/// right zone fades out and turns, and the middle is fully shown with defaultUI.
	/// </summary>
	public void UpdateVisible(int i, Vector3 btnPos)
	{
		Material mat = ItemButtons[i].SharedMaterial;
		if(btnPos.x < LeftVisible || btnPos.x > RightVisible)
        {
			if(ItemButtons[i].RendererEnabled)
            {
				if(Debugger.GameUIDebugger){
					Debug.Log("DISABLING "+ItemButtons[i].Items[0].name);
				}
				ItemButtons[i].RendererEnabled = false;
				ItemButtons[i].SetLayer(HiddenUILayer);
			}
			// A pooled material is returned once the item leaves the screen, so the 32 copies are
			// only held by items inside fade zones.
			if(mat != defaultUI){
				ReleaseMaterial(mat);
                ItemButtons[i].SharedMaterial = defaultUI;
                ItemButtons[i].SetLocalRotation(qIdentity);
            }
        }
        else if (btnPos.x >= LeftVisible && btnPos.x < PaddingLeft-0.1f)
        {
			// Entering the left fade zone takes a pooled material and resets it to opaque white
			// before alpha is set below.
			if(mat == defaultUI){
				mat = ObtainMaterial();
                ItemButtons[i].SharedMaterial = mat;
				ItemButtons[i].RendererEnabled = true;
				mat.color = whiteColor;
			}
			// Alpha runs from 0 at x = 3.3 to 1 at x = 7; for example x = 5.15 gives (5.15 - 3.3)
			// / 3.7 = 0.5.
			float len = PaddingLeft-LeftVisible-1.3f;
			Color c = mat.color;
            c.a = Mathf.Clamp(Mathf.Lerp(0, 1, (btnPos.x - LeftVisible - 1.3f)/len), 0, 1);
			mat.color = c;
        }
        else if (btnPos.x > RightX+0.1f && btnPos.x <= RightVisible)
        {
			if(mat == defaultUI){
				mat = ObtainMaterial();
                ItemButtons[i].SharedMaterial = mat;
				ItemButtons[i].RendererEnabled = true;
			}
			Color c = mat.color;
			float len = RightVisible-RightX;
			c.a = Mathf.Lerp(1, 0, (btnPos.x-RightX)/len);
			mat.color = c;
			localRot.y = ((btnPos.x-RightX)/len) * -90;
			ItemButtons[i].SetLocalRotation(localRot);
			// Items in the right fade zone are put on the hidden layer even though they are drawn.
			ItemButtons[i].SetLayer(HiddenUILayer);
        }        
		else
        {
			// Fully shown items give their pooled material back and go back to defaultUI, no turn,
			// the shown layer and a visible renderer.
			if( mat != defaultUI){
				ReleaseMaterial(mat);
				ItemButtons[i].SharedMaterial = defaultUI;
                ItemButtons[i].SetLocalRotation(qIdentity);
				ItemButtons[i].SetLayer(GameUILayer);
				ItemButtons[i].RendererEnabled = true;
			}else if(ItemButtons[i].RendererEnabled==false){
				ItemButtons[i].SetLayer(GameUILayer);
				ItemButtons[i].RendererEnabled = true;
			}
		}
	}

	/// <summary>
	/// Clears the selection highlight and the cursor item; does nothing when nothing is selected.
	/// </summary>
	public void DeselectUI()
	{
		if(selected!=null){
			((UIItem)selected.UserData).SelectItem(false);
			CursorUI.Instance.DetachItem();
			selected=null;
		}
	}

	/// <summary>
	/// Scrolls while the pointer is in the top 10% of the UI camera: the right fifth moves items
	/// left, the left fifth moves them right, and leaving a zone snaps with clamping.
	/// </summary>
	public void UpdateScroller()
	{
		Vector3 mPos=UICam.ScreenToViewportPoint(Input.mousePosition);
		mPos.x=Mathf.Clamp(mPos.x,0f,1f);
		mPos.y=Mathf.Clamp(mPos.y,0f,1f);
		if(mPos.x>0.8f && mPos.y>0.9f){
			// An accumulator of about zero means scrolling just began, so the current span is
			// taken as the base the offset is measured from.
			if(Mathf.Approximately(scrollRight,0f)){
				localStart=ItemButtons[0].GetLocalPosition().x;
				localEnd=ItemButtons[ItemButtons.Length-1].GetLocalPosition().x;
			}
			// Base speed is UIScrollSpeed units per second, scaled by distance from the screen
			// edge; at x = 0.9 it is 15 * (1 + 0.1 * 15 * 0.2) = 19.5.
			scrollRight-=Time.deltaTime*UIScrollSpeed*(1+(1-mPos.x)*UIScrollSpeed*0.2f);
			AdjustVisible(scrollRight);
		}
		else if(!Mathf.Approximately(scrollRight,0f)){
			AdjustVisible(scrollRight,true);
			scrollRight=0f;
		}

		if(mPos.x<0.2f && mPos.y>0.9f){
			if(Mathf.Approximately(scrollLeft,0f)){
				localStart=ItemButtons[0].GetLocalPosition().x;
				localEnd=ItemButtons[ItemButtons.Length-1].GetLocalPosition().x;
			}
			// Left-zone speed grows toward the screen edge: at x = 0 the factor is 1 + 0.2 * 15 *
			// 0.2 = 1.6.
			scrollLeft+=Time.deltaTime*UIScrollSpeed*(1+(0.2f-mPos.x)*UIScrollSpeed*0.2f);
			AdjustVisible(scrollLeft);
		}
		else if(!Mathf.Approximately(scrollLeft,0f)){
			AdjustVisible(scrollLeft,true);
			scrollLeft=0;
		}
	}

	/// <summary>
	/// Total offset scrolled since the scroll zone was entered; zero when not scrolling.
	/// </summary>
	private float scrollLeft;
	private float scrollRight;

	/// <summary>
	/// Effects are updated before the strip, and the operation queue after, every frame in any
	/// state.
	/// </summary>
	void Update()
	{
		UpdateEffects();
		switch (UIState)
        {
            case GameUIState.Showing:
                UpdateShowingItems();
                break;

            case GameUIState.Hiding:
                UpdateHidingItems();
                break;

            case GameUIState.Visible:
                UpdateScroller();
                UpdateVisibleItems();
                break;

            case GameUIState.Hidden:

                break;
			// The state becomes UsingItems before the call, so a state set by RevertInventoryUse
			// or CommitInventoryUse during InventoryUseWith is not overwritten.
			case GameUIState.InvokeUsingItems:
				UpdateVisibleItems();
				UIState=GameUIState.UsingItems;
				ManagerScript.InventoryUseWith((AdventureItemType)itemUse.AdventureItem, (AdventureItemType)itemUseWith.AdventureItem);
				break;

			case GameUIState.UsingItems:
				UpdateVisibleItems();
				break;

			case GameUIState.CommitItems:
				UpdateCommitItems();
				break;
		}
		if(runningQueue){
			UpdateQueue();
		}
	}

	/// <summary>
	/// Waits until no UI effect is playing, then puts the spawned item on the kept button, removes
	/// the other one and snaps the strip before returning to Visible.
	/// </summary>
	private void UpdateCommitItems()
	{
		UpdateVisibleItems();
		if(PlayingEffects.Count==0){
			// The update runs before the removal because removing shifts later indices, which
			// would make replaceIndex wrong if it is the higher one.
			UpdateButton(ItemButtons[replaceIndex],spawnedItem);
			RemoveButton(removeIndex);
			localStart=ItemButtons[0].GetLocalPosition().x;localEnd=ItemButtons[ItemButtons.Length-1].GetLocalPosition().x;
			AdjustVisible(0f,true);
			UIState=GameUIState.Visible;
		}
	}

	/// <summary>
	/// Rebuilds a button's graphics for an item already in the strip: unsubscribes, returns its
	/// pooled material, releases the old item graphics, rebuilds, resubscribes and plays the
	/// show-up from zero scale.
	/// </summary>
	public void UpdateButtonGfx(AdventureItem item)
	{
		UIItem ui=FindUIItem(item);
		if(ui!=null){
			DetachButton(ui);
			if(ui.SharedMaterial != defaultUI){
				ReleaseMaterial(ui.SharedMaterial);
			}
			item.ReleaseUI(ui.Items);
			ui.UpdateItem(item);
			AttachButton(ui);
			ui.SetLocalScale(Vector3.zero);
			ui.ShowItem(true);
		}
	}

	private void UpdateButton(UIItem uiItem, AdventureItem item)
	{
		DetachButton(uiItem);
		if(uiItem.SharedMaterial != defaultUI){
			ReleaseMaterial(uiItem.SharedMaterial);
		}
		uiItem.UpdateItem(spawnedItem);
		AttachButton(uiItem);
		uiItem.SetLocalScale(Vector3.zero);
		uiItem.ShowItem(true);
	}

    /// <summary>
    /// Returns the button's pooled material, then shifts later buttons and targets down one slot
    /// and shrinks both arrays by one.
    /// </summary>
    private void RemoveButton(int btnIndex)
	{
		if(ItemButtons[btnIndex].SharedMaterial != defaultUI){
			ReleaseMaterial(ItemButtons[btnIndex].SharedMaterial);
		}		
		for(int i=btnIndex+1;i<ItemButtons.Length;i++){
			ItemButtons[i-1]=ItemButtons[i];
			targetPositions[i-1]=targetPositions[i];
        }
		System.Array.Resize(ref ItemButtons, ItemButtons.Length-1);
		System.Array.Resize(ref targetPositions, targetPositions.Length-1);
	}

	/// <summary>
	/// Cancels a combine: back to Visible, both items unselected, the cursor item cleared, and
	/// focus restored on whichever item still has the pointer, then a failure sound.
	/// </summary>
	public void RevertInventoryUse()
	{
		UIState = GameUIState.Visible;
		itemUseWith.SelectItem(false);
		itemUse.SelectItem(false);
		CursorUI.Instance.DetachItem();
		selected = null;
		if(itemUseWith.Button==DragObserver.Instance.CurrentFocus){
			itemUseWith.FocusItem(true);
		}
		if(itemUse.Button==DragObserver.Instance.CurrentFocus){
			itemUse.FocusItem(true);
		}
		itemUse = null;
		itemUseWith = null;
		SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_uzyj_przedmiot_fail);
	}

	/// <summary>
	/// Completes a combine: both items play their hide effect and are detached while CommitItems
	/// waits for the effects to end.
	/// </summary>
	public void CommitInventoryUse(AdventureItem newItem)
	{
        UIState = GameUIState.CommitItems;
		itemUse.ShowItem(false);itemUseWith.ShowItem(false);
		DetachButton(itemUse);DetachButton(itemUseWith);
		CursorUI.Instance.DetachItem();
		selected=null;
		spawnedItem=newItem;
        int useIdx = System.Array.IndexOf<UIItem>(ItemButtons, itemUse);
		int usewithIdx = System.Array.IndexOf<UIItem>(ItemButtons, itemUseWith);
        
		// Orders the indices so useIdx is the lower one; itemUse and itemUseWith keep the pick
		// order.
		if(useIdx>usewithIdx){
			int tmp=useIdx;
			useIdx=usewithIdx;
			usewithIdx=tmp;
		}
        
		int visStart=FirstVisible;
		int visEnd=LastVisible;
		
		bool indexVisible=useIdx>=visStart && useIdx<=visEnd;
		bool otherVisible=usewithIdx>=visStart && usewithIdx<=visEnd;
		
		// When only the lower item is on screen, the lower button is removed and the higher one
		// reused; otherwise, for example indices 2 and 5 both visible, button 5 is removed, button
		// 2 reused, and items 6 and up slide one width left.
		bool moveAll = (indexVisible != otherVisible) && indexVisible;
        if (moveAll)
        {
			if(usewithIdx==visStart && visStart>0){
				AdjustVisible(ItemWidth,true);
			}
			for(int j=useIdx+1;j<targetPositions.Length;j++)
            {
				targetPositions[j]-=ItemWidth;
			}
			removeIndex=useIdx;
			replaceIndex=usewithIdx;
        }
        else
        {
			removeIndex=usewithIdx;
			replaceIndex=useIdx;
			for(int j=usewithIdx+1;j<targetPositions.Length;j++)
            {
				targetPositions[j]-=ItemWidth;
			}			
		}
        // The item type that does not match the new item is taken out of the mix.
        if ((int)spawnedItem.Item == itemUseWith.AdventureItem)
        {
            ManagerScript.RemoveItemFromMix((AdventureItemType)itemUse.AdventureItem);
        }
        else
        {
            ManagerScript.RemoveItemFromMix((AdventureItemType)itemUseWith.AdventureItem);
        }
		itemUse = null;
		itemUseWith = null;
		SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_polacz_przedmiot);
	}
	
	private void UpdateVisibleItems()
	{
		elapsed+=Time.deltaTime;
		if(elapsed>=duration){
			elapsed=duration;			
			SetVisiblePositions();
		}else{
			SetVisiblePositions();
		}
	}

	/// <summary>
	/// Each button moves a deltaTime*4 fraction of its remaining distance per frame, about 6.7% at
	/// 60 fps, so motion slows as it nears the target.
	/// </summary>
	private void SetVisiblePositions()
	{
		float lastDelta=0f;
		for(int i=0;i<ItemButtons.Length;i++){
			Vector3 pos=ItemButtons[i].GetLocalPosition();
			float val=Mathf.Lerp(pos.x, targetPositions[i],Time.deltaTime*4);
			if(i==0){
				lastDelta=pos.x-val;
			}
			pos.x=val;
			ItemButtons[i].SetLocalPosition(pos);
			UpdateVisible(i,pos);
		}
		// The inventory button turns in step with the first item's movement this frame, at 35
		// degrees per unit.
		rotVector.z=lastDelta*35;
		InventoryButton.transform.Rotate(rotVector);
	}

	private void UpdateHidingItems()
	{
		// With nothing on screen when hiding began there is nothing to animate, so the strip
		// closes at once.
		if(visibleStart<0 || visibleEnd<0){
			UIState = GameUIState.Hidden;
			return;
		}
		elapsed+=Time.deltaTime;
		if(elapsed>=duration){
			elapsed=duration;			
			SetHiddenPosition();
            UIState = GameUIState.Hidden;
        }
        else
        {
			SetHiddenPosition();
		}		
	}

	private void UpdateShowingItems()
	{
		elapsed+=Time.deltaTime;
		if(elapsed>=duration){
			elapsed=duration;
			SetShowingPosition();
			UIState = GameUIState.Visible;
        }
        else
        {
			SetShowingPosition();
		}
	}

	/// <summary>
	/// Eases only the buttons from startItem up to ItemsCount slots, last first: with startItem 0
	/// and 5 items, button 4 starts at 0.1 s and button 0 at 0.5 s; the rest stay hidden at 0 until
	/// Visible places them.
	/// </summary>
	private void SetShowingPosition()
	{
		int lastIdx=Mathf.Min(ItemButtons.Length,startItem+ItemsCount);
		for(int i=lastIdx-1;i>=startItem;i--){
			float start=(lastIdx-i)*0.1f;
			if(elapsed>start){
				// Arguments are time since this button's start, start value, change and remaining
				// duration, so the button ends at its slot exactly when elapsed reaches duration.
				float val=FloatDelegates[(int)Ease.EaseOutCubic](elapsed-start, targetPositions[i],deltaPosition[i], duration-start);				
				Vector3 pos=ItemButtons[i].SetLocalPosition(val);
				UpdateVisible(i,pos);
			}
		}
		// The inventory button is turned by the change in an eased 0 to 360 value, negated, so it
		// makes one full turn over the show; rotVector.z keeps the last value.
		float rot=FloatDelegates[(int)Ease.EaseOutCubic](elapsed,0f,360f,duration);
		rotVector.z=-(rot-rotVector.z);
		InventoryButton.transform.Rotate(rotVector);
		rotVector.z=rot;
	}

	/// <summary>
	/// Hides left to right: the leftmost on-screen button starts first, and each later one starts
	/// 0.1 s later.
	/// </summary>
	private void SetHiddenPosition()
	{
		for(int i=visibleEnd;i>=visibleStart;i--){
			float start=(i-visibleStart)*0.1f;
			if(elapsed>start){
				float val=FloatDelegates[(int)Ease.EaseInOutBack](elapsed-start, targetPositions[i],deltaPosition[i], duration-start);
				Vector3 pos=ItemButtons[i].SetLocalPosition(val);
				UpdateVisible(i,pos);
			}
		}
		// Same one-turn scheme as showing but not negated, so the inventory button turns the other
		// way while hiding.
		float rot=FloatDelegates[(int)Ease.EaseInOutBack](elapsed,0f,360f,duration);
		rotVector.z=rot-rotVector.z;
		InventoryButton.transform.Rotate(rotVector);
		rotVector.z=rot;
	}

	/// <summary>
	/// Stops the opposite sequence first so the show and hide tweens do not fight over the same
	/// transforms.
	/// </summary>
	public void HideUINoHint()
	{
        Animate.Instance.Stop(showUINoHintSeq);
        Animate.Instance.StartKeyFrame(hideUINoHintSeq);
	}

	public void ShowUINoHint()
	{
        Animate.Instance.Stop(hideUINoHintSeq);
        Animate.Instance.StartKeyFrame(showUINoHintSeq);
	}
	
    public void HideNotesUI()
	{
        Animate.Instance.StartKeyFrame(hideNotesUISeq);
	}

	public void ShowNotesUI()
	{
        Animate.Instance.StartKeyFrame(showNotesUISeq);
    }

	/// <summary>
	/// Recomputes the menu layout and slot count from the current UI camera, as Initialize does,
	/// but leaves the hint button where it is.
	/// </summary>
	public void ForceUpdate()
	{
		Vector3 bounds = MapButton.renderer.bounds.extents;
		// Converts MenuButtonSpace pixels to world units: an orthographic view 2*orthographicSize
		// high spans pixelHeight pixels.
		Vector3 space = new Vector3(2f*ManagerScript.CurrentScene.UICam.orthographicSize
            *MenuButtonSpace/ManagerScript.CurrentScene.UICam.pixelHeight,0f,0f);
		// Starts at MenuRightMargin pixels from the right screen edge in local space, then moves
		// left by half the map button's width so its right edge lands there.
		Vector3 pos=transform.InverseTransformPoint(ManagerScript.CurrentScene.UICam.ScreenToWorldPoint(new Vector3(Screen.width-MenuRightMargin,0f,0f)));
		pos.x-=bounds.x;
		pos.y=MapButton.transform.localPosition.y;
		pos.z=MapButton.transform.localPosition.z;
		MapButton.transform.localPosition=pos;
		pos.y=MapAnn.transform.localPosition.y;
		pos.z=MapAnn.transform.localPosition.z;
		MapAnn.transform.localPosition=pos;
		// Moves past the map button's left half plus the gap, then by half the next button's
		// width, placing the buttons right to left.
		pos.x-=bounds.x+space.x;
		bounds = NotebookBtn.renderer.bounds.extents;
		pos.x-=bounds.x;
		pos.y=NotebookBtn.transform.localPosition.y;
		pos.z=NotebookBtn.transform.localPosition.z;
		NotebookBtn.transform.localPosition=pos;
		pos.y=NotebookAnn.transform.localPosition.y;
		pos.z=NotebookAnn.transform.localPosition.z;
		NotebookAnn.transform.localPosition=pos;
		pos.x-=bounds.x+space.x;
		bounds = TaskButton.renderer.bounds.extents;
		pos.x-=bounds.x;
		pos.y=TaskButton.transform.localPosition.y;
		pos.z=TaskButton.transform.localPosition.z;
		TaskButton.transform.localPosition=pos;
		pos.y=TaskAnn.transform.localPosition.y;
		pos.z=TaskAnn.transform.localPosition.z;
		TaskAnn.transform.localPosition=pos;
		pos=Inventory.transform.localPosition;
		// The inventory root goes 0.3 units left of the screen's left edge.
		pos.x=transform.InverseTransformPoint(ManagerScript.CurrentScene.UICam.ScreenToWorldPoint(new Vector3(0f,0f,0f))).x-0.3f;
		Inventory.transform.localPosition=pos;
        // Slot count is the camera width minus PaddingLeft, divided by ItemWidth and rounded down.
        float myFloat = (2.0f * ManagerScript.CurrentScene.UICam.orthographicSize*ManagerScript.CurrentScene.UICam.aspect - PaddingLeft) / ItemWidth;
        ItemsCount = Mathf.FloorToInt(myFloat);
        RightX = PaddingLeft + (ItemsCount - 1) * ItemWidth;
        RightVisible = RightX + ItemWidth;
	}

	public void Initialize(AdventureManager manager)
	{
		enabled = true;
		ManagerScript = manager;
		Vector3 bounds = MapButton.renderer.bounds.extents;
		// Gap between menu buttons in world units; with a pixelHeight of 720 it is 320/720, about
		// 0.44.
		Vector3 space = new Vector3(32f*MenuButtonSpace/ManagerScript.CurrentScene.UICam.pixelHeight,0f,0f);
		Vector3 pos=transform.InverseTransformPoint(ManagerScript.CurrentScene.UICam.ScreenToWorldPoint(new Vector3(Screen.width-MenuRightMargin,0f,0f)));
		pos.x-=bounds.x;
		pos.y=MapButton.transform.localPosition.y;
		pos.z=MapButton.transform.localPosition.z;
		MapButton.transform.localPosition=pos;
		pos.y=MapAnn.transform.localPosition.y;
		pos.z=MapAnn.transform.localPosition.z;
		MapAnn.transform.localPosition=pos;
		pos.x-=bounds.x+space.x;
		// The hint button takes the spot left of the map button plus gap, at a fixed height, with
		// its marker 0.4 below.
		Vector3 hintPos=HintOnBtn.transform.localPosition;
		hintPos.x=pos.x;
        hintPos.y = 37.5f;
		HintOnBtn.transform.localPosition=hintPos;
		hintPos.z=HintOnAnn.transform.localPosition.z;
        hintPos.y -= 0.4f;
        HintOnAnn.transform.localPosition=hintPos;
		bounds = NotebookBtn.renderer.bounds.extents;
		pos.x-=bounds.x;
		pos.y=NotebookBtn.transform.localPosition.y;
		pos.z=NotebookBtn.transform.localPosition.z;
		NotebookBtn.transform.localPosition=pos;
		pos.y=NotebookAnn.transform.localPosition.y;
		pos.z=NotebookAnn.transform.localPosition.z;
		NotebookAnn.transform.localPosition=pos;
		pos.x-=bounds.x+space.x;
		bounds = TaskButton.renderer.bounds.extents;
		pos.x-=bounds.x;
		pos.y=TaskButton.transform.localPosition.y;
		pos.z=TaskButton.transform.localPosition.z;
		TaskButton.transform.localPosition=pos;
		pos.y=TaskAnn.transform.localPosition.y;
		pos.z=TaskAnn.transform.localPosition.z;
		TaskAnn.transform.localPosition=pos;
		pos=Inventory.transform.localPosition;
		pos.x=transform.InverseTransformPoint(ManagerScript.CurrentScene.UICam.ScreenToWorldPoint(new Vector3(0f,0f,0f))).x-0.3f;
		Inventory.transform.localPosition=pos;
        // Example with aspect 16/9: (56.89 - 7) / 3.5 = 14.25, so ItemsCount is 14, RightX 52.5
        // and RightVisible 56.
        float myFloat=(32f*ManagerScript.CurrentScene.UICam.aspect - PaddingLeft)/ItemWidth;
		ItemsCount=Mathf.FloorToInt(myFloat);
        RightX = PaddingLeft + (ItemsCount - 1) * ItemWidth;
        RightVisible = RightX + ItemWidth;

        // Starts empty so AddItem always takes its resize branch, which subscribes each new
        // button.
        ItemButtons=new UIItem[0];

        // Hide sequences move this panel down and send every menu button and marker off screen
        // except those their mode keeps; this one keeps the map button and shows its marker first.
        hideMapaUISeq = new SequenceKeyFrame(430,
                    new CommandGroupKeyFrame(-1,
                        new EnableRendererCommand(MapAnn.renderer, true)),
                    new PlayAnimation(-1, MapAnn.animation, "show"),
                    new SimultaneousKeyFrame(-1,
                        new MoveToLocalY(-1, transform, -10f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, MapAnn.transform, -3.666381f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, MapButton.transform, -3.648658f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, TaskAnn.transform, -12f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, TaskButton.transform, -12f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, HintOnAnn.transform, 37.1f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, HintOnBtn.transform, 37.5f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, NotebookAnn.transform, -12f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, NotebookBtn.transform, -12f, 0.5f, Ease.Linear)
                    ));

        // Sends every menu button off screen after showing the notebook marker.
        hideNotesUISeq = new SequenceKeyFrame(431,
                    new CommandGroupKeyFrame(-1,
                        new EnableRendererCommand(NotebookAnn.renderer, true)),
                    new PlayAnimation(-1, NotebookAnn.animation, "show"),
                    new SimultaneousKeyFrame(-1, new MoveToLocalY(-1, transform, -10f, 0.5f, Ease.Linear),
                    new MoveToLocalY(-1, MapAnn.transform, -12f, 0.5f, Ease.Linear),
                    new MoveToLocalY(-1, MapButton.transform, -12f, 0.5f, Ease.Linear),
                    new MoveToLocalY(-1, TaskAnn.transform, -12f, 0.5f, Ease.Linear),
                    new MoveToLocalY(-1, TaskButton.transform, -12f, 0.5f, Ease.Linear),
                    new MoveToLocalY(-1, HintOnAnn.transform, 37.1f, 0.5f, Ease.Linear),
                    new MoveToLocalY(-1, HintOnBtn.transform, 37.5f, 0.5f, Ease.Linear),
                    new MoveToLocalY(-1, NotebookAnn.transform, -12f, 0.5f, Ease.Linear),
                    new MoveToLocalY(-1, NotebookBtn.transform, -12f, 0.5f, Ease.Linear)
                    ));

        // Keeps the task button and its marker and moves the hint button down; the marker
        // animation runs alongside the movement.
        hideUINoHintSeq = new SequenceKeyFrame(432,
                    new CommandGroupKeyFrame(-1,
                        new EnableRendererCommand(TaskAnn.renderer, true)),
                    new SimultaneousKeyFrame(-1,
                        new PlayAnimation(-1, TaskAnn.animation, "show"),
                        new MoveToLocalY(-1, transform, -10f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, MapAnn.transform, -12f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, MapButton.transform, -12f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, TaskAnn.transform, -3.260418f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, TaskButton.transform, -3.250252f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, HintOnAnn.transform, 23.6f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, HintOnBtn.transform, 24f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, NotebookAnn.transform, -12f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, NotebookBtn.transform, -12f, 0.5f, Ease.Linear)
                    ));

        // Show sequences bring the panel and every button back to the same resting heights, then
        // hide the mode's marker and disable its renderer.
        showMapaUISeq = new SequenceKeyFrame(433,
                    new SimultaneousKeyFrame(-1,
                        new MoveToLocalY(-1, transform, -17.133f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, MapAnn.transform, 3.457503f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, MapButton.transform, 3.466381f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, TaskAnn.transform, 3.883047f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, TaskButton.transform, 3.883048f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, HintOnAnn.transform, 37.1f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, HintOnBtn.transform, 37.5f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, NotebookAnn.transform, 3.789568f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, NotebookBtn.transform, 3.799717f, 0.5f, Ease.Linear)
                    ),
                    new PlayAnimation(-1, MapAnn.animation, "hide"),
                    new CommandGroupKeyFrame(-1,
                        new EnableRendererCommand(MapAnn.renderer, false)
                    ));

        // The last step calls OnFinished, which raises GuiFinished once the notes layout is
        // restored.
        showNotesUISeq = new SequenceKeyFrame(434,
                    new SimultaneousKeyFrame(-1,
                        new MoveToLocalY(-1, transform, -17.133f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, MapAnn.transform, 3.457503f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, MapButton.transform, 3.466381f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, TaskAnn.transform, 3.883047f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, TaskButton.transform, 3.883048f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, HintOnAnn.transform, 37.1f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, HintOnBtn.transform, 37.5f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, NotebookAnn.transform, 3.789568f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, NotebookBtn.transform, 3.799717f, 0.5f, Ease.Linear)
                        ),
                    new PlayAnimation(-1, NotebookAnn.animation, "hide"),
                    new CommandGroupKeyFrame(-1,
                        new EnableRendererCommand(NotebookAnn.renderer, false)
                    ),
                    new InvokeDelagate(-1, OnFinished, null)
                    );
        
        showUINoHintSeq = new SequenceKeyFrame(435,
                    new SimultaneousKeyFrame(-1,
                        new MoveToLocalY(-1, transform, -17.133f, 0.5f, Ease.Linear),
                        new PlayAnimation(-1, TaskAnn.animation, "hide"),
                        new MoveToLocalY(-1, MapAnn.transform, 3.457503f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, MapButton.transform, 3.466381f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, TaskAnn.transform, 3.883047f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, TaskButton.transform, 3.883048f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, HintOnAnn.transform, 37.1f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, HintOnBtn.transform, 37.5f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, NotebookAnn.transform, 3.789568f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, NotebookBtn.transform, 3.799717f, 0.5f, Ease.Linear)
                    ),
                    new CommandGroupKeyFrame(-1,
                        new EnableRendererCommand(TaskAnn.renderer, false)
                    )
                    );

        // Like the other hide sequences but with no marker animation before the movement.
        hideUINoBlinkSeq = new SequenceKeyFrame(436,
                    new SimultaneousKeyFrame(-1,
                        new MoveToLocalY(-1, transform, -10f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, MapAnn.transform, -12f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, MapButton.transform, -12f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, TaskAnn.transform, -12f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, TaskButton.transform, -12f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, HintOnAnn.transform, 37.1f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, HintOnBtn.transform, 37.5f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, NotebookAnn.transform, -12f, 0.5f, Ease.Linear),
                        new MoveToLocalY(-1, NotebookBtn.transform, -12f, 0.5f, Ease.Linear)
                    )
                    );

        queOperations=new Queue();

		materials=new List<Material>(32);
		effects=new List<UIEffect>(20);
		PlayingEffects=new List<UIEffect>(20);
		// Fills the pool with 32 copies of the first material; a 33rd item inside a fade zone at
		// once would make ObtainMaterial throw.
		for(int i=0;i<32;i++){
            Material mat = Object.Instantiate(Materials[0]) as Material;
            materials.Add(mat);
        }
		for(int i=0;i<effects.Count;i++){
			effects[i] = new UIEffect();
		}

        uiState = GameUIState.Hidden;
		
		// The inventory button's UserData holds its Animation2D rather than a UIItem.
		InventoryButton.UserData=InventoryButton.GetComponent(typeof(Animation2D));
		MapButton.TouchDown += MapButton_TouchDown;
		MapButton.FocusOn += UIButtonFocusOn;
		MapButton.FocusOff += UIButtonFocusOff;
		InventoryButton.TouchDown += InventoryButton_TouchDown;
		InventoryButton.FocusOn += UIButtonFocusOn;
		InventoryButton.FocusOff += UIButtonFocusOff;
		TaskButton.TouchDown += TaskButton_TouchDown;
		TaskButton.FocusOn += UIButtonFocusOn;
		TaskButton.FocusOff += UIButtonFocusOff;
		HintOnBtn.TouchDown += HintOnButton_TouchDown;
		HintOnBtn.FocusOn += UIButtonFocusOn;
		HintOnBtn.FocusOff += UIButtonFocusOff;
        NotebookBtn.TouchDown += NotesBtn_TouchDown;
		NotebookBtn.FocusOn += UIButtonFocusOn;
		NotebookBtn.FocusOff += UIButtonFocusOff;
		// The backing collider stays inactive until the strip is shown.
		BackingBtn.gameObject.SetActiveRecursively(false);

		if(!GameConfig.HintOn){
			HintOnAnn.animation.Play ("hide");
			HintOnAnn.renderer.enabled = false;
		}
		else{
			HintOnAnn.renderer.enabled = true;
			HintOnAnn.animation.Play("show");
		}
		
		// Adds buttons for the items already carried without any animation.
		for(int i = 0;i<ManagerScript.CarriedItems.Count;i++){
			AddItem(ManagerScript.CarriedItems[i],UIOperationOptions.NoGUI);
        }
        // If the strip was open before this scene loaded, it reopens at the saved start item with
        // a quick 0.1 s show.
        if (ManagerScript.UIWasVisible && ItemButtons.Length > 0)
        {
            uiState = GameUIState.Showing;
            startItem = ManagerScript.UIStart;
            PrepareShowing(0.1f);
        }
    }
	
    /// <summary>
    /// Adds or removes the map handler only when the active state actually changes, so repeated
    /// calls do not stack subscriptions.
    /// </summary>
    public void SetMapAvailable(bool available)
    {
		if(MapButton.gameObject.active && !available){
			MapButton.TouchDown-=MapButton_TouchDown;
			MapButton.gameObject.SetActiveRecursively(false);
		}else if(!MapButton.gameObject.active && available){
			MapButton.TouchDown+=MapButton_TouchDown;
			MapButton.gameObject.SetActiveRecursively(true);
		}
	}
	
    /// <summary>
    /// Plays "show" and then four hide/show pairs, each waiting for the previous clip, ending on
    /// "show" with the marker left visible.
    /// </summary>
    public void BounceMapButton()
	{
		MapAnn.renderer.enabled=true;
		MapAnn.animation.Play("show");
		MapAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		MapAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		MapAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		MapAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		MapAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		MapAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		MapAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		MapAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
	}

	/// <summary>
	/// The same nine-clip blink as BounceMapButton, on the notebook marker.
	/// </summary>
	public void BounceNotesButton()
	{
		NotebookAnn.renderer.enabled=true;
		NotebookAnn.animation.Play("show");
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
	}

	/// <summary>
	/// A longer blink: "show" followed by 28 queued hide/show pairs, ending on "show".
	/// </summary>
	public void BounceNotesButtonFirst()
	{
		NotebookAnn.renderer.enabled=true;
		NotebookAnn.animation.Play("show");
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		NotebookAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
	}
	
    /// <summary>
    /// The same nine-clip blink, on the task marker.
    /// </summary>
    public void BounceHintButton()
	{
		TaskAnn.renderer.enabled=true;
		TaskAnn.animation.Play("show");
		TaskAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		TaskAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		TaskAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		TaskAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		TaskAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		TaskAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
		TaskAnn.animation.PlayQueued("hide",QueueMode.CompleteOthers);
		TaskAnn.animation.PlayQueued("show",QueueMode.CompleteOthers);
	}
	
    /// <summary>
    /// An effect already playing on the same source is set up again with the new type instead of
    /// being started twice; otherwise a pooled effect is started and tracked.
    /// </summary>
    public UIEffect SetItemState(Animation2D item, UIEffectType type)
	{
		for(int i=0;i<PlayingEffects.Count;i++){
			if(PlayingEffects[i].Source==item){
				PlayingEffects[i].Setup(item.transform,type);
				return PlayingEffects[i];
			}
		}
		UIEffect effect=ObtainEffect();
		effect.Setup(item.transform,type);
		effect.Start();
		PlayingEffects.Add(effect);
		return effect;
	}

	/// <summary>
	/// Drops every playing effect for the transform, without calling OnEffectFinished, and returns
	/// how many were dropped.
	/// </summary>
	public int RemoveEffect(Transform tr)
	{
		int old=PlayingEffects.Count;
		for(int i=0;i<PlayingEffects.Count;){
			if(PlayingEffects[i].Source==tr){
				PlayingEffects.RemoveAt(i);
			}else{
				i++;
			}
		}
		return old-PlayingEffects.Count;
	}
	
	/// <summary>
	/// Sets targets so the item at index sits at PaddingLeft; for index 3, item 3 goes to 7 and
	/// item 0 to -3.5, with no clamping.
	/// </summary>
	public void ScrollToItem(int index)
	{
		for(int i=0;i<ItemButtons.Length;i++){
			targetPositions[i]= PaddingLeft+(i-index)*ItemWidth;
		}
	}
	
	/// <summary>
	/// Takes the last pooled effect, or creates a new one when the pool is empty, so unlike
	/// materials this never throws.
	/// </summary>
	private UIEffect ObtainEffect()
	{
		if(effects.Count>0){
			UIEffect rv=effects[effects.Count-1];
			effects.RemoveAt(effects.Count-1);
            return rv;
		}
		return new UIEffect();
	}
	
	private void ReleaseEffect(UIEffect effect)
	{
		effects.Add(effect);
	}
	/// <summary>
	/// Index i only advances when the current effect keeps playing, since RemoveAt shifts the next
	/// one into slot i.
	/// </summary>
	private void UpdateEffects()
	{
		for(int i=0;i<PlayingEffects.Count;){
			if(!PlayingEffects[i].Update()){
				PlayingEffects[i].OnEffectFinished();
				ReleaseEffect(PlayingEffects[i]);
				PlayingEffects.RemoveAt(i);
			}else{
				i++;
			}
		}		
	}

	/// <summary>
	/// Uses the default element event for the frame.
	/// </summary>
	public Animation2D CreateUIButton(int frame)
	{
		return CreateUIButton(AnimationEvents.Global.gameui.elementy, frame);
	}

	/// <summary>
	/// Backing graphic parented to the inventory root and set to frame 1.
	/// </summary>
	public Animation2D CreateUIPodklad()
	{
		GameObject go=Object.Instantiate(PodkladPrefab) as GameObject;
		go.transform.parent = Inventory;
		Animation2D anim=go.GetComponent(typeof(Animation2D)) as Animation2D;
		anim.InitAnimationMesh();
		if(Debugger.GameUIDebugger){
			Debug.Log("CreateUIPodklad");
		}
		anim.SetFrame(1);
		return anim;
	}

	/// <summary>
	/// Instantiates the button prefab under the inventory root and shows the given event frame.
	/// </summary>
	public Animation2D CreateUIButton(int evt, int frame)
	{
		GameObject go=Object.Instantiate(ButtonPrefab) as GameObject;
		go.transform.parent = Inventory;
		Animation2D anim=go.GetComponent(typeof(Animation2D)) as Animation2D;
		anim.InitAnimationMesh();
		if(Debugger.GameUIDebugger){
			Debug.Log("CreateUIButton "+evt+" : "+frame);
		}
		anim.SetFrame(evt,frame,false);
		return anim;
	}
	
	/// <summary>
	/// Same as CreateUIButton but from the helper prefab.
	/// </summary>
	public Animation2D CreateUIGfx(int evt, int frame)
	{
		GameObject go=Object.Instantiate(HelperPrefeab) as GameObject;
		go.transform.parent = Inventory;
		Animation2D anim=go.GetComponent(typeof(Animation2D)) as Animation2D;
		anim.InitAnimationMesh();
		if(Debugger.GameUIDebugger){
			Debug.Log("CreateUIGfx "+evt+" : "+frame);
		}
		anim.SetFrame(evt,frame,false);
		return anim;
	}

	/// <summary>
	/// An item already in the strip is treated as an update, so each item type has at most one
	/// button.
	/// </summary>
	public void AddItem(AdventureItem item, UIOperationOptions options)
	{
		UIItem ui=FindUIItem(item);
		if(ui!=null){
			UpdateItem(item,options);
			return;
		}		
		ui=new UIItem(this);
		ui.SetItem(item);
		ui.RendererEnabled= false;
		// Only reached when ItemButtons is null, which skips AttachButton; Initialize's empty
		// array sends every add to the branch below.
		if(ItemButtons==null){
			ItemButtons=new UIItem[1];
			targetPositions=new float[1];
			deltaPosition=new float[1];
			ItemButtons[0]=ui;
		}else{
			int count=ItemButtons.Length;
			System.Array.Resize(ref ItemButtons, count+1);
			System.Array.Resize(ref targetPositions, count+1);
			System.Array.Resize(ref deltaPosition, count+1);
			ItemButtons[count]=ui;
			AttachButton(ui);
		}
		// New buttons go one slot right of the current last button, or at PaddingLeft when first.
		float startX=ItemButtons.Length>1 ? ItemButtons[ItemButtons.Length-2].GetLocalPosition().x+ItemWidth : PaddingLeft;
		ui.SetLocalPosition(startX,0f);
		switch(options){
		case UIOperationOptions.NoGUI:
			break;
		case UIOperationOptions.UseGUIWhenOpened:
			// Animates only when the strip is not Hidden: it scrolls so the newest item ends in
			// the last slot, for example 12 items with ItemsCount 9 gives a start of 3, then
			// queues the pop-in.
			if(UIState!=GameUIState.Hidden){
				ui.SetLocalScale(Vector3.zero);
				int newStart=Mathf.Clamp(ItemButtons.Length-ItemsCount,0,ItemButtons.Length);
				startItem=newStart;				
				EnqueueOperation(new UIScrollToOperation(newStart),new UIAddItemOperation(ui));
			}
			break;
		// Same as UseGUIWhenOpened, but the operations run even when the strip is Hidden.
		case UIOperationOptions.FullGUI:
            ui.SetLocalScale(Vector3.zero);
			int newStart1 = Mathf.Clamp(ItemButtons.Length - ItemsCount, 0, ItemButtons.Length);
            startItem = newStart1;		
            EnqueueOperation(new UIScrollToOperation(newStart1), new UIAddItemOperation(ui));
			break;
		}
	}

	/// <summary>
	/// Matches by item type number; returns null when no button holds that type.
	/// </summary>
	private UIItem FindUIItem(AdventureItem item)
	{
        for (int i = 0; i < ItemButtons.Length; i++)
        {
            if (ItemButtons[i].AdventureItem == (int)item.Item) 
            {
                return ItemButtons[i];
            }
        }
        return null;
	}

	public void RemoveItem(AdventureItem item, UIOperationOptions options)
	{
		UIItem ui=FindUIItem(item);
		if(ui==null){
			if(Debugger.GameUIDebugger)
            {
				Debug.LogWarning("Trying to remove non-existent item "+(item==null ? "NULL" : item.Item.ToString()));
			}
			return;
		}
		// Unsubscribed first so the button cannot be clicked while its removal waits in the queue.
		DetachButton(ui);
		// Only a silent removal on a Hidden strip happens at once; every other case scrolls the
		// item into view and animates the removal.
		if(options==UIOperationOptions.NoGUI && UIState==GameUIState.Hidden){
			RemoveItemNow(ui);			
		}else{
			EnqueueOperation(new UIMakeSureIsVisibleOperation(ui),new UIRemoveItemOperation(ui));
		}
	}

	/// <summary>
	/// Queues a visible removal of the first button; it throws on an empty strip.
	/// </summary>
	public void RemoveItemTest()
	{
		UIItem ui=ItemButtons[0];
		EnqueueOperation(new UIMakeSureIsVisibleOperation(ui),new UIRemoveItemOperation(ui));
	}

	/// <summary>
	/// Queues a visible update of the button at index 5; it throws with fewer than six buttons.
	/// </summary>
	public void UpdateItemTest()
	{
		UIItem ui=ItemButtons[5];
		EnqueueOperation(new UIMakeSureIsVisibleOperation(ui),new UIUpdateItemOperation(ui));
	}

	public void UpdateItem(AdventureItem item, UIOperationOptions options)
	{
		UIItem ui=FindUIItem(item);
		if(ui==null){
			AddItem(item,options);
			return;
		}
		// Updates are skipped on a Hidden strip for NoGUI and UseGUIWhenOpened; FullGUI, or any
		// option while open, queues them.
		if(options==UIOperationOptions.NoGUI && UIState==GameUIState.Hidden){
			return;
		}
		if(options==UIOperationOptions.UseGUIWhenOpened && UIState==GameUIState.Hidden){
			return;
		}
		EnqueueOperation(new UIMakeSureIsVisibleOperation(ui),new UIUpdateItemOperation(ui));
	}

	/// <summary>
	/// Removes the item from the mix, closes the gap by moving later buttons and their targets one
	/// slot left, and hides the strip when it becomes empty.
	/// </summary>
	public void RemoveItemNow(UIItem item)
	{
        int itemIndex = System.Array.IndexOf<UIItem>(ItemButtons, item);
        ManagerScript.RemoveItemFromMix((AdventureItemType)ItemButtons[itemIndex].AdventureItem);
		for(int i=itemIndex+1;i<ItemButtons.Length;i++){
			ItemButtons[i-1]=ItemButtons[i];
			targetPositions[i-1]=targetPositions[i];
			targetPositions[i-1]-=ItemWidth;
		}
		System.Array.Resize(ref ItemButtons, ItemButtons.Length-1);
		System.Array.Resize(ref targetPositions, targetPositions.Length-1);
		if(ItemButtons.Length==0){
            UIState = GameUIState.Hidden;
		}
		SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_wyrzuc_przedmiot);
	}

	private IUIBaseOperation currentOperation;

	/// <summary>
	/// Each batch that finds the queue empty gets a UIOpenOperation in front; currentOperation is
	/// cleared only when the queue was idle, so an operation in progress keeps running.
	/// </summary>
	public void EnqueueOperation(params IUIBaseOperation[] operations)
	{
		for(int i=0;i<operations.Length;i++){
			if(queOperations.Count==0){
				queOperations.Enqueue(new UIOpenOperation());
                if (!runningQueue) currentOperation = null;
				runningQueue=true;
			}
			queOperations.Enqueue(operations[i]);
		}
	}

	/// <summary>
	/// Runs one operation at a time: it starts an operation when none is current and drops it once
	/// Update returns false, so the next starts on the following frame.
	/// </summary>
	private void UpdateQueue()
	{
		if(currentOperation==null){
			if(queOperations.Count==0){
				runningQueue=false;
				return;
			}
			currentOperation=queOperations.Dequeue() as IUIBaseOperation;
			currentOperation.Start();
		}
		if(!currentOperation.Update()){
			currentOperation=null;
		}
	}

	/// <summary>
	/// Called as the last step of showNotesUISeq; it raises GuiFinished when anyone is subscribed.
	/// </summary>
	void OnFinished(int id, object param)
	{
		if(GuiFinished != null)
			GuiFinished(this);
	}
}

/*
 * Runs a scene where the player drags a magnifier over a photo and the glass shows part of the
 * same texture, picked by shifting the glass material's texture offset. StartScene builds the
 * photo rectangle, then the magnifier's clamp rectangle from it, registers the speech cutscenes
 * and hooks the touch handlers. Touching the hitch sets state to Move and starts coroutines that
 * loop while it stays Move: the magnifier follows the pointer, its position becomes a percentage,
 * and that percentage sets the glass offset. Each SceneUpdate casts a ray from the glass to find
 * the photo detail under it and asks PhotosScript to check it, either at once through the
 * crosshair or after a hover delay. FreezeGame and UnfreezeGame park and restore the drag state,
 * and the exit button freezes, fades out and changes location.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Lupa
/// </summary>
public class MagnifierScript : BaseAdventureScene
{
	/// <summary>
	/// Becomes true only when InitializeThis finds an instance, and SetMagnifierStartValues does
	/// nothing while it is false.
	/// </summary>
	private bool initialized = false;

	#region PUBLIC VARIABLES
	public Transform magnifierTrans;
	public bool drawMagnifierArea = true;
	private Color magnifierAreaColor = Color.red;
	public bool drawPhotoArea = true;
	private Color photoAeraColor = Color.blue;
	#endregion
	
	#region PRIVATE VARIABLES
	private Vector3 touchPosition;
	/// <summary>
	/// The ratio of the two sizes turns the photo transform's scale into the world size of the
	/// visible screen area, for example 577/1024 ≈ 0.56 of localScale.x.
	/// </summary>
	private Vector2 photoTexSize = new Vector2(1024, 1024), photoSize = new Vector2(577, 414);// wymiary zdjecia i ekranu z telefonu
	private Vector2 magnifierAeraRange;// wymiary obszaru lupy
	/// <summary>
	/// Magnifier position as 0..100 across magnifierAeraRange, written by the drag code and read to
	/// place the glass texture.
	/// </summary>
	private Vector2 magnifierAeraPercent;// procentowe wartosci obszaru lupy
	/// <summary>
	/// Positive values push each corner of the magnifier rectangle outward by x and y, and negative
	/// values pull them inward.
	/// </summary>
	public Vector2 magnifierMarginArea;
	/// <summary>
	/// Corners are in the same order as photoAeraPoint: 0 top-left, 1 top-right, 2 bottom-right, 3
	/// bottom-left.
	/// </summary>
	private Vector3[] magnifierAreaPoint;// punkty definiujace obszar lupy
	private Rect magnifierRect;//rozmiar lupy
	#endregion
	
	#region PUBLIC VARIABLES
	public Animation2D magnifierAnn;
	public ObserverCollider hitch;
	public ObserverCollider crosshair;
	public Renderer crosshairRenderer;
	#endregion

	/// <summary>
	/// Stay is idle, Move is the state the drag coroutines loop on, and Freeze blocks input while
	/// lastState keeps the state to restore.
	/// </summary>
	public enum State { Stay, Move, Freeze };
	private State state;
	private Vector3 magnifierParentLPosition;// pozycja lupy

	private Vector3[] photoAeraPoint; // areal ekranu telefonu
	private Rect photoRect; // wielkosc zdjecia
	public Transform photoTrans; // transform obiektu zdjecia
	private Vector3 photoPosition; // pozycja ekrany
	private Vector3 photoScale; // skala zdjecia ekranu

	#region PUBLIC VARIABLES
	public GameObject glass; // grafika lupy
	public GameObject currentPhoto;	// grafika ekranu telefonu
	#endregion
	
	private Material glassMaterial; // material lupy

	private Vector2 glassTexOffset; // offset zdjecia lupy
	private Vector2 glassTexOffRange;

	private float moveSpeed = 15f; // szybkosc poruszania lupa
	
	public bool drawMagnifierOperatingArea = true;
	/// <summary>
	/// After SetMagnifierOperatingArea divides by 10, the corners span x from -8.2 to 21.3 and y
	/// from -16 to 16.
	/// </summary>
	private Rect magnifierOperatingAreaRect = new Rect(-82, -160, 295, 320); // obszar dzialania lupy
	private Color magnifierOperatingAreaColor = Color.yellow;

	public Transform lightTrans; // transform swiatla lupy
	private Vector3 lightPosition;// pozycja swiatla lupy

	private Vector3[] magnifierOperatingAreaPoint; // areal dziantia lupy
	
	/// <summary>
	/// Row 0 gives the x offset at 0% and the y offset at 100%, and row 1 the x at 100% and the y
	/// at 0%, so x runs 0.15 to 0.71 and y runs 0.179 to 0.576.
	/// </summary>
	private float[][] glassTexOffPoint = new float[][]{ new float[]{0.15f,0.576f}, 
														new float[]{0.71f,0.179f}};

	private Ray ray;
	private RaycastHit[] raycastHit;
	
	private Ray focusRay;
	private RaycastHit[] focusRaycastHit;
	private State lastState;
	public ObserverCollider exitButton;
	public Animation exitButtonAnim;
	public Animation fade;
	private Texture texture;
	/// <summary>
	/// Set in StartScene to (0.35, 0.25), so the glass shows 35% by 25% of the photo texture.
	/// </summary>
	private Vector2 glassScale;
	private GameObject lastDetail;
	
	private Animate.SequenceKeyFrame crosshairKeyFrame;
	private float crosshairDuration;

	#region SINGLETON
	/// <summary>
	/// Stays null until InitializeThis assigns it through FindObjectOfType.
	/// </summary>
	private static MagnifierScript instance = null;
	public static MagnifierScript Instance
	{
		get
		{
			return instance;
		}
	}
	#endregion
    
    /// <summary>
    /// Empty override, so this scene does nothing for footsteps displacement.
    /// </summary>
    public override void FootstepsDisplacement() { }

	/// <summary>
	/// The order matters here. SetPhotoArea must run before SetMagnifierArea, which copies its
	/// corners. SetMagnifierGlass(true) fetches glassMaterial, which SetMagnifierStartValues then
	/// uses. SetMagnifierStartValues also needs InitializeThis to have set initialized.
	/// </summary>
	public override void StartScene()
	{
        SubtitlesManager.Instance.LoadSubtitlesFromSound(null);
        
        // Set before SetMagnifierStartValues and ChangePhoto apply it as the glass texture scale.
        this.glassScale = new Vector2(0.35f, 0.25f);
		this.FadeIn();

		this.SetPhotoArea(); // ustaw areal ekranu
		this.SetMagnifierArea(); // ustaw areal lupy
		// With true, the offset goes to zero and the glass texture is cleared, so the glass stays
		// empty until a photo is loaded.
		this.SetMagnifierGlass(true); // ustaw grafiki lupy

		this.SetMagnifierOperatingArea(); // ustaw aktywny areal lupy

        CutsceneScript.AddCutscenes(
			CreateStartEpizod3SoundCutscene( LupaConsts.Cutscenes.startEpizod3),
			CreateStartEpizod5SoundCutscene( LupaConsts.Cutscenes.startEpizod5),
			CreateStartEpizod5XavierSoundCutscene( LupaConsts.Cutscenes.startEpizod5Xavier),
			CreateCheckBoxSoundCutscene( LupaConsts.Cutscenes.checkBox1, SoundSystemEvents.LupaSpeech.Lupa.kr_lp002 ),
			CreateCheckBoxSoundCutscene( LupaConsts.Cutscenes.checkBox2, SoundSystemEvents.LupaSpeech.Lupa.kr_lp003 ),
			CreateCheckBoxSoundCutscene( LupaConsts.Cutscenes.checkBox3, SoundSystemEvents.LupaSpeech.Lupa.kr_lp004 ),
			CreateCheckBoxSoundCutscene( LupaConsts.Cutscenes.checkBox4, SoundSystemEvents.LupaSpeech.Lupa.kr_lp005 ),
			CreateCheckBoxSoundCutscene( LupaConsts.Cutscenes.checkBox5, SoundSystemEvents.LupaSpeech.Lupa.kr_lp006 ),
			CreateCheckBoxSoundCutscene( LupaConsts.Cutscenes.checkBox6, SoundSystemEvents.LupaSpeech.Lupa.kr_lp007 )
			);
		// Each loop registers one cutscene per sound id in its inclusive range, using the sound id
		// as the cutscene id, so the ids inside each range must be consecutive integers.
		for (int i = SoundSystemEvents.LupaSpeech.Lupa.kr_lp008; i <= SoundSystemEvents.LupaSpeech.Lupa.fe_lp035; i++)
		{
			CutsceneScript.AddCutscenes( CreateSoundsCutscene( i ) );
		}

		for (int i = SoundSystemEvents.LupaSpeech.Lupa.kr_lp037; i <= SoundSystemEvents.LupaSpeech.Lupa.al_lp038; i++)
		{
			CutsceneScript.AddCutscenes( CreateSoundsCutscene( i ) );
		}
		for (int i = SoundSystemEvents.LupaSpeech.Lupa.kr_lp041; i <= SoundSystemEvents.LupaSpeech.Lupa.kr_lp104; i++)
		{
			CutsceneScript.AddCutscenes( CreateSoundsCutscene( i ) );
		}
		for (int i = SoundSystemEvents.LupaSpeech.Lupa.kr_lp107; i <= SoundSystemEvents.LupaSpeech.Lupa.kr_lp114; i++)
		{
			CutsceneScript.AddCutscenes( CreateSoundsCutscene( i ) );
		}

		// The photo board starts its episode's opening cutscene, so it comes after they are added.
		this.InitializeThis();
		this.SetMagnifierStartValues();
		CursorUI.Instance.Cursor = CursorType.Item;
		CursorUI.Instance.Cursor = CursorType.Normal;

	}

	/// <summary>
	/// The cutscene id equals the sound id. The first group sets a break and enables fast-forward,
	/// the blocking group plays the sound, and the last group, marked as the fast-forward target,
	/// disables fast-forward again.
	/// </summary>
	private RootCutscene CreateSoundsCutscene(int soundClipId)
	{
		return new RootCutscene(
			soundClipId,
            CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup( new CutsceneCommand( CutsceneCommandType.SetBreak, true ), new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
			new BaseGroupCutscene( 1, CutsceneFlags.Blocker, new SoundEventCutscene( soundClipId, CutsceneFlags.Blocker ) ),
			new CutsceneCommandGroup( CutsceneFlags.FastForwardMarker, new CutsceneCommand( CutsceneCommandType.EnableFastForward, false ) )
		);
	}

	/// <summary>
	/// Same structure as CreateSoundsCutscene, except the cutscene id and the sound id are passed
	/// separately.
	/// </summary>
	private RootCutscene CreateCheckBoxSoundCutscene(int id, int soundClipId)
	{
		return new RootCutscene(
			id,
            CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup( new CutsceneCommand( CutsceneCommandType.SetBreak, true), new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
			new BaseGroupCutscene( 1, CutsceneFlags.Blocker, new SoundEventCutscene( soundClipId, CutsceneFlags.Blocker ) ),
			new CutsceneCommandGroup( CutsceneFlags.FastForwardMarker, new CutsceneCommand( CutsceneCommandType.EnableFastForward, false ) )
		);
	}

	/// <summary>
	/// Same structure as CreateSoundsCutscene, with the sound fixed to al_lp001 under the given id.
	/// </summary>
	private RootCutscene CreateStartEpizod3SoundCutscene(int id)
	{
		return new RootCutscene(
			id,
            CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup( new CutsceneCommand( CutsceneCommandType.SetBreak, true), new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
			new BaseGroupCutscene( 1, CutsceneFlags.Blocker, new SoundEventCutscene( SoundSystemEvents.LupaSpeech.Lupa.al_lp001, CutsceneFlags.Blocker ) ),
			new CutsceneCommandGroup( CutsceneFlags.FastForwardMarker, new CutsceneCommand( CutsceneCommandType.EnableFastForward, false ) )
		);
	}

	/// <summary>
	/// Same structure, with the sound fixed to kr_lp040.
	/// </summary>
	private RootCutscene CreateStartEpizod5SoundCutscene(int id)
	{
		return new RootCutscene(
			id,
            CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup( new CutsceneCommand( CutsceneCommandType.SetBreak, true), new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
			new BaseGroupCutscene( 1, CutsceneFlags.Blocker, new SoundEventCutscene( SoundSystemEvents.LupaSpeech.Lupa.kr_lp040, CutsceneFlags.Blocker ) ),
			new CutsceneCommandGroup( CutsceneFlags.FastForwardMarker, new CutsceneCommand( CutsceneCommandType.EnableFastForward, false ) )
		);
	}

	/// <summary>
	/// Same structure, with the sound fixed to kr_lp106.
	/// </summary>
	private RootCutscene CreateStartEpizod5XavierSoundCutscene(int id)
	{
		return new RootCutscene(
			id,
            CutsceneFlags.DisableQuickSave,
			new CutsceneCommandGroup( new CutsceneCommand( CutsceneCommandType.SetBreak, true), new CutsceneCommand(CutsceneCommandType.EnableFastForward, true)),
			new BaseGroupCutscene( 1, CutsceneFlags.Blocker, new SoundEventCutscene( SoundSystemEvents.LupaSpeech.Lupa.kr_lp106, CutsceneFlags.Blocker ) ),
			new CutsceneCommandGroup( CutsceneFlags.FastForwardMarker, new CutsceneCommand( CutsceneCommandType.EnableFastForward, false ) )
		);
	}

	/// <summary>
	/// Guarded by initialized, so once an instance has been found, later calls skip the event
	/// subscriptions.
	/// </summary>
	private void InitializeThis()
	{
		if(this.initialized)
			return;
		
		instance = FindObjectOfType(typeof(MagnifierScript)) as MagnifierScript;
		if(instance != null)
			this.initialized = true;

		// With no magnifier transform assigned, this object itself is dragged.
		if(!this.magnifierTrans)//transform lupy
			this.magnifierTrans = transform;
		// funkcji wywolywane przy przycisnieciu coliderow
		this.hitch.TouchDown += new ObserverColliderTouchEventHandler ( this.Hitch_TouchDown );
		this.hitch.TouchUp += new ObserverColliderTouchEventHandler ( this.Hitch_TouchUp );
		this.crosshair.TouchDown += new ObserverColliderTouchEventHandler ( this.Crosshair_TouchDown );
		this.exitButton.TouchDown += new ObserverColliderTouchEventHandler ( this.ExitButton_TouchDown );
		((PhotosScript)FindObjectOfType(typeof(PhotosScript))).Initialize();
	}

	/// <summary>
	/// Drops the texture reference before UnloadUnusedAssets so the previous texture can be freed,
	/// then puts the glass offset and scale back to their starting values.
	/// </summary>
	private void SetMagnifierStartValues()
	{
		if(!this.initialized)
			return;
		
		this.texture = null;
		Resources.UnloadUnusedAssets();
		this.texture = Resources.Load("NonMovableTex/Lupa/0") as Texture;
		this.glassMaterial.mainTexture = this.texture;
		this.glassMaterial.mainTexture = null;
		this.glassMaterial.mainTextureOffset = Vector2.zero;
		this.glassMaterial.mainTextureScale = this.glassScale;
	}

	private void FadeIn()
	{
		this.fade.Play("FadeIn");	
		// HideFade hides the fade renderer once the FadeIn clip's length, multiplied by the time
		// scale, has passed.
		this.Invoke("HideFade", this.fade["FadeIn"].length * Time.timeScale);
	}
	
	private void HideFade()
	{
		this.fade.renderer.enabled = false;
	}
	
	private void FadeOut()
	{
		this.fade.renderer.enabled = true;
		this.fade.Play("FadeOut");
	}

	/// <summary>
	/// The location changes one second after the fade-out starts.
	/// </summary>
	private void FadeOutAndExit()
	{
		this.fade.renderer.enabled = true;
		this.fade.Play("FadeOut");	
		
		this.Invoke("SetLocationRuchOporu", 1f);
	}

	private void SetLocationRuchOporu()
	{
		// The flag is set before SetLocation so it is already in place when the location switches.
		AdventureManager.ClearPustakScene = true;
		ManagerScript.SetLocation(Location.RuchOporu);
	}

	/// <summary>
	/// Ignored while a fade is playing. Unsubscribing makes later taps do nothing. Freezing ends
	/// the drag loops because they exit once state is no longer Move. The button animation plays,
	/// the fade starts after 1 s, and the location changes after another 1 s.
	/// </summary>
	private void ExitButton_TouchDown(ObserverTouch touch)
	{
		if(this.fade.isPlaying)
			return;
		
		if(touch.TouchCollider !=this.exitButton)
			return;
		
		this.exitButton.TouchDown -= new ObserverColliderTouchEventHandler ( this.ExitButton_TouchDown );
		
		this.FreezeGame();
		
		this.exitButtonAnim.Play("Show");
		this.Invoke("FadeOutAndExit", 1);
	}
	
	/// <summary>
	/// While frozen, a press only sets lastState to Move so UnfreezeGame resumes dragging.
	/// Otherwise dragging starts only from Stay, which keeps a second set of coroutines from
	/// starting.
	/// </summary>
	private void Hitch_TouchDown(ObserverTouch touch)
	{
		if(this.state ==State.Freeze)
		{
			this.lastState = State.Move;
			return;
		}
		
		if(touch.TouchCollider !=this.hitch)
			return;
		
		if(this.state !=State.Stay)
			return;

		this.state = State.Move;
		this.StartCoroutine ( this.MagnifierCoroutione() );
		this.StartCoroutine ( this.GlassCoroutine() );
		this.StartCoroutine ( this.LightCoroutine() );
	}

	/// <summary>
	/// While frozen, a release sets lastState to Stay so unfreezing does not resume a drag that
	/// already ended.
	/// </summary>
	private void Hitch_TouchUp(ObserverTouch touch)
	{
		if(this.state ==State.Freeze)
		{
			this.lastState = State.Stay;
			return;
		}
		
		if(touch.TouchCollider !=this.hitch)
			return;

		if(this.state !=State.Move)
			return;
	
		this.state = State.Stay;
	}

	/// <summary>
	/// Casts a ray 100 units along +z from the glass centre on the photo-detail layer. On a hit it
	/// cancels any pending hover timer and checks the first hit right away; with no hit it plays
	/// the no-detail speech.
	/// </summary>
	private void Crosshair_TouchDown(ObserverTouch touch)
	{
		if(this.state ==State.Freeze)
			return;
		
		if(touch.TouchCollider !=this.crosshair)
			return;
		
		this.ray = new Ray(this.glass.transform.position, Vector3.forward);
		// kPhotoDetailLayer masks layer 16 only, so only colliders on that layer count as photo
		// details.
		this.raycastHit = Physics.RaycastAll(this.ray, 100, GameConfig.kPhotoDetailLayer);
		if(this.raycastHit.Length >0)
		{
			this.CancelInvoke("GetFocusInputFinished");
			PhotosScript.Instance.CheckPhotoDetail(this.raycastHit[0].collider.gameObject);
			this.crosshairRenderer.material.color = Color.white;
		}
		else
		{
			PhotosScript.Instance.PlayNoDetailSpeech();
		}
	}

	/// <summary>
	/// Shrinks the photo rectangle so the magnifier sprite stays on the photo. The top corners move
	/// in by half the current frame's width and are shifted by the parent's local x. For example,
	/// edges -10 and 10 with width 4 and parent x 1 become -9 and 7. The top edge drops by |rect.y|
	/// plus the parent's y, and then the margin is applied.
	/// </summary>
	private void SetMagnifierArea()
	{
		this.magnifierParentLPosition = this.magnifierAnn.transform.parent.localPosition;
		
		if(this.magnifierAreaPoint ==null)
			this.magnifierAreaPoint = new Vector3[4];
	
		for(ushort i=0; i<this.magnifierAreaPoint.Length; i++)
		{
			this.magnifierAreaPoint[i] = this.photoAeraPoint[i];
		}

		this.magnifierRect = this.magnifierAnn.EventsAsset.Events[this.magnifierAnn.CurrentEvent].Frames[this.magnifierAnn.CurrentFrame].ptRect;

		this.magnifierAreaPoint[0].x +=this.magnifierRect.width /2 +this.magnifierParentLPosition.x *(-1);
		this.magnifierAreaPoint[0].y -=Mathf.Abs(this.magnifierRect.y) +this.magnifierParentLPosition.y;
		this.magnifierAreaPoint[1].x -=this.magnifierRect.width /2 -this.magnifierParentLPosition.x *(-1);
		this.magnifierAreaPoint[1].y -=Mathf.Abs(this.magnifierRect.y) +this.magnifierParentLPosition.y;
		this.magnifierAreaPoint[2].x -=this.magnifierRect.width /2 -this.magnifierParentLPosition.x *(-1);
		this.magnifierAreaPoint[3].x +=this.magnifierRect.width /2 +this.magnifierParentLPosition.x *(-1);

		this.magnifierAreaPoint[0].x -=this.magnifierMarginArea.x;
		this.magnifierAreaPoint[0].y +=this.magnifierMarginArea.y;
		this.magnifierAreaPoint[1].x +=this.magnifierMarginArea.x;
		this.magnifierAreaPoint[1].y +=this.magnifierMarginArea.y;
		this.magnifierAreaPoint[2].x +=this.magnifierMarginArea.x;
		this.magnifierAreaPoint[2].y -=this.magnifierMarginArea.y;
		this.magnifierAreaPoint[3].x -=this.magnifierMarginArea.x;
		this.magnifierAreaPoint[3].y -=this.magnifierMarginArea.y;


		// These sums are the width and height only while the rectangle spans the origin, with p0.x
		// ≤ 0 ≤ p1.x and p3.y ≤ 0 ≤ p0.y.
		this.magnifierAeraRange.x = Mathf.Abs(this.magnifierAreaPoint[0].x) +Mathf.Abs(this.magnifierAreaPoint[1].x);
		this.magnifierAeraRange.y = Mathf.Abs(this.magnifierAreaPoint[0].y) +Mathf.Abs(this.magnifierAreaPoint[3].y);
	}

	private void DrawMagnifierArea()
	{
		if(!this.drawMagnifierArea)
			return;

		Debug.DrawLine ( this.magnifierAreaPoint[0], this.magnifierAreaPoint[1], this.magnifierAreaColor );
		Debug.DrawLine ( this.magnifierAreaPoint[1], this.magnifierAreaPoint[2], this.magnifierAreaColor );
		Debug.DrawLine ( this.magnifierAreaPoint[2], this.magnifierAreaPoint[3], this.magnifierAreaColor );
		Debug.DrawLine ( this.magnifierAreaPoint[3], this.magnifierAreaPoint[0], this.magnifierAreaColor );
	}

	/// <summary>
	/// Turns the rect into corners in the same top-left, top-right, bottom-right, bottom-left
	/// order, then divides every coordinate by 10.
	/// </summary>
	private void SetMagnifierOperatingArea()
	{
		if(this.magnifierOperatingAreaPoint ==null)
			this.magnifierOperatingAreaPoint = new Vector3[4];
		
		this.magnifierOperatingAreaPoint[0].x = this.magnifierOperatingAreaRect.x;
		this.magnifierOperatingAreaPoint[0].y = this.magnifierOperatingAreaRect.y +this.magnifierOperatingAreaRect.height;

		this.magnifierOperatingAreaPoint[1].x = this.magnifierOperatingAreaRect.x +this.magnifierOperatingAreaRect.width;
		this.magnifierOperatingAreaPoint[1].y = this.magnifierOperatingAreaRect.y +this.magnifierOperatingAreaRect.height;

		this.magnifierOperatingAreaPoint[2].x = this.magnifierOperatingAreaRect.x +this.magnifierOperatingAreaRect.width;
		this.magnifierOperatingAreaPoint[2].y = this.magnifierOperatingAreaRect.y;

		this.magnifierOperatingAreaPoint[3].x = this.magnifierOperatingAreaRect.x;
		this.magnifierOperatingAreaPoint[3].y = this.magnifierOperatingAreaRect.y;

		for(ushort i=0; i<this.magnifierOperatingAreaPoint.Length; i++)
		{
			this.magnifierOperatingAreaPoint[i] /=10;
		}

	}

	private void DrawMagnifierOperatingArea()
	{
		if(!this.drawMagnifierOperatingArea)
			return;
		
		Debug.DrawLine ( this.magnifierOperatingAreaPoint[0], this.magnifierOperatingAreaPoint[1], this.magnifierOperatingAreaColor );
		Debug.DrawLine ( this.magnifierOperatingAreaPoint[1], this.magnifierOperatingAreaPoint[2], this.magnifierOperatingAreaColor );
		Debug.DrawLine ( this.magnifierOperatingAreaPoint[2], this.magnifierOperatingAreaPoint[3], this.magnifierOperatingAreaColor );
		Debug.DrawLine ( this.magnifierOperatingAreaPoint[3], this.magnifierOperatingAreaPoint[0], this.magnifierOperatingAreaColor );
	}
	
	/// <summary>
	/// Each frame the pointer is mapped to the world and clamped to the magnifier rectangle, with z
	/// kept. The magnifier then closes deltaTime×15 of the gap, about a quarter per frame at 60
	/// fps. The percentage is then recomputed: with edges -9 and 7 (range 16), x = -1 gives
	/// (−1+9)/16×100 = 50.
	/// </summary>
	private IEnumerator MagnifierCoroutione()
	{
		while(this.state ==State.Move)
		{
			this.touchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			this.touchPosition.x = Mathf.Clamp(this.touchPosition.x, this.magnifierAreaPoint[0].x, this.magnifierAreaPoint[1].x);
			this.touchPosition.y = Mathf.Clamp(this.touchPosition.y, this.magnifierAreaPoint[3].y, this.magnifierAreaPoint[0].y);
			this.touchPosition.z = this.magnifierTrans.position.z;
			this.magnifierTrans.position = Vector3.Lerp(this.magnifierTrans.position, this.touchPosition, Time.deltaTime *this.moveSpeed);
			
			this.magnifierAeraPercent.x = ( (this.magnifierTrans.position.x +Mathf.Abs(this.magnifierAreaPoint[0].x) ) /this.magnifierAeraRange.x ) *100;
			this.magnifierAeraPercent.y = ( (this.magnifierTrans.position.y +Mathf.Abs(this.magnifierAreaPoint[3].y) ) /this.magnifierAeraRange.y ) *100;
			
			// Yielding 0 waits one frame, and the loop ends on the first frame after state leaves
			// Move.
			yield return 0;
		}
	}

	/// <summary>
	/// With false, the glass offset is recomputed from where the magnifier already is, so a new
	/// photo lines up without dragging. With true, the offset goes to zero and the texture is
	/// cleared.
	/// </summary>
	private void SetMagnifierGlass(bool fromStartMethod)
	{
		if(this.glassMaterial ==null)
			this.glassMaterial = this.glass.renderer.sharedMaterial;

		if(!fromStartMethod)
		{
			this.magnifierAeraPercent.x = ( (this.magnifierTrans.position.x +Mathf.Abs(this.magnifierAreaPoint[0].x) ) /this.magnifierAeraRange.x ) *100;
			this.magnifierAeraPercent.y = ( (this.magnifierTrans.position.y +Mathf.Abs(this.magnifierAreaPoint[3].y) ) /this.magnifierAeraRange.y ) *100;
			
			// The percentage is interpolated between the glassTexOffPoint limits: 50% gives x =
			// 0.5×(0.71−0.15)+0.15 = 0.43 and y = 0.5×(0.576−0.179)+0.179 = 0.3775.
			this.glassTexOffset.x = ( this.magnifierAeraPercent.x /100 )  *(this.glassTexOffPoint[1][0] -this.glassTexOffPoint[0][0]);
			this.glassTexOffset.y = ( this.magnifierAeraPercent.y /100 )  *(this.glassTexOffPoint[0][1] -this.glassTexOffPoint[1][1]);
			
			this.glassTexOffset.x +=this.glassTexOffPoint[0][0];
			this.glassTexOffset.y +=this.glassTexOffPoint[1][1];
		}
		else
		{
			this.glassTexOffset = Vector2.zero;
		}
		
		this.glassMaterial.mainTextureOffset = this.glassTexOffset;
		
		if(fromStartMethod)
			this.glassMaterial.mainTexture = null;
	}

	/// <summary>
	/// Uses the percentage the drag loop writes. The offset is not applied while the glass has no
	/// texture, such as before the first ChangePhoto.
	/// </summary>
	private IEnumerator GlassCoroutine()
	{
		while(this.state ==State.Move)
		{
			this.glassTexOffset.x = ( this.magnifierAeraPercent.x /100 )  *(this.glassTexOffPoint[1][0] -this.glassTexOffPoint[0][0]);
			this.glassTexOffset.y = ( this.magnifierAeraPercent.y /100 )  *(this.glassTexOffPoint[0][1] -this.glassTexOffPoint[1][1]);

			this.glassTexOffset.x +=this.glassTexOffPoint[0][0];
			this.glassTexOffset.y +=this.glassTexOffPoint[1][1];
			
			if(this.glassMaterial.mainTexture !=null)
				this.glassMaterial.mainTextureOffset = this.glassTexOffset;
			
			yield return 0;
		}
	}
	
	/// <summary>
	/// Starts only from Hitch_TouchDown and ends at once if the light object is inactive. The light
	/// follows the magnifier sprite at z 0, clamped inside the photo with insets of 6 on the left
	/// and bottom and 2 on the right, and moves twice as fast as the magnifier.
	/// </summary>
	private IEnumerator LightCoroutine()
	{
		if(!this.lightTrans.gameObject.active)
			yield break;
		
		while(this.state ==State.Move)
		{
			this.lightPosition = this.magnifierAnn.transform.position;
			this.lightPosition.z = 0;
			this.lightPosition.x = Mathf.Clamp(this.lightPosition.x, this.photoAeraPoint[0].x +6, this.photoAeraPoint[1].x -2);
			this.lightPosition.y = Mathf.Clamp(this.lightPosition.y, this.photoAeraPoint[3].y +6, this.photoAeraPoint[0].y);
			this.lightTrans.position = Vector3.Lerp(this.lightTrans.position, this.lightPosition, Time.deltaTime *this.moveSpeed *2);

			yield return 0;
		}
	}

	/// <summary>
	/// Centres the rectangle on the photo's position. With localScale.x of 20, the width is
	/// 577/1024×20 ≈ 11.27, so the corners sit about ±5.64 from the centre.
	/// </summary>
	private void SetPhotoArea()
	{
		this.photoPosition = this.photoTrans.transform.position;

		this.photoScale.x = (this.photoSize.x /this.photoTexSize.x) *this.photoTrans.transform.localScale.x;
		this.photoScale.y = (this.photoSize.y /this.photoTexSize.y) *this.photoTrans.transform.localScale.y;
		this.photoScale.z = 0;
		
		if(this.photoAeraPoint ==null)
			this.photoAeraPoint = new Vector3[4];

		for(ushort i=0; i<this.photoAeraPoint.Length; i++)
		{
			this.photoAeraPoint[i] = this.photoPosition;
		}

		this.photoAeraPoint[0].x -=this.photoScale.x /2;
		this.photoAeraPoint[0].y +=this.photoScale.y /2;
		this.photoAeraPoint[1].x +=this.photoScale.x /2;
		this.photoAeraPoint[1].y +=this.photoScale.y /2;
		this.photoAeraPoint[2].x +=this.photoScale.x /2;
		this.photoAeraPoint[2].y -=this.photoScale.y /2;
		this.photoAeraPoint[3].x -=this.photoScale.x /2;
		this.photoAeraPoint[3].y -=this.photoScale.y /2;
	}

	private void DrawPhotoArea()
	{
		if(!this.drawPhotoArea)
			return;

		Debug.DrawLine ( this.photoAeraPoint[0], this.photoAeraPoint[1], this.photoAeraColor );
		Debug.DrawLine ( this.photoAeraPoint[1], this.photoAeraPoint[2], this.photoAeraColor );
		Debug.DrawLine ( this.photoAeraPoint[2], this.photoAeraPoint[3], this.photoAeraColor );
		Debug.DrawLine ( this.photoAeraPoint[3], this.photoAeraPoint[0], this.photoAeraColor );
	}

	/// <summary>
	/// Clears the pending hover timer and lastDetail so the same detail can be detected again on
	/// the new photo. It then loads the texture for that number and puts it on both the photo and
	/// the glass. If the load fails, the texture is null, and GlassCoroutine then stops updating
	/// the offset.
	/// </summary>
	public void ChangePhoto(ushort photoNumber)
	{
		this.CancelInvoke("GetFocusInputFinished");
		this.crosshairRenderer.material.color = Color.white;
		this.lastDetail = null;

		this.texture = null;
		Resources.UnloadUnusedAssets();
		this.texture = Resources.Load("NonMovableTex/Lupa/"+photoNumber.ToString()) as Texture;
		this.currentPhoto.renderer.material.mainTexture = this.texture;
		this.glassMaterial.mainTextureOffset = Vector2.zero;
		this.glassMaterial.mainTextureScale = this.glassScale;
		this.glassMaterial.mainTexture = this.texture;
		
		if(!this.currentPhoto.renderer.enabled)
			this.currentPhoto.renderer.enabled = true;
		
		SetMagnifierGlass(false);
	}

	/// <summary>
	/// Called every frame from SceneUpdate, and only acts while dragging. Staying on the same
	/// detail returns early so its timer is not restarted each frame. A new detail restarts the
	/// timer with the duration from CheckFocusDetail, and leaving all details cancels it.
	/// </summary>
	private void GetFocusInput()
	{
		if(this.state !=State.Move)
			return;

		this.focusRay = new Ray(this.glass.transform.position, Vector3.forward);
		this.focusRaycastHit = Physics.RaycastAll(this.focusRay, 100, GameConfig.kPhotoDetailLayer);

		if(this.focusRaycastHit.Length >0)
		{
			if(this.lastDetail ==this.focusRaycastHit[0].collider.gameObject)
				return;
			
			this.CancelInvoke("GetFocusInputFinished");
			
			this.lastDetail = this.focusRaycastHit[0].collider.gameObject;
			
			this.crosshairDuration = PhotosScript.Instance.CheckFocusDetail(this.focusRaycastHit[0].collider.gameObject);
			// A negative value is one of CheckFocusDetail's codes, not a length, and starts no timer.
			if(this.crosshairDuration >0)
				this.Invoke("GetFocusInputFinished", this.crosshairDuration);

			this.crosshairRenderer.material.color = Color.red;
		}
		else
		{
			if(this.lastDetail ==null)
				return;
			
			this.CancelInvoke("GetFocusInputFinished");
			
			this.crosshairRenderer.material.color = Color.white;
			
			this.lastDetail = null;
		}
	}

	/// <summary>
	/// Fires after the hover delay and checks the detail only if the glass has not left it in the
	/// meantime.
	/// </summary>
	private void GetFocusInputFinished()
	{
		if(this.lastDetail !=null)
		{
			PhotosScript.Instance.CheckPhotoDetail(this.lastDetail);
			this.crosshairRenderer.material.color = Color.white;
		}
	}

	/// <summary>
	/// A second call while already frozen stores Freeze in lastState, and UnfreezeGame would then
	/// leave the scene frozen.
	/// </summary>
	public void FreezeGame()
	{
		this.lastState = this.state;
		this.state = State.Freeze;
	}
	
	/// <summary>
	/// The drag loops ended when state became Freeze, so they are restarted here if the restored
	/// state is Move.
	/// </summary>
	public void UnfreezeGame()
	{
		this.state = this.lastState;
		
		if(this.state ==State.Move)
		{
			this.StartCoroutine ( this.MagnifierCoroutione() );
			this.StartCoroutine ( this.GlassCoroutine() );
		}
	}

	public override void SceneUpdate()
	{
		this.GetFocusInput();
	}
}

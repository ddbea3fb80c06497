/*
 * Draws a software mouse cursor built from animated sprites, moves it to the pointer each frame,
 * and carries item sprites beside it. Callers change the cursor through Cursor, Locked, IsVisible
 * and AttachItem/DetachItem. Those calls only compute frame indices and set the cursorUpdated
 * flag; LateUpdate then moves the object to the pointer and applies the frames. Lock calls are
 * counted, and cursor requests made while any lock is held are stored and replayed on the final
 * unlock. An hourglass appears one frame after locking. Attached items grow in, and detached items
 * shrink out through UpdateScaling before they are destroyed.
 */
using UnityEngine;
using System.Collections;

public class CursorUI : MonoBehaviour
{
    private static CursorUI instance = null;
    /// <summary>
    /// On first access it looks up the scene object and runs Initialize on it. Later accesses find
    /// instance already set, so Initialize runs once. With no such object it returns null and warns
    /// only in debug builds.
    /// </summary>
    public static CursorUI Instance
    {
        get
        {
            if (instance == null)
            {
				instance = FindObjectOfType(typeof(CursorUI)) as CursorUI;
                if ( instance != null )
                    instance.Initialize();

                if ( instance == null && Debug.isDebugBuild )
                    Debug.LogWarning( "[CursorUI] Could not locate an CursorUI object. You have to have exactly one CursorUI in the scene." );
            }

            return instance;
        }
    }

	public Camera CamUI;
	public Transform WorldObject;
	protected CursorType cursor = CursorType.Item;
	/// <summary>
	/// Cursor to restore when the lock count returns to zero. SetLock sets it when locking starts,
	/// and SetCursor sets it for every non-hourglass request made while locked.
	/// </summary>
	protected CursorType lastLockedCursor = CursorType.Item;
	
	public Animation2D Glowny;
	public Animation2D Wskaznik;
	public Animation2D Ramka;
	
	/// <summary>
	/// Frame indices for Glowny and Wskaznik. Initialize and SetCursor compute them, and LateUpdate
	/// applies them.
	/// </summary>
	protected int mainCursror;
	protected int subCursor;
	/// <summary>
	/// Number of outstanding lock requests; Locked is true while it is above zero.
	/// </summary>
	protected int lockCount;

	public bool Locked
	{
		get{ return lockCount > 0; }
		// Setting true adds a lock and false removes one, so nested lock and unlock pairs must
		// balance before the saved cursor comes back.
		set{ SetLock( value ); }
	}

	public CursorType Cursor
	{
		get{ return cursor; }
		set{ SetCursor( value ); }
	}

	protected bool isVisible = true;
	public bool IsVisible {

		get{ return isVisible; }
		set{ SetVisible( value ); }
	}

	protected bool isHardware;
	public bool IsHardware {
		
		get{ return isHardware; }
		set
		{ 
			isHardware = value;
			Screen.showCursor = value; 
		}
	}

	[System.NonSerialized]
	public Animation2D[] AttachedItems;
	[System.NonSerialized]
	public Vector3 WorldPos;
	[System.NonSerialized]
	public Vector3 OldWorldPos;
	[System.NonSerialized]
	public Vector3 OldMousePos;
	/// <summary>
	/// Stays true while LateUpdate keeps applying changes. It is cleared on the first frame with
	/// neither a cursor change nor pointer movement.
	/// </summary>
	[System.NonSerialized]
	public bool Updated = false;

	
	
	/// <summary>
	/// Local z captured in Start and kept whenever the cursor follows the pointer, so the pointer's
	/// depth never changes.
	/// </summary>
	private float zpos;

    void Start()
    {
		zpos = transform.localPosition.z;
		
		// The pair ends with the system cursor hidden.
		Screen.showCursor = true;
		Screen.showCursor = false;

		// One easing delegate drives both the grow-in and the shrink-out. Both last half a second;
		// the grow-in starts at 0.01 and the shrink-out at 0.7.
		intepolation = Animate.FloatDelegates[(int)AnimationEffect.QuadEaseInOut];

		duration = 0.5f;
		startScale = 0.01f;

		d_duration = 0.5f;
		d_startScale = 0.7f;
	}

	private void Initialize()
	{
		cursor = CursorType.Normal;
		mainCursror = 0;
		subCursor = 6;
		lockCount = 0;
		
		Glowny.SetFrame( mainCursror );
		CursorManager.Instance.currentCursor = (CursorType)mainCursror;
		Wskaznik.SetFrame( subCursor );
	}

	/// <summary>
	/// The cursor is saved and the hourglass coroutine started only when the count is zero before
	/// the change. An unlock at zero count is clamped back to 0 with a warning, and then the cursor
	/// that was just saved is restored.
	/// </summary>
	protected void SetLock( bool value )
	{
		// zapamietywanie ostatniego zaksiegowanego
		if ( lockCount == 0 )
		{
			// lock
			// kopiujemy tylko, gdy nie locked
			lastLockedCursor = cursor;

			StartCoroutine( SetHourglass() );
		}

		lockCount += (value ? 1 : -1);
		
		if ( lockCount < 0 )
		{
			lockCount = 0;
            Debug.LogWarning("Cursor counter!");
		}
		
		if ( lockCount == 0 )
		{
			// unlock
			Cursor = lastLockedCursor;
		}
	}

	/// <summary>
	/// Waits one frame, so a lock released within the same frame never shows the hourglass. The
	/// forced call gets past the lock check in SetCursor.
	/// </summary>
	private IEnumerator SetHourglass()
	{
		yield return null;

		if ( Locked && cursor != CursorType.Hourglass )
			SetCursor( CursorType.Hourglass, true );
	}

	protected void SetCursor( CursorType cursor )
	{
		SetCursor( cursor, false );
	}

	/// <summary>
	/// While locked, requests other than the hourglass are only remembered for the unlock unless
	/// force is set. The hourglass gets its own main frame and sub frame 0. With no items carried
	/// or shrinking, main is the cursor value and sub is that value plus 6. Otherwise main stays 0
	/// and sub is the cursor value plus 6. A cursor whose value is 2 gives 2/8 without items and
	/// 0/8 with items.
	/// </summary>
	protected void SetCursor( CursorType value, bool force )
	{
		if ( Locked )
		{
			if ( value != CursorType.Hourglass )
				lastLockedCursor = value;
			
			if ( !force )
				return;
		}

		// show
		if ( cursor == CursorType.Hourglass && value != CursorType.Hourglass && isVisible && AttachedItems != null )
		{
			for ( int i = 0; i < AttachedItems.Length; ++i)
				AttachedItems[i].renderer.enabled = true;
		}

		cursor = value;
		
		if ( cursor == CursorType.Hourglass )
		{
			mainCursror = (int)cursor;
			subCursor = 0;
			
			// hide
			if ( isVisible && AttachedItems != null )
			{
				for ( int i = 0; i < AttachedItems.Length; ++i)
					AttachedItems[i].renderer.enabled = false;
			}
		}
		else if ( AttachedItems == null && beingDestroyedItems == null )
		{
			mainCursror = (int)cursor;
			subCursor = mainCursror + 6;
		}
		else
		{
			mainCursror = 0;
			subCursor = (int)cursor + 6;
		}
		// The new frames are applied in the next LateUpdate, not here.
		cursorUpdated = true;
	}

	/// <summary>
	/// Expects at least one element: element 0 is not cloned, and each later one is instantiated as
	/// a child. Clones start at depth 0.5 times the array length and step back by 0.5, so three
	/// elements give two clones at z 1.5 and 1.0.
	/// </summary>
	public void AttachItem( Animation2D[] anims )
	{
		DetachItem();

		AttachedItems = new Animation2D[anims.Length - 1];
		Vector3 pos = new Vector3( 1f, -1f, 0.5f * anims.Length );
		Vector3 cur_scale = new Vector3( 0.01f, 0.01f, 0.01f );
		for ( int i = 1; i < anims.Length; ++i )
		{
			AttachedItems[i-1] = ( Instantiate( anims[i].gameObject ) as GameObject ).GetComponent<Animation2D>();
			AttachedItems[i-1].transform.parent = transform;
			AttachedItems[i-1].transform.localRotation = Quaternion.identity;
			AttachedItems[i-1].transform.localPosition = pos;
			AttachedItems[i-1].transform.localScale = cur_scale;
			AttachedItems[i-1].InitAnimationMesh();
			AttachedItems[i-1].SetFrame();
			if ( !isVisible )
				AttachedItems[i-1].renderer.enabled = false;
			pos.z -= 0.5f;
		}

		// Reassigning the cursor recomputes the frame indices now that items are carried. While
		// locked it only updates the remembered cursor.
		Cursor = cursor;
		// Starts the grow-in, where the scale eases from 0.01 by a change of 0.7 to end at 0.71.
		needScale = true;
		elapsed = 0.0f;

		diffScale = 0.7f;
	}

	Animation2D[] beingDestroyedItems = null;
	public void DetachItem()
	{
		if ( AttachedItems == null )
			return;

		// Only one shrinking batch can be tracked, so any batch left from an earlier detach is
		// destroyed at once.
		if ( beingDestroyedItems != null )
			FinalizeDestroyItems();

		beingDestroyedItems = AttachedItems;
		d_needScale = true;
		d_elapsed = 0.0f;
		
		// The shrink eases from 0.7 by a change of -0.7, ending at 0.
		d_diffScale = -0.7f;

		AttachedItems = null;

		Cursor = cursor;
		// Stops the grow-in, which would otherwise loop over the now-null AttachedItems.
		needScale = false;
	}

	/// <summary>
	/// Called by UpdateScaling when the shrink ends, or early by DetachItem. Once the batch is
	/// cleared, the cursor recomputes into the no-items frame layout.
	/// </summary>
	public void FinalizeDestroyItems()
	{
		d_needScale = false;
		
		if ( beingDestroyedItems != null )
			for ( int i = 0; i < beingDestroyedItems.Length; ++i )
				Destroy( beingDestroyedItems[i].gameObject );
		
		beingDestroyedItems = null;
		Cursor = cursor; // to gwarantuje, że jeżeli wszystko zdążyło się przeciążyć, to po jednej klatce jest ok
	}


    private bool cursorUpdated = false;
	void LateUpdate()
	{
		// Scaling is advanced before the movement check on every frame.
		UpdateScaling();

		Vector3 mousePos = Input.mousePosition;
		OldMousePos = mousePos;
		// Converts the screen point to the world through the UI camera, then into WorldObject's
		// local space so it can be used as localPosition.
		WorldPos = CamUI.ScreenToWorldPoint( mousePos );
		WorldPos = WorldObject.transform.InverseTransformPoint( WorldPos );
		
		if ( cursorUpdated ||
		     WorldPos != OldWorldPos )
		{
			cursorUpdated = false;
			Updated = true;
			OldWorldPos = WorldPos;
			
			Vector3 pos = WorldPos;
			pos.z = zpos;
			transform.localPosition = pos;

			// Frames are set only when they differ, and a change of the main frame is also
			// reported to CursorManager.
			if ( Glowny.CurrentFrame != mainCursror )
			{
				CursorManager.SetCurrentCursor( (CursorType)mainCursror );
				Glowny.SetFrame( mainCursror );
			}
			if ( Wskaznik.CurrentFrame != subCursor )
				Wskaznik.SetFrame( subCursor );
		}
		else if ( Updated )
		{
			Updated = false;
		}
	}

	private float startScale;
	private float diffScale;
	
	private float elapsed;
	private float duration;
	
	private Vector3 curScale;
	
	private bool needScale = false;

	private EaseFloat intepolation;

	/// <summary>
	/// Once elapsed passes duration it is clamped and the flag cleared, so the last step lands
	/// exactly on start plus change. Scale is the same on all three axes. The shrink branch calls
	/// FinalizeDestroyItems on its final step.
	/// </summary>
	private void UpdateScaling()
	{
		if ( needScale )
		{
			elapsed += Time.deltaTime;
			
			// clamp
			if ( elapsed > duration )
			{
				elapsed = duration;
				needScale = false;
			}
			
			// interpolat
			curScale.x = intepolation( elapsed,
			                          startScale,
			                          diffScale,
			                          duration );
			curScale.y = curScale.x;
			curScale.z = curScale.x;

			for ( int i = 0; i < AttachedItems.Length; ++i )
				AttachedItems[i].transform.localScale = curScale;
		}

		if ( d_needScale )
		{
			d_elapsed += Time.deltaTime;
			
			// clamp
			if ( d_elapsed > d_duration )
			{
				d_elapsed = d_duration;
				d_needScale = false;
			}
			
			// interpolat
			d_curScale.x = intepolation( d_elapsed,
			                          d_startScale,
			                          d_diffScale,
			                          d_duration );
			d_curScale.y = d_curScale.x;
			d_curScale.z = d_curScale.x;
			
			for ( int i = 0; i < beingDestroyedItems.Length; ++i )
				beingDestroyedItems[i].transform.localScale = d_curScale;
			
			if ( !d_needScale )
				FinalizeDestroyItems();
		}
	}

	private bool d_needScale = false;
	private float d_startScale;
	private float d_diffScale;
	
	private float d_elapsed;
	private float d_duration;
	
	private Vector3 d_curScale;
	
	/// <summary>
	/// Hiding reports Invisible to CursorManager. Showing reports the current main frame and sets
	/// cursorUpdated, so the next LateUpdate repositions the cursor at once.
	/// </summary>
	private void SetVisible( bool value ) 
	{ 
		isVisible = value;

		if ( isVisible )
		{
			// The three pointer renderers and the carried items are re-enabled here.
			CursorManager.SetCurrentCursor( (CursorType)mainCursror );
			Glowny.renderer.enabled = true;
			Wskaznik.renderer.enabled = true;
			Ramka.renderer.enabled = true;
			if ( AttachedItems != null )
			{
				for ( int i = 0; i < AttachedItems.Length; ++i)
					AttachedItems[i].renderer.enabled = true;
			}
			if ( beingDestroyedItems != null )
			{
				for ( int i = 0; i < beingDestroyedItems.Length; ++i)
					beingDestroyedItems[i].renderer.enabled = true;
			}
			cursorUpdated = true;
		}
		else
		{
			CursorManager.SetCurrentCursor( CursorType.Invisible );
			Glowny.renderer.enabled = false;
			Wskaznik.renderer.enabled = false;
			Ramka.renderer.enabled = false;
			if ( AttachedItems != null )
			{
				for ( int i = 0; i < AttachedItems.Length; ++i)
					AttachedItems[i].renderer.enabled = false;
			}
			if ( beingDestroyedItems != null )
			{
				for ( int i = 0; i < beingDestroyedItems.Length; ++i)
					beingDestroyedItems[i].renderer.enabled = false;
			}
		}
	}

	private void SetHardware( bool value ) 
	{ 
		isHardware = value;
		Screen.showCursor = value; 
	}

	/// <summary>
	/// Unity calls Reset in the editor when the component is added or reset. It fills both
	/// references by looking up objects named UICam and swiat2D.
	/// </summary>
	private void Reset()
	{
		CamUI = GameObject.Find( "UICam" ).camera;
		WorldObject = GameObject.Find( "swiat2D" ).transform;
	}
}

/*
 * Animates an object's scale together with the music volume over two seconds, and can keep the
 * object centred on a character's mesh. The EnableFollow overloads attach the mesh and set the
 * starting scale and volume ramp. FadeIn and FadeOut start a ramp from the current scale toward a
 * target, and Update advances it. At the end, a fade in deactivates the object and a fade out
 * parks it at blackPos; both then raise Finished. Initialize must run, through Start or an
 * explicit call, before other methods use MusicSource.
 */
using UnityEngine;

public class FadeEffect : MonoBehaviour
{
	public Camera2D Cam2D;
	public AudioSource MusicSource;
	
	protected EaseFloat EaseFunc;
	protected float elapsed;
	protected bool isFading;
	protected FadeType FadeMode;
	protected float StartScale;
	protected float TargetScale;
	protected float DeltaScale;

	protected float startVolume;
	protected float deltaVolume;
	
	
	/// <summary>
	/// Parking position for the end of a fade out. Initialize replaces its z with the object's own
	/// depth.
	/// </summary>
	protected Vector3 blackPos = new Vector3( -60f, 0.0f, 0.5f );
	
	/// <summary>
	/// Its z stays 1 because SetValue writes only x and y.
	/// </summary>
	protected Vector3 curScale = Vector3.one;
	
	public SkinnedMeshRenderer npcMeshRenderer = null;
	public event FadeEffectEventHandler Finished;
	
	public void OnFinished()
	{
		if ( Finished != null )
			Finished( this );
	}
	
	void Start() 
	{
		Initialize();
	}
	
	bool initialized = false;
	
	/// <summary>
	/// Later calls do nothing after the first. If references are missing it falls back to the first
	/// Camera2D and that camera's AudioSource, with warnings, and it starts with the music muted.
	/// </summary>
	public void Initialize()
	{
		if ( !initialized )
		{
			blackPos.z = transform.localPosition.z;

			if ( Cam2D == null )
			{
				Cam2D = FindObjectOfType(typeof(Camera2D)) as Camera2D;
				Debug.LogWarning( "Camera2D not set for FadeEffect", this );
			}
			if ( MusicSource == null )
			{
				MusicSource = Cam2D.gameObject.GetComponent<AudioSource>();
				Debug.LogWarning( "MusicSource not set for FadeEffect", this );
			}

			MusicSource.volume = 0;
			
			EaseFunc = Animate.FloatDelegates[(int)AnimationEffect.Linear];
			isFading = false;
			FadeMode = FadeType.FadeIn;

			initialized = true;
		}

	}

	/// <summary>
	/// Starts at scale 4 with music at 30% of the configured volume and prepares a ramp up to full
	/// volume. For a music volume of 0.8 that gives a start of 0.24 and a change of 0.56. No fade
	/// is started.
	/// </summary>
	public void EnableFollow( SkinnedMeshRenderer npcMR )
	{
		npcMeshRenderer = npcMR;
		
		transform.localScale = new Vector3( 4f, 4f, 1f );

		MusicSource.volume = 0.3f * GameConfig.MusicVolume;
		startVolume = 0.3f * GameConfig.MusicVolume;
		deltaVolume = GameConfig.MusicVolume - startVolume;

		UpdateFollow();
	}
	
	public void EnableFollow( SkinnedMeshRenderer npcMR, FadeType fadeMode )
	{
		npcMeshRenderer = npcMR;
		
		FadeMode = fadeMode;
		// FadeType is tested as a bit flag. Without the FadeIn bit the object starts at scale 20
		// with full volume, ramping down to 30%.
		if ( (FadeMode & FadeType.FadeIn) == FadeType.FadeIn )
		{
			transform.localScale = new Vector3( 4f, 4f, 1f );
			MusicSource.volume = 0.3f * GameConfig.MusicVolume;
			startVolume = 0.3f * GameConfig.MusicVolume;
			deltaVolume = GameConfig.MusicVolume - startVolume;
		}
		else
		{
			transform.localScale = new Vector3( 20f, 20f, 1f );
			MusicSource.volume = GameConfig.MusicVolume;
			startVolume = GameConfig.MusicVolume;
			deltaVolume = 0.3f * GameConfig.MusicVolume - startVolume;
		}
		UpdateFollow();
	}
	
	public void EnableFollow( SkinnedMeshRenderer npcMR, FadeType fadeMode, float scale )
	{
		npcMeshRenderer = npcMR;
		
		FadeMode = fadeMode;
		transform.localScale = new Vector3( scale, scale, 1f );
		UpdateFollow();
		// Scales below 6 count as the small starting state and get the rising volume ramp.
		if ( scale < 6f )
		{
			startVolume = 0.3f * GameConfig.MusicVolume;
			deltaVolume = GameConfig.MusicVolume - startVolume;
			MusicSource.volume = startVolume;
		}
		else
		{
			startVolume = GameConfig.MusicVolume;
			deltaVolume = 0.3f * GameConfig.MusicVolume - startVolume;
			MusicSource.volume = startVolume;
		}
	}
	
	public void FadeIn()
	{
		FadeMode = FadeType.FadeIn;
		
		// Re-enables the component, which the end of a fade out disables. The start scale is read
		// from the current x scale.
		enabled = true;
		
		TargetScale = 20f;
		StartScale = transform.localScale.x;
		DeltaScale = TargetScale - StartScale;
		
		elapsed = 0.0f;
		
		isFading = true;

		startVolume = 0.3f * GameConfig.MusicVolume;
		deltaVolume = GameConfig.MusicVolume - startVolume;
		MusicSource.volume = startVolume;
	}
	
	public void FadeOut()
	{
		// The end of a fade in deactivates the game object, so a fade out reactivates it first.
		gameObject.active = true;
		enabled = true;
		FadeMode = FadeType.FadeOut;
		
		TargetScale = 4f;
		StartScale = transform.localScale.x;
		DeltaScale = TargetScale - StartScale;
		
		elapsed = 0.0f;
		
		isFading = true;
		
		startVolume = GameConfig.MusicVolume;
		deltaVolume = 0.3f * GameConfig.MusicVolume - startVolume;
		MusicSource.volume = startVolume;
	}
	
	public void FadeIn( float targetScale )
	{
		FadeMode = FadeType.FadeIn;
		
		enabled = true;
		
		TargetScale = targetScale;
		StartScale = transform.localScale.x;
		DeltaScale = TargetScale - StartScale;
		
		elapsed = 0.0f;
		
		isFading = true;
		
		startVolume = 0.3f * GameConfig.MusicVolume;
		deltaVolume = GameConfig.MusicVolume - startVolume;
		MusicSource.volume = startVolume;
	}
	
	public void FadeOut( float targetScale )
	{
		gameObject.active = true;
		enabled = true;
		FadeMode = FadeType.FadeOut;
		
		TargetScale = targetScale;
		StartScale = transform.localScale.x;
		DeltaScale = TargetScale - StartScale;
		
		elapsed = 0.0f;
		isFading = true;
		
		startVolume = GameConfig.MusicVolume;
		// Unlike FadeOut(), the volume ramps all the way down to 0.
		deltaVolume = 0.0f - startVolume;
		MusicSource.volume = startVolume;
	}
	
	/// <summary>
	/// Both values use the fixed two-second duration that Update clamps to, so at elapsed 2.0 they
	/// reach start plus change.
	/// </summary>
	private void SetValue()
	{
		float curScal = EaseFunc( elapsed,
		                         StartScale,
		                         DeltaScale,
		                         2.0f );
		float curVol = EaseFunc( elapsed,
		                        startVolume,
		                        deltaVolume,
		                        2.0f );
		curScale.x = curScal;
		curScale.y = curScal;
		
		transform.localScale = curScale;
		MusicSource.volume = curVol;
	}
	
	private void UpdateFollow()
	{
		// Projects the mesh's bounds centre into Cam2D's local space, keeping the object's own
		// depth.
		Vector3 pos = Cam2D.transform.InverseTransformPoint( npcMeshRenderer.bounds.center );
		pos.z = transform.localPosition.z;
		transform.localPosition = pos;
	}
	
	void Update() 
	{
		// Following continues even when no fade is running.
		if ( npcMeshRenderer != null )
			UpdateFollow();
		
		if ( !isFading ) return;
		
		elapsed += Time.deltaTime;
		
		// After two seconds, elapsed is clamped and the end values are applied once before the
		// fade completes.
		if ( elapsed > 2.0f )
		{
			elapsed = 2.0f;
			
			SetValue();
			
			switch ( FadeMode )
			{
			case FadeType.FadeIn:
				// Deactivating the object stops further Updates, and Finished is raised
				// afterwards.
				gameObject.SetActiveRecursively( false );
				OnFinished();
				return;
			case FadeType.FadeOut:
				// The object stays active at blackPos, but the component stops updating.
				transform.localPosition = blackPos;
				enabled = false;
				OnFinished();
				return;
			}
		}
		
		SetValue();
	}
}

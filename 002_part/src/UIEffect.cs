using UnityEngine;

/// <summary>
/// A short scale tween on one graphic of an inventory button: grow in, shrink away, zoom while
/// focused or selected and back. GameUI pools these, sets them up on a transform and updates the
/// playing ones each frame; EffectFinished is raised once, when the effect ends.
/// </summary>
public class UIEffect
{
	private const float Duration = 0.3f;
	private const float FocusScale = 1.15f;
	private const float SelectScale = 1.3f;

	private Transform source;
	private UIEffectType type;
	private Vector3 startScale;
	private Vector3 targetScale;
	private float elapsed;

	public event EffectFinshedEventHandler EffectFinished;

	public Transform Source
	{
		get { return source; }
	}

	/// <summary>
	/// Also restarts the effect, so an effect set up again while playing runs from the current
	/// scale to the new type's scale.
	/// </summary>
	public void Setup(Transform tr, UIEffectType effectType)
	{
		source = tr;
		type = effectType;
		Start();
	}

	public void Start()
	{
		elapsed = 0f;
		startScale = source.localScale;
		switch (type) {
		case UIEffectType.ItemHide:
			targetScale = Vector3.zero;
			break;
		case UIEffectType.ItemZoom:
			targetScale = Vector3.one * FocusScale;
			break;
		case UIEffectType.ItemSelectZoom:
			targetScale = Vector3.one * SelectScale;
			break;
		default:
			targetScale = Vector3.one;
			break;
		}
	}

	/// <summary>
	/// Returns false once the effect is over, or when its graphic has been destroyed.
	/// </summary>
	public bool Update()
	{
		if (source == null) {
			return false;
		}
		elapsed += Time.deltaTime;
		float t = Mathf.Clamp01(elapsed / Duration);
		source.localScale = Vector3.Lerp(startScale, targetScale, t);
		return t < 1f;
	}

	/// <summary>
	/// The handlers are dropped after the call, so a pooled effect does not call them again.
	/// </summary>
	public void OnEffectFinished()
	{
		EffectFinshedEventHandler handler = EffectFinished;
		EffectFinished = null;
		if (handler != null) {
			handler(this);
		}
	}
}

/// <summary>
/// Kinds of UI effect for showing, hiding, zooming and select-zooming items.
/// </summary>
public enum UIEffectType
{
	ItemShow,
	ItemHide,
	ItemZoom,
	ItemUnzoom,
	ItemSelectZoom,
	ItemSelectUnzoom
}

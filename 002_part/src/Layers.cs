/// <summary>
/// The scene layers that input works with. DragObserver's masks start from them: clicks reach the
/// object layers, the GUI layer and the walk surfaces; a collider moved to DontIgnoreInputRaycast
/// stays in the physics raycasts but no longer takes clicks.
/// </summary>
public enum Layers
{
	IgnoreRaycast = 2,
	DontIgnoreInputRaycast = 12,
	GUI = 13,
	HintGUI = 14,
	WalkSurface = 15,
	HiddenGUI = 19
}

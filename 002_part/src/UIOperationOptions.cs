/// <summary>
/// Options for how a UI operation uses the GUI.
/// </summary>
public enum UIOperationOptions
{
	NoGUI,
	FullGUI,
	CloseWhenOpened,
	UseGUIWhenOpened
}

/// <summary>
/// States a game UI passes through while showing, hiding and using items.
/// </summary>
public enum GameUIState
{
	Hidden,
	Showing,
	Visible,
	Hiding,
	InvokeUsingItems,
	UsingItems,
	CommitItems
}

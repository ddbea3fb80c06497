/// <summary>
/// Kinds of UI operation, from opening and closing to scrolling and item changes.
/// </summary>
public enum UIOperationType
{
	UIOpenOperation,
	UICloseOperation,
	UIScrollToOperation,
	UIMakeSureIsVisibleOperation,
	UIAddItemOperation,
	UIUpdateItemOperation,
	UIRemoveItemOperation
}

/// <summary>
/// Parameterless callback signature for dispatching multi-touch handling.
/// </summary>
public delegate void MultiTouchDispatchDelegate();

/// <summary>
/// Callback signature that receives an ObserverMultiTouch.
/// </summary>
public delegate void MultiTouchDelegate(ObserverMultiTouch touch);

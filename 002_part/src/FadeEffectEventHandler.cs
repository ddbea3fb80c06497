/// <summary>
/// Callback signature that receives the FadeEffect raising the event.
/// </summary>
public delegate void FadeEffectEventHandler( FadeEffect effect );

/// <summary>
/// Handler called when one clip of a sound event has finished playing.
/// </summary>
public delegate void ClipFinishedEventHandler(ClipFinishedEventArgs args);

/// <summary>
/// Told by Animate.Finished the id of a started keyframe that has played to its end.
/// </summary>
public delegate void AnimateEventHandler(int id);

/// <summary>
/// Called by an Animate.InvokeDelagate keyframe when it is reached, with its id and parameter.
/// </summary>
public delegate void AnimateInvokeHandler(int id, object param);

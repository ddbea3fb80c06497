/// <summary>
/// A touch of several fingers at once, as a MultiTouchDelegate receives it. The mouse gives none,
/// so nothing raises one here.
/// </summary>
public class ObserverMultiTouch
{
}

/// <summary>
/// Winding order as a plain ordinal, with CCW as 0 and CW as 1.
/// </summary>
public enum WindingMode
{
	CCW,
	CW
}

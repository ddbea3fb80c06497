/// <summary>
/// Animation layers of the scene's own animated props.
/// </summary>
public enum AdventureLayer
{
	Dzyndzle = 1
}

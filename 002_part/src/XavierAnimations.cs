// Stand-in for the game's missing clip name table of Xavier (the original is not here):
// the names its callers use, each clip named like the other characters' clips.

/// <summary>
/// Clip names for Xavier. Each string must match a clip on the model.
/// </summary>
public class XavierAnimations
{
	public static readonly string Przybija = "przybija";
}

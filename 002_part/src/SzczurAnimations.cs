// Stand-in for the game's missing clip name table of the rat guard (the original is not here):
// the names its callers use, each clip named like the other characters' clips.

/// <summary>
/// Clip names for the rat guard. Each string must match a clip on the model.
/// </summary>
public class SzczurAnimations
{
	public static readonly string Talk = "talk";
	public static readonly string Bron = "bron";
}

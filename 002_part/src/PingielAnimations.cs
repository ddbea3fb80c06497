// Stand-in for the game's missing clip name table of Pingiel (the original is not here):
// the names its callers use, each clip named like the other characters' clips.

/// <summary>
/// Clip names for Pingiel. Each string must match a clip on the model.
/// </summary>
public class PingielAnimations
{
	public static readonly string Gada = "gada";
}

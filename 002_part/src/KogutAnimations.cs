// Stand-in for the game's missing clip name table of Kogut (the original is not here):
// the names its callers use, each clip named like the other characters' clips.

/// <summary>
/// Clip names for Kogut. Each string must match a clip on the model.
/// </summary>
public class KogutAnimations
{
	public static readonly string Gada = "gada";
	public static readonly string RozgladaSie = "rozglada_sie";
}

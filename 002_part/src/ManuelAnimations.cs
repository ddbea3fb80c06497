// Stand-in for the game's missing clip name table of Manuel (the original is not here):
// the names its callers use, each clip named like the other characters' clips.

/// <summary>
/// Clip names for Manuel. Each string must match a clip on the model.
/// </summary>
public class ManuelAnimations
{
	public static readonly string Gada = "gada";
}

// Stand-in for the game's missing clip name table of the princess (the original is not here):
// the names its callers use, each clip named like the other characters' clips.

/// <summary>
/// Clip names for the princess. Each string must match a clip on the model.
/// </summary>
public class KrolewnaAnimations
{
	public static readonly string Gada = "gada";
	public static readonly string PoprawiaWlosy = "poprawia_wlosy";
}

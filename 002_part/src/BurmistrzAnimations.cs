// Stand-in for the game's missing clip name table of the mayor (the original is not here):
// the names its callers use, each clip named like the other characters' clips.

/// <summary>
/// Clip names for the mayor. Each string must match a clip on the model.
/// </summary>
public class BurmistrzAnimations
{
	public static readonly string Gada = "gada";
	public static readonly string GryzieSer = "gryzie_ser";
}

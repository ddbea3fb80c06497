// Stand-in for the game's missing clip name table of Sergio (the original is not here):
// the names its callers use, each clip named like the other characters' clips.

/// <summary>
/// Clip names for Sergio. Each string must match a clip on the model.
/// </summary>
public class SergioAnimations
{
	public static readonly string Gada = "gada";
	public static readonly string Przeszkadzajka = "przeszkadzajka";
	public static readonly string Czyszczenie = "czyszczenie";
}

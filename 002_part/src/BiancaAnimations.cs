// Stand-in for the game's missing clip name table of Bianca (the original is not here):
// the names its callers use, each clip named like the other characters' clips.

/// <summary>
/// Clip names for Bianca. Each string must match a clip on the model.
/// </summary>
public class BiancaAnimations
{
	public static readonly string Gada = "gada";
	public static readonly string Przeszkadzajka = "przeszkadzajka";
	public static readonly string Przeszkadzajka1 = "przeszkadzajka_1";
	public static readonly string Czyszczenie = "czyszczenie";
	public static readonly string LapieZaGlowe = "lapie_za_glowe";
}

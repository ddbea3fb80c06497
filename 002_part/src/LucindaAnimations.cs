/// <summary>
/// Clip names that LucindaBase.InitNPC uses to set layers and to start Idle.
/// </summary>
public class LucindaAnimations
{
    public static readonly string Idle = "idle";
    public static readonly string Talk = "talk";
    public static readonly string Przeszkadzajka = "przeszkadzajka";
    public static readonly string Gada = "gada";
    public static readonly string Lapie_za_glowe = "lapie_za_glowe";
}

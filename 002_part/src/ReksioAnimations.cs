/// <summary>
/// Holds the Reksio animation clip names as static readonly strings, following the pattern of
/// KretesAnimations. Idle, Talk, Walk and Run cover basic movement, use and take poses cover
/// ground, middle and up heights, and the remaining fields name single-action clips. Each value has
/// to equal the clip name it selects in an Animation lookup. Field naming is mixed, with forms such
/// as Nuda_1, TakeMiddle_2 and Chwyta_wyrostek, so callers must use the exact field name.
/// </summary>
public class ReksioAnimations
{
    public static readonly string Idle = "idle";
    public static readonly string Talk = "talk";
    public static readonly string Walk = "walk";
    public static readonly string Run = "run";

    public static readonly string UseGround = "use_ground";
    public static readonly string UseMiddle = "use_middle";
    public static readonly string UseUp = "use_up";
    public static readonly string TakeMiddle = "take_middle";
    public static readonly string Nuda_1 = "nuda_1";
    public static readonly string Nuda_2 = "nuda_2"; 
    public static readonly string Konspira = "konspira";
    public static readonly string Happy = "happy";
    public static readonly string Agree = "agree";
    public static readonly string Disagree = "disagree";
    public static readonly string Purchawa = "purchawa";

    public static readonly string OdlatujeBalonem = "odlatuje_balonem";
    public static readonly string Laduje = "laduje";
    public static readonly string RozplaszczaSie = "rozplaszcza_sie";
    public static readonly string TakeMiddle_2 = "take_middle_2";
    public static readonly string ReceDoGory = "rece_do_gory";
    public static readonly string WyrzutPrzodem = "wyrzut_przodem";
    public static readonly string WyrzutTylem = "wyrzut_tylem";
    public static readonly string WypadZWeza = "wypad_z_weza";
    public static readonly string Chwyta_wyrostek = "chwyta_wyrostek";
    public static readonly string ZagladaDoDziury = "zaglada_do_dziury";
    public static readonly string CzytaKsiazke = "czyta_ksiazke";
    public static readonly string Pchanie = "pchanie";
    public static readonly string Wyrostek = "wyrostek";
}

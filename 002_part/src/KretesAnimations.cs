/// <summary>
/// Holds the Kretes animation clip names as static readonly strings, so Kretes.InitItem and its
/// cutscenes index NPCAnimation and build AnimationClipInfo with these fields instead of literals.
/// Each value has to equal a clip name on the model, since the Animation indexer returns null for a
/// name it lacks. The fields cover locomotion, use and take poses, Bad, Nuda and Gada clips, and
/// single actions; czypada and moknie keep their lowercase field names.
/// </summary>
public class KretesAnimations
{
    public static readonly string Idle = "idle";
    public static readonly string Walk = "walk";
    public static readonly string Run = "run";

    public static readonly string UseGround = "use_ground";
    public static readonly string UseGroundMore = "use_ground_more";
    public static readonly string UseMiddle = "use_middle";
    public static readonly string UseUp = "use_up";

    public static readonly string TakeGround = "take_ground";
    public static readonly string TakeMiddle1 = "take_middle_1";
    public static readonly string TakeMiddle2 = "take_middle_2";
    public static readonly string TakeUp = "take_up";

    public static readonly string Bad1 = "bad_1";
    public static readonly string Bad2 = "bad_2";

    public static readonly string Nuda1 = "nuda_1";
    public static readonly string Nuda2 = "nuda_2";
    public static readonly string Nuda3 = "nuda_3";
    public static readonly string Nuda4 = "nuda_4";

    public static readonly string Rzuca = "rzuca";
    public static readonly string Gada1 = "gada_1";
    public static readonly string Gada2 = "gada_2";

    public static readonly string TakeItem = "take_item";
    public static readonly string GiveItem = "give_item";

    public static readonly string LookDown = "look_down";
    public static readonly string LookUp = "look_up";
    public static readonly string Konspira = "konspira";
    public static readonly string Drapie = "drapie";
    public static readonly string Talk = "talk";
    public static readonly string czypada = "czy_pada";
    public static readonly string moknie = "moknie";
}

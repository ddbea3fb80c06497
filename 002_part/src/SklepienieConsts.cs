/// <summary>
/// Integer identifiers grouped by kind into nested classes for paths, animations, objects,
/// cutscenes and colliders. Each group numbers its entries from zero upward, so a value has meaning
/// only within its own group and the same number recurs across groups. The fields are static
/// readonly rather than const, so code that references them reads the values at run time instead of
/// having the numbers compiled into it.
/// </summary>
public class SklepienieConsts
{
	public class Path
	{
		/// <summary>
		/// With no initializer this field takes the int default of 0, which is the first id in the
		/// group.
		/// </summary>
		public static readonly int Sciezka1;
		public static readonly int Sciezka2 = 1;
	}

	public class Animations
	{
		public static readonly int wybuch = 0;
	}

	public class Objects
	{
		/// <summary>
		/// Defaults to 0, and the ids below run without gaps up to XavierStart at 25.
		/// </summary>
		public static readonly int KretesObject;
		public static readonly int MainCamera = 1;
		public static readonly int XavierObject = 2;
		public static readonly int xavierTalk = 3;
		public static readonly int xavierTalkLook = 4;
		public static readonly int drzwiUse = 5;
		public static readonly int drzwiUseLook = 6;
		public static readonly int ukladankaUse = 7;
		public static readonly int ukladankaUseLook = 8;
		public static readonly int zdjecieTake = 9;
		public static readonly int zdjecieTakeLook = 10;
		public static readonly int scianaSklepienie = 11;
		public static readonly int drzwiSklepienie = 12;
		public static readonly int gruzSklepienie = 13;
		public static readonly int nowascianaSklepienie = 14;
		public static readonly int drzwiBlocker = 15;
		public static readonly int sejfObject = 16;
		public static readonly int zdjecieObject = 17;
		public static readonly int wejscie0 = 18;
		public static readonly int wejscie1 = 19;
		public static readonly int dym = 20;
		/// <summary>
		/// Shares its name with Animations.wybuch but holds 21, not 0, because each group keeps its
		/// own numbering.
		/// </summary>
		public static readonly int wybuch = 21;
		public static readonly int ukladanka = 22;
		public static readonly int ukladankaZlozona = 23;
		public static readonly int KretesStart = 24;
		public static readonly int XavierStart = 25;
	}

	public class Cutscenes
	{
		/// <summary>
		/// Defaults to 0, and the ordinary cutscene ids run without gaps from here to przeladowanie
		/// at 22.
		/// </summary>
		public static readonly int pierwsze_wejscie;
		public static readonly int wstep1 = 1;
		public static readonly int wstep2 = 2;
		public static readonly int wstep3 = 3;
		public static readonly int drzwi_closed = 4;
		public static readonly int drzwi_open = 5;
		public static readonly int zdjecie_take = 6;
		public static readonly int ukladanka_end = 7;
		public static readonly int ukladanka_move = 8;
		public static readonly int ukladanka_walk = 9;
		public static readonly int Xavier_talk_1 = 10;
		public static readonly int Xavier_talk_2 = 11;
		public static readonly int Xavier_talk_3 = 12;
		public static readonly int Xavier_talk_4 = 13;
		public static readonly int Xavier_talk_5 = 14;
		public static readonly int Kretes_Lina_talk_1 = 15;
		public static readonly int Kretes_Lina_talk_2 = 16;
		public static readonly int Kretes_Lina_talk_3 = 17;
		public static readonly int baner_ask = 18;
		public static readonly int lina_first_ask = 19;
		public static readonly int lina_ask = 20;
		public static readonly int Xavier_talk_end = 21;
		public static readonly int przeladowanie = 22;
		/// <summary>
		/// The hint ids form a separate block starting at 10001, well clear of the ordinary
		/// cutscene range of 0 to 22, so the two sets cannot collide.
		/// </summary>
		public static readonly int hint1 = 10001;
		public static readonly int hint2 = 10002;
		public static readonly int hint3 = 10003;
		public static readonly int hint4 = 10004;
		public static readonly int hint5 = 10005;
		public static readonly int hint6 = 10006;
		public static readonly int hint7 = 10007;
	}

	public class Colliders
	{
		/// <summary>
		/// Defaults to 0, like the first field of every other group here.
		/// </summary>
		public static readonly int baner0;
		public static readonly int baner1 = 1;
		public static readonly int baner2 = 2;
		public static readonly int lina = 3;
		public static readonly int drzwi = 4;
		public static readonly int zdjecie = 5;
	}
}

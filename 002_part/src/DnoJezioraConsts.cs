/*
 * Gives each scene item a fixed integer number, split into five groups: paths, objects, colliders,
 * cutscenes and nodes. Each group is a nested class of static readonly int fields and is numbered
 * on its own, so the same number appears in several groups and only means something together with
 * its group. Fields with no initializer hold 0, the default for int. Because the fields are static
 * readonly rather than const, they are not compile-time constants, so they cannot be used as
 * switch case labels or attribute arguments.
 */
using UnityEngine;

public class DnoJezioraConsts
{
	public class Paths
	{

		/// <summary>
		/// Sciezka has no initializer, so its value is 0, and it is the only member of Paths.
		/// </summary>
		public static readonly int Sciezka;
	}
	public class Objects
	{

		/// <summary>
		/// Numbering here runs from 0 to 36 with no gaps. KretesObject is declared below but holds
		/// 0, so the values do not follow declaration order at the top of the group.
		/// </summary>
		public static readonly int MainCamera = 1;

		public static readonly int KosiarzObject = 2;

		/// <summary>
		/// No initializer, so this is 0, the lowest number in Objects.
		/// </summary>
		public static readonly int KretesObject;

		public static readonly int KretesStart = 3;

		public static readonly int KosiarzTalk = 4;

		public static readonly int KosiarzLook = 5;

		public static readonly int MagnesZbiornikTalk = 6;

		public static readonly int MagnesZbiornikLook = 7;

		public static readonly int WorekZNasionamiTake = 8;

		public static readonly int WorekZNasionamiLook = 9;

		public static readonly int SluzyTalk = 10;

		public static readonly int SluzyLook = 11;

		public static readonly int TrawnikTalk = 12;

		public static readonly int TrawnikLook = 13;

		public static readonly int Pomnik0Talk = 14;

		public static readonly int Pomnik0Look = 15;

		public static readonly int Pomnik1Talk = 16;

		public static readonly int Pomnik1Look = 17;

		public static readonly int Pomnik2Talk = 18;

		public static readonly int Pomnik2Look = 19;

		public static readonly int PomnikTablicaTalk = 20;

		public static readonly int PomnikTablicaLook = 21;

		public static readonly int SluzyScript = 22;

		public static readonly int WajchaUse = 23;

		public static readonly int WajchaLook = 24;

		public static readonly int ZaworUse = 25;

		public static readonly int ZaworLook = 26;

		public static readonly int MagnesSluzaTalk = 27;

		public static readonly int MagnesSluzaLook = 28;

		public static readonly int KretesKosiarzPlace = 29;

		public static readonly int KretesKosiarzLook = 30;

		public static readonly int KosiarzStartLook = 31;

		public static readonly int MagnesTake = 32;

		public static readonly int MagnesLook = 33;

		public static readonly int PomnikScript = 34;

		/// <summary>
		/// These two positions (35 and 36) are separate from Nodes.KosiarzStartPos, which is 2.
		/// Fields with the same name must always be read through their nested class.
		/// </summary>
		public static readonly int KretesStartPos = 35;

		public static readonly int KosiarzStartPos = 36;
	}
	public class Colliders
	{

		/// <summary>
		/// No initializer, so this is 0. Colliders then run from 0 to 10 with no gaps.
		/// </summary>
		public static readonly int Pomnik0;

		public static readonly int Pomnik1 = 1;

		public static readonly int PomnikTablica0 = 2;

		public static readonly int PomnikTablica1 = 3;

		public static readonly int PomnikTablica2 = 4;

		public static readonly int Magnes = 5;

		public static readonly int Sluzy = 6;

		public static readonly int Trawnik = 7;

		public static readonly int Zawor = 8;

		public static readonly int Wajcha = 9;

		public static readonly int WorekZNasionami = 10;
	}
	public class Cutscenes
	{

		/// <summary>
		/// No initializer, so this is 0. The epizod5 cutscenes then take 0 to 49 with no gaps.
		/// </summary>
		public static readonly int epizod5_kretes_enter_1;

		public static readonly int epizod5_kretes_enter_2 = 1;

		public static readonly int epizod5_pomnik_talk_1 = 2;

		public static readonly int epizod5_pomnik_talk_2 = 3;

		public static readonly int epizod5_pomnik_tablica_talk_1 = 4;

		public static readonly int epizod5_pomnik_tablica_talk_2 = 5;

		public static readonly int epizod5_pomnik_tablica_talk_3 = 6;

		public static readonly int epizod5_pomnik_tablica_talk_4 = 7;

		public static readonly int epizod5_pomnik_tablica_talk_5 = 8;

		public static readonly int epizod5_pomnik_bagietka_talk_1 = 9;

		public static readonly int epizod5_pomnik_bagietka_talk_2 = 10;

		public static readonly int epizod5_pomnik_sierp_talk_1 = 11;

		public static readonly int epizod5_pomnik_sierp_talk_2 = 12;

		public static readonly int epizod5_pomnik_mlot_talk_1 = 13;

		public static readonly int epizod5_pomnik_mlot_talk_2 = 14;

		public static readonly int epizod5_pomnik_szabla_talk_1 = 15;

		public static readonly int epizod5_pomnik_szabla_talk_2 = 16;

		public static readonly int epizod5_pomnik_mikser_talk_1 = 17;

		public static readonly int epizod5_pomnik_mikser_talk_2 = 18;

		public static readonly int epizod5_pomnik_okulele_talk_1 = 19;

		public static readonly int epizod5_pomnik_okulele_talk_2 = 20;

		public static readonly int epizod5_pomnik_kielnia_talk_1 = 21;

		public static readonly int epizod5_pomnik_kielnia_talk_2 = 22;

		public static readonly int epizod5_pomnik_wedka_talk_1 = 23;

		public static readonly int epizod5_pomnik_wedka_talk_2 = 24;

		public static readonly int epizod5_pomnik_reka_talk_1 = 25;

		public static readonly int epizod5_pomnik_reka_talk_2 = 26;

		public static readonly int epizod5_pomnik_reka_talk_3 = 27;

		public static readonly int epizod5_pomnik_reka_talk_4 = 28;

		public static readonly int epizod5_pomnik_reka_talk_5 = 29;

		public static readonly int epizod5_pomnik_reka_talk_6 = 30;

		public static readonly int epizod5_pomnik_reka_talk_7 = 31;

		public static readonly int epizod5_pomnik_reka_20_talk = 32;

		public static readonly int epizod5_pomnik_reka_50_talk = 33;

		public static readonly int epizod5_magnes_talk_1 = 34;

		public static readonly int epizod5_magnes_talk_2 = 35;

		public static readonly int epizod5_magnes_talk_3 = 36;

		public static readonly int epizod5_magnes_take = 37;

		public static readonly int epizod5_trawa_talk_1 = 38;

		public static readonly int epizod5_trawa_talk_2 = 39;

		public static readonly int epizod5_sluzy_talk_1 = 40;

		public static readonly int epizod5_zawor_use_1 = 41;

		public static readonly int epizod5_zawor_use_2 = 42;

		public static readonly int epizod5_zawor_use_3 = 43;

		/// <summary>
		/// This value (44) sits between epizod5_zawor_use_3 (43) and epizod5_zawor_use_4 (45).
		/// Values follow declaration order, not the numbering in the names, so a new cutscene can
		/// be appended at 50 without renumbering the rest.
		/// </summary>
		public static readonly int epizod5_wajcha_use_1 = 44;

		public static readonly int epizod5_zawor_use_4 = 45;

		public static readonly int epizod5_wajcha_use_2 = 46;

		public static readonly int epizod5_kosiarz_talk_1 = 47;

		public static readonly int epizod5_worekznasionami_take = 48;

		public static readonly int epizod5_kosiarz_walk_1 = 49;

		/// <summary>
		/// Hints use 10001 to 10006, well above the 0 to 49 range of the epizod5 entries. The two
		/// sets stay apart only while new cutscene numbers stay below 10001.
		/// </summary>
		public static readonly int hint1 = 10001;

		public static readonly int hint2 = 10002;

		public static readonly int hint3 = 10003;

		public static readonly int hint4 = 10004;

		public static readonly int hint5 = 10005;

		public static readonly int hint6 = 10006;
	}
	public class Nodes
	{

		/// <summary>
		/// No initializer, so this is 0. Nodes run from 0 to 4, and KosiarzStartPos,
		/// KosiarzMiddlePos and KosiarzEndPos take 2, 3 and 4 in that order.
		/// </summary>
		public static readonly int KretesEnter0;

		public static readonly int KretesEnter1 = 1;

		public static readonly int KosiarzStartPos = 2;

		public static readonly int KosiarzMiddlePos = 3;

		public static readonly int KosiarzEndPos = 4;
	}
}

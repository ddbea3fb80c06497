// Stand-in for the game's missing id table of the second cellar (the original is not here):
// written from its callers, numbered as they need it.

/// <summary>
/// Ids of the second cellar, one nested class per kind; each nested class is its own numbering
/// space. dodatkiUse and dodatekiUse are two names used by the scene, kept as two objects.
/// </summary>
public class Piwnica2Consts
{
	/// <summary>
	/// Ids 0 to 36. KretesObject and MainCamera take 0 and 1, the same places ReksioObject and
	/// MainCamera hold in the first cellar.
	/// </summary>
	public class Objects
	{
		public static readonly int KretesObject = 0;
		public static readonly int MainCamera = 1;
		public static readonly int startKretes = 2;
		public static readonly int wstep0 = 3;
		public static readonly int wstep0Look = 4;
		public static readonly int wstep1 = 5;
		public static readonly int wstep1Look = 6;
		public static readonly int wstep2 = 7;
		public static readonly int wstep2Look = 8;
		/// <summary>
		/// Take objects and their Look partners alternate from here: miskaTake 9 with miskaTakeLook
		/// 10, up to klatkaLinaMix 29 with klatkaLinaMixLook 30.
		/// </summary>
		public static readonly int miskaTake = 9;
		public static readonly int miskaTakeLook = 10;
		public static readonly int ziarnoTake = 11;
		public static readonly int ziarnoTakeLook = 12;
		public static readonly int lancuchyTake = 13;
		public static readonly int lancuchyTakeLook = 14;
		public static readonly int szpulaTake = 15;
		public static readonly int szpulaTakeLook = 16;
		public static readonly int klatkaTake = 17;
		public static readonly int klatkaTakeLook = 18;
		public static readonly int miskaZiarnoUse = 19;
		public static readonly int miskaZiarnoUseLook = 20;
		/// <summary>
		/// The same action is numbered separately in each class: Objects.rowerSzpulaMix is 21,
		/// while Cutscenes.rower_szpula_mix is 13.
		/// </summary>
		public static readonly int rowerSzpulaMix = 21;
		public static readonly int rowerSzpulaMixLook = 22;
		public static readonly int rowerLancuchyMix = 23;
		public static readonly int rowerLancuchyMixLook = 24;
		public static readonly int rowerChomikMix = 25;
		public static readonly int rowerChomikMixLook = 26;
		public static readonly int rowerMiskaMix = 27;
		public static readonly int rowerMiskaMixLook = 28;
		public static readonly int klatkaLinaMix = 29;
		public static readonly int klatkaLinaMixLook = 30;
		public static readonly int dodatkiUse = 31;
		public static readonly int dodatekiUse = 32;
		public static readonly int spodekUse = 33;
		public static readonly int zlotoUse = 34;
		public static readonly int kameraSledzik = 35;
		/// <summary>
		/// Last object id, 36; add new ones after it.
		/// </summary>
		public static readonly int klatkaSecond = 36;
	}

	/// <summary>
	/// Ids 0 to 19 with no gaps.
	/// </summary>
	public class Colliders
	{
		public static readonly int miska = 0;
		public static readonly int ziarno = 1;
		public static readonly int nora = 2;
		public static readonly int chomik = 3;
		public static readonly int szpula = 4;
		public static readonly int klatka0 = 5;
		/// <summary>
		/// lancuch1 (6) and lancuch2 (7) each have their own take cutscene, lancuch1_take 8 and
		/// lancuch2_take 9.
		/// </summary>
		public static readonly int lancuch1 = 6;
		public static readonly int lancuch2 = 7;
		/// <summary>
		/// Three bicycle colliders, rower0 to rower2, ids 8 to 10.
		/// </summary>
		public static readonly int rower0 = 8;
		public static readonly int rower1 = 9;
		public static readonly int rower2 = 10;
		public static readonly int miskaRowerColl = 11;
		public static readonly int linaLewa = 12;
		public static readonly int linaPrawa = 13;
		/// <summary>
		/// The cage hung on the left rope: the lift (klatka0 is the cage lying on the floor).
		/// </summary>
		public static readonly int klatka1 = 14;
		/// <summary>
		/// The junk that Kretes only looks at.
		/// </summary>
		public static readonly int karabin = 15;
		public static readonly int rudolf = 16;
		public static readonly int spodek = 17;
		public static readonly int tortury = 18;
		public static readonly int zloto = 19;
	}

	/// <summary>
	/// A separate numbering space: skrzynia is 0, the same value as Colliders.miska and
	/// Cutscenes.wstep.
	/// </summary>
	public class Animations
	{
		public static readonly int skrzynia = 0;
		public static readonly int chomikFirst = 1;
		public static readonly int chomikSecond = 2;
		public static readonly int rowerLancuch = 3;
		public static readonly int rowerSzpula = 4;
		public static readonly int rowerKolowrot = 5;
		public static readonly int rowerBieznia = 6;
	}

	/// <summary>
	/// Ordinary ids run from 0 to 33 with no gaps; hints sit apart at 10001 and above.
	/// </summary>
	public class Cutscenes
	{
		public static readonly int wstep = 0;
		public static readonly int kretes_nocando = 1;
		public static readonly int miska_take = 2;
		public static readonly int ziarno_take = 3;
		public static readonly int ziarno_miska_mix = 4;
		public static readonly int nora_ziarno_miska_mix = 5;
		public static readonly int nora_przed_chomikiem_use = 6;
		public static readonly int chomik_take = 7;
		public static readonly int lancuch1_take = 8;
		public static readonly int lancuch2_take = 9;
		public static readonly int lancuchy_mix = 10;
		public static readonly int szpula_take = 11;
		public static readonly int klatka_take = 12;
		public static readonly int rower_szpula_mix = 13;
		public static readonly int rower_lancuchy_mix = 14;
		public static readonly int rower_chomik_mix = 15;
		public static readonly int rower_ziarno_miska_mix = 16;
		public static readonly int rower_use = 17;
		public static readonly int bieznia_use = 18;
		public static readonly int kolowrot_use = 19;
		public static readonly int lina_lewa_use = 20;
		public static readonly int dziura_use = 21;
		public static readonly int rower_lina_prawa_mix = 22;
		public static readonly int lina_prawa_dont_use = 23;
		public static readonly int lina_lewa_klatka_mix = 24;
		public static readonly int winda_use = 25;
		public static readonly int winda_dont_use_1 = 26;
		public static readonly int winda_dont_use_2 = 27;
		public static readonly int tortury_use = 28;
		public static readonly int tutorial1 = 29;
		public static readonly int karabin_use = 30;
		public static readonly int rudolf_use = 31;
		public static readonly int spodek_use = 32;
		/// <summary>
		/// Last ordinary id, 33; the hint block starts at 10001, far above it.
		/// </summary>
		public static readonly int zloto_use = 33;
		/// <summary>
		/// Hint ids are 10000 plus the hint number; hints 3 and 11 are not used here.
		/// </summary>
		public static readonly int hint1 = 10001;
		public static readonly int hint2 = 10002;
		/// <summary>
		/// The values skip with the names: hint2 at 10002 is followed directly by hint4 at 10004.
		/// </summary>
		public static readonly int hint4 = 10004;
		public static readonly int hint5 = 10005;
		public static readonly int hint6 = 10006;
		public static readonly int hint7 = 10007;
		public static readonly int hint8 = 10008;
		public static readonly int hint9 = 10009;
		public static readonly int hint10 = 10010;
		/// <summary>
		/// After hint10 at 10010 the next value is 10012; this leaves 15 hints spread over 17
		/// possible values, 10001 to 10017.
		/// </summary>
		public static readonly int hint12 = 10012;
		public static readonly int hint13 = 10013;
		public static readonly int hint14 = 10014;
		public static readonly int hint15 = 10015;
		public static readonly int hint16 = 10016;
		/// <summary>
		/// Highest hint id, 10017.
		/// </summary>
		public static readonly int hint17 = 10017;
	}
}

// Stand-in for the game's missing id table of the market square (the original is not here):
// written from its callers, numbered as they need it.

/// <summary>
/// Ids of the market square, one nested class per kind; each nested class is its own numbering
/// space.
/// </summary>
public class RynekConsts
{
	public class Path
	{
		public static readonly int Sciezka1 = 0;
		public static readonly int Sciezka2 = 1;
	}

	/// <summary>
	/// The passage between the two paths (the scene's Nodes, which the door scenes walk): node 0
	/// lies at door 1, the last at door 2, and each door's walk leaves its own node out.
	/// </summary>
	public class Nodes
	{
		public static readonly int przejscie1 = 0;
		public static readonly int przejscie2 = 1;
	}

	public class Objects
	{
		public static readonly int KretesObject = 0;
		public static readonly int LucindaObject = 1;
		public static readonly int LucindaTalk = 2;
		public static readonly int BiancaObject = 3;
		public static readonly int BiancaTalk = 4;
		public static readonly int RamonObject = 5;
		public static readonly int RamonTalk = 6;
		public static readonly int SergioObject = 7;
		public static readonly int SergioTalk = 8;
		public static readonly int oknoObject = 9;
		public static readonly int cebulaTake = 10;
		public static readonly int cebulaTakeLook = 11;
		public static readonly int pieniadzeTake = 12;
		public static readonly int pieniadzeTakeLook = 13;
		public static readonly int plakat1Take = 14;
		public static readonly int plakat1TakeLook = 15;
		public static readonly int studzienkaUse = 16;
		public static readonly int studzienkaUseLook = 17;
		public static readonly int srubkaUse = 18;
		public static readonly int srubkaUseLook = 19;
		public static readonly int aidemUse = 20;
		public static readonly int aidemUseLook = 21;
		public static readonly int drzwi1Obj = 22;
		public static readonly int drzwi2Obj = 23;
		public static readonly int light1a = 24;
		public static readonly int light1b = 25;
		public static readonly int light2 = 26;
		/// <summary>
		/// The seven notice boards take seven consecutive ids from obwieszsczenia_talk (27 to 33)
		/// and seven from obwieszsczenia_look (34 to 40); board k is base + k - 1.
		/// </summary>
		public static readonly int obwieszsczenia_talk = 27;
		public static readonly int obwieszsczenia_look = 34;
		public static readonly int kretesStart = 41;
		public static readonly int lucindaStart = 42;
		public static readonly int biancaStart = 43;
		public static readonly int ramonStart = 44;
		public static readonly int sergioStart = 45;
	}

	public class Colliders
	{
		public static readonly int studzienka = 0;
		public static readonly int srubka = 1;
		public static readonly int plakat1 = 2;
		public static readonly int pieniadze = 3;
		public static readonly int obwieszczenie1 = 4;
		public static readonly int obwieszczenie2 = 5;
		public static readonly int obwieszczenie3 = 6;
		public static readonly int obwieszczenie4 = 7;
		public static readonly int obwieszczenie5 = 8;
		public static readonly int obwieszczenie6 = 9;
		public static readonly int obwieszczenie7 = 10;
		/// <summary>
		/// The seven notice boards above, obwieszczenia_start to obwieszczenia_end inclusive.
		/// </summary>
		public static readonly int obwieszczenia_start = 4;
		public static readonly int obwieszczenia_end = 10;
		/// <summary>
		/// The onion lying on the second path (taken at cebulaTake) and the two doors between the paths.
		/// </summary>
		public static readonly int cebula = 11;
		public static readonly int drzwi1 = 12;
		public static readonly int drzwi2 = 13;
		/// <summary>
		/// The things that only their cutscenes show: what Kretes remarks on (aidem), the cheese
		/// poster at Sergio's stall, the window beside Lucinda's, the sign and the beets at
		/// Bianca's stall.
		/// </summary>
		public static readonly int aidem = 14;
		public static readonly int plakatSerowy = 15;
		public static readonly int okienko2 = 16;
		public static readonly int szyld = 17;
		public static readonly int burak = 18;
	}

	public class Cutscenes
	{
		public static readonly int cebula_take = 0;
		public static readonly int rynek_piesos_take = 1;
		public static readonly int rynek_ini = 2;
		public static readonly int aidem = 3;
		public static readonly int rynek_enter = 4;
		public static readonly int srubka_use = 5;
		public static readonly int srubka_odkrecam = 6;
		public static readonly int epizod2_ramon_plakat_serowy_take = 7;
		public static readonly int epizod2_okienko_talk_1 = 8;
		public static readonly int epizod2_okienko_talk_2 = 9;
		public static readonly int epizod2_okienko_talk_3 = 10;
		public static readonly int epizod2_lucinda_talk_1 = 11;
		public static readonly int epizod2_bianca_talk_1 = 12;
		public static readonly int epizod2_burak_talk_1 = 13;
		public static readonly int epizod2_bianca_talk_2 = 14;
		public static readonly int epizod2_bianca_useCebula_1 = 15;
		public static readonly int epizod2_ramon_talk_1 = 16;
		public static readonly int epizod2_ramon_talk_2 = 17;
		public static readonly int epizod2_sergio_talk_1 = 18;
		public static readonly int epizod2_sergio_talk_2 = 19;
		public static readonly int epizod2_ramon_useCebula_1 = 20;
		public static readonly int epizod2_sergio_useCebula_1 = 21;
		public static readonly int epizod2_lucinda_useCebula_1 = 22;
		public static readonly int epizod2_bianca_talk_3 = 23;
		public static readonly int epizod2_lucinda_useBurak_1 = 24;
		public static readonly int epizod2_lucinda_talk_2 = 25;
		public static readonly int epizod2_lucinda_useFormularz_1 = 26;
		public static readonly int epizod2_studzienka_talk_1 = 27;
		public static readonly int epizod2_studzienka_useWedka_1 = 28;
		public static readonly int epizod2_sergio_talk_3 = 29;
		public static readonly int epizod2_sergio_useItem_1 = 30;
		public static readonly int epizod2_bianca_useItem_1 = 31;
		public static readonly int epizod2_ramon_useItem_1 = 32;
		public static readonly int epizod2_sergio_talk_4 = 33;
		public static readonly int epizod2_bianca_talk_4 = 34;
		public static readonly int epizod2_ramon_talk_3 = 35;
		public static readonly int epizod2_ramon_talk_4 = 36;
		public static readonly int epizod2_ramon_useBataty_1 = 37;
		public static readonly int epizod2_Plakat_talk_1 = 38;
		public static readonly int epizod2_sergio_usePesos_1 = 39;
		public static readonly int epizod2_sergio_usePesos_2 = 40;
		public static readonly int epizod2_kretes_talk_3 = 41;
		public static readonly int epizod2_ramon_talk_5 = 42;
		public static readonly int epizod2_sergio_talk_5 = 43;
		public static readonly int epizod2_bianca_talk_5 = 44;
		public static readonly int epizod3_szyld_talk_1 = 45;
		public static readonly int epizod3_bianca_talk_6 = 46;
		public static readonly int epizod5_ramon_talk_6 = 47;
		public static readonly int epizod5_bianca_talk_7 = 48;
		public static readonly int epizod5_sergio_talk_6 = 49;
		public static readonly int epizod5_sergio_talk_7 = 50;
		public static readonly int epizod5_kretes_talk_4 = 51;
		public static readonly int drzwi_1 = 52;
		public static readonly int drzwi_2 = 53;
		/// <summary>
		/// Notice board k plays talk_1 + k - 1 or talk_2 + k - 1, for k = 1 to 7, so each base keeps
		/// seven ids (100 to 106 and 107 to 113). The scene also registers the literal ids 1060 to
		/// 1069, which no name here takes.
		/// </summary>
		public static readonly int epizod5_obwieszczenieRynek_talk_1 = 100;
		public static readonly int epizod5_obwieszczenieRynek_talk_2 = 107;
		/// <summary>
		/// Hint ids are 10000 plus the hint number.
		/// </summary>
		public static readonly int hint1 = 10001;
		public static readonly int hint2 = 10002;
		public static readonly int hint3 = 10003;
		public static readonly int hint4 = 10004;
		public static readonly int hint5 = 10005;
		public static readonly int hint6 = 10006;
		public static readonly int hint7 = 10007;
		public static readonly int hint8 = 10008;
		public static readonly int hint9 = 10009;
		public static readonly int hint10 = 10010;
		public static readonly int hint11 = 10011;
		public static readonly int hint12 = 10012;
		public static readonly int hint13 = 10013;
		public static readonly int hint14 = 10014;
		public static readonly int hint15 = 10015;
		public static readonly int hint16 = 10016;
		public static readonly int hint17 = 10017;
		public static readonly int hint18 = 10018;
	}
}

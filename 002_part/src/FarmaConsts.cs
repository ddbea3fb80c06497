/// <summary>
/// Groups the integer identifiers used in the Farma location by kind, in nested classes for paths,
/// scene objects, colliders, cutscenes and nodes. Each value is an index handed to other code. For
/// example, SantiagoFarma uses Objects.SantiagoObject as a slot in the scene's object table,
/// Objects.santiagoStart as the spawn point, and Cutscenes.Santiago0 to Santiago3 with
/// PlayCutsceneOnce. The fields are static readonly rather than const, so they cannot appear in
/// switch case labels or attribute arguments. Each nested class is its own number space, so one
/// value or name, such as bat_take, can mean different things in different groups.
/// </summary>
public class FarmaConsts
{
	public class Paths
	{
		/// <summary>
		/// This field has no initializer, so it holds the default 0; the same is true of
		/// KretesObject, door_0 and kretes_start_0.
		/// </summary>
		public static readonly int Gora_1;
		public static readonly int Gora_2 = 1;
		public static readonly int Srodek_1 = 2;
		public static readonly int Srodek_2 = 3;
		public static readonly int Srodek_3 = 4;
		public static readonly int Dol_1 = 5;
		public static readonly int Dol_2 = 6;
		public static readonly int Dol_3 = 7;
		public static readonly int Dol_4 = 8;
		public static readonly int Dol_5 = 9;
	}

	public class Objects
	{
		public static readonly int MainCamera = 1;
		public static readonly int KretesObject;
		/// <summary>
		/// Object values run 0, 1, 28, then from 69 upward with gaps. No two fields in this group
		/// share a value, so each one is a distinct slot when used as an index such as
		/// SceneObjects[SantiagoObject].
		/// </summary>
		public static readonly int BatatyTakePosStart = 28;
		public static readonly int LucindaObject = 69;
		/// <summary>
		/// SantiagoFarma.InitItem uses this as the slot that caches the spawned NPC: it is filled
		/// on the first entry and read back on later ones.
		/// </summary>
		public static readonly int SantiagoObject = 70;
		public static readonly int SantiagoTalk = 71;
		public static readonly int Bat = 72;
		public static readonly int Obwieszczenie = 73;
		public static readonly int Plakat5 = 74;
		public static readonly int Srubka = 75;
		public static readonly int Worek = 76;
		public static readonly int bat_take = 77;
		public static readonly int worek_take = 78;
		public static readonly int plakat_take = 79;
		public static readonly int srubka_take = 80;
		public static readonly int lucinda_talk = 81;
		public static readonly int obwieszczenie_talk = 90;
		public static readonly int obwieszczenie_look = 98;
		public static readonly int exit_node = 106;
		public static readonly int exit_look = 107;
		public static readonly int kretes_exit = 108;

		public static readonly int barakowoz = 109;
		public static readonly int kretesStart = 110;
		public static readonly int lucindaStart = 111;
		/// <summary>
		/// InstantiateNPC receives this as the place where Santiago is first created.
		/// </summary>
		public static readonly int santiagoStart = 112;
	}

	public class Colliders
	{
		public static readonly int door_0;
		public static readonly int door_1 = 1;

		public static readonly int BatatyColliderStart = 27;
		public static readonly int colliderBat = 68;
		public static readonly int colliderPlakat5 = 70;
		public static readonly int colliderSrubka = 71;
		public static readonly int colliderWorek = 72;
		public static readonly int obwieszczenie_start = 73;
		public static readonly int obwieszczenie_end = 80;
		public static readonly int enter_farma = 81;
	}

	public class Cutscenes
	{
		/// <summary>
		/// The door cutscenes come in pairs with consecutive values, one value per direction, from
		/// 550 to 575.
		/// </summary>
		public static readonly int door_0_19 = 550;
		public static readonly int door_19_0 = 551;
		public static readonly int door_1_10 = 552;
		public static readonly int door_10_1 = 553;
		public static readonly int door_2_8 = 554;
		public static readonly int door_8_2 = 555;
		public static readonly int door_3_13 = 556;
		public static readonly int door_13_1 = 557;
		public static readonly int door_4_25 = 558;
		public static readonly int door_25_4 = 559;
		public static readonly int door_5_12 = 560;
		public static readonly int door_12_5 = 561;
		public static readonly int door_6_24 = 562;
		public static readonly int door_24_6 = 563;
		public static readonly int door_7_17 = 564;
		public static readonly int door_17_7 = 565;
		public static readonly int door_9_23 = 566;
		public static readonly int door_23_9 = 567;
		public static readonly int door_11_16 = 568;
		public static readonly int door_16_11 = 569;
		public static readonly int door_14_22 = 570;
		public static readonly int door_22_14 = 571;
		public static readonly int door_15_21 = 572;
		public static readonly int door_21_15 = 573;
		public static readonly int door_18_20 = 574;
		public static readonly int door_20_18 = 575;
		public static readonly int batat_take_start = 600;

		public static readonly int cut9Batatow = 10;
		public static readonly int cut10Batatow = 11;
		/// <summary>
		/// SantiagoFarma's Use handlers play Santiago0 to Santiago3 in the states NPCSpawned,
		/// NPCTalk1Finished, NPCTalk2Finished and NPCTalk3Finished, in that order.
		/// </summary>
		public static readonly int Santiago0 = 12;
		public static readonly int Santiago1 = 13;
		public static readonly int Santiago2 = 14;
		public static readonly int Santiago3 = 15;
		public static readonly int cutWorekTake = 16;
		public static readonly int cutBatTake = 17;
		public static readonly int cutPlakatTake = 18;
		public static readonly int cutSrubkaTake = 19;
		public static readonly int cutBatTakeFailed = 20;
		public static readonly int cutSrubkaFail = 21;
		public static readonly int cutBrakWorka = 22;
		public static readonly int cutExitBez10 = 23;
		public static readonly int cutOkienkoOpen = 24;
		public static readonly int cutGiveSer = 25;
		public static readonly int cutPoZalacznikach = 26;
		public static readonly int cutLucindaFinal = 27;
		public static readonly int cutSantiagoStop = 28;
		public static readonly int cutLucindaOkienko = 29;

		public static readonly int KretesEnterEpisode2 = 30;
		/// <summary>
		/// This shares its name with Objects.bat_take (77) but has its own value. The enclosing
		/// class decides which number a reference gets.
		/// </summary>
		public static readonly int bat_take = 31;

		public static readonly int obwieszczenie_talk_1 = 40;
		public static readonly int obwieszczenie_talk_2 = 48;

		public static readonly int lucinda_talk_1 = 56;
		public static readonly int lucinda_talk_2 = 57;
		public static readonly int lucinda_ser = 58;
		public static readonly int lucinda_auto = 59;
		public static readonly int lucinda_bzdura = 60;
		public static readonly int lucinda_legitymacja = 61;

		public static readonly int lucinda_srubki_ok = 62;
		public static readonly int lucinda_srubki_za_malo = 63;

		public static readonly int lucinda_szczepienie = 64;
		public static readonly int kretes_exit = 65;

		public static readonly int KretesEnterEpisode2NoTalk = 66;

		public static readonly int batat_bez_worka = 700;

		/// <summary>
		/// The hint cutscenes use a separate block from 10001 to 10009, well above every other
		/// cutscene value.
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
	}

	public class Nodes
	{
		/// <summary>
		/// Node numbering restarts at 0, so node values overlap those of the other groups.
		/// </summary>
		public static readonly int kretes_start_0;
		public static readonly int kretes_start_1 = 1;
		public static readonly int kretes_start_2 = 2;

		public static readonly int exit_node = 3;
	}
}

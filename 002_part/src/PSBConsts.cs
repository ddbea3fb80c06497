/// <summary>
/// Integer identifiers grouped by kind in nested classes: paths, scene objects and components,
/// colliders, cutscenes, navigation nodes and animation parameters. Each is a static readonly int
/// rather than a const, so it is read at runtime and cannot serve as a switch case label or
/// attribute argument. Numbers are unique only within a group and are reused across groups (Wrota
/// is 38 among objects, 5 among colliders and 0 among animations), so a value means something only
/// together with its group.
/// </summary>
public class PSBConsts
{


	// Path names
	public class Paths
	{
		/// <summary>
		/// The only path entry, set to 0.
		/// </summary>
		public static readonly int Sciezka = 0;
	}

	// Objects and attached Components
	public class Objects{

		/// <summary>
		/// These are separate fields, not enum members, so nothing increments automatically:
		/// KretesObject has no initializer and takes the default 0, not 2. Numbering skips 26 to 29
		/// and 31 to 34, and KretesStart (20) and kretesStart (39) differ only by case but hold
		/// different values.
		/// </summary>
		public static readonly int			MainCamera = 1,
											KretesObject,
											FernandoObject = 2,
											FernandoTalk = 3,
											StraznikObject = 4,
											StraznikTalk = 5,
											LucindaObject = 6,
											LucindaTalk = 7,
											Kopacz1 = 8,
											Kopacz1Talk = 9,
											Kopacz2 = 10,
											Kopacz2Talk = 11,
											Srubka = 12,
											SrubkaTake = 13,
											Srubokret = 14,
											SrubokretTake = 15,
											Syrena = 16,
											SyrenaPlace = 17,
											PomnikPlace = 18,
											PomnikLook = 19,
											KretesStart = 20,
											DrzwiPlace = 21,
											KretesEnterSiedziba = 22,
											Stragan = 23,
											KopaczStartLook = 24,
											ObwieszczenieTalk = 25,
											ObwieszczenieLook = 30,
											ep5enter = 35,
											ep5exit = 36,
											PomnikParent = 37,
											Wrota = 38,
											kretesStart = 39,
											fernandoStart = 40,
											kopacz_obs_start = 41,
											kopacz_pra_start = 42,
											lucinda_start = 43,
											straznik_start = 44,
											straznik_look = 45;
	}

	// Colliders
	public class Colliders{

		/// <summary>
		/// Srubka has no initializer, so it is 0 rather than 6. ObwStart is 11 and ObwEnd is 15,
		/// with 12 to 14 left unnamed between them.
		/// </summary>
		public static readonly int			KoronacjaPSB = 1,
											ZnakMaszyny = 2,
											PomnikDzwgnia = 3,
											PomnikPrzejscie = 4,
											Wrota = 5,
											Srubka,
											Srubokret = 6,
											Stragan = 7,
											Syrena = 8,
											Tunel = 9,
											ZnakDrogowy = 10,
											ObwStart = 11,
											ObwEnd = 15;
	}

	// Cutscenes
	public class Cutscenes{

		/// <summary>
		/// epizod2_kretes_talk_1 is uninitialized and so equals 0. Story cutscenes run from 0 to 55
		/// with gaps after 42 and 47, while hints start at 10001, keeping the two sets well apart;
		/// hintN equals 10000 + N, so hint15 is 10015.
		/// </summary>
		public static readonly int			epizod2_kretes_talk_1,
											epizod2_drzwi_talk_1 = 1,
											epizod2_straznik1_talk_1 = 2,
											epizod2_straznik1_talk_2 = 3,
											epizod2_straznik1_talk_3 = 4,
											epizod2_straznik1_useItem_1 = 5,
											epizod2_straznik1_useGlejt_1 = 6,
											epizod2_lucinda_talk_1 = 7,
											epizod2_lucinda_talk_2 = 8,
											epizod2_lucinda_talk_3 = 9,
											epizod2_lucinda_talk_4 = 10,
											epizod2_lucinda_talk_5 = 11,
											epizod2_fernando_talk_1 = 12,
											epizod2_fernando_talk_2 = 13,
											epizod2_fernando_talk_3 = 14,
											epizod2_fernando_talk_4 = 15,
											epizod2_fernando_talk_5 = 16,
											epizod2_fernando_useLegitymacja_1 = 17,
											epizod2_fernando_useItem_1 = 18,
											epizod2_fernando_usePlakat_1 = 19,
											epizod2_fernando_talk_6_plakatFinished = 20,
											epizod2_fernando_talk_7_glejtFinished = 21,
											epizod2_fernando_talk_8 = 22,
											epizod2_kopacz2_talk_1 = 23,
											epizod2_kopacz2_talk_2 = 24,
											epizod2_syrena_talk_1 = 25,
											epizod2_syrena_useSrubokret_1 = 26,
											epizod2_krzyz_talk_1 = 27,
											epizod2_znak_talk_1 = 28,
											epizod2_srubka_use = 29,
											epizod2_srubka_take = 30,
											epizod2_srubokret_take = 31,
											epizod3_kretes_talk_1 = 32,
											epizod3_enter_normal = 33,
											epizod3_fernando_talk_1 = 34,
											epizod3_fernando_useAparat_1 = 35,
											epizod3_straznik1_talk_1 = 36,
											epizod3_krzyz_talk_1 = 37,
											epizod3_kopacz2_talk_1 = 38,
											epizod3_kopacz2_talk_2 = 39,
											epizod3_syrena_talk_1 = 40,
											epizod3_syrena_useSrubokret_1 = 41,
											epizod5_obwieszczeniePSB_talk_1 = 42,
											epizod5_obwieszczeniePSB_talk_2 = 47,
											epizod5_statula_talk_1 = 52,
											epizod5_tunel_talk_1 = 53,
											epizod5_SB_Enter = 54,
											epizod5_SB_Exit = 55,

											hint1 = 10001,
											hint2 = 10002,
											hint3 = 10003,
											hint4 = 10004,
											hint5 = 10005,
											hint6 = 10006,
											hint7 = 10007,
											hint8 = 10008,
											hint9 = 10009,
											hint10 = 10010,
											hint11 = 10011,
											hint12 = 10012,
											hint13 = 10013,
											hint14 = 10014,
											hint15 = 10015;

	}

	// Nodes
	public class Nodes{

		/// <summary>
		/// kretes_enter_0 relies on the default 0; the rest are numbered 1 to 11 in declaration
		/// order, so fernando_exit_2 (10) follows the ep5_enter entries.
		/// </summary>
		public static readonly int			kretes_enter_0,
											kretes_enter_1 = 1,
											kretes_exit_0 = 2,
											kretes_exit_1 = 3,
											kretes_exit_2 = 4,
											fernando_exit_0 = 5,
											fernando_exit_1 = 6,
											ep5_enter_0 = 7,
											ep5_enter_1 = 8,
											ep5_enter_2 = 9,
											fernando_exit_2 = 10,
											fernando_exit_3 = 11;

	}

	// Animation Parameters
	public class Animations{

		/// <summary>
		/// Wrota takes the default 0, followed by Maszyna at 1 and Tunel at 2.
		/// </summary>
		public static readonly int			Wrota,
											Maszyna = 1,
											Tunel = 2;
	} 

}

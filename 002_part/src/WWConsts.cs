/*
 * Holds the integer ids and one timing value shared across the scenes, grouped by kind into nested
 * classes. Every value is a public static readonly field, so callers read it through the type
 * name, as in WWConsts.Objects.MainCamera, and need no instance. Each nested class keeps its own
 * numbering, so the same number means different things in different classes. Because the fields
 * are readonly rather than const, their values are set at runtime and cannot be used as constant
 * case labels in a switch.
 */
using UnityEngine;


/// <summary>
/// Only a container for the nested classes; it has no instance state of its own.
/// </summary>
public class WWConsts
{
	/// <summary>
	/// The constructor does nothing, and an instance gives no access to the constants, since all of
	/// them are static members of nested classes.
	/// </summary>
	public WWConsts ()
	{
	}

	/// <summary>
	/// Path numbers are not in top-to-bottom order: the bottom-left lane is 3 and the bottom lane
	/// is 4.
	/// </summary>
	// Durations in seconds
	public class Timings
	{
		public static readonly float DrumTime = 1f;
	}

	/// <summary>
	/// The five lane ids cover 0 to 4 with no gap and no duplicate, so they could index a
	/// five-element array.
	/// </summary>
	public class Paths
	{
		public static  readonly int Sciezka_Gora = 0;
		public static  readonly int Sciezka_SrodekLewo = 1;
		public static  readonly int Sciezka_SrodekPrawo = 2;
		public static  readonly int Sciezka_Dol = 4;
		public static  readonly int Sciezka_DolLewo = 3;
	}

	/// <summary>
	/// Object ids run from 0 to 86, and no number is given to two fields or falls inside a named
	/// range as well as on its own field.
	/// </summary>
	public class Objects
	{
		/// <summary>
		/// Has no initializer, so it takes the default int value 0, the lowest object id.
		/// </summary>
		public static readonly int ReksioObject;
		public static  readonly int MainCamera = 1;
		/// <summary>
		/// Only the ends of this block are named: 3 to 12 have no field, and the next named id,
		/// DrzwiPrzelykStart, resumes at 14.
		/// </summary>
		public static  readonly int Dzyndzle_Start = 2;
		public static  readonly int Dzyndzle_End = 13;
		public static  readonly int DrzwiPrzelykStart = 14;
		/// <summary>
		/// Again only the ends are named: 16 to 22 have no field, and the span 15 to 23 holds
		/// exactly nine numbers, as many as the Macka fields that follow.
		/// </summary>
		public static  readonly int Macka1Take = 15;
		public static  readonly int Macka9Take = 23;
		/// <summary>
		/// Macka1 to Macka9 take 24 to 32 in order, so MackaN is 23 + N; Macka5 is 28.
		/// </summary>
		public static  readonly int Macka1 = 24;
		public static  readonly int Macka2 = 25;
		public static  readonly int Macka3 = 26;
		public static  readonly int Macka4 = 27;
		public static  readonly int Macka5 = 28;
		public static  readonly int Macka6 = 29;
		public static  readonly int Macka7 = 30;
		public static  readonly int Macka8 = 31;
		public static  readonly int Macka9 = 32;
		public static readonly int Macka1Use = 33;
		public static readonly int DrzwiZoladekStart = 34;
		public static readonly int BurpLook = 35;
		/// <summary>
		/// From here ids come in Place then Look pairs, with Look always one above its Place, e.g.
		/// WyrostekZly3Place 48 and WyrostekZly3Look 49.
		/// </summary>
		public static readonly int WyrostekDobry1Place = 36;
		public static readonly int WyrostekDobry1Look = 37;
		public static readonly int WyrostekDobry2Place = 38;
		public static readonly int WyrostekDobry2Look = 39;
		public static readonly int WyrostekDobry3Place = 40;
		public static readonly int WyrostekDobry3Look = 41;
		public static readonly int WyrostekDobry4Place = 42;
		public static readonly int  WyrostekDobry4Look = 43;
		public static readonly int WyrostekZly1Place= 44;
		public static readonly int WyrostekZly1Look= 45;
		public static readonly int WyrostekZly2Place= 46;
		public static readonly int WyrostekZly2Look= 47;
		public static readonly int WyrostekZly3Place= 48;
		public static readonly int WyrostekZly3Look= 49;
		public static readonly int WyrostekZly4Place= 50;
		public static readonly int WyrostekZly4Look= 51;
		public static readonly int WyrostekZly5Place= 52;
		public static readonly int WyrostekZly5Look= 53;
		public static readonly int WyrostekZly6Place= 54;
		public static readonly int WyrostekZly6Look= 55;
		public static readonly int WyrostekZly7Place= 56;
		public static readonly int WyrostekZly7Look= 57;
		public static readonly int WyrostekZly8Place= 58;
		public static readonly int WyrostekZly8Look= 59;
		public static readonly int ThroatScript = 60;
		/// <summary>
		/// WatrobaKwasPlace, 61, has no Look partner; the WatrobaMacka pairs after it follow the
		/// Place then Look pattern again.
		/// </summary>
		public static readonly int WatrobaKwasPlace = 61;
		public static readonly int WatrobaMacka1Place= 62;
		public static readonly  int WatrobaMacka1Look= 63;
		public static readonly int WatrobaMacka2Place= 64;
		public static readonly int WatrobaMacka2Look= 65;
		public static readonly int WatrobaMacka3Place= 66;
		public static readonly int WatrobaMacka3Look= 67;
		public static readonly int WatrobaMacka4Place= 68;
		public static readonly int WatrobaMacka4Look= 69;
		public static readonly int LiverScript= 70;
		public static readonly int LiverHole= 71;
		public static readonly int ReksioEnter0= 72;
		public static readonly int ReksioEnter1= 73;
		public static readonly int PiorkoTake= 74;
		public static readonly int PiorkoTakeLook= 75;
		public static readonly int PudelkoTake= 76;
		public static readonly int PudelkoTakeLook= 77;
		public static readonly int bkgPlane= 78;
		public static readonly int scenaPlane= 79;
		public static readonly int jelitaPlane= 80;
		public static readonly int DrzwiJelitaStart= 81;
		public static readonly int TalerzeUse= 82;
		public static readonly int TrabkaUse = 83;
		public static readonly int TubaUse = 84;
		public static readonly int WerbelUse = 85;
		/// <summary>
		/// ZapadniaPrzejscieStart, 86, is the highest object id.
		/// </summary>
		public static readonly int ZapadniaPrzejscieStart = 86;

	}
	
	/// <summary>
	/// Cutscene ids fall into three bands, 1 to 20, 100 to 134 and 10002 to 10010, and no field
	/// takes 21 to 99.
	/// </summary>
	public class Cutscenes
	{
		public static  readonly int DrzwiPrzelykPrzejdz = 1;
		public static  readonly int Macka1_Take = 2;
		public static  readonly int Macka2_Take = 3;
		public static  readonly int Macka3_Take = 4;
		public static  readonly int Macka4_Take = 5;
		public static  readonly int Macka5_Take = 6;
		public static  readonly int Macka6_Take = 7;
		public static  readonly int Macka7_Take = 8;
		public static  readonly int Macka8_Take = 9;
		public static  readonly int Macka9_Take = 10;
		/// <summary>
		/// Use ids are declared only for Macka1, 2, 3, 5, 6 and 8, numbered 11 to 16 in that order,
		/// so the digit is not the offset: Macka5_Use is 14.
		/// </summary>
		public static readonly int Macka1_Use = 11;
		public static readonly int Macka2_Use = 12;
		public static readonly int Macka3_Use = 13;
		public static readonly int Macka5_Use = 14;
		public static readonly int Macka6_Use = 15;
		public static readonly int Macka8_Use = 16;
		public static readonly int DrzwiZoladekPrzejdz = 17;
		public static readonly int ReksioWejscieWaz = 18;
		public static readonly int ReksioPierwszaFala = 19;
		public static readonly int ReksioPierwszeChwycenie = 20;
		public static readonly int RexBurpLook = 100;
		/// <summary>
		/// WyrostekDobryNHold is 100 + N, e.g. WyrostekDobry3Hold is 103.
		/// </summary>
		public static readonly int WyrostekDobry1Hold = 101;
		public static readonly int WyrostekDobry2Hold = 102;
		public static readonly int WyrostekDobry3Hold = 103;
		public static readonly int WyrostekDobry4Hold = 104;
		/// <summary>
		/// WyrostekZlyNGrab is 104 + N, e.g. WyrostekZly5Grab is 109.
		/// </summary>
		public static readonly int WyrostekZly1Grab= 105;
		public static readonly int WyrostekZly2Grab= 106;
		public static readonly int WyrostekZly3Grab= 107;
		public static readonly int WyrostekZly4Grab= 108;
		public static readonly int WyrostekZly5Grab= 109;
		public static readonly int WyrostekZly6Grab= 110;
		public static readonly int WyrostekZly7Grab= 111;
		public static readonly int WyrostekZly8Grab= 112;
		public static readonly int AcidTouchedRex1= 113;
		public static readonly int WatrobaMacka1Touch= 114;
		public static readonly int WatrobaMacka2Touch= 115;
		public static readonly int WatrobaMacka3Touch= 116;
		public static readonly int WatrobaMacka4Touch= 117;
		public static readonly int FirstWaveTookRex = 118;
		public static readonly int FirstGoodNippleCatch = 119;
		public static readonly int RexEnterWW= 120;
		public static readonly int LastMackaOpened= 121;
		public static readonly int AcidTouchedRex2= 122;
		public static readonly int PalpFirstTouch= 123;
		public static readonly int LiverHoleClosed= 124;
		public static readonly int Werbel= 125;
		public static readonly int Tuba= 126;
		public static readonly int Talerz= 127;
		public static readonly int Trabka= 128;
		public static readonly int ZapadniaSukces= 129;
		public static readonly int  ZapadniaPrzejscie= 130;
		public static readonly int PiorkoTake = 131;
		public static readonly int PudelkoTake = 132;
		public static readonly int WazExit = 132;
		public static readonly int LiverHoleTalk = 133;
		public static readonly int DrzwiJelitaPrzejdz = 134;

		/// <summary>
		/// Each hint id is 10000 plus the number in its name, e.g. hint7 = 10000 + 7 = 10007; the
		/// list runs from hint2 to hint10.
		/// </summary>
		public static readonly int hint2 = 10002;
		public static readonly int hint3 = 10003;
		public static readonly int hint4 = 10004;
		public static readonly int hint5 = 10005;
		public static readonly int hint6 = 10006;
		public static readonly int hint7 = 10007;
		public static readonly int hint8 = 10008;
		public static readonly int hint9 = 10009;
		public static readonly int hint10 = 10010;
	}

	/// <summary>
	/// Collider ids run from 0 to 41, each number on one field. They reuse numbers from other
	/// classes, so the owning class matters: Colliders.Macka1 is 13 while Objects.Macka1 is 24.
	/// </summary>
	public class Colliders 
	{
		public static  readonly int WyrostekDobry1 = 0;
		public static readonly int WyrostekDobry2 = 1;
		public static readonly int WyrostekDobry3 = 2;
		public static readonly int WyrostekDobry4 = 3;
		/// <summary>
		/// The Zly ids continue after the four Dobry ids, so WyrostekZlyN is 3 + N; WyrostekZly8 is
		/// 11.
		/// </summary>
		public static readonly int WyrostekZly1 = 4;
		public static readonly int WyrostekZly2 = 5;
		public static readonly int WyrostekZly3 = 6;
		public static readonly int WyrostekZly4 = 7;
		public static readonly int WyrostekZly5 = 8;
		public static readonly int WyrostekZly6 = 9;
		public static readonly int WyrostekZly7 = 10;
		public static readonly int WyrostekZly8 = 11;
		public static readonly int WazDrzwiPrzelyk = 12;
		public static readonly int Macka1 = 13;
		public static readonly int Macka2 = 14;
		public static readonly int Macka3 = 15;
		public static readonly int Macka4 = 16;
		public static readonly int Macka5 = 17;
		public static readonly int Macka6 = 18;
		public static readonly int Macka7 = 19;
		public static readonly int Macka8 = 20;
		public static readonly int Macka9 = 21;
		/// <summary>
		/// MackaRuchoma1 to MackaRuchoma6 are 22 to 27, so MackaRuchomaN is 21 + N.
		/// </summary>
		public static readonly int MackaRuchoma1 = 22;
		public static readonly int MackaRuchoma2 = 23;
		public static readonly int MackaRuchoma3 = 24;
		public static readonly int MackaRuchoma4 = 25;
		public static readonly int MackaRuchoma5 = 26;
		public static readonly int MackaRuchoma6 = 27;
		public static readonly int WazDrzwiZoladek = 28;
		
		public static readonly int WatrobaMacka1 = 29;
		public static readonly int WatrobaMacka2 = 30;
		public static readonly int WatrobaMacka3 = 31;
		public static readonly int WatrobaMacka4 = 32;
		/// <summary>
		/// This collider id, 33, is a different number from Cutscenes.WazExit.
		/// </summary>
		public static readonly int WazExit = 33;
		public static readonly int Piorko = 34;
		public static readonly int Werbel = 35;
		public static readonly int Tuba = 36;
		public static readonly int Talerze = 37;
		public static readonly int Trabka = 38;
		public static readonly int Skurcze = 39;
		public static readonly int Pudelko = 40;
		public static readonly int WazDrzwiJelita = 41;
	}

	/// <summary>
	/// Empty: declares no ids.
	/// </summary>
	public class Nodes
	{
	}

	/// <summary>
	/// Animation ids run from 0 to 18, each number on one field.
	/// </summary>
	public class Animations
	{
		/// <summary>
		/// Has no initializer, so it is 0.
		/// </summary>
		public static readonly int DrzwiPrzelykZoladek;
		public static readonly int MackaRuchomaAnn1 = 1;
		public static readonly int MackaRuchomaAnn2 = 2;
		public static readonly int MackaRuchomaAnn3 = 3;
		/// <summary>
		/// Only six MackaRuchoma animations are declared, numbered by their position in the list,
		/// so MackaRuchomaAnn5 is 4 and MackaRuchomaAnn8 is 6; the digit in the name is not the
		/// value.
		/// </summary>
		public static readonly int MackaRuchomaAnn5 = 4;
		public static readonly int MackaRuchomaAnn6 = 5;
		public static readonly int MackaRuchomaAnn8 = 6;
		public static readonly int WerbelAnim = 7;
		public static readonly int TubaAnim = 8;
		public static readonly int TalerzeAnim = 9;
		public static readonly int TrabkaAnim = 10;
		/// <summary>
		/// Skurcz1Anim to Skurcz4Anim are 11 to 14 and the lettered forms are 15 to 18, so each
		/// lettered form is its plain one plus 4, e.g. Skurcz3cAnim 17 = 13 + 4.
		/// </summary>
		public static readonly int Skurcz1Anim = 11;
		public static readonly int Skurcz2Anim = 12;
		public static readonly int Skurcz3Anim = 13;
		public static readonly int Skurcz4Anim = 14;
		public static readonly int Skurcz1aAnim = 15;
		public static readonly int Skurcz2bAnim = 16;
		public static readonly int Skurcz3cAnim = 17;
		public static readonly int Skurcz4dAnim = 18;
		
	}
}

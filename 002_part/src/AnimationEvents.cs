/*
 * Holds read-only integer indices grouped two levels deep, first by an outer static class and then
 * by an inner one. Every group is numbered from 0 upward in declaration order. Nothing here has
 * behaviour: callers read a field such as Rynek.scena.stragan to get its index, here 2. The same
 * inner name recurs under several outer classes with different numbering, so a value is meaningful
 * only together with its full path.
 */
using UnityEngine;

/// <summary>
/// Static classes cannot be instantiated or inherited. The fields are static readonly rather than
/// const, so they are set when each type is first used and cannot serve as case labels in a switch.
/// </summary>
public static class AnimationEvents
{
	#region Animation Events Definitions
	
	public static class PrzedSiedzibaBurmistrza
	{
		public static class scena
		{
			/// <summary>
			/// bkg has no initializer and so takes the int default 0, and the rest continue 1
			/// through 9. Each group stays gap-free only through its hand-written numbers, so
			/// inserting a name means shifting every later value in that group.
			/// </summary>
			public static readonly int bkg;   public static readonly int _2plan = 1;   public static readonly int plansza = 2;   public static readonly int obwieszczenia = 3;   public static readonly int _1plan = 4;   public static readonly int elementy = 5;   public static readonly int wrota = 6;   public static readonly int maszyna = 7;   public static readonly int lampa = 8;   public static readonly int pomnik = 9;
		}
		
		public static class sciezka
		{
			/// <summary>
			/// A single-entry group set explicitly to 0, the same value an omitted initializer
			/// would give.
			/// </summary>
			public static readonly int maska = 0;
		}
	}
	
	/// <summary>
	/// The four groups under Sortownia each restart at 0, so sortowniamenu.score and
	/// sortowniaelementy.odpadki are both 8 without any relation between them.
	/// </summary>
	public static class Sortownia
	{
		public static class sortowniahelp
		{
			/// <summary>
			/// Nine consecutive indices, frame at 0 through rightarrows at 8.
			/// </summary>
			public static readonly int frame;   public static readonly int track = 1;   public static readonly int tracklines = 2;   public static readonly int trackwheels = 3;   public static readonly int trash = 4;   public static readonly int carriages = 5;   public static readonly int trasharrow = 6;   public static readonly int leftarrows = 7;   public static readonly int rightarrows = 8;
		}
		
		public static class sortowniascena
		{
			/// <summary>
			/// Two entries: scena takes the default 0 and _1plan is 1.
			/// </summary>
			public static readonly int scena;   public static readonly int _1plan = 1;
		}
		
		public static class sortowniamenu
		{
			/// <summary>
			/// Twelve indices, from mainmenu at 0 to cheat at 11, each field one above the one
			/// before it.
			/// </summary>
			public static readonly int mainmenu;   public static readonly int mainexit = 1;   public static readonly int mianstart = 2;   public static readonly int possiblescore = 3;   public static readonly int chancesframe = 4;   public static readonly int firstchance = 5;   public static readonly int secondchance = 6;   public static readonly int thirdchance = 7;   public static readonly int score = 8;   public static readonly int smallmenu = 9;   public static readonly int exit = 10;   public static readonly int cheat = 11;
		}
		
		public static class sortowniaelementy
		{
			/// <summary>
			/// Eleven indices, wagon at 0 through lampki at 10.
			/// </summary>
			public static readonly int wagon;   public static readonly int kolowagon = 1;   public static readonly int tasma1 = 2;   public static readonly int tasma2 = 3;   public static readonly int tasma3 = 4;   public static readonly int metal = 5;   public static readonly int papier = 6;   public static readonly int szklo = 7;   public static readonly int odpadki = 8;   public static readonly int plastik = 9;   public static readonly int lampki = 10;
		}
	}
	
	public static class Global
	{
		public static class notes
		{
			/// <summary>
			/// Six indices, plansze 0 to popup 5.
			/// </summary>
			public static readonly int plansze;   public static readonly int buttons = 1;   public static readonly int options = 2;   public static readonly int ramka = 3;   public static readonly int skreslenia = 4;   public static readonly int popup = 5;
		}
		
		public static class notes_en
		{
			/// <summary>
			/// Shares the first five names and values of notes but stops at skreslenia = 4. There
			/// is no popup field here, so code switching between the two groups cannot name popup
			/// in this one.
			/// </summary>
			public static readonly int plansze;   public static readonly int buttons = 1;   public static readonly int options = 2;   public static readonly int ramka = 3;   public static readonly int skreslenia = 4;
		}
		
		public static class loadingi
		{
			/// <summary>
			/// Two indices: plansze 0 and episode 1.
			/// </summary>
			public static readonly int plansze;   public static readonly int episode = 1;
		}
		
		public static class gameui
		{
			/// <summary>
			/// Sixteen indices, elementy 0 through hint_machine 15, with avatary and
			/// avatary_ambient adjacent at 9 and 10.
			/// </summary>
			public static readonly int elementy;   public static readonly int liczby = 1;   public static readonly int kurek = 2;   public static readonly int hint = 3;   public static readonly int buttons = 4;   public static readonly int walk = 5;   public static readonly int piesos = 6;   public static readonly int kursory = 7;   public static readonly int podklad = 8;   public static readonly int avatary = 9;   public static readonly int avatary_ambient = 10;   public static readonly int offspeak = 11;   public static readonly int tutorial = 12;   public static readonly int dialogs = 13;   public static readonly int quicksave = 14;   public static readonly int hint_machine = 15;
		}
	}
	
	public static class PK1
	{
		public static class scena
		{
			/// <summary>
			/// Three indices with _1plan at 2, whereas the same name has other values in other
			/// groups, such as 4 under PrzedSiedzibaBurmistrza.scena.
			/// </summary>
			public static readonly int bkg;   public static readonly int elementy = 1;   public static readonly int _1plan = 2;
		}
		
		public static class maska
		{
			public static readonly int mask = 0;
		}
	}
	
	public static class IPadMenu
	{
		public static class menuart
		{
			/// <summary>
			/// Ten indices, bkg 0 to btns 9. The names overlap MainMenu.menuart but the numbers do
			/// not: newgamebutton is 2 here and 3 there, so the two groups are not interchangeable.
			/// </summary>
			public static readonly int bkg;   public static readonly int backbuttons = 1;   public static readonly int newgamebutton = 2;   public static readonly int loadgame = 3;   public static readonly int optionsbutton = 4;   public static readonly int creditsbutton = 5;   public static readonly int savedgameframes = 6;   public static readonly int volumecrosses = 7;   public static readonly int optionsticks = 8;   public static readonly int btns = 9;
		}
		
		public static class credits
		{
			/// <summary>
			/// Same four names and values as MainMenu.credits: napisy 0, popup 1, web_button 2,
			/// button 3.
			/// </summary>
			public static readonly int napisy;   public static readonly int popup = 1;   public static readonly int web_button = 2;   public static readonly int button = 3;
		}
	}
	
	public static class SiedzibaWnetrze
	{
		public static class scena
		{
			/// <summary>
			/// Four indices, bkg 0 to nakladka 3.
			/// </summary>
			public static readonly int bkg;   public static readonly int _1plan = 1;   public static readonly int elementy = 2;   public static readonly int nakladka = 3;
		}
		
		public static class maska
		{
			public static readonly int mask = 0;
		}
	}
	
	public static class MainMenu
	{
		public static class menuart
		{
			/// <summary>
			/// Twenty-two indices, bkg 0 through conti_bkg 21. resolutiontexts is 9 here but 0 in
			/// the resolutions group below, so the value depends on which group the field is read
			/// from.
			/// </summary>
			public static readonly int bkg;   public static readonly int backbuttons = 1;   public static readonly int exitbutton = 2;   public static readonly int newgamebutton = 3;   public static readonly int continuebutton = 4;   public static readonly int optionsbutton = 5;   public static readonly int creditsbutton = 6;   public static readonly int savedgameframes = 7;   public static readonly int creditsframe = 8;   public static readonly int resolutiontexts = 9;   public static readonly int awaysruninfo = 10;   public static readonly int popupframe = 11;   public static readonly int volumecrosses = 12;   public static readonly int optionsticks = 13;   public static readonly int languagebuttons = 14;   public static readonly int yespopupbutton = 15;   public static readonly int nopopupbutton = 16;   public static readonly int langoff = 17;   public static readonly int loadbutton = 18;   public static readonly int profiles = 19;   public static readonly int trash = 20;   public static readonly int conti_bkg = 21;
		}
		
		public static class credits
		{
			public static readonly int napisy;   public static readonly int popup = 1;   public static readonly int web_button = 2;   public static readonly int button = 3;
		}
		
		public static class menutext
		{
			/// <summary>
			/// Twenty-one indices, starting at exittext 0 and ending at profile 20.
			/// </summary>
			public static readonly int exittext;   public static readonly int newgametext = 1;   public static readonly int continuetext = 2;   public static readonly int optionstext = 3;   public static readonly int creditstext = 4;   public static readonly int continuebacktext = 5;   public static readonly int musicvolumetext = 6;   public static readonly int sfxspeechvolumetext = 7;   public static readonly int sndofftext = 8;   public static readonly int alwaysruntext = 9;   public static readonly int alwaysrunontext = 10;   public static readonly int alwaysrunofftext = 11;   public static readonly int resolutiontext = 12;   public static readonly int creditstitletext = 13;   public static readonly int optionsbacktext = 14;   public static readonly int creditsbacktext = 15;   public static readonly int popupyestext = 16;   public static readonly int popupnotext = 17;   public static readonly int loadgametext = 18;   public static readonly int play = 19;   public static readonly int profile = 20;
		}
		
		public static class resolutions
		{
			/// <summary>
			/// One index, 0.
			/// </summary>
			public static readonly int resolutiontexts = 0;
		}
	}
	
	public static class Rynek
	{
		public static class maska
		{
			/// <summary>
			/// Like every maska group here, this holds only mask = 0.
			/// </summary>
			public static readonly int mask = 0;
		}
		
		public static class scena
		{
			/// <summary>
			/// Seven indices, bkg 0 to nakladkar 6.
			/// </summary>
			public static readonly int bkg;   public static readonly int elementy = 1;   public static readonly int stragan = 2;   public static readonly int _1plan = 3;   public static readonly int okienko = 4;   public static readonly int obiweszczenia = 5;   public static readonly int nakladkar = 6;
		}
	}
	
	public static class PK2
	{
		public static class scena
		{
			/// <summary>
			/// Eighteen indices. The first, chomik_idzie, is 0 by default, root is 3, and
			/// chomik_biegnie is last at 17.
			/// </summary>
			public static readonly int chomik_idzie;   public static readonly int chomik_schyla = 1;   public static readonly int chomik_je = 2;   public static readonly int root = 3;   public static readonly int zaslonki = 4;   public static readonly int elementy = 5;   public static readonly int linadol = 6;   public static readonly int linasrodek = 7;   public static readonly int linagora = 8;   public static readonly int lina = 9;   public static readonly int klatka = 10;   public static readonly int kolowrotek = 11;   public static readonly int szpula = 12;   public static readonly int rower = 13;   public static readonly int lancuch = 14;   public static readonly int _1plan = 15;   public static readonly int klatkaspada = 16;   public static readonly int chomik_biegnie = 17;
		}
		
		public static class maska
		{
			public static readonly int mask = 0;
		}
	}
	
	public static class Wiezienie
	{
		public static class scena
		{
			/// <summary>
			/// Seven indices, bkg 0 to okienko 6, with scenaall at 1.
			/// </summary>
			public static readonly int bkg;   public static readonly int scenaall = 1;   public static readonly int elementy = 2;   public static readonly int _1plan = 3;   public static readonly int obwieszczenia = 4;   public static readonly int lampa = 5;   public static readonly int okienko = 6;
		}
		
		public static class maska
		{
			public static readonly int mask = 0;
		}
	}
	
	public static class Lupa
	{
		public static class lupaipadhelp
		{
			/// <summary>
			/// Four indices, helpframe 0 to helphand 3.
			/// </summary>
			public static readonly int helpframe;   public static readonly int helpphoto = 1;   public static readonly int helpmagnifier = 2;   public static readonly int helphand = 3;
		}
		
		public static class lupa
		{
			/// <summary>
			/// Ten indices, background 0 to paper 9.
			/// </summary>
			public static readonly int background;   public static readonly int magnifier = 1;   public static readonly int tick = 2;   public static readonly int checkbox = 3;   public static readonly int photos = 4;   public static readonly int questionmark = 5;   public static readonly int lamp = 6;   public static readonly int pencils = 7;   public static readonly int idont = 8;   public static readonly int paper = 9;
		}
	}
	
	public static class Farma
	{
		public static class scena
		{
			/// <summary>
			/// Eight indices, bkg 0 to nakladki 7, with elementy1 and elementy2 at 2 and 3.
			/// </summary>
			public static readonly int bkg;   public static readonly int scenaall = 1;   public static readonly int elementy1 = 2;   public static readonly int elementy2 = 3;   public static readonly int _1plan = 4;   public static readonly int barakowoz = 5;   public static readonly int obwieszczenia = 6;   public static readonly int nakladki = 7;
		}
		
		public static class maska
		{
			public static readonly int mask = 0;
		}
	}
	
	public static class Wioska
	{
		public static class maska
		{
			public static readonly int mask = 0;
		}
		
		public static class scena
		{
			/// <summary>
			/// Six indices, bkg 0 to brama 5.
			/// </summary>
			public static readonly int bkg;   public static readonly int _1plan = 1;   public static readonly int elementy = 2;   public static readonly int stworek = 3;   public static readonly int kokosy = 4;   public static readonly int brama = 5;
		}
	}
	
	public static class GrotaWeza
	{
		public static class wybuch
		{
			/// <summary>
			/// Single index bum = 0.
			/// </summary>
			public static readonly int bum = 0;
		}
		
		public static class maska
		{
			public static readonly int mask = 0;
		}
		
		public static class grotaweza
		{
			/// <summary>
			/// Seven indices, bkg 0 to waz 6.
			/// </summary>
			public static readonly int bkg;   public static readonly int dziura = 1;   public static readonly int elementy = 2;   public static readonly int wsiegnik = 3;   public static readonly int _1plan = 4;   public static readonly int slon = 5;   public static readonly int waz = 6;
		}
	}
	
	public static class Zsyp
	{
		public static class maska
		{
			public static readonly int mask = 0;
		}
		
		public static class scena
		{
			/// <summary>
			/// Five indices, bkg 0 to dodatki 4.
			/// </summary>
			public static readonly int bkg;   public static readonly int elementy = 1;   public static readonly int _1plan = 2;   public static readonly int balony = 3;   public static readonly int dodatki = 4;
		}
	}
	
	public static class Oferta
	{
		public static class oferta
		{
			/// <summary>
			/// Single index klatki = 0.
			/// </summary>
			public static readonly int klatki = 0;
		}
	}
	
	public static class Sklepienie
	{
		public static class scena
		{
			/// <summary>
			/// Four indices, bkg 0 to elementy 3.
			/// </summary>
			public static readonly int bkg;   public static readonly int glowne = 1;   public static readonly int _1plan = 2;   public static readonly int elementy = 3;
		}
		
		public static class maska
		{
			public static readonly int mask = 0;
		}
	}
	
	public static class StartScene
	{
		public static class startscene
		{
			/// <summary>
			/// Single index plansza = 0.
			/// </summary>
			public static readonly int plansza = 0;
		}
	}
	
	public static class Wysypisko
	{
		public static class maska
		{
			public static readonly int mask = 0;
		}
		
		public static class scena
		{
			/// <summary>
			/// Sixteen indices, bkg 0 to obwieszczenie 15, with chlusta through chluste running 4
			/// to 8.
			/// </summary>
			public static readonly int bkg;   public static readonly int scenaall = 1;   public static readonly int _1plan = 2;   public static readonly int element = 3;   public static readonly int chlusta = 4;   public static readonly int chlustb = 5;   public static readonly int chlustc = 6;   public static readonly int chlustd = 7;   public static readonly int chluste = 8;   public static readonly int kapanie = 9;   public static readonly int klapa = 10;   public static readonly int drzwi = 11;   public static readonly int lampa = 12;   public static readonly int barakowoz = 13;   public static readonly int zawory = 14;   public static readonly int obwieszczenie = 15;
		}
	}
	
	public static class RuchOporu
	{
		public static class scena
		{
			/// <summary>
			/// Thirty-three indices, 0 to 32. _1plan comes first here and so is 0, unlike most
			/// other scene groups where bkg holds 0. Fields with the same suffix sit together; for
			/// example, those ending in 4pom span 13 to 21.
			/// </summary>
			public static readonly int _1plan;   public static readonly int background = 1;   public static readonly int nakladka1pom = 2;   public static readonly int drzwi1pom = 3;   public static readonly int toaleta1pom = 4;   public static readonly int nakladka2pom = 5;   public static readonly int wlacznik2pom = 6;   public static readonly int blask2pom = 7;   public static readonly int nakladka3pom = 8;   public static readonly int wlacznik3pom = 9;   public static readonly int zarowka3pom = 10;   public static readonly int flaga3pom = 11;   public static readonly int blask3pom = 12;   public static readonly int nakladka4pom = 13;   public static readonly int wlacznik4pom = 14;   public static readonly int leweokokrokodyl4pom = 15;   public static readonly int praweokokrokodyl4pom = 16;   public static readonly int budyn4pom = 17;   public static readonly int maszyna4pom = 18;   public static readonly int maszynaekran4pom = 19;   public static readonly int maszynawajcha4pom = 20;   public static readonly int blask4pom = 21;   public static readonly int maszynapulpit = 22;   public static readonly int nakladka5pom = 23;   public static readonly int drzwi5pom = 24;   public static readonly int zdjecie5pom = 25;   public static readonly int lupa5pom = 26;   public static readonly int projektor5pom = 27;   public static readonly int soczewka5pom = 28;   public static readonly int _1graty5pom = 29;   public static readonly int _2graty5pom = 30;   public static readonly int _3graty5pom = 31;   public static readonly int zarowka5pom = 32;
		}
		
		public static class maska
		{
			public static readonly int mask = 0;
		}
		
		public static class sciezka
		{
			/// <summary>
			/// RuchOporu has both a maska group and a sciezka group whose single field is itself
			/// named maska. Both values are 0.
			/// </summary>
			public static readonly int maska = 0;
		}
	}
	
	public static class GniazdoSzczurow
	{
		public static class scena
		{
			/// <summary>
			/// Twenty-seven indices, bkg 0 to wodaszyb2 26, with the gora and dol pairs alternating
			/// from 7 to 12.
			/// </summary>
			public static readonly int bkg;   public static readonly int beczki = 1;   public static readonly int rury = 2;   public static readonly int zbiornik = 3;   public static readonly int studnia = 4;   public static readonly int strumyk = 5;   public static readonly int kolo = 6;   public static readonly int gora1 = 7;   public static readonly int dol1 = 8;   public static readonly int gora2 = 9;   public static readonly int dol2 = 10;   public static readonly int gora3 = 11;   public static readonly int dol3 = 12;   public static readonly int wajchy = 13;   public static readonly int plaster = 14;   public static readonly int motylek = 15;   public static readonly int gasnica = 16;   public static readonly int zawor = 17;   public static readonly int zawor_anim = 18;   public static readonly int kompresor = 19;   public static readonly int kaczka = 20;   public static readonly int nozyczki = 21;   public static readonly int woda = 22;   public static readonly int _1plan = 23;   public static readonly int swiatla = 24;   public static readonly int wodaszyb1 = 25;   public static readonly int wodaszyb2 = 26;
		}
		
		public static class maska
		{
			public static readonly int mask = 0;
		}
	}
	
	public static class DnoJeziora
	{
		public static class scena
		{
			/// <summary>
			/// Twenty-eight indices, bkg 0 to bable6 27, with bable1 to bable6 at 22 to 27.
			/// </summary>
			public static readonly int bkg;   public static readonly int plansza = 1;   public static readonly int _1plan = 2;   public static readonly int ziarno = 3;   public static readonly int trawa = 4;   public static readonly int wajha = 5;   public static readonly int zawor = 6;   public static readonly int sluzy = 7;   public static readonly int zbiorniknakladka = 8;   public static readonly int magnes = 9;   public static readonly int zbiornikwoda = 10;   public static readonly int pomnikklapa = 11;   public static readonly int pomniknakladka = 12;   public static readonly int pomnikkrety = 13;   public static readonly int mikser = 14;   public static readonly int szabla = 15;   public static readonly int bagietka = 16;   public static readonly int sierp = 17;   public static readonly int wedka = 18;   public static readonly int kielnia = 19;   public static readonly int ukelele = 20;   public static readonly int mlot = 21;   public static readonly int bable1 = 22;   public static readonly int bable2 = 23;   public static readonly int bable3 = 24;   public static readonly int bable4 = 25;   public static readonly int bable5 = 26;   public static readonly int bable6 = 27;
		}
		
		public static class maska
		{
			public static readonly int mask = 0;
		}
	}
	
	public static class WnetrzeWeza
	{
		public static class scena
		{
			/// <summary>
			/// Forty-two indices, bkg 0 to macka_srodek_4 41, the largest group here. macka1 to
			/// macka6 are 18 to 23 and wyr1 to wyr8 are 28 to 35.
			/// </summary>
			public static readonly int bkg;   public static readonly int elementy = 1;   public static readonly int jelito1plan = 2;   public static readonly int trabka = 3;   public static readonly int talerz = 4;   public static readonly int tuba = 5;   public static readonly int werbel = 6;   public static readonly int skurczb1 = 7;   public static readonly int skurczb2 = 8;   public static readonly int skurczc1 = 9;   public static readonly int skurczc2 = 10;   public static readonly int skurcza1 = 11;   public static readonly int skurcza2 = 12;   public static readonly int skurczd1 = 13;   public static readonly int skurczd2 = 14;   public static readonly int jelito1 = 15;   public static readonly int zoladek1 = 16;   public static readonly int macki_elementy = 17;   public static readonly int macka1 = 18;   public static readonly int macka2 = 19;   public static readonly int macka3 = 20;   public static readonly int macka4 = 21;   public static readonly int macka5 = 22;   public static readonly int macka6 = 23;   public static readonly int drzwi = 24;   public static readonly int watroba1plan = 25;   public static readonly int dziura = 26;   public static readonly int watroba_bkg = 27;   public static readonly int wyr1 = 28;   public static readonly int wyr2 = 29;   public static readonly int wyr3 = 30;   public static readonly int wyr4 = 31;   public static readonly int wyr5 = 32;   public static readonly int wyr6 = 33;   public static readonly int wyr7 = 34;   public static readonly int wyr8 = 35;   public static readonly int wyr_dobre = 36;   public static readonly int dzyndzle = 37;   public static readonly int macka_srodek_1 = 38;   public static readonly int macka_srodek_2 = 39;   public static readonly int macka_srodek_3 = 40;   public static readonly int macka_srodek_4 = 41;
		}
	}
	
	#endregion
}

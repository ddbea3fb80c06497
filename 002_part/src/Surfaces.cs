/*
 * Groups surface name strings by nested scene class, so callers refer to each surface through a
 * field rather than repeating the literal.
 */
using UnityEngine;

public static class Surfaces
{
	public static class Wysypisko
	{
		/// <summary>
		/// Distinct from Rynek's "sciezka_1" and "sciezka_2"; a prefix match on "sciezka" would hit
		/// all three, and PrzedSiedzibaBurmistrza's two as well.
		/// </summary>
		public static readonly string Sciezka = "sciezka";
	}
	
	public static class Wiezienie
	{
		public static readonly string Sciezka = "wiezienie_sciezka";
	}
	
	public static class PrzedSiedzibaBurmistrza
	{
		public static readonly string Sciezka = "sciezka_plansza";

		public static readonly string Balkon = "sciezka_balkon";
	}
	
	public static class DnoJeziora
	{
		/// <summary>
		/// DnoJeziora, Zsyp, Wioska, SiedzibaBurmistrza, PiwnicaKretesa1, PiwnicaKretesa2 and
		/// GrotaWeza all use "podloga", so this string alone cannot tell those scenes apart; the
		/// class chosen only documents intent.
		/// </summary>
		public static readonly string Sciezka = "podloga";
	}
	
	public static class Farma
	{
		/// <summary>
		/// Farma uses ten distinct strings, numbered from 1 within each group: three Srodek, two
		/// Gora and five Dol.
		/// </summary>
		public static readonly string SciezkaSrodek_1 = "farma_podloga_srodek1";
		
		public static readonly string SciezkaSrodek_2 = "farma_podloga_srodek2";
		
		public static readonly string SciezkaSrodek_3 = "farma_podloga_srodek3";
		
		public static readonly string SciezkaGora_1 = "farma_podloga_gora1";
		
		public static readonly string SciezkaGora_2 = "farma_podloga_gora2";
		
		public static readonly string SciezkaDol_1 = "farma_podloga_dol1";
		
		public static readonly string SciezkaDol_2 = "farma_podloga_dol2";
		
		public static readonly string SciezkaDol_3 = "farma_podloga_dol3";
		
		public static readonly string SciezkaDol_4 = "farma_podloga_dol4";
		
		public static readonly string SciezkaDol_5 = "farma_podloga_dol5";
	}
	
	public static class RuchOporu
	{
		public static readonly string Gora_Lewa = "podloga_0_0";
		
		public static readonly string Gora_Prawa = "podloga_0_1";
		
		public static readonly string Srodek_Lewa = "podloga_1_0";
		
		public static readonly string Srodek_Prawa = "podloga_1_1";
		
		public static readonly string Dol = "podloga_2_0";
	}
	
	public static class Rynek
	{
		public static readonly string Sciezka_Prawa = "sciezka_1";
		
		public static readonly string Sciezka_Lewa = "sciezka_2";
	}
	
	public static class Sklepienie
	{
		public static readonly string Sciezka = "sklepienie_podloga";
	}
	
	public static class Zsyp
	{
		public static readonly string Sciezka = "podloga";
	}
	
	public static class Wioska
	{
		public static readonly string Sciezka = "podloga";
	}
	
	public static class SiedzibaBurmistrza
	{
		public static readonly string Sciezka = "podloga";
	}
	
	public static class PiwnicaKretesa1
	{
		public static readonly string Sciezka = "podloga";
	}
	
	public static class PiwnicaKretesa2
	{
		public static readonly string Sciezka = "podloga";
	}
	
	public static class GrotaWeza
	{
		public static readonly string Sciezka = "podloga";
	}
	
	public static class GniazdoSzczurow
	{
		/// <summary>
		/// GniazdoSzczurow and Waz use const rather than static readonly, so their values are
		/// copied into calling code at compile time and can serve as switch case labels; changing
		/// one requires rebuilding its callers.
		/// </summary>
		public const string Gora           = "gn_szczur_podloga_5";
		public const string Pierwsze_Pietro= "gn_szczur_podloga_4";
		public const string Drugie_Pietro  = "gn_szczur_podloga_3";
		/// <summary>
		/// From Trzecie down, each level splits into _1 and _2 strings, giving seven values for
		/// five numbered levels.
		/// </summary>
		public const string Trzecie_Lewa   = "gn_szczur_podloga_2_1";
		public const string Trzecie_Prawa  = "gn_szczur_podloga_2_2";
		public const string Czwarte_Lewa   = "gn_szczur_podloga_1_1";
		public const string Czwarte_Prawa  = "gn_szczur_podloga_1_2";
	}
	
	public static class Waz
	{
		public const string Gora         = "waz_podloga_gora";
		public const string Srodek_Lewa  = "waz_podloga_srodek1";
		public const string Srodek_Prawa = "waz_podloga_srodek2";
		public const string Dol          = "waz_podloga_dol";
	}
}

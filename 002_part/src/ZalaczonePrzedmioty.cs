using System;

/// <summary>
/// Enum z przemiotami, które można przyłączyć do gniazda z papierem
/// </summary>
[Flags]
public enum ZalaczonePrzedmioty
{
	/// <summary>
	/// Keep the values the same as ZalacznikiFlags.
	/// </summary>
	Brak = 0x0,
	Ser = 0x1,
	Legitymacja = 0x2,
	Szczepienie = 0x4,
	Srubki = 0x8,
}

using UnityEngine;


/// <summary>
/// Wszelkie typy postaci dostępnych w dialogu, odpowiadają zawartości pliku AvatarLoader.xml
/// </summary>
/// 
/// <remarks>
/// Kiedy pojawi się wymaganie na używanie awatarów dla wielu postaci (w przyszłości) to Avatar'y będzie można łączyć logicznym OR
/// Aktualnie wykluczają się.
/// </remarks>
public enum SubtitleAvatarType
{
	/// <summary>
	/// Values must match AvatarLoader.xml.
	/// </summary>
	unknown = -1,
	narrator = 0,
	kretes = 0x1, // Indeksowane od 1 bo inaczej w tym miejscu miałoby się 0
	reksio = 0x2,
	alfredo = 0x11,
	fernando = 0x10,
	lucinda = 0x13,
	
	/// <summary>
	/// straznik1 and straznik2 both equal 7, so the two cannot be told apart by their value.
	/// </summary>
	straznik1 = 0x7,
	straznik2 = 0x7,
	kopacze = 0xC,
	santiago = 0x15,
	
	wiezien = 0x1D,
	bianca = 15,
	ramon = 14,
	sergio = 13,
	burmistrz = 18,
	
	xavier = 0x17,
	pingiel = 0x3,
	krolewna = 0x1A,
	kogut = 0x5,
	manuel = 0x1B,
	kosiarz = 0xB,
	krol_kretow = 0x1C,
	straznik_szczur = 0x08,
	moly = 0x18,
	
	hint = 0x1E,
	
	/// <summary>
	/// Each _off value is its base avatar plus 100, e.g. kretes 0x1 + 100 = 0x65 and alfredo 0x11 +
	/// 100 = 0x75.
	/// </summary>
	kretes_off = 0x65,
	
		alfredo_off     = 0x75,
		fernando_off    = 0x74,
		santiago_off    = 0x79,
		bianca_off      = 0x73,
		ramon_off       = 0x72,
		sergio_off      = 0x71,
		
	/// <summary>
	/// none and last are far negative so they never collide with real avatar ids.
	/// </summary>
	none = -666,
	last = -665,
}

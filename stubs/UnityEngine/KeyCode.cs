// Stand-in for the Unity engine's KeyCode (the engine is not here): the names of the keys and mouse buttons, as the game and the host's `key NAME` command use them.
namespace UnityEngine
{
	/// <summary>
	/// Members take consecutive values from 0 here, while Unity's differ (Space is 32 and Mouse0 is
	/// 323 in Unity), so casting a key to or from int gives other numbers.
	/// </summary>
	public enum KeyCode
	{
		None, Backspace, Delete, Tab, Clear, Return, Pause, Escape, Space, Keypad0,
		Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9, KeypadPeriod,
		KeypadDivide, KeypadMultiply, KeypadMinus, KeypadPlus, KeypadEnter, KeypadEquals, UpArrow, DownArrow, RightArrow, LeftArrow,
		Insert, Home, End, PageUp, PageDown, F1, F2, F3, F4, F5,
		F6, F7, F8, F9, F10, F11, F12, F13, F14, F15,
		Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		Exclaim, DoubleQuote, Hash, Dollar, Ampersand, Quote, LeftParen, RightParen, Asterisk, Plus,
		Comma, Minus, Period, Slash, Colon, Semicolon, Less, Equals, Greater, Question,
		At, LeftBracket, Backslash, RightBracket, Caret, Underscore, BackQuote, A, B, C,
		D, E, F, G, H, I, J, K, L, M,
		N, O, P, Q, R, S, T, U, V, W,
		X, Y, Z, Numlock, CapsLock, ScrollLock, RightShift, LeftShift, RightControl, LeftControl,
		RightAlt, LeftAlt, LeftCommand, LeftWindows, RightCommand, RightWindows, AltGr, Help, Print, SysReq,
		Break, Menu, Mouse0, Mouse1, Mouse2, Mouse3, Mouse4, Mouse5, Mouse6, World0,
		World1, World2, World3, World4, World5, World6, World7, World8, World9, World10,
		World11, World12, World13, World14, World15, World16, World17, World18, World19, World20,
		World21, World22, World23, World24, World25, World26, World27, World28, World29, World30,
		World31, World32, World33, World34, World35, World36, World37, World38, World39, World40,
		World41, World42, World43, World44, World45, World46, World47, World48, World49, World50,
		World51, World52, World53, World54, World55, World56, World57, World58, World59, World60,
		World61, World62, World63, World64, World65, World66, World67, World68, World69, World70,
		World71, World72, World73, World74, World75, World76, World77, World78, World79, World80,
		World81, World82, World83, World84, World85, World86, World87, World88, World89, World90,
		World91, World92, World93, World94, World95
	}
}

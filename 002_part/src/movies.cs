using UnityEngine;

public enum Movies
{
	/// <summary>
	/// The values index the films from 0 in this order.
	/// </summary>
	Intro,			//	Intro
	Outro,			//	Outro
	Uwolnienie,	//	Kretes uwolniony
	Wywiady,		//	Wywiady
	Aresztowanie	//	Aresztowania
}

/*
 * Game locations. None and Any sit below zero, and the real scenes count up from Menu at 0.
 */
using UnityEngine;
using System;

[Serializable]
public enum Location
{
	None = -2,
    Any = -1,
	Menu,
	PiwnicaKretesa1,
	PiwnicaKretesa2,
	Wiezienie,
	Wysypisko,
	PrzedSiedzibaBurmistrza,
	Rynek,
	Farma,
	SiedzibaBurmistrza,
	RuchOporu,
	Zsyp,
	Wioska,
	GrotaWeza,
	WnetrzeWeza,
	Sklepienie,
	DnoJeziora,
	GniazdoSzczurow,
	Lupa,
	Sortownia,
	SklepienieOutro,
	PrzedSiedzibaBurmistrzaOutro,
	GrotaWezaOutro,
	Epizod,
	EmptyScene,
	Outro,
	PlayMovieScene,
    loadingScene,
	/// <summary>
	/// Equals 27, the number of values from Menu through loadingScene.
	/// </summary>
	LastLocation // This is always the LAST value
}

/*
 * Selects whether a condition aborts when false or when true.
 */
using UnityEngine;

public enum AbortConditionMode
{
	AbortOnFalse,
	AbortOnTrue
}

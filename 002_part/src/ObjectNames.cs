/*
 * Object name strings for Wysypisko; haczyk carries a leading underscore and haczyk_take does not.
 */
using UnityEngine;

public static class ObjectNames
{
	public static class Wysypisko
	{
		public static readonly string haczyk_take = "haczyk_take";

		public static readonly string haczyk = "_haczyk";
	}
}

/*
 * Groups sound identifier strings under nested classes, one for Wysypisko and one named Global.
 */
using UnityEngine;

public static class Sounds
{
	public static class Wysypisko
	{
		public static readonly string kr_ws009 = "kr_ws009";
	}
	
	public static class Global
	{
		public static readonly string Focus = "focus";
		
		public static readonly string Click = "click";
	}
}

// Stand-in for the Unity engine's AddComponentMenu attribute (the engine is not here): names an editor menu entry; nothing reads it.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}

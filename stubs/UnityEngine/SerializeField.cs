// Stand-in for the Unity engine's SerializeField attribute (the engine is not here): marks a private field that a scene sets; nothing else reads it.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}
}

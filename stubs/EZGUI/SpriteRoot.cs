// Stand-in for the sprite base of the third-party GUI kit (the kit is not here): the base type and anchor enum that the kit's interfaces name.
using UnityEngine;

public class SpriteRoot : MonoBehaviour
{
	public enum ANCHOR_METHOD
	{
	}
}

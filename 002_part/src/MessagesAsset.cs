using UnityEngine;

/// <summary>
/// The game's messages in one language (menu, notes and movie texts), looked up by number.
/// </summary>
public class MessagesAsset : ScriptableObject
{
	public string[] Messages;
}

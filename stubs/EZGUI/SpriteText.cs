// Stand-in for the text sprite of the third-party GUI kit (the kit is not here): keeps its text and layout settings; nothing is drawn.
using UnityEngine;

public class SpriteText : MonoBehaviour
{
	public float characterSize = 1f;
	public float lineSpacing = 1f;
	public float maxWidth;
	public bool multiline = true;

	private string text = string.Empty;

	public string Text
	{
		get { return text; }
		set { text = value; }
	}

	public void SetCharacterSize(float size)
	{
		characterSize = size;
	}

	public void SetLineSpacing(float spacing)
	{
		lineSpacing = spacing;
	}
}

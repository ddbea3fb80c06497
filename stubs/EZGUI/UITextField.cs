// Stand-in for the text input field of the third-party GUI kit (the kit is not here): keeps its text in its SpriteText and whether it takes input.
using UnityEngine;

public class UITextField : MonoBehaviour
{
	public bool controlIsEnabled = true;

	private SpriteText text;

	public SpriteText spriteText
	{
		get
		{
			if (text == null)
			{
				text = gameObject.GetComponent<SpriteText>();
				if (text == null)
					text = gameObject.AddComponent<SpriteText>();
			}
			return text;
		}
	}

	public string Text
	{
		get { return spriteText.Text; }
		set { spriteText.Text = value; }
	}
}

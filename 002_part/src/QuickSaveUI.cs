using UnityEngine;

/// <summary>
/// The quick-save marker of a location: hidden when the scene starts, shown for a moment each
/// time the manager quick-saves.
/// </summary>
public class QuickSaveUI : MonoBehaviour
{
	private const float ShowTime = 2f;

	public void Show()
	{
		renderer.enabled = true;
		CancelInvoke("Hide");
		Invoke("Hide", ShowTime);
	}

	void Hide()
	{
		renderer.enabled = false;
	}
}

using UnityEngine;

/// <summary>
/// The statue at the bottom of the lake (scene object PomnikScript). Its developer cheat skips
/// the statue's talks: it fires the statue's three talk triggers in order, so the statue stands
/// as after them and the plaque's last talk can finish the statue task.
/// </summary>
public class DJPomnikScript : MonoBehaviour
{
	public void Cheats()
	{
		AdventureManager.Instance.Trigger(AdventureTrigger.Verb_DJPomnik_Talk1);
		AdventureManager.Instance.Trigger(AdventureTrigger.Verb_DJPomnik_Talk2);
		AdventureManager.Instance.Trigger(AdventureTrigger.Verb_DJPomnik_Talk3);
	}
}

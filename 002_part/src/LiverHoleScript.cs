/*
 * Calls CutsceneManager.PlayCutsceneOnce with LiverHoleTalk each time something enters this
 * trigger.
 */
using UnityEngine;

public class LiverHoleScript : MonoBehaviour
{
    private void OnTriggerEnter()
    {
        CutsceneManager.Instance.PlayCutsceneOnce(WWConsts.Cutscenes.LiverHoleTalk);
    }
}

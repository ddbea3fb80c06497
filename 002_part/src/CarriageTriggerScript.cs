/*
 * Reacts to trash objects entering a carriage's trigger: it plays a material sound, scores the
 * catch against this carriage's category, flashes a success or failure lamp for one second, and
 * removes the trash. Scoring and the one-shot audio go through SortowniaScript.Instance, while
 * spoken reactions go through CutsceneManager and are skipped whenever a cutscene is already
 * playing. Each reaction is picked by a coin flip, and the wrong-or-dropped reaction is held back
 * once only one chance is left.
 */
using UnityEngine;

public class CarriageTriggerScript : MonoBehaviour
{
    /// <summary>
    /// Enum order matters: trashScript.trashId is compared as an int against these values, so Paper
    /// is 0 and None is 5.
    /// </summary>
    public enum CarriageID { Paper, Glass, Iron, Organic, Plastic, None }

    public CarriageID carriageId;
    public ParticleEmitter trashParticleEmitter;
    public GameObject lampTrue;
    public GameObject lampFalse;
    
    TrashScript trashScript;

    int randomSndListIndex;
    int sndEvent;

    void OnTriggerEnter(Collider kolider)
    {
        // Anything without a TrashScript is ignored before any sound or scoring happens.
        if ((trashScript = kolider.GetComponent(typeof(TrashScript)) as TrashScript) == null)
            return;
        if(trashParticleEmitter != null)
        {
            trashParticleEmitter.Emit();
        }
        // A second catch within the lamp's one-second window cancels the earlier timer, so the new
        // lamp stays lit for its full second.
        if (IsInvoking("DisableLamps")) 
            CancelInvoke("DisableLamps");

        switch ((CarriageID)trashScript.trashId)
        {
            case CarriageID.Glass:
                {
                    SortowniaScript.Instance.oneShotAudioSource.PlayOneShot(SortowniaScript.Instance.oneShotSounds[(int)SortowniaScript.OneShotSounds.Glass]);
                    break;
                }
            case CarriageID.Iron:
                {
                    SortowniaScript.Instance.oneShotAudioSource.PlayOneShot(SortowniaScript.Instance.oneShotSounds[(int)SortowniaScript.OneShotSounds.Iron]);
                    break;
                }
            // Paper, Organic and Plastic all share the Paper one-shot clip, and None plays nothing
            // here.
            case CarriageID.Paper:
            case CarriageID.Organic:
            case CarriageID.Plastic:
                {
                    SortowniaScript.Instance.oneShotAudioSource.PlayOneShot(SortowniaScript.Instance.oneShotSounds[(int)SortowniaScript.OneShotSounds.Paper]);
                    break;
                }
        }
        

        // Only carriages with both lamps assigned score: a matching id adds to the collected
        // count, and any other id costs a chance.
        if (lampTrue != null && lampFalse!= null) //wyœwietlanie wskaŸników powodzenia ³apania œmieci
		{
            DisableLamps();

            if(trashScript.trashId == (int)carriageId)
            {
                lampTrue.renderer.enabled = true;
                SortowniaScript.Instance.IncreaseTrashCollectedNumber();
                PlayCatchedTrashSound();
            }
			else
			{
				lampFalse.renderer.enabled = true;
                SortowniaScript.Instance.DecreaseChancesNumber();
                PlayWrongTrashSound();
			}
            Invoke("DisableLamps", 1);
		}
		
		// The None trigger stands for trash that was not caught; it costs a chance and plays the
		// Floor clip.
		if(carriageId == CarriageID.None){ //œmieci które siê zatrzymuj¹ (claimeri)
            SortowniaScript.Instance.oneShotAudioSource.PlayOneShot(SortowniaScript.Instance.oneShotSounds[(int)SortowniaScript.OneShotSounds.Floor]);
            SortowniaScript.Instance.DecreaseChancesNumber();
            PlayDropedTrashSound();
		}
		
		// Trash is removed on every path past the TrashScript check, so each piece is scored at
		// most once.
		trashScript.RemoveTrash();
    }

    void DisableLamps()
    {
        lampTrue.renderer.enabled = lampFalse.renderer.enabled = false;
    }

    void PlayCatchedTrashSound()
    {
        if(CutsceneManager.Instance.IsPlaying)
            return;

        // Random.Range with ints excludes the upper bound, so this yields 0 or 1, a 50/50 choice.
        if (Random.Range(0, 2) != 0)
        {
            PlayCatchedAssignedTrashSound();
        }
        else
        {
            PlayCatchedRandomTrashSound();
        }
    }

    void PlayCatchedAssignedTrashSound()
    {
        switch (carriageId)
        {
            case CarriageID.Paper:
                {
                    CutsceneManager.Instance.PlayCutsceneOnce(SortowniaConsts.Cutscenes.plastic);
                    break;
                }
            case CarriageID.Glass:
                {
                    CutsceneManager.Instance.PlayCutsceneOnce(SortowniaConsts.Cutscenes.glass);
                    break;
                }
            case CarriageID.Iron:
                {
                    CutsceneManager.Instance.PlayCutsceneOnce(SortowniaConsts.Cutscenes.iron);
                    break;
                }
            case CarriageID.Organic:
                {
                    CutsceneManager.Instance.PlayCutsceneOnce(SortowniaConsts.Cutscenes.organic);
                    break;
                }
            case CarriageID.Plastic:
                {
                    CutsceneManager.Instance.PlayCutsceneOnce(SortowniaConsts.Cutscenes.plastic);
                    break;
                }
        }
    }

    void PlayCatchedRandomTrashSound()
    {
        CutsceneManager.Instance.PlayCutsceneOnce(SortowniaConsts.Cutscenes.Catched);
    }

    void PlayWrongTrashSound()
    {
        if (CutsceneManager.Instance.IsPlaying)
            return;

        if (Random.Range(0, 2) == 0)
        {
            PlayWrongDropedTrashSound();
        }
        else
        {
            CutsceneManager.Instance.PlayCutsceneOnce(SortowniaConsts.Cutscenes.WrongTrash); 
        }
    }

    void PlayDropedTrashSound()
    {
        if (CutsceneManager.Instance.IsPlaying)
            return;

        if (Random.Range(0, 2) == 0)
        {
            PlayWrongDropedTrashSound();
        }
        else
        {
            CutsceneManager.Instance.PlayCutsceneOnce(SortowniaConsts.Cutscenes.DropedTrash);
        }
    }

    void PlayWrongDropedTrashSound()
    {
        // This runs after DecreaseChancesNumber, so the count read here is already reduced; with 1
        // or fewer chances left nothing plays.
        if (SortowniaScript.Instance.chancesNumber <= 1)
            return;

        CutsceneManager.Instance.PlayCutsceneOnce(SortowniaConsts.Cutscenes.WrongDropedTrash);
    }
}

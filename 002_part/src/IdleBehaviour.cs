/*
 * Loops a base idle clip and, every 2.5 seconds, blends in one extra clip picked at random by
 * weight, then blends it out after the clip's length. SetIdleStatus starts or stops this coroutine
 * by name and fades out any extra clip that is playing.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class IdleAnimation
{
    public string AnimationName;
    public float Weight;
}

public class AnimationIdleBehaviour : BaseIdleBehaviour
{
    public IdleAnimation[] Anims;
    public Animation AnimationObj;
    private string currentAnimationName;
    public string idleAnimation = "idle";

    void Start()
    {
        currentAnimationName = null;
        // Idle is requested as soon as the component starts.
        this.Status = IdleStatus.GoingIdle;
    }

    public override void SetIdleStatus(IdleStatus newStatus)
    {
        // Start the idle process!
        if(this.Status != IdleStatus.PlayingIdle && newStatus == IdleStatus.GoingIdle)
        {
            // The status is set before the coroutine starts, so a second GoingIdle request does
            // not start another coroutine.
            this.status = IdleStatus.PlayingIdle;
            StartCoroutine("EnterIdle");
        }
        // Stop idle.
        else if(this.Status != IdleStatus.Ready && newStatus == IdleStatus.GoingReady)
        {
            this.status = IdleStatus.Ready;
            
            if (currentAnimationName != null)
            {
                AnimationObj.Blend(currentAnimationName, 0, 0.3f);
                currentAnimationName = null;
            }

            // The coroutine was started by name, so it can be stopped by the same name.
            StopCoroutine("EnterIdle");
        }
    }
    protected IEnumerator EnterIdle()
    {
        yield return new WaitForSeconds(2);

        AnimationObj[idleAnimation].wrapMode = WrapMode.Loop;
        AnimationObj.Play(idleAnimation);

        while (true)
        {
            // Wait 2.5 sec
            yield return new WaitForSeconds(2.5f);

            // pick animation from list.
            float randomValue = Random.value * .99f;
            float weightCounter = 0;
            for (int i = 0; i < Anims.Length; i++)
            {
                weightCounter += Anims[i].Weight;
                if (weightCounter > randomValue)
                {
                    currentAnimationName = Anims[i].AnimationName;
                    break;
                }
            }

            // The name is still null only when nothing was picked, because it is reset after each
            // pass.
            if (currentAnimationName == null)
                continue;
            AnimationObj.Blend(currentAnimationName, 1, 0.3f);

            // Waits out the clip's full length before blending it back out.
            yield return new WaitForSeconds(AnimationObj[currentAnimationName].clip.length);

            AnimationObj.Blend(currentAnimationName, 0, 0.3f);

            currentAnimationName = null;
        }
    }
}

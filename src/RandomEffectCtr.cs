/*
 * Plays the first Animation under its host at random intervals. Start stops and hides the
 * animation, then dispatches RandomShow on the host. RandomShow waits a random span, shows and
 * plays the animation, then replays it after each new random span.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class RandomEffectCtr : MonoBehaviour {
    #region 公共方法
    public static void StartRandomShow(GameObject go)
    {
        if (go.GetComponent<RandomEffectCtr>() != null)
        {
            return;
        }
        go.AddComponent<RandomEffectCtr>();
    }
    #endregion

    Animation ani;
    /// <summary>
    /// Bounds for each random draw. The draw is multiplied by 1000 before WaitForMSeconds, so a
    /// draw of 7.5 becomes 7500.
    /// </summary>
    public float min = 5;

    public float max = 20;
    // Use this for initialization
    void Start() {
        Scheduler.Call(new Scheduler.SafeCallFunc(()=>{
			ani=GetComponentInChildren<Animation>();
			if(ani!=null)
			{
				ani.Stop();
				ani.gameObject.SetActive(false);
			}
			Coroutine.DispatchService(RandomShow(), gameObject, null, string.Empty);
    	}));
    }

    IEnumerator RandomShow()
    {
        // The animation is only reactivated after this first wait.
        yield return new WaitForMSeconds(UnityEngine.Random.Range(min, max) * 1000);
        if (ani != null)
        {
            ani.gameObject.SetActive(true);
            ani.Play();
        }
        yield return null;
        while (true)
        {
            var delay = UnityEngine.Random.Range(min, max);
            yield return new WaitForMSeconds(delay * 1000);
            if (ani == null)
            {
                // Looks up the child again on each cycle if none was found in Start. An Animation
                // found this way is played but never set active here.
                ani = this.GetComponentInChildren<Animation>();
            }
            yield return null;
            if (ani != null)
            {
                ani.Play();
            }
            yield return null;
        }
    }
}

/*
 * Ends combat animation once, waiting first for scene playback and queued actions to drain
 * (starting queued scenes as needed), then for the combo display to close, before ending the
 * combat animation and clearing preloaded effects.
 */
using System.Collections;
using UnityEngine;
using Logic;
using SuperGiantBundle;

public class AnimationEndCtr : MonoBehaviour
{
    static AnimationEndCtr instance;
    bool isWaiting = false;
	void Awake()
	{
        instance = this;
	}
    public static void End()
    {
        // A call made while a wait is running is ignored, so overlapping End calls start only one
        // coroutine.
        if (instance == null || instance.isWaiting) return;
        instance.isWaiting = true;
        // The completion callback also clears the flag, checking for null because the instance may
        // be gone by then.
        Coroutine.DispatchService(instance._End(),instance.gameObject,() => {
            if (instance != null)
            {
                instance.isWaiting = false;
            }
        }, string.Empty);
    }
    IEnumerator _End()
    {
        try
        {
            int now = GameUtil.Tick;
            // The loop also stops once Tick has advanced 10000 past its start.
            while ((Scene.IsScenePlaying() || ActionFactory.HasData) && GameUtil.Tick - now < 10000)
            {
                // Queued data with no action node running means the next scene must be started
                // here.
                if (ActionFactory.HasData && !ActionFactory.HasActionNode)
                {
                    ActionFactory.StartScene();
                    Scene.StartPlay();
                }
                yield return null;
            }
            float comboStart = Time.time;
            // Waits at most 5 seconds for the combo UI to hide.
            while(Time.time - comboStart < 5f && ComboUI.instance != null && ComboUI.instance.gameObject.activeInHierarchy)
            {
                yield return null;
            }
            CombatM.EndAnimation();
            // 释放掉技能特效
            EffectPreLoader.Clear();
        }
        finally 
        {
            // Resets the flag when the loop body finishes or throws.
            isWaiting = false;
        }
    }
}

/*
 * Starts the AudioSource on its own object, then either destroys the object once a one-shot clip
 * ends or, for looping clips, fades in and replays the clip after each end.
 */
using UnityEngine;
using System.Collections;

public class SoundPlayCtr : MonoBehaviour
{
    private const float SOUND_MAX = 0.7f;

    public void Play(bool bLoop, bool bFade)
    {
        AudioSource source = this.GetComponent<AudioSource>();
        source.Play();

        if (bFade)
        {
            // The loop replay lives inside FadeIn, so a clip repeats only when bFade was true.
            Coroutine.DispatchService(FadeIn(source, bLoop), gameObject);
        }

        if (!bLoop)
        {
            Coroutine.DispatchService(WaitEnd(source), gameObject);
        }
    }
    IEnumerator FadeIn(AudioSource source, bool bLoop)
    {
        float speed = 1.4f;
        float vol = 0.0f;
        // Rises from 0 to SOUND_MAX at 1.4 per second, about 0.5 seconds.
        while (vol < SOUND_MAX)
        {
            vol += Time.deltaTime * speed;
            if (vol > SOUND_MAX)
            {
                vol = SOUND_MAX;
            }
            if (source == null)
            {
                yield break;
            }
            source.volume = vol;
            yield return null;
        }

        if (!bLoop) yield break;
        while (source.isPlaying)
        {
            yield return null;
        }

        // In combat the next round starts on the next frame; otherwise it waits
        // WaitForMSeconds(5000) first.
        if (Logic.ME.isInGame && Logic.ME.user.status.CheckStatus("COMBAT"))
        {
            yield return null;
        }
        else
        {
            yield return new WaitForMSeconds(5000);
        }
        // Replays through Play, which starts a fresh FadeIn for the next round.
        Play(bLoop, true);
    }
    IEnumerator WaitEnd(AudioSource source)
    {
        while (source != null && source.isPlaying)
        {
            yield return null;
        }

        if (source != null)
        {
            GameObject.Destroy(source.gameObject);
        }
    }
}

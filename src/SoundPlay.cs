/*
 * Plays audio clips by name through one persistent instance: each request downloads "music/" plus
 * the name, and when the clip arrives a child GameObject named after the clip is made under the
 * instance with an AudioSource and a SoundPlayCtr that runs it. The static list holds names whose
 * downloads are still pending, and Stop removes names from it so a late download callback drops
 * the clip. Comma-joined names are split and played together, or one after another through
 * OrderPlay. instance is set in Awake, and most static members return early while it is still
 * null.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SoundPlay : MonoBehaviour
{
    /// <summary>
    /// Volume every new AudioSource starts at, and the ceiling _FadeVolume starts from when
    /// lowering.
    /// </summary>
    public const float SOUND_MAX = 0.7f;

    /// <summary>
    /// Names requested but not yet handled by their download callback; a name removed from here
    /// before its download finishes is never played.
    /// </summary>
    private static List<string> list = new List<string>();
    /// <summary>
    /// Set in Awake, so the last SoundPlay to wake replaces any earlier one.
    /// </summary>
    public static SoundPlay instance;

    public enum SoundPlayMode
    {
        IMMEDIATELY, //立刻播放
        QUEUE,       //有重复的等待上一个播放完
        INTERRUPT,   //有重复的立刻停止旧的开始新的
    }

    /// <summary>
    /// Static so the preference read in Awake applies to every static entry point; PlayerPrefs key
    /// deny_sound holds 1 when muted.
    /// </summary>
    private static bool denySound = false;

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
        if (PlayerPrefs.GetInt("deny_sound") == 1)
        {
            denySound = true;
        }
    }

    public static bool Enable
    {
        get
        {
            return !denySound;
        }
        set
        {
            // Turning sound off also destroys every playing child source at once, and the new
            // state is written back to PlayerPrefs as 1 for off and 0 for on.
            denySound = !value;
            if (!value)
            {
                foreach (Transform t in instance.transform)
                {
                    GameObject.Destroy(t.gameObject);
                }
            }
            PlayerPrefs.SetInt("deny_sound", denySound ? 1 : 0);
        }
    }

    /// <summary>
    /// 获得写的CFG， CFG里相同的记录会travel后随机挑出来一个
    /// </summary>
    public static string GetSoundFile(string name)
    {
        // Config names are matched in lower case, so "Hit" and "hit" find the same rows.
        name = name.ToLower();

        IRow[] rows = GameConfig_audio.instance.FindAllByKey("name", name);
        // Null here means no row has this name, which reaches the caller as null; rows that exist
        // but fail the type filter give string.Empty instead.
        if (rows == null)
        {
            return null;
        }

        List<IRow> retLst = new List<IRow>();
        foreach (IRow row in rows)
        {
            // Only rows of type 0 or 2 are candidates; any other type is skipped.
            if (row.Query<int>("type") == 0)
            {
                retLst.Add(row);
            }
            else if (row.Query<int>("type") == 2)
            {
                retLst.Add(row);
            }
            else
            {
                continue;
            }
        }

        if (retLst.Count == 0)
        {
            return string.Empty;
        }

        // Random.Range with int arguments excludes the upper bound, so with three candidates the
        // index is 0, 1 or 2 with equal chance.
        return retLst[Random.Range(0, retLst.Count)].Query<string>("resource");
    }

    /// <summary>
    /// The next file starts only once the current name is neither pending in list nor present as a
    /// child, that is after its download was handled and its source object was destroyed at
    /// playback end or by Stop; a failed download also clears the name, so the sequence moves on.
    /// </summary>
    IEnumerator OrderPlay(string[] soundFiles)
    {
        foreach (string soundFile in soundFiles)
        {
            Play(soundFile, false, false);

            // 当前音乐未播放完不再播下一首
            while (list.Contains(soundFile) || instance.transform.Find(soundFile))
            {
                yield return null;
            }
        }
    }

    public static void OrderPlay(string soundFile)
    {
        if (string.IsNullOrEmpty(soundFile) || denySound)
        {
            return;
        }

        // 通过","分隔的字符串，则依序播放每小段音乐
        if (soundFile.Contains(","))
        {
            // Each piece goes through the coroutine above, so they play one after another rather
            // than together.
            string[] soundFileArray = Logic.GameUtil.Explode(soundFile, ",");
            instance.StartCoroutine(instance.OrderPlay(soundFileArray));
        }
        else
        {
            // Adding the name marks it pending; the callback below removes it, and a Stop in
            // between cancels playback.
            if (!list.Contains(soundFile))
            {
                list.Add(soundFile);
            }

            string currScene = SceneM.LoadingScene;
            // Runs when the download finishes; it bails out if Stop already removed the name, or
            // if SceneM.LoadingScene changed since the request, so a clip requested in one scene
            // never starts in another.
            ResourceCtr.DownLoad("music/" + soundFile, delegate(Object ob)
             {
                 if (!list.Contains(soundFile))
                 {
                     return;
                 }
                 list.Remove(soundFile);

                 if (SceneM.LoadingScene != currScene)
                 {
                     return;
                 }

                 AudioClip ac = ob as AudioClip;
                 if (ac == null)
                 {
                     App.log.Print("音乐文件{0}不存在", soundFile);
                     return;
                 }
                 // Single files here always play once and unfaded, and are skipped if a source
                 // with the clip's name already exists.
                 PlayQueue(ac, false, false);
             }, null, ResourceCtr.PRIORITY.LOW);
        }
    }

    public static void Play(string soundFile, bool bLoop, bool bFade)
    {
        // Defaults to QUEUE, which drops the request when a source for the same clip already
        // exists.
        Play(soundFile, bLoop, bFade, SoundPlayMode.QUEUE);
    }

    public static void Play(string soundFile, bool bLoop, bool bFade, SoundPlayMode playMode)
    {
        if (string.IsNullOrEmpty(soundFile) || denySound)
        {
            return;
        }

        // 通过","分隔的字符串，则播放每小段音乐
        if (soundFile.Contains(","))
        {
            string[] soundFileArray = Logic.GameUtil.Explode(soundFile, ",");
            // Pieces are requested together, so they can overlap; OrderPlay is the sequential
            // variant.
            foreach (string file in soundFileArray) {
                Play(file, bLoop, bFade, playMode);
            }
        }
        else
        {
            if (!list.Contains(soundFile))
            {
                list.Add(soundFile);
            }

            string currScene = SceneM.LoadingScene;
            ResourceCtr.DownLoad("music/" + soundFile, delegate(Object ob)
             {
                 if (!list.Contains(soundFile))
                 {
                     return;
                 }
                 list.Remove(soundFile);

                 if (SceneM.LoadingScene != currScene)
                 {
                     return;
                 }

                 AudioClip ac = ob as AudioClip;
                 if (ac == null)
                 {
                     App.log.Print("音乐文件{0}不存在", soundFile);
                     return;
                 }

                 // The mode is applied only after download, so duplicate checks see the sources
                 // that exist when the clip arrives, not when it was requested.
                 switch (playMode)
                 {
                     case SoundPlayMode.IMMEDIATELY:
                         PlayImmediately(ac, bLoop, bFade);
                         break;
                     case SoundPlayMode.QUEUE:
                         PlayQueue(ac, bLoop, bFade);
                         break;
                     case SoundPlayMode.INTERRUPT:
                         PlayInterrupt(ac, bLoop, bFade);
                         break;
                 }
             }, null, ResourceCtr.PRIORITY.LOW);
        }
    }

    public static void PlayImmediately(AudioClip ac, bool bLoop, bool bFade)
    {
        PlayWithoutCheckDup(ac, bLoop, bFade);
    }

    public static void Play(AudioClip ac, bool bLoop, bool bFade)
    {
        PlayQueue(ac, bLoop, bFade);
    }

    public static void PlayQueue(AudioClip ac, bool bLoop, bool bFade)
    {
        // The child's name is the clip name, so this finds an existing source of the same clip and
        // skips the new one rather than waiting for it.
        if (instance != null && instance.transform.Find(ac.name))
        {
            return;
        }

        PlayWithoutCheckDup(ac, bLoop, bFade);
    }

    public static void PlayInterrupt(AudioClip ac, bool bLoop, bool bFade)
    {
        if (instance != null && instance.transform.Find(ac.name))
        {
            // An unfaded Stop destroys every same-name child, but Unity destroys objects at the
            // end of the frame, so old and new may coexist until then.
            Stop(ac.name, false);
        }

        PlayWithoutCheckDup(ac, bLoop, bFade);
    }

    public static void PlayWithoutCheckDup(AudioClip ac, bool bLoop, bool bFade)
    {
        if (denySound || instance == null)
        {
            return;
        }

        // Each playing clip lives in its own child object named after the clip; Stop, PlayQueue
        // and PlayInterrupt find sources by that name.
        GameObject go = new GameObject(ac.name);
        go.transform.parent = instance.transform;

        AudioSource source = go.AddComponent<AudioSource>();
        SoundPlayCtr ctr = go.AddComponent<SoundPlayCtr>();
        source.clip = ac;
        source.volume = SOUND_MAX;
        source.minDistance = 1000;
        source.maxDistance = 1000;
        source.time = 0.0f;
        // AudioSource looping stays off even when bLoop is true; SoundPlayCtr handles repeats and
        // destroys one-shot objects once they finish.
        source.loop = false;
        ctr.Play(bLoop, bFade);
    }

    public static void Stop(string soundFile, bool bFade)
    {
        Stop(soundFile, bFade, 1.0f);
    }

    public static void Stop(string soundFile, bool bFade, float mulSpeed)
    {
        if (string.IsNullOrEmpty(soundFile))
        {
            return;
        }

        // 通过","分隔的字符串，则停止每小段音乐
        if (soundFile.Contains(","))
        {
            string[] soundFileArray = Logic.GameUtil.Explode(soundFile, ",");
            foreach (string file in soundFileArray)
            {
                Stop(file, bFade);
            }
        }
        else
        {
            // Removing the name first also cancels a download still in flight for it.
            list.Remove(soundFile);
            if (instance == null) return;
            foreach (Transform t in instance.transform)
            {
                if (t.name != soundFile) continue;

                if (!bFade)
                {
                    GameObject.Destroy(t.gameObject);
                }
                else
                {
                    // FadeOut destroys the object once the volume reaches zero.
                    Coroutine.DispatchService(instance.FadeOut(t.GetComponent<AudioSource>(), mulSpeed),
                        instance.gameObject);
                }
            }
        }
    }

    public static void Stop()
    {
        Stop(true);
    }

    public static void Stop(bool bFade)
    {
        // Clearing list cancels every pending download, not only those of sounds already playing.
        list.Clear();

        if (instance == null) return;
        foreach (Transform t in instance.transform)
        {
            if (!bFade)
            {
                GameObject.Destroy(t.gameObject);
            }
            else
            {
                instance.StartCoroutine(
                    instance.FadeOut(t.GetComponent<AudioSource>(), 1.0f)
                );
            }
        }
    }

    public static void Stop(float mulSpeed)
    {
        list.Clear();

        if (instance == null) return;
        foreach (Transform t in instance.transform)
        {
            instance.StartCoroutine(
                instance.FadeOut(t.GetComponent<AudioSource>(), mulSpeed)
            );
        }
    }

    public static void StopByType(string type, bool bFade)
    {
        StopByType(type, bFade, 1.0f);
    }

    public static void StopByType(string type, bool bFade, float mulSpeed)
    {
        type = type.ToLower();

        // The type is looked up in the name column and every resource listed there is stopped; an
        // unknown type stops nothing.
        var rows = GameConfig_audio.instance.FindAllByKey("name", type);
        if (rows == null)
        {
            return;
        }

        foreach (var row in rows)
        {
            Stop(row.Query<string>("resource"), bFade, mulSpeed);
        }
    }

    public static void EnableAudioLister(bool bEnable)
    {
        if (instance == null) return;
        foreach (Transform t in instance.transform)
        {
            AudioListener listener = t.GetComponent<AudioListener>();
            if (listener)
            {
                listener.enabled = bEnable;
            }
        }
    }

    IEnumerator FadeOut(AudioSource source, float mulSpeed)
    {
        // Volume ramps down from 1.0, not from the source's current volume, at 1.4 per second
        // times mulSpeed: with mulSpeed 1 the ramp lasts about 0.71 seconds, with 2 about 0.36.
        float speed = 1.4f * mulSpeed;
        float vol = 1.0f;
        while (vol > 0.0f)
        {
            vol -= Time.deltaTime * speed;
            if (vol < 0.0f)
            {
                vol = 0.0f;
            }
            // The source may be destroyed meanwhile by another Stop; the coroutine then ends
            // without touching it.
            if (source == null)
            {
                yield break;
            }
            source.volume = vol;
            yield return null;
        }

        if (source != null)
        {
            // Destroying the whole object removes it from the instance's children, which is how
            // OrderPlay and PlayQueue see the sound as finished.
            GameObject.Destroy(source.gameObject);
        }
    }

    public static void AdjustVolume(float volume)
    {
        if (instance == null) return;
        foreach (Transform t in instance.transform)
        {
            var source = t.GetComponent<AudioSource>();
            if (source != null)
            {
                // Sets every current source to the same absolute volume; sources created later
                // still start at SOUND_MAX.
                source.volume = volume;
            }
        }
    }

    public static void FadeVolume(float targVol, bool upOrDown)
    {
        if (instance == null) return;

        Coroutine.DispatchService(instance._FadeVolume(targVol, upOrDown),
            instance.gameObject);
    }

    private IEnumerator _FadeVolume(float targVol, bool upOrDown)
    {
        if (upOrDown)
        {
            // Raising steps a floor up from 0 by 0.1, pausing WaitForMSeconds(200) per step, until
            // it reaches targVol, lifting only sources below the floor so none is lowered; targVol
            // 0.5 takes about five steps.
            float initVol = 0.0f;
            while (initVol < targVol)
            {
                foreach (Transform t in instance.transform)
                {
                    AudioSource audio = t.GetComponent<AudioSource>();
                    if (audio != null)
                    {
                        if (audio.volume > initVol)
                        {
                            continue;
                        }

                        audio.volume = initVol;
                    }
                }
                initVol += 0.1f;
                yield return new WaitForMSeconds(200);
            }
        }
        else
        {
            // Lowering steps a ceiling down from SOUND_MAX by 0.1, pausing WaitForMSeconds(100)
            // per step, while above targVol, pulling down only sources at or above it; for targVol
            // 0.3 the ceiling goes 0.7, 0.6, 0.5, 0.4 and ends near 0.3.
            float initVol = SoundPlay.SOUND_MAX;
            while (initVol > targVol)
            {
                foreach (Transform t in instance.transform)
                {
                    AudioSource audio = t.GetComponent<AudioSource>();
                    if (audio != null)
                    {
                        if (audio.volume < initVol)
                        {
                            continue;
                        }

                        audio.volume = initVol;
                    }
                }
                initVol -= 0.1f;
                yield return new WaitForMSeconds(100);
            }
        }
    }
}

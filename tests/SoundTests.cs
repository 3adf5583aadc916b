/*
 * Exercises SoundPlay, which plays each clip on a child object under SoundPlay.instance, running
 * frames of 0.15 s. The constructor sets up the host on the repository's Assets, resets the
 * engine, creates the Scheduler and SoundPlay objects and turns sound on, so each test starts with
 * no children. Children lists those child transforms, and the tests judge playback by their count,
 * names, volumes and AudioSource state. Tests that leave a clip playing stop it and run one more
 * frame at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;
using Mode = SoundPlay.SoundPlayMode;

public class SoundTests
{
    /// <summary>
    /// The fade steps and pause lengths below are counted in multiples of this frame length.
    /// </summary>
    const float dt = 0.15f;

    public SoundTests()
    {
        Host.Setup(Path.Combine(TestEngine.Root, "Assets"),
            Path.Combine(Path.GetTempPath(), "sound-tests"), null);
        TestEngine.Reset();
        StartObjects();
        SoundPlay.Enable = true;
    }

    /// <summary>
    /// The start objects that play sound.
    /// </summary>
    static void StartObjects()
    {
        new GameObject("Scheduler").AddComponent<Scheduler>();
        new GameObject("SoundPlay").AddComponent<SoundPlay>();
    }

    static List<Transform> Children()
    {
        List<Transform> children = new List<Transform>();
        foreach (Transform t in SoundPlay.instance.transform)
            children.Add(t);
        return children;
    }


    [Fact]
    public void PlayModesOnAClipAlreadyPlaying()
    {
        SoundPlay.Play("bgm", false, false);
        TestEngine.Frames(1, dt);
        Transform first = Assert.Single(Children());
        // Without fade-in a clip starts at the volume cap SOUND_MAX.
        Assert.Equal(SoundPlay.SOUND_MAX, first.GetComponent<AudioSource>().volume);

        // On a clip already playing, QUEUE adds nothing, IMMEDIATELY starts a second copy, and
        // INTERRUPT replaces the playing copies with one new copy.
        SoundPlay.Play("bgm", false, false, Mode.QUEUE);
        TestEngine.Frames(1, dt);
        Assert.Same(first, Assert.Single(Children()));
        SoundPlay.Play("bgm", false, false, Mode.IMMEDIATELY);
        TestEngine.Frames(1, dt);
        Assert.Equal(2, Children().Count);
        SoundPlay.Play("bgm", false, false, Mode.INTERRUPT);
        TestEngine.Frames(1, dt);
        Assert.NotSame(first, Assert.Single(Children()));
        SoundPlay.Stop(false);
        TestEngine.Frames(1, dt);
    }

    [Fact]
    public void OrderPlayWaitsForThePreviousClip()
    {
        // OrderPlay takes a comma-separated list; the two clips never share a frame, hit starts
        // only after click ends, and both are gone by frame 14.
        SoundPlay.OrderPlay("click,hit");
        List<string> seen = new List<string>();
        for (int i = 0; i < 14; i++)
        {
            TestEngine.Frames(1, dt);
            seen.Add(string.Join(",", Children().ConvertAll(t => t.name)));
        }
        Assert.Equal("click", seen[0]);
        Assert.DoesNotContain("click,hit", seen);
        Assert.True(seen.IndexOf("hit") > seen.LastIndexOf("click"));
        Assert.Equal("", seen[13]);
    }

    [Fact]
    public void StopOrASceneChangeDropsAPendingLoad()
    {
        SoundPlay.Play("bgm", false, false);
        // A stop issued before the load completes means the clip never appears.
        SoundPlay.Stop("bgm", false);
        TestEngine.Frames(2, dt);
        Assert.Empty(Children());

        string scene = SceneM.LoadingScene;
        SoundPlay.Play("bgm", false, false);
        // A scene change during the load drops it as well; the saved name is put back afterwards
        // because LoadingScene is static.
        SceneM.LoadingScene = "other";
        TestEngine.Frames(2, dt);
        SceneM.LoadingScene = scene;
        Assert.Empty(Children());
    }

    [Fact]
    public void MuteDestroysTheChildrenAndIsKeptAcrossStarts()
    {
        SoundPlay.Play("bgm", false, false);
        TestEngine.Frames(1, dt);
        SoundPlay.Enable = false;
        TestEngine.Frames(1, dt);
        Assert.Empty(Children());

        // A new start: the static flag is back to its default and PlayerPrefs alone tells.
        typeof(SoundPlay).GetField("denySound", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        TestEngine.Reset();
        StartObjects();
        // After the restart Enable reads false from the stored preference, and Play then creates
        // no child.
        Assert.False(SoundPlay.Enable);
        SoundPlay.Play("click", false, false);
        TestEngine.Frames(2, dt);
        Assert.Empty(Children());
        SoundPlay.Enable = true;
    }

    [Fact]
    public void FadesInToTheCapAndEndsAOneShot()
    {
        SoundPlay.Play("click", false, true);
        List<float> volumes = new List<float>();
        for (int i = 0; i < 4; i++)
        {
            TestEngine.Frames(1, dt);
            volumes.Add((float)Math.Round(Children()[0].GetComponent<AudioSource>().volume, 2));
        }
        // Fade-in adds 0.21 per 0.15 s frame, which is 1.4 per second: 0.21, 0.42, 0.63, and then
        // 0.84 is held at 0.7.
        Assert.Equal(new[] { 0.21f, 0.42f, 0.63f, 0.7f }, volumes);
        TestEngine.Frames(1, dt);
        // By the fifth frame the one-shot has ended and its child is removed.
        Assert.Empty(Children());
    }

    [Fact]
    public void ALoopPausesFiveSecondsOrOneFrameInCombat()
    {
        SoundPlay.Play("click", true, true);
        TestEngine.Frames(1, dt);
        AudioSource source = Children()[0].GetComponent<AudioSource>();
        // These 37 more frames, 5.55 s, fall within the pause between loops, and one further frame
        // restarts the clip.
        TestEngine.Frames(37, dt);
        Assert.False(source.isPlaying);
        TestEngine.Frames(1, dt);
        Assert.True(source.isPlaying);

        Logic.ME.isInGame = true;
        // In game with status/COMBAT set, the pause between loops is a single frame.
        Logic.ME.user.dbase.Set("status/COMBAT", Logic.LPC.LPCValueFactory.Create(1));
        TestEngine.Frames(4, dt);
        Assert.False(source.isPlaying);
        TestEngine.Frames(1, dt);
        Logic.ME.isInGame = false;
        Assert.True(source.isPlaying);
        SoundPlay.Stop(false);
        TestEngine.Frames(1, dt);
    }

    [Fact]
    public void GetSoundFilePicksARowOfType0Or2()
    {
        // An unknown name gives null and hit gives an empty string, while Click yields click.
        Assert.Null(SoundPlay.GetSoundFile("none"));
        Assert.Equal("", SoundPlay.GetSoundFile("hit"));
        Assert.Equal("click", SoundPlay.GetSoundFile("Click"));
        Assert.Equal("bgm", SoundPlay.GetSoundFile("bgm"));
    }
}

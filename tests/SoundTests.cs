using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;
using Mode = SoundPlay.SoundPlayMode;

public class SoundTests
{
    const float dt = 0.15f;

    public SoundTests()
    {
        Host.Setup(Path.Combine(TestEngine.Root, "Assets"),
            Path.Combine(Path.GetTempPath(), "sound-tests"), null);
        TestEngine.Reset();
        Host.CreateStartObjects();
        SoundPlay.Enable = true;
    }

    static List<Transform> Children()
    {
        List<Transform> children = new List<Transform>();
        foreach (Transform t in SoundPlay.instance.transform)
            children.Add(t);
        return children;
    }

    static void Frames(int n)
    {
        for (int i = 0; i < n; i++)
            Engine.Frame(dt);
    }

    [Fact]
    public void PlayModesOnAClipAlreadyPlaying()
    {
        SoundPlay.Play("bgm", false, false);
        Frames(1);
        Transform first = Assert.Single(Children());
        Assert.Equal(SoundPlay.SOUND_MAX, first.GetComponent<AudioSource>().volume);

        SoundPlay.Play("bgm", false, false, Mode.QUEUE);
        Frames(1);
        Assert.Same(first, Assert.Single(Children()));
        SoundPlay.Play("bgm", false, false, Mode.IMMEDIATELY);
        Frames(1);
        Assert.Equal(2, Children().Count);
        SoundPlay.Play("bgm", false, false, Mode.INTERRUPT);
        Frames(1);
        Assert.NotSame(first, Assert.Single(Children()));
        SoundPlay.Stop(false);
        Frames(1);
    }

    [Fact]
    public void OrderPlayWaitsForThePreviousClip()
    {
        SoundPlay.OrderPlay("click,hit");
        List<string> seen = new List<string>();
        for (int i = 0; i < 14; i++)
        {
            Frames(1);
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
        SoundPlay.Stop("bgm", false);
        Frames(2);
        Assert.Empty(Children());

        string scene = SceneM.LoadingScene;
        SoundPlay.Play("bgm", false, false);
        SceneM.LoadingScene = "other";
        Frames(2);
        SceneM.LoadingScene = scene;
        Assert.Empty(Children());
    }

    [Fact]
    public void MuteDestroysTheChildrenAndIsKeptAcrossStarts()
    {
        SoundPlay.Play("bgm", false, false);
        Frames(1);
        SoundPlay.Enable = false;
        Frames(1);
        Assert.Empty(Children());

        // A new start: the static flag is back to its default and PlayerPrefs alone tells.
        typeof(SoundPlay).GetField("denySound", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        TestEngine.Reset();
        Host.CreateStartObjects();
        Assert.False(SoundPlay.Enable);
        SoundPlay.Play("click", false, false);
        Frames(2);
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
            Frames(1);
            volumes.Add((float)Math.Round(Children()[0].GetComponent<AudioSource>().volume, 2));
        }
        Assert.Equal(new[] { 0.21f, 0.42f, 0.63f, 0.7f }, volumes);
        Frames(1);
        Assert.Empty(Children());
    }

    [Fact]
    public void ALoopPausesFiveSecondsOrOneFrameInCombat()
    {
        SoundPlay.Play("click", true, true);
        Frames(1);
        AudioSource source = Children()[0].GetComponent<AudioSource>();
        Frames(37);
        Assert.False(source.isPlaying);
        Frames(1);
        Assert.True(source.isPlaying);

        Logic.ME.isInGame = true;
        Logic.ME.user.dbase.Set("status/COMBAT", Logic.LPC.LPCValueFactory.Create(1));
        Frames(4);
        Assert.False(source.isPlaying);
        Frames(1);
        Logic.ME.isInGame = false;
        Assert.True(source.isPlaying);
        SoundPlay.Stop(false);
        Frames(1);
    }

    [Fact]
    public void GetSoundFilePicksARowOfType0Or2()
    {
        Assert.Null(SoundPlay.GetSoundFile("none"));
        Assert.Equal("", SoundPlay.GetSoundFile("hit"));
        Assert.Equal("click", SoundPlay.GetSoundFile("Click"));
        Assert.Equal("bgm", SoundPlay.GetSoundFile("bgm"));
    }
}

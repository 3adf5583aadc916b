/*
 * Drives Scheduler, the Coroutine service list and Logic.Timer through Engine.Frame, where each
 * call runs one frame of the given length in seconds. Both lists are static, so the constructor
 * resets the engine and clears them before adding a fresh Scheduler. Routine records each point
 * where it resumes in seen, so the assertions read as a frame-by-frame timeline.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class SchedulerTests
{
    readonly List<string> seen = new List<string>();
    readonly Scheduler scheduler;

    public SchedulerTests()
    {
        TestEngine.Reset();
        scheduler = new GameObject("Scheduler").AddComponent<Scheduler>();
    }

    IEnumerator Routine()
    {
        seen.Add("dispatched");
        yield return null;
        seen.Add("next frame");
        yield return new WaitForMSeconds(100);
        seen.Add("after 100 ms");
    }

    [Fact]
    public void RunsTimersAndCoroutinesEachFrameAndSurvivesErrors()
    {
        Coroutine.DispatchService(Routine());
        Logic.Timer.Add(50, () => seen.Add("timer"));
        // The 30 ms timer is due before the 50 ms one, so it throws on the first 40 ms frame.
        Logic.Timer.Add(30, () => { throw new InvalidOperationException("broken timer"); });

        Engine.Frame(0.04f);
        // The failing timer stops this frame's update before the coroutines run.
        Assert.Equal(new[] { "dispatched" }, seen);
        Engine.Frame(0.04f);
        // The second frame ends at 80 ms: the 50 ms timer fires and the routine resumes after its
        // yield null, so the throwing timer no longer holds the frame up.
        Assert.Equal(new[] { "dispatched", "timer", "next frame" }, seen);
        Engine.Frame(0.04f);
        Engine.Frame(0.04f);
        // The wait began on the second frame; frames three and four give 80 ms of it, so the
        // routine is still pending, and the fifth frame brings it to 120 ms.
        Assert.Equal(3, seen.Count);
        Engine.Frame(0.04f);
        Assert.Equal("after 100 ms", seen[3]);
    }

    [Fact]
    public void AcceleratesWhileAcIsSetAndRestoresOnce()
    {
        // With ac set, the next frame is expected to raise Time.timeScale to 20.
        scheduler.ac = true;
        Engine.Frame(0.01f);
        Assert.Equal(20, Time.timeScale);
        Coroutine.DispatchService(Routine());
        Engine.Frame(0.01f);
        // At 20 times speed, 100 ms of game time pass within 6 ms.
        Engine.Frame(0.006f);
        Assert.Contains("after 100 ms", seen);

        scheduler.ac = false;
        Engine.Frame(0.01f);
        // Clearing ac puts the scale back to 1 a single time, and the frame below shows the
        // scheduler does not keep forcing 1.
        Assert.Equal(1, Time.timeScale);
        // A scale set elsewhere is left alone.
        Time.timeScale = 2;
        Engine.Frame(0.01f);
        Assert.Equal(2, Time.timeScale);
    }

    [Fact]
    public void PrintOutputsTheLogOnceAndClearsIt()
    {
        Scheduler.Add("step {0} of {1}", 1, 2);
        StringWriter first = new StringWriter(), second = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(first);
        Scheduler.Print();
        Console.SetOut(second);
        Scheduler.Print();
        Console.SetOut(console);

        Assert.Contains("step 1 of 2", first.ToString());
        Assert.DoesNotContain("step 1 of 2", second.ToString());
    }

    [Fact]
    public void ACoroutineStopsWithItsOwner()
    {
        GameObject owner = new GameObject("owner");
        bool ended = false;
        Coroutine.DispatchService(Routine(), owner, () => ended = true);
        UnityEngine.Object.Destroy(owner);
        // The owner lives until the end of this frame.
        Engine.Frame(0.01f);
        Engine.Frame(0.2f);

        // The routine ran only its first two steps: destroying the owner ended it before the 100
        // ms wait finished, and the end callback still ran.
        Assert.Equal(new[] { "dispatched", "next frame" }, seen);
        Assert.True(ended);
    }
}

using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

/// <summary>
/// This utility class can be used to shake anything
/// </summary>
public class ShakeCtr : MonoBehaviour
{
    //I dont want the utility to know the state of the process
    //It is the outside user who wants to know the state of the processing 
    private bool isPlaying = false;

    public float freq = 30;
    public float swing = 0.2f;
    public float totalTime = 1.0f;
    public float power = 5;

    /// <summary>
    /// Start the shaking process, non blocking the play
    /// </summary>
    public void StartPlay()
    {
        this.StartPlay(this.totalTime, this.freq, this.swing, this.power);
    }

    /// <summary>
    /// Start the shaking process, non blocking the play
    /// </summary>
    /// <param name="totalTime">total time</param>
    /// <param name="freq">how many shakes per second, eg 30</param>
    /// <param name="swing">the amplitude of the shake. eg, 0.2</param>
    /// <param name="power">The higher the power, the harder the shake. ie, 10</param>
    public void StartPlay(float totalTime, float freq, float swing, float power)
    {
        this.StartPlay(totalTime, freq, swing, power, string.Empty);
    }

    /// <summary>
    /// Start the shaking process, non blocking the play
    /// </summary>
    /// <param name="totalTime">total time</param>
    /// <param name="freq">how many shakes per second, eg 30</param>
    /// <param name="swing">the amplitude of the shake. eg, 0.2</param>
    /// <param name="power">The higher the power, the harder the shake. ie, 10</param>
    /// <param name="dir">which dir to shake. x, y, z</param>
    public void StartPlay(float totalTime, float freq, float swing, float power, string dir)
    {
        // A second start while a shake is running is ignored, not queued or restarted.
        if (this.isPlaying)
        {
            return;
        }
        this.isPlaying = true;

        // The completion callback clears the flag as well, so the flag is reset even if the
        // coroutine does not reach its final lines.
        Coroutine.DispatchService(_Play(totalTime, freq, swing, power, dir),
            gameObject,
            () =>
            {
                this.isPlaying = false;
            });
    }

    /// <summary>
    /// If this is currently playing ?
    /// </summary>
    public bool IsPlaying
    {
        get
        {
            return this.isPlaying;
        }
    }

    /// <summary>The shaking process</summary>
    /// <param name="totalTime">total time</param>
    /// <param name="freq">how many shakes per second, eg 30</param>
    /// <param name="swing">the amplitude of the shake. eg, 0.2</param>
    /// <param name="power">The higher the power, the harder the shake. ie, 10</param>
    /// <param name="dir">which dir to shake. x, y, z</param>
    private IEnumerator _Play(float totalTime, float freq, float swing, float power, string dir)
    {
        // The start position is captured once, so offsets never build up, and the object moves
        // back here at the end.
        var orginalPos = this.transform.position;

        var now = Time.time;
        while (Time.time - now < totalTime)
        {
            var elapse = Time.time - now;

            // Over the whole run the phase covers freq * 1.25 full cycles; freq 30 gives 37.5
            // cycles whatever the duration.
            var x = (elapse / totalTime) * freq * 2.5f * Mathf.PI;
            // The envelope runs from sin(pi/2) = 1 down to sin(pi) = 0, so the shake dies away to
            // nothing at totalTime.
            var s = Mathf.Sin(Mathf.PI / 2 + (elapse / totalTime) * 0.5f * Mathf.PI);
            // Raising the envelope to a higher power makes it drop off faster. At the halfway
            // point s is about 0.707: power 5 gives about 0.18, power 1 gives 0.707.
            var offset = Mathf.Pow(s, power) * swing * Mathf.Sin(Mathf.PI / 2 + x);

            if (string.IsNullOrEmpty(dir))
            {
                // With no direction, all three axes get the same offset, so the object moves along
                // the diagonal.
                this.transform.position = orginalPos + new Vector3(offset, offset, offset);
            }
            else
            {
                var v = new Vector3(0, 0, 0);
                // Letters can be combined in either case, such as "xZ". Any other characters add
                // nothing.
                if (dir.Contains("x") || dir.Contains("X"))
                {
                    v = v + new Vector3(offset, 0, 0);
                }

                if (dir.Contains("y") || dir.Contains("Y"))
                {
                    v = v + new Vector3(0, offset, 0);
                }

                if (dir.Contains("z") || dir.Contains("Z"))
                {
                    v = v + new Vector3(0, 0, offset);
                }

                this.transform.position = orginalPos + v;
            }

            yield return null;
        }

        // The exact start position is restored, since the last frame's offset is not zero.
        this.transform.position = orginalPos;
        this.isPlaying = false;
    }
}

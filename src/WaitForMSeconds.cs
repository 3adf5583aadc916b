using UnityEngine;

/// <summary>
/// A wait of some milliseconds of game time, for the routines of Coroutine.DispatchService.
/// </summary>
public class WaitForMSeconds
{
    float until;

    public WaitForMSeconds(float ms)
    {
        until = Time.time * 1000 + ms;
    }

    public bool IsDone
    {
        get { return Time.time * 1000 >= until; }
    }
}

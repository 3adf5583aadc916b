/*
 * Holds callbacks with their due time in milliseconds of game time, and Update runs each one once
 * it falls due.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Logic
{
    /// <summary>
    /// Calls that fall due after some milliseconds of game time, run by Scheduler.Update.
    /// </summary>
    public static class Timer
    {
        public delegate void TimerCallBack();

        static List<KeyValuePair<float, TimerCallBack>> timers = new List<KeyValuePair<float, TimerCallBack>>();

        public static void Add(float ms, TimerCallBack cb)
        {
            // The due time is absolute: at Time.time 2 s, ms 500 gives 2500.
            timers.Add(new KeyValuePair<float, TimerCallBack>(Time.time * 1000 + ms, cb));
        }

        public static void Update()
        {
            // Walks a copy, so timers added by a callback wait for the next Update.
            foreach (var timer in timers.ToArray())
            {
                if (Time.time * 1000 >= timer.Key)
                {
                    // Removed before the call, so a throwing callback is not run again.
                    timers.Remove(timer);
                    timer.Value();
                }
            }
        }
    }
}

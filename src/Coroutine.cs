using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The project's own coroutines, run each frame by Scheduler.Update. A routine yields null to go
/// on next frame or a WaitForMSeconds; it stops when it ends, throws, or its owner is destroyed,
/// and onEnd is called in each case.
/// </summary>
public static class Coroutine
{
    public delegate void CallBack();

    class Service
    {
        public IEnumerator routine;
        public GameObject owner;
        public bool owned;
        public CallBack onEnd;
    }

    static List<Service> services = new List<Service>();

    /// <summary>
    /// Runs the routine up to its first yield now, and on from there in Update.
    /// </summary>
    public static void DispatchService(IEnumerator c, GameObject owner = null, CallBack onEnd = null, string name = "")
    {
        Service s = new Service { routine = c, owner = owner, owned = owner != null, onEnd = onEnd };
        services.Add(s);
        Run(s);
    }

    public static void Update()
    {
        foreach (Service s in services.ToArray())
        {
            WaitForMSeconds wait = s.routine.Current as WaitForMSeconds;
            if (wait == null || wait.IsDone)
            {
                Run(s);
            }
        }
    }

    static void Run(Service s)
    {
        bool more;
        try
        {
            more = !(s.owned && s.owner == null) && s.routine.MoveNext();
        }
        catch (Exception ex)
        {
            Debug.LogError(ex);
            more = false;
        }
        if (!more)
        {
            services.Remove(s);
            if (s.onEnd != null)
            {
                s.onEnd();
            }
        }
    }
}

using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads resources from Resources/ in the background: one load a frame, the highest priority
/// first, each answered through its callback (null when there is no such resource).
/// </summary>
public static class ResourceCtr
{
    public enum PRIORITY { LOW, NORMAL, HIGHT }

    public delegate void CallBack(Object ob);

    /// <summary>
    /// Told of a load's progress, from 0 to 1.
    /// </summary>
    public delegate void DownLoadHook(string path, float progress);

    class Request
    {
        public string path;
        public CallBack cb;
        public PRIORITY priority;
    }

    static List<Request> requests = new List<Request>();

    public static void DownLoad(string path, CallBack cb, PRIORITY priority, int timeout)
    {
        DownLoad(path, cb, null, priority);
    }

    public static void DownLoad(string path, CallBack cb, DownLoadHook hook, PRIORITY priority)
    {
        requests.Add(new Request { path = path, cb = cb, priority = priority });
        if (requests.Count == 1)
        {
            Coroutine.DispatchService(Load());
        }
    }

    /// <summary>
    /// Loads a prefab and puts a copy of it under parent.
    /// </summary>
    public static void DownLoad(string path, GameObject parent, PRIORITY priority)
    {
        DownLoad(path, delegate(Object ob)
        {
            if (ob is GameObject && parent != null)
            {
                GameObjectLoader.InstantiateLayer((GameObject)ob, parent.transform);
            }
        }, null, priority);
    }

    /// <summary>
    /// Loads a texture into target.
    /// </summary>
    public static void DownLoad(string path, UITexture target, PRIORITY priority)
    {
        DownLoad(path, delegate(Object ob)
        {
            if (target != null)
            {
                target.mainTexture = ob as Texture;
            }
        }, null, priority);
    }

    static IEnumerator Load()
    {
        while (requests.Count > 0)
        {
            yield return null;
            Request next = requests[0];
            foreach (Request r in requests)
            {
                if (r.priority > next.priority)
                {
                    next = r;
                }
            }
            requests.Remove(next);
            next.cb(Resources.Load(next.path));
        }
    }
}

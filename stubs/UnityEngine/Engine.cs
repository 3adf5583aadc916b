// The stand-in's own frame loop, in place of the Unity player: Frame advances one frame by a given
// time and runs, in Unity's order, Start, Update, coroutines, invokes, OnGUI and the deferred
// destroys. Reset empties the scene and starts the clock again.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Invoke
        {
            public MonoBehaviour owner;
            public string method;
            public float next;
            public float rate;
        }

        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<Invoke> invokes = new List<Invoke>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static int frame;

        /// <summary>
        /// Set by Application.Quit; the host stops running frames.
        /// </summary>
        public static bool quitRequested;

        public static void Frame(float deltaTime)
        {
            frame++;
            Time.Advance(deltaTime);
            foreach (MonoBehaviour mb in Behaviours())
            {
                if (!mb.started && mb.awoken && !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy)
                {
                    mb.started = true;
                    IEnumerator routine = Call(mb, "Start") as IEnumerator;
                    if (routine != null)
                        StartCoroutine(mb, routine);
                }
            }
            foreach (MonoBehaviour mb in Behaviours())
            {
                if (mb.started && Runs(mb))
                    Call(mb, "Update");
            }
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.frame != frame)
                    Step(c);
            }
            foreach (Invoke i in invokes.ToArray())
            {
                if (invokes.Contains(i) && Time.time >= i.next && Runs(i.owner))
                {
                    i.next += i.rate;
                    Call(i.owner, i.method);
                }
            }
            // OnGUI runs once a frame here; Unity calls it at least twice a frame, once for each
            // GUI event such as layout and repaint.
            foreach (MonoBehaviour mb in Behaviours())
            {
                if (mb.started && Runs(mb))
                    Call(mb, "OnGUI");
            }
            while (destroyQueue.Count > 0)
            {
                Object o = destroyQueue[0];
                destroyQueue.RemoveAt(0);
                Object.DestroyImmediate(o);
            }
        }

        public static void Reset()
        {
            foreach (GameObject go in roots.ToArray())
                go.DestroyNow();
            roots.Clear();
            destroyQueue.Clear();
            invokes.Clear();
            coroutines.Clear();
            quitRequested = false;
            Time.Reset();
        }

        static bool Runs(MonoBehaviour mb)
        {
            return mb && mb.enabled && mb.gameObject.activeInHierarchy;
        }

        internal static IEnumerable<GameObject> AllObjects()
        {
            List<GameObject> all = new List<GameObject>();
            foreach (GameObject root in roots.ToArray())
                Collect(root, all);
            return all;
        }

        static void Collect(GameObject go, List<GameObject> all)
        {
            all.Add(go);
            foreach (Transform child in go.transform.children)
                Collect(child.gameObject, all);
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> all = new List<MonoBehaviour>();
            foreach (GameObject go in AllObjects())
            {
                foreach (Component c in go.components)
                {
                    if (c is MonoBehaviour)
                        all.Add((MonoBehaviour)c);
                }
            }
            return all;
        }

        internal static void Awake(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null || mb.awoken)
                return;
            mb.awoken = true;
            Call(mb, "Awake");
        }

        /// <summary>
        /// Awakes every component under go that is now active in the scene.
        /// </summary>
        internal static void AwakeTree(GameObject go)
        {
            if (!go.activeInHierarchy)
                return;
            foreach (Component c in go.components.ToArray())
                Awake(c);
            foreach (Transform child in go.transform.children.ToArray())
                AwakeTree(child.gameObject);
        }

        internal static void SetInScene(GameObject go, bool inScene)
        {
            go.inScene = inScene;
            foreach (Transform child in go.transform.children)
                SetInScene(child.gameObject, inScene);
            if (inScene)
                AwakeTree(go);
        }

        /// <summary>
        /// Calls a message method by name, as Unity does, logging what it throws.
        /// </summary>
        internal static object Call(MonoBehaviour mb, string name)
        {
            Type type = mb.GetType();
            string key = type.FullName + "." + name;
            MethodInfo m;
            if (!methods.TryGetValue(key, out m))
            {
                for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                methods[key] = m;
            }
            if (m == null)
                return null;
            try
            {
                return m.Invoke(mb, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
                return null;
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine(owner, routine);
            coroutines.Add(c);
            c.frame = frame;
            Resume(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            if (!c.owner || !c.owner.gameObject.activeInHierarchy)
            {
                Finish(c);
                return;
            }
            object wait = c.waitFor;
            if (wait is WaitForSeconds && Time.time < ((WaitForSeconds)wait).until)
                return;
            if (wait is WWW && !((WWW)wait).isDone)
                return;
            if (wait is Coroutine && !((Coroutine)wait).done)
                return;
            c.frame = frame;
            Resume(c);
        }

        /// <summary>
        /// Runs the routine to its next yield: a nested routine is entered, WaitForSeconds starts
        /// counting, and anything else waits one frame.
        /// </summary>
        static void Resume(Coroutine c)
        {
            while (c.stack.Count > 0)
            {
                IEnumerator top = c.stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                    Finish(c);
                    return;
                }
                if (!more)
                {
                    c.stack.Pop();
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator)
                {
                    c.stack.Push((IEnumerator)y);
                    continue;
                }
                if (y is WaitForSeconds)
                    ((WaitForSeconds)y).until = Time.time + ((WaitForSeconds)y).seconds;
                c.waitFor = y;
                return;
            }
            Finish(c);
        }

        static void Finish(Coroutine c)
        {
            c.done = true;
            coroutines.Remove(c);
        }
    }
}

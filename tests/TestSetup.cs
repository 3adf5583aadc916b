using System.Collections;
using System.Reflection;
using Xunit;

// The engine stand-in and the client keep static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class TestEngine
{
    /// <summary>
    /// The repository's root, which holds Assets/ and tests/.
    /// </summary>
    public static readonly string Root = FindRoot();

    static string FindRoot()
    {
        string root = System.AppContext.BaseDirectory;
        while (!System.IO.Directory.Exists(System.IO.Path.Combine(root, "Assets")))
            root = System.IO.Path.GetDirectoryName(root);
        return root;
    }

    /// <summary>
    /// Empties the scene and restarts the clock, and drops the client's own coroutines and timers
    /// that earlier tests left waiting (such as a pending AutoQuit).
    /// </summary>
    public static void Reset()
    {
        UnityEngine.Engine.Reset();
        Clear(typeof(Coroutine), "services");
        Clear(typeof(Logic.Timer), "timers");
    }

    public static void Frames(int count, float dt)
    {
        for (int i = 0; i < count; i++)
            UnityEngine.Engine.Frame(dt);
    }

    /// <summary>
    /// Runs frames of 0.1 s, with a short real pause for the network, until done or the count.
    /// </summary>
    public static void RunUntil(System.Func<bool> done, int frames)
    {
        for (int i = 0; i < frames && !done(); i++)
        {
            UnityEngine.Engine.Frame(0.1f);
            System.Threading.Thread.Sleep(5);
        }
    }

    static void Clear(System.Type type, string field)
    {
        ((IList)type.GetField(field, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
    }
}

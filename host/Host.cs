// The host: it does the Unity player's part and no more. It points the engine stand-in at the
// data folder and a persistent folder, creates the start objects with their components, and runs
// frames until a frame count is reached, Enter is pressed, or the client quits.
using System;
using System.IO;
using System.Threading;
using UnityEngine;

public static class Host
{
    /// <summary>
    /// dotnet run --project host -- [--assets DIR] [--persistent DIR] [--frames N] [--dt SECONDS]
    /// [--proxy URL]
    /// </summary>
    public static int Main(string[] args)
    {
        string assets = "Assets", persistent = "persistent", proxy = null;
        int frames = int.MaxValue;
        float dt = 0.05f;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--assets": assets = args[i + 1]; break;
                case "--persistent": persistent = args[i + 1]; break;
                case "--frames": frames = int.Parse(args[i + 1]); break;
                case "--dt": dt = float.Parse(args[i + 1], System.Globalization.CultureInfo.InvariantCulture); break;
                case "--proxy": proxy = args[i + 1]; break;
                default: Console.Error.WriteLine("unknown option " + args[i]); return 1;
            }
        }
        Setup(assets, persistent, proxy);
        CreateStartObjects();
        bool enter = false;
        new Thread(() => { enter = Console.In.ReadLine() != null; }) { IsBackground = true }.Start();
        for (int frame = 0; frame < frames && !enter && !Engine.quitRequested; frame++)
        {
            Engine.Frame(dt);
            Thread.Sleep((int)(dt * 1000));
        }
        return 0;
    }

    /// <summary>
    /// Points the engine at the data and persistent folders; a proxy, when given, carries the
    /// client's web requests (fixed host names in the code then reach this machine).
    /// </summary>
    public static void Setup(string assets, string persistent, string proxy)
    {
        Application.dataPath = Path.GetFullPath(assets);
        Application.persistentDataPath = Path.GetFullPath(persistent);
        Directory.CreateDirectory(Application.persistentDataPath);
        if (proxy != null)
            System.Net.Http.HttpClient.DefaultProxy = new System.Net.WebProxy(proxy);
    }

    /// <summary>
    /// The objects the first scene holds, each with its start component, the scheduler first.
    /// </summary>
    public static void CreateStartObjects()
    {
        new GameObject("Scheduler").AddComponent<Scheduler>();
        new GameObject("GameInitCtr").AddComponent<GameInitCtr>();
        new GameObject("ZipBundleCtr").AddComponent<ZipBundleCtr>();
        new GameObject("Pool").AddComponent<Pool>();
        new GameObject("SoundPlay").AddComponent<SoundPlay>();
        new GameObject("PlatformDelegate").AddComponent<PlatformDelegate>();
        new GameObject("ResourcePreload").AddComponent<ResourcePreload>().resources = new string[0];
        new GameObject("Sdk3rd").AddComponent<Sdk3rd>();
    }
}

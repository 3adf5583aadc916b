// Stand-in for UnityEngine.Application: the paths the host sets, a device on the local network,
// and OpenURL/ExternalEval printing what they were asked.
using System;

namespace UnityEngine
{
    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        public static string dataPath = "Assets";
        public static string persistentDataPath = "persistent";

        public static string streamingAssetsPath
        {
            get { return dataPath + "/StreamingAssets"; }
        }

        public static bool isWebPlayer
        {
            get { return false; }
        }

        /// <summary>
        /// Fixed at the local network here; Unity reports the device's current connection.
        /// </summary>
        public static NetworkReachability internetReachability
        {
            get { return NetworkReachability.ReachableViaLocalAreaNetwork; }
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("[application] OpenURL " + url);
        }

        public static void ExternalEval(string script)
        {
            Console.WriteLine("[application] ExternalEval " + script);
        }

        public static void Quit()
        {
            Console.WriteLine("[application] Quit");
            Engine.quitRequested = true;
        }
    }
}

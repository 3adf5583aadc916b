using System.Collections.Generic;
using UnityEngine;

namespace Logic
{
    /// <summary>
    /// Where the client finds its servers and resource packs: the [game] section of
    /// StreamingAssets/GameSetting.ini.
    /// </summary>
    public static class GameSetting
    {
        static Dictionary<string, string> setting;

        static Dictionary<string, string> Setting
        {
            get
            {
                if (setting == null)
                {
                    setting = IniFile.ReadWholeIni(FileUtil2.ReadFile(Application.streamingAssetsPath + "/GameSetting.ini"))["game"];
                }
                return setting;
            }
        }

        /// <summary>
        /// URL of the server list.
        /// </summary>
        public static string ServerlistFilePath
        {
            get { return Setting["serverlist"]; }
        }

        /// <summary>
        /// URL of the list of domains and their IPs.
        /// </summary>
        public static string IpMapDomainFilePath
        {
            get { return Setting["ipmap"]; }
        }

        /// <summary>
        /// Base URL of the resource packs, ending in "/".
        /// </summary>
        public static string AssetbundleBaseURL
        {
            get { return Setting["assetbundle"]; }
        }

        /// <summary>
        /// The server the client recommends: the first of the server list; null while it is empty.
        /// </summary>
        public static Dictionary<string, string> RecommendServer
        {
            get
            {
                foreach (Dictionary<string, string> server in ServerListM.servers.Values)
                {
                    return server;
                }
                return null;
            }
        }

        /// <summary>
        /// Address of the account server (AAA).
        /// </summary>
        public static string GetAAAIp()
        {
            return Setting["aaa_ip"];
        }

        public static int GetAAAPort()
        {
            return int.Parse(Setting["aaa_port"]);
        }
    }
}

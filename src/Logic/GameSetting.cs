using System.Collections.Generic;
using UnityEngine;

namespace Logic
{
    /// <summary>
    /// Where the client finds its servers: the [game] section of StreamingAssets/GameSetting.ini.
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

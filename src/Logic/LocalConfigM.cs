using System.Collections.Generic;
using UnityEngine;

namespace Logic
{
    /// <summary>
    /// The client's local settings: the [config] section of StreamingAssets/LocalConfig.ini.
    /// </summary>
    public static class LocalConfigM
    {
        static Dictionary<string, string> config;

        public static string GetConfigValue(string key)
        {
            if (config == null)
            {
                config = IniFile.ReadWholeIni(FileUtil2.ReadFile(Application.streamingAssetsPath + "/LocalConfig.ini"))["config"];
            }
            return config[key];
        }
    }
}

using System.Collections.Generic;

namespace Logic
{
    /// <summary>
    /// The game servers, one INI section each (keyed by server id) with its fields.
    /// </summary>
    public static class ServerListM
    {
        public static Dictionary<string, Dictionary<string, string>> servers = new Dictionary<string, Dictionary<string, string>>();

        public static void Set(string serverListText)
        {
            servers = IniFile.ReadWholeIni(serverListText);
        }
    }
}

using System.Collections.Generic;

namespace Logic
{
    public static class IniFile
    {
        /// <summary>
        /// Reads "[section]" and "key=value" lines into the keys of each section; blank lines,
        /// comments (";" or "#") and keys before the first section are skipped.
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> ReadWholeIni(string content)
        {
            Dictionary<string, Dictionary<string, string>> ini = new Dictionary<string, Dictionary<string, string>>();
            Dictionary<string, string> section = null;
            foreach (string raw in content.Split('\n'))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = new Dictionary<string, string>();
                    ini[line.Substring(1, line.Length - 2).Trim()] = section;
                    continue;
                }
                int eq = line.IndexOf('=');
                if (section != null && eq > 0 && !line.StartsWith(";") && !line.StartsWith("#"))
                {
                    section[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
            return ini;
        }
    }
}

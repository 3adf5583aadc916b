// Stand-in for UnityEngine.PlayerPrefs: the values live in PlayerPrefs.txt under the persistent path.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string File
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); }
        }

        static Dictionary<string, string> Read()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            if (System.IO.File.Exists(File))
            {
                foreach (string line in System.IO.File.ReadAllLines(File))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0)
                        values[line.Substring(0, eq)] = line.Substring(eq + 1);
                }
            }
            return values;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            string v;
            int i;
            return Read().TryGetValue(key, out v) && int.TryParse(v, out i) ? i : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Dictionary<string, string> values = Read();
            values[key] = value.ToString();
            Directory.CreateDirectory(Application.persistentDataPath);
            List<string> lines = new List<string>();
            foreach (var kv in values)
                lines.Add(kv.Key + "=" + kv.Value);
            System.IO.File.WriteAllLines(File, lines);
        }
    }
}

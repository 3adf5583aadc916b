using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Logic
{
    public static class FileUtil2
    {
        /// <summary>
        /// The whole text of a file.
        /// </summary>
        public static string ReadFile(string path)
        {
            return File.ReadAllText(path);
        }

        /// <summary>
        /// The non-empty lines of a text resource under Resources/.
        /// </summary>
        public static IEnumerable<string> ReadResourceLines(string resPath)
        {
            TextAsset asset = (TextAsset)Resources.Load(resPath);
            return asset.text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}

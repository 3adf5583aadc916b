// Stand-in for UnityEngine.Resources and TextAsset: Load reads the file of that path under
// Assets/Resources/ (any extension): a .json file is a prefab, read into GameObjects; art (.png,
// .wav) is a blank placeholder with the asset's name (a .wav clip takes its length from its
// header); anything else is a TextAsset. Null if there is no such file.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public byte[] bytes;

        public string text
        {
            get { return Encoding.UTF8.GetString(bytes); }
        }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            string full = Path.Combine(Application.dataPath, "Resources", path);
            Object asset;
            if (loaded.TryGetValue(full, out asset))
                return asset;
            string dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir))
                return null;
            string[] files = Directory.GetFiles(dir, Path.GetFileName(full) + ".*");
            if (files.Length == 0)
                return null;
            string file = files[0];
            string name = Path.GetFileName(path);
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".json":
                    asset = Prefab.Read(File.ReadAllText(file), name);
                    break;
                case ".png":
                    asset = new Texture2D(1, 1);
                    break;
                case ".wav":
                    asset = new AudioClip { length = WavLength(File.ReadAllBytes(file)) };
                    break;
                default:
                    asset = new TextAsset { bytes = File.ReadAllBytes(file) };
                    break;
            }
            asset.name = name;
            loaded[full] = asset;
            return asset;
        }

        /// <summary>
        /// Seconds of sound in a plain RIFF/WAVE file: the data chunk's size over the byte rate.
        /// </summary>
        static float WavLength(byte[] wav)
        {
            if (wav.Length < 44)
                return 0;
            int byteRate = System.BitConverter.ToInt32(wav, 28);
            for (int pos = 12; pos + 8 <= wav.Length; pos += 8 + System.BitConverter.ToInt32(wav, pos + 4))
            {
                if (Encoding.ASCII.GetString(wav, pos, 4) == "data")
                    return byteRate > 0 ? (float)System.BitConverter.ToInt32(wav, pos + 4) / byteRate : 0;
            }
            return 0;
        }
    }
}

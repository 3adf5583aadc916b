using System.Collections.Generic;

namespace Logic
{
    /// <summary>
    /// The packet descriptions the server sends: each file's lines by name, and how its packets
    /// are encapsulated.
    /// </summary>
    public static class PktAnalyser
    {
        public enum EncapType
        {
            ET_MAPPING,
        }

        public static Dictionary<string, string[]> descs = new Dictionary<string, string[]>();
        public static Dictionary<string, EncapType> encapTypes = new Dictionary<string, EncapType>();

        public static void LoadCommDescFile(string name, string content, EncapType type)
        {
            descs[name] = GameUtil.Explode(content, "\n");
            encapTypes[name] = type;
        }
    }
}

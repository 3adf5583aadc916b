using System.Collections.Generic;

namespace Logic
{
    /// <summary>
    /// The objects the client knows, by rid.
    /// </summary>
    public static class Rid
    {
        static Dictionary<string, Property> objects = new Dictionary<string, Property>();

        /// <summary>
        /// The object of rid, or null.
        /// </summary>
        public static Property FindObjectByRid(string rid)
        {
            Property p;
            return objects.TryGetValue(rid, out p) ? p : null;
        }

        public static void Add(Property p)
        {
            objects[p.rid] = p;
        }

        public static void Remove(string rid)
        {
            objects.Remove(rid);
        }
    }
}

// Stand-in for UnityEngine.Bounds: an axis-aligned box by centre and extents.
using System;

namespace UnityEngine
{
    public struct Bounds
    {
        public Vector3 center;
        public Vector3 extents;

        /// <summary>
        /// Grows this box to hold the other one too.
        /// </summary>
        public void Encapsulate(Bounds other)
        {
            Vector3 min = Min(center - extents, other.center - other.extents);
            Vector3 max = Max(center + extents, other.center + other.extents);
            center = new Vector3((min.x + max.x) / 2, (min.y + max.y) / 2, (min.z + max.z) / 2);
            extents = new Vector3((max.x - min.x) / 2, (max.y - min.y) / 2, (max.z - min.z) / 2);
        }

        static Vector3 Min(Vector3 a, Vector3 b)
        {
            return new Vector3(Math.Min(a.x, b.x), Math.Min(a.y, b.y), Math.Min(a.z, b.z));
        }

        static Vector3 Max(Vector3 a, Vector3 b)
        {
            return new Vector3(Math.Max(a.x, b.x), Math.Max(a.y, b.y), Math.Max(a.z, b.z));
        }
    }
}

// Stand-in for UnityEngine.Collider as a box: center and size are set (from a prefab) about the
// object, and bounds is that box where the object now stands.
namespace UnityEngine
{
    public class Collider : Component
    {
        public Vector3 center;
        public Vector3 size;

        public Bounds bounds
        {
            get
            {
                Vector3 extents = new Vector3(size.x / 2, size.y / 2, size.z / 2);
                return new Bounds { center = transform.position + center, extents = extents };
            }
        }
    }
}

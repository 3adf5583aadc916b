// Stand-in for UnityEngine.Collider: its bounds are kept as set (from a prefab), not computed.
namespace UnityEngine
{
    public class Collider : Component
    {
        public Bounds bounds;
    }
}

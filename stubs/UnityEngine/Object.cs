// Stand-in for UnityEngine.Object: a name, an instance id, and Unity's rule that a destroyed
// object compares equal to null.
namespace UnityEngine
{
    public class Object
    {
        static int nextId;

        readonly int instanceId = System.Threading.Interlocked.Increment(ref nextId);
        internal bool destroyed;

        public virtual string name { get; set; }

        public int GetInstanceID()
        {
            return instanceId;
        }

        public static implicit operator bool(Object o)
        {
            return !ReferenceEquals(o, null) && !o.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = !a, bNull = !b;
            if (aNull || bNull)
                return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return instanceId;
        }

        public override string ToString()
        {
            return name + " (" + GetType().Name + ")";
        }
    }
}

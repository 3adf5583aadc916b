// Stand-in for UnityEngine.Object: a name, an instance id, Unity's rule that a destroyed object
// compares equal to null, and Destroy (deferred to the end of the frame), DestroyImmediate,
// Instantiate and DontDestroyOnLoad.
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

        /// <summary>
        /// Destroys the object at the end of the current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj)
                Engine.destroyQueue.Add(obj);
        }

        public static void DestroyImmediate(Object obj)
        {
            if (!obj)
                return;
            if (obj is GameObject)
                ((GameObject)obj).DestroyNow();
            else if (obj is Component)
                ((Component)obj).DestroyNow();
            else
                obj.destroyed = true;
        }

        /// <summary>
        /// Clones a GameObject with its children into the scene:
        /// public fields are copied, references inside the original point at their clones, and
        /// Awake runs once the whole copy is built.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            if (original is GameObject)
                return Prefab.Clone((GameObject)original);
            return original;
        }

        /// <summary>
        /// Scenes are not loaded here, so every object survives; only the flag is kept.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target is Component ? ((Component)target).gameObject : target as GameObject;
            if (go != null)
                go.dontDestroyOnLoad = true;
        }
    }
}

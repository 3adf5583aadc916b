// Stand-in for UnityEngine.Component.
namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject
        {
            get { return go; }
        }

        public Transform transform
        {
            get { return go.transform; }
        }

        public override string name
        {
            get { return go.name; }
            set { go.name = value; }
        }

        /// <summary>
        /// Unity 4's shortcut to the object's Collider.
        /// </summary>
        public Collider collider
        {
            get { return GetComponent<Collider>(); }
        }

        public T GetComponent<T>()
        {
            return go.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return go.GetComponentInChildren<T>();
        }

        internal virtual void DestroyNow()
        {
            if (destroyed)
                return;
            MonoBehaviour mb = this as MonoBehaviour;
            if (mb != null && mb.awoken)
                Engine.Call(mb, "OnDestroy");
            go.components.Remove(this);
            destroyed = true;
        }
    }
}

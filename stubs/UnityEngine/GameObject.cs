// Stand-in for UnityEngine.GameObject: components, a transform, activation and the life cycle
// calls that come with them.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelf = true;
        internal bool inScene;
        internal bool dontDestroyOnLoad;
        readonly Transform _transform;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            this.inScene = inScene;
            _transform = new Transform();
            _transform.go = this;
            components.Add(_transform);
            if (inScene)
                Engine.roots.Add(this);
        }

        public Transform transform
        {
            get { return _transform; }
        }

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = _transform; t != null; t = t.parent)
                {
                    if (!t.gameObject.activeSelf)
                        return false;
                }
                return inScene && !destroyed;
            }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value)
                Engine.AwakeTree(this);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T)
                    return (T)(object)c;
            }
            return default(T);
        }

        public T AddComponent<T>() where T : Component
        {
            T c = (T)Activator.CreateInstance(typeof(T), true);
            c.go = this;
            components.Add(c);
            if (activeInHierarchy)
                Engine.Awake(c);
            return c;
        }

        /// <summary>
        /// The first T on this object or its children, looking only at active objects.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            if (!activeSelf)
                return default(T);
            T found = GetComponent<T>();
            if (found != null)
                return found;
            foreach (Transform child in _transform.children)
            {
                found = child.gameObject.GetComponentInChildren<T>();
                if (found != null)
                    return found;
            }
            return default(T);
        }

        /// <summary>
        /// Calls the named method taking the value on every behaviour of the object that has one.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in components.ToArray())
            {
                MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { value.GetType() }, null);
                if (c is MonoBehaviour && m != null)
                    m.Invoke(c, new[] { value });
            }
        }

        /// <summary>
        /// An active object in the scene by name.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.AllObjects())
            {
                if (go.name == name && go.activeInHierarchy)
                    return go;
            }
            return null;
        }

        internal void DestroyNow()
        {
            if (destroyed)
                return;
            foreach (Transform child in new List<Transform>(_transform.children))
                child.gameObject.DestroyNow();
            foreach (Component c in new List<Component>(components))
            {
                if (c != _transform)
                    c.DestroyNow();
            }
            _transform.parent = null;
            Engine.roots.Remove(this);
            _transform.destroyed = true;
            destroyed = true;
        }
    }
}

// Stand-in for UnityEngine.Transform: the parent/children tree, finding by name, enumeration over
// the children, and the positions that the stand-in only keeps.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform _parent;

        public Vector3 position;
        public Vector3 localPosition;

        public Transform parent
        {
            get { return _parent; }
            set
            {
                if (_parent != null)
                    _parent.children.Remove(this);
                else
                    Engine.roots.Remove(go);
                _parent = value;
                if (value != null)
                {
                    value.children.Add(this);
                    Engine.SetInScene(go, value.gameObject.inScene);
                }
                else if (go.inScene && !go.destroyed)
                    Engine.roots.Add(go);
            }
        }

        /// <summary>
        /// A child by name, or a path of names such as "Panel/Button"; inactive ones count.
        /// </summary>
        public Transform Find(string name)
        {
            Transform t = this;
            foreach (string part in name.Split('/'))
            {
                t = t.children.Find(c => c.name == part);
                if (t == null)
                    return null;
            }
            return t;
        }

        public Transform FindChild(string name)
        {
            return Find(name);
        }

        /// <summary>
        /// Enumerates a copy of the children, so destroying them on the way is safe.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return new List<Transform>(children).GetEnumerator();
        }
    }
}

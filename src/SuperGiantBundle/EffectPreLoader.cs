using System.Collections.Generic;
using UnityEngine;

namespace SuperGiantBundle
{
    /// <summary>
    /// Skill effects made before a combat shows them, kept as hidden copies until Clear.
    /// </summary>
    public static class EffectPreLoader
    {
        static List<GameObject> effects = new List<GameObject>();

        /// <summary>
        /// A hidden copy of the effect, kept until Clear.
        /// </summary>
        public static GameObject Preload(GameObject effect)
        {
            GameObject copy = (GameObject)Object.Instantiate(effect);
            copy.SetActive(false);
            effects.Add(copy);
            return copy;
        }

        /// <summary>
        /// Destroys the kept effects.
        /// </summary>
        public static void Clear()
        {
            foreach (GameObject effect in effects)
            {
                Object.Destroy(effect);
            }
            effects.Clear();
        }
    }
}

using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Helpers over the object tree.
/// </summary>
public static class U3DUtil
{
    /// <summary>
    /// Every T under go, go itself excluded, inactive ones included.
    /// </summary>
    public static List<T> GetComponentsInChildren<T>(GameObject go)
    {
        List<T> found = new List<T>();
        foreach (Transform child in go.transform)
        {
            T c = child.GetComponent<T>();
            if (c != null)
            {
                found.Add(c);
            }
            found.AddRange(GetComponentsInChildren<T>(child.gameObject));
        }
        return found;
    }

    public static void Show(GameObject go)
    {
        go.SetActive(true);
    }

    public static void Hide(GameObject go)
    {
        go.SetActive(false);
    }

    public static bool IsVisible(GameObject go)
    {
        return go.activeInHierarchy;
    }

    /// <summary>
    /// A direct child by name, or null.
    /// </summary>
    public static GameObject FindChild(GameObject go, string name)
    {
        Transform t = go.transform.Find(name);
        return t == null ? null : t.gameObject;
    }

    /// <summary>
    /// The first object of that name anywhere under go, or null.
    /// </summary>
    public static GameObject FindChildDeep(GameObject go, string name)
    {
        foreach (Transform child in go.transform)
        {
            if (child.name == name)
            {
                return child.gameObject;
            }
            GameObject found = FindChildDeep(child.gameObject, name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }
}

using UnityEngine;

public static class GameObjectLoader
{
    /// <summary>
    /// A copy of the prefab under parent.
    /// </summary>
    public static GameObject InstantiateLayer(GameObject prefab, Transform parent)
    {
        GameObject go = (GameObject)Object.Instantiate(prefab);
        go.transform.parent = parent;
        return go;
    }
}

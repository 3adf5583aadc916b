using UnityEngine;

/// <summary>
/// Loads resources of type T from Resources/; TParser reads their content.
/// </summary>
public static class ResourceLoader<T, TParser> where T : Object
{
    /// <summary>
    /// The asset as it is, unparsed; null if there is none.
    /// </summary>
    public static T RawObject(string path)
    {
        return Resources.Load(path) as T;
    }
}

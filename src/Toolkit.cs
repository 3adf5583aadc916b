using System.Collections.Generic;

/// <summary>
/// Small helpers over collections.
/// </summary>
public static class Toolkit
{
    /// <summary>
    /// The value at key, or def when there is none.
    /// </summary>
    public static V GetValue<K, V>(IDictionary<K, V> d, K key, V def)
    {
        V v;
        return d.TryGetValue(key, out v) ? v : def;
    }
}

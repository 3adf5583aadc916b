using UnityEngine;

/// <summary>
/// Draws the eye to an object with an effect played over it.
/// </summary>
public class EffectHintTool : MonoBehaviour
{
    /// <summary>
    /// The tool of that object, added on first use.
    /// </summary>
    public static EffectHintTool Get(GameObject go)
    {
        EffectHintTool tool = go.GetComponent<EffectHintTool>();
        if (tool == null)
        {
            tool = go.AddComponent<EffectHintTool>();
        }
        return tool;
    }

    /// <summary>
    /// Puts a copy of the effect prefab under parent, at offset from it.
    /// </summary>
    public void AttachEffect(string prefabPath, Transform parent, Vector3 offset)
    {
        GameObject effect = GameObjectLoader.InstantiateLayer(ResourceLoader<GameObject, DefaultParser>.RawObject(prefabPath), parent);
        effect.transform.localPosition = offset;
    }
}

using UnityEngine;

/// <summary>
/// The combo counter shown during a combat.
/// </summary>
public class ComboUI : MonoBehaviour
{
    /// <summary>
    /// The counter of the scene (null once it is destroyed).
    /// </summary>
    public static ComboUI instance;

    void Awake()
    {
        instance = this;
    }
}

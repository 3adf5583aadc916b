using UnityEngine;

/// <summary>
/// The object that full screens are opened under.
/// </summary>
public class FullScreenHardPoint : MonoBehaviour
{
    public static FullScreenHardPoint instance;

    void Awake()
    {
        instance = this;
    }
}

using UnityEngine;

/// <summary>
/// The world map, whose entries (such as "世界Boss") open the activities.
/// </summary>
public class WorldMapControl : MonoBehaviour
{
    public static WorldMapControl singleton;

    void Awake()
    {
        singleton = this;
    }
}

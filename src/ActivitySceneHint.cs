using Logic;
using UnityEngine;

/// <summary>
/// The hint mark on the world map's world boss entry, shown while the boss can be fought or a
/// reward of it taken; Start refreshes it.
/// </summary>
public class ActivitySceneHint : MonoBehaviour
{
    public GameObject hint;

    public void Start()
    {
        hint.SetActive(WorldBossManager.IsOpen() || WorldBossManager.CanGetReward());
    }
}

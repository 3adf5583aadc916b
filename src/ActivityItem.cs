using UnityEngine;

/// <summary>
/// An entry of an activity screen's menu.
/// </summary>
public class ActivityItem : MonoBehaviour
{
}

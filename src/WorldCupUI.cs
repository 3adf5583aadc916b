using UnityEngine;

/// <summary>
/// The world cup screen, opened under the "新界面" object.
/// </summary>
public class WorldCupUI : MonoBehaviour
{
    public static void Show()
    {
        ResourceCtr.DownLoad("prefabs/WorldCup/ui_WorldCup", GameObject.Find("新界面"), ResourceCtr.PRIORITY.HIGHT);
    }
}

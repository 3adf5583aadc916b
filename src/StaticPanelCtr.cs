/*
 * Waits 30 frames, then until MainMenuItem.IsMoving is false, then marks the object's UIPanel
 * widgets as static.
 */
using UnityEngine;

public class StaticPanelCtr : MonoBehaviour
{
    System.Collections.IEnumerator Start()
    {
        int i = 0;
        while (i < 30)
        {
            yield return null;
            i++;
        }

        while (MainMenuItem.IsMoving)
        {
            yield return null;
        }

        var panel = this.GetComponent<UIPanel>();
        if (panel != null)
        {
            panel.widgetsAreStatic = true;
        }
    }
}

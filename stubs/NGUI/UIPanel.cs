// Stand-in for NGUI's UIPanel.
public class UIPanel : UnityEngine.MonoBehaviour
{
    public bool widgetsAreStatic;
}

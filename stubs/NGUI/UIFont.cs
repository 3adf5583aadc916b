// Stand-in for NGUI's UIFont: a font prefab's component over a Unity font.
public class UIFont : UnityEngine.MonoBehaviour
{
    public UnityEngine.Font dynamicFont;
}

// Stand-in for NGUI's UIInput: keeps the text typed into it.
public class UIInput : UnityEngine.MonoBehaviour
{
    public string text = string.Empty;
}

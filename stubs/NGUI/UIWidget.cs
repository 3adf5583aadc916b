// Stand-in for NGUI's UIWidget (global namespace, as NGUI has it): keeps its colour, draws nothing.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = new Color(1, 1, 1, 1);

    public float alpha
    {
        get { return color.a; }
        set { color.a = value; }
    }
}

// Stand-in for NGUI's UILabel: keeps its text and its width limit in pixels (0 = none).
public class UILabel : UIWidget
{
    public string text = string.Empty;
    public int maxWidth;
}

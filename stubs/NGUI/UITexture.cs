// Stand-in for NGUI's UITexture: keeps its texture.
public class UITexture : UIWidget
{
    public UnityEngine.Texture mainTexture;
}

// Stand-in for NGUI's UISprite: keeps the name of its atlas sprite.
public class UISprite : UIWidget
{
    public string spriteName;
}

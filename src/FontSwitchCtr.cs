using UnityEngine;

/// <summary>
/// Picks the font the labels use: the dynamic font where the device renders it, the art font
/// otherwise.
/// </summary>
public static class FontSwitchCtr
{
    public static UIFont font;

    public static void SwitchFont()
    {
        font = App.dynamicFont ? (Resources.Load("font/font_dynamic") as GameObject).GetComponent<UIFont>() : App.artFont;
    }
}

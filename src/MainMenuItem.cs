/// <summary>
/// An item of the main menu.
/// </summary>
public class MainMenuItem
{
    /// <summary>
    /// True while the main menu's items slide.
    /// </summary>
    public static bool IsMoving;
}

using UnityEngine;

/// <summary>
/// The notice panel: ShowPanel puts a notice up at once.
/// </summary>
public static class NoticeMsgUI
{
    public enum Priority
    {
        PR_INTERRUPT,
    }

    /// <summary>
    /// The notice the panel shows, null until one is shown.
    /// </summary>
    public static string notice;

    public static void ShowPanel(string notice)
    {
        NoticeMsgUI.notice = notice;
        Debug.Log("[notice] " + notice);
    }
}

using UnityEngine;

/// <summary>
/// Shows the player short messages.
/// </summary>
public static class MessageM
{
    /// <summary>
    /// The last message shown, null until one is shown.
    /// </summary>
    public static string message;

    public static void ShowMessage(string message)
    {
        MessageM.message = message;
        Debug.Log("[message] " + message);
    }
}

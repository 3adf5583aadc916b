using UnityEngine;

/// <summary>
/// Logs the start-up steps the client reaches (101 to 105).
/// </summary>
public static class ClientLogUtil
{
    public static void Log(int step)
    {
        Debug.Log("client step " + step);
    }
}

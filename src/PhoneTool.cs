using System.IO;
using UnityEngine;

/// <summary>
/// The device side of the client.
/// </summary>
public static class PhoneTool
{
    /// <summary>
    /// Tells the device the login's progress.
    /// </summary>
    public static void OnLogin(string msg)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        jc.GetStatic<AndroidJavaObject>("currentActivity").Call("OnLogin", msg);
    }

    /// <summary>
    /// Free space in MB where the client keeps its files.
    /// </summary>
    public static int FreeDist
    {
        get { return (int)(new DriveInfo(Application.persistentDataPath).AvailableFreeSpace / (1024 * 1024)); }
    }
}

using UnityEngine;

/// <summary>
/// The SDK the client signs in through, on the host's SDK object.
/// </summary>
public class Sdk3rd : SdkBase
{
    public static Sdk3rd instance;

    /// <summary>
    /// True once the SDK is initialised.
    /// </summary>
    public static bool isLoad;

    /// <summary>
    /// The platform account the player signs in with; empty for the SDK's own.
    /// </summary>
    static string loginPlatform = string.Empty;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        Init();
        isLoad = true;
    }

    /// <summary>
    /// Login clears the account as the base does and asks the device to sign in again; its answer,
    /// OnLoginResult, completes the relogin.
    /// </summary>
    public override void Relogin()
    {
        Login();
    }

    public static void RecordLoginPlatform(string platform)
    {
        loginPlatform = platform;
    }

    /// <summary>
    /// The recorded login platform, or "3rd" for the SDK's own; names its section in config3rd.ini.
    /// </summary>
    public override string Platform()
    {
        return loginPlatform == string.Empty ? "3rd" : loginPlatform;
    }
}

using Logic;

/// <summary>
/// The resource packs' version and the address they download from.
/// </summary>
public static class ResourceM
{
    /// <summary>
    /// The resources' version; a pack listed with version -1 takes it.
    /// </summary>
    public static int ver = 1;

    static string assetbundleBaseURL;

    /// <summary>
    /// Base URL of the resource packs, ending in "/".
    /// </summary>
    public static string AssetbundleBaseURL
    {
        get { return assetbundleBaseURL; }
    }

    /// <summary>
    /// Takes the packs' address from the settings.
    /// </summary>
    public static void ResetBundlePath()
    {
        assetbundleBaseURL = GameSetting.AssetbundleBaseURL;
    }
}

/// <summary>
/// The resources built into the client (Resources/), as against the downloaded packs.
/// </summary>
public static class BuiltinResourceM
{
    public static bool isInit;

    public static void Init()
    {
        isInit = true;
    }
}

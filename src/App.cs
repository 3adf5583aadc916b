/// <summary>
/// The client's application state.
/// </summary>
public static class App
{
    static bool isInit;

    public static bool IsInit
    {
        get { return isInit; }
    }

    public static void Init()
    {
        isInit = true;
    }
}

using System.Collections;

/// <summary>
/// The scenes. Scenes are not built here: loading one takes a frame and makes it current.
/// LoadingScene names the scene being loaded or shown, currScene the one shown.
/// </summary>
public class SceneM
{
    public static SceneM Instance = new SceneM();
    public static string currScene = string.Empty;
    public static string LoadingScene = string.Empty;
    public static bool IsLoading;

    public void Load(string sceneName)
    {
        LoadingScene = sceneName;
        IsLoading = true;
        Coroutine.DispatchService(_Load(sceneName));
    }

    IEnumerator _Load(string sceneName)
    {
        yield return null;
        currScene = sceneName;
        IsLoading = false;
    }
}

using UnityEngine;

/// <summary>
/// The full-screen loading panel: active while it is shown.
/// </summary>
public class FullLoadingUI : MonoBehaviour
{
    static FullLoadingUI _instance;

    /// <summary>
    /// The panel, created hidden on first use.
    /// </summary>
    public static FullLoadingUI instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject go = new GameObject("FullLoadingUI");
                go.SetActive(false);
                _instance = go.AddComponent<FullLoadingUI>();
            }
            return _instance;
        }
    }
}

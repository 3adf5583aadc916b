using UnityEngine;

/// <summary>
/// The object pool, living on its own object for the whole game.
/// </summary>
public class Pool : MonoBehaviour
{
    public static Pool instance;
    public static bool isInit;

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    public static void Init()
    {
        isInit = true;
    }
}

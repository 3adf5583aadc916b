using System.Collections;

/// <summary>
/// Plays the combat scene: the action node of ActionFactory, step by step in Coroutine.
/// </summary>
public static class Scene
{
    static IEnumerator playing;

    public static bool IsScenePlaying()
    {
        return playing != null;
    }

    /// <summary>
    /// Plays ActionFactory's node; ignored while one plays or when there is none. Once played, the
    /// node is gone.
    /// </summary>
    public static void StartPlay()
    {
        IEnumerator node = ActionFactory.node;
        if (playing != null || node == null)
        {
            return;
        }
        playing = node;
        Coroutine.DispatchService(Play(node), null, () =>
        {
            if (playing == node)
            {
                playing = null;
                ActionFactory.node = null;
            }
        });
    }

    static IEnumerator Play(IEnumerator node)
    {
        while (playing == node && node.MoveNext())
        {
            yield return node.Current;
        }
    }

    /// <summary>
    /// Stops the scene where it is.
    /// </summary>
    internal static void Stop()
    {
        playing = null;
    }
}

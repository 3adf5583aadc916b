using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The combat's actions waiting to be shown: each is queued as it comes, and StartScene makes the
/// next one the action node that Scene plays.
/// </summary>
public static class ActionFactory
{
    static Queue<IEnumerator> data = new Queue<IEnumerator>();

    /// <summary>
    /// The action made ready for Scene, until it has been played.
    /// </summary>
    internal static IEnumerator node;

    /// <summary>
    /// Queues an action: a routine that shows it, yielding null or a WaitForMSeconds.
    /// </summary>
    public static void Add(IEnumerator action)
    {
        data.Enqueue(action);
    }

    public static bool HasData
    {
        get { return data.Count > 0; }
    }

    public static bool HasActionNode
    {
        get { return node != null; }
    }

    /// <summary>
    /// Makes the next queued action the node to play, unless one is waiting already.
    /// </summary>
    public static void StartScene()
    {
        if (node == null && data.Count > 0)
        {
            node = data.Dequeue();
        }
    }

    /// <summary>
    /// Drops the node and every queued action.
    /// </summary>
    internal static void Clear()
    {
        node = null;
        data.Clear();
    }
}

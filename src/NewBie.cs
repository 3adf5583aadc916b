using UnityEngine;

/// <summary>
/// The newbie guide, which records the steps the player takes.
/// </summary>
public static class NewBie
{
    /// <summary>
    /// The last step recorded, "op arg", null until one is recorded.
    /// </summary>
    public static string lastOp;

    public static void RecordNewbieOp(string op, string arg)
    {
        lastOp = op + " " + arg;
        Debug.Log("[newbie] " + lastOp);
    }
}

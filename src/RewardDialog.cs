using Logic.LPC;
using UnityEngine;

/// <summary>
/// The reward dialog: ShowReward shows what the player won.
/// </summary>
public static class RewardDialog
{
    /// <summary>
    /// The reward the dialog shows, null until one is shown.
    /// </summary>
    public static LPCValue reward;

    public static void ShowReward(LPCValue result)
    {
        reward = result;
        Debug.Log("[reward] " + result);
    }
}

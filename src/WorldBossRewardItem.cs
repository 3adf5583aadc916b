using Logic;
using Logic.LPC;
using UnityEngine;

/// <summary>
/// A reward slot of the world boss screen: the reward of a place and, in the rank view, who holds
/// the place.
/// </summary>
public class WorldBossRewardItem : MonoBehaviour
{
    public UILabel lbName;
    public UILabel lbReward;

    /// <summary>
    /// Shows place index (1 to 10 the top, 11 the killer, 12 every other fighter) in the view of
    /// that state; -1 hides the slot.
    /// </summary>
    public void SetItem(int index, int state)
    {
        gameObject.SetActive(index > 0);
        if (index <= 0)
        {
            return;
        }
        LPCArray rewards = WorldBossManager.rewards.AsArray;
        lbReward.text = index <= rewards.Count ? rewards[index - 1].AsString : string.Empty;
        LPCValue holder = null;
        if (state == WorldBossUI.STATE_RANK)
        {
            LPCArray top = WorldBossManager.topInfo.AsArray;
            holder = index == 11 ? WorldBossManager.killerInfo : index <= top.Count ? top[index - 1] : null;
        }
        lbName.text = holder != null && holder.IsMapping ? holder.AsMapping["name"].AsString : string.Empty;
    }
}

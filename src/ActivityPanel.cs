using Logic.LPC;
using UnityEngine;

/// <summary>
/// A panel of an activity: its picture, the rewards it offers, and its reward button, which gets
/// them. Each activity says what its rewards are and how they are got.
/// </summary>
public abstract class ActivityPanel : MonoBehaviour
{
    public CButton getRewardBtn;
    public UITexture image;
    public string imagePath;
    public UILabel rewardText;

    void Awake()
    {
        getRewardBtn.ClickHandler += (sender) => GetReward();
    }

    /// <summary>
    /// Called when the activity is shown.
    /// </summary>
    public abstract void Init();

    /// <summary>
    /// The rewards on offer, an array of their texts.
    /// </summary>
    protected abstract LPCValue GetRewardData();

    protected abstract void GetReward();

    /// <summary>
    /// Loads the panel's picture from imagePath.
    /// </summary>
    protected void InitImage()
    {
        ResourceCtr.DownLoad(imagePath, image, ResourceCtr.PRIORITY.NORMAL);
    }

    /// <summary>
    /// Lists the rewards on offer, one a line.
    /// </summary>
    protected void InitReward()
    {
        rewardText.text = string.Join("\n", GetRewardData().AsArray.Values.ConvertAll(r => r.AsString));
    }

    protected void EnableRewardBtn(bool enable)
    {
        getRewardBtn.enabled = enable;
    }
}

using UnityEngine;

/// <summary>
/// A bar filled to a share of its length.
/// </summary>
public class ProgressBar : MonoBehaviour
{
    /// <summary>
    /// How full the bar is, from 0 to 1.
    /// </summary>
    public float value;

    /// <summary>
    /// Fills the bar to cur out of max; empty when max is 0.
    /// </summary>
    public void SetProgress(int cur, int max)
    {
        value = max > 0 ? (float)cur / max : 0;
    }
}

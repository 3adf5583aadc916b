/*
 * Each frame schedules a refresh of one label. During betting it counts down to iStopBetTime,
 * while iCountTime lies ahead it shows a fixed message, and otherwise it is empty.
 */
using UnityEngine;
using Logic;

public class WorldCupFightTime : MonoBehaviour
{
    #region member variable

    public UILabel freshTime;

    #endregion


    // Use this for initialization
    void Start()
    {
    }

    void Update()
    {
        Scheduler.Call(() =>
        {
            if (WorldCupM.IsBetTime())
            {
                string timeDesc = GetTimeDesc(WorldCupM.iStopBetTime - Communicate.ServerTime);
                freshTime.text = "[ffc75a]" + string.Format(L.WorldCupFight_3, timeDesc);
            }
            else if (WorldCupM.iCountTime > Communicate.ServerTime)
            {
                freshTime.text = "[ffc75a]" + L.WorldCupFight_4;
            }
            else
            {
                freshTime.text = string.Empty;
            }
        });

    }



    /// <summary>
    /// Formats seconds as hours, minutes and seconds with two digits each: 3725 gives 01：02：05, and
    /// zero or less gives all zeros.
    /// </summary>
    private static string GetTimeDesc(int t)
    {
        if (t <= 0)
        {
            return "00：00：00";
        }
        else
        {
            return string.Format("{0}：{1}：{2}", (t / 3600).ToString("D2"), (t % 3600 / 60).ToString("D2"), (t % 3600 % 60).ToString("D2"));
        }
    }
}

using Logic.LPC;

namespace Logic
{
    /// <summary>
    /// The cross-server war: the district whose bet button is on, the fighting detail and the
    /// final results.
    /// </summary>
    public static class CrossWarM
    {
        public static string betOnDist;
        public static LPCValue fightingDetail;
        public static LPCValue finalResult;

        public static void SetCrossBtnOn(string dist)
        {
            betOnDist = dist;
        }

        public static void SetCrossFightingDetail(LPCValue data)
        {
            fightingDetail = data;
        }

        public static void SetFinalResult(LPCValue results)
        {
            finalResult = results;
        }
    }
}

using System.Collections.Generic;

namespace Logic
{
    /// <summary>
    /// The player's ranks on the ladder, level and qualify tops, whether any top has entries, and
    /// which tops refresh by themselves.
    /// </summary>
    public static class RankM
    {
        public static int myLadderRank;
        public static int myLevelRank;
        public static int myQualifyRank;
        public static bool hasRankData;
        public static List<bool> autoRefresh;
    }
}

using System.Collections.Generic;

namespace Logic
{
    /// <summary>
    /// The jigsaw suits.
    /// </summary>
    public static class JigsawM
    {
        // Chip count of each suit (placeholder data: one suit per grid size).
        static readonly Dictionary<int, int> chipNum = new Dictionary<int, int>
        {
            { 1, 9 }, { 10, 16 }, { 11, 25 }, { 100, 36 }, { 101, 64 }, { 102, 100 }, { 103, 144 },
        };

        /// <summary>
        /// The number of chips in the suit; 0 for a suit that is not listed.
        /// </summary>
        public static int GetJigsawChipNum(int suitID)
        {
            int num;
            return chipNum.TryGetValue(suitID, out num) ? num : 0;
        }
    }
}

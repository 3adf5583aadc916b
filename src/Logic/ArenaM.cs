using System.Collections.Generic;
using Logic.LPC;

namespace Logic
{
    /// <summary>
    /// The arena: the player's fight record, and the targets (by rid) and revengers (by name) the
    /// server offers.
    /// </summary>
    public static class ArenaM
    {
        public static LPCValue record;
        public static Dictionary<string, LPCValue> targets = new Dictionary<string, LPCValue>();
        public static Dictionary<string, LPCValue> revengers = new Dictionary<string, LPCValue>();

        public static void SetRecord(LPCValue list)
        {
            record = list;
        }

        public static void SetRevengerInfo(string name, LPCValue data)
        {
            revengers[name] = data;
        }

        public static void SetTargetInfo(string rid, LPCValue data)
        {
            targets[rid] = data;
        }
    }
}

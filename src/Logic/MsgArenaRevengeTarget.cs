/*
 * Hands the name string and the data value of a msg_arena_revenge_target payload to
 * ArenaM.SetRevengerInfo.
 */
using Logic;
using Logic.LPC;

namespace Logic
{
    public class MsgArenaRevengeTarget : MsgHandler
    {
        public string GetName()
        {
            return "msg_arena_revenge_target";
        }

        public void Go(LPCValue para)
        {
            LPCMapping values = para.AsMapping;
            ArenaM.SetRevengerInfo(values["name"].AsString, values["data"]);
        }
    }
}

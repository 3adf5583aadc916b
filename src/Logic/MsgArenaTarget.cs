/*
 * Hands the rid string and the data value of a msg_arena_target payload to ArenaM.SetTargetInfo.
 */
using Logic;
using Logic.LPC;

namespace Logic
{
    public class MsgArenaTarget : MsgHandler
    {
        public string GetName()
        {
            return "msg_arena_target";
        }

        public void Go(LPCValue para)
        {
            LPCMapping values = para.AsMapping;
            ArenaM.SetTargetInfo(values["rid"].AsString, values["data"]);
        }
    }
}

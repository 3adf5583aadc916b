/*
 * Passes the list entry of a msg_arena_record payload unchanged to ArenaM.SetRecord.
 */
using Logic;
using Logic.LPC;

namespace Logic
{
    public class MsgArenaRecord : MsgHandler
    {
        public string GetName()
        {
            return "msg_arena_record";
        }

        public void Go(LPCValue para)
        {
            LPCMapping values = para.AsMapping;
            ArenaM.SetRecord(values["list"]);
        }
    }
}

/*
 * Handles msg_arena_curr_challenge by only writing the current challenge target's rid to the trace
 * log.
 */
using Logic;
using Logic.LPC;

namespace Logic
{
    public class MsgArenaCurrChallenge : MsgHandler
    {
        public string GetName()
        {
            return "msg_arena_curr_challenge";
        }

        public void Go(LPCValue para)
        {
            App.log.Trace("MsgArenaCurrChallenge.cs", "当前挑战对手为：{0}", para.AsMapping["rid"].AsString);
        }
    }
}

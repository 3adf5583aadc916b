/*
 * Handles msg_action; Go ignores its payload entirely.
 */
using Logic;
using Logic.LPC;

namespace Logic
{
    public class MsgAction : MsgHandler
    {
        public string GetName()
        {
            return "msg_action";
        }

        public void Go(LPCValue para)
        {
        }
    }
}

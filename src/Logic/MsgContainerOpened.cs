/*
 * Handles msg_container_opened; Go ignores its payload entirely.
 */
using Logic;
using Logic.LPC;

namespace Logic
{
    public class MsgContainerOpened : MsgHandler
    {
        public string GetName()
        {
            return "msg_container_opened";
        }

        public void Go(LPCValue para)
        {
        }
    }
}

/*
 * Passes the rid from a msg_container_closed payload to ContainerM.ContainerClosed; nothing else
 * is read.
 */
using Logic;
using Logic.LPC;

namespace Logic
{
    public class MsgContainerClosed : MsgHandler
    {
        public string GetName()
        {
            return "msg_container_closed";
        }

        public void Go(LPCValue para)
        {
            ContainerM.ContainerClosed(para.AsMapping["rid"].AsString);
        }
    }
}

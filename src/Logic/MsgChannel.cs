/*
 * Traces a msg_channel line as sender and message, then adds the whole payload unchanged to
 * ChatRoomM.
 */
using Logic;
using Logic.LPC;

namespace Logic
{
    public class MsgChannel : MsgHandler
    {
        public string GetName()
        {
            return "msg_channel";
        }

        public void Go(LPCValue para)
        {
            App.log.Trace("", "{0}说：{1}", para.AsMapping["sender_name"].AsString, para.AsMapping["message"].AsString);
            ChatRoomM.AddMessage(para);
        }
    }
}

/*
 * Loads protocol descriptions carried in the payload. The send text is split on newlines into
 * message definitions for MsgM. The communicate text goes to PktAnalyser as mapping-encapsulated
 * packet descriptions.
 */
using Logic;
using Logic.LPC;

namespace Logic
{
    public class MsgCommunicateFile : MsgHandler
    {
        public string GetName()
        {
            return "msg_communicate_file";
        }

        public void Go(LPCValue para)
        {
            string send = para.AsMapping["send"].AsString;
            string communicate = para.AsMapping["communicate"].AsString;

            MsgM.LoadMessageFile("send", GameUtil.Explode(send, "\n"));
            PktAnalyser.LoadCommDescFile("communicate", communicate, PktAnalyser.EncapType.ET_MAPPING);
        }
    }
}

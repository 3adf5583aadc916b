/*
 * Handles msg_command_drop by only tracing the name of the dropped command, taken from the cmd
 * field.
 */
using Logic;
using Logic.LPC;

namespace Logic
{
    public class MsgCommandDrop : MsgHandler
    {
        public string GetName()
        {
            return "msg_command_drop";
        }

        public void Go(LPCValue para)
        {
            App.log.Trace("MsgCommandDrop.cs","{0}指令被丢弃。", para.AsMapping["cmd"].AsString);
        }
    }
}

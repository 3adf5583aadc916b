/*
 * Handles msg_create_new_char_failure; Go receives the payload and does nothing with it.
 */
using Logic;
using Logic.LPC;

namespace Logic
{
    public class MsgCreateNewCharFailure : MsgHandler
    {
        public string GetName()
        {
            return "msg_create_new_char_failure";
        }

        public void Go(LPCValue para)
        {
        }
    }
}

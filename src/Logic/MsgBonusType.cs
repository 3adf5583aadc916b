/*
 * Handles msg_bonus_type; Go ignores its payload and does nothing.
 */
using Logic;
using Logic.LPC;

namespace Logic
{
    public class MsgBonusType : MsgHandler
    {
        public string GetName()
        {
            return "msg_bonus_type";
        }

        public void Go(LPCValue para)
        {
        }
    }
}

/*
 * Handles msg_character_yaw; Go ignores its payload entirely.
 */
using Logic.LPC;

namespace Logic
{
    public class MsgCharacterYaw : MsgHandler
    {
        public string GetName()
        {
            return "msg_character_yaw";
        }

        public void Go(LPCValue para)
        {
        }
    }
}

using System.Collections.Generic;
using Logic.LPC;

namespace Logic
{
    /// <summary>
    /// The chat room: every message posted to it, in order, each a mapping with its "message".
    /// </summary>
    public static class ChatRoomM
    {
        public enum MESSAGE_TYPE
        {
            MT_COURTESY,
        }

        public static List<LPCValue> messages = new List<LPCValue>();

        public static void AddMessage(LPCValue msg)
        {
            messages.Add(msg);
        }
    }
}

/*
 * Handles the msg_360_account_info message; Go accepts the payload and does nothing with it.
 */
using Logic;
using Logic.LPC;
using UnityEngine;

namespace Logic
{
    public class Msg360AccountInfo : MsgHandler
    {
        public string GetName()
        {
            return "msg_360_account_info";
        }

        public void Go(LPCValue para)
        {
        }
    }
}

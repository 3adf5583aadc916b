/*
 * Handles the msg_cg_account_info message; Go receives the payload and does nothing with it.
 */
using Logic;
using Logic.LPC;
using UnityEngine;

namespace Logic
{
    public class MsgCGAccountInfo : MsgHandler
    {
        public string GetName()
        {
            return "msg_cg_account_info";
        }

        public void Go(LPCValue para)
        {
        }
    }
}

/*
 * Handles MSG_CROSS_BONUS_INFO; Go ignores its payload entirely.
 */
using Logic;
using Logic.LPC;
using UnityEngine;

namespace Logic
{
    public class MsgCrossBonusInfo : MsgHandler
    {
        public string GetName(){
            return "MSG_CROSS_BONUS_INFO";
        }

        public void Go(LPCValue para){
        }
    }
}

/*
 * Handles MSG_CROSS_BET_BONUS; Go ignores its payload entirely.
 */
using Logic;
using Logic.LPC;
using UnityEngine;

namespace Logic
{
    public class MsgCrossBetBonus : MsgHandler
    {
        public string GetName(){
            return "MSG_CROSS_BET_BONUS";
        }

        public void Go(LPCValue para){
        }
    }
}

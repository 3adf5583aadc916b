/*
 * Passes the dist string of a msg_cross_bet_on payload to CrossWarM.SetCrossBtnOn.
 */
using Logic;
using Logic.LPC;
using UnityEngine;

namespace Logic
{
    public class MsgCrossBetOn : MsgHandler
    {
        public string GetName(){
            return "msg_cross_bet_on";
        }

        public void Go(LPCValue para){
            CrossWarM.SetCrossBtnOn(para.AsMapping["dist"].AsString);
        }
    }
}

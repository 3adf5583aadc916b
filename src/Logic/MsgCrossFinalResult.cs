/*
 * Passes the results value of a msg_cross_final_result payload to CrossWarM.SetFinalResult.
 */
using Logic;
using Logic.LPC;
using UnityEngine;

namespace Logic
{
    public class MsgCrossFinalResult : MsgHandler
    {
        public string GetName(){
            return "msg_cross_final_result";
        }

        public void Go(LPCValue para){
            CrossWarM.SetFinalResult(para.AsMapping["results"]);
        }
    }
}

/*
 * Passes the data value of a msg_cross_fighting_detail payload unchanged to
 * CrossWarM.SetCrossFightingDetail.
 */
using Logic;
using Logic.LPC;
using UnityEngine;

namespace Logic
{
    public class MsgCrossFightingDetail : MsgHandler
    {
        public string GetName(){
            return "msg_cross_fighting_detail";
        }

        public void Go(LPCValue para){
            CrossWarM.SetCrossFightingDetail(para.AsMapping["data"]);
        }
    }
}

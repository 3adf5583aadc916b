/*
 * Updates RankM's personal ranks from a MSG_TOP_REFRESH payload and sets hasRankData when any top
 * count is positive. It always resets autoRefresh to four true flags, even when the payload is
 * null or not a mapping.
 */
using Logic;
using Logic.LPC;
using System.Collections.Generic;
using UnityEngine;

namespace Logic
{
    public class MsgTopRefresh : MsgHandler
    {
        public string GetName()
        {
            return "MSG_TOP_REFRESH";
        }

        public void Go(LPCValue para)
        {
            if(para != null && para.IsMapping){
                if(para.AsMapping["self_rank"] != null){
                    LPCArray selfRank = para.AsMapping["self_rank"].AsArray;
                    if(selfRank.Count>0){
                        RankM.myLadderRank = para.AsMapping["self_rank"].AsArray[0].AsInt;
                    }
                    if(selfRank.Count>1){
                        RankM.myLevelRank = para.AsMapping["self_rank"].AsArray[1].AsInt;
                    }
                    // Index 2 of self_rank is never read. A three-element array such as [5, 12, 7]
                    // sets only the ladder rank 5 and the level rank 12, leaving the qualify rank
                    // unchanged.
                    if(selfRank.Count>3){
                        RankM.myQualifyRank = para.AsMapping["self_rank"].AsArray[3].AsInt;
                    }
                }
                if(para.AsMapping["top_count"] != null){
                    LPCArray topCount = para.AsMapping["top_count"].AsArray;
                    for(int i=0; i<topCount.Count; i++){
                        // hasRankData is only ever set true here, so an all-zero top_count leaves
                        // its earlier value in place.
                        if(topCount[i].AsInt > 0){
                            RankM.hasRankData = true;
                            break;
                        }
                    }
                }
            }

            RankM.autoRefresh = new List<bool>(){true,true,true,true};
        }
    }
}

/*
 * Unpacks cookie, info and goods_dbase from a msg_auction_info payload and passes them to
 * AuctionM.AuctionInfo.
 */
using Logic;
using Logic.LPC;

namespace Logic
{
    public class MsgAuctionInfo : MsgHandler
    {
        public string GetName()
        {
            return "msg_auction_info";
        }

        public void Go(LPCValue para)
        {
            AuctionM.AuctionInfo(para.AsMapping["cookie"].AsString, para.AsMapping["info"].AsMapping, para.AsMapping["goods_dbase"].AsMapping);
        }
    }
}

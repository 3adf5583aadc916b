/*
 * Handles msg_auction_operate_done by writing a fixed completion line to the log and ignoring the
 * payload.
 */
using Logic;
using Logic.LPC;

namespace Logic
{
    public class MsgAuctionOperateDone : MsgHandler
    {
        public string GetName()
        {
            return "msg_auction_operate_done";
        }

        public void Go(LPCValue para)
        {
            App.log.To("msg_auction_operate_done", "操作结束.");
        }
    }
}

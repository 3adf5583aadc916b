using Logic.LPC;

namespace Logic
{
    /// <summary>
    /// The auction info the server sent last: the cookie of its request, the info and the goods'
    /// dbase.
    /// </summary>
    public static class AuctionM
    {
        public static string cookie;
        public static LPCMapping info;
        public static LPCMapping goodsDbase;

        public static void AuctionInfo(string cookie, LPCMapping info, LPCMapping goodsDbase)
        {
            AuctionM.cookie = cookie;
            AuctionM.info = info;
            AuctionM.goodsDbase = goodsDbase;
        }
    }
}

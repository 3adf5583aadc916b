namespace Logic
{
    /// <summary>
    /// The world cup's betting round as MSG_WORLD_CUP_INFO gives it, in server time: bets are
    /// taken until iStopBetTime, then the results are counted at iCountTime.
    /// </summary>
    public static class WorldCupM
    {
        public static int iStopBetTime;
        public static int iCountTime;

        /// <summary>
        /// Bets are taken up to and including the stop second.
        /// </summary>
        public static bool IsBetTime()
        {
            return Communicate.ServerTime <= iStopBetTime;
        }
    }
}

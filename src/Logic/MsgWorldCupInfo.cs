using Logic.LPC;

namespace Logic
{
    /// <summary>
    /// The world cup's betting round: (["stop_bet_time", "count_time"]), both in server time.
    /// </summary>
    public class MsgWorldCupInfo : MsgHandler
    {
        public string GetName()
        {
            return "MSG_WORLD_CUP_INFO";
        }

        public void Go(LPCValue para)
        {
            WorldCupM.iStopBetTime = para.AsMapping["stop_bet_time"].AsInt;
            WorldCupM.iCountTime = para.AsMapping["count_time"].AsInt;
        }
    }
}

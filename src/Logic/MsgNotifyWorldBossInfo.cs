using Logic.LPC;

namespace Logic
{
    /// <summary>
    /// The world boss info, the answer to CMD_GET_WORLD_BOSS_INFO: (["end_time", "name", "level",
    /// "icon", "hp", "max_hp", "rank", "top", "killer", "rewards"]), any of them.
    /// </summary>
    public class MsgNotifyWorldBossInfo : MsgHandler
    {
        public string GetName()
        {
            return "MSG_NOTIFY_WORLD_BOSS_INFO";
        }

        public void Go(LPCValue para)
        {
            WorldBossManager.Absorb(para.AsMapping);
        }
    }
}

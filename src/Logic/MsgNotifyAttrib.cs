using Logic.LPC;

namespace Logic
{
    /// <summary>
    /// The player's attributes that changed, such as "gem" or "world_boss_fight_time", by name;
    /// they are set in the player's dbase, whose triggers run.
    /// </summary>
    public class MsgNotifyAttrib : MsgHandler
    {
        public string GetName()
        {
            return "MSG_NOTIFY_ATTRIB";
        }

        public void Go(LPCValue para)
        {
            ME.user.dbase.Aborb(para.AsMapping);
        }
    }
}

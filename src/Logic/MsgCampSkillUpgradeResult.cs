/*
 * Handles msg_camp_skill_upgrade_result; Go receives the payload and does nothing with it.
 */
using Logic;
using Logic.LPC;

namespace Logic
{
    public class MsgCampSkillUpgradeResult : MsgHandler
    {
        public string GetName()
        {
            return "msg_camp_skill_upgrade_result";
        }

        public void Go(LPCValue para)
        {
        }
    }
}

/*
 * Handles msg_arena_bonus_result by reading the result value from the payload mapping and showing
 * it through RewardDialog.ShowReward.
 */
using Logic;
using Logic.LPC;

namespace Logic
{
    public class MsgArenaBonusResult : MsgHandler
    {
        public string GetName()
        {
            return "msg_arena_bonus_result";
        }

        public void Go(LPCValue para)
        {
            LPCValue result = para.AsMapping["result"];
            RewardDialog.ShowReward(result);
        }
    }
}

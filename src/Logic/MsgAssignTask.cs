/*
 * Handles msg_assign_task by only tracing the task_name field; no task state is changed here.
 */
using Logic;
using Logic.LPC;

namespace Logic
{
    public class MsgAssignTask : MsgHandler
    {
        public string GetName()
        {
            return "msg_assign_task";
        }

        public void Go(LPCValue para)
        {
            App.log.Trace("MsgAssignTask.cs", "领取任务：{0}", para.AsMapping["task_name"].AsString);
        }
    }
}

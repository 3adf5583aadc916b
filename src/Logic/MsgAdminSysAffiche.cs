/*
 * Turns an admin system notice into a courtesy-type chat message added to ChatRoomM, and also
 * shows the text in the notice panel when its priority equals the interrupt level.
 */
using Logic;
using Logic.LPC;

namespace Logic
{
	public class MsgAdminSysAffiche : MsgHandler
	{
		public string GetName()
		{
			return "msg_admin_sys_affiche";
		}

		public void Go(LPCValue para)
		{
            LPCValue chatMsg = LPCValueFactory.CreateMapping();
            chatMsg.AsMapping["type"] = LPCValueFactory.Create((int)ChatRoomM.MESSAGE_TYPE.MT_COURTESY);
            chatMsg.AsMapping["message"] = para.AsMapping["msg"];

            ChatRoomM.AddMessage(chatMsg);

            string notice = chatMsg.AsMapping["message"].AsString;
            int priority = para.AsMapping["priority"].AsInt;
            // An empty or null notice never opens the panel, even at interrupt priority.
            if (!string.IsNullOrEmpty(notice) && priority == (int)NoticeMsgUI.Priority.PR_INTERRUPT){
                NoticeMsgUI.ShowPanel(notice);
            }
		}
	}
}

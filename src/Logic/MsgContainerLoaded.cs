/*
 * Copies the payload's lazy_load value into the dbase mapping, then passes the type and that dbase
 * to ContainerM.ContainerLoaded.
 */
using Logic;
using Logic.LPC;

namespace Logic
{
    public class MsgContainerLoaded : MsgHandler
    {
        public string GetName()
        {
            return "msg_container_loaded";
        }

        public void Go(LPCValue para)
        {
            LPCMapping values = para.AsMapping;
            values["dbase"].AsMapping["lazy_load"] = values["lazy_load"];
            ContainerM.ContainerLoaded(values["type"].AsInt, values["dbase"]);
        }
    }
}

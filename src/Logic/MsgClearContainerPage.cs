/*
 * Destroys every property on one page of the player's baggage, the page named by a
 * msg_clear_container_page payload. A payload without a page key does nothing.
 */
using System.Collections.Generic;
using Logic;
using Logic.LPC;

namespace Logic
{
    public class MsgClearContainerPage : MsgHandler
    {
        public string GetName()
        {
            return "msg_clear_container_page";
        }

        public void Go(LPCValue para)
        {
            LPCMapping values = para.AsMapping;
            if (!values.ContainsKey("page"))
            {
                return;
            }

            int page = values["page"].AsInt;
            Dictionary<string, Property> carry = ME.user.baggage.GetPageCarry(page);
            // Looping over a copy keeps the enumeration valid even if Destroy removes entries from
            // the dictionary that GetPageCarry returned.
            foreach (Property prop in new List<Property>(carry.Values))
            {
                prop.Destroy();
            }
        }
    }
}

/*
 * Forwards the event and value strings of a msg_ad_track_event payload to ADSupport.TrackEvent,
 * with an empty third argument.
 */
using Logic;
using Logic.LPC;

namespace Logic
{
    public class MsgAdTrackEvent : MsgHandler
    {
        public string GetName()
        {
            return "msg_ad_track_event";
        }

        public void Go(LPCValue para)
        {
            LPCMapping data = para.AsMapping;
            ADSupport.TrackEvent(data["event"].AsString, data["value"].AsString, string.Empty);
        }
    }
}

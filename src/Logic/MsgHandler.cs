using Logic.LPC;

namespace Logic
{
    /// <summary>
    /// Handles the server message named by GetName; MsgM registers every one.
    /// </summary>
    public interface MsgHandler
    {
        string GetName();

        void Go(LPCValue para);
    }
}

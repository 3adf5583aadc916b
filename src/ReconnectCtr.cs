/// <summary>
/// Reconnects after a lost connection; normalDisconnect is set when the client closes the
/// connection itself, so no reconnect follows.
/// </summary>
public class ReconnectCtr
{
    public static bool normalDisconnect;
}

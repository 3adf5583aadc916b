using Logic.LPC;

namespace Logic.Operation
{
    /// <summary>
    /// Logs in at the account server: connects to it and sends the account, the password, the
    /// client's version and the extra fields.
    /// </summary>
    public static class CmdLoginAAA
    {
        public static void Go(string account, string password, string ip, int port, string ver, LPCValue extra)
        {
            Communicate.Connect(ip, port);
            Communicate.AccountInfo.Set("account", LPCValueFactory.Create(account));
            Communicate.Send2GS("CMD_LOGIN_AAA", Operation.PackArgs("account", account, "password", password, "version", ver, "extra", extra));
        }
    }
}

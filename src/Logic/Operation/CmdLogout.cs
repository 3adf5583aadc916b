namespace Logic.Operation
{
    /// <summary>
    /// Tells the server the player logs out.
    /// </summary>
    public static class CmdLogout
    {
        public static void Go()
        {
            Communicate.Send2GS("CMD_LOGOUT", Operation.PackArgs());
        }
    }
}

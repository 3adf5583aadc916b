namespace Logic.Operation
{
    /// <summary>
    /// Buys the next world boss inspire, which raises the player's damage for a while.
    /// </summary>
    public static class CmdHearten
    {
        public static void Go()
        {
            Communicate.Send2GS("CMD_HEARTEN", Operation.PackArgs());
        }
    }
}

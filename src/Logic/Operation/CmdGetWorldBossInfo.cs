namespace Logic.Operation
{
    /// <summary>
    /// Asks the server for the world boss info; it answers with MSG_NOTIFY_WORLD_BOSS_INFO.
    /// </summary>
    public static class CmdGetWorldBossInfo
    {
        public static void Go()
        {
            Communicate.Send2GS("CMD_GET_WORLD_BOSS_INFO", Operation.PackArgs());
        }
    }
}

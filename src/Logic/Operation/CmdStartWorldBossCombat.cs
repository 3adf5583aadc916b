namespace Logic.Operation
{
    /// <summary>
    /// Starts a fight with the world boss: mode 0 is free once the fight cooldown is over, mode 1
    /// pays gems to fight during it.
    /// </summary>
    public static class CmdStartWorldBossCombat
    {
        public static void Go(int mode)
        {
            Communicate.Send2GS("CMD_START_WORLD_BOSS_COMBAT", Operation.PackArgs("mode", mode));
        }
    }
}

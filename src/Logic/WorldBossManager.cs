using Logic.LPC;

namespace Logic
{
    /// <summary>
    /// The world boss event: the boss, the tops and the end time that MSG_NOTIFY_WORLD_BOSS_INFO
    /// brings, the player's own figures from the world_boss_* fields of the player's dbase, and
    /// the requests for the event's rewards.
    /// </summary>
    public static class WorldBossManager
    {
        static Dbase info = new Dbase();

        /// <summary>
        /// Takes the fields of a MSG_NOTIFY_WORLD_BOSS_INFO message; fields it leaves out keep
        /// their values.
        /// </summary>
        public static void Absorb(LPCMapping data)
        {
            info.Aborb(data);
        }

        /// <summary>
        /// Forgets the boss, the tops and the player's rank until fresh info arrives. The end time
        /// is kept, so the event stays open or closed meanwhile.
        /// </summary>
        public static void Clear()
        {
            LPCValue end = LPCValueFactory.Create(endTime);
            info = new Dbase();
            info.Set("end_time", end);
        }

        /// <summary>
        /// When the event ends, in server time.
        /// </summary>
        public static int endTime
        {
            get { return info.Query("end_time", 0); }
        }

        public static bool IsOpen()
        {
            return Communicate.ServerTime < endTime;
        }

        public static string bossName
        {
            get { return info.Query("name", string.Empty); }
        }

        public static int bossLevel
        {
            get { return info.Query("level", 0); }
        }

        public static int bossIconId
        {
            get { return info.Query("icon", 0); }
        }

        public static int bossCurrentHp
        {
            get { return info.Query("hp", 0); }
        }

        public static int bossTotalHp
        {
            get { return info.Query("max_hp", 0); }
        }

        /// <summary>
        /// The player's place on the damage top, 0 when unranked.
        /// </summary>
        public static int userRank
        {
            get { return info.Query("rank", 0); }
        }

        /// <summary>
        /// The top fighters, first place first, each (["name", "damage"]).
        /// </summary>
        public static LPCValue topInfo
        {
            get { return info.Query("top", LPCValueFactory.CreateArray()); }
        }

        /// <summary>
        /// Who dealt the killing blow, (["name"]); undefined or empty while the boss lives.
        /// </summary>
        public static LPCValue killerInfo
        {
            get { return info.Query("killer", new LPCValue()); }
        }

        /// <summary>
        /// The reward text of each place: 1 to 10 the top, 11 the killer, 12 every other fighter.
        /// </summary>
        public static LPCValue rewards
        {
            get { return info.Query("rewards", LPCValueFactory.CreateArray()); }
        }

        /// <summary>
        /// The damage the player's fight info holds.
        /// </summary>
        public static int GetUserDamager()
        {
            return ME.user.dbase.Query("world_boss_fight_info/damage", 0);
        }

        /// <summary>
        /// When the player joined the earlier event whose damage the fight info still holds; 0 once
        /// it holds the damage of the current one.
        /// </summary>
        public static int LastJoinTime()
        {
            return ME.user.dbase.Query("world_boss_fight_info/last_join_time", 0);
        }

        /// <summary>
        /// Whether a reward of the event waits to be taken.
        /// </summary>
        public static bool CanGetReward()
        {
            return ME.user.QueryAttrib("world_boss_bonus") != 0;
        }

        /// <summary>
        /// The count of the next step reward, 0 when none is left.
        /// </summary>
        public static int GetNextStepReward()
        {
            return ME.user.dbase.Query("world_boss_step_bonus/count", 0);
        }

        /// <summary>
        /// Whether the player's damage has reached the next step reward.
        /// </summary>
        public static bool CanGetStepReward()
        {
            return ME.user.dbase.Query("world_boss_step_bonus/ready", 0) != 0;
        }

        /// <summary>
        /// Asks the server for the reward of the last event; it answers with world_boss_bonus.
        /// </summary>
        public static void GetLastReward()
        {
            Communicate.Send2GS("CMD_WORLD_BOSS_GET_LAST_REWARD", Operation.Operation.PackArgs());
        }

        public static void GetReward()
        {
            Communicate.Send2GS("CMD_WORLD_BOSS_GET_REWARD", Operation.Operation.PackArgs());
        }

        /// <summary>
        /// Asks the server for the player's step reward; it answers with world_boss_step_bonus.
        /// </summary>
        public static void GetLastStepReward()
        {
            Communicate.Send2GS("CMD_WORLD_BOSS_GET_LAST_STEP_REWARD", Operation.Operation.PackArgs());
        }

        public static void GetStepReward()
        {
            Communicate.Send2GS("CMD_WORLD_BOSS_GET_STEP_REWARD", Operation.Operation.PackArgs());
        }
    }
}

namespace Logic
{
    /// <summary>
    /// The combat as the client shows it.
    /// </summary>
    public static class CombatM
    {
        /// <summary>
        /// Whether the combats play by themselves, without the player's orders.
        /// </summary>
        public static bool EnableAutoCombat;
    }
}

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

        /// <summary>
        /// Ends the combat animation: what still plays or waits to be played is dropped.
        /// </summary>
        public static void EndAnimation()
        {
            Scene.Stop();
            ActionFactory.Clear();
        }
    }
}

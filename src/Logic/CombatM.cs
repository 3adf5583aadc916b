namespace Logic
{
    /// <summary>
    /// The combat as the client shows it.
    /// </summary>
    public static class CombatM
    {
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

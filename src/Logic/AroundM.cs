namespace Logic
{
    /// <summary>
    /// What is around the player: its dbase holds the current room at "current_room/room".
    /// </summary>
    public static class AroundM
    {
        public static Dbase dbase = new Dbase();
    }
}

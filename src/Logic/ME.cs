/*
 * Shared static state of the local player; GetRid reads the rid of the current user.
 */
namespace Logic
{
    /// <summary>
    /// The local player.
    /// </summary>
    public static class ME
    {
        public static User user = new User();
        public static bool isInGame;
        public static int serverID;

        public static string GetRid()
        {
            return user.rid;
        }
    }
}

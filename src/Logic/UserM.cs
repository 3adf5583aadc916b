using Logic.LPC;

namespace Logic
{
    public static class UserM
    {
        /// <summary>
        /// Creates the user of rid from its data.
        /// </summary>
        public static User CreateUser(string rid, LPCMapping data)
        {
            User user = new User();
            user.Init(rid, data);
            return user;
        }
    }
}

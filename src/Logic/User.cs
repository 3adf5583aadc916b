namespace Logic
{
    /// <summary>
    /// The player's character, whose attributes such as "level" and "gem" sit in its dbase.
    /// </summary>
    public class User
    {
        public Dbase dbase = new Dbase();
        public Status status;

        public User()
        {
            status = new Status(dbase);
        }

        public int QueryAttrib(string attrib)
        {
            return dbase.Query<int>(attrib, 0);
        }
    }
}

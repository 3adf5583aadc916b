namespace Logic
{
    /// <summary>
    /// The player's character, whose attributes such as "level" and "gem" sit in its dbase. It
    /// carries its properties itself: its baggage is its own pages.
    /// </summary>
    public class User : Container
    {
        public Status status;

        public User()
        {
            status = new Status(dbase);
        }

        public Container baggage
        {
            get { return this; }
        }

        public int QueryAttrib(string attrib)
        {
            return dbase.Query<int>(attrib, 0);
        }
    }
}

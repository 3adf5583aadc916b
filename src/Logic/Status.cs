namespace Logic
{
    /// <summary>
    /// An object's statuses, such as "COMBAT", kept as non-zero fields of its dbase's "status".
    /// </summary>
    public class Status
    {
        Dbase dbase;

        public Status(Dbase dbase)
        {
            this.dbase = dbase;
        }

        public bool CheckStatus(string status)
        {
            return dbase.Query<int>("status/" + status, 0) != 0;
        }
    }
}

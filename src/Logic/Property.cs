using Logic.LPC;

namespace Logic
{
    /// <summary>
    /// An object of the game world, known by its rid, with its data in its dbase. A carried object
    /// has an owner, the Container whose page holds it at its "pos".
    /// </summary>
    public class Property
    {
        public string rid;
        public Dbase dbase = new Dbase();
        public Move move;
        public Container owner;

        public Property()
        {
            move = new Move(this);
        }

        /// <summary>
        /// Gives the object its rid and data; it can then be found by the rid.
        /// </summary>
        public void Init(string rid, LPCMapping data)
        {
            this.rid = rid;
            dbase.Aborb(data);
            Rid.Add(this);
        }

        /// <summary>
        /// Destroys the object: it leaves its owner's page and is no longer found by its rid.
        /// </summary>
        public void Destroy()
        {
            if (owner != null)
            {
                string pos = dbase.Query("pos", string.Empty);
                owner.GetPageCarry(Container.PageOf(pos)).Remove(pos);
            }
            Rid.Remove(rid);
        }
    }
}

using Logic.LPC;

namespace Logic
{
    /// <summary>
    /// Where an object stands: its "pos", "direction" and "room" in its dbase.
    /// </summary>
    public class Move
    {
        Property owner;

        public Move(Property owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// The object appears at pos in room.
        /// </summary>
        public void Appear(string pos, int direction, string room)
        {
            owner.dbase.Set("room", LPCValueFactory.Create(room));
            Appear(pos, direction);
        }

        /// <summary>
        /// The object appears at pos in the room it is in.
        /// </summary>
        public void Appear(string pos, int direction)
        {
            owner.dbase.Set("pos", LPCValueFactory.Create(pos));
            owner.dbase.Set("direction", LPCValueFactory.Create(direction));
        }
    }
}

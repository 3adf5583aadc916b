/*
 * Ordered list of LPC values behind an array LPCValue; Values returns the live list itself, which
 * LPCValue.Write walks to write the elements in the order they were added.
 */
using System.Collections.Generic;

namespace Logic.LPC
{
    public class LPCArray
    {
        readonly List<LPCValue> values = new List<LPCValue>();

        public void Add(LPCValue v)
        {
            values.Add(v);
        }

        public LPCValue this[int index]
        {
            get { return values[index]; }
        }

        public int Count
        {
            get { return values.Count; }
        }

        public List<LPCValue> Values
        {
            get { return values; }
        }
    }
}

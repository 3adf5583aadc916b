using System.Collections.Generic;

namespace Logic.LPC
{
    /// <summary>
    /// String keys to LPC values, in insertion order. Reading a missing key gives null; Add throws
    /// on a key that is already there.
    /// </summary>
    public class LPCMapping
    {
        readonly Dictionary<string, LPCValue> values = new Dictionary<string, LPCValue>();
        readonly List<string> order = new List<string>();

        public LPCValue this[string key]
        {
            get
            {
                LPCValue v;
                return values.TryGetValue(key, out v) ? v : null;
            }
            set
            {
                if (!values.ContainsKey(key))
                    order.Add(key);
                values[key] = value;
            }
        }

        public void Add(string key, LPCValue v)
        {
            values.Add(key, v);
            order.Add(key);
        }

        public bool Remove(string key)
        {
            order.Remove(key);
            return values.Remove(key);
        }

        public bool ContainsKey(string key)
        {
            return values.ContainsKey(key);
        }

        public int Count
        {
            get { return values.Count; }
        }

        /// <summary>
        /// The keys as LPC strings, a copy that stays valid while the mapping changes.
        /// </summary>
        public List<LPCValue> Keys
        {
            get { return order.ConvertAll(k => LPCValueFactory.Create(k)); }
        }

        internal IEnumerable<KeyValuePair<string, LPCValue>> Pairs
        {
            get
            {
                foreach (string k in order)
                    yield return new KeyValuePair<string, LPCValue>(k, values[k]);
            }
        }
    }
}

using System.Collections.Generic;
using Logic.LPC;

namespace Logic
{
    /// <summary>
    /// An object's data: an LPC mapping addressed by paths such as "current_room/room". Triggers
    /// registered on a top-level field run whenever that field or a path under it is set.
    /// </summary>
    public class Dbase
    {
        LPCValue data = LPCValueFactory.CreateMapping();
        Dictionary<string, KeyValuePair<string[], Task>> triggers = new Dictionary<string, KeyValuePair<string[], Task>>();

        /// <summary>
        /// The value at path, or def when any part of the path is missing. T is int, string or
        /// LPCValue.
        /// </summary>
        public T Query<T>(string path, T def)
        {
            LPCValue v = data;
            foreach (string key in path.Split('/'))
            {
                if (!v.IsMapping)
                {
                    return def;
                }
                v = v.AsMapping[key];
                if (v == null)
                {
                    return def;
                }
            }
            if (typeof(T) == typeof(int))
            {
                return (T)(object)v.AsInt;
            }
            if (typeof(T) == typeof(string))
            {
                return (T)(object)v.AsString;
            }
            return (T)(object)v;
        }

        /// <summary>
        /// Sets the value at path, creating the mappings on the way.
        /// </summary>
        public void Set(string path, LPCValue value)
        {
            string[] keys = path.Split('/');
            LPCMapping m = data.AsMapping;
            for (int i = 0; i < keys.Length - 1; i++)
            {
                if (m[keys[i]] == null || !m[keys[i]].IsMapping)
                {
                    m[keys[i]] = LPCValueFactory.CreateMapping();
                }
                m = m[keys[i]].AsMapping;
            }
            m[keys[keys.Length - 1]] = value;
            Trigger(keys[0]);
        }

        /// <summary>
        /// Absorbs every field of the mapping, replacing the fields already there.
        /// </summary>
        public void Aborb(LPCMapping values)
        {
            foreach (LPCValue key in values.Keys)
            {
                Set(key.AsString, values[key.AsString]);
            }
        }

        public void RegisterTriggerField(string id, string[] fields, Task cb)
        {
            triggers[id] = new KeyValuePair<string[], Task>(fields, cb);
        }

        public void RemoveTriggerField(string id)
        {
            triggers.Remove(id);
        }

        void Trigger(string field)
        {
            foreach (var trigger in new List<KeyValuePair<string[], Task>>(triggers.Values))
            {
                if (System.Array.IndexOf(trigger.Key, field) >= 0)
                {
                    trigger.Value(field, new object[] { data.AsMapping[field] });
                }
            }
        }
    }
}

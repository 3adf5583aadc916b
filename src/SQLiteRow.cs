/*
 * Holds one database row as a field-name-to-object map. It offers typed lookup, string and LPC
 * conversions, and copying. Copy duplicates the map but shares the stored value objects.
 */
using UnityEngine;
using System;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using Logic;
using Logic.LPC;

public class SQLiteRow : IRow {
    private Dictionary<string, object> values;

    public SQLiteRow() {
        values = new Dictionary<string, object>();
    }

    public SQLiteRow(int capcity) {
        values = new Dictionary<string, object>(capcity);
    }

    public bool IsEmpty {
        get {
            return values.Count < 1;
        }
    }

    /// <summary>
    /// Add throws on a field name already present, while Replace inserts or overwrites.
    /// </summary>
    public void Add(string field, object v) {
        values.Add(field, v);
    }

    public void Replace(string field, object v) {
        values[field] = v;
    }

    /// <summary>
    /// A stored value is cast directly, so a T that does not match the stored type throws. A
    /// missing field gives 0 when T is int and null otherwise.
    /// </summary>
    public T Query<T>(string field) {
        if (values.ContainsKey(field)) {
            return (T)values[field];
        }
        if (typeof(int) == typeof(T)) {
            return (T)(object)0;
        }
        return (T)(object)null;
    }

    /// <summary>
    /// Null values stay null in the result instead of becoming text.
    /// </summary>
    public Dictionary<string, string> Raw() {
        Dictionary<string, string> ret = new Dictionary<string, string>(values.Count);
        foreach (var kv in values) {
            ret.Add(kv.Key, kv.Value != null ? kv.Value.ToString() : null);
        }
        return ret;
    }

    /// <summary>
    /// Only string and int values are kept. Strings are parsed back by LPCRestoreString and ints
    /// are wrapped directly. Values of other types, and nulls, are left out: a row {a=5, b=2.5}
    /// converts to a mapping holding only a.
    /// </summary>
    public LPCValue Convert() {
        LPCValue propVal = LPCValueFactory.CreateMapping();
        foreach (KeyValuePair<string, object> kv in values) {
            string key = kv.Key;
            object val = kv.Value;
            LPCValue restoreVal = null;
            if (val is string) {
                restoreVal = LPCRestoreString.RestoreFromString((string)val);
            }
            else if (val is int) {
                restoreVal = LPCValueFactory.Create((int)val);
            }
            if (restoreVal != null) {
                propVal.AsMapping.Add(key, restoreVal);
            }
        }
        return propVal;
    }



    /// <summary>
    /// Each field is written as key=value followed by a comma, so {id=3, name=null} gives
    /// "id=3,name=null," and an empty row gives an empty string.
    /// </summary>
    public override string ToString() {
        string rt = string.Empty;
        foreach (KeyValuePair<string, object> kv in values) {
            if (kv.Value != null) {
                rt += string.Format("{0}={1},", kv.Key, kv.Value.ToString());
            }
            else {
                rt += string.Format("{0}=null,", kv.Key);
            }
        }
        return rt;
    }

    public bool ContainsField(string field) {
        return values.ContainsKey(field);
    }
    public SQLiteRow Copy() {
        SQLiteRow ret = new SQLiteRow();
        foreach (KeyValuePair<string, object> kv in values) {
            ret.Add(kv.Key, kv.Value);
        }
        return ret;
    }
}

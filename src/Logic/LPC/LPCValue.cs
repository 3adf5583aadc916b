/*
 * Holds one LPC value as a tagged union: type says which of the value fields is in use, each
 * constructor sets that pair, and the As* accessors call Check before they read. ToString and
 * Write serialize recursively, arrays through LPCArray.Values and mappings through
 * LPCMapping.Pairs in insertion order. WriteString escapes quotes, backslashes and the newline,
 * return and tab characters so that LPCRestoreString can read them back.
 */
using System;
using System.Globalization;
using System.Text;

namespace Logic.LPC
{
    /// <summary>
    /// One LPC value: an int, a float, a string, an array, a mapping, or undefined. The As*
    /// accessors throw when the value holds another type. ToString writes the LPC string form that
    /// LPCRestoreString reads back.
    /// </summary>
    public class LPCValue
    {
        enum ValueType { Undefined, Int, Float, String, Array, Mapping }

        /// <summary>
        /// Only the field that matches type holds a value; the others keep their defaults.
        /// </summary>
        ValueType type;
        int intValue;
        float floatValue;
        string stringValue;
        LPCArray arrayValue;
        LPCMapping mappingValue;

        /// <summary>
        /// The only public constructor gives an undefined value; the typed constructors are
        /// internal and are called by LPCValueFactory.
        /// </summary>
        public LPCValue()
        {
            type = ValueType.Undefined;
        }

        internal LPCValue(int v)
        {
            type = ValueType.Int;
            intValue = v;
        }

        internal LPCValue(float v)
        {
            type = ValueType.Float;
            floatValue = v;
        }

        internal LPCValue(string v)
        {
            type = ValueType.String;
            stringValue = v;
        }

        internal LPCValue(LPCArray v)
        {
            type = ValueType.Array;
            arrayValue = v;
        }

        internal LPCValue(LPCMapping v)
        {
            type = ValueType.Mapping;
            mappingValue = v;
        }

        public bool IsUndefined
        {
            get { return type == ValueType.Undefined; }
        }

        public bool IsArray
        {
            get { return type == ValueType.Array; }
        }

        public bool IsMapping
        {
            get { return type == ValueType.Mapping; }
        }

        /// <summary>
        /// There is no conversion between types: AsInt on a float value throws
        /// InvalidCastException, as does AsFloat on an int.
        /// </summary>
        public int AsInt
        {
            get { Check(ValueType.Int); return intValue; }
        }

        public float AsFloat
        {
            get { Check(ValueType.Float); return floatValue; }
        }

        public string AsString
        {
            get { Check(ValueType.String); return stringValue; }
        }

        public LPCArray AsArray
        {
            get { Check(ValueType.Array); return arrayValue; }
        }

        public LPCMapping AsMapping
        {
            get { Check(ValueType.Mapping); return mappingValue; }
        }

        void Check(ValueType wanted)
        {
            if (type != wanted)
                throw new InvalidCastException(string.Format("LPC value is {0}, not {1}", type, wanted));
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            Write(sb);
            return sb.ToString();
        }

        /// <summary>
        /// Ints as digits, floats always with a decimal point, strings quoted with \ escapes,
        /// arrays as ({a,b,}), mappings as (["k":v,]), and undefined as 0.
        /// </summary>
        internal void Write(StringBuilder sb)
        {
            switch (type)
            {
                case ValueType.Int:
                    // The invariant culture keeps the digits free of locale-specific signs.
                    sb.Append(intValue.ToString(CultureInfo.InvariantCulture));
                    break;
                case ValueType.Float:
                    // The format always writes at least one decimal, so a float never reads back
                    // as an int: 3f writes "3.0", 2.5f writes "2.5", and up to eight decimals are
                    // kept.
                    sb.Append(floatValue.ToString("0.0#######", CultureInfo.InvariantCulture));
                    break;
                case ValueType.String:
                    WriteString(sb, stringValue);
                    break;
                case ValueType.Array:
                    // Every element, the last one included, is followed by a comma: the ints 1 and
                    // 2 give "({1,2,})", which Separator accepts.
                    sb.Append("({");
                    foreach (LPCValue v in arrayValue.Values)
                    {
                        v.Write(sb);
                        sb.Append(',');
                    }
                    sb.Append("})");
                    break;
                case ValueType.Mapping:
                    sb.Append("([");
                    foreach (var kv in mappingValue.Pairs)
                    {
                        // Keys are always written as quoted strings, so RestoreFromString reads
                        // them back through ReadString.
                        WriteString(sb, kv.Key);
                        sb.Append(':');
                        kv.Value.Write(sb);
                        sb.Append(',');
                    }
                    sb.Append("])");
                    break;
                default:
                    // Undefined is written as 0, so after a round trip through LPCRestoreString it
                    // comes back as the int 0, not as undefined.
                    sb.Append('0');
                    break;
            }
        }

        static void WriteString(StringBuilder sb, string s)
        {
            sb.Append('"');
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    default: sb.Append(c); break;
                }
            }
            sb.Append('"');
        }
    }
}

using Logic.LPC;

namespace Logic.Operation
{
    /// <summary>
    /// Helpers of the commands sent to the server.
    /// </summary>
    public static class Operation
    {
        /// <summary>
        /// Packs key/value pairs into an LPC mapping; values are ints, floats, strings or LPC values.
        /// </summary>
        public static LPCValue PackArgs(params object[] kv)
        {
            LPCValue args = LPCValueFactory.CreateMapping();
            for (int i = 0; i + 1 < kv.Length; i += 2)
            {
                object v = kv[i + 1];
                LPCValue value = v as LPCValue;
                if (v is int)
                {
                    value = LPCValueFactory.Create((int)v);
                }
                else if (v is float)
                {
                    value = LPCValueFactory.Create((float)v);
                }
                else if (v is string)
                {
                    value = LPCValueFactory.Create((string)v);
                }
                args.AsMapping[(string)kv[i]] = value;
            }
            return args;
        }
    }
}

/*
 * Wraps ints, floats and strings in LPC values, and gives each array or mapping value a new empty
 * container, so values from two calls never share contents.
 */
namespace Logic.LPC
{
    public static class LPCValueFactory
    {
        public static LPCValue Create(int v)
        {
            return new LPCValue(v);
        }

        public static LPCValue Create(float v)
        {
            return new LPCValue(v);
        }

        public static LPCValue Create(string v)
        {
            return new LPCValue(v);
        }

        public static LPCValue CreateArray()
        {
            return new LPCValue(new LPCArray());
        }

        public static LPCValue CreateMapping()
        {
            return new LPCValue(new LPCMapping());
        }
    }
}

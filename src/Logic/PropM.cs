using System.Globalization;
using Logic.LPC;

namespace Logic
{
    /// <summary>
    /// The props (stat bonuses), given as [prop id, value] arrays.
    /// </summary>
    public static class PropM
    {
        /// <summary>
        /// The text of a prop [id, float value]: its value, such as "24.5", which the caller's
        /// format string places.
        /// </summary>
        public static string GetPropDesc(LPCValue prop)
        {
            return prop.AsArray[1].AsFloat.ToString(CultureInfo.InvariantCulture);
        }
    }
}

using UnityEngine;

namespace Logic
{
    public static class GameUtil
    {
        /// <summary>
        /// Milliseconds on the device's clock.
        /// </summary>
        public static int Tick
        {
            get { return (int)(Time.realtimeSinceStartup * 1000); }
        }

        /// <summary>
        /// Splits s at every sep, keeping empty parts.
        /// </summary>
        public static string[] Explode(string s, string sep)
        {
            return s.Split(new string[] { sep }, System.StringSplitOptions.None);
        }
    }
}

// Stand-in for UnityEngine.Time, advanced by Engine.Frame: time and deltaTime follow timeScale,
// realtimeSinceStartup counts the frames' unscaled time.
namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static float timeScale = 1;

        internal static void Reset()
        {
            time = deltaTime = realtimeSinceStartup = 0;
            timeScale = 1;
        }

        internal static void Advance(float unscaled)
        {
            realtimeSinceStartup += unscaled;
            deltaTime = unscaled * timeScale;
            time += deltaTime;
        }
    }
}

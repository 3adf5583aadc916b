// Stand-in for the ad services' bridge: prints what it is told.
using System;

public static class ADSupport
{
    public static void ActivateAD(string ev, string a, string b, string c)
    {
        Console.WriteLine("[ad] ActivateAD {0} {1} {2} {3}", ev, a, b, c);
    }

    public static void TrackEvent(string ev, string value, string extra)
    {
        Console.WriteLine("[ad] TrackEvent {0} {1} {2}", ev, value, extra);
    }
}

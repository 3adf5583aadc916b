// Stand-in for the TalkingData Game Analytics SDK: prints what it is told.
using System;

public static class TalkingDataGA
{
    public static void OnStart(string appId, string channelId)
    {
        Console.WriteLine("[talkingdata] OnStart {0} {1}", appId, channelId);
    }
}

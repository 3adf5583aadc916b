// Stand-in for the Chartboost ad service: prints what it is told.
using System;

public static class Chartboost
{
    public static void Init()
    {
        Console.WriteLine("[chartboost] Init");
    }

    public static void Start()
    {
        Console.WriteLine("[chartboost] Start");
    }
}

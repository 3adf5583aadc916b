// Stand-in for the platform's common SDK bridge: prints what it is told and is ready at once.
using System;

public static class QCCommonSDK
{
    public static void CheckSupport()
    {
        Console.WriteLine("[qccommonsdk] CheckSupport");
    }

    public static bool IsInitFinished()
    {
        return true;
    }
}

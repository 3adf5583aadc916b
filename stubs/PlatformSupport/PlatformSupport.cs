// Stand-in for the platform's sign-in SDK bridge: the game subscribes to its results, and the
// sign-in service delivers them through AuthResult and Logout, which print what they deliver.
using System;
using System.Collections.Generic;

public static class PlatformSupport
{
    public delegate void ResultHandler(int status, IDictionary<string, string> args);

    public static event ResultHandler doAuthResult;
    public static event ResultHandler doLogout;

    public static void AuthResult(int status, IDictionary<string, string> args)
    {
        Console.WriteLine("[platformsupport] auth result {0} {1}", status, string.Join("&", args));
        if (doAuthResult != null)
            doAuthResult(status, args);
    }

    public static void Logout(int status, IDictionary<string, string> args)
    {
        Console.WriteLine("[platformsupport] logout {0} {1}", status, string.Join("&", args));
        if (doLogout != null)
            doLogout(status, args);
    }
}

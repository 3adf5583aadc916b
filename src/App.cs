using UnityEngine;

/// <summary>
/// The client's application state: its version, fonts, the alert box and the log.
/// </summary>
public static class App
{
    /// <summary>
    /// The client's version, sent with the server-list request and the login.
    /// </summary>
    public static string ver = "1.0.0";
    public static bool debug;
    public static bool dynamicFont;
    public static UIFont artFont;
    public static Alert alart = new Alert();
    public static Log log = new Log();

    static bool isInit;

    public static bool IsInit
    {
        get { return isInit; }
    }

    public static void Init()
    {
        isInit = true;
    }

    public static void Exit()
    {
        Application.Quit();
    }

    /// <summary>
    /// The alert box; text is what it shows.
    /// </summary>
    public class Alert
    {
        public string text;

        public void Show(string msg)
        {
            text = msg;
            Debug.LogWarning("[alert] " + msg);
        }
    }

    public class Log
    {
        public void Error(string tag, string fmt, params object[] args)
        {
            Debug.LogError(tag + ": " + string.Format(fmt, args));
        }

        public void Trace(string tag, string fmt, params object[] args)
        {
            Debug.Log(tag + ": " + string.Format(fmt, args));
        }

        public void To(string channel, string msg)
        {
            Debug.Log("[" + channel + "] " + msg);
        }

        public void Print(string fmt, params object[] args)
        {
            Debug.Log(string.Format(fmt, args));
        }
    }
}

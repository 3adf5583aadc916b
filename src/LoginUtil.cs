/// <summary>
/// Login helpers; platform names the client sent with a platform SDK's login, as
/// Login3rdUI.Platform does with the 3rd-party login.
/// </summary>
public class LoginUtil
{
    public static string platform
    {
        get { return Login3rdUI.Platform; }
    }
}

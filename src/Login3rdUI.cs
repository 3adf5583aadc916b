/// <summary>
/// The third-party login screen; Platform names the client sent with the login.
/// </summary>
public class Login3rdUI
{
    public static string Platform = "android";
}

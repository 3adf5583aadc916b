/*
 * Tests the third-party SDK login flow end to end: Sdk3rd takes the device's answer from
 * AndroidJavaObject.loginResult, a CMD_LOGIN_AAA command reaches a local TCP server whose Received
 * list records each command, and progress is written to the console. The constructor uses
 * reflection to point the static GameSetting aaa_port at that server, clears the static login,
 * scene and reconnect flags, adds the Scheduler and PlatformDelegate components, and captures
 * Console.Out. Dispose restores stdout, the default device answer and the saved port, then
 * disconnects and stops the server, so the next test starts from the same state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using Logic;
using UnityEngine;
using Xunit;

public class SdkTests : IDisposable
{
    /// <summary>
    /// Port 0 lets the system pick a free TCP port, which is read back through TcpPort.
    /// </summary>
    readonly StubServer.GameServers server = StubServer.GameServers.Start(new[] { "--tcp", "0" });
    readonly StringWriter output = new StringWriter();
    readonly TextWriter stdout = Console.Out;
    readonly Dictionary<string, string> setting;
    readonly string aaaPort;
    readonly Sdk3rd sdk;
    readonly GameObject button;

    public SdkTests()
    {
        string root = TestEngine.Root;
        TestEngine.Reset();
        Host.Setup(Path.Combine(root, "Assets"), Path.Combine(Path.GetTempPath(), "sdk-tests"), null);
        // The AAA address points at this test's server stand-in.
        setting = (Dictionary<string, string>)typeof(GameSetting).GetProperty("Setting", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        // The saved port lets Dispose put the static setting back for later tests.
        aaaPort = setting["aaa_port"];
        setting["aaa_port"] = server.TcpPort.ToString();
        SdkBase.InitConfig();
        Communicate.Disconnect();
        ME.isInGame = false;
        SceneM.IsLoading = false;
        SceneM.currScene = string.Empty;
        App.alart.text = null;
        ReconnectCtr.normalDisconnect = false;
        new GameObject("Scheduler").AddComponent<Scheduler>();
        new GameObject("PlatformDelegate").AddComponent<PlatformDelegate>();
        sdk = new GameObject("Sdk3rd").AddComponent<Sdk3rd>();
        button = new GameObject("button");
        Console.SetOut(output);
    }

    public void Dispose()
    {
        Console.SetOut(stdout);
        // The device answer is static, so a test that changes it is undone here; the first two
        // tests expect this value.
        AndroidJavaObject.loginResult = "uid=10001&token=device-token&nick=player";
        setting["aaa_port"] = aaaPort;
        Communicate.Disconnect();
        server.Stop();
    }


    [Fact]
    public void LoginThroughConnectSendsTheDevicesAccountToTheAAA()
    {
        sdk.Connect(button);
        // RunUntil gives up after 100 frames, and if nothing arrived, indexing Received[0] then
        // fails the test.
        TestEngine.RunUntil(() => server.Received.Length > 0, 100);

        // The account is the device's uid and the password is empty; the device token and the
        // platform name travel in extra, while nick is not sent.
        Assert.Equal("CMD_LOGIN_AAA ([\"account\":\"10001\",\"password\":\"\",\"version\":\"1.0.0\",\"extra\":(["
            + "\"client\":\"android\",\"token\":\"device-token\",\"3rdplatform\":\"3rd\",]),])", server.Received[0]);
        Assert.Contains("OnLogin(登录到游戏服务器(3rd))", output.ToString());
        // The button stays grayed while the login proceeds; the timeout test shows that a failed
        // login restores it.
        Assert.True(GrayCtr.IsGray(button));
        Assert.Contains("[talkingdata] OnStart td-key-placeholder 3rd", output.ToString());
    }

    [Fact]
    public void ReloginAsksTheDeviceAgainAndSendsItsNewAccount()
    {
        sdk.Connect(button);
        TestEngine.RunUntil(() => server.Received.Length > 0, 100);
        AndroidJavaObject.loginResult = "uid=10002&token=new-token&nick=other";
        // The second argument marks a relogin, which must ask the device again rather than reuse
        // the stored account.
        sdk.Connect(button, true);
        TestEngine.RunUntil(() => server.Received.Length > 1, 100);

        Assert.Equal("CMD_LOGIN_AAA ([\"account\":\"10002\",\"password\":\"\",\"version\":\"1.0.0\",\"extra\":(["
            + "\"client\":\"android\",\"token\":\"new-token\",\"3rdplatform\":\"3rd\",]),])", server.Received[1]);
    }

    [Fact]
    public void WithoutAnAnswerTheLoginFailsAfter120SecondsOfDeviceTime()
    {
        // A null answer means the device never replies, so only the timeout can end the login.
        AndroidJavaObject.loginResult = null;
        sdk.Connect(button);
        // 119 s of frame time falls just short of the 120 s limit, and the next 2 s cross it.
        Engine.Frame(119f);
        Assert.DoesNotContain("OnLogin", output.ToString());

        Engine.Frame(2f);
        Assert.Contains("OnLogin(登录3rd帐号失败)", output.ToString());
        Assert.False(GrayCtr.IsGray(button));
        // A failed device login sends nothing to the server.
        Assert.Empty(server.Received);
    }

    [Fact]
    public void LoginResultPartsSetTheAccountAndLaterDuplicatesWin()
    {
        Assert.True(sdk.bInit);
        Assert.False(sdk.IsLogin());
        // Each part is split at its first '=' only, so token keeps a=b; the later uid=2 replaces
        // uid=1, which leaves 4 distinct keys, with empty mapped to an empty string.
        sdk.OnLoginResult("uid=1&token=a=b&nick=n&uid=2&empty=");

        Assert.Equal("2", sdk.userId);
        Assert.Equal("a=b", sdk.token);
        Assert.Equal("n", sdk.account);
        Assert.Equal(4, sdk.loginInfos.Count);
        Assert.Equal("", sdk.loginInfos["empty"]);
        Assert.True(sdk.IsLogin());
        // Not initialised: not logged in, and Login leaves the account alone.
        sdk.bInit = false;
        sdk.Login();
        Assert.False(sdk.IsLogin());
        Assert.Equal("a=b", sdk.token);
        // Once initialisation comes back, the account kept from before counts as logged in again.
        sdk.OnInitResult("");
        Assert.True(sdk.IsLogin());
        Assert.False(sdk.Charge(6));
    }

    [Fact]
    public void LogoutInGameSendsCmdLogoutElsewhereDisconnectsOnceLoadingEnds()
    {
        Communicate.Connect("127.0.0.1", server.TcpPort);
        ME.isInGame = true;
        // In game, logout sends CMD_LOGOUT and marks the coming disconnect as normal.
        sdk.OnLogout("");
        TestEngine.RunUntil(() => server.Received.Length > 0, 100);
        Assert.Equal("CMD_LOGOUT ([])", server.Received[0]);
        Assert.True(ReconnectCtr.normalDisconnect);

        ME.isInGame = false;
        SceneM.IsLoading = true;
        sdk.OnLogout("");
        // While a scene loads, the disconnect waits: after 100 frames the connection is still up.
        TestEngine.RunUntil(() => !Communicate.IsConnected(), 100);
        Assert.True(Communicate.IsConnected());
        SceneM.IsLoading = false;
        // Once loading ends the client disconnects, and since the player is not in game no second
        // CMD_LOGOUT goes out.
        TestEngine.RunUntil(() => !Communicate.IsConnected(), 100);
        Assert.False(Communicate.IsConnected());
        Assert.Single(server.Received);
    }

    [Fact]
    public void ConfigComesFromThePlatformsSection()
    {
        // Forum and detail settings come from the config section of the recorded login platform.
        Assert.True(sdk.HasForum());
        sdk.OpenForum();
        Assert.Contains("OpenURL http://127.0.0.1:8080/forum", output.ToString());

        ME.serverID = 7;
        // detailId is 32 hex digits with a prefix chosen by detail: 1 adds the server id, and 2
        // also adds userId when it is set, otherwise the account info's account, so server 7 with
        // account acc gives 7_acc_ followed by the digits.
        Assert.Matches("^[0-9a-f]{32}$", sdk.detailId);
        sdk.config["detail"] = "1";
        Assert.Matches("^7_[0-9a-f]{32}$", sdk.detailId);
        sdk.config["detail"] = "2";
        Communicate.AccountInfo.Set("account", Logic.LPC.LPCValueFactory.Create("acc"));
        Assert.Matches("^7_acc_[0-9a-f]{32}$", sdk.detailId);
        sdk.userId = "u";
        Assert.Matches("^7_u_[0-9a-f]{32}$", sdk.detailId);

        // A platform with no config section leaves the config null, so HasForum gives false and
        // detailId throws.
        Sdk3rd.RecordLoginPlatform("none");
        Assert.Null(SdkBase.GetConfig("none"));
        Assert.False(sdk.HasForum());
        Assert.Throws<NullReferenceException>(() => sdk.detailId);
        // The name is set back to empty so this static choice does not carry into later tests.
        Sdk3rd.RecordLoginPlatform(string.Empty);
    }

    [Fact]
    public void AuthResultsLogInOrShowTheFailureAndLogoutReturnsToLogin()
    {
        // Code 3 with a message shows that message; code 4 with no message shows CmdLogin_3
        // formatted with the code, and neither one connects.
        PlatformSupport.AuthResult(3, new Dictionary<string, string> { { "message", "denied" } });
        Assert.Equal("denied", App.alart.text);
        PlatformSupport.AuthResult(4, new Dictionary<string, string>());
        Assert.Equal(string.Format(L.CmdLogin_3, 4), App.alart.text);
        Assert.False(Communicate.IsConnected());

        // Code 0 logs in: the account and password fields go into the command, and every auth
        // field, with client added, goes into extra.
        PlatformSupport.AuthResult(0, new Dictionary<string, string> { { "account", "a" }, { "password", "p" }, { "sid", "9" } });
        TestEngine.RunUntil(() => server.Received.Length > 0, 100);
        Assert.Contains("CMD_LOGIN_AAA ([\"account\":\"a\",\"password\":\"p\",\"version\":\"1.0.0\",\"extra\":(["
            + "\"account\":\"a\",\"password\":\"p\",\"sid\":\"9\",\"client\":\"android\",]),])", server.Received);

        // While a scene loads, logout waits; once loading ends the client disconnects and switches
        // to the Login scene.
        SceneM.IsLoading = true;
        PlatformSupport.Logout(0, new Dictionary<string, string>());
        TestEngine.RunUntil(() => !Communicate.IsConnected(), 100);
        Assert.True(Communicate.IsConnected());
        SceneM.IsLoading = false;
        TestEngine.RunUntil(() => SceneM.currScene == "Login", 100);
        Assert.False(Communicate.IsConnected());
        Assert.Equal("Login", SceneM.currScene);
    }
}

/*
 * Runs the client's startup against a local HTTP server that serves copies of tests/web files from
 * a temporary folder. The server is static and only the first constructor starts it, while every
 * constructor recopies the three files, resets the engine, points Host at the server's port and
 * clears the GameInitCtr, alert and font statics. Because the copy overwrites, a file that one
 * test deletes is back for the next test.
 */
using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

public class StartupTests
{
    // One server stand-in for the whole run, serving a copy of tests/web: the client's web client
    // keeps the proxy of its first request.
    static readonly string temp = Path.Combine(Path.GetTempPath(), "startup-" + Guid.NewGuid().ToString("N"));
    static StubServer.GameServers server;
    readonly string root;

    public StartupTests()
    {
        root = TestEngine.Root;
        foreach (string file in new[] { "serverlist.ini", "ipmap.txt", "autoupdate/web/game_start.php" })
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(temp, "web", file)));
            File.Copy(Path.Combine(root, "tests/web", file), Path.Combine(temp, "web", file), true);
        }
        if (server == null)
            server = StubServer.GameServers.Start(new[] { "--http", "0", "--root", Path.Combine(temp, "web") });
        TestEngine.Reset();
        Host.Setup(Path.Combine(root, "Assets"), Path.Combine(temp, "persistent"), "http://127.0.0.1:" + server.HttpPort);
        GameInitCtr.init = false;
        // Startup must replace 63: RunUntil waits for the value to change, and the failure test
        // checks that it did not.
        GameInitCtr.iCanCreateMummy = 63;
        GameInitCtr.IpMapDomain = string.Empty;
        App.alart.text = null;
        FontSwitchCtr.font = null;
    }


    [Fact]
    public void StartsUpAgainstTheServerStandIn()
    {
        Host.CreateStartObjects();
        // Startup counts as done when init is set and both values read from the server have
        // arrived; 300 frames of 0.1 s allow 30 s of game time.
        TestEngine.RunUntil(() => GameInitCtr.init && GameInitCtr.iCanCreateMummy != 63 && GameInitCtr.IpMapDomain != string.Empty, 300);

        Assert.True(GameInitCtr.init);
        Assert.Equal("server 1", Logic.ServerListM.servers["1"]["name"]);
        Assert.Equal("game.example=127.0.0.1", GameInitCtr.IpMapDomain.Trim());
        // Without dynamic fonts the labels take the art font.
        Assert.Same(App.artFont, FontSwitchCtr.font);
        Assert.True(App.IsInit && Pool.isInit && Sdk3rd.isLoad);
        Assert.Equal(7, GameInitCtr.iCanCreateMummy);
        Assert.Null(App.alart.text);
    }

    [Fact]
    public void WithoutTheServerListItAlertsAndQuitsAfterFiveSeconds()
    {
        File.Delete(Path.Combine(temp, "web/serverlist.ini"));
        File.Delete(Path.Combine(temp, "web/autoupdate/web/game_start.php"));
        Host.CreateStartObjects();
        // With no server list the client shows the GameInitCtr_2 alert.
        TestEngine.RunUntil(() => App.alart.text != null, 300);
        Assert.Equal(L.GameInitCtr_2, App.alart.text);
        float shown = Time.time;

        // The quit comes five seconds after the alert: it has not happened at 4.8 s, and the 4.8
        // to 5.3 s range allows for the 0.1 s frames.
        TestEngine.RunUntil(() => Time.time > shown + 4.8f, 300);
        Assert.False(Engine.quitRequested);
        TestEngine.RunUntil(() => Engine.quitRequested, 300);
        Assert.InRange(Time.time - shown, 4.8f, 5.3f);
        Assert.False(GameInitCtr.init);
        Assert.Equal(63, GameInitCtr.iCanCreateMummy);
    }

    [Fact]
    public void CheckFontUsesTheDynamicFontOnlyWhereTheDeviceDrawsIt()
    {
        // With the font's default texture, the dynamic font stays off.
        new GameObject("GameInitCtr").AddComponent<GameInitCtr>();
        Assert.False(App.dynamicFont);
        Assert.Null(FontSwitchCtr.font);

        UIFont dynamic = (Resources.Load("font/font_dynamic") as GameObject).GetComponent<UIFont>();
        Texture blank = dynamic.dynamicFont.material.mainTexture;
        // Of the texture's two pixels, the second is half transparent, so the dynamic font looks
        // drawn; the finally block puts the shared asset's texture back for later tests.
        Texture2D drawn = new Texture2D(2, 1);
        drawn.SetPixels(new[] { new Color(0, 0, 0, 0), new Color(1, 1, 1, 0.5f) });
        dynamic.dynamicFont.material.mainTexture = drawn;
        try
        {
            new GameObject("GameInitCtr").AddComponent<GameInitCtr>();
        }
        finally
        {
            dynamic.dynamicFont.material.mainTexture = blank;
        }
        Assert.True(App.dynamicFont);
        Assert.Same(dynamic, FontSwitchCtr.font);
    }
}

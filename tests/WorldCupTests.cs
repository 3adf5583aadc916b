/*
 * Tests for the world cup fight screen, its betting countdown and the exchange-code panel, with a
 * stub game server reached over TCP. The constructor resets the engine, sets up a new user and
 * connects. Open first makes the parent object the screen needs and then calls Show; the screen
 * builds within three frames. Server messages are fed in through MsgM.Receive, and what the server
 * got is read from server.Received.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Logic;
using Logic.LPC;
using StubServer;
using UnityEngine;
using Xunit;

/// <summary>
/// The world cup fight screen opened under the "新界面" object, its betting countdown, and the
/// exchange-code panel talking to the server stand-in.
/// </summary>
public class WorldCupTests : IDisposable
{
    readonly GameServers server = GameServers.Start(new[] { "--tcp", "0" });

    public WorldCupTests()
    {
        string root = TestEngine.Root;
        TestEngine.Reset();
        Host.Setup(Path.Combine(root, "Assets"), Path.Combine(Path.GetTempPath(), "worldcup-persistent"), null);
        ME.user = new User();
        App.Init();
        new GameObject("Scheduler").AddComponent<Scheduler>();
        Communicate.Connect("127.0.0.1", server.TcpPort);
    }

    public void Dispose()
    {
        Communicate.Disconnect();
        server.Stop();
    }


    static WorldCupFightUI Open()
    {
        // Show needs this parent to exist: without it, the first test finds no screen made.
        GameObject screens = new GameObject("新界面");
        WorldCupFightUI.Show();
        TestEngine.Frames(3, 0.1f);
        return screens.GetComponentInChildren<WorldCupFightUI>();
    }

    /// <summary>
    /// Which menus show the selection mark and which panels are shown, as "S-|P-".
    /// </summary>
    static string Selection(WorldCupFightUI ui)
    {
        // One letter per menu, then one per panel. For example, "-S|-P" means the second menu is
        // selected and the second panel is shown.
        return string.Concat(ui.menus.Select(m => U3DUtil.FindChild(m, "SelectOb").activeInHierarchy ? "S" : "-")) + "|"
            + string.Concat(ui.panels.Select(p => p.activeInHierarchy ? "P" : "-"));
    }

    [Fact]
    public void FightScreenOpensUnderTheNewScreenSwitchesPanelsAndReturnsToTheWorldCup()
    {
        WorldCupFightUI.Show();
        TestEngine.Frames(3, 0.1f);
        Assert.Null(GameObject.Find("ui_WorldCupFightUI(Clone)"));

        ME.user.dbase.Set("world_cup_chip", LPCValueFactory.Create(7));
        ME.user.dbase.Set("gem", LPCValueFactory.Create(9));
        WorldCupFightUI ui = Open();
        Assert.Equal(new[] { L.WorldCupFight_1, L.WorldCupFight_2 }, ui.menus.Select(m => U3DUtil.FindChild(m, "Label").GetComponent<UILabel>().text));
        Assert.Equal(new[] { "icon_return", null }, new[] { ui.infoPanel.GetButtonTextureName(0), ui.infoPanel.GetButtonTextureName(1) });
        Assert.Equal(700, ui.infoPanel.scrollText.maxWidth);
        // Skip(1) passes over the first child of Attribs; the chip count 7 and gem count 9 set
        // above appear in the next two.
        Assert.Equal(new[] { "icon_world_cup_chip 7", "icon_gem 9" }, ui.infoPanel.transform.Find("Attribs").Cast<Transform>().Skip(1)
            .Select(a => a.GetComponent<UITexture>().mainTexture.name + " " + a.Find("Label").GetComponent<UILabel>().text));
        Assert.Equal("S-|P-", Selection(ui));

        ui.menus[1].GetComponent<CButton>().OnClick();
        // A second click on the selected menu keeps it selected and does not toggle it off.
        ui.menus[1].GetComponent<CButton>().OnClick();
        Assert.Equal("-S|-P", Selection(ui));
        ui.menus[0].GetComponent<CButton>().OnClick();
        Assert.Equal("S-|P-", Selection(ui));

        // Return destroys the fight screen and puts a WorldCupUI under the same parent.
        ui.infoPanel.GetButton(0).GetComponent<CButton>().OnClick();
        TestEngine.Frames(3, 0.1f);
        Assert.True(ui == null);
        Assert.NotNull(GameObject.Find("新界面").GetComponentInChildren<WorldCupUI>());
    }

    [Theory]
    [InlineData(90061, 90100, "[ffc75a]25：01：01")]
    [InlineData(0, 100, "[ffc75a]00：00：00")]
    [InlineData(-1, 100, "[ffc75a]" + nameof(L.WorldCupFight_4))]
    [InlineData(-1, 0, "")]
    public void CountdownShowsTheBetTimeThenTheWaitUntilTheCount(int stopIn, int countIn, string text)
    {
        UILabel label = Open().GetComponentInChildren<WorldCupFightTime>().freshTime;
        // The bet text shows the time alone; a fresh second keeps the clock still meanwhile.
        L.WorldCupFight_3 = "{0}";
        try
        {
            int now = Communicate.ServerTime;
            // Spins until server time ticks over. now then matches the new second, so the frames
            // below start with a full second before the clock moves.
            while (Communicate.ServerTime == now)
                Thread.Sleep(1);
            now++;
            MsgM.Receive("MSG_WORLD_CUP_INFO", LPCRestoreString.RestoreFromString("([\"stop_bet_time\":" + (now + stopIn) + ",\"count_time\":" + (now + countIn) + ",])"));
            TestEngine.Frames(2, 0.1f);
        }
        finally
        {
            // Puts the name back as the value before asserting, so L is not left changed for other
            // tests.
            L.WorldCupFight_3 = nameof(L.WorldCupFight_3);
        }
        Assert.Equal(text, label.text);
    }

    [Fact]
    public void ExchangeCodeNeedsVisibleTextIsSentOnceAndTheForumButtonOpensTheBbs()
    {
        // Both are cleared so the asserts see only what this test causes.
        MessageM.message = NewBie.lastOp = null;
        ExchangeReward panel = ((GameObject)UnityEngine.Object.Instantiate(Resources.Load("prefabs/Activity/ExchangeReward"))).GetComponent<ExchangeReward>();
        TestEngine.Frames(2, 0.1f);
        Assert.Equal("exchange_reward", panel.image.mainTexture.name);
        Assert.False(panel.getRewardBtn.enabled);
        // Text of only whitespace keeps the button off. " a " turns it on, but only after the next
        // frame.
        panel.input.text = " \t";
        TestEngine.Frames(1, 0.1f);
        Assert.False(panel.getRewardBtn.enabled);
        panel.input.text = " a ";
        TestEngine.Frames(1, 0.1f);
        Assert.True(panel.getRewardBtn.enabled);

        // Cleared before the next frame disables the button: the click gets the message only.
        panel.input.text = " ";
        // The button is still on, since no frame has run since the text was blanked. The click
        // shows the message and records no operation.
        panel.getRewardBtn.OnClick();
        Assert.Equal(L.ExchangeReward_1, MessageM.message);
        Assert.Null(NewBie.lastOp);
        // The code is trimmed to CODE1 and the input cleared. The wait for the server lasts at
        // most 3 s.
        panel.input.text = " CODE1 ";
        panel.getRewardBtn.OnClick();
        Assert.Equal("", panel.input.text);
        Assert.Equal("GetActivityReward ExchangeReward", NewBie.lastOp);
        for (int i = 0; i < 300 && server.Received.Length == 0; i++)
            Thread.Sleep(10);
        Assert.Equal(new[] { "CMD_INPUT_BILLING_CARD ([\"code\":\"CODE1\",\"card_type\":0,])" }, server.Received);
        // The next frame sees the empty input and turns the button off again.
        TestEngine.Frames(1, 0.1f);
        Assert.False(panel.getRewardBtn.enabled);

        StringWriter output = new StringWriter();
        TextWriter stdout = Console.Out;
        // The forum URL is looked for in Console output, so stdout is captured around the click
        // and put back before asserting.
        Console.SetOut(output);
        panel.rewardBtn.OnClick();
        Console.SetOut(stdout);
        Assert.Contains("OpenURL http://127.0.0.1:8080/bbs", output.ToString());
    }
}

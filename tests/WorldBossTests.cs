/*
 * Tests for the world boss screen against a stub game server reached over TCP. The constructor
 * resets the engine and user, clears the world boss state and the auto-fight flags, builds the
 * Scheduler and the full-screen hard point, and connects to the server. Server messages go in
 * through MsgM.Receive by way of Receive, Attrib and Info, and the screen is driven by clicking
 * its buttons. Sent reads back what the server got, using a marker command to know when everything
 * has arrived. Dispose disconnects before stopping the server.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Logic;
using Logic.LPC;
using StubServer;
using UnityEngine;
using Xunit;

/// <summary>
/// The world boss screen opened under the full-screen hard point, fed by the server's messages and
/// talking to the server stand-in.
/// </summary>
public class WorldBossTests : IDisposable
{
    /// <summary>
    /// The field initializer runs before the constructor. The server is asked for port 0, and the
    /// port it really uses is read back from TcpPort.
    /// </summary>
    readonly GameServers server = GameServers.Start(new[] { "--tcp", "0" });
    /// <summary>
    /// Taken once per test. Every end, cooldown and stop time is an offset from it, so a second
    /// passing during a test can shift a countdown by one.
    /// </summary>
    readonly int now = Communicate.ServerTime;
    /// <summary>
    /// How many CMD_MARK commands this test has sent; Sent waits until the server has that many.
    /// </summary>
    int marks;
    WorldBossUI ui;
    ScrollInfoPanel panel;

    public WorldBossTests()
    {
        string root = TestEngine.Root;
        TestEngine.Reset();
        Host.Setup(Path.Combine(root, "Assets"), Path.Combine(Path.GetTempPath(), "worldboss-persistent"), null);
        ME.user = new User();
        WorldBossManager.Clear();
        WorldBossUI.bAutoFight = CombatM.EnableAutoCombat = false;
        App.Init();
        new GameObject("Scheduler").AddComponent<Scheduler>();
        new GameObject("FullScreenHardPoint").AddComponent<FullScreenHardPoint>();
        Communicate.Connect("127.0.0.1", server.TcpPort);
    }

    public void Dispose()
    {
        Communicate.Disconnect();
        server.Stop();
    }


    /// <summary>
    /// A server message, its LPC written with ' for ".
    /// </summary>
    static void Receive(string name, string lpc)
    {
        // Swapping ' for " lets the tests write LPC inside C# strings without escapes. One 0.1 s
        // frame gives the screen time to react.
        MsgM.Receive(name, LPCRestoreString.RestoreFromString(lpc.Replace('\'', '"')));
        TestEngine.Frames(1, 0.1f);
    }

    void Attrib(string lpc)
    {
        // Wraps key-value pairs into one LPC mapping; each caller ends every pair with a comma.
        Receive("MSG_NOTIFY_ATTRIB", "([" + lpc + "])");
    }

    void Info(int endIn, string more = "")
    {
        // hp 500 of max_hp 1000 gives a blood bar of 0.5. The twelve rewards are r1 to r12, and
        // more adds keys such as killer.
        Receive("MSG_NOTIFY_WORLD_BOSS_INFO", "(['end_time':" + (now + endIn) + ",'name':'boss','icon':1,'hp':500,'max_hp':1000,'rank':3,"
            + "'top':({(['name':'ann',]),(['name':'bob',]),}),'rewards':({'r1','r2','r3','r4','r5','r6','r7','r8','r9','r10','r11','r12',})," + more + "])");
    }

    /// <summary>
    /// Opens the screen through WorldBossUI.Show while the event ends in endIn seconds.
    /// </summary>
    void Open(int endIn)
    {
        // Only end_time is known before Show. The four frames let the screen build under the hard
        // point before ui and panel are looked up.
        Receive("MSG_NOTIFY_WORLD_BOSS_INFO", "(['end_time':" + (now + endIn) + ",])");
        WorldBossUI.Show();
        TestEngine.Frames(4, 0.1f);
        ui = FullScreenHardPoint.instance.GetComponentInChildren<WorldBossUI>();
        panel = ui.GetComponentInChildren<ScrollInfoPanel>();
    }

    string[] Buttons()
    {
        // Reads at most five slots and stops at the first null name, so hidden slots after the
        // last button are not counted.
        return Enumerable.Range(0, 5).Select(panel.GetButtonTextureName).TakeWhile(n => n != null).ToArray();
    }

    string ButtonPart(int slot, string part)
    {
        GameObject ob = U3DUtil.FindChild(panel.GetButton(slot), part);
        // null when the part is hidden, "shown" when it is shown and has no label, otherwise the
        // label text.
        return ob.activeInHierarchy ? ob.GetComponent<UILabel>() == null ? "shown" : ob.GetComponent<UILabel>().text : null;
    }

    void Click(int slot)
    {
        panel.GetButton(slot).GetComponent<CButton>().OnClick();
        TestEngine.Frames(2, 0.1f);
    }

    /// <summary>
    /// Clicks the Ok of the open dialog and tells which dialog it was.
    /// </summary>
    static string ConfirmDialog()
    {
        // The newest dialog is the hard point's last child.
        Transform dialog = FullScreenHardPoint.instance.transform.Cast<Transform>().Last();
        dialog.Find("Ok").GetComponent<CButton>().OnClick();
        TestEngine.Frames(1, 0.1f);
        return dialog.name;
    }

    /// <summary>
    /// The commands the server received so far, once it has them all.
    /// </summary>
    string[] Sent()
    {
        // The marker goes out after every earlier command on the same connection. Once the server
        // holds this many markers, the earlier commands are in too. The wait gives up after 300 ×
        // 10 ms = 3 s.
        Communicate.Send2GS("CMD_MARK", Logic.Operation.Operation.PackArgs());
        marks++;
        for (int i = 0; i < 300 && server.Received.Count(l => l.StartsWith("CMD_MARK")) < marks; i++)
            Thread.Sleep(10);
        return server.Received.Where(l => !l.StartsWith("CMD_MARK")).ToArray();
    }

    [Fact]
    public void ShowDrawsTheInfoAndSetsTheButtonsByStateAndOpenness()
    {
        Open(3725);
        Info(3725);
        Assert.Equal(new[] { "icon_return", "icon_encourage", "icon_fight", "icon_auto_fight" }, Buttons());
        // Slot 1 is the encourage button; for the new user, who has no hearten count, its Free
        // mark is shown.
        Assert.Equal("shown", ButtonPart(1, "Free"));
        Assert.Equal(0.5f, ui.bossBloodBar.value);
        Assert.Equal(new[] { L.WorldBoss_10, "monsterhalficon_1", "r6" }, new[] { ui.lbUserRank1.text, ui.iconBoss.mainTexture.name, ui.rewardItemList1[5].lbReward.text });
        Assert.Contains("CMD_GET_WORLD_BOSS_INFO ([])", Sent());

        // The rank view shows only return, and clicking return there brings back the four buttons.
        ui.btnRank.OnClick();
        Assert.Equal(new[] { "icon_return" }, Buttons());
        Click(0);
        Assert.Equal(4, Buttons().Length);

        // Closed: the reward button with its effect while a reward waits, else the return only.
        Attrib("'world_boss_bonus':1,");
        Info(-1);
        TestEngine.Frames(10, 0.1f);
        Assert.Equal(new[] { "icon_return", "icon_reward" }, Buttons());
        Assert.Equal(L.WorldBoss_21, ui.lbActivityRemainTime.text);
        Assert.NotNull(panel.GetButton(1).transform.Find("ef_ui_008_1(Clone)"));
        Click(1);
        // The click turns the button off and sends the reward command. Setting the bonus to 0 then
        // leaves return alone.
        Assert.False(panel.GetButton(1).GetComponent<CButton>().enabled);
        Assert.Contains("CMD_WORLD_BOSS_GET_REWARD ([])", Sent());
        Attrib("'world_boss_bonus':0,");
        Assert.Equal(new[] { "icon_return" }, Buttons());
    }

    [Fact]
    public void PaidFightAndEncourageCheckTheGemsOnConfirm()
    {
        // With 9 gems, a fight cooldown 100 s ahead and one earlier hearten, the encourage cost
        // shows as 10.
        Attrib("'gem':9,'world_boss_fight_time':" + (now + 100) + ",'world_boss_hearten_times':1,");
        Open(3725);
        Assert.Equal("10", ButtonPart(1, "Cost"));

        // Each paid action first asks in a BoolDialog. Confirming with 9 gems, below the cost of
        // 10, opens a RechargeDialog instead of sending.
        Click(2);
        Assert.Equal("BoolDialog", ConfirmDialog());
        Assert.Equal("RechargeDialog", ConfirmDialog());
        Click(1);
        Assert.Equal("BoolDialog", ConfirmDialog());
        Assert.Equal("RechargeDialog", ConfirmDialog());

        Attrib("'gem':10,");
        Click(2);
        ConfirmDialog();
        Click(1);
        ConfirmDialog();
        // Once the cooldown is over the fight is free and asks nothing.
        Attrib("'world_boss_fight_time':" + (now - 1) + ",");
        Click(2);
        // The paid fight goes with mode 1 and the free fight with mode 0, in the order clicked.
        // The single child left shows that no dialog stayed open.
        Assert.Equal(new[] { "CMD_START_WORLD_BOSS_COMBAT ([\"mode\":1,])", "CMD_HEARTEN ([])", "CMD_START_WORLD_BOSS_COMBAT ([\"mode\":0,])" },
            Sent().Where(l => l.StartsWith("CMD_START") || l.StartsWith("CMD_HEARTEN")));
        Assert.Single(FullScreenHardPoint.instance.transform.Cast<Transform>());
    }

    [Theory]
    [InlineData(3725, "", "ann/r1 bob/r2 - - -")]
    [InlineData(-1, "'killer':(['name':'kim',]),", "ann/r1 bob/r2 kim/r11 /r12 -")]
    [InlineData(-1, "'killer':([]),", "ann/r1 bob/r2 /r12 - -")]
    public void RankSlotsTakeTheKillerAndTheLastRewardOnceClosed(int endIn, string killer, string slots)
    {
        Open(endIn);
        Info(endIn, killer);
        // The boss icon is gray only when the event is closed.
        Assert.Equal(endIn < 0, GrayCtr.IsGray(ui.iconBoss.gameObject));
        ui.btnRank.OnClick();
        // Open: only the two top names with r1 and r2. Closed with killer kim: kim/r11, then /r12
        // with no name. An empty killer mapping drops the r11 slot, so /r12 comes straight after
        // bob.
        Assert.Equal(slots, string.Join(" ", ui.rewardItemList2.Take(5).Select(r => r.gameObject.activeInHierarchy ? r.lbName.text + "/" + r.lbReward.text : "-")));
        Assert.DoesNotContain(ui.rewardItemList2.Skip(5), r => r.gameObject.activeInHierarchy);
    }

    [Fact]
    public void CountdownsShowMinutesAndSecondsAndActWhenTheyEnd()
    {
        Attrib("'world_boss_fight_time':" + (now + 3725) + ",'hearten_stop_time':" + (now + 30) + ",");
        Open(3725);
        // 3725 s is 1 h 2 min 5 s, and the label shows "02：05", leaving out the hours. It shows
        // "02：04" if a second has passed since now was read.
        Assert.Contains(ButtonPart(2, "Label"), new[] { "02：05", "02：04" });
        Assert.Equal(new[] { L.WorldBoss_4, L.WorldBoss_8 }, new[] { ui.lbActivityRemainTime.text, ui.lbEncourageRemainTime.text });
        // The hearten stop time, 30 s ahead, keeps the encourage button off.
        Assert.False(panel.GetButton(1).GetComponent<CButton>().enabled);

        // Auto-fight waits out the cooldown, also while the rank view is open.
        Click(3);
        ui.btnRank.OnClick();
        TestEngine.Frames(20, 0.1f);
        Click(0);
        // Both times move into the past. Within ten frames the cooldown label empties, auto-fight
        // starts exactly one free fight, and encourage is on again.
        Attrib("'world_boss_fight_time':" + (now - 1) + ",'hearten_stop_time':" + (now - 1) + ",");
        TestEngine.Frames(10, 0.1f);
        Assert.Equal("", ButtonPart(2, "Label"));
        Assert.True(CombatM.EnableAutoCombat);
        Assert.Equal(new[] { "CMD_START_WORLD_BOSS_COMBAT ([\"mode\":0,])" }, Sent().Where(l => l.StartsWith("CMD_START")));
        Assert.False(ui.encourageRemainTime.activeInHierarchy);
        Assert.True(panel.GetButton(1).GetComponent<CButton>().enabled);

        // A past end_time with no waiting bonus closes the event to the return button alone.
        Receive("MSG_NOTIFY_WORLD_BOSS_INFO", "(['end_time':" + (now - 1) + ",])");
        TestEngine.Frames(10, 0.1f);
        Assert.Equal(L.WorldBoss_21, ui.lbActivityRemainTime.text);
        Assert.Equal(new[] { "icon_return" }, Buttons());
    }

    [Fact]
    public void ReturnRestartsTheWorldMapHintAndClosingRemovesEveryTriggerAndHook()
    {
        GameObject map = new GameObject("WorldMap");
        map.AddComponent<WorldMapControl>();
        GameObject entry = new GameObject("世界Boss");
        entry.transform.parent = map.transform;
        ActivitySceneHint hint = entry.AddComponent<ActivitySceneHint>();
        hint.hint = new GameObject("Hint");
        hint.hint.transform.parent = entry.transform;
        Open(3725);
        hint.hint.SetActive(false);
        // Reads the user dbase's private triggers and MsgM's static doneHooks. Opening registers 8
        // triggers and one hook for the info message, and closing must empty both.
        IDictionary triggers = (IDictionary)typeof(Dbase).GetField("triggers", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ME.user.dbase);
        IDictionary hooks = (IDictionary)typeof(MsgM).GetField("doneHooks", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        Assert.Equal(8, triggers.Count);
        Assert.Single((IDictionary)hooks["MSG_NOTIFY_WORLD_BOSS_INFO"]);

        Click(0);
        // The hint, hidden after opening, is shown again by return, and the screen object is
        // destroyed.
        Assert.True(ui == null && hint.hint.activeInHierarchy && !WorldBossUI.isShow);
        Assert.Empty(triggers);
        Assert.Empty((IDictionary)hooks["MSG_NOTIFY_WORLD_BOSS_INFO"]);
    }
}

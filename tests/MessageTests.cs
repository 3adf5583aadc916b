/*
 * Checks the client's message handling in two ways. ScriptRun plays a scripted server over TCP
 * through the running engine once, keeping its console output; every ServerMessageTests test then
 * reads that one run and the state the handlers left. MessageRuleTests instead hands single
 * messages straight to MsgM and checks each handler's rule. Much of the state checked is static,
 * so tests reset or count relative to the fields they assert on.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using Logic;
using Logic.LPC;
using StubServer;
using UnityEngine;
using Xunit;

/// <summary>
/// Plays data/messages.txt from the server stand-in to the client over TCP, once: the Scheduler
/// hands what Communicate receives to MsgM on each frame.
/// </summary>
public class ScriptRun
{
    /// <summary>
    /// done is true only if a msg_action message was handled before the frame limit; output and
    /// errors hold everything written to the console meanwhile.
    /// </summary>
    public readonly bool done;
    public readonly string output, errors;

    /// <summary>
    /// CallerFilePath fills path with this source file's path at compile time, so the script is
    /// found beside the test sources whatever the working directory.
    /// </summary>
    static string Source([CallerFilePath] string path = null)
    {
        return path;
    }

    public ScriptRun()
    {
        TestEngine.Reset();
        ME.user = new User();
        // Three baggage properties whose rids are "b" plus their position, e.g. "b1-0-0" at
        // "1-0-0": two on page 1 and one on page 2, for the container tests to check after the
        // script runs.
        foreach (string pos in new[] { "1-0-0", "1-0-1", "2-0-0" })
            ME.user.LoadProperty(PropertyM.CreateProperty("b" + pos, new LPCMapping()), pos);
        AroundM.dbase.Set("current_room/room", LPCValueFactory.Create("hall"));
        // Cleared here so that RanksAndTablesAreKept finding it true shows that a message set it.
        RankM.hasRankData = false;
        App.Init();
        // Only the scheduler of the start objects: the others' web requests would log their own errors.
        new GameObject("Scheduler").AddComponent<Scheduler>();
        bool last = false;
        // The hook ends the frame loop below once a msg_action message has been handled.
        MsgM.RegisterDoneHook("msg_action", "test", (cmd, para) => last = true);
        StringWriter o = new StringWriter(), e = new StringWriter();
        TextWriter stdout = Console.Out, stderr = Console.Error;
        Console.SetOut(o);
        Console.SetError(e);
        string script = Path.Combine(Path.GetDirectoryName(Source()), "data", "messages.txt");
        GameServers servers = GameServers.Start(new[] { "--tcp", "0", "--script", script });
        // Connects to the port the servers report in TcpPort, not to a fixed one.
        Communicate.Connect("127.0.0.1", servers.TcpPort);
        // Frames of no game time: when the lines arrive does not move the clock of later tests.
        for (int i = 0; i < 500 && !last; i++)
        {
            Engine.Frame(0);
            // Each pass sleeps 5 ms so TCP data can arrive; after 500 passes, about 2.5 s of sleep
            // in all, the loop gives up and done stays false.
            Thread.Sleep(5);
        }
        Communicate.Disconnect();
        servers.Stop();
        // The console is restored only after the connection and servers are shut, so anything
        // printed while stopping is captured too.
        Console.SetOut(stdout);
        Console.SetError(stderr);
        // Removing the hook keeps later msg_action dispatches, as in other test classes, from
        // reaching this finished run.
        MsgM.RemoveDoneHook("msg_action", "test");
        done = last;
        output = o.ToString();
        errors = e.ToString();
    }
}

/// <summary>
/// Through IClassFixture, xUnit builds one ScriptRun and passes it to each test here, so the script
/// plays once and the tests only read its results.
/// </summary>
public class ServerMessageTests : IClassFixture<ScriptRun>
{
    readonly ScriptRun run;

    public ServerMessageTests(ScriptRun run)
    {
        this.run = run;
    }

    [Fact]
    public void EveryMessageReachesItsHandlerWithoutError()
    {
        Assert.True(run.done);
        // "no handler" in the output would mean some message name had no handler.
        Assert.DoesNotContain("no handler", run.output);
        Assert.Equal("", run.errors);
        // The handlers that only log.
        foreach (string traced in new[] { "acc1", "o1", "t1", "t_first", "CMD_X" })
            Assert.Contains(traced, run.output);
    }

    [Fact]
    public void RanksAndTablesAreKept()
    {
        Assert.Equal(new[] { 3, 5, 9 }, new[] { RankM.myLadderRank, RankM.myLevelRank, RankM.myQualifyRank });
        // hasRankData was cleared in ScriptRun, so true here means a message of the script set it.
        Assert.True(RankM.hasRankData);
        Assert.Equal(new[] { true, true, true, true }, RankM.autoRefresh);
        Assert.Equal(new[] { "cmd_a", "cmd_b" }, MsgM.messageFiles["send"]);
        Assert.Equal(3, PktAnalyser.descs["communicate"].Length);
        Assert.Equal(PktAnalyser.EncapType.ET_MAPPING, PktAnalyser.encapTypes["communicate"]);
    }

    [Fact]
    public void ChatLinesAndTheInterruptNoticeAreShown()
    {
        Assert.Contains(ChatRoomM.messages, m => m.AsMapping["message"].AsString == "hello");
        Assert.Contains(ChatRoomM.messages, m => m.AsMapping["message"].AsString == "maintenance"
            && m.AsMapping["type"].AsInt == (int)ChatRoomM.MESSAGE_TYPE.MT_COURTESY);
        Assert.Equal("maintenance", NoticeMsgUI.notice);
    }

    [Fact]
    public void ArenaAuctionAndCrossWarKeepWhatTheServerSent()
    {
        Assert.Equal(10, ArenaM.targets["t1"].AsMapping["level"].AsInt);
        Assert.Equal("r9", ArenaM.revengers["bob"].AsMapping["rid"].AsString);
        Assert.Equal(2, ArenaM.record.AsArray.Count);
        Assert.Equal(5, RewardDialog.reward.AsMapping["exp"].AsInt);
        Assert.Equal("c1", AuctionM.cookie);
        Assert.Equal("sword", AuctionM.goodsDbase["name"].AsString);
        Assert.Equal("d2", CrossWarM.betOnDist);
        Assert.Equal(2, CrossWarM.fightingDetail.AsArray.Count);
        Assert.Equal("d2", CrossWarM.finalResult.AsArray[0].AsString);
        // The level-up tracking is only printed, so it is looked for in the captured output.
        Assert.Contains("[ad] TrackEvent level_up 12", run.output);
    }

    [Fact]
    public void ContainersLoadCloseAndClearTheirPage()
    {
        Assert.Equal(1, ContainerM.containers[3].dbase.Query("lazy_load", 0));
        Assert.False(ContainerM.containers.ContainsKey(4));
        Assert.Null(Rid.FindObjectByRid("box2"));
        // Page 1 of the baggage was cleared; the message without a page cleared nothing.
        Assert.Empty(ME.user.baggage.GetPageCarry(1));
        Assert.Null(Rid.FindObjectByRid("b1-0-0"));
        Assert.Single(ME.user.baggage.GetPageCarry(2));
    }

    [Fact]
    public void ObjectsAppearInTheCurrentRoomOnly()
    {
        User ann = (User)Rid.FindObjectByRid("u7");
        Assert.Equal("ann", ann.dbase.Query("name", ""));
        Assert.Equal(new object[] { "hall", "3-4", 2 }, new object[] { ann.dbase.Query("room", ""), ann.dbase.Query("pos", ""), ann.dbase.Query("direction", 0) });
        // The item i7 is the very object ann carries on page 1 at position 1-0-0.
        Assert.Same(Rid.FindObjectByRid("i7"), ann.GetPageCarry(1)["1-0-0"]);
        Assert.Equal("5-5", Rid.FindObjectByRid("n3").dbase.Query("pos", ""));
        Assert.Null(Rid.FindObjectByRid("n4"));
    }
}

/// <summary>
/// xUnit makes a new instance for each test, so this constructor gives each one a fresh user in
/// room "hall"; static state such as the chat list and the ranks still carries over.
/// </summary>
public class MessageRuleTests
{
    public MessageRuleTests()
    {
        ME.user = new User();
        AroundM.dbase.Set("current_room/room", LPCValueFactory.Create("hall"));
    }

    /// <summary>
    /// Hands one message to MsgM, its LPC written with ' for ".
    /// </summary>
    static void Dispatch(string name, string lpc)
    {
        // Replacing ' with " lets LPC literals sit in C# strings without escapes; Update runs
        // right after Receive so the handler has acted before the caller's assertions.
        MsgM.Receive(name, LPCRestoreString.RestoreFromString(lpc.Replace('\'', '"')));
        MsgM.Update();
    }

    static void Appear(string room, int type, string appearance, string rid = "")
    {
        // rid is a raw fragment with its own leading comma, e.g. ",'rid':'p4'" gives
        // "'type':4,'rid':'p4',".
        Dispatch("msg_appear", "(['room':'" + room + "','pos':'1-2','direction':1,'type':" + type + rid + ",'appearance':([" + appearance + "]),])");
    }

    [Fact]
    public void AppearTakesObjectsOfTheCurrentRoomByType()
    {
        ME.user.rid = "me";
        Appear("yard", 2, "'domain_address':'a@u1.s',");
        Appear("hall", 2, "'domain_address':'a@me.s','name':'x',");
        Appear("hall", 32, "'domain_address':'p9@d#1',");
        // None of the first three appearances takes effect: one is in another room, one is the
        // user's own address and one is of type 32.
        Assert.Null(Rid.FindObjectByRid("u1"));
        Assert.Null(ME.user.dbase.Query<string>("name", null));
        Assert.Null(Rid.FindObjectByRid("p9"));

        // {0} is replaced with string.Replace, not string.Format, so the braces of the LPC around
        // it stay as they are.
        string item = "'properties':({(['rid':'i1','pos':'2-0-1','improvement':(['{0}':1,]),]),}),";
        Appear("hall", 2, "'domain_address':'a@u1.s','name':'old'," + item.Replace("{0}", "atk"));
        Property user = Rid.FindObjectByRid("u1");
        Appear("hall", 2, "'domain_address':'a@u1.s','name':'new'," + item.Replace("{0}", "def"));
        // A known user is merged in place; its known property gains improvements key by key.
        Assert.Same(user, Rid.FindObjectByRid("u1"));
        Assert.Equal("new", user.dbase.Query("name", ""));
        Property carried = ((User)user).GetPageCarry(2)["2-0-1"];
        Assert.Equal(new[] { 1, 1 }, new[] { carried.dbase.Query("improvement/atk", 0), carried.dbase.Query("improvement/def", 0) });

        // Types 4, 8 and 16 are properties named by their "rid", or else by their domain.
        Appear("hall", 4, "'domain_address':'p1@d#1',", ",'rid':'p4'");
        Appear("hall", 16, "'domain_address':'p2@d#1',");
        // When a rid is given, the property is found under that rid with the room from the
        // message, not under its domain's name.
        Assert.Null(Rid.FindObjectByRid("p1"));
        Assert.Equal("hall", Rid.FindObjectByRid("p4").dbase.Query("room", ""));
        Assert.NotNull(Rid.FindObjectByRid("p2"));
    }

    /// <summary>
    /// Index 0 of self_rank is the ladder rank, 1 the level rank and 3 the qualify rank; index 2 is
    /// skipped, so ({7,8,9,6,}) gives 7, 8 and 6, and missing indexes leave 0.
    /// </summary>
    [Theory]
    [InlineData("({7,})", 7, 0, 0)]
    [InlineData("({7,8,9,})", 7, 8, 0)]
    [InlineData("({7,8,9,6,})", 7, 8, 6)]
    public void TopRefreshTakesTheRanksTheSelfRankHolds(string selfRank, int ladder, int level, int qualify)
    {
        // Reset first, because these ranks are static and the fixture's script left 3, 5 and 9 in
        // them.
        RankM.myLadderRank = RankM.myLevelRank = RankM.myQualifyRank = 0;
        Dispatch("MSG_TOP_REFRESH", "(['self_rank':" + selfRank + ",])");
        Assert.Equal(new[] { ladder, level, qualify }, new[] { RankM.myLadderRank, RankM.myLevelRank, RankM.myQualifyRank });
    }

    /// <summary>
    /// A notice is shown only with priority 0 and non-empty text, yet each case adds one chat line.
    /// </summary>
    [Theory]
    [InlineData("'msg':'down','priority':0,", "down")]
    [InlineData("'msg':'down','priority':1,", null)]
    [InlineData("'msg':'','priority':0,", null)]
    public void OnlyAnInterruptNoticeWithTextIsShownButEveryOneIsChat(string para, string shown)
    {
        // Cleared because the notice is static and the script run leaves "maintenance" in it.
        NoticeMsgUI.notice = null;
        int lines = ChatRoomM.messages.Count;
        Dispatch("msg_admin_sys_affiche", "([" + para + "])");
        Assert.Equal(shown, NoticeMsgUI.notice);
        // Counted from the lines earlier tests left in the shared list, so only this message's one
        // line is checked.
        Assert.Equal(lines + 1, ChatRoomM.messages.Count);
    }
}

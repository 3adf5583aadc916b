/*
 * Runs named ScriptM formulas on chosen arguments and compares their results, read as LPC values,
 * ints or strings, with expected values. Text comes out as the names of its L keys, because the L
 * fields these tests read hold their own names. WithFormats swaps chosen fields for "{0}|" during
 * one test so the formatted argument shows, then puts the names back. Tests whose results depend
 * on the player set the current user's level first.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Logic.LPC;
using Xunit;

public class FormulaTests
{
    /// <summary>
    /// Asks for the named formula's result as an LPCValue, so the tests can walk its arrays and
    /// mappings or compare its ToString form.
    /// </summary>
    static LPCValue F(string name, params object[] args)
    {
        return ScriptM.Formula<LPCValue>(name, args);
    }

    static void SetLevel(int level)
    {
        // Writes the level into the dbase of Logic.ME.user, so that user must already exist when
        // this runs.
        Logic.ME.user.dbase.Set("level", LPCValueFactory.Create(level));
    }

    // Makes the named L format strings show their argument, which the key names alone do not.
    static void WithFormats(Action test, params string[] keys)
    {
        // GetField finds a public static field of L by name, and SetValue with a null target
        // writes that static value, so every caller sees "{0}|" until it is restored.
        foreach (string k in keys)
            typeof(L).GetField(k).SetValue(null, "{0}|");
        // The finally puts each key's own name back even when the assertion throws, so later tests
        // still get the plain names they expect.
        try { test(); }
        finally
        {
            foreach (string k in keys)
                typeof(L).GetField(k).SetValue(null, k);
        }
    }

    /// <summary>
    /// Joins the "level" of each entry in list order, e.g. "0,30,10" for three entries, so one
    /// string checks both the levels and their order.
    /// </summary>
    static string Levels(LPCValue list)
    {
        List<string> s = new List<string>();
        foreach (LPCValue e in list.AsArray.Values)
            s.Add(e.AsMapping["level"].AsInt.ToString());
        return string.Join(",", s);
    }

    [Fact]
    public void Invite()
    {
        SetLevel(10);
        LPCValue friends = F("CALC_INVITE_FRIEND");
        Assert.Equal(6, friends.AsArray.Count);
        // The desc is seven key names run together, which is how the formula's text reads while
        // each L field holds its own name.
        Assert.Equal("([\"step\":5,\"classId\":9308,\"icon\":\"31011\",\"desc\":\"CALC_INVITE_FRIEND_1CALC_INVITE_FRIEND_2CALC_INVITE_FRIEND_3CALC_INVITE_FRIEND_4CALC_INVITE_FRIEND_5CALC_INVITE_FRIEND_6CALC_INVITE_FRIEND_7\",])",
            friends.AsArray[0].ToString());
        Assert.Equal(30, friends.AsArray[5].AsMapping["step"].AsInt);
        Assert.Equal("item", friends.AsArray[5].AsMapping["type"].AsString);
        // ConvertAll runs CALC_INVITE_NUM on each count, so the pairs 4→0, 5→1, 12→2, 29→5 and
        // 30→6 are checked in one assertion.
        Assert.Equal(new[] { 0, 1, 2, 5, 6 }, Array.ConvertAll(new[] { 4, 5, 12, 29, 30 }, n => ScriptM.Formula<int>("CALC_INVITE_NUM", n)));
        Assert.Equal("({([\"type\":\"item\",\"icon\":\"gem\",\"desc\":\"CALC_INVITE_REWARD_1CALC_INVITE_REWARD_2CALC_INVITE_REWARD_3\",]),})", F("CALC_INVITE_REWARD").ToString());
    }

    [Fact]
    public void JigsawCostsAndRewards()
    {
        // Flat-priced suits never reach the chip count; unlisted chip counts (0 here) pay the 144 price.
        Assert.Equal(200, ScriptM.Formula<int>("CALC_JIGSAW_PICK_GEM_COST", 114, 0));
        Assert.Equal(150, ScriptM.Formula<int>("CALC_JIGSAW_PICK_GEM_COST", 66, 0));
        Assert.Equal(COST.JIGSAW_PICK_GEM_COST_9, ScriptM.Formula<int>("CALC_JIGSAW_PICK_GEM_COST", 1, 0));
        Assert.Equal(COST.JIGSAW_PICK_GEM_COST_144, ScriptM.Formula<int>("CALC_JIGSAW_PICK_GEM_COST", 50, 0));
        // A first argument of 0 costs nothing, while -3 still pays COST.JIGSAW_PICK_MONEY_COST_16.
        Assert.Equal(0, ScriptM.Formula<int>("CALC_JIGSAW_PICK_MONEY_COST", 0, 10, 0));
        Assert.Equal(COST.JIGSAW_PICK_MONEY_COST_16, ScriptM.Formula<int>("CALC_JIGSAW_PICK_MONEY_COST", -3, 10, 0));
        Assert.Equal(COST.JIGSAW_PICK_MONEY_COST_144, ScriptM.Formula<int>("CALC_JIGSAW_PICK_MONEY_COST", 1, 50, 0));

        // Suit 1 with 5 yields a long run of key names; only its ends are checked: keys _21 and
        // _22 at the start and _29 and _30 at the end.
        string own2 = ScriptM.Formula<string>("CALC_JIGSAW_REWARD_SUIT_1", 5);
        Assert.StartsWith("CALC_JIGSAW_REWARD_SUIT_1_21CALC_JIGSAW_REWARD_SUIT_1_22", own2);
        Assert.EndsWith("CALC_JIGSAW_REWARD_SUIT_1_29CALC_JIGSAW_REWARD_SUIT_1_30", own2);
        // A negative argument gives an empty string rather than an error.
        Assert.Equal("", ScriptM.Formula<string>("CALC_JIGSAW_REWARD_SUIT_1", -1));
        // 90% of max HP 1100 at player level 1.
        SetLevel(1);
        // Only key _7 is formatted, so the text ends with key _6 as its bare name followed by
        // "990|", and the EndsWith pattern spans both.
        WithFormats(() => Assert.EndsWith("SUIT_112_6990|", ScriptM.Formula<string>("CALC_JIGSAW_REWARD_SUIT_112", 0)),
            "CALC_JIGSAW_REWARD_SUIT_112_7");
    }

    [Fact]
    public void Talents()
    {
        SetLevel(1);
        WithFormats(() =>
        {
            Assert.Equal("24.5|", ScriptM.Formula<string>("CALC_TALENT_SOUL_COLLECTION", 7));
            Assert.Equal("80|", ScriptM.Formula<string>("CALC_TALENT_CEREMONY_PRESIDE", 25));
            Assert.Equal("0|", ScriptM.Formula<string>("CALC_TALENT_CEREMONY_PRESIDE", -2));
            // 0.5% of max HP 1100 per level, truncated: 3 levels give 16.5 -> 16.
            Assert.Equal("3|16|15|", ScriptM.Formula<string>("CALC_TALENT_CRAZY_GROWTH", 3));
        }, "CALC_TALENT_SOUL_COLLECTION_1", "CALC_TALENT_CEREMONY_PRESIDE_1",
            "CALC_TALENT_CRAZY_GROWTH_1", "CALC_TALENT_CRAZY_GROWTH_2", "CALC_TALENT_CRAZY_GROWTH_3");
        Assert.Equal(60, ScriptM.Formula<int>("CALC_TALENT_SKILL_MAX_LEVEL", 10));
        // The upgrade request for levels 9, 10 and 119 is checked, and level 120 gives 0.
        Assert.Equal(new[] { 3000, 5000, 300000, 0 }, Array.ConvertAll(new[] { 9, 10, 119, 120 }, n => ScriptM.Formula<int>("CALC_TALENT_UPGRADE_REQUEST", n)));
    }

    [Fact]
    public void TalentWheel()
    {
        WithFormats(() =>
        {
            // Rank 45 with max HP 1100: 0.1575 * 1100 = 173.25 -> 173. Then the stages at 30 and
            // 10, and the milestones second (50), millennium (50), odd (60).
            LPCValue wheel = F("CALC_TALENT_WHEEL_DEFENSE", 45, 1);
            Assert.Equal("0,30,10,50,50,60", Levels(wheel));
            Assert.Equal("173|", wheel.AsArray[0].AsMapping["content"].AsString);
            // Entry 2, the stage at level 10, keeps its unformatted key name, because only key _1
            // was swapped.
            Assert.Equal("CALC_TALENT_WHEEL_DEFENSE_54", wheel.AsArray[2].AsMapping["content"].AsString);
        }, "CALC_TALENT_WHEEL_DEFENSE_1");
        // At rank 500 only the first four entries are left, and at -5 the two stages come in the
        // other order.
        Assert.Equal("0,30,10,50", Levels(F("CALC_TALENT_WHEEL_DEFENSE", 500, 1)));
        Assert.Equal("0,10,30,50", Levels(F("CALC_TALENT_WHEEL_DEFENSE", -5, 1)));
    }

    [Fact]
    public void ExSkillsProps()
    {
        // Skill level 10: earned bonuses tagged with their first unlock (2787 at 10), then the
        // nearest capped preview (11) and the always-listed str (15) and 2787 (20).
        List<string> rows = new List<string>();
        // Each row is written as prop id, value and unlock level, e.g. "2772:400@1".
        foreach (LPCValue e in F("EX_SKILLS_PROP_ANCESTOR_SPIRIT", 10).AsArray.Values)
            rows.Add(e.AsMapping["prop"].AsArray[0].AsInt + ":" + e.AsMapping["prop"].AsArray[1].AsInt + "@" + e.AsMapping["level"].AsInt);
        Assert.Equal("2772:400@1 2978:200@2 25:400@3 10:200@4 2980:200@7 2768:200@9 3:2000@5 2787:500@10 2772:300@11 3:3000@15 2787:750@20",
            string.Join(" ", rows));
        // At 31 the mixedattack next-tier index reaches 8 on an eight-entry table.
        Exception e31 = Assert.Throws<TargetInvocationException>(() => F("EX_SKILLS_PROP_ANCESTOR_SPIRIT", 31));
        // The formula's IndexOutOfRangeException arrives wrapped in a TargetInvocationException,
        // the wrapper that reflection invocation uses, so the test checks the inner exception.
        Assert.IsType<IndexOutOfRangeException>(e31.InnerException);
    }

    [Fact]
    public void Dragon()
    {
        // Level 31 with max HP 1100: (0.0015*20 + 0.002*11) * 1100 = 57.2 -> 57.
        Assert.Equal("({({2773,57,}),({521,57,}),})", F("CALC_DRAGON_DETER_BREATH", 31, 1).ToString());
        Assert.Equal("({({2805,990,}),({2786,990,}),})", F("CALC_DRAGON_LEGEND_OF_THE_WAR", 150, 1).ToString());
        // A negative level gives 0 for both props rather than a negative amount.
        Assert.Equal("({({2805,0,}),({2786,0,}),})", F("CALC_DRAGON_LEGEND_OF_THE_WAR", -3, 1).ToString());
    }

    [Fact]
    public void Donate()
    {
        LPCArray conditions = F("CALC_DONATE_CONDITION").AsArray;
        Assert.Equal("([\"cost_type\":\"gem\",\"cost_value\":98,\"gambel\":3,\"contribution\":1500,\"reputation\":500,])", conditions[2].ToString());
        // Levels 59, 60 and 80 sit on either side of a change at 60: the amount of entry 0 goes
        // from 10 to 20 there.
        LPCArray low = F("CALC_DONATE_INFO", 59).AsArray, mid = F("CALC_DONATE_INFO", 60).AsArray, high = F("CALC_DONATE_INFO", 80).AsArray;
        Assert.Equal(8, high.Count);
        Assert.Equal("([\"type\":\"rep\",\"amount\":30,])", low[2].ToString());
        Assert.Equal(52449, mid[2].AsMapping["class_id"].AsInt);
        Assert.Equal("CALC_DONATE_INFO_2", high[2].AsMapping["desc"].AsString);
        Assert.Equal(new[] { 10, 20, 20 }, new[] { low[0].AsMapping["amount"].AsInt, mid[0].AsMapping["amount"].AsInt, high[0].AsMapping["amount"].AsInt });
        Assert.Equal("talent", low[6].AsMapping["type"].AsString);
        Assert.Equal(300, high[6].AsMapping["amount"].AsInt);
    }

    [Fact]
    public void Dodge()
    {
        // 60*10 / (0.02*3000) * 40 / 60 = 6.67 -> 6 at level 20; 60*7 / (0.02*5000) * 40 / 80 = 2.1 -> 2 at 40.
        Assert.Equal(6, ScriptM.Formula<int>("CALC_DODGE_CHANGE", 10, LPCValueFactory.Create(20)));
        // The level goes in as an LPCValue, unlike the plain int arguments passed to the other
        // formulas here.
        Assert.Equal(2, ScriptM.Formula<int>("CALC_DODGE_CHANGE", 7, LPCValueFactory.Create(40)));
    }

    [Fact]
    public void InstrumentExchangeText()
    {
        // Id 69 gives four lines, keys 369 to 372, joined by \n; with exchange on, the first and
        // last carry the given colour prefix.
        Assert.Equal("[ff0000]CALC_INS_EXCHANGE_DESC_369\nCALC_INS_EXCHANGE_DESC_370\nCALC_INS_EXCHANGE_DESC_371\n[ff0000]CALC_INS_EXCHANGE_DESC_372",
            ScriptM.Formula<string>("CALC_INS_EXCHANGE_DESC", 69, "[ff0000]", true));
        // Exchange off greys the prefixed lines and passes the notice to the title.
        WithFormats(() => Assert.Equal("[8e8e8e]CALC_INS_EXCHANGE_DESC_293|\nCALC_INS_EXCHANGE_DESC_370\nCALC_INS_EXCHANGE_DESC_371\n[8e8e8e]CALC_INS_EXCHANGE_DESC_372",
            ScriptM.Formula<string>("CALC_INS_EXCHANGE_DESC", 69, "[ff0000]", false)), "CALC_INS_EXCHANGE_DESC_369");
        // Id 33 yields no text at all.
        Assert.Equal("", ScriptM.Formula<string>("CALC_INS_EXCHANGE_DESC", 33, "[ff0000]", true));
        // Id 14 has its own title, before its body lines 138 to 148.
        Assert.StartsWith("[ff0000]CALC_INS_EXCHANGE_DESC_137\n", ScriptM.Formula<string>("CALC_INS_EXCHANGE_DESC", 14, "[ff0000]", true));
    }
}

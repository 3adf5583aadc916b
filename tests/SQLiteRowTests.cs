using Logic.LPC;
using Xunit;

public class SQLiteRowTests
{
    [Fact]
    public void ConvertRestoresLpcTextAndKeepsInts()
    {
        SQLiteRow row = new SQLiteRow();
        row.Add("level", 7);
        row.Add("items", "({1,2,})");
        row.Add("info", "([\"name\":\"a\\\"b\",\"rate\":1.5,])");
        row.Add("title", "hero");
        row.Add("none", null);

        LPCMapping m = row.Convert().AsMapping;

        Assert.Equal(7, m["level"].AsInt);
        Assert.Equal(2, m["items"].AsArray.Count);
        Assert.Equal(2, m["items"].AsArray[1].AsInt);
        Assert.Equal("a\"b", m["info"].AsMapping["name"].AsString);
        Assert.Equal("hero", m["title"].AsString);
        Assert.False(m.ContainsKey("none"));
        Assert.Equal("level=7,items=({1,2,}),info=([\"name\":\"a\\\"b\",\"rate\":1.5,]),title=hero,none=null,", row.ToString());
        Assert.Equal(7, row.Query<int>("level"));
        Assert.Equal(0, row.Query<int>("missing"));
        Assert.Null(row.Query<string>("missing"));
    }

    [Fact]
    public void CopyIsShallowAndReplaceOverwrites()
    {
        SQLiteRow row = new SQLiteRow();
        row.Add("a", 1);
        SQLiteRow copy = row.Copy();
        copy.Replace("a", 2);
        Assert.Equal(1, row.Query<int>("a"));
        Assert.Equal("2", copy.Raw()["a"]);
        Assert.Equal(2, copy.Query<int>("a"));
        Assert.Throws<System.ArgumentException>(() => row.Add("a", 3));
    }

    [Fact]
    public void LpcTextRoundTripsThroughToString()
    {
        string text = "([\"list\":({-3,\"x\\\\y\\n\",([]),}),\"f\":0.5,\"nested\":([\"k\":({}),]),])";
        LPCValue v = LPCRestoreString.RestoreFromString(text);
        Assert.Equal(text, v.ToString());
        Assert.Equal("x\\y\n", v.AsMapping["list"].AsArray[1].AsString);
        Assert.Null(v.AsMapping["missing"]);
        Assert.Null(LPCRestoreString.RestoreFromString(null));
        // Text that is not one whole value, such as an unclosed array, stays a plain string.
        Assert.Equal("({1,", LPCRestoreString.RestoreFromString("({1,").AsString);
    }
}

/*
 * Checks that SQLiteRow.Convert turns raw column values into an LPC mapping: it parses LPC array
 * and mapping text, keeps ints and plain strings, and drops null columns, while ToString, Raw and
 * Query still see the raw values.
 */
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
        Assert.Equal(new[] { "7", null }, new[] { row.Raw()["level"], row.Raw()["none"] });
        Assert.Equal(7, row.Query<int>("level"));
        // Query on a missing column returns the type's default, 0 for int and null for string.
        Assert.Equal(0, row.Query<int>("missing"));
        Assert.Null(row.Query<string>("missing"));
    }
}

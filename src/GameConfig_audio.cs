using System.Collections.Generic;

/// <summary>
/// The audio table: name, type and resource of each sound. It is read on first use from
/// Resources/etc/game/audio, a text file with a header line of column names and then one row a
/// line, cells split by tabs (a resource may be a comma list); cells that are whole numbers are ints.
/// </summary>
public class GameConfig_audio
{
    static GameConfig_audio _instance;
    List<SQLiteRow> rows = new List<SQLiteRow>();

    public static GameConfig_audio instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GameConfig_audio(new List<string>(Logic.FileUtil2.ReadResourceLines("etc/game/audio")));
            }
            return _instance;
        }
    }

    GameConfig_audio(List<string> lines)
    {
        string[] columns = lines[0].Split('\t');
        for (int i = 1; i < lines.Count; i++)
        {
            if (lines[i].Trim().Length == 0)
            {
                continue;
            }
            string[] cells = lines[i].Split('\t');
            SQLiteRow row = new SQLiteRow(columns.Length);
            for (int c = 0; c < columns.Length && c < cells.Length; c++)
            {
                int n;
                row.Add(columns[c], int.TryParse(cells[c], out n) ? (object)n : cells[c]);
            }
            rows.Add(row);
        }
    }

    /// <summary>
    /// The rows whose field key reads as value, or null when none does.
    /// </summary>
    public IRow[] FindAllByKey(string key, string value)
    {
        List<IRow> found = new List<IRow>();
        foreach (SQLiteRow row in rows)
        {
            object v = row.Query<object>(key);
            if (v != null && v.ToString() == value)
            {
                found.Add(row);
            }
        }
        return found.Count == 0 ? null : found.ToArray();
    }
}

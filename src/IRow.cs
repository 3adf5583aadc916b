/// <summary>
/// A row of a config table: a field's value by column name.
/// </summary>
public interface IRow
{
    T Query<T>(string field);
}

/// <summary>
/// The parser for assets taken as they are.
/// </summary>
public class DefaultParser
{
}

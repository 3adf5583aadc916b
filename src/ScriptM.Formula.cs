/// <summary>
/// The entry point that calls a formula by name, and the formulas that no other file holds. Their
/// values are placeholders in the plainest form that their callers support.
/// </summary>
public partial class ScriptM
{
    /// <summary>
    /// Calls the static formula of that name with args and returns its result as T.
    /// </summary>
    public static T Formula<T>(string name, params object[] args)
    {
        System.Reflection.MethodInfo formula = typeof(ScriptM).GetMethod(name, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
        return (T)formula.Invoke(null, args);
    }

    /// <summary>
    /// Full-health HP at a character level: 1000 plus 100 per level, so level 90 gives 10000.
    /// </summary>
    private static object CALC_LEVEL_MAX_HP(int level)
    {
        return 1000 + 100 * level;
    }

    /// <summary>
    /// Gem cost of the times-th inspire: the first is free (0) and each later one costs 10 more.
    /// </summary>
    private static object CALC_WORLDBOSS_INSPIRE_COST(int times)
    {
        return 10 * (times - 1);
    }

    /// <summary>
    /// Label of the step-bonus button: the reward count as text.
    /// </summary>
    private static object CALC_WORLD_BOSS_STEP_BONUS(int count)
    {
        return count.ToString();
    }

    /// <summary>
    /// Reward data for the exchange-code panel: an empty list, as no file gives its entries.
    /// </summary>
    private static object CALC_EXCHANGE_CODE_REWARD()
    {
        return Logic.LPC.LPCValueFactory.CreateArray();
    }
}

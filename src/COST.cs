/// <summary>
/// Prices in gems and coins. The values are placeholders.
/// </summary>
public static class COST
{
    // Gem price of one jigsaw pick, by the suit's chip count.
    public const int JIGSAW_PICK_GEM_COST_9 = 9;
    public const int JIGSAW_PICK_GEM_COST_16 = 16;
    public const int JIGSAW_PICK_GEM_COST_25 = 25;
    public const int JIGSAW_PICK_GEM_COST_36 = 36;
    public const int JIGSAW_PICK_GEM_COST_64 = 64;
    public const int JIGSAW_PICK_GEM_COST_100 = 100;
    public const int JIGSAW_PICK_GEM_COST_144 = 144;

    // Coin price of one jigsaw pick, by the suit's chip count.
    public const int JIGSAW_PICK_MONEY_COST_9 = 9000;
    public const int JIGSAW_PICK_MONEY_COST_16 = 16000;
    public const int JIGSAW_PICK_MONEY_COST_25 = 25000;
    public const int JIGSAW_PICK_MONEY_COST_36 = 36000;
    public const int JIGSAW_PICK_MONEY_COST_64 = 64000;
    public const int JIGSAW_PICK_MONEY_COST_100 = 100000;
    public const int JIGSAW_PICK_MONEY_COST_144 = 144000;

    /// <summary>
    /// Gem price of a paid world-boss fight while the fight cooldown runs.
    /// </summary>
    public const int WORLDBOSS_5 = 10;

    /// <summary>
    /// Gem price of the next fast talent upgrade, given the count already made: 10 more each time.
    /// The VIP level does not change it.
    /// </summary>
    public static int GetFastUpgradeTalentCost(int iCurNum, int iVipLv)
    {
        return 10 * (iCurNum + 1);
    }
}

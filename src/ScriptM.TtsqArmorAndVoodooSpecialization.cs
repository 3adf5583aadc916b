public partial class ScriptM
{
    /// <summary>
    /// Builds an LPC array of mapping records, each holding a "prop" pair of an id and an amount,
    /// plus a "level". For each of six ids it first appends a current record with the cumulative
    /// amount reached at skill_level, labelled with that id's first tier level. It then prepares an
    /// upcoming record for the next tier that holds only the gain. Of the four five-level ids, only
    /// the nearest upcoming tier is kept; the two ten-level ids always keep theirs. For skill_level
    /// 0 to 40 every table index stays within its table.
    /// </summary>
    private static object EX_SKILLS_PROP_TTSQ_ARMOR(int skill_level)
    {
        // Smallest upcoming level found so far among the four five-level ids; int.MaxValue means
        // none qualified.
        int min_level = int.MaxValue;
        // Levels whose upcoming records will be output: the ten-level ids add theirs directly, and
        // min_level is added at the end.
        System.Collections.Generic.List<int> selected_levels = new System.Collections.Generic.List<int>();
        // Upcoming records keyed by level. Keys cannot collide because each id's tier levels end
        // in different digits (1 or 6, 2 or 7, 3 or 8, 4 or 9, 5, and 0), so Dictionary.Add never
        // meets a duplicate key.
        System.Collections.Generic.Dictionary<int, Logic.LPC.LPCValue> level2prop = new System.Collections.Generic.Dictionary<int, Logic.LPC.LPCValue>();
        Logic.LPC.LPCValue result = Logic.LPC.LPCValueFactory.CreateArray();

        Logic.LPC.LPCValue prop_value;
        Logic.LPC.LPCValue record;

        int value;
        // The tier index is (skill_level + 4) / 5, so levels 1-5 map to 1, 6-10 to 2, and so on up
        // to 36-40 mapping to 8. Level 0 maps to index 0, whose entry is 0. For example, level 7
        // gives 11 / 5 = 2 and an amount of 400.
        value = (new int[] { 0, 200, 400, 700, 1000, 1500, 2000, 2750, 3500, 0 })[(skill_level + 4) / 5];
        // A zero amount means no tier has been reached, so no current record is added.
        if (value > 0)
        {
            prop_value = Logic.LPC.LPCValueFactory.CreateArray();
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(10));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(value));
            record = Logic.LPC.LPCValueFactory.CreateMapping();
            record.AsMapping.Add("prop", prop_value);
            // The current record is labelled with the id's first tier level, not with skill_level.
            record.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(1));
            result.AsArray.Add(record);
        }

        // Start level of the next tier: the current tier index times 5, plus the offset 1. Level 7
        // gives 1 + 2 * 5 = 11, and level 0 gives 1, so the first tier itself is offered as
        // upcoming.
        int required_sq = 1 + (skill_level + 4) / 5 * 5;
        // This table holds the per-tier increments of the cumulative table above, so an
        // upcoming record shows the gain rather than the new total. For example, level 11 gives
        // (11+4)/5 = 3, so the gain is 300, matching 700 - 400.
        value = (new int[] { 0, 200, 200, 300, 300, 500, 500, 750, 750, 0 })[(required_sq + 4) / 5];
        // Level 36 is this id's last tier start, so nothing is upcoming beyond it. Because
        // min_level is still int.MaxValue here, its test always passes for this first id.
        if (required_sq <= 36 && required_sq < min_level && value > 0)
        {
            min_level = required_sq;
            prop_value = Logic.LPC.LPCValueFactory.CreateArray();
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(10));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(value));
            record = Logic.LPC.LPCValueFactory.CreateMapping();
            record.AsMapping.Add("prop", prop_value);
            record.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(required_sq));
            // The record is stored even if a later id turns out to be nearer; only the key left in
            // min_level is read back at the end.
            level2prop.Add(required_sq, record);
        }

        // This is the same tier scheme offset by one level: tiers start at level 2, 7, 12 and so
        // on. The cumulative table is identical to the first one.
        value = (new int[] { 0, 200, 400, 700, 1000, 1500, 2000, 2750, 3500, 0 })[(skill_level + 3) / 5];
        if (value > 0)
        {
            prop_value = Logic.LPC.LPCValueFactory.CreateArray();
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(2768));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(value));
            record = Logic.LPC.LPCValueFactory.CreateMapping();
            record.AsMapping.Add("prop", prop_value);
            record.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(2));
            result.AsArray.Add(record);
        }

        // Next tier start with offset 2. For example, level 7 gives 2 + 2 * 5 = 12, which is not
        // below 11 from the first id, so it is skipped.
        required_sq = 2 + (skill_level + 3) / 5 * 5;
        value = (new int[] { 0, 200, 200, 300, 300, 500, 500, 750, 750, 0 })[(required_sq + 3) / 5];
        if (required_sq <= 37 && required_sq < min_level && value > 0)
        {
            min_level = required_sq;
            prop_value = Logic.LPC.LPCValueFactory.CreateArray();
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(2768));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(value));
            record = Logic.LPC.LPCValueFactory.CreateMapping();
            record.AsMapping.Add("prop", prop_value);
            record.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(required_sq));
            level2prop.Add(required_sq, record);
        }

        // Tiers start at level 3, 8, 13 and so on. The gains table below holds the
        // differences of this one. For example, 3500 - 2000 = 1500.
        value = (new int[] { 0, 1000, 2000, 3500, 5000, 6500, 8000, 10000, 12000, 0 })[(skill_level + 2) / 5];
        if (value > 0)
        {
            prop_value = Logic.LPC.LPCValueFactory.CreateArray();
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(3));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(value));
            record = Logic.LPC.LPCValueFactory.CreateMapping();
            record.AsMapping.Add("prop", prop_value);
            record.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(3));
            result.AsArray.Add(record);
        }

        // Offset 3: level 7 gives 3 + 1 * 5 = 8, gain index (8 + 2) / 5 = 2 and a gain of 1000.
        // Since 8 is below 11, it becomes min_level.
        required_sq = 3 + (skill_level + 2) / 5 * 5;
        value = (new int[] { 0, 1000, 1000, 1500, 1500, 1500, 1500, 2000, 2000, 0 })[(required_sq + 2) / 5];
        if (required_sq <= 38 && required_sq < min_level && value > 0)
        {
            min_level = required_sq;
            prop_value = Logic.LPC.LPCValueFactory.CreateArray();
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(3));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(value));
            record = Logic.LPC.LPCValueFactory.CreateMapping();
            record.AsMapping.Add("prop", prop_value);
            record.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(required_sq));
            level2prop.Add(required_sq, record);
        }

        // Tiers start at level 4, 9, 14 and so on. The gains table below is the difference of
        // consecutive entries here.
        value = (new int[] { 0, 500, 1000, 1750, 2500, 3250, 4000, 5000, 6000, 0 })[(skill_level + 1) / 5];
        if (value > 0)
        {
            prop_value = Logic.LPC.LPCValueFactory.CreateArray();
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(2787));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(value));
            record = Logic.LPC.LPCValueFactory.CreateMapping();
            record.AsMapping.Add("prop", prop_value);
            record.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(4));
            result.AsArray.Add(record);
        }

        // Offset 4: level 7 gives 4 + 1 * 5 = 9, which is not below 8, so min_level stays 8.
        required_sq = 4 + (skill_level + 1) / 5 * 5;
        value = (new int[] { 0, 500, 500, 750, 750, 750, 750, 1000, 1000, 0 })[(required_sq + 1) / 5];
        if (required_sq <= 39 && required_sq < min_level && value > 0)
        {
            min_level = required_sq;
            prop_value = Logic.LPC.LPCValueFactory.CreateArray();
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(2787));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(value));
            record = Logic.LPC.LPCValueFactory.CreateMapping();
            record.AsMapping.Add("prop", prop_value);
            record.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(required_sq));
            level2prop.Add(required_sq, record);
        }

        // Ten-level tiers start at 5, 15, 25 and 35. Level 7 gives (7 + 5) / 10 = 1 and an amount
        // of 300.
        value = (new int[] { 0, 300, 800, 1600, 2600, 0 })[(skill_level + 5) / 10];
        if (value > 0)
        {
            prop_value = Logic.LPC.LPCValueFactory.CreateArray();
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(2977));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(value));
            record = Logic.LPC.LPCValueFactory.CreateMapping();
            record.AsMapping.Add("prop", prop_value);
            record.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(5));
            result.AsArray.Add(record);
        }

        // Next ten-level tier for this id. For example, level 7 gives 5 + 1 * 10 = 15, gain index
        // 2 and a gain of 500, which is 800 - 300.
        required_sq = 5 + (skill_level + 5) / 10 * 10;
        value = (new int[] { 0, 300, 500, 800, 1000, 0 })[(required_sq + 5) / 10];
        // This id does not compete through min_level. Its upcoming tier is selected directly
        // whenever that tier is 35 or below.
        if (required_sq <= 35 && value > 0)
        {
            prop_value = Logic.LPC.LPCValueFactory.CreateArray();
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(2977));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(value));
            record = Logic.LPC.LPCValueFactory.CreateMapping();
            record.AsMapping.Add("prop", prop_value);
            record.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(required_sq));
            selected_levels.Add(required_sq);
            level2prop.Add(required_sq, record);
        }

        // Tiers start at 10, 20, 30 and 40 and use the plain quotient, so levels below 10 add no
        // current record.
        value = (new int[] { 0, 10, 30, 60, 100, 0 })[skill_level / 10];
        if (value > 0)
        {
            prop_value = Logic.LPC.LPCValueFactory.CreateArray();
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(2797));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(value));
            record = Logic.LPC.LPCValueFactory.CreateMapping();
            record.AsMapping.Add("prop", prop_value);
            record.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(10));
            result.AsArray.Add(record);
        }

        // Level 7 gives 10 + 0 = 10 with a gain of 10. Level 40 gives 50, which fails the cap
        // below.
        required_sq = 10 + skill_level / 10 * 10;
        value = (new int[] { 0, 10, 20, 30, 40, 0 })[required_sq / 10];
        if (required_sq <= 40 && value > 0)
        {
            prop_value = Logic.LPC.LPCValueFactory.CreateArray();
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(2797));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(value));
            record = Logic.LPC.LPCValueFactory.CreateMapping();
            record.AsMapping.Add("prop", prop_value);
            record.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(required_sq));
            selected_levels.Add(required_sq);
            level2prop.Add(required_sq, record);
        }

        // The single nearest of the four five-level upcoming tiers joins the selection here, after
        // the directly selected ten-level ones.
        if (min_level != int.MaxValue)
        {
            selected_levels.Add(min_level);
        }

        // Sorting puts the upcoming records in ascending level order. For level 7 the selection
        // 15, 10, 8 sorts to 8, 10, 15. The output is then five current records followed by
        // upcoming records at 8, 10 and 15; the record stored for 11 is never output.
        selected_levels.Sort();
        for (int i = 0; i < selected_levels.Count; i++)
        {
            // Every selected level was added to level2prop in the same step that selected it, so
            // this lookup always finds its key.
            result.AsArray.Add(level2prop[selected_levels[i]]);
        }

        return result;
    }

    /// <summary>
    /// Follows the same scheme as EX_SKILLS_PROP_TTSQ_ARMOR, but each "prop" array holds three
    /// values: the id, the amount and a third constant, either 20490 or 20491. The first six id and
    /// constant pairs compete for a single nearest upcoming tier through min_level. The two 639
    /// entries always keep their upcoming tier, whose amount is fixed at 1. For skill_level 0 to 30
    /// every table index stays in range.
    /// </summary>
    private static object EX_SKILLS_PROP_VOODOO_SPECIALIZATION(int skill_level)
    {
        int min_level = int.MaxValue;
        System.Collections.Generic.List<int> selected_levels = new System.Collections.Generic.List<int>();
        System.Collections.Generic.Dictionary<int, Logic.LPC.LPCValue> level2prop = new System.Collections.Generic.Dictionary<int, Logic.LPC.LPCValue>();
        Logic.LPC.LPCValue result = Logic.LPC.LPCValueFactory.CreateArray();

        Logic.LPC.LPCValue prop_value;
        Logic.LPC.LPCValue record;

        int value;
        // Five-level tiers cover 1-5, 6-10 and so on up to 26-30, mapping to indexes 1 to 6. For
        // example, skill_level 12 gives 16 / 5 = 3 and an amount of 40.
        value = (new int[] { 0, 10, 20, 40, 60, 80, 100, 0 })[(skill_level + 4) / 5];
        if (value > 0)
        {
            prop_value = Logic.LPC.LPCValueFactory.CreateArray();
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(4699));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(value));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(20490));
            record = Logic.LPC.LPCValueFactory.CreateMapping();
            record.AsMapping.Add("prop", prop_value);
            record.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(1));
            result.AsArray.Add(record);
        }

        // Skill_level 12 gives 1 + 3 * 5 = 16, gain index 20 / 5 = 4 and a gain of 20, which is 60
        // - 40. Min_level becomes 16.
        int required_sq = 1 + (skill_level + 4) / 5 * 5;
        value = (new int[] { 0, 10, 10, 20, 20, 20, 20, 0 })[(required_sq + 4) / 5];
        // Level 26 is this entry's last tier start. As the first competing check, the min_level
        // test always passes here.
        if (required_sq <= 26 && required_sq < min_level && value > 0)
        {
            min_level = required_sq;
            prop_value = Logic.LPC.LPCValueFactory.CreateArray();
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(4699));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(value));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(20490));
            record = Logic.LPC.LPCValueFactory.CreateMapping();
            record.AsMapping.Add("prop", prop_value);
            record.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(required_sq));
            level2prop.Add(required_sq, record);
        }

        // Uses the same tiers offset by one, starting at 2, 7, 12 and so on, with the third value
        // 20491 instead of 20490.
        value = (new int[] { 0, 10, 20, 40, 60, 80, 100, 0 })[(skill_level + 3) / 5];
        if (value > 0)
        {
            prop_value = Logic.LPC.LPCValueFactory.CreateArray();
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(4699));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(value));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(20491));
            record = Logic.LPC.LPCValueFactory.CreateMapping();
            record.AsMapping.Add("prop", prop_value);
            record.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(2));
            result.AsArray.Add(record);
        }

        // Skill_level 12 gives 2 + 3 * 5 = 17, which is not below 16, so it is skipped.
        required_sq = 2 + (skill_level + 3) / 5 * 5;
        value = (new int[] { 0, 10, 10, 20, 20, 20, 20, 0 })[(required_sq + 3) / 5];
        if (required_sq <= 27 && required_sq < min_level && value > 0)
        {
            min_level = required_sq;
            prop_value = Logic.LPC.LPCValueFactory.CreateArray();
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(4699));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(value));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(20491));
            record = Logic.LPC.LPCValueFactory.CreateMapping();
            record.AsMapping.Add("prop", prop_value);
            record.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(required_sq));
            level2prop.Add(required_sq, record);
        }

        // Ten-level tiers start at 3, 13 and 23. Skill_level 12 gives 19 / 10 = 1 and an amount of
        // 30.
        value = (new int[] { 0, 30, 80, 150, 0 })[(skill_level + 7) / 10];
        if (value > 0)
        {
            prop_value = Logic.LPC.LPCValueFactory.CreateArray();
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(4710));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(value));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(20490));
            record = Logic.LPC.LPCValueFactory.CreateMapping();
            record.AsMapping.Add("prop", prop_value);
            record.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(3));
            result.AsArray.Add(record);
        }

        // Skill_level 12 gives 3 + 1 * 10 = 13. That is below 16, so min_level becomes 13, with a
        // gain of 50.
        required_sq = 3 + (skill_level + 7) / 10 * 10;
        // This table holds the increments of the table above, for example 150 - 80 = 70.
        value = (new int[] { 0, 30, 50, 70, 0 })[(required_sq + 7) / 10];
        if (required_sq <= 23 && required_sq < min_level && value > 0)
        {
            min_level = required_sq;
            prop_value = Logic.LPC.LPCValueFactory.CreateArray();
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(4710));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(value));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(20490));
            record = Logic.LPC.LPCValueFactory.CreateMapping();
            record.AsMapping.Add("prop", prop_value);
            record.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(required_sq));
            level2prop.Add(required_sq, record);
        }

        // Ten-level tiers start at level 4, 14 and 24. The table below holds the differences,
        // for example 4000 - 2400 = 1600.
        value = (new int[] { 0, 1000, 2400, 4000, 0 })[(skill_level + 6) / 10];
        if (value > 0)
        {
            prop_value = Logic.LPC.LPCValueFactory.CreateArray();
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(4702));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(value));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(20491));
            record = Logic.LPC.LPCValueFactory.CreateMapping();
            record.AsMapping.Add("prop", prop_value);
            record.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(4));
            result.AsArray.Add(record);
        }

        // Skill_level 12 gives (12 + 6) / 10 = 1 and a next tier of 4 + 10 = 14, which is not
        // below 13, so it is skipped.
        required_sq = 4 + (skill_level + 6) / 10 * 10;
        value = (new int[] { 0, 1000, 1400, 1600, 0 })[(required_sq + 6) / 10];
        if (required_sq <= 24 && required_sq < min_level && value > 0)
        {
            min_level = required_sq;
            prop_value = Logic.LPC.LPCValueFactory.CreateArray();
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(4702));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(value));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(20491));
            record = Logic.LPC.LPCValueFactory.CreateMapping();
            record.AsMapping.Add("prop", prop_value);
            record.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(required_sq));
            level2prop.Add(required_sq, record);
        }

        // Ten-level tiers start at 8, 18 and 28, and the current record is labelled level 8.
        value = (new int[] { 0, 300, 800, 1500, 0 })[(skill_level + 2) / 10];
        if (value > 0)
        {
            prop_value = Logic.LPC.LPCValueFactory.CreateArray();
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(4711));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(value));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(20490));
            record = Logic.LPC.LPCValueFactory.CreateMapping();
            record.AsMapping.Add("prop", prop_value);
            record.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(8));
            result.AsArray.Add(record);
        }

        // Skill_level 12 gives 14 / 10 = 1 and a next tier of 8 + 10 = 18, which is not below 13.
        required_sq = 8 + (skill_level + 2) / 10 * 10;
        value = (new int[] { 0, 300, 500, 700, 0 })[(required_sq + 2) / 10];
        if (required_sq <= 28 && required_sq < min_level && value > 0)
        {
            min_level = required_sq;
            prop_value = Logic.LPC.LPCValueFactory.CreateArray();
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(4711));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(value));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(20490));
            record = Logic.LPC.LPCValueFactory.CreateMapping();
            record.AsMapping.Add("prop", prop_value);
            record.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(required_sq));
            level2prop.Add(required_sq, record);
        }

        // Tiers start at 9, 19 and 29, and the current record is labelled level 9.
        value = (new int[] { 0, 70, 170, 300, 0 })[(skill_level + 1) / 10];
        if (value > 0)
        {
            prop_value = Logic.LPC.LPCValueFactory.CreateArray();
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(4696));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(value));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(20491));
            record = Logic.LPC.LPCValueFactory.CreateMapping();
            record.AsMapping.Add("prop", prop_value);
            record.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(9));
            result.AsArray.Add(record);
        }

        // Skill_level 12 gives 9 + (13 / 10) * 10 = 19, also not below 13, so min_level stays 13.
        required_sq = 9 + (skill_level + 1) / 10 * 10;
        value = (new int[] { 0, 70, 100, 130, 0 })[(required_sq + 1) / 10];
        if (required_sq <= 29 && required_sq < min_level && value > 0)
        {
            min_level = required_sq;
            prop_value = Logic.LPC.LPCValueFactory.CreateArray();
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(4696));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(value));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(20491));
            record = Logic.LPC.LPCValueFactory.CreateMapping();
            record.AsMapping.Add("prop", prop_value);
            record.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(required_sq));
            level2prop.Add(required_sq, record);
        }

        // No table is used here: the amount is the tier count itself, which is 1 from level 5, 2
        // from 15 and 3 from 25. Skill_level 12 gives 17 / 10 = 1.
        value = (skill_level + 5) / 10;
        if (value > 0)
        {
            prop_value = Logic.LPC.LPCValueFactory.CreateArray();
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(639));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(value));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(20490));
            record = Logic.LPC.LPCValueFactory.CreateMapping();
            record.AsMapping.Add("prop", prop_value);
            record.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(5));
            result.AsArray.Add(record);
        }

        // The next tier starts at 5, 15 or 25. For example, skill_level 12 gives 5 + 10 = 15.
        required_sq = 5 + (skill_level + 5) / 10 * 10;
        // Each upcoming tier of this entry adds exactly 1, matching the step of the count above.
        value = 1;
        // With no value test, the cap is the only bound. The record is selected directly whenever
        // the next tier is 25 or below.
        if (required_sq <= 25)
        {
            prop_value = Logic.LPC.LPCValueFactory.CreateArray();
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(639));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(value));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(20490));
            record = Logic.LPC.LPCValueFactory.CreateMapping();
            record.AsMapping.Add("prop", prop_value);
            record.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(required_sq));
            selected_levels.Add(required_sq);
            level2prop.Add(required_sq, record);
        }

        // Counts the ten-level tiers reached from level 10, paired with the third value 20491.
        // Skill_level 12 gives 1.
        value = skill_level / 10;
        if (value > 0)
        {
            prop_value = Logic.LPC.LPCValueFactory.CreateArray();
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(639));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(value));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(20491));
            record = Logic.LPC.LPCValueFactory.CreateMapping();
            record.AsMapping.Add("prop", prop_value);
            record.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(10));
            result.AsArray.Add(record);
        }

        // Skill_level 12 gives 20. Once skill_level reaches 30 the next tier would be 40, which
        // the cap of 30 rejects.
        required_sq = 10 + skill_level / 10 * 10;
        value = 1;
        if (required_sq <= 30)
        {
            prop_value = Logic.LPC.LPCValueFactory.CreateArray();
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(639));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(value));
            prop_value.AsArray.Add(Logic.LPC.LPCValueFactory.Create(20491));
            record = Logic.LPC.LPCValueFactory.CreateMapping();
            record.AsMapping.Add("prop", prop_value);
            record.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(required_sq));
            selected_levels.Add(required_sq);
            level2prop.Add(required_sq, record);
        }

        // Adds the nearest of the six competing upcoming tiers, which is 13 for skill_level 12.
        if (min_level != int.MaxValue)
        {
            selected_levels.Add(min_level);
        }

        // For skill_level 12 the selection 15, 20, 13 sorts to 13, 15, 20. The output is then
        // eight current records followed by those three upcoming records; the record stored at 16
        // is left out.
        selected_levels.Sort();
        for (int i = 0; i < selected_levels.Count; i++)
        {
            // As in EX_SKILLS_PROP_TTSQ_ARMOR, every selected key was stored at the moment it was
            // chosen, so the lookup cannot miss.
            result.AsArray.Add(level2prop[selected_levels[i]]);
        }

        return result;
    }
}

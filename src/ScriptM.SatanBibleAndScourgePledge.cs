/*
 * Builds, for one skill level, an LPC array describing the numbered properties the skill grants
 * now and those it grants next. Each method walks a fixed list of tiers. For each tier it reads
 * the current amount from a table indexed by a bucketed skill level, and appends an entry stamped
 * with the tier's first level if that amount is positive. It then finds the next level at which
 * that tier's amount rises, and by how much. Among the per-five and per-ten tiers only the lowest
 * upcoming level is kept, while the two 639 tiers add their next step on their own; these upcoming
 * entries are sorted by level and placed after the current ones.
 */
using Logic.LPC;

public partial class ScriptM
{
    /// <summary>
    /// Tiers are 4144 at 1, 4699 at 2, 4145 at 3 and 4, and 639 at 5 and 10; each entry's "level"
    /// equals the skill level where that tier first turns nonzero. Inputs 0 to 30 stay inside every
    /// table; at 31 the tier-one next-level lookup indexes past its eight slots and throws.
    /// Example, skill_level 7: current 4144=2, 4699=20, 4145=1 twice, 639=1 at level 5; upcoming
    /// entries at levels 8, 10 and 15.
    /// </summary>
    private static object EX_SKILLS_PROP_SATAN_BIBLE(int skill_level)
    {
        // Lowest upcoming level found among tiers one to four; int.MaxValue means no tier has
        // offered one yet.
        int nextLevel = int.MaxValue;
        // Levels whose upcoming entries will be emitted; filled in any order and sorted at the
        // end.
        System.Collections.Generic.List <int> levels = new System.Collections.Generic.List <int>();
        // Upcoming entries keyed by level; tier one-to-four levels are 1 to 4 mod 5 and the 639
        // levels are multiples of 5, so Add never meets a duplicate key.
        System.Collections.Generic.Dictionary<int, LPCValue> dictionary = new System.Collections.Generic.Dictionary<int, LPCValue>();
        LPCValue result  = LPCValueFactory.CreateArray();
        LPCValue prop, entry;
        // The index counts how many of the levels 1, 6, 11, 16, 21, 26 have been reached:
        // skill_level 1 to 5 gives 1, 6 to 10 gives 2, so 7 reads 2.
        int value = new int[] {
            0,
            1,
            2,
            4,
            6,
            9,
            12,
            0
        }[(skill_level + 4) / 5];
        // Zero means the tier is not unlocked yet, as at skill_level 0, and no current entry is
        // added.
        if (value > 0)
        {
            prop = LPCValueFactory.CreateArray();
            prop.AsArray.Add(LPCValueFactory.Create(4144));
            prop.AsArray.Add(LPCValueFactory.Create(value));
            prop.AsArray.Add(LPCValueFactory.Create(20422));
            entry = LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("prop", prop);
            entry.AsMapping.Add("level", LPCValueFactory.Create(1));
            result.AsArray.Add(entry);
        }
        // The smallest level of the form 1+5k above skill_level; for 7 the bucket is 2 and the
        // level is 11.
        int level = 1 + (skill_level + 4) / 5 * 5;
        // This table holds the differences of the one above (1-0, 2-1, 4-2, 6-4, 9-6, 12-9), so
        // the upcoming entry carries the gain at that level, not the new total; level 11 reads
        // index 3, giving 2.
        value = new int[] {
            0,
            1,
            1,
            2,
            2,
            3,
            3,
            0
        }[(level + 4) / 5];
        // The strict comparison lets a later tier replace the candidate only with a lower level.
        // The value test drops the empty last slot reached when skill_level 26 to 30 pushes the
        // level to 31.
        if ((skill_level <= 26 && level < nextLevel) && value > 0)
        {
            nextLevel = level;
            prop = LPCValueFactory.CreateArray();
            prop.AsArray.Add(LPCValueFactory.Create(4144));
            prop.AsArray.Add(LPCValueFactory.Create(value));
            prop.AsArray.Add(LPCValueFactory.Create(20422));
            entry = LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("prop", prop);
            entry.AsMapping.Add("level", LPCValueFactory.Create(level));
            // Earlier accepted candidates stay in the dictionary, but only the key held in
            // nextLevel is read at the end.
            dictionary.Add(level, entry);
        }
        // Shifted by 3, so this bucket rises at 2, 7, 12 and so on; skill_level 7 gives 10/5 = 2
        // and reads 20.
        value = new int[] {
            0,
            10,
            20,
            40,
            60,
            90,
            120,
            0
        }[(skill_level + 3) / 5];
        if (value > 0)
        {
            prop = LPCValueFactory.CreateArray();
            prop.AsArray.Add(LPCValueFactory.Create(4699));
            prop.AsArray.Add(LPCValueFactory.Create(value));
            prop.AsArray.Add(LPCValueFactory.Create(20181));
            entry = LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("prop", prop);
            entry.AsMapping.Add("level", LPCValueFactory.Create(2));
            result.AsArray.Add(entry);
        }
        // For skill_level 7 this is 12, not below 11, so tier one keeps the candidate.
        level = 2 + (skill_level + 3) / 5 * 5;
        value = new int[] {
            0,
            10,
            10,
            20,
            20,
            30,
            30,
            0
        }[(level + 3) / 5];
        if ((skill_level <= 27 && level < nextLevel) && value > 0)
        {
            nextLevel = level;
            prop = LPCValueFactory.CreateArray();
            prop.AsArray.Add(LPCValueFactory.Create(4699));
            prop.AsArray.Add(LPCValueFactory.Create(value));
            prop.AsArray.Add(LPCValueFactory.Create(20181));
            entry = LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("prop", prop);
            entry.AsMapping.Add("level", LPCValueFactory.Create(level));
            dictionary.Add(level, entry);
        }
        // Shifted by 2, rising at 3, 8, 13 and so on; skill_level 7 gives index 1 and reads 1.
        value = new int[] {
            0,
            1,
            2,
            4,
            6,
            9,
            12,
            0
        }[(skill_level + 2) / 5];
        if (value > 0)
        {
            prop = LPCValueFactory.CreateArray();
            prop.AsArray.Add(LPCValueFactory.Create(4145));
            prop.AsArray.Add(LPCValueFactory.Create(value));
            prop.AsArray.Add(LPCValueFactory.Create(20422));
            entry = LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("prop", prop);
            entry.AsMapping.Add("level", LPCValueFactory.Create(3));
            result.AsArray.Add(entry);
        }
        // For skill_level 7 this is 8, below 11, so tier three becomes the candidate with a gain
        // of 1.
        level = 3 + (skill_level + 2) / 5 * 5;
        value = new int[] {
            0,
            1,
            1,
            2,
            2,
            3,
            3,
            0
        }[(level + 2) / 5];
        if ((skill_level <= 28 && level < nextLevel) && value > 0)
        {
            nextLevel = level;
            prop = LPCValueFactory.CreateArray();
            prop.AsArray.Add(LPCValueFactory.Create(4145));
            prop.AsArray.Add(LPCValueFactory.Create(value));
            prop.AsArray.Add(LPCValueFactory.Create(20422));
            entry = LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("prop", prop);
            entry.AsMapping.Add("level", LPCValueFactory.Create(level));
            dictionary.Add(level, entry);
        }
        // Same prop id as tier three but with 20181 as third element, rising at 4, 9, 14 and so
        // on.
        value = new int[] {
            0,
            1,
            2,
            4,
            6,
            9,
            12,
            0
        }[(skill_level + 1) / 5];
        if (value > 0)
        {
            prop = LPCValueFactory.CreateArray();
            prop.AsArray.Add(LPCValueFactory.Create(4145));
            prop.AsArray.Add(LPCValueFactory.Create(value));
            prop.AsArray.Add(LPCValueFactory.Create(20181));
            entry = LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("prop", prop);
            entry.AsMapping.Add("level", LPCValueFactory.Create(4));
            result.AsArray.Add(entry);
        }
        // For skill_level 7 this is 9, not below 8, so the tier-three candidate stands.
        level = 4 + (skill_level + 1) / 5 * 5;
        value = new int[] {
            0,
            1,
            1,
            2,
            2,
            3,
            3,
            0
        }[(level + 1) / 5];
        if ((skill_level <= 29 && level < nextLevel) && value > 0)
        {
            nextLevel = level;
            prop = LPCValueFactory.CreateArray();
            prop.AsArray.Add(LPCValueFactory.Create(4145));
            prop.AsArray.Add(LPCValueFactory.Create(value));
            prop.AsArray.Add(LPCValueFactory.Create(20181));
            entry = LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("prop", prop);
            entry.AsMapping.Add("level", LPCValueFactory.Create(level));
            dictionary.Add(level, entry);
        }
        // Tens bucket shifted by 5, rising at 5, 15, 25; skill_level 7 reads 1.
        value = new int[] {
            0,
            1,
            2,
            3,
            0
        }[(skill_level + 5) / 10];
        if (value > 0)
        {
            prop = LPCValueFactory.CreateArray();
            prop.AsArray.Add(LPCValueFactory.Create(639));
            prop.AsArray.Add(LPCValueFactory.Create(value));
            prop.AsArray.Add(LPCValueFactory.Create(20422));
            entry = LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("prop", prop);
            entry.AsMapping.Add("level", LPCValueFactory.Create(5));
            result.AsArray.Add(entry);
        }
        // Levels 5, 15, 25 or 35; these bypass the nextLevel contest and go straight into levels.
        level = 5 + (skill_level + 5) / 10 * 10;
        // Indexed by the skill bucket rather than the level, this gives a gain of 1 for buckets 0
        // to 2 and 0 for bucket 3.
        value = new int[] {
            1,
            1,
            1,
            0
        }[(skill_level + 5) / 10];
        // Caps the step at level 25; at skill_level 25 the bucket is 3 and the value is already 0.
        if ((skill_level <= 25 && value > 0))
        {
            prop = LPCValueFactory.CreateArray();
            prop.AsArray.Add(LPCValueFactory.Create(639));
            prop.AsArray.Add(LPCValueFactory.Create(value));
            prop.AsArray.Add(LPCValueFactory.Create(20422));
            entry = LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("prop", prop);
            entry.AsMapping.Add("level", LPCValueFactory.Create(level));
            levels.Add(level);
            dictionary.Add(level, entry);
        }
        // Plain tens bucket, so below skill_level 10 there is no current entry for this tier.
        value = new int[] {
            0,
            1,
            2,
            3,
            0
        }[skill_level / 10];
        if (value > 0)
        {
            prop = LPCValueFactory.CreateArray();
            prop.AsArray.Add(LPCValueFactory.Create(639));
            prop.AsArray.Add(LPCValueFactory.Create(value));
            prop.AsArray.Add(LPCValueFactory.Create(20181));
            entry = LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("prop", prop);
            entry.AsMapping.Add("level", LPCValueFactory.Create(10));
            result.AsArray.Add(entry);
        }
        // Levels 10, 20, 30 or 40; for skill_level 7 this is 10.
        level = 10 + skill_level / 10 * 10;
        value = new int[] {
            1,
            1,
            1,
            0
        }[skill_level / 10];
        if ((skill_level <= 30 && value > 0))
        {
            prop = LPCValueFactory.CreateArray();
            prop.AsArray.Add(LPCValueFactory.Create(639));
            prop.AsArray.Add(LPCValueFactory.Create(value));
            prop.AsArray.Add(LPCValueFactory.Create(20181));
            entry = LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("prop", prop);
            entry.AsMapping.Add("level", LPCValueFactory.Create(level));
            levels.Add(level);
            dictionary.Add(level, entry);
        }
        // Adds the tier one-to-four candidate only if some tier was accepted.
        if (nextLevel != int.MaxValue)
        {
            levels.Add(nextLevel);
        }
        // Puts upcoming entries in ascending level order; for skill_level 7 the list [15, 10, 8]
        // becomes 8, 10, 15.
        levels.Sort();
        for (int i = 0; i < levels.Count; i++)
        {
            // Every key in levels was added to the dictionary in the same branch, so the lookup
            // finds it.
            result.AsArray.Add(dictionary[levels[i]]);
        }
        return result;
    }

    /// <summary>
    /// Tiers are 4695 at 1 and 2, 4722 at 3, 4718 at 4, 4702 at 8 and 9, and 639 at 5 and 10,
    /// appended in that order, so current entries are not sorted by level. Inputs 0 to 30 stay
    /// inside every table. Example, skill_level 12: the candidates go from 16 down to 13 (4722,
    /// gain 50), and the 639 steps add 15 and 20, giving upcoming levels 13, 15, 20.
    /// </summary>
    private static object EX_SKILLS_PROP_SCOURGE_PLEDGE(int skill_level)
    {
        int nextLevel = int.MaxValue;
        System.Collections.Generic.List <int> levels = new System.Collections.Generic.List <int>();
        System.Collections.Generic.Dictionary<int, LPCValue> dictionary = new System.Collections.Generic.Dictionary<int, LPCValue>();
        LPCValue result  = LPCValueFactory.CreateArray();
        LPCValue prop, entry;
        // The bucket rises at 1, 6, 11 and so on; skill_level 12 gives index 3 and reads 40.
        int value = new int[] {
            0,
            10,
            20,
            40,
            60,
            80,
            100,
            0
        }[(skill_level + 4) / 5];
        if (value > 0)
        {
            prop = LPCValueFactory.CreateArray();
            prop.AsArray.Add(LPCValueFactory.Create(4695));
            prop.AsArray.Add(LPCValueFactory.Create(value));
            prop.AsArray.Add(LPCValueFactory.Create(20494));
            entry = LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("prop", prop);
            entry.AsMapping.Add("level", LPCValueFactory.Create(1));
            result.AsArray.Add(entry);
        }
        // For skill_level 12 this is 16, and its gain is the difference 60-40 = 20.
        int level = 1 + (skill_level + 4) / 5 * 5;
        value = new int[] {
            0,
            10,
            10,
            20,
            20,
            20,
            20,
            0
        }[(level + 4) / 5];
        // The cap is on the level itself, so 26 is the last step offered.
        if ((level <= 26 && level < nextLevel) && value > 0)
        {
            nextLevel = level;
            prop = LPCValueFactory.CreateArray();
            prop.AsArray.Add(LPCValueFactory.Create(4695));
            prop.AsArray.Add(LPCValueFactory.Create(value));
            prop.AsArray.Add(LPCValueFactory.Create(20494));
            entry = LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("prop", prop);
            entry.AsMapping.Add("level", LPCValueFactory.Create(level));
            dictionary.Add(level, entry);
        }
        // Same prop id and amounts as tier one, with 20495 as third element and steps at 2, 7, 12
        // and so on.
        value = new int[] {
            0,
            10,
            20,
            40,
            60,
            80,
            100,
            0
        }[(skill_level + 3) / 5];
        if (value > 0)
        {
            prop = LPCValueFactory.CreateArray();
            prop.AsArray.Add(LPCValueFactory.Create(4695));
            prop.AsArray.Add(LPCValueFactory.Create(value));
            prop.AsArray.Add(LPCValueFactory.Create(20495));
            entry = LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("prop", prop);
            entry.AsMapping.Add("level", LPCValueFactory.Create(2));
            result.AsArray.Add(entry);
        }
        // For skill_level 12 this is 17, not below 16, so it is rejected.
        level = 2 + (skill_level + 3) / 5 * 5;
        value = new int[] {
            0,
            10,
            10,
            20,
            20,
            20,
            20,
            0
        }[(level + 3) / 5];
        if ((level <= 27 && level < nextLevel) && value > 0)
        {
            nextLevel = level;
            prop = LPCValueFactory.CreateArray();
            prop.AsArray.Add(LPCValueFactory.Create(4695));
            prop.AsArray.Add(LPCValueFactory.Create(value));
            prop.AsArray.Add(LPCValueFactory.Create(20495));
            entry = LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("prop", prop);
            entry.AsMapping.Add("level", LPCValueFactory.Create(level));
            dictionary.Add(level, entry);
        }
        // Tens bucket rising at 3, 13, 23; skill_level 12 gives index 1 and reads 30.
        value = new int[] {
            0,
            30,
            80,
            150,
            0
        }[(skill_level + 7) / 10];
        if (value > 0)
        {
            prop = LPCValueFactory.CreateArray();
            prop.AsArray.Add(LPCValueFactory.Create(4722));
            prop.AsArray.Add(LPCValueFactory.Create(value));
            prop.AsArray.Add(LPCValueFactory.Create(20494));
            entry = LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("prop", prop);
            entry.AsMapping.Add("level", LPCValueFactory.Create(3));
            result.AsArray.Add(entry);
        }
        level = 3 + (skill_level + 7) / 10 * 10;
        // Differences of the table above (30, 80-30, 150-80); level 13 reads index 2, giving 50.
        value = new int[] {
            0,
            30,
            50,
            70,
            0
        }[(level + 7) / 10];
        // Steps exist only at 3, 13 and 23; for skill_level 12 level 13 beats 16 and becomes the
        // candidate.
        if ((level <= 23 && level < nextLevel) && value > 0)
        {
            nextLevel = level;
            prop = LPCValueFactory.CreateArray();
            prop.AsArray.Add(LPCValueFactory.Create(4722));
            prop.AsArray.Add(LPCValueFactory.Create(value));
            prop.AsArray.Add(LPCValueFactory.Create(20494));
            entry = LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("prop", prop);
            entry.AsMapping.Add("level", LPCValueFactory.Create(level));
            dictionary.Add(level, entry);
        }
        // Rising at 4, 14, 24; the table below holds the gains 50, 80, 120.
        value = new int[] {
            0,
            50,
            130,
            250,
            0
        }[(skill_level + 6) / 10];
        if (value > 0)
        {
            prop = LPCValueFactory.CreateArray();
            prop.AsArray.Add(LPCValueFactory.Create(4718));
            prop.AsArray.Add(LPCValueFactory.Create(value));
            prop.AsArray.Add(LPCValueFactory.Create(20495));
            entry = LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("prop", prop);
            entry.AsMapping.Add("level", LPCValueFactory.Create(4));
            result.AsArray.Add(entry);
        }
        level = 4 + (skill_level + 6) / 10 * 10;
        value = new int[] {
            0,
            50,
            80,
            120,
            0
        }[(level + 6) / 10];
        // For skill_level 12 this is 14, not below 13.
        if ((level <= 24 && level < nextLevel) && value > 0)
        {
            nextLevel = level;
            prop = LPCValueFactory.CreateArray();
            prop.AsArray.Add(LPCValueFactory.Create(4718));
            prop.AsArray.Add(LPCValueFactory.Create(value));
            prop.AsArray.Add(LPCValueFactory.Create(20495));
            entry = LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("prop", prop);
            entry.AsMapping.Add("level", LPCValueFactory.Create(level));
            dictionary.Add(level, entry);
        }
        // Rising at 8, 18, 28; the table below holds the gains 500, 700, 800.
        value = new int[] {
            0,
            500,
            1200,
            2000,
            0
        }[(skill_level + 2) / 10];
        if (value > 0)
        {
            prop = LPCValueFactory.CreateArray();
            prop.AsArray.Add(LPCValueFactory.Create(4702));
            prop.AsArray.Add(LPCValueFactory.Create(value));
            prop.AsArray.Add(LPCValueFactory.Create(20494));
            entry = LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("prop", prop);
            entry.AsMapping.Add("level", LPCValueFactory.Create(8));
            result.AsArray.Add(entry);
        }
        level = 8 + (skill_level + 2) / 10 * 10;
        value = new int[] {
            0,
            500,
            700,
            800,
            0
        }[(level + 2) / 10];
        if ((level <= 28 && level < nextLevel) && value > 0)
        {
            nextLevel = level;
            prop = LPCValueFactory.CreateArray();
            prop.AsArray.Add(LPCValueFactory.Create(4702));
            prop.AsArray.Add(LPCValueFactory.Create(value));
            prop.AsArray.Add(LPCValueFactory.Create(20494));
            entry = LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("prop", prop);
            entry.AsMapping.Add("level", LPCValueFactory.Create(level));
            dictionary.Add(level, entry);
        }
        // Same prop id as tier eight but with 20495 as third element, rising at 9, 19, 29.
        value = new int[] {
            0,
            1500,
            3600,
            6000,
            0
        }[(skill_level + 1) / 10];
        if (value > 0)
        {
            prop = LPCValueFactory.CreateArray();
            prop.AsArray.Add(LPCValueFactory.Create(4702));
            prop.AsArray.Add(LPCValueFactory.Create(value));
            prop.AsArray.Add(LPCValueFactory.Create(20495));
            entry = LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("prop", prop);
            entry.AsMapping.Add("level", LPCValueFactory.Create(9));
            result.AsArray.Add(entry);
        }
        level = 9 + (skill_level + 1) / 10 * 10;
        value = new int[] {
            0,
            1500,
            2100,
            2400,
            0
        }[(level + 1) / 10];
        // For skill_level 12 this is 19, not below 13, so 13 remains the winner.
        if ((level <= 29 && level < nextLevel) && value > 0)
        {
            nextLevel = level;
            prop = LPCValueFactory.CreateArray();
            prop.AsArray.Add(LPCValueFactory.Create(4702));
            prop.AsArray.Add(LPCValueFactory.Create(value));
            prop.AsArray.Add(LPCValueFactory.Create(20495));
            entry = LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("prop", prop);
            entry.AsMapping.Add("level", LPCValueFactory.Create(level));
            dictionary.Add(level, entry);
        }
        // No table: the amount is the bucket count itself, 1 from skill_level 5, 2 from 15, 3 from
        // 25 to 30.
        value = (skill_level + 5) / 10;
        if (value > 0)
        {
            prop = LPCValueFactory.CreateArray();
            prop.AsArray.Add(LPCValueFactory.Create(639));
            prop.AsArray.Add(LPCValueFactory.Create(value));
            prop.AsArray.Add(LPCValueFactory.Create(20494));
            entry = LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("prop", prop);
            entry.AsMapping.Add("level", LPCValueFactory.Create(5));
            result.AsArray.Add(entry);
        }
        level = 5 + (skill_level + 5) / 10 * 10;
        // The gain is always 1, at levels 5, 15 and 25, and it skips the nextLevel contest.
        if (level <= 25)
        {
            prop = LPCValueFactory.CreateArray();
            prop.AsArray.Add(LPCValueFactory.Create(639));
            prop.AsArray.Add(LPCValueFactory.Create(1));
            prop.AsArray.Add(LPCValueFactory.Create(20494));
            entry = LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("prop", prop);
            entry.AsMapping.Add("level", LPCValueFactory.Create(level));
            levels.Add(level);
            dictionary.Add(level, entry);
        }
        // Plain tens bucket, 1 to 3 from skill_level 10 upward.
        value = skill_level / 10;
        if (value > 0)
        {
            prop = LPCValueFactory.CreateArray();
            prop.AsArray.Add(LPCValueFactory.Create(639));
            prop.AsArray.Add(LPCValueFactory.Create(value));
            prop.AsArray.Add(LPCValueFactory.Create(20495));
            entry = LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("prop", prop);
            entry.AsMapping.Add("level", LPCValueFactory.Create(10));
            result.AsArray.Add(entry);
        }
        level = 10 + skill_level / 10 * 10;
        // Levels 10, 20 and 30 are offered, each with a gain of 1.
        if (level <= 30)
        {
            prop = LPCValueFactory.CreateArray();
            prop.AsArray.Add(LPCValueFactory.Create(639));
            prop.AsArray.Add(LPCValueFactory.Create(1));
            prop.AsArray.Add(LPCValueFactory.Create(20495));
            entry = LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("prop", prop);
            entry.AsMapping.Add("level", LPCValueFactory.Create(level));
            levels.Add(level);
            dictionary.Add(level, entry);
        }
        // Adds the lowest candidate from the six table tiers, if any was accepted.
        if (nextLevel != int.MaxValue)
        {
            levels.Add(nextLevel);
        }
        // For skill_level 12 the list [15, 20, 13] becomes 13, 15, 20.
        levels.Sort();
        for (int i = 0; i < levels.Count; i++)
        {
            result.AsArray.Add(dictionary[levels[i]]);
        }
        return result;
    }
}

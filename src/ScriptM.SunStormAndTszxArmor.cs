/*
 * Builds, for two skills, an array of effect-value entries from a skill level; each result lists
 * the values in force now and then previews the next increases. Each method walks a fixed set of
 * effects in turn. For each one it reads the current value from a table indexed by the level and
 * adds a {prop: [effect_id, value], level: tier} mapping to the result when the value is non-zero.
 * It then works out the next skill level where that value rises, and how much it rises, and stores
 * a preview entry keyed by that level. At the end the previews chosen for display are sorted by
 * level and appended after the current entries.
 */
using System.Collections.Generic;
using Logic;
using Logic.Share;
using Logic.Skill;
using Logic.LPC;
using Random = Logic.Share.Random;

public partial class ScriptM
{
    //EX_SKILLS < 270
    //聚阳破(cast_sun_storm)
    //根据玩家现有的技能列出
    //技能id:切割状态
    private static object EX_SKILLS_PROP_SUN_STORM(int skill_level)
    {
        // Holds the lowest next-increase level seen so far among the effects that compete for a
        // single preview slot; int.MaxValue means no such preview was found.
        int min_level = int.MaxValue;
        // list holds the preview levels that will be emitted, and dic maps each level to its
        // preview mapping. An entry that later loses the lowest-level contest stays in dic, but
        // since its key never reaches list it is never emitted.
        var list = new List<int>();
        var dic = new Dictionary<int, LPCValue>();
        // Current-value entries go into result first, in effect order. The sorted previews are
        // appended after them at the end.
        var result = LPCValueFactory.CreateArray();
        // 含有切割状态lv1
        int effect_id = 2772;
        // The index (skill_level+4)/5 steps up at skill levels 1, 6, 11, 16 and so on. For
        // skill_level 7 the index is 11/5 = 2, giving 400. Slot 0 gives 0, so nothing is listed
        // below level 1.
        var ss = new int[] { 0, 200, 400, 700, 1000, 1500, 2000, 2750, 3500, 0 };
        // Every table lookup in this method stays in bounds only for skill_level 0 through 40. At
        // 41 the preview index below reaches 10 on a ten-slot table. The skill_level caps in the
        // if tests are checked after the lookups, so they do not widen this range.
        int prop = ss[(skill_level+4)/5];
        LPCValue value, value_sub;
        if (prop > 0)
        {
            // Entry shape used throughout: "prop" is a two-element array of effect id and value,
            // and "level" is the fixed tier number of the effect (1 here).
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(1));
            result.AsArray.Add(value_sub);
        }
        // This is the next skill level where the index rises. For skill_level 7 it is 1 + 11/5*5 =
        // 11.
        int level = 1 + (skill_level+4)/5*5;
        // Each slot is the difference between neighbouring ss values, so the preview carries the
        // gain, not the new total. At level 11 the index is 15/5 = 3, giving 300, which is 700
        // minus 400.
        int[] s = new int[] { 0, 200, 200, 300, 300, 500, 500, 750, 750, 0 };
        prop = s[(level + 4)/5];
        // Only a preview lower than any found so far is kept; the caps stop previews once the
        // skill is high enough.
        if (skill_level <= 36 && level < min_level && prop > 0)
        {
            // min_level only decreases, so the mapping stored last under the final min_level is
            // the one emitted.
            min_level = level;
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(level));
            // dic.Add throws on a repeated key. Competing previews have strictly falling levels,
            // and none of them ends in 0 or 5, which are the only endings the lv5 and lv10
            // previews use.
            dic.Add(level, value_sub);
        }

        // 含有命中率lv2
        effect_id = 2978;
        // The index (skill_level+8)/10 steps up at 2, 12, 22 and 32. Slots 1 and 2 are both 200,
        // so nothing increases at 12.
        var h = new int[] { 0, 200, 200, 700, 1450, 0 };
        prop = h[(skill_level + 8)/10];
        if (prop > 0)
        {
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(2));
            result.AsArray.Add(value_sub);
        }
        // Indexed by the current index, not by a computed level, so the flat step is skipped. For
        // skill_level 2 to 11 the preview goes to 22, not 12; at 22 and above it goes to 32.
        var levels = new int[] { 2, 22, 22, 32, 0 };
        level = levels[(skill_level + 8)/10];
        // Gains paired with the levels table above. 500 is 700 minus 200 and 750 is 1450 minus
        // 700; index 0 gives the first unlock at 2.
        h = new int[] { 200, 500, 500, 750, 0 };
        prop = h[(skill_level + 8) / 10];
        // As in the lv1 preview, this is kept only if it is nearer than any earlier candidate.
        if (skill_level <= 32 && level < min_level && prop > 0)
        {
            min_level = level;
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(level));
            dic.Add(level, value_sub);
        }
        // The index (skill_level+2)/5 steps up at 3, 8, 13 and so on; the values match the lv1
        // table.
        var qz = new int[] { 0, 200, 400, 700, 1000, 1500, 2000, 2750, 3500, 0 };
        var effect_index = (skill_level + 2)/5;
        effect_id = 25;
        prop = qz[effect_index];
        if (prop > 0)
        {
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(3));
            result.AsArray.Add(value_sub);
        }
        // The next rise is at 3 + 5·index. For skill_level 9 the index is 2, so the preview is at
        // level 13 with gain qz[3] = 300.
        level = 3 + (skill_level + 2)/5*5;
        qz = new int[] { 0, 200, 200, 300, 300, 500, 500, 750, 750, 0 };
        effect_index = (level + 2)/5;
        prop = qz[effect_index];
        // The preview index (level+2)/5 always equals the current index plus one, and that table
        // again holds differences of the current one.
        if (skill_level <= 38  &&  level < min_level  &&  prop > 0)
        {
            min_level = level;
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(level));
            dic.Add(level, value_sub);
        }
        // 连击状态lv4
        effect_id = 10;
        // The index (skill_level+6)/10 steps up at 4, 14, 24 and 34.
        qz = new int[] { 0, 200, 500, 1000, 1750, 0 };
        effect_index = (skill_level + 6)/10;
        prop = qz[effect_index];
        if (prop > 0)
        {
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(4));
            result.AsArray.Add(value_sub);
        }
        // For skill_level 15 the index is 2, so the preview is at level 24 with gain qz[3] = 500,
        // which is 1000 minus 500.
        level = 4 + (skill_level + 6)/10*10;
        qz = new int[] { 0, 200, 300, 500, 750, 0 };
        effect_index = (level + 6)/10;
        prop = qz[effect_index];
        if (skill_level <= 34 && level < min_level && prop > 0)
        {
            min_level = level;
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(level));
            dic.Add(level, value_sub);
        }
        // 抗昏迷状态lv5
        effect_id = 2993;
        // The index (skill_level+5)/10 steps up at 5, 15, 25 and 35.
        qz = new int[] { 0, 100, 250, 550, 1050, 0 };
        effect_index = (skill_level + 5)/10;
        prop = qz[effect_index];
        if (prop > 0)
        {
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(5));
            result.AsArray.Add(value_sub);
        }
        // For skill_level 20 the index is 2, the current value is 250, and the preview is at level
        // 25 with gain 300, which is 550 minus 250.
        level = 5 + (skill_level + 5)/10*10;
        qz = new int[] { 0, 100, 150, 300, 500, 0 };
        effect_index = (level + 5)/10;
        prop = qz[effect_index];
        // There is no min_level test here: this preview is added to list directly, so it is
        // emitted alongside the single nearest competing preview instead of competing with it.
        if (skill_level <= 35 && prop > 0)
        {
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(level));
            list.Add(level);
            dic.Add(level, value_sub);
        }

        // 命中状态lv7
        effect_id = 2979;
        // The index (skill_level+3)/10 steps up at 7, 17, 27 and 37. Slots 1 and 2 are equal, so
        // 17 brings no rise.
        qz = new int[] { 0, 200, 200, 700, 1450, 0 };
        effect_index = (skill_level + 3)/10;
        prop = qz[effect_index];
        if (prop > 0)
        {
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(7));
            result.AsArray.Add(value_sub);
        }
        // As with lv2, the flat step is skipped: for skill_level 7 to 16 the preview goes to 27,
        // where the gain is 500.
        levels = new int[] { 7, 27, 27, 37, 0 };
        level = levels[(skill_level + 3)/10];
        qz = new int[] { 200, 500, 500, 750, 0 };
        effect_index = (skill_level + 3)/10;
        prop = qz[effect_index];
        if (skill_level <= 37  &&  level < min_level  &&  prop > 0)
        {
            min_level = level;
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(level));
            dic.Add(level, value_sub);
        }
        // 混乱状态lv9
        effect_id = 2768;
        // The index (skill_level+1)/10 steps up at 9, 19, 29 and 39.
        qz = new int[] { 0, 200, 500, 1000, 1750, 0 };
        effect_index = (skill_level + 1)/10;
        prop = qz[effect_index];
        if (prop > 0)
        {
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(9));
            result.AsArray.Add(value_sub);
        }
        // The next rise is at 9 + 10·index. For skill_level 12 the index is 1, so the level is 19.
        level = 9 + (skill_level + 1) / 10 * 10;
        qz = new int[] { 0, 200, 300, 500, 750, 0 };
        // (level+10)/10 equals the current index plus one for these levels. For level 19 it is 2,
        // giving a gain of 300.
        effect_index = (level + 10) / 10;
        prop = qz[effect_index];
        if (skill_level <= 39  &&  level < min_level  &&  prop > 0)
        {
            min_level = level;
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(level));
            dic.Add(level, value_sub);
        }
        // 寒冰状态lv10
        effect_id = 2866;
        // The index skill_level/10 steps up at 10, 20, 30 and 40.
        qz = new int[] { 0, 200, 500, 1000, 1750, 0 };
        effect_index = skill_level / 10;
        prop = qz[effect_index];
        if (prop > 0)
        {
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(10));
            result.AsArray.Add(value_sub);
        }
        // For skill_level 25 the index is 2, so the preview is at level 30 with gain qz[3] = 500.
        level = 10 + skill_level/10*10;
        qz = new int[] { 0, 200, 300, 500, 750, 0 };
        effect_index = level / 10;
        prop = qz[effect_index];
        // Like lv5, this preview bypasses min_level and is always added to list when it has a
        // gain.
        if (skill_level <= 40  &&  prop > 0)
        {
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(level));
            list.Add(level);
            dic.Add(level, value_sub);
        }
        // 震慑状态lv12
        effect_id = 2980;
        // The index (skill_level+28)/40 is 1 for skill levels 12 to 51, so this effect has a
        // single step worth 300.
        qz = new int[] { 0, 300, 0 };
        effect_index = (skill_level + 28)/40;
        prop = qz[effect_index];
        if (prop > 0)
        {
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(12));
            result.AsArray.Add(value_sub);
        }
        // For skill_level 11 or less this gives 12 with gain 300. From 12 on it gives 52, whose
        // slot is 0, so no preview is made.
        level = 12 + (skill_level + 28)/40*40;
        qz = new int[] { 0, 300, 0 };
        effect_index = (level + 28)/40;
        prop = qz[effect_index];
        if (skill_level <= 12  &&  prop > 0  &&  level < min_level)
        {
            min_level = level;
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(level));
            dic.Add(level, value_sub);
        }
        // 眩晕状态lv17
        effect_id = 2981;
        // The index (skill_level+23)/40 is 1 for skill levels 17 to 56, a single step worth 300.
        qz = new int[] { 0, 300, 0 };
        effect_index = (skill_level + 23)/40;
        prop = qz[effect_index];
        if (prop > 0)
        {
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(17));
            result.AsArray.Add(value_sub);
        }
        // For skill_level 16 or less the preview is at 17; after that it is at 57, which has no
        // gain.
        level = 17 + (skill_level + 23)/40*40;
        qz = new int[] { 0, 300, 0 };
        effect_index = (level + 23)/40;
        prop = qz[effect_index];
        if (skill_level <= 17 && prop > 0 && level < min_level)
        {
            min_level = level;
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(level));
            dic.Add(level, value_sub);
        }
        // Only adds the competing preview when one was found; the lv5 and lv10 previews are
        // already in list.
        if (min_level != int.MaxValue)
        {
            list.Add(min_level);
        }
        // Sorts the emitted previews by level. For skill_level 20, list starts as [25, 30], the
        // nearest competing preview is 21 (lv1), and the order becomes 21, 25, 30.
        list.Sort();
        for (var i = 0; i < list.Count; i++)
        {
            // Each level in list has a matching dic key, because every list.Add is paired with a
            // dic.Add of the same level.
            result.AsArray.Add(dic[list[i]]);
        }
        return result;
    }
//EX_SKILLS < 290
//天枢裂甲(cast_tszx_armor)
//根据玩家现有的技能列出(如果不在此和上面技能的顺序列表里，视为未知)
//技能id:切割状态
    private static object EX_SKILLS_PROP_TSZX_ARMOR(int skill_level)
    {
        // Follows the same scheme as the method above, with shorter tables and different effect
        // ids. The caps in the if tests check the preview level rather than skill_level.
        int min_level = int.MaxValue;
        var list = new List<int>();
        var dic = new Dictionary<int, LPCValue>();
        var result = LPCValueFactory.CreateArray();
        // 切割状态 cba2774 lv1
        int effect_id = 2774;
        // Every lookup in this method stays in bounds only for skill_level 0 through 30. At 31 the
        // lv1 preview index reaches 8 on an eight-slot table.
        var ss = new int[] { 0, 200, 400, 700, 1000, 1500, 2000, 0 };
        int prop = ss[(skill_level+4)/5];
        LPCValue value, value_sub;
        if (prop > 0)
        {
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(1));
            result.AsArray.Add(value_sub);
        }
        // For skill_level 7 this is 11, and the gain at level 11 is s[3] = 300.
        int level = 1 + (skill_level+4)/5*5;
        int[] s = new int[] { 0, 200, 200, 300, 300, 500, 500, 0 };
        prop = s[(level + 4)/5];
        // The cap on level means the last preview shown is at 26, reached for skill_level 21 to
        // 25.
        if (level <= 26 && level < min_level && prop > 0)
        {
            min_level = level;
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(level));
            dic.Add(level, value_sub);
        }

        // 命中状态 cba2980 lv2
        effect_id = 2980;
        // The index (skill_level+8)/10 steps up at 2, 12 and 22. Slots 1 and 2 are equal, so 12
        // brings no rise.
        var h = new int[] { 0, 200, 200, 700, 0 };
        prop = h[(skill_level + 8)/10];
        if (prop > 0)
        {
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(2));
            result.AsArray.Add(value_sub);
        }
        // The next level is computed as 2 + 10·index, which for skill_level 2 to 11 lands on 12.
        level = 2 + (skill_level + 8)/10*10;
        // Slot 2 is 0, so the step at 12 produces no preview. For skill_level 12 to 21 the preview
        // goes to 22 with gain 500.
        h = new int[] { 0, 200, 0, 500, 0 };
        prop = h[(level + 8) / 10];
        // Together with the cap of 22, this leaves index 0 (preview at 2) and index 2 (preview at
        // 22) as the only cases that can pass.
        if (level <= 22 && level < min_level && prop > 0)
        {
            min_level = level;
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(level));
            dic.Add(level, value_sub);
        }
        // 气血状态 cba26 lv3
        var qz = new int[] { 0, 200, 400, 700, 1000, 1500, 2000, 0 };
        // The index (skill_level+2)/5 steps up at 3, 8, 13 and so on; the current value is taken
        // from qz, built just above.
        var effect_index = (skill_level + 2)/5;
        effect_id = 26;
        prop = qz[effect_index];
        if (prop > 0)
        {
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(3));
            result.AsArray.Add(value_sub);
        }
        // For skill_level 9 the next rise is at 13 with gain qz[3] = 300, which is 700 minus 400.
        level = 3 + (skill_level + 2)/5*5;
        qz = new int[] { 0, 200, 200, 300, 300, 500, 500, 0 };
        effect_index = (level + 2)/5;
        prop = qz[effect_index];
        // The level cap of 28 makes 28 the last preview, reached for skill_level 23 to 27.
        if (level <= 28  &&  level < min_level  &&  prop > 0)
        {
            min_level = level;
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(level));
            dic.Add(level, value_sub);
        }
        // 连击状态 lv4
        effect_id = 10;
        // The index (skill_level+6)/10 steps up at 4, 14 and 24.
        qz = new int[] { 0, 200, 500, 1000, 0 };
        effect_index = (skill_level + 6)/10;
        prop = qz[effect_index];
        if (prop > 0)
        {
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(4));
            result.AsArray.Add(value_sub);
        }
        // The preview is at 4 + 10·index, capped at 24 below.
        level = 4 + (skill_level + 6)/10*10;
        qz = new int[] { 0, 200, 300, 500, 0 };
        effect_index = (level + 6)/10;
        prop = qz[effect_index];
        if (level <= 24  &&  level < min_level  &&  prop > 0)
        {
            min_level = level;
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(level));
            dic.Add(level, value_sub);
        }
        // 抗昏迷状态 cba2795 lv5
        effect_id = 2795;
        // The index (skill_level+5)/10 steps up at 5, 15 and 25.
        qz = new int[] { 0, 200, 500, 1000, 0 };
        effect_index = (skill_level + 5)/10;
        prop = qz[effect_index];
        if (prop > 0)
        {
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(5));
            result.AsArray.Add(value_sub);
        }
        // For skill_level 20 the index is 2, so the preview is at 25 with gain 500, which is 1000
        // minus 500.
        level = 5 + (skill_level + 5)/10*10;
        qz = new int[] { 0, 200, 300, 500, 0 };
        effect_index = (level + 5)/10;
        prop = qz[effect_index];
        // Without a min_level test this preview is always emitted while the level is 25 or below.
        if (level <= 25  &&  prop > 0)
        {
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(level));
            list.Add(level);
            dic.Add(level, value_sub);
        }

        // 震慑抵抗cba2981  lv7
        effect_id = 2981;
        // The index (skill_level+3)/10 steps up at 7, 17 and 27, with no rise at 17.
        qz = new int[] { 0, 200, 200, 700, 0 };
        effect_index = (skill_level + 3)/10;
        prop = qz[effect_index];
        if (prop > 0)
        {
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(7));
            result.AsArray.Add(value_sub);
        }
        level = 7 + (skill_level + 3)/10*10;
        // Slot 2 is 0, so for skill_level 7 to 16 the preview at 17 is skipped. Only the previews
        // at 7 and 27 can appear.
        qz = new int[] { 0, 200, 0, 500, 0 };
        effect_index = (level + 3)/10;
        prop = qz[effect_index];
        if (level <= 27  &&  level < min_level  &&  prop > 0)
        {
            min_level = level;
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(level));
            dic.Add(level, value_sub);
        }
        // 混乱状态 cba2768 lv9
        effect_id = 2768;
        // The index (skill_level+1)/10 steps up at 9, 19 and 29.
        qz = new int[] { 0, 200, 500, 1000, 0 };
        effect_index = (skill_level + 1)/10;
        prop = qz[effect_index];
        if (prop > 0)
        {
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(9));
            result.AsArray.Add(value_sub);
        }
        level = 9 + (skill_level + 1) / 10 * 10;
        // The preview at 9 + 10·index has index (level+1)/10, which is the current index plus one.
        qz = new int[] { 0, 200, 300, 500, 0 };
        effect_index = (level + 1) / 10;
        prop = qz[effect_index];
        if (level <= 29  &&  level < min_level  &&  prop > 0)
        {
            min_level = level;
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(level));
            dic.Add(level, value_sub);
        }
        // 寒冰状态 cba2997 lv10
        effect_id = 2997;
        // The index skill_level/10 steps up at 10, 20 and 30.
        qz = new int[] { 0, 100, 300, 600, 0 };
        effect_index = skill_level / 10;
        prop = qz[effect_index];
        if (prop > 0)
        {
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(10));
            result.AsArray.Add(value_sub);
        }
        // For skill_level 15 the preview is at 20 with gain qz[2] = 200, which is 300 minus 100.
        level = 10 + skill_level/10*10;
        qz = new int[] { 0, 100, 200, 300, 0 };
        effect_index = level / 10;
        prop = qz[effect_index];
        // Like lv5, this preview bypasses min_level, and the cap of 30 stops it after the step at
        // 30.
        if (level <= 30  &&  prop > 0)
        {
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(level));
            list.Add(level);
            dic.Add(level, value_sub);
        }
        // 震慑状态 cba2978 lv12
        effect_id = 2978;
        // The index (skill_level+18)/30 is 1 for skill levels 12 to 41, a single 300 step.
        qz = new int[] { 0, 300, 0 };
        effect_index = (skill_level + 18)/30;
        prop = qz[effect_index];
        if (prop > 0)
        {
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(12));
            result.AsArray.Add(value_sub);
        }
        // This is 12 for skill_level 11 or less, and 42 from skill_level 12 up.
        level = 12 + (skill_level + 18)/30*30;
        qz = new int[] { 0, 300, 0 };
        effect_index = (level + 18)/30;
        prop = qz[effect_index];
        // The cap of 12 limits this preview to skill_level 11 or less.
        if (level <= 12  &&  prop > 0  &&  level < min_level)
        {
            min_level = level;
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(level));
            dic.Add(level, value_sub);
        }
        // 眩晕状态 cba2979 lv17
        effect_id = 2979;
        // The index (skill_level+13)/30 is 1 for skill levels 17 to 46.
        qz = new int[] { 0, 300, 0 };
        effect_index = (skill_level + 13)/30;
        prop = qz[effect_index];
        if (prop > 0)
        {
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(17));
            result.AsArray.Add(value_sub);
        }
        // This is 17 for skill_level 16 or less, and 47 from skill_level 17 up.
        level = 17 + (skill_level + 13)/30*30;
        qz = new int[] { 0, 300, 0 };
        effect_index = (level + 13)/30;
        prop = qz[effect_index];
        // The cap of 17 limits this preview to skill_level 16 or less.
        if (level <= 17  &&  prop > 0  &&  level < min_level)
        {
            min_level = level;
            value = LPCValueFactory.CreateArray();
            value.AsArray.Add(LPCValueFactory.Create(effect_id));
            value.AsArray.Add(LPCValueFactory.Create(prop));
            value_sub = LPCValueFactory.CreateMapping();
            value_sub.AsMapping.Add("prop", value);
            value_sub.AsMapping.Add("level", LPCValueFactory.Create(level));
            dic.Add(level, value_sub);
        }
        // At most one competing preview joins list, next to any lv5 and lv10 previews.
        if (min_level != int.MaxValue)
        {
            list.Add(min_level);
        }
        // Sorting puts the appended previews in ascending level. For skill_level 0 the competing
        // preview is at 1 and the lv5 and lv10 previews are at 5 and 10.
        list.Sort();
        for (var i = 0; i < list.Count; i++)
        {
            // Entries left in dic without a key in list are not emitted.
            result.AsArray.Add(dic[list[i]]);
        }
        return result;
    }
}

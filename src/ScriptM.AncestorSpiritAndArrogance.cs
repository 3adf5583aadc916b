/*
 * Turns a passive skill's level into the stat bonuses already earned and those still to come, as
 * one LPC array per call. Each method runs a fixed series of blocks, one per stat. The first half
 * of a block turns skill_level into a tier count and appends the earned cumulative bonus straight
 * to result. The second half works out the next tier's level and increment and parks that entry in
 * dicresult. Stats that set maxlevel_num compete for a single preview slot, two uncapped stats add
 * their levels to listlevelnum directly, and a final pass appends the chosen previews in level
 * order.
 */
using System;
using Logic.LPC;

/// <summary>
/// Builds the stat bonus lists for two passive skills. Every stat id and amount lives in the inline
/// tables. Changing a bonus means editing both the cumulative table and its increment table inside
/// the same block.
/// </summary>
public partial class ScriptM{
    //先祖英灵属性
    private static object EX_SKILLS_PROP_ANCESTOR_SPIRIT(int skill_level){
        // Returns an LPC array of {"prop": [stat id, amount], "level": n} mappings. Bonuses
        // already earned come first, in block order, each with its cumulative amount. Upcoming
        // bonuses follow, sorted by level. skill_level must lie in 0..30: at 31 the mixedattack
        // next-tier index reaches 8 on an eight-entry table. Example, skill_level 12: the upcoming
        // part is dodge +300 at 13, str +3000 at 15 and +750 at 20 from the last block.
        int maxlevel_num = int.MaxValue;
        // Collects the preview levels to output. The uncapped stats push their own next level
        // here, and the winning capped level is pushed once all blocks have run.
        System.Collections.Generic.List<int> listlevelnum = new System.Collections.Generic.List<int>();
        // Keyed by unlock level. Each stat's levels fall on their own values (1,6,11,.. / 2,22 /
        // 3,8,13,.. / 4,14,24 / 7,27 / 9,19,29 / 12,32 / 17,37 / 5,15,25 / 10,20,30), so Add never
        // meets a duplicate key. A new stat must use unused levels, or Add throws.
        System.Collections.Generic.Dictionary<int,LPCValue> dicresult = new System.Collections.Generic.Dictionary<int, LPCValue>();
        // Earned entries go into result as each block runs, but previews are appended only by the
        // loop at the end. That ordering is what keeps every preview behind every earned entry.
        LPCValue result = LPCValueFactory.CreateArray();
        // Rebound by a factory call in every branch before use, so nothing is handed from one
        // block to the next through them.
        LPCValue v1,v2;
        { //mixedattack
            // (skill_level + step - first unlock) / step counts the unlocks at 1, 6, 11, ...
            // already reached. For example, 12 gives 3, which gives 700. The entry is tagged with
            // the first unlock level, not the current tier's.
            int val = new int[]{0, 200, 400, 700, 1000, 1500, 2000, 0}[(skill_level+4)/5];
            // Index 0 of each cumulative table holds 0, so below a stat's first unlock no earned
            // entry is written. For example, skill_level 0 gives (0+4)/5 = 0 here, and mixedattack
            // is skipped.
            if(val > 0){
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(2772));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(1));
                result.AsArray.Add(v2);
            }

            // Next tier's level. Its table holds the gain over the current total, not the new
            // total: 200,200,300,... are the differences of 200,400,700,... above. At skill_level
            // 12 this gives +300 at level 16.
            int level = 1 + (skill_level+4)/5*5;
            // At skill_level 30 the level is 31, and (31+4)/5 = 7 picks the trailing 0, so no
            // mixedattack preview is made. The level <= 26 test below is false then as well.
            val = new int[]{0, 200, 200, 300, 300, 500, 500, 0}[(level+4)/5];
            // For the stats that set maxlevel_num, only the single nearest upcoming unlock is
            // shown. A later block replaces it only when strictly earlier, so block order does not
            // change the winner. Entries that lose stay in dicresult but are never read.
            if(level <= 26 && level < maxlevel_num && val > 0){
                // maxlevel_num still holds int.MaxValue in this first block, so level <
                // maxlevel_num always passes here, and mixedattack's next tier becomes the first
                // candidate.
                maxlevel_num = level;
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(2772));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(level));
                dicresult.Add(level,v2);
            }
        }
        { //parry
            // Unlocks at 2 and 22. (skill_level+18)/20 is 0 for 0..1, 1 for 2..21 and 2 for
            // 22..30, which gives 0, 200 or 700.
            int val = new int[]{0, 200, 700, 0}[(skill_level+18)/20];
            if(val > 0){
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(2978));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(2));
                result.AsArray.Add(v2);
            }

            // The next parry level is 2 for skill_level 0..1 and 22 for 2..21. From 22 on it is
            // 42, which is past the cap of 22.
            int level = 2 + (skill_level+18)/20*20;
            // Because level is 2 + 20k, (level+20)/20 gives the same index k+1 as an offset of 18
            // would.
            val = new int[]{0, 200, 500, 0}[(level+20)/20];
            // Parry takes the slot only when its level is earlier than mixedattack's candidate. At
            // skill_level 1, mixedattack offers 6, so parry's 2 wins with +200. At 0,
            // mixedattack's 1 keeps the slot.
            if(level <= 22 && level < maxlevel_num && val > 0){
                maxlevel_num = level;
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(2978));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(level));
                dicresult.Add(level,v2);
            }
        }
        { // dodge
            // Dodge unlocks at 3, 8, 13, ..., 28. At skill_level 12, (12+2)/5 = 2 gives 400 for
            // the unlocks at 3 and 8.
            int val = new int[]{0, 200, 400, 700, 1000, 1500, 2000, 0}[(skill_level+2)/5];
            if(val > 0){
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(25));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(3));
                result.AsArray.Add(v2);
            }

            int level = 3 + (skill_level+2)/5*5;
            val = new int[]{0, 200, 200, 300, 300, 500, 500, 0}[(level+2)/5];
            // At skill_level 12, dodge's 13 beats mixedattack's 16. Parry's 22 loses to it, and so
            // do the later blocks' 14, 27, 19 and 17, so dodge heads the upcoming list.
            if(level <= 28 && level < maxlevel_num && val > 0){
                maxlevel_num = level;
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(25));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(level));
                dicresult.Add(level,v2);
            }
        }
        { // avoid
            // Unlocks at 4, 14 and 24. The 1000 at index 3 applies for skill_level 24 to 30, since
            // (24+6)/10 and (30+6)/10 are both 3.
            int val = new int[]{0, 200, 500, 1000, 0}[(skill_level+6)/10];
            if(val > 0){
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(10));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(4));
                result.AsArray.Add(v2);
            }

            int level = 4 + (skill_level+6)/10*10;
            val = new int[]{0, 200, 300, 500, 0}[(level+6)/10];
            // Worked case, skill_level 3: the blocks above offer 6, 22 and 8, so avoid's 4 takes
            // the slot with +200.
            if(level <= 24 && level < maxlevel_num && val > 0){
                maxlevel_num = level;
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(10));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(level));
                dicresult.Add(level,v2);
            }
        }
        { // 伤害反馈
            // Unlocks at 7 and 27. The index is 1 for skill_level 7..26 and 2 for 27..30.
            int val = new int[]{0, 200, 700, 0}[(skill_level+13)/20];
            if(val > 0){
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(2980));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(7));
                result.AsArray.Add(v2);
            }

            // From skill_level 27 the level becomes 47, which is beyond the cap of 27, so this
            // stat then has no preview.
            int level = 7 + (skill_level+13)/20*20;
            val = new int[]{0, 200, 500, 0}[(level+13)/20];
            if(level <= 27 && level < maxlevel_num && val > 0){
                maxlevel_num = level;
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(2980));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(level));
                dicresult.Add(level,v2);
            }
        }

        { // jiali
            // Unlocks at 9, 19 and 29. For example, at skill_level 19, (19+1)/10 = 2 gives 500.
            int val = new int[]{0, 200, 500, 1000, 0}[(skill_level+1)/10];
            if(val > 0){
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(2768));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(9));
                result.AsArray.Add(v2);
            }

            int level = 9 + (skill_level+1)/10*10;
            val = new int[]{0, 200, 300, 500, 0}[(level+1)/10];
            if(level <= 29 && level < maxlevel_num && val > 0){
                maxlevel_num = level;
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(2768));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(level));
                dicresult.Add(level,v2);
            }
        }

        { // eff_dbase_def
            // Single unlock at 12. Index 1 covers skill_level 12 to 30, so the earned entry of 300
            // appears from 12 on.
            int val = new int[]{0, 300, 0}[(skill_level+8)/20];
            if(val > 0){
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(2979));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(12));
                result.AsArray.Add(v2);
            }

            // From skill_level 12 the level becomes 32, and its increment index (32+8)/20 = 2
            // reads 0.
            int level = 12 + (skill_level+8)/20*20;
            val = new int[]{0, 300, 0}[(level+8)/20];
            // The cap of 12 previews only the first unlock, so this shows only for skill_level 0
            // to 11.
            if(level <= 12 && level < maxlevel_num && val > 0){
                maxlevel_num = level;
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(2979));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(level));
                dicresult.Add(level,v2);
            }
        }
        { // eff_dodge
            // Single unlock at 17. Index 1 holds for skill_level 17 to 30, giving 300.
            int val = new int[]{0, 300, 0}[(skill_level+3)/20];
            if(val > 0){
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(2981));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(17));
                result.AsArray.Add(v2);
            }

            int level = 17 + (skill_level+3)/20*20;
            val = new int[]{0, 300, 0}[(level+3)/20];
            // Likewise only the first unlock at 17 is previewed, for skill_level 0 to 16.
            if(level <= 17 && level < maxlevel_num && val > 0){
                maxlevel_num = level;
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(2981));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(level));
                dicresult.Add(level,v2);
            }
        }

        { // str
            // Cumulative 2000, 5000 and 10000 at levels 5, 15 and 25, under prop id 3.
            int val = new int[]{0, 2000, 5000, 10000, 0}[(skill_level+5)/10];
            if(val > 0){
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(3));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(5));
                result.AsArray.Add(v2);
            }

            // For skill_level 25 and above the next level is 35, so the level <= 25 test drops the
            // preview. Below 25 the increment index is always 1, 2 or 3, each nonzero.
            int level = 5 + (skill_level+5)/10*10;
            val = new int[]{0, 2000, 3000, 5000, 0}[(level+5)/10];
            
            // str does not compete through maxlevel_num. Its next tier is always listed while
            // level is at most 25, alongside the one nearest unlock chosen above.
            if(level <= 25){
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(3));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(level));
                // Pushed straight into listlevelnum, so this entry is emitted even when a capped
                // stat holds a nearer level.
                listlevelnum.Add(level);
                dicresult.Add(level,v2);
            }
        }
        {
            // Unlocks fall on multiples of 10, so no offset is needed and skill_level/10 is the
            // tier count.
            int val = new int[]{0, 500, 1250, 2500, 0}[skill_level/10];
            // Cumulative 500, 1250 and 2500 at 10, 20 and 30. At skill_level 9, 9/10 = 0 and
            // nothing is earned.
            if(val > 0){
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(2787));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(10));
                result.AsArray.Add(v2);
            }

            // level steps through 10, 20, 30 and 40. At skill_level 30 it is 40, the level <= 30
            // test drops it, and its increment index 4 reads 0 as well.
            int level = 10 + skill_level/10*10;
            val = new int[]{0, 500, 750, 1250, 0}[level/10];
            // Listed unconditionally up to level 30, like str.
            if(level <= 30){
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(2787));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(level));
                listlevelnum.Add(level);
                dicresult.Add(level,v2);
            }
        }
        // int.MaxValue means no capped stat has an upcoming tier. Adding it would make the
        // dictionary lookup below throw.
        if(maxlevel_num != int.MaxValue){
            listlevelnum.Add(maxlevel_num);
        }

        // Only levels in this list are emitted. Sorting puts the upcoming bonuses in unlock order
        // after the earned ones.
        listlevelnum.Sort();
        for(int i = 0;i < listlevelnum.Count;++i){
            // Every key read here exists. The uncapped levels were added to dicresult in the same
            // branch, and maxlevel_num only changes right beside a dicresult.Add. No level is
            // listed twice either, since capped levels never fall on multiples of 5.
            result.AsArray.Add(dicresult[listlevelnum[i]]);
        }
        // Example, skill_level 0: nothing is earned. The output is mixedattack +200 at 1, str
        // +2000 at 5, and prop 2787 +500 at 10.
        return result;
    }
    /// <summary>
    /// Same layout as the ancestor-spirit method, with fewer tiers. skill_level must lie in 0..20:
    /// at 21 the mixedattack next-tier index reaches 6 on a six-entry table.
    /// </summary>
    private static object EX_SKILLS_PROP_ARROGANCE(int skill_level){
        // Same single-slot rule as above. Here parry, 伤害反馈, eff_dbase_def and eff_dodge have one
        // tier each, so they offer a candidate only before their lone unlock.
        int maxlevel_num = int.MaxValue;
        System.Collections.Generic.List<int> listlevelnum = new System.Collections.Generic.List<int>();
        // Keys stay distinct here too. Capped levels fall on 1,6,..,21 / 2,22 / 7,27 / 12,32 /
        // 17,37 / 3,8,..,23 / 4,14,24 / 9,19,29, and uncapped ones on 5,15,25 / 10,20. A table
        // change that reuses one of these makes Add throw.
        System.Collections.Generic.Dictionary<int,LPCValue> dicresult = new System.Collections.Generic.Dictionary<int, LPCValue>();
        LPCValue result = LPCValueFactory.CreateArray();
        LPCValue v1,v2;
        { //mixedattack
            // Four tiers, 200 up to 1000, at 1, 6, 11 and 16. At skill_level 20, (20+4)/5 = 4
            // gives 1000.
            int val = new int[]{0, 200, 400, 700, 1000, 0}[(skill_level+4)/5];
            if(val > 0){
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(2772));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(1));
                result.AsArray.Add(v2);
            }

            int level = 1 + (skill_level+4)/5*5;
            val = new int[]{0, 200, 200, 300, 300, 0}[(level+4)/5];
            // From skill_level 16 the level is 21, and increment index (21+4)/5 = 5 reads 0, so
            // mixedattack has no preview then.
            if(level <= 21 && level < maxlevel_num && val > 0){
                maxlevel_num = level;
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(2772));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(level));
                dicresult.Add(level,v2);
            }
        }
        { //parry
            // One tier of 200 from skill_level 2. The trailing 0 at index 2 would only be reached
            // from 22 on.
            int val = new int[]{0, 200, 0}[(skill_level+18)/20];
            if(val > 0){
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(2978));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(2));
                result.AsArray.Add(v2);
            }

            int level = 2 + (skill_level+18)/20*20;
            // For level 2 the index (2+18)/20 is 1, giving +200. For level 22 it is 2, which reads
            // 0. So parry previews only for skill_level 0 and 1.
            val = new int[]{0, 200, 0}[(level+18)/20];
            if(level <= 22 && level < maxlevel_num && val > 0){
                maxlevel_num = level;
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(2978));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(level));
                dicresult.Add(level,v2);
            }
        }

        { // 伤害反馈
            // One tier at 7, giving 200 for skill_level 7 to 20.
            int val = new int[]{0, 200, 0}[(skill_level+13)/20];
            if(val > 0){
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(2980));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(7));
                result.AsArray.Add(v2);
            }

            int level = 7 + (skill_level+13)/20*20;
            val = new int[]{0, 200, 0}[(level+13)/20];
            // The level-7 unlock is previewed only for skill_level 3 to 6. Below 3 the skill_level
            // clause drops it, and from 7 on the increment table returns 0.
            if(level <= 27 && level < maxlevel_num && val > 0 && skill_level > 2){
                maxlevel_num = level;
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(2980));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(level));
                dicresult.Add(level,v2);
            }
        }
        { // eff_dbase_def
            // One tier at 12, giving 300 for skill_level 12 to 20.
            int val = new int[]{0, 300, 0}[(skill_level+8)/20];
            if(val > 0){
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(2979));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(12));
                result.AsArray.Add(v2);
            }

            int level = 12 + (skill_level+8)/20*20;
            val = new int[]{0, 300, 0}[(level+8)/20];
            // Likewise the level-12 unlock is previewed only for skill_level 8 to 11.
            if(level <= 32 && level < maxlevel_num && val > 0 && skill_level > 7){
                maxlevel_num = level;
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(2979));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(level));
                dicresult.Add(level,v2);
            }
        }
        { // eff_dodge
            // One tier at 17, giving 300 for skill_level 17 to 20.
            int val = new int[]{0, 300, 0}[(skill_level+3)/20];
            if(val > 0){
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(2981));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(17));
                result.AsArray.Add(v2);
            }

            int level = 17 + (skill_level+3)/20*20;
            val = new int[]{0, 300, 0}[(level+3)/20];
            // Likewise the level-17 unlock is previewed only for skill_level 13 to 16.
            if(level <= 37 && level < maxlevel_num && val > 0 && skill_level > 12){
                maxlevel_num = level;
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(2981));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(level));
                dicresult.Add(level,v2);
            }
        }
        { // dodge
            // Here dodge and avoid follow the eff blocks, so their earned entries sit later in the
            // array than in the ancestor-spirit output. Previews are still ordered by level.
            int val = new int[]{0, 200, 400, 700, 1000, 0}[(skill_level+2)/5];
            if(val > 0){
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(25));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(3));
                result.AsArray.Add(v2);
            }

            // Next levels run 3, 8, 13, 18, 23. At 23 the increment index (23+2)/5 = 5 reads 0, so
            // from skill_level 18 on dodge has no preview.
            int level = 3 + (skill_level+2)/5*5;
            val = new int[]{0, 200, 200, 300, 300, 0}[(level+2)/5];
            // Example, skill_level 12: mixedattack holds 16, and eff_dodge was kept out because 12
            // is not above 12. So dodge's 13 takes the slot with +300.
            if(level <= 23 && level < maxlevel_num && val > 0){
                maxlevel_num = level;
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(25));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(level));
                dicresult.Add(level,v2);
            }
        }
        { // avoid
            // Tiers of 200 and 500 at 4 and 14. For skill_level 14 to 20, (skill_level+6)/10 = 2
            // gives 500.
            int val = new int[]{0, 200, 500, 0}[(skill_level+6)/10];
            if(val > 0){
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(10));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(4));
                result.AsArray.Add(v2);
            }

            int level = 4 + (skill_level+6)/10*10;
            val = new int[]{0, 200, 300, 0}[(level+6)/10];
            // From skill_level 14 the next level is 24, and index (24+6)/10 = 3 reads 0, which
            // ends avoid's previews.
            if(level <= 24 && level < maxlevel_num && val > 0){
                maxlevel_num = level;
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(10));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(level));
                dicresult.Add(level,v2);
            }
        }
        { // str
            // Prop id 520, with tiers 300 and 800 at 5 and 15.
            int val = new int[]{0, 300, 800, 0}[(skill_level+5)/10];
            if(val > 0){
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(520));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(5));
                result.AsArray.Add(v2);
            }

            // For skill_level 15 to 20 the level is 25 and index 3 reads 0, so the val > 0 test
            // drops it even though level <= 25 holds.
            int level = 5 + (skill_level+5)/10*10;
            val = new int[]{0, 300, 500, 0}[(level+5)/10];
            // As in the other method, str bypasses maxlevel_num and is listed whenever it has a
            // next tier.
            if(level <= 25 && val > 0){
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(520));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(level));
                listlevelnum.Add(level);
                dicresult.Add(level,v2);
            }
        }
        { // jiali
            // Tiers of 200 and 500 at 9 and 19.
            int val = new int[]{0, 200, 500, 0}[(skill_level+1)/10];
            if(val > 0){
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(2768));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(9));
                result.AsArray.Add(v2);
            }

            int level = 9 + (skill_level+1)/10*10;
            val = new int[]{0, 200, 300, 0}[(level+1)/10];
            // From skill_level 19 the level is 29 and index 3 reads 0, which ends jiali's
            // previews.
            if(level <= 29 && level < maxlevel_num && val > 0){
                maxlevel_num = level;
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(2768));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(level));
                dicresult.Add(level,v2);
            }
        }
        {
            // Unlocks at 10 and 20, and skill_level/10 counts how many are reached.
            int val = new int[]{0, 500, 1300, 0}[skill_level/10];
            // At skill_level 20 the index is 2, giving 1300, the 500 earned at 10 plus the +800
            // previewed for 10..19.
            if(val > 0){
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(2795));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(10));
                result.AsArray.Add(v2);
            }

            // This increment table is indexed by the tier count, not by the next level. Index 0
            // gives +500 at level 10 and index 1 gives +800 at 20. From skill_level 20 the
            // trailing 0 ends the preview.
            val = new int[]{500, 800, 0}[skill_level/10];
            int level = 10 + skill_level/10*10;
            // At skill_level 20, val is 0, so only skill_level 0 to 19 list this preview.
            if(skill_level <= 20 && val > 0){
                v1 = LPCValueFactory.CreateArray();
                v1.AsArray.Add(LPCValueFactory.Create(2795));
                v1.AsArray.Add(LPCValueFactory.Create(val));
                v2 = LPCValueFactory.CreateMapping();
                v2.AsMapping.Add("prop",v1);
                v2.AsMapping.Add("level",LPCValueFactory.Create(level));
                listlevelnum.Add(level);
                dicresult.Add(level,v2);
            }
        }
        // Same sentinel check as in the ancestor-spirit method.
        if(maxlevel_num != int.MaxValue){
            listlevelnum.Add(maxlevel_num);
        }

        // Example, skill_level 20: every capped candidate has a zero increment, and both uncapped
        // previews are dropped. The list is empty, so the result holds only earned entries.
        listlevelnum.Sort();
        for(int i = 0;i < listlevelnum.Count;++i){
            result.AsArray.Add(dicresult[listlevelnum[i]]);
        }
        // Example, skill_level 12: the earned entries come first in block order, with none for
        // eff_dodge. Then come dodge +300 at 13, prop 520 +500 at 15 and prop 2795 +800 at 20.
        return result;
    }
}

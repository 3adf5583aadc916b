/*
 * Five static methods of the partial ScriptM class each take a level, clamped to 0–120, and a user
 * level, and return an array of mappings with level, content and title keys, one method per stat.
 * Each method first gets the CALC_LEVEL_MAX_HP formula's value for the user level, multiplies it
 * by a tiered rate that grows with the clamped level, and puts that amount into a level-0 entry.
 * It then appends an entry for each fixed threshold the level has already reached. Below 120 it
 * also appends two or three entries for levels still ahead, ordered by how the next multiple of
 * ten, a table-chosen target level and a per-method milestone compare. The methods share no state;
 * they differ only in rates, lookup tables, milestone level and the strings taken from L.
 */
using System;
using Logic;
using Logic.LPC;
public partial class ScriptM
{
        #region -- 天赋推荐 --
        //气血
        private static System.Object CALC_TALENT_WHEEL_LIFE(int level,int user_level)
        {
            // Result array; entries are appended in the order they should appear, and the array is
            // returned as a plain object.
            var ret = LPCValueFactory.CreateArray();

            // The rate computed below multiplies this value, so the level-0 amount follows
            // user_level, while the rate itself follows level.
            int user_max_hp = Formula<int>("CALC_LEVEL_MAX_HP",new object[]{user_level});//查看当前等级满血的气血数值
            // Clamp first: every lookup table below has 13 entries indexed by level/10, so level
            // must stay within 0–120 (index 0–12) or the indexing goes out of range.
            level = Math.Min(120,Math.Max(0,level));
            // Piecewise rate: each band of 20 levels adds its own per-level step (0.005 for 0–20,
            // 0.008 for 20–40, up to 0.02 for 100–120), and Min(20, …) caps each band's share.
            // Level 50 gives 20×0.005 + 20×0.008 + 10×0.011 = 0.37; level 120 reaches the top of
            // 1.5.
            float inc = 0.005f*Math.Min(20,level)
                +0.008f*Math.Min(20,Math.Max(level-20,0))
                +0.011f*Math.Min(20,Math.Max(level-40,0))
                +0.014f*Math.Min(20,Math.Max(level-60,0))
                +0.017f*Math.Min(20,Math.Max(level-80,0))
                +0.02f*Math.Min(20,Math.Max(level-100,0));

            // The cast drops any fraction, so a formula value of 1000 at level 50 shows roughly
            // 370.
            int add_num    = (int)(inc*user_max_hp);
            // Only this first entry uses string.Format; the threshold entries below append their
            // number to the string instead.
            string content = string.Format(L.CALC_TALENT_WHEEL_LIFE_1,add_num);
            string title   = L.CALC_TALENT_WHEEL_LIFE_2;
            var v          = LPCValueFactory.CreateMapping();
            // The level-0 entry is appended unconditionally, so the array is never empty and this
            // entry is always first.
            v.AsMapping.Add("level",LPCValueFactory.Create(0));
            v.AsMapping.Add("content",LPCValueFactory.Create(content));
            v.AsMapping.Add("title",LPCValueFactory.Create(title));
            ret.AsArray.Add(v);
            int value = 0;
            // Entries for thresholds already reached follow, appended in the order 30, 10, then
            // the milestone, not sorted by level.
            if(level>=30)
            {
                // The value grows with the tens digit of level: level 47 reads index 4 and shows
                // 10, level 120 reads index 12 and shows 45. Indices 0–2 are never read here
                // because level is at least 30.
                value     = (new int[]{0,0,0,5,10,15,15,20,25,30,35,40,45})[level/10];
                content   = L.CALC_TALENT_WHEEL_LIFE_3+value.ToString();
                title     = L.CALC_TALENT_WHEEL_LIFE_4;
                // v gets a fresh mapping before each use, so the mapping already added to ret is
                // left as it was.
                v         = LPCValueFactory.CreateMapping();
                v.AsMapping.Add("level",LPCValueFactory.Create(30));
                v.AsMapping.Add("content",LPCValueFactory.Create(content));
                v.AsMapping.Add("title",LPCValueFactory.Create(title));
                ret.AsArray.Add(v);
            }
            if(level>=10)
            {
                // Level 15 reads index 1 and shows 1; level 65 reads index 6 and shows 7.
                value     = (new int[]{0,1,2,3,4,5,7,9,11,13,15,17,19})[level/10];
                content   = L.CALC_TALENT_WHEEL_LIFE_5+value.ToString();
                title     = L.CALC_TALENT_WHEEL_LIFE_6;
                v         = LPCValueFactory.CreateMapping();
                v.AsMapping.Add("level",LPCValueFactory.Create(10));
                v.AsMapping.Add("content",LPCValueFactory.Create(content));
                v.AsMapping.Add("title",LPCValueFactory.Create(title));
                ret.AsArray.Add(v);
            }
            // This milestone entry carries fixed text with no number and appears once level
            // reaches 60, the same value stored in next below.
            if(level>=60)
            {
                content   = L.CALC_TALENT_WHEEL_LIFE_7;
                title     = L.CALC_TALENT_WHEEL_LIFE_8;
                v         = LPCValueFactory.CreateMapping();
                v.AsMapping.Add("level",LPCValueFactory.Create(60));
                v.AsMapping.Add("content",LPCValueFactory.Create(content));
                v.AsMapping.Add("title",LPCValueFactory.Create(title));
                ret.AsArray.Add(v);
            }
            // Target level for the upcoming entry: levels 0–29 all target 30, and level 55 (index
            // 5) targets 70, skipping 60.
            int target_level = (new int[]{30,30,30,40,50,70,70,80,90,100,110,120,120})[level/10];

            content       = L.CALC_TALENT_WHEEL_LIFE_9;
            title         = L.CALC_TALENT_WHEEL_LIFE_10;
            // v2, v3 and v4 describe entries still ahead; they are built for every level but
            // appended only below 120.
            var v2        = LPCValueFactory.CreateMapping();
            v2.AsMapping.Add("level",LPCValueFactory.Create(target_level));
            v2.AsMapping.Add("content",LPCValueFactory.Create(content));
            v2.AsMapping.Add("title",LPCValueFactory.Create(title));

            // The next multiple of ten strictly above level: 35 gives 40, 40 gives 50, 0 gives 10.
            int next_next = (level/10+1)*10;
            // The bonus shown for the next ten is 1 below level 50 and 2 from level 50 on.
            value         = (new int[]{1,1,1,1,1,2,2,2,2,2,2,2,2})[level/10];
            content       = L.CALC_TALENT_WHEEL_LIFE_11+value.ToString();
            title         = L.CALC_TALENT_WHEEL_LIFE_12;
            var v3        = LPCValueFactory.CreateMapping();
            v3.AsMapping.Add("level",LPCValueFactory.Create(next_next));
            v3.AsMapping.Add("content",LPCValueFactory.Create(content));
            v3.AsMapping.Add("title",LPCValueFactory.Create(title));

            // Milestone level; it equals the threshold of the level>=60 check above, so an entry
            // is never both reached and pending. Changing one without the other would break that.
            int next      = 60;
            content       = L.CALC_TALENT_WHEEL_LIFE_13;
            title         = L.CALC_TALENT_WHEEL_LIFE_14;
            var v4        = LPCValueFactory.CreateMapping();
            v4.AsMapping.Add("level",LPCValueFactory.Create(next));
            v4.AsMapping.Add("content",LPCValueFactory.Create(content));
            v4.AsMapping.Add("title",LPCValueFactory.Create(title));

            // Level was clamped, so only exactly 120 returns here, with just the reached entries;
            // v2–v4 are dropped.
            if(level>=120)
                return ret;

            // Below the milestone all three pending entries are added, and the branch chooses
            // their order.
            if(level<next)
            {
                // The target lies strictly between the next ten and the milestone: level 15 has
                // next_next 20 and target 30, giving 20, 30, 60.
                if(target_level>next_next && target_level<next)
                {
                    ret.AsArray.Add(v3);
                    ret.AsArray.Add(v2);
                    ret.AsArray.Add(v4);
                }
                else if(  target_level>next 
                       && next_next ==next)
                {
                    // The target lies past the milestone and the next ten is the milestone itself:
                    // level 55 has next_next 60 and target 70, giving 60, 60, 70.
                    ret.AsArray.Add(v3);
                    ret.AsArray.Add(v4);
                    ret.AsArray.Add(v2);
                }else
                {
                    // Remaining cases, such as a target equal to next_next: level 35 has target 40
                    // and next_next 40, giving 40, 40, 60.
                    ret.AsArray.Add(v2);
                    ret.AsArray.Add(v3);
                    ret.AsArray.Add(v4);
                }
            }
            else
            {
                // The milestone is already reached, so v4 is left out: level 65 gives 70 and 70.
                ret.AsArray.Add(v2);
                ret.AsArray.Add(v3);
            }

            return ret;
        }
        //法术
        private static System.Object CALC_TALENT_WHEEL_MAGIC(int level,int user_level)
        {
            // Built like CALC_TALENT_WHEEL_LIFE; only the L strings, the threshold-30 table, the
            // milestone 80 and the target table differ.
            var ret = LPCValueFactory.CreateArray();

            int user_max_hp = Formula<int>("CALC_LEVEL_MAX_HP",new object[]{user_level});//查看当前等级满血的气血数值
            // The clamp keeps level/10 within the 13-entry tables below.
            level = Math.Min(120,Math.Max(0,level));
            // Same band rates as the life method: level 30 gives 20×0.005 + 10×0.008 = 0.18.
            float inc = 0.005f*Math.Min(20,level)
                +0.008f*Math.Min(20,Math.Max(level-20,0))
                +0.011f*Math.Min(20,Math.Max(level-40,0))
                +0.014f*Math.Min(20,Math.Max(level-60,0))
                +0.017f*Math.Min(20,Math.Max(level-80,0))
                +0.02f*Math.Min(20,Math.Max(level-100,0));

            int add_num    = (int)(inc*user_max_hp);
            string content = string.Format(L.CALC_TALENT_WHEEL_MAGIC_1,add_num);
            string title   = L.CALC_TALENT_WHEEL_MAGIC_2;
            var v          = LPCValueFactory.CreateMapping();
            v.AsMapping.Add("level",LPCValueFactory.Create(0));
            v.AsMapping.Add("content",LPCValueFactory.Create(content));
            v.AsMapping.Add("title",LPCValueFactory.Create(title));
            ret.AsArray.Add(v);
            int value = 0;
            if(level>=30)
            {
                // This table departs from the life table from index 6 on: levels 60–69 show 20,
                // and 70–89 both show 25.
                value     = (new int[]{0,0,0,5,10,15,20,25,25,30,35,40,45})[level/10];
                content   = L.CALC_TALENT_WHEEL_MAGIC_3+value.ToString();
                title     = L.CALC_TALENT_WHEEL_MAGIC_4;
                v         = LPCValueFactory.CreateMapping();
                v.AsMapping.Add("level",LPCValueFactory.Create(30));
                v.AsMapping.Add("content",LPCValueFactory.Create(content));
                v.AsMapping.Add("title",LPCValueFactory.Create(title));
                ret.AsArray.Add(v);
            }
            if(level>=10)
            {
                value     = (new int[]{0,1,2,3,4,5,7,9,11,13,15,17,19})[level/10];
                content   = L.CALC_TALENT_WHEEL_MAGIC_5+value.ToString();
                title     = L.CALC_TALENT_WHEEL_MAGIC_6;
                v         = LPCValueFactory.CreateMapping();
                v.AsMapping.Add("level",LPCValueFactory.Create(10));
                v.AsMapping.Add("content",LPCValueFactory.Create(content));
                v.AsMapping.Add("title",LPCValueFactory.Create(title));
                ret.AsArray.Add(v);
            }
            // The milestone here is 80, matching next below.
            if(level>=80)
            {
                content   = L.CALC_TALENT_WHEEL_MAGIC_7;
                title     = L.CALC_TALENT_WHEEL_MAGIC_8;
                v         = LPCValueFactory.CreateMapping();
                v.AsMapping.Add("level",LPCValueFactory.Create(80));
                v.AsMapping.Add("content",LPCValueFactory.Create(content));
                v.AsMapping.Add("title",LPCValueFactory.Create(title));
                ret.AsArray.Add(v);
            }
            // Levels 50–59 target 60, 60–69 target 70, and 70–89 both target 90.
            int target_level = (new int[]{30,30,30,40,50,60,70,90,90,100,110,120,120})[level/10];

            content       = L.CALC_TALENT_WHEEL_MAGIC_9;
            title         = L.CALC_TALENT_WHEEL_MAGIC_10;
            var v2        = LPCValueFactory.CreateMapping();
            v2.AsMapping.Add("level",LPCValueFactory.Create(target_level));
            v2.AsMapping.Add("content",LPCValueFactory.Create(content));
            v2.AsMapping.Add("title",LPCValueFactory.Create(title));

            int next_next = (level/10+1)*10;
            // This bonus table is identical in all five methods.
            value         = (new int[]{1,1,1,1,1,2,2,2,2,2,2,2,2})[level/10];
            content       = L.CALC_TALENT_WHEEL_MAGIC_11+value.ToString();
            title         = L.CALC_TALENT_WHEEL_MAGIC_12;
            var v3        = LPCValueFactory.CreateMapping();
            v3.AsMapping.Add("level",LPCValueFactory.Create(next_next));
            v3.AsMapping.Add("content",LPCValueFactory.Create(content));
            v3.AsMapping.Add("title",LPCValueFactory.Create(title));

            // With the milestone at 80, the three-entry path covers levels 0–79.
            int next      = 80;
            content       = L.CALC_TALENT_WHEEL_MAGIC_13;
            title         = L.CALC_TALENT_WHEEL_MAGIC_14;
            var v4        = LPCValueFactory.CreateMapping();
            v4.AsMapping.Add("level",LPCValueFactory.Create(next));
            v4.AsMapping.Add("content",LPCValueFactory.Create(content));
            v4.AsMapping.Add("title",LPCValueFactory.Create(title));

            if(level>=120)
                return ret;

            if(level<next)
            {
                // Level 5 has next_next 10 and target 30, giving 10, 30, 80.
                if(target_level>next_next && target_level<next)
                {
                    ret.AsArray.Add(v3);
                    ret.AsArray.Add(v2);
                    ret.AsArray.Add(v4);
                }
                else if(  target_level>next 
                       && next_next ==next)
                {
                    // Level 75 has next_next 80, equal to the milestone, and target 90 past it,
                    // giving 80, 80, 90.
                    ret.AsArray.Add(v3);
                    ret.AsArray.Add(v4);
                    ret.AsArray.Add(v2);
                }else
                {
                    // Level 65 has target 70 equal to next_next 70, giving 70, 70, 80.
                    ret.AsArray.Add(v2);
                    ret.AsArray.Add(v3);
                    ret.AsArray.Add(v4);
                }
            }
            else
            {
                // Levels 80–119 get only v2 and v3: level 85 gives 90 and 90.
                ret.AsArray.Add(v2);
                ret.AsArray.Add(v3);
            }

            return ret;
        }
        //法抗
        private static System.Object CALC_TALENT_WHEEL_MAGIC_RESISTANCE(int level,int user_level)
        {
            // Same construction with half the band rates, milestone 50 and its own tables.
            var ret = LPCValueFactory.CreateArray();

            int user_max_hp = Formula<int>("CALC_LEVEL_MAX_HP",new object[]{user_level});
            level = Math.Min(120,Math.Max(0,level));
            // Each band step is half the life rate, so level 50 gives 0.185 and level 120 tops out
            // at 0.75.
            float inc = 0.0025f*Math.Min(20,level)
                +0.004f*Math.Min(20,Math.Max(level-20,0))
                +0.0055f*Math.Min(20,Math.Max(level-40,0))
                +0.007f*Math.Min(20,Math.Max(level-60,0))
                +0.0085f*Math.Min(20,Math.Max(level-80,0))
                +0.01f*Math.Min(20,Math.Max(level-100,0));

            // Still scaled by the CALC_LEVEL_MAX_HP result: a value of 2000 at level 50 shows
            // roughly 370.
            int add_num    = (int)(inc*user_max_hp);
            string content = string.Format(L.CALC_TALENT_WHEEL_MAGIC_RESISTANCE_1,add_num);
            string title   = L.CALC_TALENT_WHEEL_MAGIC_RESISTANCE_2;
            var v          = LPCValueFactory.CreateMapping();
            v.AsMapping.Add("level",LPCValueFactory.Create(0));
            v.AsMapping.Add("content",LPCValueFactory.Create(content));
            v.AsMapping.Add("title",LPCValueFactory.Create(title));
            ret.AsArray.Add(v);
            int value = 0;
            if(level>=30)
            {
                // Indices 4 and 5 both hold 10, so levels 40–59 show the same value.
                value     = (new int[]{0,0,0,5,10,10,15,20,25,30,35,40,45})[level/10];
                content   = L.CALC_TALENT_WHEEL_MAGIC_RESISTANCE_3+value.ToString();
                title     = L.CALC_TALENT_WHEEL_MAGIC_RESISTANCE_4;
                v         = LPCValueFactory.CreateMapping();
                v.AsMapping.Add("level",LPCValueFactory.Create(30));
                v.AsMapping.Add("content",LPCValueFactory.Create(content));
                v.AsMapping.Add("title",LPCValueFactory.Create(title));
                ret.AsArray.Add(v);
            }
            if(level>=10)
            {
                value     = (new int[]{0,1,2,3,4,5,7,9,11,13,15,17,19})[level/10];
                content   = L.CALC_TALENT_WHEEL_MAGIC_RESISTANCE_5+value.ToString();
                title     = L.CALC_TALENT_WHEEL_MAGIC_RESISTANCE_6;
                v         = LPCValueFactory.CreateMapping();
                v.AsMapping.Add("level",LPCValueFactory.Create(10));
                v.AsMapping.Add("content",LPCValueFactory.Create(content));
                v.AsMapping.Add("title",LPCValueFactory.Create(title));
                ret.AsArray.Add(v);
            }
            // The milestone entry appears from level 50, the value stored in next below.
            if(level>=50)
            {
                content   = L.CALC_TALENT_WHEEL_MAGIC_RESISTANCE_7;
                title     = L.CALC_TALENT_WHEEL_MAGIC_RESISTANCE_8;
                v         = LPCValueFactory.CreateMapping();
                v.AsMapping.Add("level",LPCValueFactory.Create(50));
                v.AsMapping.Add("content",LPCValueFactory.Create(content));
                v.AsMapping.Add("title",LPCValueFactory.Create(title));
                ret.AsArray.Add(v);
            }
            // Levels 40–59 all target 60.
            int target_level = (new int[]{30,30,30,40,60,60,70,80,90,100,110,120,120})[level/10];

            content       = L.CALC_TALENT_WHEEL_MAGIC_RESISTANCE_9;
            title         = L.CALC_TALENT_WHEEL_MAGIC_RESISTANCE_10;
            var v2        = LPCValueFactory.CreateMapping();
            v2.AsMapping.Add("level",LPCValueFactory.Create(target_level));
            v2.AsMapping.Add("content",LPCValueFactory.Create(content));
            v2.AsMapping.Add("title",LPCValueFactory.Create(title));

            int next_next = (level/10+1)*10;
            value         = (new int[]{1,1,1,1,1,2,2,2,2,2,2,2,2})[level/10];
            content       = L.CALC_TALENT_WHEEL_MAGIC_RESISTANCE_11+value.ToString();
            title         = L.CALC_TALENT_WHEEL_MAGIC_RESISTANCE_12;
            var v3        = LPCValueFactory.CreateMapping();
            v3.AsMapping.Add("level",LPCValueFactory.Create(next_next));
            v3.AsMapping.Add("content",LPCValueFactory.Create(content));
            v3.AsMapping.Add("title",LPCValueFactory.Create(title));

            // With the milestone at 50, levels 50–119 take the two-entry path.
            int next      = 50;
            content       = L.CALC_TALENT_WHEEL_MAGIC_RESISTANCE_13;
            title         = L.CALC_TALENT_WHEEL_MAGIC_RESISTANCE_14;
            var v4        = LPCValueFactory.CreateMapping();
            v4.AsMapping.Add("level",LPCValueFactory.Create(next));
            v4.AsMapping.Add("content",LPCValueFactory.Create(content));
            v4.AsMapping.Add("title",LPCValueFactory.Create(title));

            if(level>=120)
                return ret;

            if(level<next)
            {
                // Level 0 has next_next 10 and target 30, giving 10, 30, 50.
                if(target_level>next_next && target_level<next)
                {
                    ret.AsArray.Add(v3);
                    ret.AsArray.Add(v2);
                    ret.AsArray.Add(v4);
                }
                else if(  target_level>next 
                       && next_next ==next)
                {
                    // Level 45 has next_next 50, equal to the milestone, and target 60, giving 50,
                    // 50, 60.
                    ret.AsArray.Add(v3);
                    ret.AsArray.Add(v4);
                    ret.AsArray.Add(v2);
                }else
                {
                    // Level 35 has target 40 equal to next_next, giving 40, 40, 50.
                    ret.AsArray.Add(v2);
                    ret.AsArray.Add(v3);
                    ret.AsArray.Add(v4);
                }
            }
            else
            {
                // Level 55 gives 60 and 60.
                ret.AsArray.Add(v2);
                ret.AsArray.Add(v3);
            }

            return ret;
        }
        //技巧及物攻
        private static System.Object CALC_TALENT_WHEEL_POWER(int level,int user_level)
        {
            // Same half-rate construction; its milestone of 40 is the lowest of the five methods.
            var ret = LPCValueFactory.CreateArray();

            int user_max_hp = Formula<int>("CALC_LEVEL_MAX_HP",new object[]{user_level});
            level = Math.Min(120,Math.Max(0,level));
            // Level 40 gives 20×0.0025 + 20×0.004 = 0.13.
            float inc = 0.0025f*Math.Min(20,level)
                +0.004f*Math.Min(20,Math.Max(level-20,0))
                +0.0055f*Math.Min(20,Math.Max(level-40,0))
                +0.007f*Math.Min(20,Math.Max(level-60,0))
                +0.0085f*Math.Min(20,Math.Max(level-80,0))
                +0.01f*Math.Min(20,Math.Max(level-100,0));

            int add_num    = (int)(inc*user_max_hp);
            string content = string.Format(L.CALC_TALENT_WHEEL_POWER_1,add_num);
            string title   = L.CALC_TALENT_WHEEL_POWER_2;
            var v          = LPCValueFactory.CreateMapping();
            v.AsMapping.Add("level",LPCValueFactory.Create(0));
            v.AsMapping.Add("content",LPCValueFactory.Create(content));
            v.AsMapping.Add("title",LPCValueFactory.Create(title));
            ret.AsArray.Add(v);
            int value = 0;
            if(level>=30)
            {
                // Levels 30–49 both show 5 here.
                value     = (new int[]{0,0,0,5,5,10,15,20,25,30,35,40,45})[level/10];
                content   = L.CALC_TALENT_WHEEL_POWER_3+value.ToString();
                title     = L.CALC_TALENT_WHEEL_POWER_4;
                v         = LPCValueFactory.CreateMapping();
                v.AsMapping.Add("level",LPCValueFactory.Create(30));
                v.AsMapping.Add("content",LPCValueFactory.Create(content));
                v.AsMapping.Add("title",LPCValueFactory.Create(title));
                ret.AsArray.Add(v);
            }
            if(level>=10)
            {
                value     = (new int[]{0,1,2,3,4,5,7,9,11,13,15,17,19})[level/10];
                content   = L.CALC_TALENT_WHEEL_POWER_5+value.ToString();
                title     = L.CALC_TALENT_WHEEL_POWER_6;
                v         = LPCValueFactory.CreateMapping();
                v.AsMapping.Add("level",LPCValueFactory.Create(10));
                v.AsMapping.Add("content",LPCValueFactory.Create(content));
                v.AsMapping.Add("title",LPCValueFactory.Create(title));
                ret.AsArray.Add(v);
            }
            // The milestone entry appears from level 40, the value stored in next below.
            if(level>=40)
            {
                content   = L.CALC_TALENT_WHEEL_POWER_7;
                title     = L.CALC_TALENT_WHEEL_POWER_8;
                v         = LPCValueFactory.CreateMapping();
                v.AsMapping.Add("level",LPCValueFactory.Create(40));
                v.AsMapping.Add("content",LPCValueFactory.Create(content));
                v.AsMapping.Add("title",LPCValueFactory.Create(title));
                ret.AsArray.Add(v);
            }
            // Levels 30–49 target 50.
            int target_level = (new int[]{30,30,30,50,50,60,70,80,90,100,110,120,120})[level/10];

            content       = L.CALC_TALENT_WHEEL_POWER_9;
            title         = L.CALC_TALENT_WHEEL_POWER_10;
            var v2        = LPCValueFactory.CreateMapping();
            v2.AsMapping.Add("level",LPCValueFactory.Create(target_level));
            v2.AsMapping.Add("content",LPCValueFactory.Create(content));
            v2.AsMapping.Add("title",LPCValueFactory.Create(title));

            int next_next = (level/10+1)*10;
            value         = (new int[]{1,1,1,1,1,2,2,2,2,2,2,2,2})[level/10];
            content       = L.CALC_TALENT_WHEEL_POWER_11+value.ToString();
            title         = L.CALC_TALENT_WHEEL_POWER_12;
            var v3        = LPCValueFactory.CreateMapping();
            v3.AsMapping.Add("level",LPCValueFactory.Create(next_next));
            v3.AsMapping.Add("content",LPCValueFactory.Create(content));
            v3.AsMapping.Add("title",LPCValueFactory.Create(title));

            // With the milestone at 40, only levels 0–39 take the three-entry path.
            int next      = 40;
            content       = L.CALC_TALENT_WHEEL_POWER_13;
            title         = L.CALC_TALENT_WHEEL_POWER_14;
            var v4        = LPCValueFactory.CreateMapping();
            v4.AsMapping.Add("level",LPCValueFactory.Create(next));
            v4.AsMapping.Add("content",LPCValueFactory.Create(content));
            v4.AsMapping.Add("title",LPCValueFactory.Create(title));

            if(level>=120)
                return ret;

            if(level<next)
            {
                if(target_level>next_next && target_level<next)
                {
                    // Level 15 has next_next 20 and target 30, giving 20, 30, 40.
                    ret.AsArray.Add(v3);
                    ret.AsArray.Add(v2);
                    ret.AsArray.Add(v4);
                }
                else if(  target_level>next 
                       && next_next ==next)
                {
                    // Level 35 has next_next 40, equal to the milestone, and target 50 past it,
                    // giving 40, 40, 50.
                    ret.AsArray.Add(v3);
                    ret.AsArray.Add(v4);
                    ret.AsArray.Add(v2);
                }else
                {
                    // Level 25 has target 30 equal to next_next, giving 30, 30, 40.
                    ret.AsArray.Add(v2);
                    ret.AsArray.Add(v3);
                    ret.AsArray.Add(v4);
                }
            }
            else
            {
                // Level 45 gives 50 and 50; level 115 gives 120 and 120.
                ret.AsArray.Add(v2);
                ret.AsArray.Add(v3);
            }

            return ret;
        }
        //速度
        private static System.Object CALC_TALENT_WHEEL_SPEED(int level,int user_level)
        {
            // Same half-rate construction; its milestone of 90 is the highest of the five methods.
            var ret = LPCValueFactory.CreateArray();

            int user_max_hp = Formula<int>("CALC_LEVEL_MAX_HP",new object[]{user_level});
            level = Math.Min(120,Math.Max(0,level));
            float inc = 0.0025f*Math.Min(20,level)
                +0.004f*Math.Min(20,Math.Max(level-20,0))
                +0.0055f*Math.Min(20,Math.Max(level-40,0))
                +0.007f*Math.Min(20,Math.Max(level-60,0))
                +0.0085f*Math.Min(20,Math.Max(level-80,0))
                +0.01f*Math.Min(20,Math.Max(level-100,0));

            // A formula value of 1000 at level 90 gives a rate of 0.3 and shows roughly 300.
            int add_num    = (int)(inc*user_max_hp);
            string content = string.Format(L.CALC_TALENT_WHEEL_SPEED_1,add_num);
            string title   = L.CALC_TALENT_WHEEL_SPEED_2;
            var v          = LPCValueFactory.CreateMapping();
            v.AsMapping.Add("level",LPCValueFactory.Create(0));
            v.AsMapping.Add("content",LPCValueFactory.Create(content));
            v.AsMapping.Add("title",LPCValueFactory.Create(title));
            ret.AsArray.Add(v);
            int value = 0;
            if(level>=30)
            {
                // Same table as the magic method: levels 70–89 both show 25.
                value     = (new int[]{0,0,0,5,10,15,20,25,25,30,35,40,45})[level/10];
                content   = L.CALC_TALENT_WHEEL_SPEED_3+value.ToString();
                title     = L.CALC_TALENT_WHEEL_SPEED_4;
                v         = LPCValueFactory.CreateMapping();
                v.AsMapping.Add("level",LPCValueFactory.Create(30));
                v.AsMapping.Add("content",LPCValueFactory.Create(content));
                v.AsMapping.Add("title",LPCValueFactory.Create(title));
                ret.AsArray.Add(v);
            }
            if(level>=10)
            {
                value     = (new int[]{0,1,2,3,4,5,7,9,11,13,15,17,19})[level/10];
                content   = L.CALC_TALENT_WHEEL_SPEED_5+value.ToString();
                title     = L.CALC_TALENT_WHEEL_SPEED_6;
                v         = LPCValueFactory.CreateMapping();
                v.AsMapping.Add("level",LPCValueFactory.Create(10));
                v.AsMapping.Add("content",LPCValueFactory.Create(content));
                v.AsMapping.Add("title",LPCValueFactory.Create(title));
                ret.AsArray.Add(v);
            }
            // The milestone entry appears from level 90, the value stored in next below.
            if(level>=90)
            {
                content   = L.CALC_TALENT_WHEEL_SPEED_7;
                title     = L.CALC_TALENT_WHEEL_SPEED_8;
                v         = LPCValueFactory.CreateMapping();
                v.AsMapping.Add("level",LPCValueFactory.Create(90));
                v.AsMapping.Add("content",LPCValueFactory.Create(content));
                v.AsMapping.Add("title",LPCValueFactory.Create(title));
                ret.AsArray.Add(v);
            }
            // Same target table as the magic method, so levels 70–89 target 90, equal to this
            // milestone.
            int target_level = (new int[]{30,30,30,40,50,60,70,90,90,100,110,120,120})[level/10];

            content       = L.CALC_TALENT_WHEEL_SPEED_9;
            title         = L.CALC_TALENT_WHEEL_SPEED_10;
            var v2        = LPCValueFactory.CreateMapping();
            v2.AsMapping.Add("level",LPCValueFactory.Create(target_level));
            v2.AsMapping.Add("content",LPCValueFactory.Create(content));
            v2.AsMapping.Add("title",LPCValueFactory.Create(title));

            int next_next = (level/10+1)*10;
            value         = (new int[]{1,1,1,1,1,2,2,2,2,2,2,2,2})[level/10];
            content       = L.CALC_TALENT_WHEEL_SPEED_11+value.ToString();
            title         = L.CALC_TALENT_WHEEL_SPEED_12;
            var v3        = LPCValueFactory.CreateMapping();
            v3.AsMapping.Add("level",LPCValueFactory.Create(next_next));
            v3.AsMapping.Add("content",LPCValueFactory.Create(content));
            v3.AsMapping.Add("title",LPCValueFactory.Create(title));

            // The milestone 90 equals the target at levels 70–89, which decides which branch below
            // those levels fall into.
            int next      = 90;
            content       = L.CALC_TALENT_WHEEL_SPEED_13;
            title         = L.CALC_TALENT_WHEEL_SPEED_14;
            var v4        = LPCValueFactory.CreateMapping();
            v4.AsMapping.Add("level",LPCValueFactory.Create(next));
            v4.AsMapping.Add("content",LPCValueFactory.Create(content));
            v4.AsMapping.Add("title",LPCValueFactory.Create(title));

            if(level>=120)
                return ret;

            if(level<next)
            {
                // Needs the target strictly below 90: level 15 has next_next 20 and target 30,
                // giving 20, 30, 90.
                if(target_level>next_next && target_level<next)
                {
                    ret.AsArray.Add(v3);
                    ret.AsArray.Add(v2);
                    ret.AsArray.Add(v4);
                }
                else if(  target_level>next 
                       && next_next ==next)
                {
                    ret.AsArray.Add(v3);
                    ret.AsArray.Add(v4);
                    ret.AsArray.Add(v2);
                }else
                {
                    // Level 75 has target 90, equal to the milestone rather than below it, so this
                    // order applies and gives 90, 80, 90; level 85 gives 90, 90, 90.
                    ret.AsArray.Add(v2);
                    ret.AsArray.Add(v3);
                    ret.AsArray.Add(v4);
                }
            }
            else
            {
                // Levels 90–119 get only v2 and v3: level 95 gives 100 and 100.
                ret.AsArray.Add(v2);
                ret.AsArray.Add(v3);
            }

            return ret;
        }
        #endregion
}

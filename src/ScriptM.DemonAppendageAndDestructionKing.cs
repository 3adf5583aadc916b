/*
 * Builds the property rows for two skills from a skill level, each as an LPC array of mappings
 * that hold a "prop" array and a "level" number. Each method runs paired blocks. The first block
 * of a pair adds a row with the current value once its first step is reached, tagged with that
 * first step level. The second works out the next step level and the gain it brings. Most gains
 * compete through min_level so only the earliest survives, while a few are always listed through
 * r. After all blocks, the chosen preview levels are sorted and their mappings, kept in t, are
 * appended after the current rows; all state is local, so calls are independent.
 */
using System;
using System.Collections.Generic;
using Logic.LPC;

public partial class ScriptM{
        /// <summary>
        /// Returns the rows as an object wrapping the LPC array. Six families step up: those tagged
        /// 1, 2, 3 and 5 every five levels, and those tagged 4 and 9 every ten. For skill_level 0
        /// to 30 every lookup stays in range. At 31 the level-1 preview gets x=36 and index
        /// (36+4)/5=8, past its eight entries, and throws IndexOutOfRangeException.
        /// </summary>
        static object EX_SKILLS_PROP_DEMON_SPPENDAGE(int skill_level){
            // int.MaxValue marks that no competing preview has been taken yet; each competing
            // block needs x below it, and the check before sorting keeps the sentinel out of r.
            var min_level=int.MaxValue;
            // Levels of preview rows that are emitted. Rows added here directly are always shown.
            // The min_level winner is appended at the end.
            var r=new List<int>();
            // t maps a step level to its preview mapping. Keys never repeat here: the
            // always-listed block uses multiples of 5, and the competing blocks use levels 1, 2 or
            // 3 above a multiple of 5, or 4, 14, 24, 9, 19, 29, so Dictionary.Add never meets a
            // duplicate.
            var t=new Dictionary<int,LPCValue>();
            // Current rows go in first, in block order; preview rows are appended only after all
            // blocks have run.
            var seffect=LPCValueFactory.CreateArray();
            {
                // (skill_level+4)/5 counts the steps reached at levels 1, 6, 11, 16, 21 and 26,
                // and the table gives the running total. For skill_level 7 the index is 11/5=2,
                // giving 400; for 0 it is 0, so no row is added.
                var x=new int[]{0,200,400,700,1000,1500,2000,0}[(skill_level+4)/5];
                if(x>0){
                    // Each prop here is a two-element array: the fixed first element and the
                    // current total.
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(520));
                        p.AsArray.Add(LPCValueFactory.Create(x));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        // The level stays 1, the first skill level at which this row appears,
                        // whatever the current skill level.
                        item.AsMapping.Add("level",LPCValueFactory.Create(1));
                        seffect.AsArray.Add(item);
                }
            }
            {
                // x is the level of the next step: the step count times 5, plus the offset 1. For
                // skill_level 7 that is 1+2*5=11; from 26 on it is 31, which the x<=26 cap
                // rejects.
                var x=1+(skill_level+4)/5*5;
                // y is the gain at that step, not a new total: each entry is the difference
                // between neighbouring entries of the table above, and (x+4)/5 is the step count
                // reached at x. For x=11 the index is 3, and 300 is 700-400.
                var y=new int[]{0,200,200,300,300,500,500,0}[(x+4)/5];
                // x<min_level keeps only the earliest upcoming change. A later block with a lower x
                // replaces this one as the winner, but its row stays unused in t.
                if(x<=26&&x<min_level&&y>0){
                    // Because of the x<min_level test, block order matters. A block listed later can
                    // only take the preview when it upgrades strictly earlier.
                    min_level=x;
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(520));
                        p.AsArray.Add(LPCValueFactory.Create(y));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(x));
                        t.Add(x,item);
                }
            }
            {
                // Same scheme shifted by one level: steps at 2, 7, 12, 17, 22 and 27, with the
                // same totals, under 2795 and level 2.
                var x=new int[]{0,200,400,700,1000,1500,2000,0}[(skill_level+3)/5];
                if(x>0){
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(2795));
                        p.AsArray.Add(LPCValueFactory.Create(x));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(2));
                        seffect.AsArray.Add(item);
                }
            }
            {
                // For skill_level 7 this gives 2+2*5=12, which does not beat the 11 from the
                // level-1 family, so nothing is stored.
                var x=2+(skill_level+3)/5*5;
                var y=new int[]{0,200,200,300,300,500,500,0}[(x+3)/5];
                if(x<=27&&x<min_level&&y>0){
                    min_level=x;
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(2795));
                        p.AsArray.Add(LPCValueFactory.Create(y));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(x));
                        t.Add(x,item);
                }
            }
            {
                // Shifted once more: steps at 3, 8, 13, 18, 23 and 28.
                var x=new int[]{0,200,400,700,1000,1500,2000,0}[(skill_level+2)/5];
                if(x>0){
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(495));
                        p.AsArray.Add(LPCValueFactory.Create(x));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(3));
                        seffect.AsArray.Add(item);
                }
            }
            {
                // For skill_level 7 this gives x=3+1*5=8 with y index 10/5=2, a gain of 200; 8 is
                // below 11, so this row takes over min_level.
                var x=3+(skill_level+2)/5*5;
                var y=new int[]{0,200,200,300,300,500,500,0}[(x+2)/5];
                if(x<=28&&x<min_level&&y>0){
                    min_level=x;
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(495));
                        p.AsArray.Add(LPCValueFactory.Create(y));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(x));
                        t.Add(x,item);
                }
            }
            {
                // Ten-level steps at 4, 14 and 24; counts 1 to 3 give totals 200, 500 and 1000.
                var x=new int[]{0,200,500,1000,0}[(skill_level+6)/10];
                if(x>0){
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(2865));
                        p.AsArray.Add(LPCValueFactory.Create(x));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(4));
                        seffect.AsArray.Add(item);
                }
            }
            {
                var x=4+(skill_level+6)/10*10;
                // The gains 200, 300 and 500 are the steps between those totals, indexed by the
                // count reached at x; past 24 the cap stops the preview.
                var y=new int[]{0,200,300,500,0}[(x+6)/10];
                if(x<=24&&x<min_level&&y>0){
                    min_level=x;
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(2865));
                        p.AsArray.Add(LPCValueFactory.Create(y));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(x));
                        t.Add(x,item);
                }
            }
            {
                // Indexed by skill_level/5, so steps land at 5, 10, ... 30 with totals from 100 up
                // to 1200.
                var x=new int[]{0,100,200,400,600,900,1200,0}[skill_level/5];
                if(x>0){
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(2997));
                        p.AsArray.Add(LPCValueFactory.Create(x));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(5));
                        seffect.AsArray.Add(item);
                }
            }
            {
                // Next multiple of 5 above the current level: 7 gives 10, 10 gives 15, and 30
                // gives 35, beyond the x<=30 cap.
                var x=5+skill_level/5*5;
                var y=new int[]{0,100,100,200,200,300,300,0}[x/5];
                // This preview bypasses min_level and goes into r directly, so it is always listed
                // while x<=30, alongside the competing winner.
                if(x<=30&&y>0){
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(2997));
                        p.AsArray.Add(LPCValueFactory.Create(y));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(x));
                        r.Add(x);
                        t.Add(x,item);
                }
            }
            {
                // Ten-level steps at 9, 19 and 29, since the index is (skill_level+1)/10, with
                // totals 200, 500 and 1000.
                var x=new int[]{0,200,500,1000,0}[(skill_level+1)/10];
                if(x>0){
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(2866));
                        p.AsArray.Add(LPCValueFactory.Create(x));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(9));
                        seffect.AsArray.Add(item);
                }
            }
            {
                // For skill_level 7 this gives 9+0=9 with gain 200, but 9 is not below the 8
                // already held, so the level-3 row keeps the slot.
                var x=9+(skill_level+1)/10*10;
                var y=new int[]{0,200,300,500,0}[(x+1)/10];
                if(x<=29&&x<min_level&&y>0){
                    min_level=x;
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(2866));
                        p.AsArray.Add(LPCValueFactory.Create(y));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(x));
                        t.Add(x,item);
                }
            }
            // The one surviving competing level joins r here. For skill_level 7, r holds 10 from
            // the always-listed block and 8 from the level-3 family; t also holds 11, which is
            // never read.
            if(min_level!=int.MaxValue)r.Add(min_level);
            // Sorting puts previews in level order, independent of block order: for skill_level 7
            // they come out as level 8, then level 10.
            r.Sort();
            // Every level in r has a matching key in t, because each r.Add is paired with a t.Add
            // and min_level is only set next to one.
            for(var i=0;i<r.Count;++i)seffect.AsArray.Add(t[r[i]]);
            // For skill_level 7 the result holds five current rows, tagged 1 to 5, followed by
            // those two previews.
            return seffect;
        }
        /// <summary>
        /// Same two-phase build for a second skill, but each prop has three elements, the last a
        /// trailing value that each preview copies from its paired current row. Families step every
        /// five or ten levels below 30 and on their own schedules from 31 to 50; four of them,
        /// tagged 5, 10, 35 and 50, always list their next step. For skill_level 0 to 50 the
        /// lookups stay in range. At 51 the level-31 index reaches 5 in a five-entry table and
        /// throws IndexOutOfRangeException.
        /// </summary>
        static object EX_SKILLS_PROP_DESTRUCTION_KING(int skill_level){
            var min_level=int.MaxValue;
            var r=new List<int>();
            // Keys again never collide: the always-listed blocks store 5, 15, 25, 10, 20, 30, 35,
            // 40, 45 and 50, all multiples of 5, and no competing block can produce a multiple of
            // 5, so r also holds no duplicates.
            var t=new Dictionary<int,LPCValue>();
            var seffect=LPCValueFactory.CreateArray();
            {
                // Steps every five levels from 1 to 26 take the total to 100; entries 7 to 10 hold
                // it there through level 50.
                var x=new int[]{0,10,20,40,60,80,100,100,100,100,100,0}[(skill_level+4)/5];
                if(x>0){
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(4699));
                        p.AsArray.Add(LPCValueFactory.Create(x));
                        // The trailing 20966 separates this row from the otherwise matching
                        // level-2 row, which uses 20967.
                        p.AsArray.Add(LPCValueFactory.Create(20966));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(1));
                        seffect.AsArray.Add(item);
                }
            }
            {
                var x=1+(skill_level+4)/5*5;
                // Gains 10, 10, 20, 20, 20, 20 match the climb to 100; once the steps end, the
                // x<=26 cap drops the preview.
                var y=new int[]{0,10,10,20,20,20,20,0,0,0,0,0}[(x+4)/5];
                if(x<=26&&x<min_level&&y>0){
                    min_level=x;
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(4699));
                        p.AsArray.Add(LPCValueFactory.Create(y));
                        p.AsArray.Add(LPCValueFactory.Create(20966));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(x));
                        t.Add(x,item);
                }
            }
            {
                // Offset by one: steps at 2, 7, ... 27.
                var x=new int[]{0,10,20,40,60,80,100,100,100,100,100,0}[(skill_level+3)/5];
                if(x>0){
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(4699));
                        p.AsArray.Add(LPCValueFactory.Create(x));
                        p.AsArray.Add(LPCValueFactory.Create(20967));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(2));
                        seffect.AsArray.Add(item);
                }
            }
            {
                var x=2+(skill_level+3)/5*5;
                var y=new int[]{0,10,10,20,20,20,20,0,0,0,0,0}[(x+3)/5];
                if(x<=27&&x<min_level&&y>0){
                    min_level=x;
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(4699));
                        p.AsArray.Add(LPCValueFactory.Create(y));
                        p.AsArray.Add(LPCValueFactory.Create(20967));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(x));
                        t.Add(x,item);
                }
            }
            {
                // Ten-level steps at 3, 13 and 23 give 100, 200 and 300, and the total holds at
                // 300 afterwards.
                var x=new int[]{0,100,200,300,300,300,0}[(skill_level+7)/10];
                if(x>0){
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(2969));
                        p.AsArray.Add(LPCValueFactory.Create(x));
                        p.AsArray.Add(LPCValueFactory.Create(20966));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(3));
                        seffect.AsArray.Add(item);
                }
            }
            {
                var x=3+(skill_level+7)/10*10;
                // The preview for this family carries 4762 with gains 30, 50 and 70 rather than a
                // step of the 2969 totals. For x=13 the index is 20/10=2, giving 50.
                var y=new int[]{0,30,50,70,0,0,0}[(x+7)/10];
                if(x<=23&&x<min_level&&y>0){
                    min_level=x;
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(4762));
                        p.AsArray.Add(LPCValueFactory.Create(y));
                        p.AsArray.Add(LPCValueFactory.Create(20966));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(x));
                        t.Add(x,item);
                }
            }
            {
                // Steps at 4, 14 and 24 give 800, 1800 and 3000.
                var x=new int[]{0,800,1800,3000,3000,3000,0}[(skill_level+6)/10];
                if(x>0){
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(4709));
                        p.AsArray.Add(LPCValueFactory.Create(x));
                        p.AsArray.Add(LPCValueFactory.Create(20967));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(4));
                        seffect.AsArray.Add(item);
                }
            }
            {
                var x=4+(skill_level+6)/10*10;
                // 800, 1000 and 1200 are the differences between those totals.
                var y=new int[]{0,800,1000,1200,0,0,0}[(x+6)/10];
                if(x<=24&&x<min_level&&y>0){
                    min_level=x;
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(4709));
                        p.AsArray.Add(LPCValueFactory.Create(y));
                        p.AsArray.Add(LPCValueFactory.Create(20967));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(x));
                        t.Add(x,item);
                }
            }
            {
                // Same first element 4709 as the level-4 row, but with trailing 20966 and steps at
                // 8, 18 and 28 giving 1000, 2000 and 3000, so both rows can appear together.
                var x=new int[]{0,1000,2000,3000,3000,3000,0}[(skill_level+2)/10];
                if(x>0){
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(4709));
                        p.AsArray.Add(LPCValueFactory.Create(x));
                        p.AsArray.Add(LPCValueFactory.Create(20966));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(8));
                        seffect.AsArray.Add(item);
                }
            }
            {
                var x=8+(skill_level+2)/10*10;
                // As in the level-3 family, the preview carries a different first element, 4177,
                // with a flat gain of 100.
                var y=new int[]{0,100,100,100,0,0,0}[(x+2)/10];
                if(x<=28&&x<min_level&&y>0){
                    min_level=x;
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(4177));
                        p.AsArray.Add(LPCValueFactory.Create(y));
                        p.AsArray.Add(LPCValueFactory.Create(20966));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(x));
                        t.Add(x,item);
                }
            }
            {
                // Steps at 9, 19 and 29 give 20, 40 and 80.
                var x=new int[]{0,20,40,80,80,80,0}[(skill_level+1)/10];
                if(x>0){
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(3102));
                        p.AsArray.Add(LPCValueFactory.Create(x));
                        p.AsArray.Add(LPCValueFactory.Create(20967));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(9));
                        seffect.AsArray.Add(item);
                }
            }
            {
                var x=9+(skill_level+1)/10*10;
                // Gains 20, 20 and 40; with skill_level 12, x=19 loses to the 13 already held.
                var y=new int[]{0,20,20,40,0,0,0}[(x+1)/10];
                if(x<=29&&x<min_level&&y>0){
                    min_level=x;
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(3102));
                        p.AsArray.Add(LPCValueFactory.Create(y));
                        p.AsArray.Add(LPCValueFactory.Create(20967));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(x));
                        t.Add(x,item);
                }
            }
            {
                // Operators group as ((skill_level/30)*(skill_level%30+4))/5. Below 30 the first
                // factor is 0, so the index is 0 and no row appears; from 30 to 50 it counts steps
                // at 31, 36, 41 and 46. For 37 that is (7+4)/5=2, giving 80.
                var x=new int[]{0,40,80,130,200}[skill_level/30*(skill_level%30+4)/5];
                if(x>0){
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(3101));
                        p.AsArray.Add(LPCValueFactory.Create(x));
                        p.AsArray.Add(LPCValueFactory.Create(20968));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(31));
                        seffect.AsArray.Add(item);
                }
            }
            {
                // Below 30 the step count is 0, so x is 31, the first step; for 37 it is
                // 31+2*5=41.
                var x=31+skill_level/30*(skill_level%30+4)/5*5;
                // Unlike the earlier families, y is indexed by the current count, so y[k] is the
                // gain from step k to k+1: 40, 40, 50, 70 match totals 0, 40, 80, 130, 200. At 37,
                // y[2]=50=130-80; index 4 gives 0 once all steps are reached.
                var y=new int[]{40,40,50,70,0}[skill_level/30*(skill_level%30+4)/5];
                if(x<=46&&x<min_level&&y>0){
                    min_level=x;
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(3101));
                        p.AsArray.Add(LPCValueFactory.Create(y));
                        p.AsArray.Add(LPCValueFactory.Create(20968));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(x));
                        t.Add(x,item);
                }
            }
            {
                // The index counts steps at 32, 34, 37, 39, 42, 44, 47 and 49, two per five
                // levels: with m=skill_level%30 it is 2*(m/5)+(m%5)/2. For 37, m=7 gives 2*1+2/2=3
                // and a total of 2600; below 30 the leading skill_level/30 makes it 0.
                var x=new int[]{0,800,1600,2600,3600,4800,6000,8000,10000}[skill_level/30*(skill_level%30/5*2+skill_level%30%5/2)];
                if(x>0){
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(4709));
                        p.AsArray.Add(LPCValueFactory.Create(x));
                        p.AsArray.Add(LPCValueFactory.Create(20968));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(32));
                        seffect.AsArray.Add(item);
                }
            }
            {
                // Both tables share that index: x lists the level of the next step and y the gain
                // to it. For 37, index 3 gives level 39 and gain 1000, which is 3600-2600; index 8
                // leaves y at 0.
                var x=new int[]{32,34,37,39,42,44,47,49,0}[skill_level/30*(skill_level%30/5*2+skill_level%30%5/2)];
                var y=new int[]{800,800,1000,1000,1200,1200,2000,2000,0}[skill_level/30*(skill_level%30/5*2+skill_level%30%5/2)];
                // x<=49 holds for every entry in the table, so only y>0 and min_level gate this
                // preview.
                if(x<=49&&x<min_level&&y>0){
                    min_level=x;
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(4709));
                        p.AsArray.Add(LPCValueFactory.Create(y));
                        p.AsArray.Add(LPCValueFactory.Create(20968));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(x));
                        t.Add(x,item);
                }
            }
            {
                // A count rather than a table: (skill_level/33)*((skill_level%28)/5), capped at 3.
                // 33 gives 5/5=1, 38 gives 10/5=2, 43 gives 15/5=3, and 48 to 50 give 4, cut to 3.
                var x=Math.Min(skill_level/33*(skill_level%28/5),3);
                if(x>0){
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(639));
                        p.AsArray.Add(LPCValueFactory.Create(x));
                        p.AsArray.Add(LPCValueFactory.Create(20598));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(33));
                        seffect.AsArray.Add(item);
                }
            }
            {
                // Next step level: 33 up to 32, then 38 from 33, 43 from 38 and 48 from 43; for 33
                // the inner part is (3+2)/5=1.
                var x=33+skill_level/30*(skill_level%30+2)/5*5;
                // y is the current count, used only as a gate; the stored gain is a fixed 1. Since
                // y is 0 up to 32, this preview appears only from 33 on.
                var y=Math.Min(skill_level/33*(skill_level%28/5),3);
                if(x<=48&&x<min_level&&y>0){
                    min_level=x;
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(639));
                        p.AsArray.Add(LPCValueFactory.Create(1));
                        p.AsArray.Add(LPCValueFactory.Create(20598));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(x));
                        t.Add(x,item);
                }
            }
            {
                // Count of steps at 5, 15 and 25, capped at 3; (skill_level+5)/10 is 1 for 5 to
                // 14.
                var x=Math.Min((skill_level+5)/10,3);
                if(x>0){
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(639));
                        p.AsArray.Add(LPCValueFactory.Create(x));
                        p.AsArray.Add(LPCValueFactory.Create(20966));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(5));
                        seffect.AsArray.Add(item);
                }
            }
            {
                // Next step of that count, 5, 15 or 25, listed with a gain of 1; from 25 on x is
                // 35 and the cap drops it.
                var x=5+(skill_level+5)/10*10;
                if(x<=25){
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(639));
                        p.AsArray.Add(LPCValueFactory.Create(1));
                        p.AsArray.Add(LPCValueFactory.Create(20966));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(x));
                        r.Add(x);
                        t.Add(x,item);
                }
            }
            {
                // Count of steps at 10, 20 and 30.
                var x=Math.Min(skill_level/10,3);
                if(x>0){
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(639));
                        p.AsArray.Add(LPCValueFactory.Create(x));
                        p.AsArray.Add(LPCValueFactory.Create(20967));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(10));
                        seffect.AsArray.Add(item);
                }
            }
            {
                // 10 below 10, then 20 and 30; from 30 on x is 40, past the cap.
                var x=10+skill_level/10*10;
                if(x<=30){
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(639));
                        p.AsArray.Add(LPCValueFactory.Create(1));
                        p.AsArray.Add(LPCValueFactory.Create(20967));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(x));
                        r.Add(x);
                        t.Add(x,item);
                }
            }
            {
                // (skill_level/35)*((skill_level%30)/5) counts steps at 35, 40 and 45: 35 gives
                // 5/5=1, 40 gives 2, 45 gives 3, and 50 gives 20/5=4, capped to 3.
                var x=Math.Min(skill_level/35*(skill_level%30/5),3);
                if(x>0){
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(639));
                        p.AsArray.Add(LPCValueFactory.Create(x));
                        p.AsArray.Add(LPCValueFactory.Create(20968));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(35));
                        seffect.AsArray.Add(item);
                }
            }
            {
                // Below 35 this gives x=35, the first step. Its key must not clash with any min_level
                // preview at 35 in t.
                var x=35+skill_level/35*(skill_level%30/5)*5;
                // From 35 the next step is 35 plus the count times 5: 40 at 35, 45 at 40, and 50
                // at 45, which the cap drops.
                if(x<=45){
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(639));
                        p.AsArray.Add(LPCValueFactory.Create(1));
                        p.AsArray.Add(LPCValueFactory.Create(20968));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(x));
                        r.Add(x);
                        t.Add(x,item);
                }
            }
            {
                // Once level 50 is reached, it gives a plain row with value 1.
                if(skill_level>=50){
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(655));
                        p.AsArray.Add(LPCValueFactory.Create(1));
                        p.AsArray.Add(LPCValueFactory.Create(20968));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(50));
                        seffect.AsArray.Add(item);
                }
            }
            {
                // Level 50 is listed whenever it is still ahead, with no min_level contest.
                var x=50;
                if(skill_level<50){
                    var p=LPCValueFactory.CreateArray();
                        p.AsArray.Add(LPCValueFactory.Create(655));
                        p.AsArray.Add(LPCValueFactory.Create(1));
                        p.AsArray.Add(LPCValueFactory.Create(20968));
                    var item=LPCValueFactory.CreateMapping();
                        item.AsMapping.Add("prop",p);
                        item.AsMapping.Add("level",LPCValueFactory.Create(x));
                        r.Add(x);
                        t.Add(x,item);
                }
            }
            // Trace for skill_level 12: the level-1 family first sets min_level to 16, then the
            // level-3 family lowers it to 13 with the 4762 gain of 50, and later candidates such
            // as 14 or 19 are not lower. The always-listed blocks add 15, 20, 35 and 50.
            if(min_level!=int.MaxValue)r.Add(min_level);
            // Sorted, those previews read 13, 15, 20, 35, 50, after eight current rows tagged 1,
            // 2, 3, 4, 8, 9, 5 and 10.
            r.Sort();
            for(var i=0;i<r.Count;++i)seffect.AsArray.Add(t[r[i]]);
            return seffect;
        }
}

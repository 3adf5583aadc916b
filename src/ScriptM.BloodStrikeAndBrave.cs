/*
 * Builds LPC arrays of property entries for a skill level; each entry is an id, an amount and
 * sometimes a trailing value. Each method walks a fixed set of series. For each series it first
 * appends the amount already earned, read from a tier table, tagged with the series' first level.
 * It then works out the next level where that series grows and the increment gained there, stages
 * that mapping in a dictionary keyed by level, and emits only the keys collected in a list, sorted
 * ascending, after every current entry. All state is local, so calls share nothing and may come in
 * any order.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Logic;
using Logic.LPC;
using LitJson;
using System.IO;
using Ionic.Zip;
using Ionic.Zlib;

public partial class ScriptM
{
	
	#region 技能効果
	
	/// <summary>
	/// スキルレベルから ${id}連斬の威力上昇のデータを作成する。
	/// </summary>
	private static object EX_SKILLS_PROP_BLOOD_STRIKE(int skill_level)
	{
		#region 初期化処理
		
		// min_level holds the lowest upcoming step level among the tracked bonuses; it
		// starts at int.MaxValue so the first qualifying level always replaces it, and it is
		// compared against int.MaxValue near the end to tell whether any was found.
		int min_level = int.MaxValue;
		// list collects the staged levels that will be emitted. Some series add their own next
		// level here directly, and the single winner of the min_level contest is added at the end.
		List<int> list = new List<int>();
		// Maps a next-step level to its staged mapping. Each series' next levels fall in a residue
		// class of their own (1 mod 5, 3 mod 5, 4 mod 10, 9 mod 10, 2/7/12/17 mod 20, 5 mod 10, 0
		// mod 10), so keys never collide; this matters because Dictionary.Add throws on a
		// duplicate key.
		Dictionary<int, LPCValue> dictionary = new Dictionary<int, LPCValue>();
		// Current-bonus mappings are appended here in series order as each series is visited, and
		// the sorted staged mappings follow at the end.
		LPCValue val = LPCValueFactory.CreateArray();
		
		// Indexed by tier (skill_level + 4) / 5, the level divided by five and rounded up: levels
		// 1–5 give 200, 6–10 give 400, 26–30 give 2000. Index 0 and the trailing 0 make the series
		// contribute nothing at level 0 or from 31 on.
		int[] increases = new int[] {   0, 200, 400, 700, 1000, 1500, 2000,    0 };
		
		#endregion
		
		// 斬撃の威力上昇 1.0	Lv. 1,  6, 11, 16, 21, 26, 
		if (increases[(skill_level + 4) / 5] > 0)
		{
			// A property is a two-element array of an id and an amount, wrapped in a mapping whose
			// "level" is the series' first level rather than the current skill level.
			LPCValue prop = LPCValueFactory.CreateArray();
			prop.AsArray.Add(LPCValueFactory.Create(25));
			prop.AsArray.Add(LPCValueFactory.Create(increases[(skill_level + 4) / 5]));
			
			LPCValue entry = LPCValueFactory.CreateMapping();
			entry.AsMapping.Add("prop", prop);
			entry.AsMapping.Add("level", LPCValueFactory.Create(1));
			val.AsArray.Add(entry);
		}
		{
			// Next level where this series grows. At skill_level 7 the tier is 2, so lv6_10 is 11,
			// and index (11 + 4) / 5 = 3 gives 300, the gap between 400 and 700 in increases.
			int lv6_10 = 1 + ((skill_level + 4) / 5) * 5;
			// Holds the differences between consecutive increases entries (0→200 is +200, 400→700
			// is +300), indexed by the tier that lv6_10 itself falls in.
			int prop1 = (new int[] { 0, 200, 200, 300, 300, 500, 500, 0})[(lv6_10 + 4)/5];
			
			// Only the smallest next level among the series using min_level is kept in
			// the output; a later series whose level is lower replaces the value, but its
			// dictionary entry stays without being listed.
			if (lv6_10 <= 26 && lv6_10 < min_level && prop1 > 0)
			{
				min_level = lv6_10;
				LPCValue list3 = LPCValueFactory.CreateArray();
				list3.AsArray.Add(LPCValueFactory.Create(25));
				list3.AsArray.Add(LPCValueFactory.Create(prop1));
				LPCValue item = LPCValueFactory.CreateMapping();
				item.AsMapping.Add("prop", list3);
				item.AsMapping.Add("level", LPCValueFactory.Create(lv6_10));
				dictionary.Add(lv6_10, item);
			}
		}
		
		// 回復阻害 2.0 Lv. 2,  22
		increases = new int[] { 0, 200, 700, 0};
		// Twenty-level tiers offset to start at 2: levels 2–21 give 200, 22–41 give 700, and
		// levels 0–1 give nothing.
		if (increases[(skill_level + 18) / 20] > 0)
		{
			LPCValue prop = LPCValueFactory.CreateArray();
			prop.AsArray.Add(LPCValueFactory.Create(2980));
			prop.AsArray.Add(LPCValueFactory.Create(increases[(skill_level + 18) / 20]));
			LPCValue value4 = LPCValueFactory.CreateMapping();
			value4.AsMapping.Add("prop", prop);
			
			value4.AsMapping.Add("level", LPCValueFactory.Create(2));
			val.AsArray.Add(value4);
		}
		{
			// At skill_level 0 or 1, lv22 is 2 and the step is table[(2 + 20) / 20] = table[1] =
			// 200; for levels 2–21 lv22 is 22 and table[2] = 500, the gap from 200 to 700.
			int lv22 = 2 + ((skill_level + 18) / 20) * 20;
			int step = ((new int[] { 0, 200, 500, 0})[(lv22 + 20) / 20]);
			if (lv22 <= 22 && lv22 < min_level && step > 0)
			{
				min_level = lv22;
				LPCValue value5 = LPCValueFactory.CreateArray();
				value5.AsArray.Add(LPCValueFactory.Create(2980));
				value5.AsArray.Add(LPCValueFactory.Create(step));
				LPCValue value6 = LPCValueFactory.CreateMapping();
				value6.AsMapping.Add("prop", value5);
				value6.AsMapping.Add("level", LPCValueFactory.Create(lv22));
				dictionary.Add(lv22, value6);
			}
		}
		
		// 震動破壊 3.0 Lv. 3,  8, 13, 18, 23, 28
		increases = new int[] { 0, 200, 400, 700, 1000, 1500, 2000, 0};
		// Tier (skill_level + 2) / 5 steps up at 3, 8, 13, 18, 23 and 28, reaching the trailing 0
		// from level 33.
		if (increases[(skill_level + 2) / 5] > 0)
		{
			LPCValue value7 = LPCValueFactory.CreateArray();
			value7.AsArray.Add(LPCValueFactory.Create(2795));
			value7.AsArray.Add(LPCValueFactory.Create(increases[(skill_level + 2) / 5]));
			LPCValue value8 = LPCValueFactory.CreateMapping();
			value8.AsMapping.Add("prop", value7);
			value8.AsMapping.Add("level", LPCValueFactory.Create(3));
			val.AsArray.Add(value8);
		}
		
		{
			// At skill_level 7 the tier is 1, so lv28 is 8 and the step is table[(8 + 2) / 5] =
			// table[2] = 200. Since 8 is below the 11 from the first series, it becomes min_level.
			int lv28 = 3 + ((skill_level + 2) / 5) * 5;
			int step = ((new int[] { 0, 200, 200, 300, 300, 500, 500, 0})[(lv28 + 2)/5]);
			if (lv28 <= 28 && lv28 < min_level && step > 0)
			{
				min_level = lv28;
				LPCValue value9 = LPCValueFactory.CreateArray();
				value9.AsArray.Add(LPCValueFactory.Create(2795));
				value9.AsArray.Add(LPCValueFactory.Create(step));
				LPCValue value10 = LPCValueFactory.CreateMapping();
				value10.AsMapping.Add("prop", value9);
				value10.AsMapping.Add("level", LPCValueFactory.Create(lv28));
				dictionary.Add(lv28, value10);
			}
		}
		
		// 突撃破壊 4.0 Lv.  4, 14, 24					
		increases = new int[] { 0, 200, 500, 1000, 0};
		// Ten-level tiers starting at 4: levels 4–13 give 200, 14–23 give 500, 24–33 give 1000.
		if (increases[(skill_level + 6) / 10] > 0)
		{
			LPCValue value11 = LPCValueFactory.CreateArray();
			value11.AsArray.Add(LPCValueFactory.Create(527));
			value11.AsArray.Add(LPCValueFactory.Create(increases[(skill_level + 6) / 10]));
			LPCValue value12 = LPCValueFactory.CreateMapping();
			value12.AsMapping.Add("prop", value11);
			value12.AsMapping.Add("level", LPCValueFactory.Create(4));
			val.AsArray.Add(value12);
		}
		
		{
			// At skill_level 7, lv24 is 14 with step table[2] = 300, which loses to a lower
			// min_level already set.
			int lv24 = 4 + ((skill_level + 6) / 10) * 10;
			int step = ((new int[] { 0, 200, 300, 500, 0})[(lv24 + 6)/10]);
			if (lv24 <= 24 && lv24 < min_level && step > 0)
			{
				min_level = lv24;
				LPCValue value13 = LPCValueFactory.CreateArray();
				value13.AsArray.Add(LPCValueFactory.Create(527));
				value13.AsArray.Add(LPCValueFactory.Create(step));
				LPCValue value14 = LPCValueFactory.CreateMapping();
				value14.AsMapping.Add("prop", value13);
				value14.AsMapping.Add("level", LPCValueFactory.Create(lv24));
				dictionary.Add(lv24, value14);
			}
		}
		
		// 黒太刀の威力上昇 7.0	Lv.  7, 27					
		increases = new int[] { 0, 200, 700, 0};
		// Tiers start at 7 and 27: levels 7–26 give 200 and 27–46 give 700.
		if (increases[(skill_level + 13) / 20] > 0)
		{
			LPCValue value15 = LPCValueFactory.CreateArray();
			value15.AsArray.Add(LPCValueFactory.Create(2979));
			value15.AsArray.Add(LPCValueFactory.Create(increases[(skill_level + 13) / 20]));
			LPCValue value16 = LPCValueFactory.CreateMapping();
			value16.AsMapping.Add("prop", value15);
			value16.AsMapping.Add("level", LPCValueFactory.Create(7));
			val.AsArray.Add(value16);
		}
		
		{
			// Below level 7 the preview is level 7 with +200; from 7 to 26 it is level 27 with
			// +500.
			int lv27 = 7 + ((skill_level + 13) / 20) * 20;
			int step =((new int[] { 0, 200, 500, 0})[(lv27 + 13) / 20]);
			if (lv27 <= 27 && lv27 < min_level && step > 0)
			{
				min_level = lv27;
				LPCValue value17 = LPCValueFactory.CreateArray();
				value17.AsArray.Add(LPCValueFactory.Create(2979));
				value17.AsArray.Add(LPCValueFactory.Create(step));
				LPCValue value18 = LPCValueFactory.CreateMapping();
				value18.AsMapping.Add("prop", value17);
				value18.AsMapping.Add("level", LPCValueFactory.Create(lv27));
				dictionary.Add(lv27, value18);
			}
		}
		
		// 暗殺(内功)の威力上昇 9.0	Lv.  9, 19, 29				
		increases = new int[] {0, 2000, 5000, 10000, 0};
		// Levels 9–18 give 2000, 19–28 give 5000, 29–38 give 10000.
		if (increases[(skill_level + 1) / 10] > 0)
		{
			LPCValue value19 = LPCValueFactory.CreateArray();
			value19.AsArray.Add(LPCValueFactory.Create(2811));
			value19.AsArray.Add(LPCValueFactory.Create(increases[(skill_level + 1) / 10]));
			LPCValue value20 = LPCValueFactory.CreateMapping();
			value20.AsMapping.Add("prop", value19);
			value20.AsMapping.Add("level", LPCValueFactory.Create(9));
			val.AsArray.Add(value20);
		}
		
		{
			// The steps 2000, 3000 and 5000 are the gaps between those tiers, staged at next
			// levels 9, 19 and 29.
			int lv29 = 9 + ((skill_level + 1) / 10) * 10;
			int step = ((new int[] { 0, 2000, 3000, 5000, 0})[(lv29 + 1) / 10]);
			if (lv29 <= 29 && lv29 < min_level && step > 0)
			{
				min_level = lv29;
				LPCValue value21 = LPCValueFactory.CreateArray();
				value21.AsArray.Add(LPCValueFactory.Create(2811));
				value21.AsArray.Add(LPCValueFactory.Create(step));
				LPCValue value22 = LPCValueFactory.CreateMapping();
				value22.AsMapping.Add("prop", value21);
				value22.AsMapping.Add("level", LPCValueFactory.Create(lv29));
				dictionary.Add(lv29, value22);
			}
		}
		
		// 狐振の威力上昇 12.0	Lv. 12						
		increases = new int[] {0, 300, 0};
		// One tier only: levels 12–31 give 300.
		if (increases[(skill_level + 8) / 20] > 0)
		{
			LPCValue value23 = LPCValueFactory.CreateArray();
			value23.AsArray.Add(LPCValueFactory.Create(2978));
			value23.AsArray.Add(LPCValueFactory.Create(increases[(skill_level + 8) / 20]));
			LPCValue value24 = LPCValueFactory.CreateMapping();
			value24.AsMapping.Add("prop", value23);
			value24.AsMapping.Add("level", LPCValueFactory.Create(12));
			val.AsArray.Add(value24);
		}
		
		{
			// Only skill levels below 12 leave lv32 at 12. Any higher level yields 32, which the
			// <= 12 check rejects, so this preview appears only before the bonus is earned.
			int lv32 = 12 + ((skill_level + 8) / 20) * 20;
			int step =((new int[] { 0, 300, 0})[(lv32 + 8) / 20]);
			if (lv32 <= 12 && lv32 < min_level && step > 0)
			{
				min_level = lv32;
				LPCValue value25 = LPCValueFactory.CreateArray();
				value25.AsArray.Add(LPCValueFactory.Create(2978));
				value25.AsArray.Add(LPCValueFactory.Create(step));
				LPCValue value26 = LPCValueFactory.CreateMapping();
				value26.AsMapping.Add("prop", value25);
				value26.AsMapping.Add("level", LPCValueFactory.Create(lv32));
				dictionary.Add(lv32, value26);
			}
		}
		
		// 八岐大蛇の威力上昇 17.0	Lv. 17					
		increases = new int[] {0, 300, 0};
		// One tier only: levels 17–36 give 300.
		if (increases[(skill_level + 3) / 20] > 0)
		{
			LPCValue value27 = LPCValueFactory.CreateArray();
			value27.AsArray.Add(LPCValueFactory.Create(2981));
			value27.AsArray.Add(LPCValueFactory.Create(increases[(skill_level + 3) / 20]));
			LPCValue value28 = LPCValueFactory.CreateMapping();
			value28.AsMapping.Add("prop", value27);
			value28.AsMapping.Add("level", LPCValueFactory.Create(17));
			val.AsArray.Add(value28);
		}
		{
			// Below level 17, lv37 stays 17; otherwise it becomes 37 and the <= 17 check drops it.
			int lv37 = 17 + ((skill_level + 3) / 20) * 20;
			int step = ((new int[] { 0, 300, 0})[(lv37 + 3) / 20]);
			if (lv37 <= 17 && lv37 < min_level && step > 0)
			{
				min_level = lv37;
				LPCValue value29 = LPCValueFactory.CreateArray();
				value29.AsArray.Add(LPCValueFactory.Create(2981));
				value29.AsArray.Add(LPCValueFactory.Create(step));
				LPCValue value30 = LPCValueFactory.CreateMapping();
				value30.AsMapping.Add("prop", value29);
				value30.AsMapping.Add("level", LPCValueFactory.Create(lv37));
				dictionary.Add(lv37, value30);
			}
		}
		
		// ${id}禁止 5.0	Lv.  5, 15, 25						
		increases = new int[] {0, 100, 250, 550, 0};
		// Levels 5–14 give 100, 15–24 give 250, 25–34 give 550.
		if (increases[(skill_level + 5) / 10] > 0)
		{
			LPCValue value31 = LPCValueFactory.CreateArray();
			value31.AsArray.Add(LPCValueFactory.Create(4715));
			value31.AsArray.Add(LPCValueFactory.Create(increases[(skill_level + 5) / 10]));
			LPCValue value32 = LPCValueFactory.CreateMapping();
			value32.AsMapping.Add("prop", value31);
			value32.AsMapping.Add("level", LPCValueFactory.Create(5));
			val.AsArray.Add(value32);
		}
		{
			// At skill_level 7 the tier is (7 + 5) / 10 = 1, so lv25 = 15 and the step is table[2]
			// = 150, the gap from 100 to 250.
			int lv25 = 5 + ((skill_level + 5) / 10) * 10;
			int step =((new int[] { 0, 100, 150, 300, 0})[(lv25 + 5) / 10]);
			// This series skips min_level and goes straight into list, so its next level
			// is always listed as long as it is at most 25. The read at (lv25 + 5) / 10 stays in
			// range because lv25 can reach at most 35, index 4.
			if (lv25 <= 25)
			{
				LPCValue value33 = LPCValueFactory.CreateArray();
				value33.AsArray.Add(LPCValueFactory.Create(4715));
				value33.AsArray.Add(LPCValueFactory.Create(step));
				LPCValue value34 = LPCValueFactory.CreateMapping();
				value34.AsMapping.Add("prop", value33);
				value34.AsMapping.Add("level", LPCValueFactory.Create(lv25));
				list.Add(lv25);
				dictionary.Add(lv25, value34);
			}
		}
		
		// 村正の威力上昇 10.0	Lv. 10, 20, 30						
		increases = new int[] {0, 300, 700, 1300, 0};
		// Tier is skill_level / 10 with no offset: 10–19 give 300, 20–29 give 700, 30–39 give
		// 1300.
		if (increases[skill_level / 10] > 0)
		{
			LPCValue value35 = LPCValueFactory.CreateArray();
			value35.AsArray.Add(LPCValueFactory.Create(13));
			value35.AsArray.Add(LPCValueFactory.Create(increases[skill_level / 10]));
			LPCValue value36 = LPCValueFactory.CreateMapping();
			value36.AsMapping.Add("prop", value35);
			value36.AsMapping.Add("level", LPCValueFactory.Create(10));
			val.AsArray.Add(value36);
		}
		{
			// Also listed directly without min_level: below 10 it stages level 10 with +300, and
			// from 30 on lv30 is 40 and the <= 30 check drops it.
			int lv30 = 10 + (skill_level / 10) * 10;
			int step = ((new int[] { 0, 300, 400, 600, 0})[lv30 / 10]);
			if (lv30 <= 30)
			{
				LPCValue value37 = LPCValueFactory.CreateArray();
				value37.AsArray.Add(LPCValueFactory.Create(13));
				value37.AsArray.Add(LPCValueFactory.Create(step));
				LPCValue value38 = LPCValueFactory.CreateMapping();
				value38.AsMapping.Add("prop", value37);
				value38.AsMapping.Add("level", LPCValueFactory.Create(lv30));
				list.Add(lv30);
				dictionary.Add(lv30, value38);
			}
		}
		
		// Adds the one nearest upcoming level picked across the series that compete for
		// min_level; int.MaxValue means none qualified.
		if (min_level != int.MaxValue)
		{
			list.Add(min_level);
		}
		
		// Puts the staged mappings in ascending level order. At skill_level 7, the series with id
		// 4715 lists 15, the series with id 13 lists 10, and min_level ends at 8 from the series
		// with id 2795, so the previews come out as 8, 10, 15.
		list.Sort();
		for (int i = 0; i < list.Count; i++)
		{
			// Each list.Add is paired with a dictionary.Add of the same key, and min_level is only
			// set next to one, so every lookup here finds an entry.
			val.AsArray.Add(dictionary[list[i]]);
		}
		return val;
	}
	
	/// <summary>
	/// スキルレベルから ${id}の威力上昇のデータを作成する。
	/// </summary>
	private static object EX_SKILLS_PROP_BRAVE(int skill_level)
	{
		#region 初期化処理
		
		// min_level, list and dictionary play the same roles as in the method above.
		int min_level = int.MaxValue;
		List<int> list = new List<int>();
		Dictionary<int, LPCValue> dictionary = new Dictionary<int, LPCValue>();
		LPCValue val = LPCValueFactory.CreateArray();
		
		// For this first series, levels 1–5 give 10, 6–10 give 20, 11–15 give 40, 16–20 give 60,
		// and 21–25 reach the trailing 0.
		int[] increases = new int[] {  0, 10, 20, 40, 60,  0};
		
		#endregion
		
		// ${id}の威力上昇 1.0	Lv. 1,  6, 11, 16, 21
		if (increases[(skill_level + 4) / 5] > 0)
		{
			// A three-element property: id, amount, then a trailing value. The next series uses
			// the same first id and differs only in this trailing value (20860) and in its level
			// offset.
			LPCValue prop = LPCValueFactory.CreateArray();
			prop.AsArray.Add(LPCValueFactory.Create(4695));
			prop.AsArray.Add(LPCValueFactory.Create(increases[(skill_level + 4) / 5]));
			prop.AsArray.Add(LPCValueFactory.Create(20859));
			LPCValue value5 = LPCValueFactory.CreateMapping();
			value5.AsMapping.Add("prop", prop);
			value5.AsMapping.Add("level", LPCValueFactory.Create(1));
			val.AsArray.Add(value5);
		}
		
		{
			// The guard uses skill_level rather than next_level. At 16, next_level is 21 and
			// table[(21 + 4) / 5] = table[5] = 0, so step > 0 drops it. At skill_level 7,
			// next_level is 11 with step table[3] = 20, and it becomes min_level.
			int next_level = 1 + ((skill_level + 4) / 5) * 5;
			int step = ((new int[] { 0, 10, 10, 20, 20, 0})[(next_level + 4)/5]);
			if (skill_level <= 16 && next_level < min_level && step > 0)
			{
				min_level = next_level;
				LPCValue value7 = LPCValueFactory.CreateArray();
				value7.AsArray.Add(LPCValueFactory.Create(4695));
				value7.AsArray.Add(LPCValueFactory.Create(step));
				value7.AsArray.Add(LPCValueFactory.Create(20859));
				LPCValue value8 = LPCValueFactory.CreateMapping();
				value8.AsMapping.Add("prop", value7);
				value8.AsMapping.Add("level", LPCValueFactory.Create(next_level));
				dictionary.Add(next_level, value8);
			}
		}
		
		
		// 斜陽の威力上昇 2.0 Lv. 2,  7, 12, 17, 22
		
		if (increases[(skill_level + 3) / 5] > 0)
		{
			LPCValue value9 = LPCValueFactory.CreateArray();
			value9.AsArray.Add(LPCValueFactory.Create(4695));
			// Offset + 3 shifts the same tiers to start at 2: levels 2–6 give 10, 7–11 give 20,
			// 12–16 give 40, 17–21 give 60.
			value9.AsArray.Add(LPCValueFactory.Create(increases[(skill_level + 3) / 5]));
			value9.AsArray.Add(LPCValueFactory.Create(20860));
			LPCValue value10 = LPCValueFactory.CreateMapping();
			value10.AsMapping.Add("prop", value9);
			value10.AsMapping.Add("level", LPCValueFactory.Create(2));
			val.AsArray.Add(value10);
		}
		
		{
			// At skill_level 7, next_level is 12, which is not below the 11 already held in
			// min_level, so nothing is staged.
			int next_level = 2 + ((skill_level + 3) / 5) * 5;
			int step = ((new int[] { 0, 10, 10, 20, 20, 0})[(next_level + 3) / 5]);
			
			if (skill_level <= 17 && next_level < min_level && step > 0)
			{
				min_level = next_level;
				LPCValue value11 = LPCValueFactory.CreateArray();
				value11.AsArray.Add(LPCValueFactory.Create(4695));
				value11.AsArray.Add(LPCValueFactory.Create(step));
				value11.AsArray.Add(LPCValueFactory.Create(20860));
				LPCValue value12 = LPCValueFactory.CreateMapping();
				value12.AsMapping.Add("prop", value11);
				value12.AsMapping.Add("level", LPCValueFactory.Create(next_level));
				dictionary.Add(next_level, value12);
			}
		}
		
		
		// 夜叉の威力上昇 3.0 Lv. 3, 13
		
		{
			// Levels 3–12 give 20 and 13–22 give 50; index 3 (levels 23–32) is the trailing 0.
			int prop3 = (new int[] { 0, 20, 50, 0})[(skill_level + 7) / 10];
			if (prop3 > 0)
			{
				LPCValue value13 = LPCValueFactory.CreateArray();
				value13.AsArray.Add(LPCValueFactory.Create(4100));
				value13.AsArray.Add(LPCValueFactory.Create(prop3));
				value13.AsArray.Add(LPCValueFactory.Create(20859));
				LPCValue value14 = LPCValueFactory.CreateMapping();
				value14.AsMapping.Add("prop", value13);
				value14.AsMapping.Add("level", LPCValueFactory.Create(3));
				val.AsArray.Add(value14);
			}
		}
		
		{
			// Below level 3 the preview is level 3 with +20; from 3 to 13 it is level 13 with +30,
			// the gap from 20 to 50. At 13, next_level 23 reads the trailing 0.
			int next_level = 3 + ((skill_level + 7) / 10) * 10;
			int step = ((new int[] { 0, 20, 30, 0})[(next_level + 7) / 10]);
			if (skill_level <= 13 && next_level < min_level && step > 0)
			{
				min_level = next_level;
				LPCValue value15 = LPCValueFactory.CreateArray();
				value15.AsArray.Add(LPCValueFactory.Create(4100));
				value15.AsArray.Add(LPCValueFactory.Create(step));
				value15.AsArray.Add(LPCValueFactory.Create(20859));
				LPCValue value16 = LPCValueFactory.CreateMapping();
				value16.AsMapping.Add("prop", value15);
				value16.AsMapping.Add("level", LPCValueFactory.Create(next_level));
				dictionary.Add(next_level, value16);
			}
		}
		
		
		// 11m/s突進の威力上昇 4.0 Lv.  4, 14
		
		{
			// Levels 4–13 give 500 and 14–23 give 1200.
			int prop4 = (new int[] { 0, 500, 1200, 0})[(skill_level + 6) / 10];
			if (prop4 > 0)
			{
				LPCValue value17 = LPCValueFactory.CreateArray();
				value17.AsArray.Add(LPCValueFactory.Create(4137));
				value17.AsArray.Add(LPCValueFactory.Create(prop4));
				value17.AsArray.Add(LPCValueFactory.Create(20860));
				LPCValue value18 = LPCValueFactory.CreateMapping();
				value18.AsMapping.Add("prop", value17);
				value18.AsMapping.Add("level", LPCValueFactory.Create(4));
				val.AsArray.Add(value18);
			}
		}
		
		{
			// Below 4 this stages 4 with +500; from 4 to 14 it stages 14 with +700.
			int next_level = 4 + ((skill_level + 6) / 10) * 10;
			int step = ((new int[] {0,  500, 700, 0})[(next_level + 6) / 10]);
			if (skill_level <= 14 && next_level < min_level && step > 0)
			{
				min_level = next_level;
				LPCValue value19 = LPCValueFactory.CreateArray();
				value19.AsArray.Add(LPCValueFactory.Create(4137));
				value19.AsArray.Add(LPCValueFactory.Create(step));
				value19.AsArray.Add(LPCValueFactory.Create(20860));
				LPCValue value20 = LPCValueFactory.CreateMapping();
				value20.AsMapping.Add("prop", value19);
				value20.AsMapping.Add("level", LPCValueFactory.Create(next_level));
				dictionary.Add(next_level, value20);
			}
		}
		
		
		// 幻影の威力上昇 5.0 Lv. 5, 15
		
		{
			// Levels 5–14 give 1 and 15–24 give 2.
			int prop5 = (new int[] { 0, 1, 2, 0})[(skill_level + 5) / 10];
			if (prop5 > 0)
			{
				LPCValue value21 = LPCValueFactory.CreateArray();
				value21.AsArray.Add(LPCValueFactory.Create(639));
				value21.AsArray.Add(LPCValueFactory.Create(prop5));
				value21.AsArray.Add(LPCValueFactory.Create(20859));
				LPCValue value22 = LPCValueFactory.CreateMapping();
				value22.AsMapping.Add("prop", value21);
				value22.AsMapping.Add("level", LPCValueFactory.Create(5));
				val.AsArray.Add(value22);
			}
		}
		{
			int next_level = 5 + ((skill_level + 5) / 10) * 10;
			// The step is indexed by the current tier, not by next_level. Index 0 (below 5) and
			// index 1 (5–14) both give +1, and index 2 (15–24) gives 0.
			int step = ((new int[] { 1, 1, 0})[(skill_level + 5) / 10]);
			// Listed directly, bypassing min_level.
			if (skill_level <= 15 && step > 0)
			{
				LPCValue value23 = LPCValueFactory.CreateArray();
				value23.AsArray.Add(LPCValueFactory.Create(639));
				value23.AsArray.Add(LPCValueFactory.Create(step));
				value23.AsArray.Add(LPCValueFactory.Create(20859));
				LPCValue value24 = LPCValueFactory.CreateMapping();
				value24.AsMapping.Add("prop", value23);
				value24.AsMapping.Add("level", LPCValueFactory.Create(next_level));
				list.Add(next_level);
				dictionary.Add(next_level, value24);
			}
		}

		// 双竜の威力上昇 8.0	Lv. 8, 18
		
		{
			// Levels 8–17 give 500 and 18–27 give 1200.
			int prop8 = (new int[] { 0, 500, 1200, 0})[(skill_level + 2) / 10];
			if (prop8 > 0)
			{
				LPCValue value25 = LPCValueFactory.CreateArray();
				value25.AsArray.Add(LPCValueFactory.Create(4038));
				value25.AsArray.Add(LPCValueFactory.Create(prop8));
				value25.AsArray.Add(LPCValueFactory.Create(20859));
				LPCValue value26 = LPCValueFactory.CreateMapping();
				value26.AsMapping.Add("prop", value25);
				value26.AsMapping.Add("level", LPCValueFactory.Create(8));
				val.AsArray.Add(value26);
			}
		}
		{
			// At skill_level 7, next_level is 8 with step table[1] = 500. Since 8 is below 11, it
			// replaces min_level, and the mapping staged at 11 stays in the dictionary unlisted.
			int next_level = 8 + ((skill_level + 2) / 10) * 10;
			int step = ((new int[] { 0, 500, 700, 0})[(next_level + 2) / 10]);
			if (skill_level <= 18 && next_level < min_level && step > 0)
			{
				min_level = next_level;
				LPCValue value27 = LPCValueFactory.CreateArray();
				value27.AsArray.Add(LPCValueFactory.Create(2772));
				value27.AsArray.Add(LPCValueFactory.Create(step));
				value27.AsArray.Add(LPCValueFactory.Create(20859));
				LPCValue value28 = LPCValueFactory.CreateMapping();
				value28.AsMapping.Add("prop", value27);
				value28.AsMapping.Add("level", LPCValueFactory.Create(next_level));
				dictionary.Add(next_level, value28);
			}
		}
		
		
		// 虎砲の威力上昇 9.0 Lv. 9, 19
		{
			// Levels 9–18 give 800 and 19–28 give 1800.
			int prop9 = (new int[] { 0, 800, 1800, 0})[(skill_level + 1) / 10];
			if (prop9 > 0)
			{
				LPCValue value29 = LPCValueFactory.CreateArray();
				value29.AsArray.Add(LPCValueFactory.Create(4038));
				value29.AsArray.Add(LPCValueFactory.Create(prop9));
				value29.AsArray.Add(LPCValueFactory.Create(20860));
				LPCValue value30 = LPCValueFactory.CreateMapping();
				value30.AsMapping.Add("prop", value29);
				value30.AsMapping.Add("level", LPCValueFactory.Create(9));
				val.AsArray.Add(value30);
			}
		}
		{
			// At skill_level 7, next_level is 9, which is not below 8, so nothing is staged.
			int next_level = 9 + ((skill_level + 1) / 10) * 10;
			int step = ((new int[] { 0, 800, 1000, 0})[(next_level + 1) / 10]);
			if (skill_level <= 19 && next_level < min_level && step > 0)
			{
				min_level = next_level;
				LPCValue value31 = LPCValueFactory.CreateArray();
				value31.AsArray.Add(LPCValueFactory.Create(2772));
				value31.AsArray.Add(LPCValueFactory.Create(step));
				value31.AsArray.Add(LPCValueFactory.Create(20860));
				LPCValue value32 = LPCValueFactory.CreateMapping();
				value32.AsMapping.Add("prop", value31);
				value32.AsMapping.Add("level", LPCValueFactory.Create(next_level));
				dictionary.Add(next_level, value32);
			}
		}
		// 性の威力上昇 10.0	Lv. 10, 20
		
		{
			// Tier skill_level / 10: levels 10–19 give 1 and 20–29 give 2.
			int prop10 = (new int[] { 0, 1, 2,  0})[skill_level / 10];
			if (prop10 > 0)
			{
				LPCValue value33 = LPCValueFactory.CreateArray();
				value33.AsArray.Add(LPCValueFactory.Create(639));
				value33.AsArray.Add(LPCValueFactory.Create(prop10));
				value33.AsArray.Add(LPCValueFactory.Create(20860));
				LPCValue value34 = LPCValueFactory.CreateMapping();
				value34.AsMapping.Add("prop", value33);
				value34.AsMapping.Add("level", LPCValueFactory.Create(10));
				val.AsArray.Add(value34);
			}
		}
		{
			int next_level = 10 + (skill_level / 10) * 10;
			// As with the series at 5, the step is read by current tier. Levels below 20 preview
			// +1 at the next multiple of ten, and level 20 previews nothing because index 2 is 0.
			int step = ((new int[] { 1, 1, 0})[(skill_level) / 10]);
			if (skill_level <= 20 && step > 0)
			{
				LPCValue value35 = LPCValueFactory.CreateArray();
				value35.AsArray.Add(LPCValueFactory.Create(639));
				value35.AsArray.Add(LPCValueFactory.Create(step));
				value35.AsArray.Add(LPCValueFactory.Create(20860));
				LPCValue value36 = LPCValueFactory.CreateMapping();
				value36.AsMapping.Add("prop", value35);
				value36.AsMapping.Add("level", LPCValueFactory.Create(next_level));
				list.Add(next_level);
				dictionary.Add(next_level, value36);
			}
		}
		// Only one competing preview survives. At skill_level 7 that is 8, added beside the
		// directly listed 15 and 10.
		if (min_level != int.MaxValue)
		{
			list.Add(min_level);
		}
		
		// Sorting gives 8, 10, 15 for the skill_level 7 trace, appended after the current-bonus
		// mappings.
		list.Sort();
		for (int i = 0; i < list.Count; i++)
		{
			val.AsArray.Add(dictionary[list[i]]);
		}
		return val;
	}
	#endregion
}

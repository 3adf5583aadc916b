/*
 * Builds, for one skill level, the LPC array of property entries granted by two skill tables. Each
 * entry is a mapping whose "prop" is an array holding a property id and a magnitude (plus a
 * further id in the demolition table) and whose "level" is a skill level. Both methods run a fixed
 * sequence of block pairs, one pair per property series. The first block of a pair appends the
 * magnitude reached now. The second works out the next level at which that property rises and by
 * how much. Upcoming entries collect in kv_map by level and are appended after all current
 * entries, sorted by ascending level.
 */
using Logic.LPC;
using System;

public partial class ScriptM
{
	/// <summary>
	/// Every table index in this method stays inside its array for skill_level 0 through 40; at 41
	/// the second block already computes index 10 into a ten-entry table. The returned object is
	/// the LPC array ret1.
	/// </summary>
	private static object EX_SKILLS_PROP_DEEP_MAGIC(int skill_level)
	{
		// Nearest upcoming level among the competing blocks; int.MaxValue means none yet, so the
		// first qualifying candidate always wins the strict comparison.
		var source_level = int.MaxValue;
		// Levels whose kv_map entries get emitted: unconditional series add theirs directly, and
		// the nearest competing level is added after all blocks.
		var key_list = new System.Collections.Generic.List<int>();
		// Holds every candidate milestone, including ones later beaten by a nearer level; only
		// keys in key_list are read back. Dictionary.Add throws on a duplicate key, but the level
		// series used here never share a value within one call.
		var kv_map = new System.Collections.Generic.Dictionary<int, LPCValue>();

		// Current entries are appended here in block order before any milestone entry.
		var ret1 = LPCValueFactory.CreateArray();

		{
			LPCValue v1, v2;
			// The index rises every five levels from level 1: levels 1–5 give index 1 (200), 6–10
			// give index 2 (400), and level 0 gives index 0, so nothing is added.
			var prop_magnitude = new int[] { 0, 200, 400, 700, 1000, 1500, 2000, 2750, 3500, 0 }[(skill_level + 4) / 5];
			if (prop_magnitude > 0)
			{
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(2775));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				// The fixed "level" is the first level of this property's milestone series (1, 6,
				// 11, …), matching the offset the next block uses.
				v2.AsMapping.Add("level", LPCValueFactory.Create(1));

				ret1.AsArray.Add(v2);
			}
		}
		{
			LPCValue v1, v2;
			// Next milestone is the start of the following tier; for skill 7 the index is 2,
			// giving 1 + 10 = 11.
			var section_skill_level = 1 + (skill_level + 4) / 5 * 5;
			// The index is one past the current tier, and each entry equals the step between
			// neighbouring entries of the table above (400 to 700 gives 300), so the milestone
			// carries the rise rather than the new total.
			var prop_magnitude = new int[] { 0, 200, 200, 300, 300, 500, 500, 750, 750, 0 }[(section_skill_level + 4) / 5];
			// The strict less-than keeps only the nearest milestone; a farther candidate added
			// earlier stays in kv_map but is never emitted.
			if (skill_level <= 36 && section_skill_level < source_level && prop_magnitude > 0)
			{
				source_level = section_skill_level;
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(2775));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(section_skill_level));

				kv_map.Add(section_skill_level, v2);
			}
		}
		{
			LPCValue v1, v2;
			// Ten-level tiers starting at level 2: 2–11 give 200, 12–21 also 200, 22–31 give 700
			// and 32–41 give 1450.
			var prop_magnitude = new int[] { 0, 200, 200, 700, 1450, 0 }[(skill_level + 8) / 10];
			if (prop_magnitude > 0)
			{
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(2981));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(2));

				ret1.AsArray.Add(v2);
			}
		}
		{
			LPCValue v1, v2;
			// Explicit tables because the tier beginning at 12 adds nothing: from skill 2 to 21
			// the next rise is at 22 (+500). Skill 0 or 1 maps to index 0, which points at level 2
			// with +200.
			var section_skill_level = new int[] { 2, 22, 22, 32, 0 }[(skill_level + 8) / 10];
			var prop_magnitude = new int[] { 200, 500, 500, 750, 0 }[(skill_level + 8) / 10];
			if (skill_level <= 32 && section_skill_level < source_level && prop_magnitude > 0)
			{
				source_level = section_skill_level;
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(2981));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(section_skill_level));

				kv_map.Add(section_skill_level, v2);
			}
		}
		{
			LPCValue v1, v2;
			// Same ten-level stepping, offset to start at level 3.
			var prop_magnitude = new int[] { 0, 200, 500, 1000, 1750, 0 }[(skill_level + 7) / 10];
			if (prop_magnitude > 0)
			{
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(26));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(3));

				ret1.AsArray.Add(v2);
			}
		}
		{
			LPCValue v1, v2;
			// For skill 7 the tier index is 1, so the next milestone is 13, and the table below
			// yields 300 (500 minus 200).
			var section_skill_level = 3 + (skill_level + 7) / 10 * 10;
			var prop_magnitude = new int[] { 0, 200, 300, 500, 750, 0 }[(section_skill_level + 7) / 10];
			if (skill_level <= 33 && section_skill_level < source_level && prop_magnitude > 0)
			{
				source_level = section_skill_level;
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(26));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(section_skill_level));

				kv_map.Add(section_skill_level, v2);
			}
		}
		{
			LPCValue v1, v2;
			// Ten-level tiers offset to begin at level 4.
			var prop_magnitude = new int[] { 0, 200, 500, 1000, 1750, 0 }[(skill_level + 6) / 10];
			if (prop_magnitude > 0)
			{
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(10));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(4));

				ret1.AsArray.Add(v2);
			}
		}
		{
			LPCValue v1, v2;
			// Skill 7 gives tier 1, next milestone 14 with a rise of 300.
			var section_skill_level = 4 + (skill_level + 6) / 10 * 10;
			var prop_magnitude = new int[] { 0, 200, 300, 500, 750, 0 }[(section_skill_level + 6) / 10];
			if (skill_level <= 34 && section_skill_level < source_level && prop_magnitude > 0)
			{
				source_level = section_skill_level;
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(10));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(section_skill_level));

				kv_map.Add(section_skill_level, v2);
			}
		}
		{
			LPCValue v1, v2;
			// Ten-level tiers offset to begin at level 5.
			var prop_magnitude = new int[] { 0, 100, 250, 550, 1050, 0 }[(skill_level + 5) / 10];
			if (prop_magnitude > 0)
			{
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(2996));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(5));

				ret1.AsArray.Add(v2);
			}
		}
		{
			LPCValue v1, v2;
			var section_skill_level = 5 + (skill_level + 5) / 10 * 10;
			var prop_magnitude = new int[] { 0, 100, 150, 300, 500, 0 }[(section_skill_level + 5) / 10];
			// No source_level test: this series' next milestone is always emitted alongside the
			// nearest one, so it goes straight into key_list.
			if (skill_level <= 35 && prop_magnitude > 0)
			{
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(2996));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(section_skill_level));
				key_list.Add(section_skill_level);
				kv_map.Add(section_skill_level, v2);
			}
		}
		{
			LPCValue v1, v2;
			// Ten-level tiers starting at level 7, with the same flat second tier as the series
			// starting at level 2.
			var prop_magnitude = new int[] { 0, 200, 200, 700, 1450, 0 }[(skill_level + 3) / 10];
			if (prop_magnitude > 0)
			{
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(2979));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(7));

				ret1.AsArray.Add(v2);
			}
		}
		{
			LPCValue v1, v2;
			// Explicit tables skip the level 17 tier, which adds nothing: skill 7 to 26 points at
			// 27 (+500).
			var section_skill_level = new int[] { 7, 27, 27, 37, 0 }[(skill_level + 3) / 10];
			var prop_magnitude = new int[] { 200, 500, 500, 750, 0 }[(skill_level + 3) / 10];
			if (skill_level <= 37 && section_skill_level < source_level && prop_magnitude > 0)
			{
				source_level = section_skill_level;
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(2979));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(section_skill_level));

				kv_map.Add(section_skill_level, v2);
			}
		}
		{
			LPCValue v1, v2;
			// Ten-level tiers offset to begin at level 8.
			var prop_magnitude = new int[] { 0, 200, 500, 1000, 1750, 0 }[(skill_level + 2) / 10];
			if (prop_magnitude > 0)
			{
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(25));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(8));

				ret1.AsArray.Add(v2);
			}
		}
		{
			LPCValue v1, v2;
			// Skill 7 gives tier 0, so the next milestone is level 8 with +200, which beats 11
			// from the first series.
			var section_skill_level = 8 + (skill_level + 2) / 10 * 10;
			var prop_magnitude = new int[] { 0, 200, 300, 500, 750, 0 }[(section_skill_level + 2) / 10];
			if (skill_level <= 38 && section_skill_level < source_level && prop_magnitude > 0)
			{
				source_level = section_skill_level;
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(25));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(section_skill_level));

				kv_map.Add(section_skill_level, v2);
			}
		}
		{
			LPCValue v1, v2;
			// Ten-level tiers offset to begin at level 9.
			var prop_magnitude = new int[] { 0, 200, 500, 1000, 1750, 0 }[(skill_level + 1) / 10];
			if (prop_magnitude > 0)
			{
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(2768));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(9));

				ret1.AsArray.Add(v2);
			}
		}
		{
			LPCValue v1, v2;
			var section_skill_level = 9 + (skill_level + 1) / 10 * 10;
			// Dividing section_skill_level + 10 by 10 gives the tier index plus one, because
			// section_skill_level always ends in 9.
			var prop_magnitude = new int[] { 0, 200, 300, 500, 750, 0 }[(section_skill_level + 10) / 10];
			if (skill_level <= 39 && section_skill_level < source_level && prop_magnitude > 0)
			{
				source_level = section_skill_level;
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(2768));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(section_skill_level));

				kv_map.Add(section_skill_level, v2);
			}
		}
		{
			LPCValue v1, v2;
			// Ten-level tiers starting exactly at level 10.
			var prop_magnitude = new int[] { 0, 200, 500, 1000, 1750, 0 }[skill_level / 10];
			if (prop_magnitude > 0)
			{
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(2866));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(10));

				ret1.AsArray.Add(v2);
			}
		}
		{
			LPCValue v1, v2;
			var section_skill_level = 10 + skill_level / 10 * 10;
			var prop_magnitude = new int[] { 0, 200, 300, 500, 750, 0 }[section_skill_level / 10];
			// Emitted unconditionally like the series starting at level 5, giving milestones 10,
			// 20, 30, 40.
			if (skill_level <= 40 && prop_magnitude > 0)
			{
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(2866));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(section_skill_level));
				key_list.Add(section_skill_level);
				kv_map.Add(section_skill_level, v2);
			}
		}
		{
			LPCValue v1, v2;
			// One forty-level tier: skill 0–11 gives index 0 (nothing), and 12–51 gives 300.
			var prop_magnitude = new int[] { 0, 300, 0 }[(skill_level + 28) / 40];
			if (prop_magnitude > 0)
			{
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(2978));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(12));

				ret1.AsArray.Add(v2);
			}
		}
		{
			LPCValue v1, v2;
			// Skill 0–11 gives milestone 12 (+300); from 12 on it gives 52, whose index 2 selects
			// the trailing zero, so nothing is recorded.
			var section_skill_level = 12 + (skill_level + 28) / 40 * 40;
			var prop_magnitude = new int[] { 0, 300, 0 }[(section_skill_level + 28) / 40];
			if (skill_level <= 12 && prop_magnitude > 0 && section_skill_level < source_level)
			{
				source_level = section_skill_level;
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(2978));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(section_skill_level));

				kv_map.Add(section_skill_level, v2);
			}
		}
		{
			LPCValue v1, v2;
			// Single tier from level 17, built the same way as the level 12 series.
			var prop_magnitude = new int[] { 0, 300, 0 }[(skill_level + 23) / 40];
			if (prop_magnitude > 0)
			{
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(2980));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(17));

				ret1.AsArray.Add(v2);
			}
		}
		{
			LPCValue v1, v2;
			// Only skill 0–16 yields a milestone (17, +300); higher skills point at 57, whose
			// entry is zero.
			var section_skill_level = 17 + (skill_level + 23) / 40 * 40;
			var prop_magnitude = new int[] { 0, 300, 0 }[(section_skill_level + 23) / 40];
			if (skill_level <= 17 && prop_magnitude > 0 && section_skill_level < source_level)
			{
				source_level = section_skill_level;
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(2980));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(section_skill_level));

				kv_map.Add(section_skill_level, v2);
			}
		}

		// Adds the single nearest competing milestone if any block qualified.
		if (source_level != int.MaxValue) { key_list.Add(source_level); }

		// Sorting puts milestones in ascending level. For skill 7, kv_map holds 8, 10, 11 and 15,
		// but only 8, 10 and 15 are listed, so 11 is dropped.
		key_list.Sort();
		for (var idx = 0; idx < key_list.Count; idx++) { ret1.AsArray.Add(kv_map[key_list[idx]]); }

		return ret1;
	}

	/// <summary>
	/// Table indexes stay in range for skill_level 0 through 26; at 27 the second block's index
	/// reaches 8 in an eight-entry table. Each prop array has three elements, and the third
	/// alternates between two ids across otherwise identical series.
	/// </summary>
	private static object EX_SKILLS_PROP_DEMOLITION_EXPERTS(int skill_level)
	{
		var source_level = int.MaxValue;
		var key_list = new System.Collections.Generic.List<int>();
		var kv_map = new System.Collections.Generic.Dictionary<int, LPCValue>();

		var ret1 = LPCValueFactory.CreateArray();

		{
			LPCValue v1, v2;
			// Five-level tiers from level 1: 1–5 give 10, 6–10 give 20, up to 100 for 26–30; level
			// 0 gives nothing.
			var prop_magnitude = new int[] { 0, 10, 20, 40, 60, 80, 100, 0 }[(skill_level + 4) / 5];
			if (prop_magnitude > 0)
			{
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(4695));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v1.AsArray.Add(LPCValueFactory.Create(20463));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(1));

				ret1.AsArray.Add(v2);
			}
		}
		{
			LPCValue v1, v2;
			var section_skill_level = 1 + (skill_level + 4) / 5 * 5;
			// Entries are steps between neighbouring entries of the table above (20 to 40 gives
			// 20), indexed one past the current tier.
			var prop_magnitude = new int[] { 0, 10, 10, 20, 20, 20, 20, 0 }[(section_skill_level + 4) / 5];
			// This method bounds the milestone level itself, not skill_level: the last emitted
			// milestone of this series is 26, reached from skill 21–25.
			if (section_skill_level <= 26 && section_skill_level < source_level && prop_magnitude > 0)
			{
				source_level = section_skill_level;
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(4695));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v1.AsArray.Add(LPCValueFactory.Create(20463));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(section_skill_level));

				kv_map.Add(section_skill_level, v2);
			}
		}
		{
			LPCValue v1, v2;
			// Same magnitudes as the level 1 series, shifted to start at level 2 and paired with
			// the other third id.
			var prop_magnitude = new int[] { 0, 10, 20, 40, 60, 80, 100, 0 }[(skill_level + 3) / 5];
			if (prop_magnitude > 0)
			{
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(4695));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v1.AsArray.Add(LPCValueFactory.Create(20169));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(2));

				ret1.AsArray.Add(v2);
			}
		}
		{
			LPCValue v1, v2;
			// For skill 12 the next milestone is 2 + 15 = 17 (+20), which loses to 16 from the
			// previous series.
			var section_skill_level = 2 + (skill_level + 3) / 5 * 5;
			var prop_magnitude = new int[] { 0, 10, 10, 20, 20, 20, 20, 0 }[(section_skill_level + 3) / 5];
			if (section_skill_level <= 27 && section_skill_level < source_level && prop_magnitude > 0)
			{
				source_level = section_skill_level;
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(4695));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v1.AsArray.Add(LPCValueFactory.Create(20169));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(section_skill_level));

				kv_map.Add(section_skill_level, v2);
			}
		}
		{
			LPCValue v1, v2;
			// Ten-level tiers from level 3: 3–12 give 20, 13–22 give 50, 23–32 give 100.
			var prop_magnitude = new int[] { 0, 20, 50, 100, 0 }[(skill_level + 7) / 10];
			if (prop_magnitude > 0)
			{
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(4696));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v1.AsArray.Add(LPCValueFactory.Create(20463));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(3));

				ret1.AsArray.Add(v2);
			}
		}
		{
			LPCValue v1, v2;
			var section_skill_level = 3 + (skill_level + 7) / 10 * 10;
			var prop_magnitude = new int[] { 0, 20, 30, 50, 0 }[(section_skill_level + 7) / 10];
			// The last milestone is 23; skill 12 gives 13 (+30), which replaces 16 as the nearest.
			if (section_skill_level <= 23 && section_skill_level < source_level && prop_magnitude > 0)
			{
				source_level = section_skill_level;
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(4696));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v1.AsArray.Add(LPCValueFactory.Create(20463));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(section_skill_level));

				kv_map.Add(section_skill_level, v2);
			}
		}
		{
			LPCValue v1, v2;
			// Ten-level tiers from level 4, giving 30, 80 and 150.
			var prop_magnitude = new int[] { 0, 30, 80, 150, 0 }[(skill_level + 6) / 10];
			if (prop_magnitude > 0)
			{
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(4735));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v1.AsArray.Add(LPCValueFactory.Create(20169));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(4));

				ret1.AsArray.Add(v2);
			}
		}
		{
			LPCValue v1, v2;
			var section_skill_level = 4 + (skill_level + 6) / 10 * 10;
			var prop_magnitude = new int[] { 0, 30, 50, 70, 0 }[(section_skill_level + 6) / 10];
			// Skill 12 gives milestone 14 (+50), which loses to 13.
			if (section_skill_level <= 24 && section_skill_level < source_level && prop_magnitude > 0)
			{
				source_level = section_skill_level;
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(4735));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v1.AsArray.Add(LPCValueFactory.Create(20169));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(section_skill_level));

				kv_map.Add(section_skill_level, v2);
			}
		}
		{
			LPCValue v1, v2;
			// Ten-level tiers from level 8, giving 500, 1200 and 2000.
			var prop_magnitude = new int[] { 0, 500, 1200, 2000, 0 }[(skill_level + 2) / 10];
			if (prop_magnitude > 0)
			{
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(4698));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v1.AsArray.Add(LPCValueFactory.Create(20463));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(8));

				ret1.AsArray.Add(v2);
			}
		}
		{
			LPCValue v1, v2;
			var section_skill_level = 8 + (skill_level + 2) / 10 * 10;
			// Steps are 500, 700 and 800; the last milestone allowed is 28.
			var prop_magnitude = new int[] { 0, 500, 700, 800, 0 }[(section_skill_level + 2) / 10];
			if (section_skill_level <= 28 && section_skill_level < source_level && prop_magnitude > 0)
			{
				source_level = section_skill_level;
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(4698));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v1.AsArray.Add(LPCValueFactory.Create(20463));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(section_skill_level));

				kv_map.Add(section_skill_level, v2);
			}
		}
		{
			LPCValue v1, v2;
			// Ten-level tiers from level 9, giving 1000, 2400 and 4000.
			var prop_magnitude = new int[] { 0, 1000, 2400, 4000, 0 }[(skill_level + 1) / 10];
			if (prop_magnitude > 0)
			{
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(4698));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v1.AsArray.Add(LPCValueFactory.Create(20169));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(9));

				ret1.AsArray.Add(v2);
			}
		}
		{
			LPCValue v1, v2;
			var section_skill_level = 9 + (skill_level + 1) / 10 * 10;
			// Steps are 1000, 1400 and 1600; the last milestone allowed is 29.
			var prop_magnitude = new int[] { 0, 1000, 1400, 1600, 0 }[(section_skill_level + 1) / 10];
			if (section_skill_level <= 29 && section_skill_level < source_level && prop_magnitude > 0)
			{
				source_level = section_skill_level;
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(4698));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v1.AsArray.Add(LPCValueFactory.Create(20169));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(section_skill_level));

				kv_map.Add(section_skill_level, v2);
			}
		}
		{
			LPCValue v1, v2;
			// Computed directly rather than from a table: one point per ten levels from level 5
			// (5–14 give 1, 15–24 give 2), with no upper index to overrun.
			var prop_magnitude = (skill_level + 5) / 10;
			if (prop_magnitude > 0)
			{
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(639));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v1.AsArray.Add(LPCValueFactory.Create(20463));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(5));

				ret1.AsArray.Add(v2);
			}
		}
		{
			LPCValue v1, v2;
			// Each step of the formula above adds exactly 1, so the milestone magnitude is fixed.
			// It is emitted unconditionally for milestones 5, 15 and 25; skill 25 or more points
			// at 35 and adds nothing.
			var section_skill_level = 5 + (skill_level + 5) / 10 * 10;
			if (section_skill_level <= 25)
			{
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(639));
				v1.AsArray.Add(LPCValueFactory.Create(1));
				v1.AsArray.Add(LPCValueFactory.Create(20463));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(section_skill_level));
				key_list.Add(section_skill_level);
				kv_map.Add(section_skill_level, v2);
			}
		}
		{
			LPCValue v1, v2;
			// One point per full ten levels, starting at level 10.
			var prop_magnitude = skill_level / 10;
			if (prop_magnitude > 0)
			{
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(639));
				v1.AsArray.Add(LPCValueFactory.Create(prop_magnitude));
				v1.AsArray.Add(LPCValueFactory.Create(20169));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(10));

				ret1.AsArray.Add(v2);
			}
		}
		{
			LPCValue v1, v2;
			var section_skill_level = 10 + skill_level / 10 * 10;
			// Unconditional milestones at 10, 20 and 30, each adding 1; skill 30 or more yields
			// none.
			if (section_skill_level <= 30)
			{
				v1 = LPCValueFactory.CreateArray();
				v1.AsArray.Add(LPCValueFactory.Create(639));
				v1.AsArray.Add(LPCValueFactory.Create(1));
				v1.AsArray.Add(LPCValueFactory.Create(20169));
				v2 = LPCValueFactory.CreateMapping();
				v2.AsMapping.Add("prop", v1);
				v2.AsMapping.Add("level", LPCValueFactory.Create(section_skill_level));
				key_list.Add(section_skill_level);
				kv_map.Add(section_skill_level, v2);
			}
		}

		// For skill 12 the nearest competing level is 13, while 15 and 20 were already listed.
		if (source_level != int.MaxValue) { key_list.Add(source_level); }

		// Sorted keys 13, 15 and 20 follow the eight current entries; kv_map's other candidate,
		// 16, is discarded.
		key_list.Sort();
		for (var idx = 0; idx < key_list.Count; idx++) { ret1.AsArray.Add(kv_map[key_list[idx]]); }

		return ret1;
	}
}

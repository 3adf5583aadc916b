/*
 * For a given skill level, builds an LPC array of mappings, each pairing a "prop" array with the
 * "level" it belongs to, with one method per skill. Each method walks a fixed set of slots, and
 * each slot has an offset level and a step. The tiers reached are (skill_level + step - offset) /
 * step; for example, offset 1 and step 5 give tiers at levels 1, 6, 11 and so on. Every slot whose
 * current value is positive is appended at once, with the slot's offset as its level. The next
 * tier of each slot is then a preview: most slots compete and only the lowest next level survives,
 * while a few slots always add theirs. The surviving previews are sorted by level and appended
 * after all current entries, and no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using Logic.LPC;

public partial class ScriptM
{
	/// <summary>
	/// Uses eight slots, and each prop array holds three numbers. Every table index stays inside
	/// its array for skill_level 0 through 30. The first preview lookup is the tightest: at 31 it
	/// would read index 8 of an eight-entry table. For skill_level 7 the result holds current
	/// entries at levels 1, 2, 3, 4 and 5, followed by previews at levels 8, 10 and 15, as traced
	/// in the comments below.
	/// </summary>
	private static Object EX_SKILLS_PROP_BRIGHT_TRIBUTE(int skill_level)
	{
		// Lowest next level among the competing previews; int.MaxValue means none has qualified
		// yet. A preview is stored only if it is strictly lower than this, so the keys this group
		// writes into temp_map_level keep falling and never repeat.
		int min_level = int.MaxValue;
		// Levels of the previews that are actually emitted: the always-listed slots first, and
		// min_level is added once at the end.
		List<int> temp_list_level = new List<int>();
		// Every preview candidate, keyed by level. Superseded competitors stay in here but are
		// never read, because only levels in temp_list_level are looked up. Competing previews
		// land on levels not divisible by 5 and always-listed ones on multiples of 5, so the two
		// groups never share a key.
		Dictionary<int, LPCValue> temp_map_level = new Dictionary<int, LPCValue>();

		LPCValue ret = LPCValueFactory.CreateArray();
		int next_level, val;
		LPCValue temp_array, temp_mapping;

		// Offset 1, step 5. (skill_level + 4) / 5 counts the tiers reached, so 7 gives 2 and the
		// value is 20. skill_level 0 gives index 0, whose value 0 adds no entry.
		val = (new int[]{0, 10, 20, 40, 60, 80, 100, 0})[((skill_level) + 4) / 5];
		if (0 < val)
		{
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(4695));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_array.AsArray.Add(LPCValueFactory.Create(20823));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(1));
			// Current entries go straight into ret in slot order, so they always come before every
			// preview.
			ret.AsArray.Add((temp_mapping));
		}

		// Start of this slot's next tier: the offset plus the tiers reached times the step. For 7
		// this is 1 + 2 * 5 = 11.
		next_level = 1 + (skill_level + 4) / 5 * 5;
		// Indexed by the next tier number. Each entry is the gain over the previous tier of the
		// current table (10, 10, 20, 20, 20, 20 are the steps of 0, 10, 20, 40, 60, 80, 100), so a
		// preview carries the increase, not the new total. For 11 the index is 3 and the gain is
		// 20.
		val = (new int[]{0, 10, 10, 20, 20, 20, 20, 0})[(next_level + 4) / 5];
		// 26 is the last tier level (1 + 5 * 5). The val > 0 test also drops any preview that
		// falls past the end of the table.
		if (next_level <= 26 && next_level < min_level && val > 0)
		{
			// This preview becomes the candidate to beat; a later slot replaces it only with a
			// strictly lower level. For 7, min_level becomes 11.
			min_level = next_level;
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(4695));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_array.AsArray.Add(LPCValueFactory.Create(20823));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(next_level));
			temp_map_level.Add(next_level, temp_mapping);
		}

		// Offset 2, step 5, with tiers at 2, 7, 12 and so on. Only the third prop number differs
		// from the first slot. For 7 the index is 2 and the value is 20.
		val = (new int[]{0, 10, 20, 40, 60, 80, 100, 0})[(skill_level + 3) / 5];
		if (0 < val)
		{
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(4695));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_array.AsArray.Add(LPCValueFactory.Create(20824));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(2));
			ret.AsArray.Add((temp_mapping));
		}
		
		// For skill_level 7 this is 12, which is not below 11, so this preview is skipped.
		next_level = 2 + (skill_level + 3) / 5 * 5;
		val = (new int[]{0, 10, 10, 20, 20, 20, 20, 0})[(next_level + 3) / 5];
		if (next_level <= 27 && next_level < min_level && val > 0)
		{
			min_level = next_level;
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(4695));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_array.AsArray.Add(LPCValueFactory.Create(20824));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(next_level));
			temp_map_level.Add(next_level, temp_mapping);
		}

		// Offset 3, step 10, with four tiers at 3, 13 and 23. For 7, (7 + 7) / 10 is 1, giving 50.
		val = (new int[]{0, 50, 120, 200, 0})[(skill_level + 7) / 10];
		if (0 < val)
		{
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(4739));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_array.AsArray.Add(LPCValueFactory.Create(20823));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(3));
			ret.AsArray.Add((temp_mapping));
		}

		next_level = 3 + (skill_level + 7) / 10 * 10;
		// The gains 50, 70 and 80 are the steps of 50, 120 and 200. For 7 the next level is 13,
		// which loses to 11.
		val = (new int[]{0, 50, 70, 80, 0})[(next_level + 7) / 10];
		if (next_level <= 23 && next_level < min_level && val > 0)
		{
			min_level = next_level;
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(4739));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_array.AsArray.Add(LPCValueFactory.Create(20823));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(next_level));
			temp_map_level.Add(next_level, temp_mapping);
		}

		// Offset 4, step 10, with the same tables as offset 3. For 7 this gives 50 now and a
		// losing preview at 14.
		val = (new int[]{0, 50, 120, 200, 0})[(skill_level + 6) / 10];
		if (0 < val)
		{
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(4740));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_array.AsArray.Add(LPCValueFactory.Create(20824));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(4));
			ret.AsArray.Add((temp_mapping));
		}
		
		next_level = 4 + (skill_level + 6) / 10 * 10;
		val = (new int[]{0, 50, 70, 80, 0})[(next_level + 6) / 10];
		if (next_level <= 24 && next_level < min_level && val > 0)
		{
			min_level = next_level;
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(4740));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_array.AsArray.Add(LPCValueFactory.Create(20824));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(next_level));
			temp_map_level.Add(next_level, temp_mapping);
		}

		// Offset 8, step 10. No tier is reached below level 8, so skill_level 7 reads index 0 and
		// adds nothing.
		val = (new int[]{0, 500, 1200, 2000, 0})[(skill_level + 2) / 10];
		if (0 < val)
		{
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(4698));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_array.AsArray.Add(LPCValueFactory.Create(20823));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(8));
			ret.AsArray.Add((temp_mapping));
		}
		
		// For skill_level 7 this is 8 with a gain of 500. Since 8 is below 11, it replaces the
		// first slot's candidate.
		next_level = 8 + (skill_level + 2) / 10 * 10;
		val = (new int[]{0, 500, 700, 800, 0})[(next_level + 2) / 10];
		if (next_level <= 28 && next_level < min_level && val > 0)
		{
			min_level = next_level;
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(4698));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_array.AsArray.Add(LPCValueFactory.Create(20823));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(next_level));
			temp_map_level.Add(next_level, temp_mapping);
		}

		// Offset 9, step 10. For 7, (7 + 1) / 10 is 0, so there is no current entry.
		val = (new int[]{0, 50, 120, 200, 0})[(skill_level + 1) / 10];
		if (0 < val)
		{
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(4741));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_array.AsArray.Add(LPCValueFactory.Create(20824));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(9));
			ret.AsArray.Add((temp_mapping));
		}
		
		// For 7 this is 9 with a gain of 50, but 9 is not below 8, so the candidate stays at 8.
		next_level = 9 + (skill_level + 1) / 10 * 10;
		val = (new int[]{0, 50, 70, 80, 0})[(next_level + 1) / 10];
		if (next_level <= 29 && next_level < min_level && val > 0)
		{
			min_level = next_level;
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(4741));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_array.AsArray.Add(LPCValueFactory.Create(20824));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(next_level));
			temp_map_level.Add(next_level, temp_mapping);
		}

		// No table here: the value is the tier count itself, rising by one at levels 5, 15 and 25.
		// For 7 the value is 1.
		val = (skill_level + 5) / 10;
		if (0 < val)
		{
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(639));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_array.AsArray.Add(LPCValueFactory.Create(20823));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(5));
			ret.AsArray.Add((temp_mapping));
		}

		next_level = 5 + (skill_level + 5) / 10 * 10;
		// Each tier adds exactly 1, so the preview gain is a constant rather than a table lookup.
		val = 1;
		// This slot does not compete through min_level. Its preview is listed whenever a next tier
		// up to level 25 exists; for 7 it is level 15.
		if (next_level <= 25)
		{
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(639));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_array.AsArray.Add(LPCValueFactory.Create(20823));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(next_level));
			temp_list_level.Add(next_level);
			temp_map_level.Add(next_level, temp_mapping);
		}
		
		// Offset 10, step 10, with tiers at 10, 20 and 30. Below 10 the value is 0 and no entry is
		// added.
		val = skill_level / 10;
		if (0 < val)
		{
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(639));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_array.AsArray.Add(LPCValueFactory.Create(20824));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(10));
			ret.AsArray.Add((temp_mapping));
		}

		next_level = 10 + skill_level / 10 * 10;
		val = 1;
		// Also always listed, up to level 30. For skill_level 7 the preview is at level 10.
		if (next_level <= 30)
		{
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(639));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_array.AsArray.Add(LPCValueFactory.Create(20824));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(next_level));
			temp_list_level.Add(next_level);
			temp_map_level.Add(next_level, temp_mapping);
		}

		// Adds the single winning competitor, if any competitor qualified at all.
		if (min_level != int.MaxValue)
			temp_list_level.Add(min_level);
		// Sorting orders the emitted previews by level. The dictionary lookup below always finds
		// its key, because each listed level was stored together with it. For 7, the list 15, 10,
		// 8 becomes 8, 10, 15.
		temp_list_level.Sort();
		for (int i = 0; i < temp_list_level.Count; i++)
		{
			ret.AsArray.Add(temp_map_level[temp_list_level[i]]);
		}
		return ret;
	}

	/// <summary>
	/// Uses the same scheme over ten slots, and each prop array holds two numbers. The slots at
	/// offsets 5 and 10 are always previewed; the rest compete for the lowest next level. Indexes
	/// stay in bounds for skill_level 0 through 40; at 41 the first preview lookup would read index
	/// 10 of a ten-entry table. For skill_level 0 there is no current entry, and the result is
	/// three previews at levels 1, 5 and 10.
	/// </summary>
	private static Object EX_SKILLS_PROP_BSYC_ARMOR(int skill_level)
	{
		int min_level = int.MaxValue;
		List<int> temp_list_level = new List<int>();
		Dictionary<int, LPCValue> temp_map_level = new Dictionary<int, LPCValue>();

		LPCValue ret = LPCValueFactory.CreateArray();
		int next_level, val;
		LPCValue temp_array, temp_mapping;

		// Offset 1, step 5, with eight tiers at 1, 6 and up to 36.
		val = (new int[]{0, 200, 400, 700, 1000, 1500, 2000, 2750, 3500, 0})[(skill_level + 4) / 5];
		if (0 < val)
		{
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(2773));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(1));
			ret.AsArray.Add((temp_mapping));
		}

		next_level = 1 + (skill_level + 4) / 5 * 5;
		// The gains are the steps of the current table: 200, 200, 300, 300, 500, 500, 750, 750.
		// For skill_level 0 the next level is 1 with a gain of 200, and it becomes the candidate.
		val = (new int[]{0, 200, 200, 300, 300, 500, 500, 750, 750, 0})[(next_level + 4) / 5];
		if (next_level <= 36 && next_level < min_level && val > 0)
		{
			min_level = next_level;
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(2773));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(next_level));
			temp_map_level.Add(next_level, temp_mapping);
		}

		// Offset 2, step 10. The repeated 200 means the tier at 12 brings no increase.
		val = (new int[]{0, 200, 200, 700, 1450, 0})[(skill_level + 8) / 10];
		if (0 < val)
		{
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(2979));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(2));
			ret.AsArray.Add((temp_mapping));
		}
		
		// Tiers start at 2, 12, 22 and 32. For skill_level 0 this is 2.
		next_level = 2 + (skill_level + 8) / 10 * 10;
		// Indexed by (next_level + 10) / 10, and the 0 at index 2 suppresses any preview
		// that lands there.
		val = (new int[]{0, 200, 0, 500, 750, 0})[(next_level + 10) / 10];
		// For next levels 2, 12, 22 and 32 the index is 1, 2, 3 and 4, matching the tier numbers
		// used by the other slots.
		if (next_level <= 32 && next_level < min_level && val > 0)
		{
			min_level = next_level;
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(2979));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(next_level));
			temp_map_level.Add(next_level, temp_mapping);
		}

		// Offset 3, step 5, reusing the tables of the first slot.
		val = (new int[]{0, 200, 400, 700, 1000, 1500, 2000, 2750, 3500, 0})[(skill_level + 2) / 5];
		if (0 < val)
		{
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(26));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(3));
			ret.AsArray.Add((temp_mapping));
		}
		
		next_level = 3 + (skill_level + 2) / 5 * 5;
		// For skill_level 0 this is 3, which loses to 1.
		val = (new int[]{0, 200, 200, 300, 300, 500, 500, 750, 750, 0})[(next_level + 2) / 5];
		if (next_level <= 38 && next_level < min_level && val > 0)
		{
			min_level = next_level;
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(26));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(next_level));
			temp_map_level.Add(next_level, temp_mapping);
		}

		// Offset 4, step 10. The gains in the preview table are 200, 300, 500 and 750, the steps
		// of 200, 500, 1000 and 1750.
		val = (new int[]{0, 200, 500, 1000, 1750, 0})[(skill_level + 6) / 10];
		if (0 < val)
		{
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(10));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(4));
			ret.AsArray.Add((temp_mapping));
		}
		
		next_level = 4 + (skill_level + 6) / 10 * 10;
		val = (new int[]{0, 200, 300, 500, 750, 0})[(next_level + 6) / 10];
		if (next_level <= 34 && next_level < min_level && val > 0)
		{
			min_level = next_level;
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(10));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(next_level));
			temp_map_level.Add(next_level, temp_mapping);
		}

		// Offset 5, step 10. Unlike the competing slots, this slot's preview is always listed.
		val = (new int[]{0, 100, 250, 550, 1050, 0})[(skill_level + 5) / 10];
		if (0 < val)
		{
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(2994));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(5));
			ret.AsArray.Add((temp_mapping));
		}
		
		next_level = 5 + (skill_level + 5) / 10 * 10;
		val = (new int[]{0, 100, 150, 300, 500, 0})[(next_level + 5) / 10];
		// There is no min_level test, so the preview at 5, 15, 25 or 35 is emitted whenever a gain
		// remains. For skill_level 0 it is level 5 with a gain of 100.
		if (next_level <= 35 && val > 0)
		{
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(2994));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(next_level));
			// Recorded for emission straight away, next to the later winner of the competing
			// slots.
			temp_list_level.Add(next_level);
			temp_map_level.Add(next_level, temp_mapping);
		}

		// Offset 7, step 10, with the same tables as offset 2. The tier at 17 therefore has a gain
		// of 0 and is never previewed.
		val = (new int[]{0, 200, 200, 700, 1450, 0})[(skill_level + 3) / 10];
		if (0 < val)
		{
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(2978));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(7));
			ret.AsArray.Add((temp_mapping));
		}
		
		next_level = 7 + (skill_level + 3) / 10 * 10;
		val = (new int[]{0, 200, 0, 500, 750, 0})[(next_level + 3) / 10];
		if (next_level <= 37 && next_level < min_level && val > 0)
		{
			min_level = next_level;
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(2978));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(next_level));
			temp_map_level.Add(next_level, temp_mapping);
		}

		// Offset 9, step 10, with the same tables as offset 4.
		val = (new int[]{0, 200, 500, 1000, 1750, 0})[(skill_level + 1) / 10];
		if (0 < val)
		{
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(2768));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(9));
			ret.AsArray.Add((temp_mapping));
		}
		
		next_level = 9 + (skill_level + 1) / 10 * 10;
		val = (new int[]{0, 200, 300, 500, 750, 0})[(next_level + 1) / 10];
		if (next_level <= 39 && next_level < min_level && val > 0)
		{
			min_level = next_level;
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(2768));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(next_level));
			temp_map_level.Add(next_level, temp_mapping);
		}
		
		// Offset 10, step 10. The preview below is always listed at 10, 20, 30 or 40.
		val = (new int[]{0, 200, 500, 1000, 1750, 0})[skill_level / 10];
		if (0 < val)
		{
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(2866));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(10));
			ret.AsArray.Add((temp_mapping));
		}
		
		next_level = 10 + skill_level / 10 * 10;
		val = (new int[]{0, 200, 300, 500, 750, 0})[next_level / 10];
		// No min_level test here either. For skill_level 0 this is level 10 with a gain of 200.
		if (next_level <= 40 && val > 0)
		{
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(2866));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(next_level));
			temp_list_level.Add(next_level);
			temp_map_level.Add(next_level, temp_mapping);
		}
		
		// Offset 12, step 30, with a single tier: 300 from level 12 and nothing before that.
		val = (new int[]{0, 300, 0})[(skill_level + 18) / 30];
		if (0 < val)
		{
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(2980));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(12));
			ret.AsArray.Add((temp_mapping));
		}
		
		next_level = 12 + (skill_level + 18) / 30 * 30;
		val = (new int[]{0, 300, 0})[(next_level + 18) / 30];
		// Offered only while the single tier is still ahead (skill_level up to 11), and only if it
		// beats the current candidate. At 11 it wins, because the other competitors sit at 13 or
		// higher or have zero gain.
		if (next_level <= 12 && next_level < min_level && val > 0)
		{
			min_level = next_level;
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(2980));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(next_level));
			temp_map_level.Add(next_level, temp_mapping);
		}
		
		// Offset 17, step 30, with the same single tier of 300.
		val = (new int[]{0, 300, 0})[(skill_level + 13) / 30];
		if (0 < val)
		{
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(2981));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(17));
			ret.AsArray.Add((temp_mapping));
		}
		
		next_level = 17 + (skill_level + 13) / 30 * 30;
		val = (new int[]{0, 300, 0})[(next_level + 13) / 30];
		// Offered only while skill_level is at most 16, and only below the current candidate.
		if (next_level <= 17 && next_level < min_level && val > 0)
		{
			min_level = next_level;
			temp_array = LPCValueFactory.CreateArray();
			temp_array.AsArray.Add(LPCValueFactory.Create(2981));
			temp_array.AsArray.Add(LPCValueFactory.Create(val));
			temp_mapping = LPCValueFactory.CreateMapping();
			temp_mapping.AsMapping.Add("prop", temp_array);
			temp_mapping.AsMapping.Add("level", LPCValueFactory.Create(next_level));
			temp_map_level.Add(next_level, temp_mapping);
		}

		// As in the first method, the winner joins the always-listed previews before sorting, so
		// the result ends with previews in ascending level order.
		if (min_level != int.MaxValue)
			temp_list_level.Add(min_level);
		temp_list_level.Sort();
		for (int i = 0; i < temp_list_level.Count; i++)
		{
			ret.AsArray.Add(temp_map_level[temp_list_level[i]]);
		}
		return ret;
	}
}

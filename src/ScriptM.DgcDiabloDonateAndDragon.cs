/*
 * Static ScriptM formula methods that turn skill, talent or player levels into LPC arrays and
 * mappings of numeric property entries and donation reward tables. Each call builds a fresh result
 * through LPCValueFactory and returns it as object, and the methods share no state. Many entries
 * are two-element arrays of a numeric id followed by an amount. Several amounts scale with the
 * value Formula returns for "CALC_LEVEL_MAX_HP", fetched once per call either for a fixed 60 or
 * for the passed user_level. Every dragon method clamps its level to 0..99, and most then apply
 * the same banded per-level rate scheme; the DGC and faith methods also report threshold levels
 * that have not yet been reached.
 */
using System;
using System.Collections.Generic;

using Logic.LPC;

  public partial class ScriptM
  {
  	/// <summary>
  	/// Returns an array of mappings, each holding the skill level at which an entry unlocks under
  	/// "level" and an id-and-amount array under "prop". Stat entries sit at levels 1, 6, 11, 16, 21
  	/// and 26. Their amount scales with how far skill_level exceeds the level just below the unlock
  	/// level, and is the string "?" until then. Five-element tier entries sit at levels 10, 15, 20,
  	/// 25 and 30 and differ only in their last element.
  	/// </summary>
  	static object CALC_DGC_PROP(int skill_level)
  	{
  		// extra_prop is the returned value and prop_array is its array view, so every Add through
  		// prop_array lands in the result.
  		LPCValue extra_prop = LPCValueFactory.CreateArray();
  		LPCArray prop_array = extra_prop.AsArray;
  		LPCValue tmp_prop;
  		LPCValue prop_setting;
  		// fire_backup holds a tier entry that skill_level has already passed, so it can be
  		// appended after the next stat entry instead of in level order. Assigning a new tier while
  		// one is still held drops the older one.
  		LPCValue fire_backup = null;
  		
  		tmp_prop = LPCValueFactory.CreateArray();
  		prop_setting = LPCValueFactory.CreateMapping();
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(26));
  		// Example: skill_level 12 gives 480 here, 280 for the level-6 entry and 60 for the
  		// level-11 entry, whose rate is 30 rather than 40; the level-16 entry still shows "?".
  		if(skill_level > 0)
  		{
  			tmp_prop.AsArray.Add(LPCValueFactory.Create(skill_level*40));
  		}
  		else
  		{
  			tmp_prop.AsArray.Add(LPCValueFactory.Create("?"));
  		}
  		prop_setting.AsMapping.Add("level",LPCValueFactory.Create(1));
  		prop_setting.AsMapping.Add("prop",tmp_prop);
  		prop_array.Add(prop_setting);
  		
  		tmp_prop = LPCValueFactory.CreateArray();
  		prop_setting = LPCValueFactory.CreateMapping();
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(2774));
  		if(skill_level > 5)
  		{
  			tmp_prop.AsArray.Add(LPCValueFactory.Create((skill_level-5)*40));
  		}
  		else
  		{
  			tmp_prop.AsArray.Add(LPCValueFactory.Create("?"));
  		}
  		prop_setting.AsMapping.Add("level",LPCValueFactory.Create(6));
  		prop_setting.AsMapping.Add("prop",tmp_prop);
  		prop_array.Add(prop_setting);
  		
  		tmp_prop = LPCValueFactory.CreateArray();
  		prop_setting = LPCValueFactory.CreateMapping();
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(4693));
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(200));
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(22332));
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(1));
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(1));
  		prop_setting.AsMapping.Add("level",LPCValueFactory.Create(10));
  		prop_setting.AsMapping.Add("prop",tmp_prop);
  		// At skill_level 10 or below, the level-10 tier goes in place. Above 10 it is held back,
  		// and for 11 to 14 it is appended after the level-11 entry. Example: skill_level 12 yields
  		// the order 1, 6, 11, 10, 15, 16, 20, 21, 25, 26, 30.
  		if(skill_level <= 10)
  		{
  			prop_array.Add(prop_setting);
  		}
  		else
  		{
  			fire_backup = prop_setting;
  		}
  		if(skill_level < 11 && fire_backup != null)
  		{
  			prop_array.Add(fire_backup);
  			fire_backup = null;
  		}
  		
  		tmp_prop = LPCValueFactory.CreateArray();
  		prop_setting = LPCValueFactory.CreateMapping();
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(2865));
  		if(skill_level > 10)
  		{
  			tmp_prop.AsArray.Add(LPCValueFactory.Create((skill_level-10)*30));
  		}
  		else
  		{
  			tmp_prop.AsArray.Add(LPCValueFactory.Create("?"));
  		}
  		prop_setting.AsMapping.Add("level",LPCValueFactory.Create(11));
  		prop_setting.AsMapping.Add("prop",tmp_prop);
  		prop_array.Add(prop_setting);
  		if(skill_level < 15 && fire_backup != null)
  		{
  			prop_array.Add(fire_backup);
  			fire_backup = null;
  		}
  		
  		tmp_prop = LPCValueFactory.CreateArray();
  		prop_setting = LPCValueFactory.CreateMapping();
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(4693));
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(200));
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(22332));
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(1));
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(2));
  		prop_setting.AsMapping.Add("level",LPCValueFactory.Create(15));
  		prop_setting.AsMapping.Add("prop",tmp_prop);
  		// The level-15 tier replaces any held level-10 tier, so from skill_level 15 up the
  		// level-10 entry is left out. It goes in place only when skill_level is at most 15, and
  		// for 16 to 19 it follows the level-16 entry.
  		fire_backup = prop_setting;
  		if(skill_level < 16 && fire_backup != null)
  		{
  			prop_array.Add(fire_backup);
  			fire_backup = null;
  		}
  		
  		tmp_prop = LPCValueFactory.CreateArray();
  		prop_setting = LPCValueFactory.CreateMapping();
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(520));
  		if(skill_level > 15)
  		{
  			tmp_prop.AsArray.Add(LPCValueFactory.Create((skill_level-15)*40));
  		}
  		else
  		{
  			tmp_prop.AsArray.Add(LPCValueFactory.Create("?"));
  		}
  		prop_setting.AsMapping.Add("level",LPCValueFactory.Create(16));
  		prop_setting.AsMapping.Add("prop",tmp_prop);
  		prop_array.Add(prop_setting);
  		if(skill_level < 20 && fire_backup != null)
  		{
  			prop_array.Add(fire_backup);
  			fire_backup = null;
  		}
  		
  		tmp_prop = LPCValueFactory.CreateArray();
  		prop_setting = LPCValueFactory.CreateMapping();
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(4693));
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(200));
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(22332));
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(1));
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(3));
  		prop_setting.AsMapping.Add("level",LPCValueFactory.Create(20));
  		prop_setting.AsMapping.Add("prop",tmp_prop);
  		// Same hand-off as the level-15 tier. Example: skill_level 17 yields 1, 6, 11, 16, 15, 20,
  		// 21, 25, 26, 30, keeping only the highest passed tier plus every tier above it.
  		fire_backup = prop_setting;
  		if(skill_level < 21 && fire_backup != null)
  		{
  			prop_array.Add(fire_backup);
  			fire_backup = null;
  		}
  		
  		tmp_prop = LPCValueFactory.CreateArray();
  		prop_setting = LPCValueFactory.CreateMapping();
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(495));
  		if(skill_level > 20)
  		{
  			tmp_prop.AsArray.Add(LPCValueFactory.Create((skill_level-20)*50));
  		}
  		else
  		{
  			tmp_prop.AsArray.Add(LPCValueFactory.Create("?"));
  		}
  		prop_setting.AsMapping.Add("level",LPCValueFactory.Create(21));
  		prop_setting.AsMapping.Add("prop",tmp_prop);
  		prop_array.Add(prop_setting);
  		if(skill_level < 25 && fire_backup != null)
  		{
  			prop_array.Add(fire_backup);
  			fire_backup = null;
  		}
  		
  		tmp_prop = LPCValueFactory.CreateArray();
  		prop_setting = LPCValueFactory.CreateMapping();
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(4693));
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(200));
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(22332));
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(1));
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(4));
  		prop_setting.AsMapping.Add("level",LPCValueFactory.Create(25));
  		prop_setting.AsMapping.Add("prop",tmp_prop);
  		// The level-25 tier is placed in order up to skill_level 25 and after the level-26 entry
  		// for 26 to 29. From 30 on it is dropped, and only the level-30 tier remains.
  		fire_backup = prop_setting;
  		if(skill_level < 26 && fire_backup != null)
  		{
  			prop_array.Add(fire_backup);
  			fire_backup = null;
  		}
  		
  		tmp_prop = LPCValueFactory.CreateArray();
  		prop_setting = LPCValueFactory.CreateMapping();
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(2995));
  		if(skill_level > 25)
  		{
  			tmp_prop.AsArray.Add(LPCValueFactory.Create((skill_level-25)*40));
  		}
  		else
  		{
  			tmp_prop.AsArray.Add(LPCValueFactory.Create("?"));
  		}
  		prop_setting.AsMapping.Add("level",LPCValueFactory.Create(26));
  		prop_setting.AsMapping.Add("prop",tmp_prop);
  		prop_array.Add(prop_setting);
  		if(skill_level < 30 && fire_backup != null)
  		{
  			prop_array.Add(fire_backup);
  			fire_backup = null;
  		}
  		
  		tmp_prop = LPCValueFactory.CreateArray();
  		prop_setting = LPCValueFactory.CreateMapping();
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(4693));
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(200));
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(22332));
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(1));
  		tmp_prop.AsArray.Add(LPCValueFactory.Create(5));
  		prop_setting.AsMapping.Add("level",LPCValueFactory.Create(30));
  		prop_setting.AsMapping.Add("prop",tmp_prop);
  		// The level-30 tier is appended unconditionally, so it is always last. The result holds
  		// between 7 and 11 mappings depending on skill_level.
  		prop_array.Add(prop_setting);
  		
  		return extra_prop;
  	}

  	/// <summary>
  	/// Returns six slots in a fixed order: two scaled amounts, the current talent and gem counts,
  	/// then the next gem and talent thresholds. Slots with nothing to show hold an empty array, so
  	/// positions never shift.
  	/// </summary>
  	static object CALC_DIABLO_FAITH_PROP(int level)
  	{
  		LPCValue prop_list = LPCValueFactory.CreateArray();
  		// The Formula value is requested for a fixed 60, independent of the level argument.
  		int user_maxhp = Formula<int>("CALC_LEVEL_MAX_HP",new object[]{60});
  		
  		// The two rate tables hold the same six values, so both sums below come out equal. There
  		// is one rate per block of ten levels, so level must not exceed 60; beyond that the index
  		// reaches 6 and the list lookup throws.
  		List<float>  str_to_str = new List<float>{0.004F,0.005F,0.006F,0.007F,0.008F,0.009F};
  		List<float>  agi_to_dex = new List<float>{0.004F,0.005F,0.006F,0.007F,0.008F,0.009F};
  		List<int>    talent_enhance_need_level = new List<int>{15,30,45,60};
  		List<int>    gem_apply_need_level = new List<int>{5,10,15,20,25,30,35,40,45,50};
  		
  		float click_time_to_def = 0.0f;
  		float magic_bullet_to_def = 0.0f;
  		
  		// Each level i adds the Formula value times the rate of block i / 10. Example: level 12
  		// sums ten steps at 0.004 and two at 0.005, giving 0.05 times the Formula value before
  		// truncation to int.
  		for(int i = 0;i < level;i++)
  		{
  			int index =i / 10;
  			click_time_to_def += user_maxhp * str_to_str[index];
  			magic_bullet_to_def += user_maxhp * agi_to_dex[index];
  		}
  		// Level 0 would leave both sums at zero, so it is given the one-level amount instead. A
  		// negative level skips both the loop and this branch and yields 0.
  		if(level == 0)
  		{
  			click_time_to_def = user_maxhp * str_to_str[0];
  			magic_bullet_to_def = user_maxhp * agi_to_dex[0];
  		}
  		
  		int enhance = 0;
  		// Both threshold lists are ascending, so the count of thresholds reached is also the index
  		// of the next unreached one. Example: level 32 gives enhance 2 and fire 6.
  		for(int i = 0;i < talent_enhance_need_level.Count;i++)
  		{
  			if(level >= talent_enhance_need_level[i]) enhance++;
  		}
  		
  		int fire = 0;
  		for(int i = 0;i < gem_apply_need_level.Count;i++)
  		{
  			if(level >= gem_apply_need_level[i]) fire++;
  		}
  		
  		LPCValue tmp;
  		tmp =LPCValueFactory.CreateArray();
  		tmp.AsArray.Add(LPCValueFactory.Create(25));
  		tmp.AsArray.Add(LPCValueFactory.Create((int)click_time_to_def));
  		prop_list.AsArray.Add(tmp);
  		tmp =LPCValueFactory.CreateArray();
  		tmp.AsArray.Add(LPCValueFactory.Create(26));
  		tmp.AsArray.Add(LPCValueFactory.Create((int)magic_bullet_to_def));
  		prop_list.AsArray.Add(tmp);
  		// When no threshold is reached, an empty array takes this slot so that later slots stay at
  		// fixed positions.
  		if(enhance != 0)
  		{
  			tmp = LPCValueFactory.CreateArray();
  			tmp.AsArray.Add(LPCValueFactory.Create(639));
  			tmp.AsArray.Add(LPCValueFactory.Create(enhance));
  			tmp.AsArray.Add(LPCValueFactory.Create(20544));
  			prop_list.AsArray.Add(tmp);
  		}
  		else
  		{
  			prop_list.AsArray.Add(LPCValueFactory.CreateArray());
  		}
  		if(fire != 0)
  		{
  			tmp = LPCValueFactory.CreateArray();
  			tmp.AsArray.Add(LPCValueFactory.Create(4000));
  			tmp.AsArray.Add(LPCValueFactory.Create(fire));
  			tmp.AsArray.Add(LPCValueFactory.Create(23000));
  			prop_list.AsArray.Add(tmp);
  		}
  		else
  		{
  			prop_list.AsArray.Add(LPCValueFactory.CreateArray());
  		}
  		// The next gem step carries count fire + 1 and the level that unlocks it; for example,
  		// level 32 gives 7 and 35. Once all ten thresholds are met, the slot holds an empty array.
  		if(fire < gem_apply_need_level.Count)
  		{
  			tmp = LPCValueFactory.CreateArray();
  			tmp.AsArray.Add(LPCValueFactory.Create(4000));
  			tmp.AsArray.Add(LPCValueFactory.Create(fire + 1));
  			tmp.AsArray.Add(LPCValueFactory.Create(23000));
  			tmp.AsArray.Add(LPCValueFactory.Create(gem_apply_need_level[fire]));
  			prop_list.AsArray.Add(tmp);
  		}
  		else
  		{
  			prop_list.AsArray.Add(LPCValueFactory.CreateArray());
  		}
  		
  		// The next talent step always carries count 1 rather than enhance + 1, together with the
  		// unlocking level. Level 32 gives 45, and level 60 or more gives an empty array.
  		if(enhance < talent_enhance_need_level.Count)
  		{
  			tmp = LPCValueFactory.CreateArray();
  			tmp.AsArray.Add(LPCValueFactory.Create(639));
  			tmp.AsArray.Add(LPCValueFactory.Create(1));
  			tmp.AsArray.Add(LPCValueFactory.Create(20544));
  			tmp.AsArray.Add(LPCValueFactory.Create(talent_enhance_need_level[enhance]));
  			prop_list.AsArray.Add(tmp);
  		}
  		else
  		{
  			prop_list.AsArray.Add(LPCValueFactory.CreateArray());
  		}
  		return prop_list;
  	}
  	
  	/// <summary>
  	/// Returns five id-and-amount pairs derived from the Formula value for level 60: three at 6%
  	/// and two at 4%, each truncated to int. For example, a value of 10000 gives 600 three times
  	/// and 400 twice.
  	/// </summary>
  	static object CALC_DIABLO_IMMOLATE_PROP(int level)
  	{
  		LPCValue prop_list = LPCValueFactory.CreateArray();
  		int user_maxhp = Formula<int>("CALC_LEVEL_MAX_HP",new object[]{60});
  		//给予的属性
  		LPCValue tmp;
  		tmp =LPCValueFactory.CreateArray();
  		tmp.AsArray.Add(LPCValueFactory.Create(3));
        tmp.AsArray.Add(LPCValueFactory.Create((int)(user_maxhp*0.06)));
  		prop_list.AsArray.Add(tmp);
  		tmp =LPCValueFactory.CreateArray();
  		tmp.AsArray.Add(LPCValueFactory.Create(4));
        tmp.AsArray.Add(LPCValueFactory.Create((int)(user_maxhp*0.06)));
  		prop_list.AsArray.Add(tmp);
        tmp =LPCValueFactory.CreateArray();
  		tmp.AsArray.Add(LPCValueFactory.Create(2767));
        tmp.AsArray.Add(LPCValueFactory.Create((int)(user_maxhp*0.06)));
  		prop_list.AsArray.Add(tmp);
  		tmp =LPCValueFactory.CreateArray();
  		tmp.AsArray.Add(LPCValueFactory.Create(2978));
  		tmp.AsArray.Add(LPCValueFactory.Create((int)(user_maxhp*0.04)));
  		prop_list.AsArray.Add(tmp);
  		
  		tmp =LPCValueFactory.CreateArray();
  		tmp.AsArray.Add(LPCValueFactory.Create(2772));
        tmp.AsArray.Add(LPCValueFactory.Create((int)(user_maxhp*0.04)));
  		prop_list.AsArray.Add(tmp);
  		
        return prop_list;
  	}
  	
  	static object CALC_DODGE_CHANGE(int dodge_value, LPCValue level)
  	{
  		int val = level.AsInt;
  		// 60 * dodge_value is integer arithmetic; dividing by the double 0.02 * Formula value
  		// switches the rest to double, which is then scaled by 40 / (val + 40) and truncated.
  		// Example: dodge_value 100, level 20 and a Formula value of 5000 give 6000 / 100 * 40 / 60
  		// = 40.
  		int result = (int)(60*dodge_value/(0.02 * Formula<int>("CALC_LEVEL_MAX_HP",new object[]{val}) ) * 40 / (val + 40));
  		return result;
  	}
  	/// <summary>
  	/// Returns three donation options in a fixed order, from the smallest money cost to the gem
  	/// cost. Each mapping has the same five keys, and "gambel" numbers the options 1 to 3.
  	/// </summary>
  	static object CALC_DONATE_CONDITION()
  	{
  		LPCValue result = LPCValueFactory.CreateArray();
  		LPCArray arr = result.AsArray;
  		LPCValue tmp;

  		// 金钱
  		tmp = LPCValueFactory.CreateMapping();
  		tmp.AsMapping.Add("cost_type", LPCValueFactory.Create("money"));
  		tmp.AsMapping.Add("cost_value", LPCValueFactory.Create(5000));
  		tmp.AsMapping.Add("gambel", LPCValueFactory.Create(1));
  		tmp.AsMapping.Add("contribution", LPCValueFactory.Create(100));
  		tmp.AsMapping.Add("reputation", LPCValueFactory.Create(10));
  		arr.Add(tmp);

  		// 金钱
  		tmp = LPCValueFactory.CreateMapping();
  		tmp.AsMapping.Add("cost_type", LPCValueFactory.Create("money"));
  		tmp.AsMapping.Add("cost_value", LPCValueFactory.Create(100000));
  		tmp.AsMapping.Add("gambel", LPCValueFactory.Create(2));
  		tmp.AsMapping.Add("contribution", LPCValueFactory.Create(1000));
  		tmp.AsMapping.Add("reputation", LPCValueFactory.Create(100));
  		arr.Add(tmp);
  		
  		// 元宝
  		tmp = LPCValueFactory.CreateMapping();
  		tmp.AsMapping.Add("cost_type", LPCValueFactory.Create("gem"));
  		tmp.AsMapping.Add("cost_value", LPCValueFactory.Create(98));
  		tmp.AsMapping.Add("gambel", LPCValueFactory.Create(3));
  		tmp.AsMapping.Add("contribution", LPCValueFactory.Create(1500));
  		tmp.AsMapping.Add("reputation", LPCValueFactory.Create(500));
  		arr.Add(tmp);

  		return result;
  	}
  	/// <summary>
  	/// Returns eight reward mappings in a fixed order, with amounts chosen from three level
  	/// brackets: below 60, 60 to 79, and 80 or more. Example: level 70 gives gem 20, money 300000,
  	/// item 52449, talent 3000, money 100000, gem 50, totem_chip 200 and rep 300.
  	/// </summary>
  	static object CALC_DONATE_INFO(int level)
  	{
  		LPCValue result = LPCValueFactory.CreateArray();
  		LPCArray arr = result.AsArray;
  		LPCValue tmp;
  		
  		// 元宝
  		tmp = LPCValueFactory.CreateMapping();
  		tmp.AsMapping.Add("type", LPCValueFactory.Create("gem"));
  		// This entry uses only two brackets: 20 from level 60 on and 10 below it, with no further
  		// step at 80.
  		tmp.AsMapping.Add("amount", (level >= 60)?(LPCValueFactory.Create(20)):(LPCValueFactory.Create(10)));
  		arr.Add(tmp);

  		// 金钱
  		tmp = LPCValueFactory.CreateMapping();
  		tmp.AsMapping.Add("type", LPCValueFactory.Create("money"));
  		if(level >= 80) tmp.AsMapping.Add("amount", LPCValueFactory.Create(500000));
  		else if(level >= 60) tmp.AsMapping.Add("amount", LPCValueFactory.Create(300000));
  		else tmp.AsMapping.Add("amount", LPCValueFactory.Create(200000));
  		arr.Add(tmp);

  		// 物品  		
  		tmp = LPCValueFactory.CreateMapping();
  		// This slot changes shape by bracket. Item mappings carry class_id, color and desc, while
  		// the below-60 case is a plain rep amount, so readers must check "type" before reading
  		// other keys.
  		if(level >= 80) 
  		{
  			tmp.AsMapping.Add("type", LPCValueFactory.Create("item"));
  			tmp.AsMapping.Add("class_id", LPCValueFactory.Create(52450));
  			tmp.AsMapping.Add("color", LPCValueFactory.Create(194));	
  			tmp.AsMapping.Add("amount", LPCValueFactory.Create(1));
  			tmp.AsMapping.Add("desc", LPCValueFactory.Create(L.CALC_DONATE_INFO_2));
  		}
  		else if(level >= 60) 
  		{
  			tmp.AsMapping.Add("type", LPCValueFactory.Create("item"));
  			tmp.AsMapping.Add("class_id", LPCValueFactory.Create(52449));
	  		tmp.AsMapping.Add("color", LPCValueFactory.Create(194));	
  			tmp.AsMapping.Add("amount", LPCValueFactory.Create(1));
  			tmp.AsMapping.Add("desc", LPCValueFactory.Create(L.CALC_DONATE_INFO_1));
  		}
  		else
  		{
  			tmp.AsMapping.Add("type", LPCValueFactory.Create("rep"));
  			tmp.AsMapping.Add("amount", LPCValueFactory.Create(30));
  		}
  		arr.Add(tmp);

  		// 天赋点数
  		tmp = LPCValueFactory.CreateMapping();
  		tmp.AsMapping.Add("type", LPCValueFactory.Create("talent"));
  		if(level >= 80) tmp.AsMapping.Add("amount", LPCValueFactory.Create(4000));
  		else if(level >= 60) tmp.AsMapping.Add("amount", LPCValueFactory.Create(3000));
  		else tmp.AsMapping.Add("amount", LPCValueFactory.Create(2500));
  		arr.Add(tmp);
  		
  		// 金钱
  		tmp = LPCValueFactory.CreateMapping();
  		tmp.AsMapping.Add("type", LPCValueFactory.Create("money"));
  		if(level >= 80) tmp.AsMapping.Add("amount", LPCValueFactory.Create(200000));
  		else if(level >= 60) tmp.AsMapping.Add("amount", LPCValueFactory.Create(100000));
  		else tmp.AsMapping.Add("amount", LPCValueFactory.Create(50000));
  		arr.Add(tmp);
  		
  		// 元宝
  		tmp = LPCValueFactory.CreateMapping();
  		tmp.AsMapping.Add("type", LPCValueFactory.Create("gem"));
  		// Fixed at 50 for every level.
  		tmp.AsMapping.Add("amount", LPCValueFactory.Create(50));
  		arr.Add(tmp);

  		// 斗志紫晶、天赋
  		tmp = LPCValueFactory.CreateMapping();
  		// The type itself switches here, from talent below 60 to totem_chip from 60 on.
  		if(level >= 80) 
  		{
  			tmp.AsMapping.Add("type", LPCValueFactory.Create("totem_chip"));
  			tmp.AsMapping.Add("amount", LPCValueFactory.Create(300));
  		}
  		else if(level >= 60) 
  		{
  			tmp.AsMapping.Add("type", LPCValueFactory.Create("totem_chip"));
  			tmp.AsMapping.Add("amount", LPCValueFactory.Create(200));
  		}
  		else
  		{
  			tmp.AsMapping.Add("type", LPCValueFactory.Create("talent"));
  			tmp.AsMapping.Add("amount", LPCValueFactory.Create(500));
  		}
  		arr.Add(tmp);

  		// 名声
  		tmp = LPCValueFactory.CreateMapping();
  		tmp.AsMapping.Add("type", LPCValueFactory.Create("rep"));
  		if(level >= 80) tmp.AsMapping.Add("amount", LPCValueFactory.Create(500));
  		else if(level >= 60) tmp.AsMapping.Add("amount", LPCValueFactory.Create(300));
  		else tmp.AsMapping.Add("amount", LPCValueFactory.Create(150));
  		arr.Add(tmp);
  		return result;
  	}
  	
  	/// <summary>
  	/// Returns two pairs that share one amount: the Formula value for user_level times a banded
  	/// rate of level.
  	/// </summary>
  	static object CALC_DRAGON_DETER_BREATH(int level, int user_level)
  	{
  		LPCValue prop_list = LPCValueFactory.CreateArray();
        //用户最大 HP
  		int user_maxhp = Formula<int>("CALC_LEVEL_MAX_HP",new object[]{user_level});
  		// Clamping to 0..99 keeps the bands below in range. The last band is capped at 19 levels,
  		// so level 99 fills it exactly.
  		level = Math.Min(99, Math.Max(0, level));
  		// The per-level rate rises by 0.0005 every 20 levels. Level 45 gives 20*0.0015 + 20*0.002
  		// + 5*0.0025 = 0.0825, and level 99 gives 0.2465.
  		float prop = 0.0015f * Math.Min(20, level) + 0.002f * Math.Min(20, Math.Max(level - 20, 0)) + 0.0025f * Math.Min(20, Math.Max(level - 40, 0)) + 0.003f * Math.Min(20, Math.Max(level - 60, 0)) + 0.0035f * Math.Min(19, Math.Max(level - 80, 0));
  		//给予的属性
  		LPCValue tmp;
  		tmp =LPCValueFactory.CreateArray();
  		tmp.AsArray.Add(LPCValueFactory.Create(2773));
  		// The float product is truncated toward zero, so level 0 or a small Formula value gives 0.
  		tmp.AsArray.Add(LPCValueFactory.Create((int)(user_maxhp * prop)));
  		prop_list.AsArray.Add(tmp);
        tmp =LPCValueFactory.CreateArray();
  		tmp.AsArray.Add(LPCValueFactory.Create(521));
  		tmp.AsArray.Add(LPCValueFactory.Create((int)(user_maxhp * prop)));
  		prop_list.AsArray.Add(tmp);
        
        return prop_list;
  	}
  	
  	/// <summary>
  	/// Uses the same clamp and banded rate as CALC_DRAGON_DETER_BREATH, applied to a different pair
  	/// of ids.
  	/// </summary>
  	static object CALC_DRAGON_DRACONIC_MAGIC(int level, int user_level)
  	{
  		LPCValue prop_list = LPCValueFactory.CreateArray();
        //用户最大 HP
  		int user_maxhp = Formula<int>("CALC_LEVEL_MAX_HP",new object[]{user_level});
  		level = Math.Min(99, Math.Max(0, level));
  		float prop = 0.0015f * Math.Min(20, level) + 0.002f * Math.Min(20, Math.Max(level - 20, 0)) + 0.0025f * Math.Min(20, Math.Max(level - 40, 0)) + 0.003f * Math.Min(20, Math.Max(level - 60, 0)) + 0.0035f * Math.Min(19, Math.Max(level - 80, 0));
  		//给予的属性
  		LPCValue tmp;
  		//魔攻
  		tmp =LPCValueFactory.CreateArray();
  		tmp.AsArray.Add(LPCValueFactory.Create(26));
  		tmp.AsArray.Add(LPCValueFactory.Create((int)(user_maxhp * prop)));
  		prop_list.AsArray.Add(tmp);
        //魔抗
        tmp =LPCValueFactory.CreateArray();
  		tmp.AsArray.Add(LPCValueFactory.Create(2774));
  		tmp.AsArray.Add(LPCValueFactory.Create((int)(user_maxhp * prop)));
  		prop_list.AsArray.Add(tmp);
        
        return prop_list;
  	}
  	
  	static object CALC_DRAGON_ETERNAL(int level, int user_level)
  	{
  		LPCValue prop_list = LPCValueFactory.CreateArray();
        //用户最大 HP
  		int user_maxhp = Formula<int>("CALC_LEVEL_MAX_HP",new object[]{user_level});
  		level = Math.Min(99, Math.Max(0, level));
  		// Both rates follow the same bands as the shared dragon rate. eternal_hp_prop is exactly
  		// twice that rate and eternal_spirit_prop is 0.6 times it, so level 45 gives 0.165 and
  		// 0.0495.
  		float eternal_hp_prop = 0.003f * Math.Min(20, level) + 0.004f * Math.Min(20, Math.Max(level - 20, 0)) + 0.005f * Math.Min(20, Math.Max(level - 40, 0)) + 0.006f * Math.Min(20, Math.Max(level - 60, 0)) + 0.007f * Math.Min(19, Math.Max(level - 80, 0));
  		float eternal_spirit_prop = 0.0009f * Math.Min(20, level) + 0.0012f * Math.Min(20, Math.Max(level - 20, 0)) + 0.0015f * Math.Min(20, Math.Max(level - 40, 0)) + 0.0018f * Math.Min(20, Math.Max(level - 60, 0)) + 0.0021f * Math.Min(19, Math.Max(level - 80, 0));
  		//给予的属性
  		LPCValue tmp;
  		tmp =LPCValueFactory.CreateArray();
  		tmp.AsArray.Add(LPCValueFactory.Create(3));
  		tmp.AsArray.Add(LPCValueFactory.Create((int)(user_maxhp * eternal_hp_prop)));
  		prop_list.AsArray.Add(tmp);
        tmp =LPCValueFactory.CreateArray();
  		tmp.AsArray.Add(LPCValueFactory.Create(2787));
  		tmp.AsArray.Add(LPCValueFactory.Create((int)(user_maxhp * eternal_spirit_prop)));
  		prop_list.AsArray.Add(tmp);
        
        return prop_list;
  	}
  	
  	/// <summary>
  	/// Uses the same clamp and banded rate as CALC_DRAGON_DETER_BREATH, with one amount shared by
  	/// both ids.
  	/// </summary>
  	static object CALC_DRAGON_FORCE(int level, int user_level)
  	{
  		LPCValue prop_list = LPCValueFactory.CreateArray();
        //用户最大 HP
  		int user_maxhp = Formula<int>("CALC_LEVEL_MAX_HP",new object[]{user_level});
  		level = Math.Min(99, Math.Max(0, level));
  		float prop = 0.0015f * Math.Min(20, level) + 0.002f * Math.Min(20, Math.Max(level - 20, 0)) + 0.0025f * Math.Min(20, Math.Max(level - 40, 0)) + 0.003f * Math.Min(20, Math.Max(level - 60, 0)) + 0.0035f * Math.Min(19, Math.Max(level - 80, 0));
  		//给予的属性
  		LPCValue tmp;
  		tmp =LPCValueFactory.CreateArray();
  		tmp.AsArray.Add(LPCValueFactory.Create(25));
  		tmp.AsArray.Add(LPCValueFactory.Create((int)(user_maxhp * prop)));
  		prop_list.AsArray.Add(tmp);
  		tmp =LPCValueFactory.CreateArray();
  		tmp.AsArray.Add(LPCValueFactory.Create(2865));
  		tmp.AsArray.Add(LPCValueFactory.Create((int)(user_maxhp * prop)));
  		prop_list.AsArray.Add(tmp);
        
        return prop_list;
  	}
  	
  	/// <summary>
  	/// Again uses the shared banded rate, with one truncated amount reused for both ids.
  	/// </summary>
  	static object CALC_DRAGON_GEM_SCALES(int level, int user_level)
  	{
  		LPCValue prop_list = LPCValueFactory.CreateArray();
        //用户最大 HP
  		int user_maxhp = Formula<int>("CALC_LEVEL_MAX_HP",new object[]{user_level});
  		level = Math.Min(99, Math.Max(0, level));
  		float prop = 0.0015f * Math.Min(20, level) + 0.002f * Math.Min(20, Math.Max(level - 20, 0)) + 0.0025f * Math.Min(20, Math.Max(level - 40, 0)) + 0.003f * Math.Min(20, Math.Max(level - 60, 0)) + 0.0035f * Math.Min(19, Math.Max(level - 80, 0));
  		//给予的属性
  		LPCValue tmp;
  		tmp =LPCValueFactory.CreateArray();
  		tmp.AsArray.Add(LPCValueFactory.Create(10));
  		tmp.AsArray.Add(LPCValueFactory.Create((int)(user_maxhp * prop)));
  		prop_list.AsArray.Add(tmp);
  		tmp =LPCValueFactory.CreateArray();
  		tmp.AsArray.Add(LPCValueFactory.Create(2768));
  		tmp.AsArray.Add(LPCValueFactory.Create((int)(user_maxhp * prop)));
  		prop_list.AsArray.Add(tmp);
        
        return prop_list;
  	}
  	
  	static object CALC_DRAGON_JADE_WING(int level, int user_level)
  	{
  		LPCValue prop_list = LPCValueFactory.CreateArray();
        //用户最大 HP
  		int user_maxhp = Formula<int>("CALC_LEVEL_MAX_HP",new object[]{user_level});
  		level = Math.Min(99, Math.Max(0, level));
  		// toughness_prop uses the 0.0009 to 0.0021 bands also used for eternal_spirit_prop. The
  		// second rate starts at 0.0012 and steps by 0.0003 per band, so level 45 gives 0.063.
  		float toughness_prop = 0.0009f * Math.Min(20, level) + 0.0012f * Math.Min(20, Math.Max(level - 20, 0)) + 0.0015f * Math.Min(20, Math.Max(level - 40, 0)) + 0.0018f * Math.Min(20, Math.Max(level - 60, 0)) + 0.0021f * Math.Min(19, Math.Max(level - 80, 0));
  		float prop;
  		prop = 0.0012f * Math.Min(20, level) + 0.0015f * Math.Min(20, Math.Max(level - 20, 0)) + 0.0018f * Math.Min(20, Math.Max(level - 40, 0)) + 0.0021f * Math.Min(20, Math.Max(level - 60, 0)) + 0.0024f * Math.Min(19, Math.Max(level - 80, 0));
  		int intelligence_prop = (int)(user_maxhp * prop);
  		//给予的属性
  		LPCValue tmp;
  		//韧性
  		tmp =LPCValueFactory.CreateArray();
  		tmp.AsArray.Add(LPCValueFactory.Create(13));
  		tmp.AsArray.Add(LPCValueFactory.Create((int)(user_maxhp * toughness_prop)));
  		prop_list.AsArray.Add(tmp);
        tmp =LPCValueFactory.CreateArray();
  		tmp.AsArray.Add(LPCValueFactory.Create(2977));
  		tmp.AsArray.Add(LPCValueFactory.Create(intelligence_prop));
  		prop_list.AsArray.Add(tmp);
        
        return prop_list;
  	}

    /// <summary>
    /// Unlike the other dragon methods, this one does not call Formula. Both ids get 10 per clamped
    /// level, so 150 gives 990 and -3 gives 0.
    /// </summary>
    static object CALC_DRAGON_LEGEND_OF_THE_WAR(int level, int user_level)
    {
    	LPCValue prop_list = LPCValueFactory.CreateArray();
  		level = Math.Min(99, Math.Max(0, level));
  		//给予的属性
  		LPCValue tmp=LPCValueFactory.CreateArray();
  		tmp.AsArray.Add(LPCValueFactory.Create(2805));
  		tmp.AsArray.Add(LPCValueFactory.Create(10*level));
  		prop_list.AsArray.Add(tmp);
  		tmp =LPCValueFactory.CreateArray();
  		tmp.AsArray.Add(LPCValueFactory.Create(2786));
  		tmp.AsArray.Add(LPCValueFactory.Create(10*level));
  		prop_list.AsArray.Add(tmp);
    	return prop_list;
    }
  }

public partial class ScriptM {
    /// <summary>
    /// Builds an LPC array of mappings for a talent's stages; each mapping holds a "level" and a
    /// "prop" array. Scaled stages sit at levels 1, 6, 11, 16, 21 and 26. Each holds an id plus an
    /// amount that grows once skill_level passes the stage's threshold. Fixed stages sit at levels
    /// 10, 15, 20, 25 and 30. Each holds a five-element array whose last element counts up from 1
    /// to 5. The LPCValue wrapping the list is returned as object.
    /// </summary>
    private static object CALC_SYMZ_PROP(int skill_level)
    {
        // pending_prop holds a fixed stage that has been built but not yet appended. skill_level
        // decides whether it lands before or after the next scaled stage, and so sets the order of
        // the returned list.
        Logic.LPC.LPCValue pending_prop = null;
        Logic.LPC.LPCValue prop_list = Logic.LPC.LPCValueFactory.CreateArray();
        Logic.LPC.LPCArray prop_list_arr = prop_list.AsArray;

        // 属性加成1
        Logic.LPC.LPCValue stage_prop = Logic.LPC.LPCValueFactory.CreateArray();
        Logic.LPC.LPCValue stage = Logic.LPC.LPCValueFactory.CreateMapping();
        stage_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(3));
        // At skill_level 0 or below, the amount slot holds the string "?" rather than a number, so
        // readers of "prop" must accept either type there. Example: skill_level 4 gives 4*80 =
        // 320.
        if (skill_level > 0)
            stage_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(skill_level * 80));
        else
            stage_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create("?"));
        stage.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(1));
        stage.AsMapping.Add("prop", stage_prop);
        prop_list_arr.Add(stage);

        // 属性加成2
        stage_prop = Logic.LPC.LPCValueFactory.CreateArray();
        stage = Logic.LPC.LPCValueFactory.CreateMapping();
        stage_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(13));
        // Only levels past 5 count here. skill_level 8 gives (8-5)*30 = 90, while 5 or below gives
        // "?".
        if (skill_level > 5)
            stage_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create((skill_level - 5)*30));
        else
            stage_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create("?"));
        stage.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(6));
        stage.AsMapping.Add("prop", stage_prop);
        prop_list_arr.Add(stage);

        // 属性加成3
        Logic.LPC.LPCValue fixed_prop = Logic.LPC.LPCValueFactory.CreateArray();
        Logic.LPC.LPCValue fixed_stage = Logic.LPC.LPCValueFactory.CreateMapping();
        fixed_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(4693));
        fixed_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(200));
        fixed_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(22338));
        fixed_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(1));
        fixed_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(1));
        fixed_stage.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(10));
        fixed_stage.AsMapping.Add("prop", fixed_prop);
        pending_prop = fixed_stage;
        // Below level 11, the level-10 fixed stage is appended now, ahead of the level-11 stage.
        // Otherwise it stays pending for the check after that stage. Example: skill_level 5 orders
        // the list 1, 6, 10, 11, 15, 16, 20, 21, 25, 26, 30. skill_level 12 gives 1, 6, 11, 10,
        // 15, 16, 20, 21, 25, 26, 30.
        if (skill_level < 11)
            // 天赋不超过10级的情况
            if (pending_prop != null) {
                prop_list_arr.Add(pending_prop);
                pending_prop = null;
            }

        // 属性加成4
        stage_prop = Logic.LPC.LPCValueFactory.CreateArray();
        stage = Logic.LPC.LPCValueFactory.CreateMapping();
        stage_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(26));
        // skill_level 13 gives (13-10)*60 = 180. At 10 or below the slot holds "?".
        if (skill_level > 10)
            stage_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create((skill_level - 10)*60));
        else
            stage_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create("?"));
        stage.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(11));
        stage.AsMapping.Add("prop", stage_prop);
        prop_list_arr.Add(stage);
        // This second chance places a still-pending fixed stage after the scaled stage just added.
        // If the stage was already appended above, pending_prop is null and nothing happens.
        if (skill_level < 15)
            // 天赋不超过14级的情况
            if (pending_prop != null) {
                prop_list_arr.Add(pending_prop);
                pending_prop = null;
            }

        // 属性加成5
        fixed_prop = Logic.LPC.LPCValueFactory.CreateArray();
        fixed_stage = Logic.LPC.LPCValueFactory.CreateMapping();
        fixed_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(4693));
        fixed_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(200));
        fixed_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(22338));
        fixed_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(1));
        fixed_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(2));
        fixed_stage.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(15));
        fixed_stage.AsMapping.Add("prop", fixed_prop);
        pending_prop = fixed_stage;
        // The pattern matches the level-10 stage. With skill_level under 16, the level-15 fixed
        // stage is placed before the level-16 scaled stage; otherwise it waits for the check after
        // it.
        if (skill_level < 16)
            // 天赋不超过15级的情况
            if (pending_prop != null) {
                prop_list_arr.Add(pending_prop);
                pending_prop = null;
            }

        // 属性加成6
        stage_prop = Logic.LPC.LPCValueFactory.CreateArray();
        stage = Logic.LPC.LPCValueFactory.CreateMapping();
        stage_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(2996));
        // skill_level 18 gives (18-15)*20 = 60.
        if (skill_level > 15)
            stage_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create((skill_level - 15)*20));
        else
            stage_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create("?"));
        stage.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(16));
        stage.AsMapping.Add("prop", stage_prop);
        prop_list_arr.Add(stage);
        // A skill_level of 16 through 19 puts the level-15 fixed stage right after the level-16
        // scaled stage.
        if (skill_level < 20)
            // 天赋不超过19级的情况
            if (pending_prop != null) {
                prop_list_arr.Add(pending_prop);
                pending_prop = null;
            }

        // 属性加成7
        fixed_prop = Logic.LPC.LPCValueFactory.CreateArray();
        fixed_stage = Logic.LPC.LPCValueFactory.CreateMapping();
        fixed_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(4693));
        fixed_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(200));
        fixed_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(22338));
        fixed_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(1));
        fixed_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(3));
        fixed_stage.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(20));
        fixed_stage.AsMapping.Add("prop", fixed_prop);
        pending_prop = fixed_stage;
        // With skill_level 20 or lower, the level-20 fixed stage goes ahead of the level-21 scaled
        // stage.
        if (skill_level < 21)
            // 天赋不超过20级的情况
            if (pending_prop != null) {
                prop_list_arr.Add(pending_prop);
                pending_prop = null;
            }

        // 属性加成8
        stage_prop = Logic.LPC.LPCValueFactory.CreateArray();
        stage = Logic.LPC.LPCValueFactory.CreateMapping();
        stage_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(2981));
        // skill_level 22 gives (22-20)*20 = 40.
        if (skill_level > 20)
            stage_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create((skill_level - 20)*20));
        else
            stage_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create("?"));
        stage.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(21));
        stage.AsMapping.Add("prop", stage_prop);
        prop_list_arr.Add(stage);
        if (skill_level < 25)
            // 天赋不超过24级的情况
            if (pending_prop != null) {
                prop_list_arr.Add(pending_prop);
                pending_prop = null;
            }

        // 属性加成9
        fixed_prop = Logic.LPC.LPCValueFactory.CreateArray();
        fixed_stage = Logic.LPC.LPCValueFactory.CreateMapping();
        fixed_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(4693));
        fixed_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(200));
        fixed_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(22338));
        fixed_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(1));
        fixed_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(4));
        fixed_stage.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(25));
        fixed_stage.AsMapping.Add("prop", fixed_prop);
        pending_prop = fixed_stage;
        // With skill_level 25 or lower, the level-25 fixed stage goes ahead of the level-26 scaled
        // stage.
        if (skill_level < 26)
            // 天赋不超过25级的情况
            if (pending_prop != null) {
                prop_list_arr.Add(pending_prop);
                pending_prop = null;
            }

        // 属性加成10
        stage_prop = Logic.LPC.LPCValueFactory.CreateArray();
        stage = Logic.LPC.LPCValueFactory.CreateMapping();
        stage_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(2787));
        // skill_level 27 gives (27-25)*60 = 120.
        if (skill_level > 25)
            stage_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create((skill_level - 25)*60));
        else
            stage_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create("?"));
        stage.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(26));
        stage.AsMapping.Add("prop", stage_prop);
        prop_list_arr.Add(stage);
        if (skill_level < 30)
            // 天赋不超过29级的情况
            if (pending_prop != null) {
                prop_list_arr.Add(pending_prop);
                pending_prop = null;
            }

        // 属性加成11
        fixed_prop = Logic.LPC.LPCValueFactory.CreateArray();
        fixed_stage = Logic.LPC.LPCValueFactory.CreateMapping();
        fixed_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(4693));
        fixed_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(200));
        fixed_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(22338));
        fixed_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(1));
        fixed_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(5));
        fixed_stage.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(30));
        fixed_stage.AsMapping.Add("prop", fixed_prop);
        // The level-30 fixed stage is appended unconditionally and always comes last. It skips the
        // pending step because no scaled stage follows it.
        prop_list_arr.Add(fixed_stage);
        return prop_list;
    }

    /// <summary>
    /// Returns a localized description string, not a number. The text comes from PropM.GetPropDesc
    /// applied to a two-element [id, amount] array.
    /// </summary>
    private static object CALC_TALENT_CEREMONY_PRESIDE(int level)
    {
        string desc = System.String.Empty;
        // The level is clamped to 0..20 before scaling. Level 25 is described as level 20, giving
        // 4f*20 = 80; negative levels give 0.
        level = System.Math.Min(20, System.Math.Max(0, level));
        Logic.LPC.LPCValue base_prop = Logic.LPC.LPCValueFactory.CreateArray();
        base_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(3607));
        // The amount is created from a float, so GetPropDesc receives a float value here, not an
        // int.
        base_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(4f*level));
        desc = System.String.Format(L.CALC_TALENT_CEREMONY_PRESIDE_1, Logic.PropM.GetPropDesc(base_prop));
        return desc;
    }

    /// <summary>
    /// Returns a three-part description string. The parts are the clamped level, half a percent of
    /// the player's max HP per level, and 5 per level.
    /// </summary>
    private static object CALC_TALENT_CRAZY_GROWTH(int level)
    {
        string desc = System.String.Empty;
        // Max HP comes from the CALC_LEVEL_MAX_HP formula applied to the current user's "level"
        // attribute, not to the talent level. The method therefore depends on Logic.ME.user being
        // available when it runs.
        int user_level = Logic.ME.user.QueryAttrib("level");
        int max_hp = Formula<int>("CALC_LEVEL_MAX_HP", user_level);
        // Only the talent level is clamped to 0..20; max_hp is used as the formula returns it.
        level = System.Math.Min(20, System.Math.Max(0, level));
        desc = System.String.Format(L.CALC_TALENT_CRAZY_GROWTH_1, level);
        // The float product is truncated by the int cast. Level 10 with max_hp 2001 gives 100.05,
        // shown as 100. Level 20 with max_hp 3000 gives 300.
        desc += System.String.Format(L.CALC_TALENT_CRAZY_GROWTH_2, (int)((0.005f) * level * max_hp));
        // The third part grows linearly: level 20 gives 100, level 0 gives 0.
        desc += System.String.Format(L.CALC_TALENT_CRAZY_GROWTH_3, 5 * level);
        return desc;
    }

    /// <summary>
    /// This follows the same computation as CALC_TALENT_CRAZY_GROWTH, with its own format strings.
    /// Level 7 and max_hp 1000 fill the three parts with 7, 35 and 35.
    /// </summary>
    private static object CALC_TALENT_DEATH_CULT(int level)
    {
        string desc = System.String.Empty;
        int user_level = Logic.ME.user.QueryAttrib("level");
        int max_hp = Formula<int>("CALC_LEVEL_MAX_HP", user_level);
        level = System.Math.Min(20, System.Math.Max(0, level));
        desc = System.String.Format(L.CALC_TALENT_DEATH_CULT_1, level);
        desc += System.String.Format(L.CALC_TALENT_DEATH_CULT_2, (int)((0.005f) * level * max_hp));
        desc += System.String.Format(L.CALC_TALENT_DEATH_CULT_3, 5 * level);
        return desc;
    }

    /// <summary>
    /// This returns a GetPropDesc description, with the amount at 3f per clamped level. Level 20
    /// gives 60, and anything above 20 gives the same.
    /// </summary>
    private static object CALC_TALENT_FINANCIAL_EXPERTS(int level)
    {
        string desc = System.String.Empty;
        level = System.Math.Min(20, System.Math.Max(0, level));
        Logic.LPC.LPCValue base_prop = Logic.LPC.LPCValueFactory.CreateArray();
        base_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(3603));
        base_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(3f*level));
        desc = System.String.Format(L.CALC_TALENT_FINANCIAL_EXPERTS_1, Logic.PropM.GetPropDesc(base_prop));
        return desc;
    }

    /// <summary>
    /// The cost is passed straight through from COST.GetFastUpgradeTalentCost with both arguments
    /// unchanged. No clamping happens here.
    /// </summary>
    private static object CALC_TALENT_GEM_COST(int iCurNum, int iVipLv)
    {
        return COST.GetFastUpgradeTalentCost(iCurNum, iVipLv);
    }

    /// <summary>
    /// This follows the same computation as CALC_TALENT_CRAZY_GROWTH, with its own format strings.
    /// Level 12 and max_hp 500 give 12, 30 and 60.
    /// </summary>
    private static object CALC_TALENT_GOD_EDGE(int level)
    {
        string desc = System.String.Empty;
        int user_level = Logic.ME.user.QueryAttrib("level");
        int max_hp = Formula<int>("CALC_LEVEL_MAX_HP", user_level);
        level = System.Math.Min(20, System.Math.Max(0, level));
        desc = System.String.Format(L.CALC_TALENT_GOD_EDGE_1, level);
        desc += System.String.Format(L.CALC_TALENT_GOD_EDGE_2, (int)((0.005f) * level * max_hp));
        desc += System.String.Format(L.CALC_TALENT_GOD_EDGE_3, 5 * level);
        return desc;
    }

    /// <summary>
    /// This follows the same computation as CALC_TALENT_CRAZY_GROWTH, with its own format strings.
    /// Level 30 is clamped to 20, so max_hp 800 gives 20, 80 and 100.
    /// </summary>
    private static object CALC_TALENT_HEART_SWARM(int level)
    {
        string desc = System.String.Empty;
        int user_level = Logic.ME.user.QueryAttrib("level");
        int max_hp = Formula<int>("CALC_LEVEL_MAX_HP", user_level);
        level = System.Math.Min(20, System.Math.Max(0, level));
        desc = System.String.Format(L.CALC_TALENT_HEART_SWARM_1, level);
        desc += System.String.Format(L.CALC_TALENT_HEART_SWARM_2, (int)((0.005f) * level * max_hp));
        desc += System.String.Format(L.CALC_TALENT_HEART_SWARM_3, 5 * level);
        return desc;
    }

    /// <summary>
    /// This follows the same computation as CALC_TALENT_CRAZY_GROWTH, with its own format strings.
    /// Level 1 and max_hp 150 give 1, 0 (0.75 truncated) and 5.
    /// </summary>
    private static object CALC_TALENT_HEROIC_SPIRIT(int level)
    {
        string desc = System.String.Empty;
        int user_level = Logic.ME.user.QueryAttrib("level");
        int max_hp = Formula<int>("CALC_LEVEL_MAX_HP", user_level);
        level = System.Math.Min(20, System.Math.Max(0, level));
        desc = System.String.Format(L.CALC_TALENT_HEROIC_SPIRIT_1, level);
        desc += System.String.Format(L.CALC_TALENT_HEROIC_SPIRIT_2, (int)((0.005f) * level * max_hp));
        desc += System.String.Format(L.CALC_TALENT_HEROIC_SPIRIT_3, 5 * level);
        return desc;
    }

    /// <summary>
    /// The amount grows by 4.5f per clamped level, so odd levels yield fractions. Level 3 gives
    /// 13.5.
    /// </summary>
    private static object CALC_TALENT_LANGUAGE_SACRED_TREE(int level)
    {
        string desc = System.String.Empty;
        level = System.Math.Min(20, System.Math.Max(0, level));
        Logic.LPC.LPCValue base_prop = Logic.LPC.LPCValueFactory.CreateArray();
        base_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(3604));
        base_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(4.5f*level));
        desc = System.String.Format(L.CALC_TALENT_LANGUAGE_SACRED_TREE_1, Logic.PropM.GetPropDesc(base_prop));
        return desc;
    }

    /// <summary>
    /// This returns a GetPropDesc description, with the amount at 3f per clamped level. Level 8
    /// gives 24.
    /// </summary>
    private static object CALC_TALENT_LEARNING_MASTER(int level)
    {
        string desc = System.String.Empty;
        level = System.Math.Min(20, System.Math.Max(0, level));
        Logic.LPC.LPCValue base_prop = Logic.LPC.LPCValueFactory.CreateArray();
        base_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(3602));
        base_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(3f*level));
        desc = System.String.Format(L.CALC_TALENT_LEARNING_MASTER_1, Logic.PropM.GetPropDesc(base_prop));
        return desc;
    }

    /// <summary>
    /// This follows the same computation as CALC_TALENT_CRAZY_GROWTH, with its own format strings.
    /// Level 4 and max_hp 2500 give 4, 50 and 20.
    /// </summary>
    private static object CALC_TALENT_LORD_CHAOS(int level)
    {
        string desc = System.String.Empty;
        int user_level = Logic.ME.user.QueryAttrib("level");
        int max_hp = Formula<int>("CALC_LEVEL_MAX_HP", user_level);
        level = System.Math.Min(20, System.Math.Max(0, level));
        desc = System.String.Format(L.CALC_TALENT_LORD_CHAOS_1, level);
        desc += System.String.Format(L.CALC_TALENT_LORD_CHAOS_2, (int)((0.005f) * level * max_hp));
        desc += System.String.Format(L.CALC_TALENT_LORD_CHAOS_3, 5 * level);
        return desc;
    }

    /// <summary>
    /// This returns a GetPropDesc description, with the amount at 4f per clamped level. Level 15
    /// gives 60.
    /// </summary>
    private static object CALC_TALENT_RICH_RESOURCES(int level)
    {
        string desc = System.String.Empty;
        level = System.Math.Min(20, System.Math.Max(0, level));
        Logic.LPC.LPCValue base_prop = Logic.LPC.LPCValueFactory.CreateArray();
        base_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(3609));
        base_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(4f*level));
        desc = System.String.Format(L.CALC_TALENT_RICH_RESOURCES_1, Logic.PropM.GetPropDesc(base_prop));
        return desc;
    }

    /// <summary>
    /// This returns a GetPropDesc description, with the amount at 3f per clamped level. Level 20
    /// gives 60.
    /// </summary>
    private static object CALC_TALENT_SCROLL_USE(int level)
    {
        string desc = System.String.Empty;
        level = System.Math.Min(20, System.Math.Max(0, level));
        Logic.LPC.LPCValue base_prop = Logic.LPC.LPCValueFactory.CreateArray();
        base_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(3606));
        base_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(3f*level));
        desc = System.String.Format(L.CALC_TALENT_SCROLL_USE_1, Logic.PropM.GetPropDesc(base_prop));
        return desc;
    }

    /// <summary>
    /// The result is linear with no clamping. skill_level 5 gives 45, 0 gives 30, and negative
    /// input gives less than 30.
    /// </summary>
    private static object CALC_TALENT_SKILL_MAX_LEVEL(int skill_level)
    {
        return (skill_level * 3) + 30;
    }

    /// <summary>
    /// The amount grows by 3.5f per clamped level. Level 5 gives 17.5.
    /// </summary>
    private static object CALC_TALENT_SOUL_COLLECTION(int level)
    {
        string desc = System.String.Empty;
        level = System.Math.Min(20, System.Math.Max(0, level));
        Logic.LPC.LPCValue base_prop = Logic.LPC.LPCValueFactory.CreateArray();
        base_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(3605));
        base_prop.AsArray.Add(Logic.LPC.LPCValueFactory.Create(3.5f*level));
        desc = System.String.Format(L.CALC_TALENT_SOUL_COLLECTION_1, Logic.PropM.GetPropDesc(base_prop));
        return desc;
    }

    /// <summary>
    /// The requirement steps up in bands of ten levels, chosen by the first matching range. Level
    /// 35 falls in 30..39 and returns 12000. Level 119 returns 300000.
    /// </summary>
    private static object CALC_TALENT_UPGRADE_REQUEST(int level)
    {
        if (level >= 0 && level < 10)
        {
            return 3000;
        }
        else if (level >= 10 && level < 20)
        {
            return 5000;
        }
        else if (level >= 20 && level < 30)
        {
            return 8000;
        }
        else if (level >= 30 && level < 40)
        {
            return 12000;
        }
        else if (level >= 40 && level < 50)
        {
            return 16000;
        }
        else if (level >= 50 && level < 60)
        {
            return 20000;
        }
        else if (level >= 60 && level < 70)
        {
            return 25000;
        }
        else if (level >= 70 && level < 80)
        {
            return 40000;
        }
        else if (level >= 80 && level < 90)
        {
            return 60000;
        }
        else if (level >= 90 && level < 100)
        {
            return 120000;
        }
        else if (level >= 100 && level < 110)
        {
            return 200000;
        }
        else if (level >= 110 && level < 120)
        {
            return 300000;
        }
        else
        {
            // Negative levels and levels of 120 or more match no band and return 0.
            return 0;
        }
    }

    private static object CALC_TALENT_WAR_LEGENDS(int level)
    {
        string desc = System.String.Empty;
        int user_level = Logic.ME.user.QueryAttrib("level");
        int max_hp = Formula<int>("CALC_LEVEL_MAX_HP", user_level);
        level = System.Math.Min(20, System.Math.Max(0, level));
        desc = System.String.Format(L.CALC_TALENT_WAR_LEGENDS_1, level);
        desc += System.String.Format(L.CALC_TALENT_WAR_LEGENDS_2, (int)((0.005f) * level * max_hp));
        desc += System.String.Format(L.CALC_TALENT_WAR_LEGENDS_3, 5 * level);
        return desc;
    }

    /// <summary>
    /// Builds a list of mappings, each with "level", "content" and "title". The first entries cover
    /// bonuses already reached; the last ones cover the unlock levels of upcoming skills, sorted by
    /// level. user_level only feeds the max HP formula, while level drives every table lookup.
    /// </summary>
    private static object CALC_TALENT_WHEEL_DEFENSE(int level, int user_level)
    {
        Logic.LPC.LPCValue return_value = Logic.LPC.LPCValueFactory.CreateArray();
        int max_hp = Formula<int>("CALC_LEVEL_MAX_HP", user_level);
        // Clamping to 0..120 keeps level/10 within 0..12. That index is used for each 13-element
        // lookup table below; without the clamp, levels of 130 or more would index past the end.
        level = System.Math.Min(120, System.Math.Max(0, level));
        // The rate per level rises with every band of 20 levels: 0.25% for levels 1..20, then
        // 0.40%, 0.55%, 0.70%, 0.85% and 1.00%. Level 50 gives 0.0025*20 + 0.0040*20 + 0.0055*10 =
        // 0.185.
        float increment = (0.0025f)*System.Math.Min(20, level) + (0.0040f)*System.Math.Min(20, System.Math.Max(level - 20, 0))
            + (0.0055f)*System.Math.Min(20, System.Math.Max(level - 40, 0)) + (0.0070f)*System.Math.Min(20, System.Math.Max(level - 60, 0))
            + (0.0085f)*System.Math.Min(20, System.Math.Max(level - 80, 0)) + (0.0100f)*System.Math.Min(20, System.Math.Max(level - 100, 0));
        // The float result is truncated. Level 50 with max_hp 1000 gives 185.
        int base_add_num = (int)(max_hp * increment);
        string desc = System.String.Format(L.CALC_TALENT_WHEEL_DEFENSE_1, base_add_num);
        string title = L.CALC_TALENT_WHEEL_DEFENSE_2;
        Logic.LPC.LPCValue entry = Logic.LPC.LPCValueFactory.CreateMapping();
        // This level-0 entry is added at every level, so the list is never empty.
        entry.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(0));
        entry.AsMapping.Add("content", Logic.LPC.LPCValueFactory.Create(desc));
        entry.AsMapping.Add("title", Logic.LPC.LPCValueFactory.Create(title));
        return_value.AsArray.Add(entry); 

        int level_index = 0;
        // Reached entries are appended in the order 30, then 10, then 50, not sorted by level.
        if (level >= 30)
        {
            // The table is indexed by tens of level, and its value is appended to the localized
            // text. Level 47 uses index 4 and shows 10; level 120 uses index 12 and shows 45.
            level_index = new int[]{0,0,0,5,10,10,15,20,25,30,35,40,45}[level/10];
            desc = L.CALC_TALENT_WHEEL_DEFENSE_3 + level_index;
            title = L.CALC_TALENT_WHEEL_DEFENSE_4;
            entry = Logic.LPC.LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(30));
            entry.AsMapping.Add("content", Logic.LPC.LPCValueFactory.Create(desc));
            entry.AsMapping.Add("title", Logic.LPC.LPCValueFactory.Create(title));
            return_value.AsArray.Add(entry); 
        }

        if (level >= 10)
        {
            // Level 47 shows 4. From level 60 the value rises by 2 per ten levels, reaching 19 at
            // 120.
            level_index = new int[]{0,1,2,3,4,5,7,9,11,13,15,17,19}[level/10];
            desc = L.CALC_TALENT_WHEEL_DEFENSE_5 + level_index;
            title = L.CALC_TALENT_WHEEL_DEFENSE_6;
            entry = Logic.LPC.LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(10));
            entry.AsMapping.Add("content", Logic.LPC.LPCValueFactory.Create(desc));
            entry.AsMapping.Add("title", Logic.LPC.LPCValueFactory.Create(title));
            return_value.AsArray.Add(entry); 
        }

        if (level >= 50)
        {
            desc = L.CALC_TALENT_WHEEL_DEFENSE_7;
            title = L.CALC_TALENT_WHEEL_DEFENSE_8;
            entry = Logic.LPC.LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(50));
            entry.AsMapping.Add("content", Logic.LPC.LPCValueFactory.Create(desc));
            entry.AsMapping.Add("title", Logic.LPC.LPCValueFactory.Create(title));
            return_value.AsArray.Add(entry); 
        }

        // 第一个奇数级技能固定开启等级
        int level_index1 = new int[]{30,30,30,40,60,60,70,80,90,100,110,120,120}[level/10];
        // level_index1 comes from the table above, indexed by tens of level, and gives the unlock
        // level shown for the first odd skill. Level 5 gives 30 and level 45 gives 60.
        desc = L.CALC_TALENT_WHEEL_DEFENSE_9;
        title = L.CALC_TALENT_WHEEL_DEFENSE_10;
        Logic.LPC.LPCValue odd_entry = Logic.LPC.LPCValueFactory.CreateMapping();
        odd_entry.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(level_index1));
        odd_entry.AsMapping.Add("content", Logic.LPC.LPCValueFactory.Create(desc));
        odd_entry.AsMapping.Add("title", Logic.LPC.LPCValueFactory.Create(title));
        
        // 第二级技能固定开启等级
        int level_index2 = (level/10+1)*10;  
        // level_index2 is the next multiple of 10 strictly above level: 45 gives 50 and 50 gives
        // 60. The suffix table appends 1 below level 50 and 2 from 50 on.
        level_index = new int[]{1,1,1,1,1,2,2,2,2,2,2,2,2}[level/10];
        desc = L.CALC_TALENT_WHEEL_DEFENSE_11+level_index;
        title = L.CALC_TALENT_WHEEL_DEFENSE_12;
        Logic.LPC.LPCValue second_entry = Logic.LPC.LPCValueFactory.CreateMapping();
        second_entry.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(level_index2));
        second_entry.AsMapping.Add("content", Logic.LPC.LPCValueFactory.Create(desc));
        second_entry.AsMapping.Add("title", Logic.LPC.LPCValueFactory.Create(title));

        // 千年技能固定开启等级
        int level_index3 = 50; 
        desc = L.CALC_TALENT_WHEEL_DEFENSE_13;
        title = L.CALC_TALENT_WHEEL_DEFENSE_14;
        Logic.LPC.LPCValue millennium_entry = Logic.LPC.LPCValueFactory.CreateMapping();
        millennium_entry.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(level_index3));
        millennium_entry.AsMapping.Add("content", Logic.LPC.LPCValueFactory.Create(desc));
        millennium_entry.AsMapping.Add("title", Logic.LPC.LPCValueFactory.Create(title));
        // At level 120 only the entries already reached are returned. The three upcoming entries
        // built above are discarded.
        if (level >= 120)
            return return_value;
        // Below 50, all three upcoming entries are appended, ordered by the level each opens at.
        if (level < level_index3)
        {
            if (level_index1 > level_index2 && level_index1 < level_index3)
            {
                // Example: at level 5, level_index1 30 lies between level_index2 10 and 50. The
                // order becomes second (10), odd (30), millennium (50).
                return_value.AsArray.Add(second_entry);
                return_value.AsArray.Add(odd_entry);
                return_value.AsArray.Add(millennium_entry);
            }
            else if (level_index1 > level_index3 && level_index2 == level_index3)
            {
                // Example: at level 45, level_index1 is 60 and level_index2 equals 50. The order
                // becomes second (50), millennium (50), odd (60).
                return_value.AsArray.Add(second_entry);
                return_value.AsArray.Add(millennium_entry);
                return_value.AsArray.Add(odd_entry);
            }
            else
            {
                // At levels 20..39 the two computed levels are equal, 30 and 30 or 40 and 40, so
                // the odd entry is listed first.
                return_value.AsArray.Add(odd_entry);
                return_value.AsArray.Add(second_entry);
                return_value.AsArray.Add(millennium_entry);
            }
        }
        else
        {
            // From 50 to 119 only the odd and second entries are added, and the two levels always
            // match. Level 55 gives 60 and 60; level 115 gives 120 and 120.
            return_value.AsArray.Add(odd_entry);
            return_value.AsArray.Add(second_entry);
        }

        return return_value;
    }

    /// <summary>
    /// This mirrors CALC_TALENT_WHEEL_DEFENSE. Here the fixed upcoming level is 40 instead of 50,
    /// with slightly different tables, so the ordering cases trigger at other levels.
    /// </summary>
    private static object CALC_TALENT_WHEEL_INTELLIGENCE(int level, int user_level)
    {
        Logic.LPC.LPCValue return_value = Logic.LPC.LPCValueFactory.CreateArray();
        int max_hp = Formula<int>("CALC_LEVEL_MAX_HP", user_level);
        // The clamp keeps level/10 between 0 and 12, within each 13-element table below. The HP
        // increment uses the same band rates as the defense variant.
        level = System.Math.Min(120, System.Math.Max(0, level));
        float increment = (0.0025f)*System.Math.Min(20, level) + (0.0040f)*System.Math.Min(20, System.Math.Max(level - 20, 0))
            + (0.0055f)*System.Math.Min(20, System.Math.Max(level - 40, 0)) + (0.0070f)*System.Math.Min(20, System.Math.Max(level - 60, 0))
            + (0.0085f)*System.Math.Min(20, System.Math.Max(level - 80, 0)) + (0.0100f)*System.Math.Min(20, System.Math.Max(level - 100, 0));
        // Level 40 gives 0.0025*20 + 0.0040*20 = 0.13. With max_hp 1000 that is 130.
        int base_add_num = (int)(max_hp * increment);
        string desc = System.String.Format(L.CALC_TALENT_WHEEL_INTELLIGENCE_1, base_add_num);
        string title = L.CALC_TALENT_WHEEL_INTELLIGENCE_2;
        Logic.LPC.LPCValue entry = Logic.LPC.LPCValueFactory.CreateMapping();
        entry.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(0));
        entry.AsMapping.Add("content", Logic.LPC.LPCValueFactory.Create(desc));
        entry.AsMapping.Add("title", Logic.LPC.LPCValueFactory.Create(title));
        return_value.AsArray.Add(entry);

        int level_index = 0;
        // Reached entries are appended in the order 30, 10, 40. The 40 entry replaces the defense
        // variant's 50.
        if (level >= 30)
        {
            // Unlike the defense table, levels 40..49 show 5 here rather than 10. Level 120 shows
            // 45.
            level_index = new int[]{0,0,0,5,5,10,15,20,25,30,35,40,45}[level/10];
            desc = L.CALC_TALENT_WHEEL_INTELLIGENCE_3 + level_index;
            title = L.CALC_TALENT_WHEEL_INTELLIGENCE_4;
            entry = Logic.LPC.LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(30));
            entry.AsMapping.Add("content", Logic.LPC.LPCValueFactory.Create(desc));
            entry.AsMapping.Add("title", Logic.LPC.LPCValueFactory.Create(title));
            return_value.AsArray.Add(entry); 
        }

        if (level >= 10)
        {
            // Level 35 shows 3 and level 120 shows 19, the same as the defense table.
            level_index = new int[]{0,1,2,3,4,5,7,9,11,13,15,17,19}[level/10];
            desc = L.CALC_TALENT_WHEEL_INTELLIGENCE_5 + level_index;
            title = L.CALC_TALENT_WHEEL_INTELLIGENCE_6;
            entry = Logic.LPC.LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(10));
            entry.AsMapping.Add("content", Logic.LPC.LPCValueFactory.Create(desc));
            entry.AsMapping.Add("title", Logic.LPC.LPCValueFactory.Create(title));
            return_value.AsArray.Add(entry); 
        }

        if (level >= 40)
        {
            desc = L.CALC_TALENT_WHEEL_INTELLIGENCE_7;
            title = L.CALC_TALENT_WHEEL_INTELLIGENCE_8;
            entry = Logic.LPC.LPCValueFactory.CreateMapping();
            entry.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(40));
            entry.AsMapping.Add("content", Logic.LPC.LPCValueFactory.Create(desc));
            entry.AsMapping.Add("title", Logic.LPC.LPCValueFactory.Create(title));
            return_value.AsArray.Add(entry); 
        }

        // 第一个奇数级技能固定开启等级
        int level_index1 = new int[]{30,30,30,50,50,60,70,80,90,100,110,120,120}[level/10];
        // level_index1 comes from the table above, indexed by tens of level. Levels 30..49 both
        // map to 50 here.
        desc = L.CALC_TALENT_WHEEL_INTELLIGENCE_9;
        title = L.CALC_TALENT_WHEEL_INTELLIGENCE_10;
        Logic.LPC.LPCValue odd_entry = Logic.LPC.LPCValueFactory.CreateMapping();
        odd_entry.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(level_index1));
        odd_entry.AsMapping.Add("content", Logic.LPC.LPCValueFactory.Create(desc));
        odd_entry.AsMapping.Add("title", Logic.LPC.LPCValueFactory.Create(title));
        
        // 第二级技能固定开启等级
        int level_index2 = (level/10+1)*10;  
        // level_index2 is the next multiple of 10 above level: 35 gives 40. The suffix switches
        // from 1 to 2 at level 50, even though this variant's fixed level is 40.
        level_index = new int[]{1,1,1,1,1,2,2,2,2,2,2,2,2}[level/10];
        desc = L.CALC_TALENT_WHEEL_INTELLIGENCE_11+level_index;
        title = L.CALC_TALENT_WHEEL_INTELLIGENCE_12;
        Logic.LPC.LPCValue second_entry = Logic.LPC.LPCValueFactory.CreateMapping();
        second_entry.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(level_index2));
        second_entry.AsMapping.Add("content", Logic.LPC.LPCValueFactory.Create(desc));
        second_entry.AsMapping.Add("title", Logic.LPC.LPCValueFactory.Create(title));
        
        // 千年技能固定开启等级
        int level_index3 = 40; 
        desc = L.CALC_TALENT_WHEEL_INTELLIGENCE_13;
        title = L.CALC_TALENT_WHEEL_INTELLIGENCE_14;
        Logic.LPC.LPCValue millennium_entry = Logic.LPC.LPCValueFactory.CreateMapping();
        millennium_entry.AsMapping.Add("level", Logic.LPC.LPCValueFactory.Create(level_index3));
        millennium_entry.AsMapping.Add("content", Logic.LPC.LPCValueFactory.Create(desc));
        millennium_entry.AsMapping.Add("title", Logic.LPC.LPCValueFactory.Create(title));
        // At level 120 only the entries already reached are returned.
        if (level >= 120)
            return return_value;
        // Below 40, all three upcoming entries are appended in order of unlock level.
        if (level < level_index3)
        {
            if (level_index1 > level_index2 && level_index1 < level_index3)
            {
                // Example: at level 5 or 15, level_index1 is 30 and level_index2 is 10 or 20. The
                // order becomes second, odd (30), millennium (40).
                return_value.AsArray.Add(second_entry);
                return_value.AsArray.Add(odd_entry);
                return_value.AsArray.Add(millennium_entry);
            }
            else if (level_index1 > level_index3 && level_index2 == level_index3)
            {
                // Example: at level 35, level_index1 is 50 and level_index2 equals 40. The order
                // becomes second (40), millennium (40), odd (50).
                return_value.AsArray.Add(second_entry);
                return_value.AsArray.Add(millennium_entry);
                return_value.AsArray.Add(odd_entry);
            }
            else
            {
                // At level 25, level_index1 and level_index2 are both 30, so the odd entry comes
                // first.
                return_value.AsArray.Add(odd_entry);
                return_value.AsArray.Add(second_entry);
                return_value.AsArray.Add(millennium_entry);
            }
        }
        else
        {
            // From 40 to 119 only the odd and second entries are added, and their levels match.
            // Level 45 gives 50 and 50.
            return_value.AsArray.Add(odd_entry);
            return_value.AsArray.Add(second_entry);
        }

        return return_value;
    }

}

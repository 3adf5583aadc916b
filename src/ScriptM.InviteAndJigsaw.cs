/*
 * Builds the data behind the invite-friend and jigsaw screens: invite milestone reward lists as
 * LPC arrays of mappings, the number of milestones reached for an invite count, gem and money pick
 * costs for jigsaw suits, and reward description text for individual suits. Every method is a
 * static private member of the partial ScriptM and returns object, either an LPCValue, a boxed int
 * or a string. Player-dependent values come from the current user's "level" attribute run through
 * Formula, and jigsaw costs come from Logic.JigsawM.GetJigsawChipNum and the COST constants. All
 * text is built by appending L fields in a fixed order, and the methods keep no state between
 * calls.
 */
using UnityEngine;
using Logic;
using Config;
using Logic.LPC;

public partial class ScriptM {

  	/// <summary>
  	/// Returns a new LPC array of six reward mappings whose "step" values rise 5, 10, 15, 20, 25,
  	/// 30 in array order. The steps use the same thresholds as CALC_INVITE_NUM, so an entry's index
  	/// is below that method's result exactly when its step has been reached. For example, 12
  	/// invites gives a count of 2, which covers indexes 0 and 1 (steps 5 and 10).
  	/// </summary>
  	static private object CALC_INVITE_FRIEND() {
          //默认奖品列表
        LPCValue all_items = LPCValueFactory.CreateArray();
  		// desc starts empty and only has L text appended to it, so the first entry's text is the
  		// seven pieces joined in order with no separator added between them.
  		string desc = string.Empty;
  		
        //获取当前的级别和max_hp
        int level = Logic.ME.user.QueryAttrib("level");
        int max_hp = Formula<int>("CALC_LEVEL_MAX_HP", level);
  		
        //计算怪物攻击力和怪物血量
        float damage   = 2000.0f + 1.6f * max_hp;
        float defense  = 1500.0f + 0.4f * max_hp;

  		//计算一下按钮1的描述
		desc += L.CALC_INVITE_FRIEND_1;
		desc += L.CALC_INVITE_FRIEND_2;
		desc += L.CALC_INVITE_FRIEND_3;
		desc += L.CALC_INVITE_FRIEND_4;
		desc += L.CALC_INVITE_FRIEND_5;
		desc += L.CALC_INVITE_FRIEND_6;
		desc += L.CALC_INVITE_FRIEND_7;


		// The first entry differs in shape from the rest: it carries "classId" and has no "type"
		// key, while its icon is a string like the others. Code reading these mappings has to
		// handle both shapes.
		LPCValue code_reward = LPCValueFactory.CreateMapping();
		code_reward.AsMapping.Add("step", LPCValueFactory.Create(5));
		code_reward.AsMapping.Add("classId", LPCValueFactory.Create(9308));
		code_reward.AsMapping.Add("icon", LPCValueFactory.Create("31011"));
		code_reward.AsMapping.Add("desc", LPCValueFactory.Create(desc));
		// Adding to all_items as each mapping is built keeps the array sorted by step; inserting a
		// new milestone elsewhere would break the index-to-count match with CALC_INVITE_NUM.
		all_items.AsArray.Add(code_reward);

		//计算一下按钮2的描述

		LPCValue code_reward5 = LPCValueFactory.CreateMapping();
		// From here on every entry has the same four keys: step, type "item", an icon name, and a
		// desc taken from a single L field.
		code_reward5.AsMapping.Add("step", LPCValueFactory.Create(10));
		code_reward5.AsMapping.Add("type", LPCValueFactory.Create("item"));
		code_reward5.AsMapping.Add("icon", LPCValueFactory.Create("money"));
		code_reward5.AsMapping.Add("desc", LPCValueFactory.Create(L.CALC_INVITE_FRIEND_8));
		all_items.AsArray.Add(code_reward5);

		LPCValue code_reward10 = LPCValueFactory.CreateMapping();
		code_reward10.AsMapping.Add("step", LPCValueFactory.Create(15));
		code_reward10.AsMapping.Add("type", LPCValueFactory.Create("item"));
		code_reward10.AsMapping.Add("icon", LPCValueFactory.Create("faith"));
		code_reward10.AsMapping.Add("desc", LPCValueFactory.Create(L.CALC_INVITE_FRIEND_9));
		all_items.AsArray.Add(code_reward10);

		LPCValue code_reward15 = LPCValueFactory.CreateMapping();
		code_reward15.AsMapping.Add("step", LPCValueFactory.Create(20));
		code_reward15.AsMapping.Add("type", LPCValueFactory.Create("item"));
		code_reward15.AsMapping.Add("icon", LPCValueFactory.Create("lineage_point"));
		code_reward15.AsMapping.Add("desc", LPCValueFactory.Create(L.CALC_INVITE_FRIEND_10));
		all_items.AsArray.Add(code_reward15);

		LPCValue code_reward20 = LPCValueFactory.CreateMapping();
		code_reward20.AsMapping.Add("step", LPCValueFactory.Create(25));
		code_reward20.AsMapping.Add("type", LPCValueFactory.Create("item"));
		code_reward20.AsMapping.Add("icon", LPCValueFactory.Create("bsp"));
		code_reward20.AsMapping.Add("desc", LPCValueFactory.Create(L.CALC_INVITE_FRIEND_11));
		all_items.AsArray.Add(code_reward20);

		LPCValue code_reward25 = LPCValueFactory.CreateMapping();
		code_reward25.AsMapping.Add("step", LPCValueFactory.Create(30));
		code_reward25.AsMapping.Add("type", LPCValueFactory.Create("item"));
		code_reward25.AsMapping.Add("icon", LPCValueFactory.Create("gsp"));
		code_reward25.AsMapping.Add("desc", LPCValueFactory.Create(L.CALC_INVITE_FRIEND_12));
		all_items.AsArray.Add(code_reward25);



  		// The LPCValue array itself is returned boxed as object, with entries in ascending step
  		// order.
  		return all_items;
  	}

  	

  	/// <summary>
  	/// Counts how many invite milestones num has passed, using the thresholds 5, 10, 15, 20, 25 and
  	/// 30 that match the steps in CALC_INVITE_FRIEND. The checks run in ascending order, so the
  	/// first threshold that num falls below decides the result. Zero and negative counts return 0.
  	/// </summary>
  	static private int CALC_INVITE_NUM(int num ) {
        if ( num < 5 )  return 0;
        if ( num < 10 )  return 1;
        if ( num < 15 )  return 2;
        if ( num < 20 )  return 3;
        if ( num < 25 )  return 4;
        if ( num < 30 )  return 5;
        // Any count of 30 or more returns 6, which equals the number of entries in
        // CALC_INVITE_FRIEND; 30 and 500 both give 6.
        return 6;
  		

  	}
  	

  	/// <summary>
  	/// Returns an LPC array holding a single mapping. Unlike the invite-friend entries, it has no
  	/// "step" key, only type "item", icon "gem" and a desc made of three L pieces.
  	/// </summary>
  	static private object CALC_INVITE_REWARD() {
  		//默认奖品列表
        LPCValue all_items = LPCValueFactory.CreateArray();

  		string desc = string.Empty;

  		//计算一下按钮1的描述
		desc += L.CALC_INVITE_REWARD_1;
		desc += L.CALC_INVITE_REWARD_2;
		desc += L.CALC_INVITE_REWARD_3;

		LPCValue todo_add = LPCValueFactory.CreateMapping();
		todo_add.AsMapping.Add("type", LPCValueFactory.Create("item"));
		todo_add.AsMapping.Add("icon", LPCValueFactory.Create("gem"));
		todo_add.AsMapping.Add("desc", LPCValueFactory.Create(desc));
		all_items.AsArray.Add(todo_add);


  		return all_items;
  	}
  	

  	/// <summary>
  	/// Gem cost of a jigsaw pick. Listed suit IDs are checked first and get a fixed price, so their
  	/// chip count is never looked up. 114–116, 39–41, 76–78, 93–95 and 107–109 cost 200, and 66
  	/// costs 150. Every other suit is priced by its chip count.
  	/// </summary>
  	static private object CALC_JIGSAW_PICK_GEM_COST(int suitID, int own) {
      if(suitID==114 || suitID==115 || suitID==116){//霸王套装传承之物
        return 200;
      }
      else if(suitID==39 || suitID==40 || suitID==41){//暗影套装传承之物
        return 200;
      }
      
      else if(suitID==76 || suitID==77 || suitID==78){//跃影套装传承之物
        return 200;
      }
      else if(suitID==93 || suitID==94 || suitID==95){//虎王套装传承之物
        return 200;
      }
      else if(suitID==107 || suitID==108 || suitID==109){//战鬼套装传承之物
        return 200;
      }
      else if(suitID==66){	//怒极套装传承之物
        return 150;
      }
      // Chip counts in the table are the squares 9, 16, 25, 36, 64, 100 and 144. Any other count,
      // for example 49 or 81, falls to default and is priced the same as 144.
      int chip_num = Logic.JigsawM.GetJigsawChipNum(suitID);
      switch (chip_num) {
        case 9:   return COST.JIGSAW_PICK_GEM_COST_9;
        case 16:  return COST.JIGSAW_PICK_GEM_COST_16;
        case 25:  return COST.JIGSAW_PICK_GEM_COST_25;
        case 36:  return COST.JIGSAW_PICK_GEM_COST_36;
        case 64:  return COST.JIGSAW_PICK_GEM_COST_64;
        case 100: return COST.JIGSAW_PICK_GEM_COST_100;
        case 144: return COST.JIGSAW_PICK_GEM_COST_144;
        default:  return COST.JIGSAW_PICK_GEM_COST_144;
      }
  	}
  	

  	/// <summary>
  	/// Money cost of a jigsaw pick. When times is 0 the method returns 0 before the chip lookup.
  	/// Any other times value, negative ones included, gets the same price from the chip-count
  	/// table, so the price does not grow with times. There are no fixed-price suit exceptions here,
  	/// unlike the gem cost.
  	/// </summary>
  	static private object CALC_JIGSAW_PICK_MONEY_COST(int times, int suitID, int own) {
      if (times == 0) return 0;
      // Same chip-count lookup and same fallback as the gem cost: a count missing from the table
      // is priced as 144.
      int chip_num = Logic.JigsawM.GetJigsawChipNum(suitID);
      switch (chip_num) {
        case 9:   return COST.JIGSAW_PICK_MONEY_COST_9;
        case 16:  return COST.JIGSAW_PICK_MONEY_COST_16;
        case 25:  return COST.JIGSAW_PICK_MONEY_COST_25;
        case 36:  return COST.JIGSAW_PICK_MONEY_COST_36;
        case 64:  return COST.JIGSAW_PICK_MONEY_COST_64;
        case 100: return COST.JIGSAW_PICK_MONEY_COST_100;
        case 144: return COST.JIGSAW_PICK_MONEY_COST_144;
        default:  return COST.JIGSAW_PICK_MONEY_COST_144;
      }
  	}
  	

  	/// <summary>
  	/// Builds one of three texts depending on own: 0, 1, or 2 and above. The conditions do not
  	/// overlap, so at most one block runs. For example, own = 5 appends pieces 21 to 30. A negative
  	/// own matches no block and returns an empty string.
  	/// </summary>
  	static private object CALC_JIGSAW_REWARD_SUIT_1(int own) {
  		string desc = string.Empty;
        if ( own == 0 )  {
            desc += L.CALC_JIGSAW_REWARD_SUIT_1_1;
            desc += L.CALC_JIGSAW_REWARD_SUIT_1_2;
            desc += L.CALC_JIGSAW_REWARD_SUIT_1_3;
            desc += L.CALC_JIGSAW_REWARD_SUIT_1_4;
            desc += L.CALC_JIGSAW_REWARD_SUIT_1_5;
            desc += L.CALC_JIGSAW_REWARD_SUIT_1_6;
            desc += L.CALC_JIGSAW_REWARD_SUIT_1_7;
            desc += L.CALC_JIGSAW_REWARD_SUIT_1_8;
            desc += L.CALC_JIGSAW_REWARD_SUIT_1_9;
            desc += L.CALC_JIGSAW_REWARD_SUIT_1_10;
        }
        // The own == 1 block appends pieces 11 to 20, which continue the numbering from the own ==
        // 0 block.
        if ( own == 1 )  {
            desc += L.CALC_JIGSAW_REWARD_SUIT_1_11;
            desc += L.CALC_JIGSAW_REWARD_SUIT_1_12;
            desc += L.CALC_JIGSAW_REWARD_SUIT_1_13;
            desc += L.CALC_JIGSAW_REWARD_SUIT_1_14;
            desc += L.CALC_JIGSAW_REWARD_SUIT_1_15;
            desc += L.CALC_JIGSAW_REWARD_SUIT_1_16;
            desc += L.CALC_JIGSAW_REWARD_SUIT_1_17;
            desc += L.CALC_JIGSAW_REWARD_SUIT_1_18;
            desc += L.CALC_JIGSAW_REWARD_SUIT_1_19;
            desc += L.CALC_JIGSAW_REWARD_SUIT_1_20;
        }
        // All values of 2 and above share one text, so own = 2 and own = 9 give identical results.
        if ( own >= 2 )  {
            desc += L.CALC_JIGSAW_REWARD_SUIT_1_21;
            desc += L.CALC_JIGSAW_REWARD_SUIT_1_22;
            desc += L.CALC_JIGSAW_REWARD_SUIT_1_23;
            desc += L.CALC_JIGSAW_REWARD_SUIT_1_24;
            desc += L.CALC_JIGSAW_REWARD_SUIT_1_25;
            desc += L.CALC_JIGSAW_REWARD_SUIT_1_26;
            desc += L.CALC_JIGSAW_REWARD_SUIT_1_27;
            desc += L.CALC_JIGSAW_REWARD_SUIT_1_28;
            desc += L.CALC_JIGSAW_REWARD_SUIT_1_29;
            desc += L.CALC_JIGSAW_REWARD_SUIT_1_30;
        }
        return desc;
  	}
  	

  	/// <summary>
  	/// Same three-tier pattern as suit 1, with thirteen pieces per tier: 1–13 for own 0, 14–26 for
  	/// own 1, and 27–39 for 2 and above. A negative own returns an empty string.
  	/// </summary>
  	static private object CALC_JIGSAW_REWARD_SUIT_10(int own) {
  		string desc = string.Empty;
        if ( own == 0 )  {
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_1;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_2;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_3;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_4;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_5;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_6;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_7;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_8;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_9;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_10;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_11;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_12;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_13;
        }
        if ( own == 1 )  {
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_14;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_15;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_16;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_17;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_18;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_19;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_20;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_21;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_22;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_23;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_24;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_25;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_26;
        }
        // Every value of own at 2 or above gets pieces 27 to 39.
        if ( own >= 2 )  {
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_27;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_28;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_29;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_30;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_31;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_32;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_33;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_34;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_35;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_36;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_37;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_38;
            desc += L.CALC_JIGSAW_REWARD_SUIT_10_39;
        }
        return desc;
  	}
  	

  	/// <summary>
  	/// The result does not depend on own; every call joins the same seventeen pieces in numbered
  	/// order.
  	/// </summary>
  	static private object CALC_JIGSAW_REWARD_SUIT_100(int own) {
  		string desc = string.Empty;
        desc += L.CALC_JIGSAW_REWARD_SUIT_100_1;
        desc += L.CALC_JIGSAW_REWARD_SUIT_100_2;
        desc += L.CALC_JIGSAW_REWARD_SUIT_100_3;
        desc += L.CALC_JIGSAW_REWARD_SUIT_100_4;
        desc += L.CALC_JIGSAW_REWARD_SUIT_100_5;
        desc += L.CALC_JIGSAW_REWARD_SUIT_100_6;
        desc += L.CALC_JIGSAW_REWARD_SUIT_100_7;
        desc += L.CALC_JIGSAW_REWARD_SUIT_100_8;
        desc += L.CALC_JIGSAW_REWARD_SUIT_100_9;
        desc += L.CALC_JIGSAW_REWARD_SUIT_100_10;
        desc += L.CALC_JIGSAW_REWARD_SUIT_100_11;
        desc += L.CALC_JIGSAW_REWARD_SUIT_100_12;
        desc += L.CALC_JIGSAW_REWARD_SUIT_100_13;
        desc += L.CALC_JIGSAW_REWARD_SUIT_100_14;
        desc += L.CALC_JIGSAW_REWARD_SUIT_100_15;
        desc += L.CALC_JIGSAW_REWARD_SUIT_100_16;
        desc += L.CALC_JIGSAW_REWARD_SUIT_100_17;
        return desc;
  	}
  	

  	/// <summary>
  	/// Returns a fixed text of seventeen pieces, whatever the value of own.
  	/// </summary>
  	static private object CALC_JIGSAW_REWARD_SUIT_101(int own) {
  		string desc = string.Empty;
        desc += L.CALC_JIGSAW_REWARD_SUIT_101_1;
        desc += L.CALC_JIGSAW_REWARD_SUIT_101_2;
        desc += L.CALC_JIGSAW_REWARD_SUIT_101_3;
        desc += L.CALC_JIGSAW_REWARD_SUIT_101_4;
        desc += L.CALC_JIGSAW_REWARD_SUIT_101_5;
        desc += L.CALC_JIGSAW_REWARD_SUIT_101_6;
        desc += L.CALC_JIGSAW_REWARD_SUIT_101_7;
        desc += L.CALC_JIGSAW_REWARD_SUIT_101_8;
        desc += L.CALC_JIGSAW_REWARD_SUIT_101_9;
        desc += L.CALC_JIGSAW_REWARD_SUIT_101_10;
        desc += L.CALC_JIGSAW_REWARD_SUIT_101_11;
        desc += L.CALC_JIGSAW_REWARD_SUIT_101_12;
        desc += L.CALC_JIGSAW_REWARD_SUIT_101_13;
        desc += L.CALC_JIGSAW_REWARD_SUIT_101_14;
        desc += L.CALC_JIGSAW_REWARD_SUIT_101_15;
        desc += L.CALC_JIGSAW_REWARD_SUIT_101_16;
        desc += L.CALC_JIGSAW_REWARD_SUIT_101_17;
        return desc;
  	}
  	

  	/// <summary>
  	/// Returns a fixed text of eighteen pieces, whatever the value of own.
  	/// </summary>
  	static private object CALC_JIGSAW_REWARD_SUIT_102(int own) {
  		string desc = string.Empty;
        desc += L.CALC_JIGSAW_REWARD_SUIT_102_1;
        desc += L.CALC_JIGSAW_REWARD_SUIT_102_2;
        desc += L.CALC_JIGSAW_REWARD_SUIT_102_3;
        desc += L.CALC_JIGSAW_REWARD_SUIT_102_4;
        desc += L.CALC_JIGSAW_REWARD_SUIT_102_5;
        desc += L.CALC_JIGSAW_REWARD_SUIT_102_6;
        desc += L.CALC_JIGSAW_REWARD_SUIT_102_7;
        desc += L.CALC_JIGSAW_REWARD_SUIT_102_8;
        desc += L.CALC_JIGSAW_REWARD_SUIT_102_9;
        desc += L.CALC_JIGSAW_REWARD_SUIT_102_10;
        desc += L.CALC_JIGSAW_REWARD_SUIT_102_11;
        desc += L.CALC_JIGSAW_REWARD_SUIT_102_12;
        desc += L.CALC_JIGSAW_REWARD_SUIT_102_13;
        desc += L.CALC_JIGSAW_REWARD_SUIT_102_14;
        desc += L.CALC_JIGSAW_REWARD_SUIT_102_15;
        desc += L.CALC_JIGSAW_REWARD_SUIT_102_16;
        desc += L.CALC_JIGSAW_REWARD_SUIT_102_17;
        desc += L.CALC_JIGSAW_REWARD_SUIT_102_18;
        return desc;
  	}
  	

  	/// <summary>
  	/// Returns a fixed text of eleven pieces, whatever the value of own.
  	/// </summary>
  	static private object CALC_JIGSAW_REWARD_SUIT_103(int own) {
  		string desc = string.Empty;
        desc += L.CALC_JIGSAW_REWARD_SUIT_103_1;
        desc += L.CALC_JIGSAW_REWARD_SUIT_103_2;
        desc += L.CALC_JIGSAW_REWARD_SUIT_103_3;
        desc += L.CALC_JIGSAW_REWARD_SUIT_103_4;
        desc += L.CALC_JIGSAW_REWARD_SUIT_103_5;
        desc += L.CALC_JIGSAW_REWARD_SUIT_103_6;
        desc += L.CALC_JIGSAW_REWARD_SUIT_103_7;
        desc += L.CALC_JIGSAW_REWARD_SUIT_103_8;
        desc += L.CALC_JIGSAW_REWARD_SUIT_103_9;
        desc += L.CALC_JIGSAW_REWARD_SUIT_103_10;
        desc += L.CALC_JIGSAW_REWARD_SUIT_103_11;
        return desc;
  	}
  	

  	/// <summary>
  	/// Returns a fixed text of six pieces, whatever the value of own.
  	/// </summary>
  	static private object CALC_JIGSAW_REWARD_SUIT_104(int own) {
  		string desc = string.Empty;
        desc += L.CALC_JIGSAW_REWARD_SUIT_104_1;
        desc += L.CALC_JIGSAW_REWARD_SUIT_104_2;
        desc += L.CALC_JIGSAW_REWARD_SUIT_104_3;
        desc += L.CALC_JIGSAW_REWARD_SUIT_104_4;
        desc += L.CALC_JIGSAW_REWARD_SUIT_104_5;
        desc += L.CALC_JIGSAW_REWARD_SUIT_104_6;
        return desc;
  	}
  	

  	/// <summary>
  	/// Returns a fixed text of three pieces, whatever the value of own.
  	/// </summary>
  	static private object CALC_JIGSAW_REWARD_SUIT_105(int own) {
  		string desc = string.Empty;
        desc += L.CALC_JIGSAW_REWARD_SUIT_105_1;
        desc += L.CALC_JIGSAW_REWARD_SUIT_105_2;
        desc += L.CALC_JIGSAW_REWARD_SUIT_105_3;
        return desc;
  	}
  	

  	/// <summary>
  	/// Returns a fixed text of three pieces, whatever the value of own.
  	/// </summary>
  	static private object CALC_JIGSAW_REWARD_SUIT_106(int own) {
  		string desc = string.Empty;
        desc += L.CALC_JIGSAW_REWARD_SUIT_106_1;
        desc += L.CALC_JIGSAW_REWARD_SUIT_106_2;
        desc += L.CALC_JIGSAW_REWARD_SUIT_106_3;
        return desc;
  	}
  	

  	/// <summary>
  	/// Returns a fixed text of twenty-two pieces. Suit 107 is also one of the suit IDs that
  	/// CALC_JIGSAW_PICK_GEM_COST prices at a flat 200.
  	/// </summary>
  	static private object CALC_JIGSAW_REWARD_SUIT_107(int own) {
  		string desc = string.Empty;
        desc += L.CALC_JIGSAW_REWARD_SUIT_107_1;
        desc += L.CALC_JIGSAW_REWARD_SUIT_107_2;
        desc += L.CALC_JIGSAW_REWARD_SUIT_107_3;
        desc += L.CALC_JIGSAW_REWARD_SUIT_107_4;
        desc += L.CALC_JIGSAW_REWARD_SUIT_107_5;
        desc += L.CALC_JIGSAW_REWARD_SUIT_107_6;
        desc += L.CALC_JIGSAW_REWARD_SUIT_107_7;
        desc += L.CALC_JIGSAW_REWARD_SUIT_107_8;
        desc += L.CALC_JIGSAW_REWARD_SUIT_107_9;
        desc += L.CALC_JIGSAW_REWARD_SUIT_107_10;
        desc += L.CALC_JIGSAW_REWARD_SUIT_107_11;
        desc += L.CALC_JIGSAW_REWARD_SUIT_107_12;
        desc += L.CALC_JIGSAW_REWARD_SUIT_107_13;
        desc += L.CALC_JIGSAW_REWARD_SUIT_107_14;
        desc += L.CALC_JIGSAW_REWARD_SUIT_107_15;
        desc += L.CALC_JIGSAW_REWARD_SUIT_107_16;
        desc += L.CALC_JIGSAW_REWARD_SUIT_107_17;
        desc += L.CALC_JIGSAW_REWARD_SUIT_107_18;
        desc += L.CALC_JIGSAW_REWARD_SUIT_107_19;
        desc += L.CALC_JIGSAW_REWARD_SUIT_107_20;
        desc += L.CALC_JIGSAW_REWARD_SUIT_107_21;
        desc += L.CALC_JIGSAW_REWARD_SUIT_107_22;
        return desc;
  	}
  	

  	/// <summary>
  	/// Returns a fixed text of twenty-three pieces. Suit 108 is also priced at a flat 200 gem cost.
  	/// </summary>
  	static private object CALC_JIGSAW_REWARD_SUIT_108(int own) {
  		string desc = string.Empty;
        desc += L.CALC_JIGSAW_REWARD_SUIT_108_1;
        desc += L.CALC_JIGSAW_REWARD_SUIT_108_2;
        desc += L.CALC_JIGSAW_REWARD_SUIT_108_3;
        desc += L.CALC_JIGSAW_REWARD_SUIT_108_4;
        desc += L.CALC_JIGSAW_REWARD_SUIT_108_5;
        desc += L.CALC_JIGSAW_REWARD_SUIT_108_6;
        desc += L.CALC_JIGSAW_REWARD_SUIT_108_7;
        desc += L.CALC_JIGSAW_REWARD_SUIT_108_8;
        desc += L.CALC_JIGSAW_REWARD_SUIT_108_9;
        desc += L.CALC_JIGSAW_REWARD_SUIT_108_10;
        desc += L.CALC_JIGSAW_REWARD_SUIT_108_11;
        desc += L.CALC_JIGSAW_REWARD_SUIT_108_12;
        desc += L.CALC_JIGSAW_REWARD_SUIT_108_13;
        desc += L.CALC_JIGSAW_REWARD_SUIT_108_14;
        desc += L.CALC_JIGSAW_REWARD_SUIT_108_15;
        desc += L.CALC_JIGSAW_REWARD_SUIT_108_16;
        desc += L.CALC_JIGSAW_REWARD_SUIT_108_17;
        desc += L.CALC_JIGSAW_REWARD_SUIT_108_18;
        desc += L.CALC_JIGSAW_REWARD_SUIT_108_19;
        desc += L.CALC_JIGSAW_REWARD_SUIT_108_20;
        desc += L.CALC_JIGSAW_REWARD_SUIT_108_21;
        desc += L.CALC_JIGSAW_REWARD_SUIT_108_22;
        desc += L.CALC_JIGSAW_REWARD_SUIT_108_23;
        return desc;
  	}
  	

  	/// <summary>
  	/// Returns a fixed text of twenty-two pieces. Suit 109 is also priced at a flat 200 gem cost.
  	/// </summary>
  	static private object CALC_JIGSAW_REWARD_SUIT_109(int own) {
  		string desc = string.Empty;
        desc += L.CALC_JIGSAW_REWARD_SUIT_109_1;
        desc += L.CALC_JIGSAW_REWARD_SUIT_109_2;
        desc += L.CALC_JIGSAW_REWARD_SUIT_109_3;
        desc += L.CALC_JIGSAW_REWARD_SUIT_109_4;
        desc += L.CALC_JIGSAW_REWARD_SUIT_109_5;
        desc += L.CALC_JIGSAW_REWARD_SUIT_109_6;
        desc += L.CALC_JIGSAW_REWARD_SUIT_109_7;
        desc += L.CALC_JIGSAW_REWARD_SUIT_109_8;
        desc += L.CALC_JIGSAW_REWARD_SUIT_109_9;
        desc += L.CALC_JIGSAW_REWARD_SUIT_109_10;
        desc += L.CALC_JIGSAW_REWARD_SUIT_109_11;
        desc += L.CALC_JIGSAW_REWARD_SUIT_109_12;
        desc += L.CALC_JIGSAW_REWARD_SUIT_109_13;
        desc += L.CALC_JIGSAW_REWARD_SUIT_109_14;
        desc += L.CALC_JIGSAW_REWARD_SUIT_109_15;
        desc += L.CALC_JIGSAW_REWARD_SUIT_109_16;
        desc += L.CALC_JIGSAW_REWARD_SUIT_109_17;
        desc += L.CALC_JIGSAW_REWARD_SUIT_109_18;
        desc += L.CALC_JIGSAW_REWARD_SUIT_109_19;
        desc += L.CALC_JIGSAW_REWARD_SUIT_109_20;
        desc += L.CALC_JIGSAW_REWARD_SUIT_109_21;
        desc += L.CALC_JIGSAW_REWARD_SUIT_109_22;
        return desc;
  	}
  	

  	/// <summary>
  	/// Same three-tier pattern as suits 1 and 10: pieces 1–13 for own 0, 14–26 for own 1, and 27–39
  	/// for 2 and above. A negative own returns an empty string.
  	/// </summary>
  	static private object CALC_JIGSAW_REWARD_SUIT_11(int own) {
  		string desc = string.Empty;
        if ( own == 0 )  {
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_1;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_2;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_3;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_4;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_5;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_6;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_7;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_8;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_9;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_10;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_11;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_12;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_13;
        }
        if ( own == 1 )  {
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_14;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_15;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_16;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_17;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_18;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_19;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_20;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_21;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_22;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_23;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_24;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_25;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_26;
        }
        // All values of 2 and above share the last tier.
        if ( own >= 2 )  {
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_27;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_28;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_29;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_30;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_31;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_32;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_33;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_34;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_35;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_36;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_37;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_38;
            desc += L.CALC_JIGSAW_REWARD_SUIT_11_39;
        }
        return desc;
  	}
  	

  	/// <summary>
  	/// Returns a fixed text of three pieces, whatever the value of own.
  	/// </summary>
  	static private object CALC_JIGSAW_REWARD_SUIT_111(int own) {
  		string desc = string.Empty;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_111_1;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_111_2;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_111_3;
        return desc;
  	}
  	

  	/// <summary>
  	/// The only suit text with a computed number. Six fixed pieces are followed by a template
  	/// filled with a value derived from the player's current max hp, so the text changes as the
  	/// player levels.
  	/// </summary>
  	static private object CALC_JIGSAW_REWARD_SUIT_112(int own) {
  		string desc = string.Empty;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_112_1;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_112_2;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_112_3;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_112_4;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_112_5;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_112_6;
  		// Looks up level and max hp the same way as CALC_INVITE_FRIEND, so both follow the same
  		// CALC_LEVEL_MAX_HP formula.
  		int level = Logic.ME.user.QueryAttrib("level");
  		int max_hp = Formula<int>("CALC_LEVEL_MAX_HP", level);
		// Integer math that multiplies before dividing, so the result is truncated: max_hp 1234
		// gives 111060 / 100 = 1110. max_hp * 90 must fit in an int, which holds for max_hp up to
		// 23,860,929.
		int damage = max_hp * 90 / 100;
  		// string.Format substitutes damage for the template's {0}. A placeholder index above 0 in
  		// the L string would throw FormatException, because only one argument is passed.
  		desc += string.Format(L.CALC_JIGSAW_REWARD_SUIT_112_7, damage); ;
        return desc;
  	}
  	

  	static private object CALC_JIGSAW_REWARD_SUIT_113(int own) {
  		string desc = string.Empty;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_113_1;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_113_2;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_113_3;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_113_4;
        return desc;
  	}
  	

  	/// <summary>
  	/// Returns a fixed text of eleven pieces. Suit 114 is also priced at a flat 200 gem cost.
  	/// </summary>
  	static private object CALC_JIGSAW_REWARD_SUIT_114(int own) {
  		string desc = string.Empty;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_114_1;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_114_2;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_114_3;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_114_4;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_114_5;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_114_6;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_114_7;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_114_8;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_114_9;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_114_10;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_114_11;
        return desc;
  	}
  	

  	/// <summary>
  	/// Returns a fixed text of four pieces. Suit 115 is also priced at a flat 200 gem cost.
  	/// </summary>
  	static private object CALC_JIGSAW_REWARD_SUIT_115(int own) {
  		string desc = string.Empty;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_115_1;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_115_2;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_115_3;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_115_4;
        return desc;
  	}
  	

  	/// <summary>
  	/// Returns a fixed text of four pieces. Suit 116 is also priced at a flat 200 gem cost.
  	/// </summary>
  	static private object CALC_JIGSAW_REWARD_SUIT_116(int own) {
  		string desc = string.Empty;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_116_1;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_116_2;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_116_3;
  		desc += L.CALC_JIGSAW_REWARD_SUIT_116_4;
        return desc;
  	}
  	

}

/*
 * Builds a multi-line description for an exchange entry chosen by an integer id, and returns it as
 * an object. A switch on the id adds a fixed, ordered set of localized strings from L to a list.
 * Most of those strings get a color prefix. The lines are then joined with newlines into one
 * string. The exchangeEnable flag changes the text in two ways: when it is false, the caller's
 * prefix is replaced by a fixed one, and the first line's format argument becomes a per-id extra
 * string instead of empty text. Many ids reuse the same body keys and differ only in that extra
 * string; ids without a case yield an empty string.
 */
using UnityEngine;
using System.Collections.Generic;
public partial class ScriptM
{
	
	/// <summary>
	/// Returns a string typed as object, so a caller that needs text has to cast it back to string.
	/// The color argument is put in front of most lines by plain string concatenation. A null color
	/// therefore adds nothing, because C# treats a null operand of string + as empty. Ids with no
	/// case, such as 0, 33, 55 to 59, negative values or anything above 70, leave the list empty
	/// and return string.Empty.
	/// </summary>
	static private object CALC_INS_EXCHANGE_DESC (int id, string color, bool exchangeEnable)
	{
		// Holds the lines in display order. The order of the Add calls below is exactly the order
		// of lines in the result, so moving an Add call moves that line in the shown text.
		List<string> descList = new List<string> ();
		// When the entry is disabled, the caller's prefix is ignored: every prefixed line in every
		// case below uses this fixed string instead. Unprefixed lines keep only whatever markup
		// their localized text carries. This assignment must stay above the switch, because the
		// cases read color as they build each line.
		if (!exchangeEnable) {
			color = "[8e8e8e]";
		}
		// Each case has the same shape. The first line is color plus string.Format of a template
		// with one argument. That argument is empty when exchangeEnable is true and a per-id
		// localized string when it is false. After it come, in most cases, two unprefixed lines
		// and then the prefixed lines. Case labels are not contiguous and matching is exact, so a
		// new id needs its own case or it skips the switch and produces empty text.
		switch (id) {
		// Id 1 has 18 lines, and unprefixed lines are mixed in. Keys 3 and 4 follow the header,
		// key 13 sits between prefixed lines, and keys 16 to 19 close the list, so only some of
		// the lines after the header take the color.
		case 1:
                // Worked example: with exchangeEnable false this line is the fixed prefix +
                // Format(DESC_1, DESC_2); with true it is the caller's color + Format(DESC_1, "").
                // If a template has no {0}, string.Format ignores the argument and the two states
                // differ only in the prefix.
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_1, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_2));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_3); 
				descList.Add (L.CALC_INS_EXCHANGE_DESC_4); 
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_5); 
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_6); 
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_7); 
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_8); 
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_9); 
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_10); 
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_11); 
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_12); 
				// Left without a prefix, so this middle line keeps its own styling while the lines
				// around it take the color.
				descList.Add (L.CALC_INS_EXCHANGE_DESC_13);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_14); 
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_15);
				// The last four lines of id 1 are all unprefixed, so they look the same whether or
				// not the entry is enabled.
				descList.Add (L.CALC_INS_EXCHANGE_DESC_16);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_17);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_18);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_19);
			break;
		// Id 2 yields 8 lines. Key 92 is its fourth line and has no prefix; id 8 uses the same key
		// in the same position, and id 21 uses it with a prefix.
		case 2:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_20, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_21));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_22);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_23);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_92);
				descList.Add (color+L.CALC_INS_EXCHANGE_DESC_24); 
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_25); 
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_26); 
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_27); 
			break;
		// Ids 3, 9, 17, 22, 29, 38, 48 and 66 share this exact body: key 28 for the header and
		// keys 30 to 36 after it. Only the disabled-state argument differs between them: 29, 64,
		// 151, 164, 169, 291, 336 and 292 respectively. Editing any of these shared strings in L
		// changes the text of all eight ids.
		case 3:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_28, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_29));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_30);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_31);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_32);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_33);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_34);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_35);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_36);
			break;
		// Ids 4, 10, 18, 23, 30, 39, 49 and 67 share the body of keys 37 and 39 to 45, 8 lines
		// each. Their disabled arguments are 38, 91, 151, 165, 169, 291, 336 and 292.
		case 4:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_37, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_38));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_39);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_40);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_41);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_42);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_43);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_44);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_45);
			break;
		// Ids 5, 11, 19, 24, 32, 40, 50 and 68 share the body of keys 46 and 48 to 54, 8 lines
		// each. Their disabled arguments are 47, 91, 150, 166, 170, 292, 335 and 293.
		case 5:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_46, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_47));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_48);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_49);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_50);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_51);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_52);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_53);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_54);
			break;
		// Id 6 has 7 lines. Keys 57 and 58 on its second and third lines are also used by ids 14
		// and 45, so changing those two strings affects all three descriptions.
		case 6:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_55, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_56));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_57);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_58);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_59);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_60); 
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_61);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_62);
			break;
		// Id 7 is one of three 19-line bodies; the other two are ids 35 and 62. Like id 1, it
		// places an unprefixed key (76) among the prefixed lines and ends with four unprefixed
		// lines, keys 79 to 82.
		case 7:
                // Key 64 as the disabled argument is shared with ids 8 and 9, so all three show
                // the same extra header text when disabled.
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_63, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_64));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_65);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_66); 
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_67);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_68);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_69);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_70);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_71);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_72);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_73);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_74);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_75);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_76); 
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_77);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_78);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_79);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_80);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_81);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_82);
			break;
		// Id 8 has 9 lines. As in id 2, key 92 sits unprefixed as the fourth line, ahead of five
		// prefixed keys, 86 to 90.
		case 8:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_83, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_64));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_84);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_85);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_92);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_86); 
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_87); 
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_88); 
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_89);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_90);
			break;
		// Same body as id 3; only the disabled argument differs, key 64 instead of 29. With
		// exchangeEnable true, ids 3 and 9 therefore return identical text for the same color.
		case 9:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_28, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_64));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_30);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_31);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_32);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_33);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_34);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_35);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_36);
			break;
		// Ids 10 and 11 both use key 91 as the disabled argument, so they can differ only through
		// their body keys.
		case 10:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_37, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_91));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_39);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_40);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_41);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_42);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_43);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_44);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_45);
			break;
		case 11:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_46, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_91));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_48);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_49);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_50);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_51);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_52);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_53);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_54);
			break;
		// Ids 12 and 43 share keys 93 to 101, 9 lines each. They differ only in the disabled
		// argument, 149 here and 334 for id 43. Key 149 is also the disabled argument of ids 13,
		// 14 and 15.
		case 12:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_93, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_149));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_94);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_95);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_96);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_97);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_98);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_99);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_100);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_101);
			break;
		// Ids 13 and 44 share keys 102 to 108, 7 lines each, and differ only in the disabled
		// argument (149 versus 334).
		case 13:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_102, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_149));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_103);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_104);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_105);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_106);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_107);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_108);
			break;
		// Id 14 has 14 lines: the header, the two unprefixed shared lines, then eleven prefixed
		// lines from keys 138 to 148. Id 45 follows the same layout with its own keys.
		case 14:
                // The body here borrows lines 57 and 58 from id 6.
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_137, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_149));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_57);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_58);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_138);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_139);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_140);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_141);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_142);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_143);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_144);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_145);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_146);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_147);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_148);
			break;
		// Id 15 has 18 lines. The header comes from key 118, keys 120 and 121 are unprefixed, and
		// keys 122 to 136 are prefixed, so 16 of the 18 lines change style with the color.
		case 15:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_118, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_149));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_120);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_121);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_122);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_123);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_124);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_125);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_126);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_127);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_128);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_129);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_130);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_131);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_132);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_133);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_134);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_135);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_136);
			break;
		// Id 16 takes key 150 as its disabled argument, which id 19 also uses, while ids 17 and 18
		// use 151. Its body of keys 109 to 117 is not shared with any other case.
		case 16:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_109, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_150));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_110);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_111);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_112);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_113);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_114);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_115);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_116);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_117);
			break;
		case 17:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_28, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_151));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_30);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_31);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_32);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_33);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_34);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_35);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_36);
			break;
		case 18:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_37, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_151));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_39);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_40);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_41);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_42);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_43);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_44);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_45);
			break;
		case 19:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_46, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_150));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_48);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_49);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_50);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_51);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_52);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_53);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_54);
			break;
		// Id 20 returns only three lines: the formatted header and two unprefixed lines. Whatever
		// the color, only the first line carries the prefix.
		case 20:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_160, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_163));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_161);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_162);
			break;
		// Id 21 is the only case that gives key 92 a prefix; ids 2 and 8 add it without one.
		case 21:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_152, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_159));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_153);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_154);
				descList.Add (color+L.CALC_INS_EXCHANGE_DESC_92);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_155);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_156);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_157);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_158);
			break;
		case 22:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_28, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_164));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_30);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_31);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_32);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_33);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_34);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_35);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_36);
			break;
		case 23:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_37, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_165));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_39);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_40);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_41);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_42);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_43);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_44);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_45);
			break;
		case 24:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_46, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_166));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_48);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_49);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_50);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_51);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_52);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_53);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_54);
			break;
		// Ids 25, 26, 27 and 28 all use key 167 as the disabled argument, each with its own body
		// keys. Id 25 has 9 lines, from keys 171 to 179.
		case 25:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_171, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_167));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_172);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_173);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_174);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_175);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_176);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_177);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_178);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_179);
			break;
		// Id 26 has 7 lines built from keys 180 to 186, with the usual two unprefixed lines after
		// the header.
		case 26:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_180, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_167));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_181);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_182);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_183);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_184);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_185);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_186);
			break;
		// Ids 27, 36 and 53 are the cases that prefix every line. All 12 lines here, keys 214 to
		// 225, restyle together when the color or the enable flag changes.
		case 27:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_214, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_167));
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_215);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_216);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_217);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_218);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_219);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_220);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_221);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_222);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_223);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_224);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_225);
			break;
		// Id 28 has 18 lines: the header, keys 197 and 198 unprefixed, then 15 prefixed keys from
		// 199 to 213.
		case 28:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_196, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_167));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_197);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_198);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_199);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_200);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_201);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_202);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_203);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_204);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_205);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_206);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_207);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_208);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_209);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_210);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_211);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_212);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_213);
			break;
		case 29:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_28, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_169));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_30);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_31);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_32);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_33);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_34);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_35);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_36);
			break;
		case 30:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_37, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_169));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_39);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_40);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_41);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_42);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_43);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_44);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_45);
			break;
		// Id 31 uses key 365 as its disabled argument, the same as id 51, and has 9 lines from
		// keys 187 to 195.
		case 31:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_187, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_365));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_188);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_189);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_190);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_191);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_192);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_193);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_194);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_195);
			break;
		case 32:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_46, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_170));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_48);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_49);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_50);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_51);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_52);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_53);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_54);
			break;
		// There is no case 33, so id 33 returns an empty string. Ids 34 and 61 build identical
		// lists from keys 235 to 241 with the same disabled argument, 290, so they always produce
		// the same text for the same color and flag.
		case 34:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_235, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_290));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_236);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_237);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_238);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_239);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_240);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_241);
			break;
		// Ids 35 and 62 are identical in the same way: 19 lines from keys 251 to 269, with
		// disabled argument 290. An edit to one case has to be repeated in the other to keep them
		// matching.
		case 35:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_251, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_290));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_252);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_253);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_254);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_255);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_256);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_257);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_258);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_259);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_260);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_261);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_262);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_263);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_264);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_265);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_266);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_267);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_268);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_269);
			break;
		// Key 290 is the disabled argument for ids 34, 35, 36, 60, 61 and 62. Here it heads a
		// 12-line list of keys 270 to 281, all prefixed.
		case 36:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_270, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_290));
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_271);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_272);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_273);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_274);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_275);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_276);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_277);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_278);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_279);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_280);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_281);
			break;
		// Id 37 has 9 lines from keys 242 to 250. Key 292 as its disabled argument is shared with
		// ids 40, 41, 42, 66 and 67.
		case 37:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_242, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_292));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_243);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_244);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_245);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_246);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_247);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_248);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_249);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_250);
			break;
		case 38:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_28, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_291));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_30);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_31);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_32);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_33);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_34);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_35);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_36);
			break;
		case 39:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_37, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_291));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_39);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_40);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_41);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_42);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_43);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_44);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_45);
			break;
		case 40:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_46, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_292));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_48);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_49);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_50);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_51);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_52);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_53);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_54);
			break;
		// Ids 41 and 42 each give four lines. The three lines after the header are added in key
		// order 285, 283, 284 here and 289, 287, 288 in id 42, and that Add order is the order the
		// lines are shown.
		case 41:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_282, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_292));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_285);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_283);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_284);
			break;
		case 42:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_286, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_292));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_289);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_287);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_288);
			break;
		case 43:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_93, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_334));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_94);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_95);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_96);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_97);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_98);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_99);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_100);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_101);
			break;
		case 44:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_102, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_334));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_103);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_104);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_105);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_106);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_107);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_108);
			break;
		// Id 45 mirrors id 14: the same shared keys 57 and 58 after the header, then eleven
		// prefixed keys from 323 to 333. Key 334 is the disabled argument for each of ids 43 to
		// 46.
		case 45:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_322, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_334));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_57);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_58);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_323);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_324);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_325);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_326);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_327);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_328);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_329);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_330);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_331);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_332);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_333);
			break;
		// Id 46 has 18 lines: the header, keys 305 and 306 unprefixed, then keys 307 to 321
		// prefixed.
		case 46:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_304, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_334));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_305);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_306);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_307);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_308);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_309);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_310);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_311);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_312);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_313);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_314);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_315);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_316);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_317);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_318);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_319);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_320);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_321);
			break;
		// Id 47 takes key 335 as its disabled argument, as id 50 does, while ids 48 and 49 use
		// 336. Its own body is keys 295 to 303, 9 lines.
		case 47:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_295, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_335));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_296);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_297);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_298);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_299);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_300);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_301);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_302);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_303);
			break;
		case 48:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_28, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_336));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_30);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_31);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_32);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_33);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_34);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_35);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_36);
			break;
		case 49:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_37, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_336));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_39);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_40);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_41);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_42);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_43);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_44);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_45);
			break;
		case 50:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_46, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_335));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_48);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_49);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_50);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_51);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_52);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_53);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_54);
			break;
		// Id 51 has 9 lines from keys 337 to 345 and shares disabled argument 365 with id 31.
		case 51:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_337, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_365));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_338);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_339);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_340);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_341);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_342);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_343);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_344);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_345);
			break;
		// Ids 52 and 64 share keys 346 to 348, 3 lines, and differ only in the disabled argument,
		// 169 versus 291. Ids 54 and 63 pair the same way with keys 362 to 364.
		case 52:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_346, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_169));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_347);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_348);
			break;
		// Id 53 prefixes all 12 of its lines, keys 350 to 361. Key 169 also serves as the disabled
		// argument for ids 29, 30, 52 and 54.
		case 53:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_350, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_169));
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_351);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_352);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_353);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_354);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_355);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_356);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_357);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_358);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_359);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_360);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_361);
			break;
		case 54:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_362, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_169));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_363);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_364);
			break;
		// No cases exist for ids 55 to 59, so those ids return an empty string. Id 60 has 9 lines
		// from keys 226 to 234.
		case 60:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_226, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_290));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_227);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_228);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_229);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_230);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_231);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_232);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_233);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_234);
			break;
		case 61:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_235, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_290));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_236);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_237);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_238);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_239);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_240);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_241);
			break;
		case 62:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_251, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_290));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_252);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_253);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_254);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_255);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_256);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_257);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_258);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_259);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_260);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_261);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_262);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_263);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_264);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_265);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_266);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_267);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_268);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_269);
			break;
		case 63:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_362, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_291));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_363);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_364);
			break;
		case 64:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_346, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_291));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_347);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_348);
			break;
		// Id 65 has three lines from keys 366 to 368. Key 291 is also the disabled argument for
		// ids 38, 39, 63 and 64.
		case 65:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_366, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_291));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_367);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_368);
			break;
		case 66:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_28, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_292));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_30);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_31);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_32);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_33);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_34);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_35);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_36);
			break;
		case 67:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_37, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_292));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_39);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_40);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_41);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_42);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_43);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_44);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_45);
			break;
		case 68:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_46, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_293));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_48);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_49);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_50);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_51);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_52);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_53);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_54);
			break;
		// Id 69 has four lines, the last of them prefixed. Ids 68 and 69 both use key 293 as the
		// disabled argument.
		case 69:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_369, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_293));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_370);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_371);
				descList.Add (color + L.CALC_INS_EXCHANGE_DESC_372);
			break;
		// Id 70 is the only case that uses key 294 as its disabled argument. Its three further
		// lines, keys 374 to 376, are unprefixed.
		case 70:
                descList.Add(color + string.Format(L.CALC_INS_EXCHANGE_DESC_373, exchangeEnable ? string.Empty : L.CALC_INS_EXCHANGE_DESC_294));
				descList.Add (L.CALC_INS_EXCHANGE_DESC_374);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_375);
				descList.Add (L.CALC_INS_EXCHANGE_DESC_376);
			break;
		}
		// The lines are joined with \n by hand. The first accepted line is copied as is, and every
		// later one is appended after a newline, so the result has no leading or trailing newline.
		// Example: lines A, B, C give "A", then "A\nB", then "A\nB\nC".
		string desc = string.Empty;
		// For an id with no case the list is empty, so the loop is skipped and the string.Empty
		// set above is returned.
		if (descList != null && descList.Count > 0) {
			foreach (string str in descList) {
				// The emptiness test is on the text built so far, not on str. While desc is still
				// empty, any line simply replaces it, so empty entries at the start add no
				// newline. An empty entry after a non-empty one still adds a newline and shows as
				// a blank line.
				if (!string.IsNullOrEmpty(desc)) {
					desc += "\n" + str;
				} else {
					desc = str;
				}
			}
		}
		// Returned as object; a caller reading it as text has to cast it or call ToString.
		return desc;
	}
}

/*
 * Part of the player component that turns inputs and game state into a next_action name and keeps
 * a tint and a skill tally in step. sp_txt_reader fills the skill cost fields from a text
 * resource. SetDarkColor flickers a tint while player_motal is 1, but only across repeated calls
 * because of its 0.3 s timer. Update_RefortData counts skill names in RefortSkill.
 * skill_input_checker reads nowaction and either sets next_action itself or hands off to
 * weapon_skill and special_skill, which pick the name from the equipped type and skill level.
 */
using UnityEngine;
using System;
using System.Globalization;

public partial class player_base : MonoBehaviour
{
	public virtual void sp_txt_reader()
	{
		// 「テキストファイル読み込み」
		TextAsset txt = null;
		string TestText ;
		
		txt = Resources.Load("player/hitman/skill_text/all_skill_sp_txt") as TextAsset;
		
		TestText = txt.text;
		
		// Splits on '\n' only. A '\r' left by CRLF endings still parses, because float.Parse's
		// default style allows trailing white space.
		string[] lineArray = TestText.Split("\n"[0]);
		// The invariant culture makes "0.5" read as one half whatever the system locale is.
		skill06_sp = float.Parse(lineArray[6], CultureInfo.InvariantCulture);
		skill07_sp = float.Parse(lineArray[7], CultureInfo.InvariantCulture);
		skill08_sp = float.Parse(lineArray[8], CultureInfo.InvariantCulture);
		skill09_sp = float.Parse(lineArray[9], CultureInfo.InvariantCulture);
		skill10_sp = float.Parse(lineArray[10], CultureInfo.InvariantCulture);
		
		skill11_sp = float.Parse(lineArray[11], CultureInfo.InvariantCulture);
		skill12_sp = float.Parse(lineArray[12], CultureInfo.InvariantCulture);
		skill13_sp = float.Parse(lineArray[13], CultureInfo.InvariantCulture);
		skill14_sp = float.Parse(lineArray[14], CultureInfo.InvariantCulture);
		skill15_sp = float.Parse(lineArray[15], CultureInfo.InvariantCulture);

		skill16_sp = float.Parse(lineArray[16], CultureInfo.InvariantCulture);
		skill17_sp = float.Parse(lineArray[17], CultureInfo.InvariantCulture);
		skill18_sp = float.Parse(lineArray[18], CultureInfo.InvariantCulture);
		skill19_sp = float.Parse(lineArray[19], CultureInfo.InvariantCulture);
		skill20_sp = float.Parse(lineArray[20], CultureInfo.InvariantCulture);
		skill21_sp = float.Parse(lineArray[21], CultureInfo.InvariantCulture);
		skill22_sp = float.Parse(lineArray[22], CultureInfo.InvariantCulture);
		
		skill23_sp = float.Parse(lineArray[23], CultureInfo.InvariantCulture);
		
	}
	
	/// <summary>
	/// Must be called repeatedly. While player_motal is 1, each call does nothing until
	/// Time.timeSinceLevelLoad passes dodge_time; it then applies one tint and moves dodge_time 0.3
	/// s ahead.
	/// </summary>
	public virtual void SetDarkColor()
	{
		if(player_motal == 1)//無敵中
		{
			if(dodge_time < Time.timeSinceLevelLoad)
			{
				// Each branch applies a tint and stores the next state. From "nomal", the else
				// branch applies dark1 and moves to dark3; dark3 applies dark3 and moves to dark5;
				// dark5 applies dark3 and moves to dark1. The tints therefore cycle dark1, dark3,
				// dark3. The dark2, dark4 and dark6 branches run only if dodge_color already holds
				// one of those names.
				if(dodge_color == "dark1")
				{
					ani_payer_script.change_color("dark1");
					dodge_color = "dark3";
				}
				else if(dodge_color == "dark2")
				{
					ani_payer_script.change_color("dark2");
					dodge_color = "dark3";
				}
				else if(dodge_color == "dark3")
				{
					ani_payer_script.change_color("dark3");
					dodge_color = "dark5";
				}
				else if(dodge_color == "dark4")
				{
					ani_payer_script.change_color("dark4");
					dodge_color = "dark5";
				}
				else if(dodge_color == "dark5")
				{
					ani_payer_script.change_color("dark3");
					dodge_color = "dark1";
				}
				else if(dodge_color == "dark6")
				{
					ani_payer_script.change_color("dark2");
					dodge_color = "dark1";
				}
				else
				{
					ani_payer_script.change_color("dark1");
					dodge_color = "dark3";
				}
				
				dodge_time = Time.timeSinceLevelLoad + 0.3f;
			}
		}
		else if(player_motal == 0 || player_motal == 2)
		{
			// Resets just once; the check keeps change_color from being called on every pass. A
			// player_motal other than 0, 1 or 2 leaves the tint unchanged.
			if(dodge_color != "nomal")
			{
				ani_payer_script.change_color("nomal");
				dodge_color = "nomal";
			}
		}
		
	}
	
	//「リフォート情報更新」
	public virtual void Update_RefortData(string _szSkillName)
	{
		// The string "null" means no skill, so it is not counted.
		if(_szSkillName == "null")
			return;
		
		int j;
		// Slots fill from the front, so the first null name ends the used part. A known name
		// raises its own count, and a new name takes the first null slot. For example, with names
		// {"shot", null}, "kick" goes into slot 1 and its count rises by one. If every slot holds
		// another name, nothing is recorded. nCount must be at least as long as szName.
		for(j=0;j<RefortSkill.szName.Length ;j++)
		{
			if(RefortSkill.szName[j] == _szSkillName)
			{
				RefortSkill.nCount[j] = RefortSkill.nCount[j] + 1;
				break;
			}
			else if(RefortSkill.szName[j] == null)
			{
				RefortSkill.szName[j] = _szSkillName;
				RefortSkill.nCount[j] = RefortSkill.nCount[j] + 1;
				break;
			}
			else
			{
				continue;
			}
		}
	}
	
	//「機装のスキル再生」
	public virtual void weapon_skill(int _mode)
	{
		//1
		//--------------------------//
		//「横タイプ」
		//--------------------------//
		if(_mode == 101)
		{
			// Modes 101 and 102 read weapon_type1, while 201 and 202 read weapon_type2, and the
			// two modes in each pair act the same. An unknown type or mode leaves next_action
			// unchanged. The action strings are exact, including the capital S in "shotgun_Skill".
			switch(weapon_type1)
			{
			case "shotgun":
				next_action = "shotgun_Skill";
				break;
			case "mgun":
				next_action = "mgun_skill";
				break;
			default:break;
			}
		}
		else if(_mode == 102)
		{
			switch(weapon_type1)
			{
			case "shotgun":
				next_action = "shotgun_Skill";
				break;
			case "mgun":
				next_action = "mgun_skill";
				break;
			default:break;
			}
		}
		//2
		//--------------------------//
		//「縦タイプ」
		//--------------------------//
		else if(_mode == 201)
		{
			switch(weapon_type2)
			{
			case "shotgun":
				next_action = "shotgun_Skill";
				break;
			case "mgun":
				next_action = "mgun_skill";
				break;
			default:break;
			}
		}
		else if(_mode == 202)
		{
			switch(weapon_type2)
			{
			case "shotgun":
				next_action = "shotgun_Skill";
				break;
			case "mgun":
				next_action = "mgun_skill";
				break;
			default:break;
			}
		}
	}

	// the pressed action (nowaction f1..f6) becomes the next action: gun, punch, the two weapons, the two specials
	public virtual void skill_input_checker(int _skill_level)
	{
		// f1 and f2 accept both their _s and _h forms, while f3 to f6 react only to _s. Any other
		// nowaction leaves next_action as it was. Only modes 101 and 201 are passed on.
		if(nowaction == "f1_s" || nowaction == "f1_h") next_action = "shot";
		else if(nowaction == "f2_s" || nowaction == "f2_h") next_action = "kick";
		else if(nowaction == "f3_s") weapon_skill(101);
		else if(nowaction == "f4_s") weapon_skill(201);
		else if(nowaction == "f5_s") special_skill(101);
		else if(nowaction == "f6_s") special_skill(201);
	}

	//「特殊スキル再生」
	public virtual void special_skill(int _mode)
	{
		// Works only with a full gauge; below sp_total it returns with nothing changed. Otherwise
		// the whole gauge is spent and stage_gui updated before any type check, so SP is used even
		// when no branch below sets next_action.
		if(sp_now >= sp_total)
		{
			sp_now = 0;
			stage_gui.Update_Sp(sp_now);
		}
		else
		{
			return;
		}
		
		//1
		//-------------------------------------//
		//「横タイプ」
		//-------------------------------------//
		if(_mode == 101)
		{
			// Set before the type check, so jin_eff_type changes even if special_type1 matches
			// neither name.
			jin_eff_type = "side";
			//---------------------------//
			//「霞」
			//---------------------------//
			if(special_type1 == "nanmu")
			{
				// Levels 0 and 1 both give lv1, and 2 to 9 map to themselves; any other value,
				// such as 12 or -1, falls to lv9. nanmu reads nSkillTypeA_Lv, and nansa reads
				// nSkillTypeB_Lv.
				switch(nSkillTypeA_Lv)
				{
				case 0:
					next_action = "jin_nanmu_lv1";
					break;
				case 1:
					next_action = "jin_nanmu_lv1";
					break;
				case 2:
					next_action = "jin_nanmu_lv2";
					break;
				case 3:
					next_action = "jin_nanmu_lv3";
					break;
				case 4:
					next_action = "jin_nanmu_lv4";
					break;
				case 5:
					next_action = "jin_nanmu_lv5";
					break;
				case 6:
					next_action = "jin_nanmu_lv6";
					break;
				case 7:
					next_action = "jin_nanmu_lv7";
					break;
				case 8:
					next_action = "jin_nanmu_lv8";
					break;
				case 9:
					next_action = "jin_nanmu_lv9";
					break;
				default:
					next_action = "jin_nanmu_lv9";
					break;
				}
			}
			//---------------------------//
			//「外玄・灰」
			//---------------------------//
			else if(special_type1 == "nansa")
			{
				switch(nSkillTypeB_Lv)
				{
				case 0:
					next_action = "jin_nansa_lv1";
					break;
				case 1:
					next_action = "jin_nansa_lv1";
					break;
				case 2:
					next_action = "jin_nansa_lv2";
					break;
				case 3:
					next_action = "jin_nansa_lv3";
					break;
				case 4:
					next_action = "jin_nansa_lv4";
					break;
				case 5:
					next_action = "jin_nansa_lv5";
					break;
				case 6:
					next_action = "jin_nansa_lv6";
					break;
				case 7:
					next_action = "jin_nansa_lv7";
					break;
				case 8:
					next_action = "jin_nansa_lv8";
					break;
				case 9:
					next_action = "jin_nansa_lv9";
					break;
				default:
					next_action = "jin_nansa_lv9";
					break;
				}
			}
		}
		else if(_mode == 102)
		{
			// Same result as mode 101.
			jin_eff_type = "side";
			//---------------------------//
			//「霞」
			//---------------------------//
			if(special_type1 == "nanmu")
			{
				switch(nSkillTypeA_Lv)
				{
				case 0:
					next_action = "jin_nanmu_lv1";
					break;
				case 1:
					next_action = "jin_nanmu_lv1";
					break;
				case 2:
					next_action = "jin_nanmu_lv2";
					break;
				case 3:
					next_action = "jin_nanmu_lv3";
					break;
				case 4:
					next_action = "jin_nanmu_lv4";
					break;
				case 5:
					next_action = "jin_nanmu_lv5";
					break;
				case 6:
					next_action = "jin_nanmu_lv6";
					break;
				case 7:
					next_action = "jin_nanmu_lv7";
					break;
				case 8:
					next_action = "jin_nanmu_lv8";
					break;
				case 9:
					next_action = "jin_nanmu_lv9";
					break;
				default:
					next_action = "jin_nanmu_lv9";
					break;
				}
			}
			//---------------------------//
			//「外玄・灰」
			//---------------------------//
			else if(special_type1 == "nansa")
			{
				switch(nSkillTypeB_Lv)
				{
				case 0:
					next_action = "jin_nansa_lv1";
					break;
				case 1:
					next_action = "jin_nansa_lv1";
					break;
				case 2:
					next_action = "jin_nansa_lv2";
					break;
				case 3:
					next_action = "jin_nansa_lv3";
					break;
				case 4:
					next_action = "jin_nansa_lv4";
					break;
				case 5:
					next_action = "jin_nansa_lv5";
					break;
				case 6:
					next_action = "jin_nansa_lv6";
					break;
				case 7:
					next_action = "jin_nansa_lv7";
					break;
				case 8:
					next_action = "jin_nansa_lv8";
					break;
				case 9:
					next_action = "jin_nansa_lv9";
					break;
				default:
					next_action = "jin_nansa_lv9";
					break;
				}
			}
		}
		//2
		//-------------------------------------//
		//「縦タイプ」
		//-------------------------------------//
		else if(_mode == 201)
		{
			// The 2xx modes read special_type2 and set "updown" instead of "side".
			jin_eff_type = "updown";
			//---------------------------//
			//「霞」
			//---------------------------//
			if(special_type2 == "nanmu")
			{
				// This chain differs from the switches. Any level at or below 1, negatives
				// included, gives lv1, and a level above 9, such as 10, sets nothing and keeps the
				// previous next_action.
				if(nSkillTypeA_Lv <= 1)
				{
					next_action = "jin_nanmu_lv1";
				}
				else if(nSkillTypeA_Lv == 2)
				{
					next_action = "jin_nanmu_lv2";
				}
				else if(nSkillTypeA_Lv == 3)
				{
					next_action = "jin_nanmu_lv3";
				}
				else if(nSkillTypeA_Lv == 4)
				{
					next_action = "jin_nanmu_lv4";
				}
				else if(nSkillTypeA_Lv == 5)
				{
					next_action = "jin_nanmu_lv5";
				}
				else if(nSkillTypeA_Lv == 6)
				{
					next_action = "jin_nanmu_lv6";
				}
				else if(nSkillTypeA_Lv == 7)
				{
					next_action = "jin_nanmu_lv7";
				}
				else if(nSkillTypeA_Lv == 8)
				{
					next_action = "jin_nanmu_lv8";
				}
				else if(nSkillTypeA_Lv == 9)
				{
					next_action = "jin_nanmu_lv9";
				}
			}
			//---------------------------//
			//「外玄　灰」
			//---------------------------//
			else if(special_type2 == "nansa")
			{
				switch(nSkillTypeB_Lv)
				{
				case 0:
					next_action = "jin_nansa_lv1";
					break;
				case 1:
					next_action = "jin_nansa_lv1";
					break;
				case 2:
					next_action = "jin_nansa_lv2";
					break;
				case 3:
					next_action = "jin_nansa_lv3";
					break;
				case 4:
					next_action = "jin_nansa_lv4";
					break;
				case 5:
					next_action = "jin_nansa_lv5";
					break;
				case 6:
					next_action = "jin_nansa_lv6";
					break;
				case 7:
					next_action = "jin_nansa_lv7";
					break;
				case 8:
					next_action = "jin_nansa_lv8";
					break;
				case 9:
					next_action = "jin_nansa_lv9";
					break;
				default:
					next_action = "jin_nansa_lv9";
					break;
				}
			}
		}
		else if(_mode == 202)
		{
			// Matches 201, except that a nanmu level below 0 or above 9 gives lv9 here, as in the
			// 1xx modes.
			jin_eff_type = "updown";
			//---------------------------//
			//「霞」
			//---------------------------//
			if(special_type2 == "nanmu")
			{
				switch(nSkillTypeA_Lv)
				{
				case 0:
					next_action = "jin_nanmu_lv1";
					break;
				case 1:
					next_action = "jin_nanmu_lv1";
					break;
				case 2:
					next_action = "jin_nanmu_lv2";
					break;
				case 3:
					next_action = "jin_nanmu_lv3";
					break;
				case 4:
					next_action = "jin_nanmu_lv4";
					break;
				case 5:
					next_action = "jin_nanmu_lv5";
					break;
				case 6:
					next_action = "jin_nanmu_lv6";
					break;
				case 7:
					next_action = "jin_nanmu_lv7";
					break;
				case 8:
					next_action = "jin_nanmu_lv8";
					break;
				case 9:
					next_action = "jin_nanmu_lv9";
					break;
				default:
					next_action = "jin_nanmu_lv9";
					break;
				}
			}
			//---------------------------//
			//「外玄　灰」
			//---------------------------//
			else if(special_type2 == "nansa")
			{
				switch(nSkillTypeB_Lv)
				{
				case 0:
					next_action = "jin_nansa_lv1";
					break;
				case 1:
					next_action = "jin_nansa_lv1";
					break;
				case 2:
					next_action = "jin_nansa_lv2";
					break;
				case 3:
					next_action = "jin_nansa_lv3";
					break;
				case 4:
					next_action = "jin_nansa_lv4";
					break;
				case 5:
					next_action = "jin_nansa_lv5";
					break;
				case 6:
					next_action = "jin_nansa_lv6";
					break;
				case 7:
					next_action = "jin_nansa_lv7";
					break;
				case 8:
					next_action = "jin_nansa_lv8";
					break;
				case 9:
					next_action = "jin_nansa_lv9";
					break;
				default:
					next_action = "jin_nansa_lv9";
					break;
				}
			}
		}
		
	}

	public virtual void Main () {
		
	}
}

/*
 * Loads the shop's display text once at startup. Start finds the LanguageTable component on the
 * same GameObject and initializes it. It then fills each public text field with the string looked
 * up under a key spelled exactly like that field. The equipment code arrays are filled with fixed
 * literal strings instead, so they are identical in every language. Other scripts read these
 * public fields directly, so they only see the looked-up values after Start has run; before that
 * the fields hold whatever the inspector serialized.
 */
using UnityEngine;

[System.Serializable]
public class StoreLocale : MonoBehaviour	{
	/// <summary>
	/// Assigned in Start from the same GameObject, so any inspector value is replaced. If no
	/// LanguageTable is attached, GetComponent returns null and the Init call throws.
	/// </summary>
	public LanguageTable languageTable;
	/// <summary>
	/// Per-slot item code tables filled in Start: gunName gets 12 entries, while gloveName,
	/// wearName, goggleName and shoesName get 10 each.
	/// </summary>
	public string[] gunName, gloveName ,wearName , goggleNamae , shoesName , goggleName;
	public string combo,		combo_title, 		combo_comment;
	public string nansa , 		nansa_title, 		nansa_comment;
	/// <summary>
	/// Each field below is filled from the key that matches its own spelling, so renaming a field
	/// does not change its lookup, but changing the key string does.
	/// </summary>
	public string probability, 		time, 				sec, 
				  shot, 		down_kick, 			jump_shot, 			side_shot, 
				  zip_shot, 	kick , 				summer_kick, 		escape_shot, 
				  many_shot,	combo_punch, 		combo_kick, 		week_nanmu, 
				  mix_nanmu, 	turning_x_shot, 	upper_punch, 		power_punch, 
				  many_punch, 	upper_nanmu, 		super_upper_punch, 	acquire_level, 
				  cooltime_increment,			shotgun_cooltime_comment, 
				  cooltime,						shotgun_comment,
				  damage_increment,			shotgun_damage_commnet, 
				  attack,						browup_increment, 
				  browup_comment, 				browup_probability,	
				  machinegun, 					machinegun_comment,	
				  machinegun_cooltime_comment, 	sturn_increment, 	
				  sturn_comment , 				sturn_probability,
				  time_title, 					time_comment, 		life_title, 		life_comment, 
				  remote_attack, 				closed_attack, 		defense, 			hp, 
				  critical, 					equip, 				buy, 				level, 
				  number, 						upgrade_message, 	purchase_message, 	no_money, 
				  acquire_money, 				current_money, 		no_purchase, 		acquire_item, 
				  limit_greater, 				changed_item, 		disappear_set, 		current_set_effect, 
				  appear_set, 					set_effect, 		shotgun, 
				  machinegun_damage_increment, 	nanmu, 				nanmu_title, 		nanmu_comment, 
				  damage, 						blowup, 			sturn, 				life_time, 
				  health, 						life_number, 		time_plus_item, 	blowup_probability, 
				  life_plus_item, 				buy_number, 		current_keep_number;
				  
	
	public  void Start ()  {  
		// Init is called once here, before the first GetName, so every lookup below runs against
		// the table as Init leaves it.
		languageTable = GetComponent<LanguageTable>();
		languageTable.Init();
		// Lookups are written one per field, so adding a new text field needs both a declaration
		// above and its own line here.
		combo 		 				= languageTable.GetName("combo");
		combo_title 	 			= languageTable.GetName("combo_title");
		combo_comment 			= languageTable.GetName("combo_comment");
		nansa 		 				= languageTable.GetName("nansa");
		nansa_title 	 			= languageTable.GetName("nansa_title");
		nansa_comment 			= languageTable.GetName("nansa_comment");
		damage_increment 		= languageTable.GetName("damage_increment");
		probability		 		= languageTable.GetName("probability");
		time			 			= languageTable.GetName("time");
		sec				 			= languageTable.GetName("sec");
		shot 				 		= languageTable.GetName("shot");
		down_kick 			 	= languageTable.GetName("down_kick");
		jump_shot 			 	= languageTable.GetName("jump_shot");
		side_shot 			 	= languageTable.GetName("side_shot");
		zip_shot 			 		= languageTable.GetName("zip_shot");
		kick 				 		= languageTable.GetName("kick");
		summer_kick 		 	= languageTable.GetName("summer_kick");
		escape_shot 		 	= languageTable.GetName("escape_shot");
		many_shot 			 	= languageTable.GetName("many_shot");
		combo_punch 		 	= languageTable.GetName("combo_punch");
		combo_kick 			 	= languageTable.GetName("combo_kick");
		week_nanmu 			 	= languageTable.GetName("week_nanmu");
		mix_nanmu 			 	= languageTable.GetName("mix_nanmu");
		turning_x_shot 		 	= languageTable.GetName("turning_x_shot");
		upper_punch 		 		= languageTable.GetName("upper_punch");
		power_punch 		 		= languageTable.GetName("power_punch");
		many_punch 			 	= languageTable.GetName("many_punch");
		upper_nanmu 		 		= languageTable.GetName("upper_nanmu");
		super_upper_punch 	 	= languageTable.GetName("super_upper_punch");
		acquire_level 		 	= languageTable.GetName("acquire_level");
		cooltime			 			= languageTable.GetName("cooltime");
		cooltime_increment	 	= languageTable.GetName("cooltime_increment");
		shotgun_cooltime_comment      = languageTable.GetName("shotgun_cooltime_comment");
		shotgun_comment    = languageTable.GetName("shotgun_comment");
		damage_increment	 		= languageTable.GetName("damage_increment");
		// The key keeps the spelling commnet, so the table entry must be spelled the same way or
		// this field gets whatever GetName returns for an unknown key.
		shotgun_damage_commnet 		= languageTable.GetName("shotgun_damage_commnet");
		attack				 		= languageTable.GetName("attack");
		browup_increment	 		= languageTable.GetName("browup_increment");
		browup_comment		 		= languageTable.GetName("browup_comment");
		browup_probability	 		= languageTable.GetName("browup_probability");
		machinegun			 		= languageTable.GetName("machinegun");
		machinegun_comment	 		= languageTable.GetName("machinegun_comment");
		machinegun_cooltime_comment	 = languageTable.GetName("machinegun_cooltime_comment");
		sturn_increment		 		= languageTable.GetName("sturn_increment");
		sturn_comment		 		= languageTable.GetName("sturn_comment");
		sturn_probability	 		= languageTable.GetName("sturn_probability");
		time_title			 		= languageTable.GetName("time_title");
		time_comment		 		= languageTable.GetName("time_comment");
		life_title			 		= languageTable.GetName("life_title");
		life_comment		 		= languageTable.GetName("life_comment");
		remote_attack		 		= languageTable.GetName("remote_attack");
		closed_attack		 		= languageTable.GetName("closed_attack");
		defense				 		= languageTable.GetName("defense");
		hp				 					= languageTable.GetName("hp");
		critical			 			= languageTable.GetName("critical");
		equip				 				= languageTable.GetName("equip");
		buy				 					= languageTable.GetName("buy");
		level				 					= languageTable.GetName("level");
		number				 			= languageTable.GetName("number");
		upgrade_message	 			= languageTable.GetName("upgrade_message");
		purchase_message	 		= languageTable.GetName("purchase_message");
		no_money			 			= languageTable.GetName("no_money");
		acquire_money		 		= languageTable.GetName("acquire_money");
		current_money		 		= languageTable.GetName("current_money");
		no_purchase			 		= languageTable.GetName("no_purchase");
		acquire_item		 		= languageTable.GetName("acquire_item");
		limit_greater		 		= languageTable.GetName("limit_greater");
		changed_item		 		= languageTable.GetName("changed_item");
		// The shotgun and machinegun labels here are separate from the item code arrays below,
		// which are not looked up.
		shotgun				 				= languageTable.GetName("shotgun");
		machinegun_damage_increment  = languageTable.GetName("machinegun_damage_increment");
		nanmu				 				= languageTable.GetName("nanmu");
		nanmu_title			 				= languageTable.GetName("nanmu_title");
		nanmu_comment		 				= languageTable.GetName("nanmu_comment");
		damage				 				= languageTable.GetName("damage");
		blowup				 				= languageTable.GetName("blowup");
		sturn				 				= languageTable.GetName("sturn");
		life_time			 				= languageTable.GetName("life_time");
		health				 				= languageTable.GetName("health");
		life_number			 				= languageTable.GetName("life_number");
		time_plus_item		 				= languageTable.GetName("time_plus_item");
		blowup_probability	 		= languageTable.GetName("blowup_probability");
		life_plus_item		 		= languageTable.GetName("life_plus_item");
		buy_number			 			= languageTable.GetName("buy_number");
		// This is the last lookup; the item code arrays below do not use languageTable.
		current_keep_number	 = languageTable.GetName("current_keep_number");
		
		// Indexes 0-3 start with L, index 4 with BG-, index 5 with G- and indexes 6-9 with M, so
		// gunName[4] is "BG-GN1" and gunName[6] is "MGN-1". Only gunName continues past index 9,
		// with "BG-GN2" at 10 and "G-GN2" at 11.
		gunName = new string[] {	"LGN-1",	"LGN-2",	"LGN-3",	"LGN-4",	"BG-GN1", 	"G-GN1",
									"MGN-1",	"MGN-2",	"MGN-3",	"MGN-4",	"BG-GN2", 	"G-GN2"};
		
		// Follows the same index layout as gunName but stops at index 9, so gloveName[5] is
		// "G-GV1".
		gloveName = new string[] {	"LGV-1",  	"LGV-2",	"LGV-3",	"LGV-4",	"BG-GV1", 	"G-GV1",
									"MGV-1",	"MGV-2",	"MGV-3",	"MGV-4"};
										
		// Follows the same ten-entry layout, with wearName[9] being "MBA-4".
		wearName = new string[] {	"LBA-1",	"LBA-2",	"LBA-3",	"LBA-4",	"BG-BA1", 	"G-BA1",
									"MBA-1",	"MBA-2",	"MBA-3", 	"MBA-4" };
									
		// This ten-entry table is stored in goggleName, not in goggleNamae.
		goggleName = new string[] {	"LGG-1",	"LGG-2",	"LGG-3",	"LGG-4",	"BG-GG1", 	"G-GG1",
									"MGG-1",	"MGG-2",	"MGG-3", 	"MGG-4"};
									
		// Follows the same ten-entry layout, so shoesName[4] is "BG-S1".
		shoesName = new string[] {	"LS-1",		"LS-2",		"LS-3",		"LS-4",		"BG-S1", 	"G-S1",
									"MS-1",		"MS-2",		"MS-3", 	"MS-4"};
	}
	/// <summary>
	/// Its body is empty. All the values in this component are set by Start.
	/// </summary>
	public  void Main ()  {
	}
}

/*
 * Runs the main-menu save-profile screen, which has three slots drawn with Unity's immediate-mode
 * GUI. Start loads the textures and reads each slot's saved NowStage through BinaryPref to decide
 * which slots are occupied. Display is called on each GUI pass: it draws the slots, then overlays
 * a delete or new-game confirmation dialog when one is pending. Clicking an occupied slot loads it
 * and raises isGoStage. Clicking an empty slot or a delete button only sets isNewGame or isDelete,
 * with selectIndex or deleteIndex. Those flags also block further slot input until the dialog's
 * yes or no clears them.
 */
using UnityEngine;
using System.IO;

[System.Serializable]
public class ProfileControl : MonoBehaviour
{
	public ProfileControl()
	{
	}

	/// <summary>
	/// Display indexes slot, stage and isExists with fixed indices 0 to 2, so Start must fill them
	/// before the first Display call.
	/// </summary>
	public virtual void  Start()
	{
		// Either branch leaves suffix empty, so every resource path built with it resolves to the
		// plain name.
		if (Screen.width > 800)
			suffix = "";
		else
			suffix = "";

		// These components are fetched from the same GameObject. mainMenu is not assigned here,
		// yet Display reads it first.
		languageTable = (LanguageTable) GetComponent(typeof(LanguageTable));
		common = (GUICommon) GetComponent(typeof(GUICommon));
		line_white = (Texture2D) Resources.Load("gui/main_menu/image/line_white" + suffix, typeof(Texture2D));
		audioPool = (AudioPoolManager) GetComponent(typeof(AudioPoolManager));

		slot = new Texture2D[]{(Texture2D) Resources.Load("gui/main_menu/profile/normal_image1" +suffix , typeof(Texture2D)),
							   (Texture2D) Resources.Load("gui/main_menu/profile/hard_image1" +suffix , typeof(Texture2D)),
				  			   (Texture2D) Resources.Load("gui/main_menu/profile/hell_image1" +suffix , typeof(Texture2D))};

		slot_select = new Texture2D[]{(Texture2D) Resources.Load("gui/main_menu/profile/normal_image2" +suffix, typeof(Texture2D)),
							          (Texture2D) Resources.Load("gui/main_menu/profile/hard_image2" +suffix, typeof(Texture2D)),
				  			                      (Texture2D) Resources.Load("gui/main_menu/profile/hell_image2" +suffix, typeof(Texture2D))};
		slot_blank = (Texture2D) Resources.Load("gui/main_menu/profile/profile_empty" +suffix, typeof(Texture2D));
		touchRect = new TouchRect();
		upRect = new TouchRect();
		
		// Both arrays have length 3, one entry per drawn slot.
		isExists = new bool[3];
		stage = new int[3];
		for(int i = 0; i<3; i ++)
		{
			if(BinaryPref.Exists(i))
			{
				BinaryPref.Load(i);
				stage[i] = BinaryPref.GetInt("NowStage");
				
				// A slot counts as existing only if its file exists and NowStage is above zero.
				// For example, a file holding NowStage 0 is drawn as an empty slot that offers a
				// new game.
				isExists[i] = stage[i] > 0 ? true : false;
			}
			else
			{
				isExists[i] = false;
			}
		}
	}

	/// <summary>
	/// isShow is reset to true on every call and DisplayProfile may set it back to false, so a
	/// false return tells the caller to close the screen. The profile is drawn before the dialogs
	/// so they appear on top.
	/// </summary>
	public virtual bool  Display()
	{
		if(mainMenu.bIsSirdeath_info) return false;
		
		isShow = true;
		
		DisplayProfile();
		if(isDelete)
			DisplayDelete();
		// isNewGame is an object, and Convert.ToBoolean treats null as false, so the dialog stays
		// hidden until a slot sets the flag.
		if(System.Convert.ToBoolean(isNewGame))
			DisplayNewGame();
		return isShow;
	}

	/// <summary>
	/// Clears every stored preference with DeleteAll, then writes the starting stats, currency,
	/// flags and upgrade levels for a fresh game.
	/// </summary>
	public virtual void  NewGame()
	{
		BinaryPref.DeleteAll();

		BinaryPref.SetInt("ALLRESET", 0);

		BinaryPref.SetFloat("Player_Exp", 0);
		
		// Stamina total, current stamina and current HP all start at 100.
		BinaryPref.SetFloat("sp_total", 100);
		BinaryPref.SetFloat("sp_now", 100);
		BinaryPref.SetFloat("hp_now", 100);
		
		BinaryPref.SetInt("money", 0);
		BinaryPref.SetInt("gold", 0);
		
		BinaryPref.SetInt("ContinueSelect", 0);
		BinaryPref.SetInt("AutoMod", 0);		
		BinaryPref.SetInt("AllClear", 0);
		
		// 초기 레벨
		BinaryPref.SetInt("machinegun_attack_level", 1);
		BinaryPref.SetInt("machinegun_cooldown_level", 1);
		BinaryPref.SetInt("machiengun_sturn_level", 1);
		
		BinaryPref.SetInt("shotgun_blowup_level", 1);
		BinaryPref.SetInt("shotgun_attack_level", 1);
		BinaryPref.SetInt("shotgun_cooldown_level", 1);
	
		BinaryPref.SetInt("nanmu_level", 1);
		BinaryPref.SetInt("nansa_level", 1);

		// In development builds only, logs the derived combat stats to the console. It writes
		// nothing.
		if(Debug.isDebugBuild)
		{	
			print("원거리 공격력:" + BinaryPref.GetFloat("remote_attack"));
			print("근거리 공격력 : " + BinaryPref.GetFloat("closed_attack"));
			print("방어력: " + BinaryPref.GetFloat("closed_defense"));
			print("치명타율 : " + BinaryPref.GetFloat("critical"));
			print("체력 : " + BinaryPref.GetFloat("hp_total"));
			
			print("머신건 공격력 : " + BinaryPref.GetFloat("machinegun_attack"));
			print("샷건 공겨력 : " + BinaryPref.GetFloat("shotgun_attack"));
			print("머신건 쿨타임 " + BinaryPref.GetFloat("machinegun_cooldown"));
			print("샷건 쿨타임 : " + BinaryPref.GetFloat("shotgun_cooldown"));
			print("머신건 스턴 : " + BinaryPref.GetFloat("machinegun_sturn"));			
			print("샷건 날리기 확률 : " + BinaryPref.GetFloat("shotgun_blowup"));
			
			print("난무 데미지 : " + BinaryPref.GetFloat("nanmu_damage"));
			print("난사 데미지 : " + BinaryPref.GetFloat("nansa_damage"));
			print("난사 스턴 타임 : "+ BinaryPref.GetFloat("nansa_sturn_time"));
			print("난사 스턴 확률 : " + BinaryPref.GetFloat("nansa_sturn_rate"));
		}
		
		BinaryPref.SetInt("ChallengeMod", 0);
		BinaryPref.SetInt("ChallengeShow_main", 0);
		
		BinaryPref.SetInt("Contiune_Level_Show", 0);
				// Gives stages 1 through 120 rank 1 and score 0, writing keys Rank_s1 to Rank_s120
				// and Score_s1 to Score_s120.
				for (int i = 1; i<=120; i++) 
		{
			BinaryPref.SetInt("Rank_s" + i ,1);
			BinaryPref.SetInt("Score_s" + i , 0);
		}
	
		BinaryPref.SetInt("NewGame", 1);
		
		// NowStage 1 passes the above-zero test in Start, so a slot saved after this reset shows
		// as occupied.
		BinaryPref.SetInt("NowStage", 1);
		BinaryPref.SetInt("ChallengeStage", 0);
		
		// Flush is called once, after every key has been set.
		BinaryPref.Flush();
	}

	public virtual void  GoGame()
	{
	}

	public virtual void  GetStage(int index)
	{
	}

	/// <summary>
	/// Every input branch here also requires isDelete and isNewGame to be false. While a dialog is
	/// open, the slots are still drawn but ignore touches.
	/// </summary>
	public virtual void  DisplayProfile()
	{
		common.DisplayAlarmBackgroundOne();
		
		// Only closes the screen when no dialog is open, because each dialog consumes noClicked
		// itself.
		if(common.noClicked == true && isDelete == false && System.Convert.ToBoolean(isNewGame) == false)
		{
			isShow = false;
			common.noClicked = false;
			audioPool.PlayFxM("click");
		}
		
		
		GUI.DrawTexture((new ARect(40, 56, 340, 22)).rect, line_white);
		GUI.DrawTexture((new ARect(50, 44, 137, 34)).rect, (Texture2D) Resources.Load("gui/main_menu/image/title_profile", typeof(Texture2D)));
		
		// 포로필 1
		/////////////////////////////////////////////////////////////////
		if(isExists[0] == false)
		{
			// An empty slot's touch area is 105 by 168. An occupied slot's area is 105 by 140 (90
			// + 140 = 230), which keeps it above the delete button that starts at y 234.
			upRect.Touch(68, 90, 105, 168);
			GUI.DrawTexture((new ARect(68, 90, 105, 168)).rect,  Resources.Load("gui/main_menu/profile/profile_empty") as Texture2D);
			GUILayout.BeginArea((new ARect(68, 140, 105, 168)).rect, common.bigCenterStyle);
			GUILayout.Label("[ " + languageTable.GetName("save") + " 1" + " ]", common.bigCenterStyle, GUILayout.Height(30 * weight));

			GUILayout.Label(languageTable.GetName("newgame"), common.bigCenterStyle, GUILayout.Height(30 * weight));
			GUILayout.EndArea();
			if(upRect.isGenerated == true && isDelete == false && System.Convert.ToBoolean(isNewGame) == false)
			{
				// An empty slot records which slot was picked and opens the new-game confirmation
				// instead of loading anything.
				selectIndex = 0;
				isNewGame = true;
			}
		}
		else
		{
			upRect.Touch(68, 90, 105, 140);
			GUI.DrawTexture((new ARect(68, 90, 105, 168)).rect, slot[0]);
			
			GUILayout.BeginArea((new ARect(68, 140, 105, 168)).rect, common.bigCenterStyle);
			GUILayout.Label("[ " + languageTable.GetName("save") + " 1" + " ]", common.bigCenterStyle, GUILayout.Height(30 * weight));
			GUILayout.Label(languageTable.GetName("stage"), common.bigCenterStyle, GUILayout.Height(30 * weight));

			// Shows the stage number read in Start.
			GUILayout.Label(stage[0].ToString(), common.bigCenterStyle);
			GUILayout.EndArea();
			
			// The highlight frame is 127 by 191, drawn 12 px left of and above the slot image so
			// it surrounds it.
			if(upRect.isChanged == true && isDelete == false && System.Convert.ToBoolean(isNewGame) == false)
				GUI.DrawTexture((new ARect(56, 78, 127, 191)).rect, Resources.Load("gui/main_menu/profile/profile_select") as Texture2D);
			
			if(upRect.isGenerated == true && isDelete == false && System.Convert.ToBoolean(isNewGame) == false)
			{
				audioPool.PlayFxM("click");
				// Loads slot 0's save and raises isGoStage. No code in this class clears
				// isGoStage.
				BinaryPref.Load(0);
				isGoStage = true;
			}
		}
		
		
		// 슬롯 2
		/////////////////////////////////////////////////////////////////
		if(isExists[1] == false)
		{
			upRect.Touch(188, 90, 105, 168);
			GUI.DrawTexture((new ARect(188, 90, 104, 168)).rect, Resources.Load("gui/main_menu/profile/profile_empty"+suffix) as Texture2D);
			GUILayout.BeginArea((new ARect(188, 140, 105, 168)).rect, common.bigCenterStyle);
			GUILayout.Label("[ " + languageTable.GetName("save") + " 2" + " ]", common.bigCenterStyle, GUILayout.Height(30 * weight));
			GUILayout.Label(languageTable.GetName("newgame"), common.bigCenterStyle, GUILayout.Height(30 * weight));
			GUILayout.EndArea();
			
			if(upRect.isGenerated == true && isDelete == false && System.Convert.ToBoolean(isNewGame) == false)
			{
				audioPool.PlayFxM("click");
				selectIndex = 1;
				isNewGame = true;
			}
		}
		else
		{
			upRect.Touch(188, 90, 105, 140);
			GUI.DrawTexture((new ARect(188, 90, 105, 168)).rect, slot[1]);
			GUILayout.BeginArea((new ARect(188, 140, 105, 168)).rect, common.bigCenterStyle);
			GUILayout.Label("[ " + languageTable.GetName("save") + " 2" + " ]", common.bigCenterStyle, GUILayout.Height(30 * weight));
			GUILayout.Label(languageTable.GetName("stage"), common.bigCenterStyle, GUILayout.Height(30*weight));

			GUILayout.Label(stage[1].ToString(), common.bigCenterStyle);
			GUILayout.EndArea();
		}
			
		if(upRect.isChanged == true && isDelete == false && System.Convert.ToBoolean(isNewGame) == false)
			GUI.DrawTexture((new ARect(176, 78, 127, 191)).rect, Resources.Load("gui/main_menu/profile/profile_select"+suffix) as Texture2D);
		
		if(upRect.isGenerated == true && isDelete == false && System.Convert.ToBoolean(isNewGame) == false)
		{
			audioPool.PlayFxM("click");
			BinaryPref.Load(1);
			isGoStage = true;
		}
		// 슬롯 3
		/////////////////////////////////////////////////////////////////
		if(isExists[2] == false)
		{
			upRect.Touch(338, 90, 105, 168);
			GUI.DrawTexture((new ARect(308, 90, 104, 168)).rect, Resources.Load("gui/main_menu/profile/profile_empty"+suffix) as Texture2D);
			
			GUILayout.BeginArea((new ARect(308, 140, 105, 168)).rect, common.bigCenterStyle);
			GUILayout.Label("[ " + languageTable.GetName("save") + " 3" + " ]", common.bigCenterStyle, GUILayout.Height(30 * weight));
			GUILayout.Label(languageTable.GetName("newgame"), common.bigCenterStyle, GUILayout.Height(30 * weight));
			GUILayout.EndArea();
			
			if(upRect.isGenerated == true && isDelete == false && System.Convert.ToBoolean(isNewGame) == false)
			{
				audioPool.PlayFxM("click");
				selectIndex = 2;
				isNewGame = true;
			}
		}
		else
		{
			upRect.Touch(338, 90, 105, 140);
			GUI.DrawTexture((new ARect(308, 90, 103, 168)).rect, slot[2]);
			
			GUILayout.BeginArea((new ARect(308, 140, 105, 168)).rect, common.bigCenterStyle);
			GUILayout.Label("[ " + languageTable.GetName("save") + " 3" + " ]", common.bigCenterStyle, GUILayout.Height(30 * weight));
			GUILayout.Label(languageTable.GetName("stage"), common.bigCenterStyle, GUILayout.Height(30 * weight));

			GUILayout.Label(stage[2].ToString(), common.bigCenterStyle);
			GUILayout.EndArea();
		}
			
		if(upRect.isChanged == true && isDelete == false && System.Convert.ToBoolean(isNewGame) == false)
			GUI.DrawTexture((new ARect(296, 78, 127, 191)).rect, Resources.Load("gui/main_menu/profile/profile_select"+suffix) as Texture2D);
			
		if(upRect.isGenerated == true && isDelete == false && System.Convert.ToBoolean(isNewGame) == false)
		{
			audioPool.PlayFxM("click");
			BinaryPref.Load(2);
			isGoStage = true;
		}
		// One TouchRect serves all three slots. Each Touch call comes before that slot's checks,
		// and TouchLast ends the sequence for this pass.
		upRect.TouchLast();
		
		// 버튼 1
		/////////////////////////////////////////////////////////////////
		if(isExists[0] == true)
		{
			// Delete buttons exist only for occupied slots. The touch area is 48 by 48 and the
			// icon is 28 by 28, inset by 10 px on each side.
			touchRect.Touch((new ARect(96, 234, 48, 48)).rect);
			GUI.DrawTexture((new ARect(106, 244, 28, 28)).rect, touchRect.isChanged == false ? common.no_normal : common.no_select);
			if(touchRect.isGenerated == true && isDelete == false && System.Convert.ToBoolean(isNewGame) == false)
			{
				audioPool.PlayFxM("click");
				// Records which slot to remove. The confirmation dialog appears on the next
				// Display call, and nothing is deleted until yes is pressed.
				isDelete = true;
				deleteIndex = 0;
			}
		}
		// 버튼 2
		////////////////////////////////////////////////////
		if(isExists[1] == true)
		{
			touchRect.Touch((new ARect(216, 234, 48, 48)).rect);
			GUI.DrawTexture((new ARect(226, 244, 28, 28)).rect, touchRect.isChanged == false ? common.no_normal : common.no_select);
			if(touchRect.isGenerated == true && isDelete == false && System.Convert.ToBoolean(isNewGame) == false)
			{
				audioPool.PlayFxM("click");
				isDelete = true;
				deleteIndex = 1;
			}
		}
		// 버튼 3
		////////////////////////////////////////////////////
		if(isExists[2] == true)
		{
			touchRect.Touch(336, 234, 48, 48);
			GUI.DrawTexture((new ARect(346, 244, 28, 28)).rect, touchRect.isChanged == false ? common.no_normal : common.no_select);
			if(touchRect.isGenerated == true && isDelete == false && System.Convert.ToBoolean(isNewGame) == false)
			{
				audioPool.PlayFxM("click");
				isDelete = true;
				deleteIndex = 2;
			}
		}
		
		// Ends the shared delete-button TouchRect sequence, just as upRect ends the slot sequence.
		touchRect.TouchLast();
	}
	
	
	/// <summary>
	/// Both branches reset the yes or no flag they act on, so one click is handled only once.
	/// </summary>
	public virtual void  DisplayNewGame()
	{
		common.DisplaySmallAlarmBackgroundTwo();
		GUI.Label((new ARect(37, 16, 405, 267)).rect, languageTable.GetName("newgamequestion"), common.bigCenterStyle);
		
		if(common.yesClicked == true)
		{
			isNewGame = true;
			
			audioPool.PlayFxM("click");
			common.yesClicked = false;
			// Loads the slot chosen in DisplayProfile. Its file was either missing or held a
			// NowStage of zero or less.
			BinaryPref.Load(selectIndex);
			isGoStage = true;
			
		}
		if(common.noClicked == true)
		{
			audioPool.PlayFxM("click");
			isNewGame = false;
			common.noClicked = false;
		}
	}

	/// <summary>
	/// The yes branch clears isDelete before calling Delete and resetting yesClicked.
	/// </summary>
	public virtual void  DisplayDelete()
	{
		common.DisplaySmallAlarmBackgroundTwo();
		GUI.Label((new ARect(37, 16, 405, 267)).rect, languageTable.GetName("deletequestion"), common.bigCenterStyle);
		if(common.yesClicked == true)
		{
			audioPool.PlayFxM("click");
			isDelete = false;
			Delete();
			common.yesClicked = false;
		}
		if(common.noClicked == true)
		{
			audioPool.PlayFxM("click");
			isDelete = false;
			common.noClicked = false;
		}
	}

	/// <summary>
	/// Marks the slot empty in memory so the next draw shows it as a new-game slot without running
	/// Start again. stage keeps its old value but is no longer displayed.
	/// </summary>
	public virtual void  Delete()
	{
		isExists[deleteIndex] = false;
		BinaryPref.RemoveFile(deleteIndex);
	}
	
	/// <summary>
	/// Loads a TextAsset from Resources, trims leading and trailing whitespace, and wraps the text
	/// in a StringReader for the caller. If nothing loads at the path, reading .text on null
	/// throws.
	/// </summary>
	public virtual StringReader GetReader(string path){
		string text = ((TextAsset)Resources.Load(path, typeof(TextAsset))).text;
		
		text = text.Trim();
		
		StringReader reader = new StringReader(text);

		return reader;
	}


	public virtual void  Main()
	{
	}
	/// <summary>
	/// Supplies the dialog backgrounds, the yesClicked and noClicked flags, the button textures and
	/// the label style.
	/// </summary>
	public GUICommon common;
	
	public bool isShow;
	
	public bool isDelete;

	public Texture2D line_white;
	
	public Texture2D[] slot;
	public Texture2D[] slot_select;
	public Texture2D slot_blank;
	
	public TouchRect touchRect;
	
	/// <summary>
	/// Slot index 0 to 2, set together with isDelete and read by Delete.
	/// </summary>
	public int deleteIndex;
	
	public TouchRect upRect;
	
	public MainMenu mainMenu;
	
	public LanguageTable languageTable;
	public AudioPoolManager audioPool;
	/// <summary>
	/// Holds a boxed bool and reads as false while null.
	/// </summary>
	public object isNewGame;
	public int[] stage;
	
	/// <summary>
	/// Occupancy per slot, filled in Start and cleared by Delete.
	/// </summary>
	public bool[] isExists;
	
	/// <summary>
	/// Raised when a save has been loaded for play.
	/// </summary>
	public bool isGoStage;
	
	/// <summary>
	/// Scales the 30 px label heights; for example, a weight of 1.5 gives rows 45 px tall.
	/// </summary>
	public float weight;
	
	public string suffix;
	
	/// <summary>
	/// Slot index 0 to 2 of the empty slot chosen for a new game, later passed to BinaryPref.Load.
	/// </summary>
	public int selectIndex;
}

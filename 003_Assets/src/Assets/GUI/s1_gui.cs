/*
 * Part of the s1_gui MonoBehaviour that drives the HUD and the stage-clear result screen. It keeps
 * the HP, SP and enemy HP bar offsets, the gold counter and the hit counter, and loads the digit
 * textures from Resources. When a stage is cleared, Update_MainStageClear computes the time and HP
 * figures, and ClearTexture_Load picks the rank and the money reward. The Show_* methods then draw
 * the four result rows (time, HP, max hit, money), either fixed or counting up. In the counting
 * version, Update_Score steps through the rows one after another. Each number lives in an int
 * array whose index 9 holds the full value and whose indices 0 to 8 hold one digit each, with the
 * ones digit at index 0.
 */
using UnityEngine;

public partial class s1_gui : MonoBehaviour 
{
	public virtual void Show_Menu_nonAni()
	{
		// The int 1 is widened to a float, so the labels are drawn fully opaque.
		int alpha = 1;
	
		Color tempColor = GUI.color;
		tempColor.a = alpha;
		GUI.color = tempColor;
		// Label positions are fixed screen pixels, and each label is drawn at its texture's own
		// size, so ClerarTexture_ImageLoad must have filled these textures first.
		GUI.DrawTexture(new Rect(20,65,txClear_BounsScore.width,txClear_BounsScore.height), txClear_BounsScore);		
	    GUI.DrawTexture(new Rect(20,88,txClear_Time.width,txClear_Time.height), txClear_Time);		
		GUI.DrawTexture(new Rect(20,108,txClear_Life.width,txClear_Life.height), txClear_Life);		
		
		GUI.DrawTexture(new Rect(20,152,txClear_Combo.width,txClear_Combo.height), txClear_Combo);		
		GUI.DrawTexture(new Rect(20,175,txClear_Maxhit.width,txClear_Maxhit.height), txClear_Maxhit);		
		GUI.DrawTexture(new Rect(20,196,txClear_Total.width,txClear_Total.height), txClear_Total);		
		
		GUI.DrawTexture(new Rect(20,223,txClear_star_icon.width,txClear_star_icon.height), txClear_star_icon);		
		GUI.DrawTexture(new Rect(140,223,txClear_gold_icon.width,txClear_gold_icon.height), txClear_gold_icon);					
	}
	
	public virtual void Show_Menu_nonAni_IPad()
	{
		int alpha = 1;
	
		Color tempColor = GUI.color;
		tempColor.a = alpha;
		GUI.color = tempColor;
		// Unlike the non-iPad layout, the sizes here are fixed pixel values multiplied by
		// fIPadSacle instead of the texture sizes, and no star icon is drawn.
		GUI.DrawTexture(new Rect( 20 * fIPadSacle.x , 65 * fIPadSacle.y , 153 * fIPadSacle.x , 18 * fIPadSacle.y), txClear_BounsScore);		
	    GUI.DrawTexture(new Rect( 20 * fIPadSacle.x , 88 * fIPadSacle.y , 35 * fIPadSacle.x , 14 * fIPadSacle.y), txClear_Time);		
		GUI.DrawTexture(new Rect( 20 * fIPadSacle.x , 108 * fIPadSacle.y , 31 * fIPadSacle.x , 15 * fIPadSacle.y), txClear_Life);		
		
		GUI.DrawTexture(new Rect( 20 * fIPadSacle.x , 152 * fIPadSacle.y , 86 * fIPadSacle.x , 18 * fIPadSacle.y), txClear_Combo);		
		GUI.DrawTexture(new Rect( 20 * fIPadSacle.x , 175 * fIPadSacle.y , 66 * fIPadSacle.x , 15 * fIPadSacle.y), txClear_Maxhit);		
		GUI.DrawTexture(new Rect( 20 * fIPadSacle.x , 196 * fIPadSacle.y , 76 * fIPadSacle.x , 18 * fIPadSacle.y), txClear_Total);		
				
		GUI.DrawTexture(new Rect( 20 * fIPadSacle.x , 223 * fIPadSacle.y , 24 * fIPadSacle.x , 25 * fIPadSacle.y), txClear_gold_icon);					
	}

	public virtual void Show_Score_nonAni()
	{
		int i;
		// txScore is one shared set of digit textures, so each row has to fill its digits and draw
		// them before the next row's Update_ScoreTexure overwrites them.
		timeScore_count[9] = nTime_Total;
		Update_ScoreTexure(timeScore_count);
		// Digits are drawn from index 8 down to 0, 10 px apart and ending at x 163, so the ones
		// digit (index 0) sits at 163 and index 8 sits at 83.
		for(i=8; i >= 0; i--)
		GUI.DrawTexture(new Rect(163-(i*10),89,10,12), txScore[i]);
		
		totalHpScore_count[9] = nTotal_hp;
		Update_ScoreTexure(totalHpScore_count);
		for(i=8; i >= 0; i--)
		GUI.DrawTexture(new Rect(163-(i*10),109,10,12), txScore[i]);
		
		maxhitScore_count[9] = nMax_hit;
		Update_ScoreTexure(maxhitScore_count);
		for(i=8; i >= 0; i--)
		GUI.DrawTexture(new Rect(163-(i*10),176,10,12), txScore[i]);
		
		// This row shows the base reward for the rank chosen in ClearTexture_Load. The counting
		// version shows nMoney_Total, which also includes the extra percentage and the bonus.
		moneyScore_count[9] = nMoney_score[nRank_index];
		Update_ScoreTexure(moneyScore_count);
		for(i=8; i >= 0; i--)
		GUI.DrawTexture(new Rect(233-(i*15),226,14,19), txScore[i]);
	}
	
	public virtual void Show_Score_nonAni_IPad()
	{
		int i;
		timeScore_count[9] = nTime_Total;
		Update_ScoreTexure(timeScore_count);
		for(i=8; i >= 0; i--)
		GUI.DrawTexture(new Rect((163*fIPadSacle.x)-(i*10*fIPadSacle.x), 89*fIPadSacle.y, 10 * fIPadSacle.x, 12 * fIPadSacle.y), txScore[i]);
		
		totalHpScore_count[9] = nTotal_hp;
		Update_ScoreTexure(totalHpScore_count);
		for(i=8; i >= 0; i--)
		GUI.DrawTexture(new Rect((163*fIPadSacle.x)-(i*10*fIPadSacle.x),109*fIPadSacle.y,10*fIPadSacle.x,12*fIPadSacle.y), txScore[i]);
		
		maxhitScore_count[9] = nMax_hit;
		Update_ScoreTexure(maxhitScore_count);
		for(i=8; i >= 0; i--)
		GUI.DrawTexture(new Rect((163*fIPadSacle.x)-(i*10*fIPadSacle.x),176*fIPadSacle.y,10*fIPadSacle.x,12*fIPadSacle.y), txScore[i]);
		
		moneyScore_count[9] = nMoney_score[nRank_index];
		Update_ScoreTexure(moneyScore_count);
		for(i=8; i >= 0; i--)
		GUI.DrawTexture(new Rect((158*fIPadSacle.x)-(i*13*fIPadSacle.x),226*fIPadSacle.y,14*fIPadSacle.x,19*fIPadSacle.y), txScore[i]);
	}

	public virtual void Show_Score_Ani()
	{
		int i;
		
		// Each row either counts toward its target through Update_Score while its phase flag is
		// set, or redraws the digits already stored in its array.
		if( bTimeScore_ani == true )
		{
			// bSoundTimeCount is turned on again whenever a row is counting. Update_Score turns it
			// off while a finished row waits.
			if( bSoundTimeCount == false ) 
				bSoundTimeCount = true;
			
			Update_Score(nTime_Total, timeScore_count);			
			for(i=8; i >= 0; i--)
				GUI.DrawTexture(new Rect(163-(i*10),89,10,12), txScore[i]);
		}
		else
		{ 		
			Update_ScoreTexure(timeScore_count);
			for(i=8; i >= 0; i--)
			GUI.DrawTexture(new Rect(163-(i*10),89,10,12), txScore[i]);
		}
		
		if( bTotalHpScore_ani == true )
		{
			if( bSoundTimeCount == false ) 
				bSoundTimeCount = true;
				
			Update_Score(nTotal_hp, totalHpScore_count);			
			for(i=8; i >= 0; i--)
				GUI.DrawTexture(new Rect(163-(i*10),109,10,12), txScore[i]);
		}
		else
		{
			Update_ScoreTexure(totalHpScore_count);
			for(i=8; i >= 0; i--)
			GUI.DrawTexture(new Rect(163-(i*10),109,10,12), txScore[i]);
		}
		
		if( bMaxHitScore_ani == true )
		{
			if( bSoundTimeCount == false ) 
				bSoundTimeCount = true;
				
			Update_Score(nMax_hit, maxhitScore_count);			
			for(i=8; i >= 0; i--)
				GUI.DrawTexture(new Rect(163-(i*10),176,10,12), txScore[i]);
		}
		else
		{
			Update_ScoreTexure(maxhitScore_count);
			for(i=8; i >= 0; i--)
			GUI.DrawTexture(new Rect(163-(i*10),176,10,12), txScore[i]);
		}
		
		if( bMoneyScore_ani == true )
		{ 
			if( bSoundTimeCount == false ) 
				bSoundTimeCount = true;

			// The money row counts up to nMoney_Total, the reward after the extra percentage and
			// the bonus were added in ClearTexture_Load.
			Update_Score(nMoney_Total, moneyScore_count);
			for(i=8; i >= 0; i--)
				GUI.DrawTexture(new Rect(233-(i*15),226,14,19), txScore[i]);
		}
		else
		{
			Update_ScoreTexure(moneyScore_count);
			for(i=8; i >= 0; i--)
				GUI.DrawTexture(new Rect(233-(i*15),226,14,19), txScore[i]);
		} 
	}
	
	public virtual void Show_Score_Ani_IPad()
	{
		int i;
		
		if( bTimeScore_ani == true )
		{
			if( bSoundTimeCount == false ) 
				bSoundTimeCount = true;
			
			Update_Score(nTime_Total, timeScore_count);			
			for(i=8; i >= 0; i--)
				GUI.DrawTexture(new Rect((163*fIPadSacle.x)-(i*10*fIPadSacle.x), 89*fIPadSacle.y, 10 * fIPadSacle.x, 12 * fIPadSacle.y), txScore[i]);
		}
		else
		{ 		
			Update_ScoreTexure(timeScore_count);
			for(i=8; i >= 0; i--)
			GUI.DrawTexture(new Rect((163*fIPadSacle.x)-(i*10*fIPadSacle.x), 89*fIPadSacle.y, 10 * fIPadSacle.x, 12 * fIPadSacle.y), txScore[i]);
		}
		
		if( bTotalHpScore_ani == true )
		{
			if( bSoundTimeCount == false ) 
				bSoundTimeCount = true;
				
			Update_Score(nTotal_hp, totalHpScore_count);			
			for(i=8; i >= 0; i--)
				GUI.DrawTexture(new Rect((163*fIPadSacle.x)-(i*10*fIPadSacle.x),109*fIPadSacle.y,10 * fIPadSacle.x, 12* fIPadSacle.y), txScore[i]);
		}
		else
		{
			Update_ScoreTexure(totalHpScore_count);
			for(i=8; i >= 0; i--)
			GUI.DrawTexture(new Rect((163*fIPadSacle.x)-(i*10*fIPadSacle.x),109*fIPadSacle.y,10 * fIPadSacle.x, 12* fIPadSacle.y), txScore[i]);
		}
		
		if( bMaxHitScore_ani == true )
		{
			if( bSoundTimeCount == false ) 
				bSoundTimeCount = true;
				
			Update_Score(nMax_hit, maxhitScore_count);			
			for(i=8; i >= 0; i--)
				GUI.DrawTexture(new Rect((163*fIPadSacle.x)-(i*10*fIPadSacle.x),176*fIPadSacle.y,10 * fIPadSacle.x, 12* fIPadSacle.y), txScore[i]);
		}
		else
		{
			Update_ScoreTexure(maxhitScore_count);
			for(i=8; i >= 0; i--)
			GUI.DrawTexture(new Rect((163*fIPadSacle.x)-(i*10*fIPadSacle.x),176*fIPadSacle.y,10 * fIPadSacle.x, 12* fIPadSacle.y), txScore[i]);
		}
		
		if( bMoneyScore_ani == true )
		{ 
			if( bSoundTimeCount == false ) 
				bSoundTimeCount = true;

			Update_Score(nMoney_Total, moneyScore_count);
			for(i=8; i >= 0; i--)
				GUI.DrawTexture(new Rect((158* fIPadSacle.x)-(i*15 * fIPadSacle.x), 226 * fIPadSacle.y,14 * fIPadSacle.x,19 * fIPadSacle.y), txScore[i]);
		}
		else
		{
			Update_ScoreTexure(moneyScore_count);
			for(i=8; i >= 0; i--)
				GUI.DrawTexture(new Rect((158* fIPadSacle.x)-(i*15 * fIPadSacle.x), 226 * fIPadSacle.y,14 * fIPadSacle.x,19 * fIPadSacle.y), txScore[i]);
		} 
	}
	
	public virtual void Update_IsGameTimeCheck( bool _check )
	{
		GameTimeCheck = _check;
	}
	
	public virtual void Update_MainStageClear( bool _Set )
	{
		bMainStage_Clear = _Set;
		if( bMainStage_Clear == true )
		{
			bGui_Event = true;
			GameTimeCheck = false;
			// Converts the stage time to seconds, e.g. 2 min 5 s becomes 2*60+5 = 125.
			nTime_Total = nGame_MinTime*60 + nGame_SecTime;
			
			// HP left as a rounded percentage of the HP at stage start, e.g. 37 of 50 gives 74.
			float hp_temp = hp_now/First_hp*100;
			nTotal_hp = (int)Mathf.Round(hp_temp);
			
			playerbase.Hit_Reset();
		
			Update_Score_total();
			
			// Unused assets are unloaded and a collection is forced before the clear-screen
			// textures are loaded in the next step.
			Resources.UnloadUnusedAssets();			
			System.GC.Collect();
			
			ClearTexture_Load();

			
			// Stores the moment the result menu opened, measured from level load.
			fMenu_clickTime = Time.timeSinceLevelLoad;
		}
	}
	
	public virtual void Memory_Init()
	{
		print("Memory_init");
		// The sub-menu and side-face objects are deleted first. Resources.UnloadUnusedAssets only
		// frees assets that nothing references any more.
		Game_SubMenu.Delete_object();
		Delete_SideFace();
		
		Resources.UnloadUnusedAssets();			
		System.GC.Collect();
	}
	
	/// <summary>
	/// Moves one row's counter toward _score and advances the result animation. While the counter
	/// is below the target it is set to Testkk, clamped at _score. For example, with a target of 50
	/// and Testkk at 60, the counter becomes 50. On the next call the counter has reached the
	/// target, so the row's phase ends.
	/// </summary>
	public virtual void Update_Score(int _score, int[] _scoreCount )
	{
		if( _scoreCount[9] >= _score )
		{
			// Clamps any overshoot so the digits never show more than the target.
			_scoreCount[9] = _score;
			
			// Moving on to the next row waits until claer_time exceeds 1. Until then the sound
			// wait flag is set and the sound counter is cleared. The checks below run in order
			// within one call, so a flag switched on here is tested again further down against the
			// same _score.
			if( bTimeScore_ani == true && timeScore_count[9] == _score )
			{
				if( claer_time > 1 )
				{
					bTotalHpScore_ani = true;
					bTimeScore_ani = false;
					bSound_WiatTime = false;
					claer_time = 0;
					Testkk = 0;
				}
				else
				{
					bSound_WiatTime = true;
					bSoundTimeCount = false;
					fSound_TimeCount = 0; 
				}
			}
			
			if( bTotalHpScore_ani == true && totalHpScore_count[9] == _score )
			{
				if( claer_time > 1 )
				{
					bMaxHitScore_ani = true;
					bTotalHpScore_ani = false;
					bSound_WiatTime = false;
					claer_time = 0;
					Testkk = 0;
				}
				else
				{
					bSound_WiatTime = true;
					bSoundTimeCount = false;
					fSound_TimeCount = 0;
				}
			}
			
			if( bMaxHitScore_ani == true && maxhitScore_count[9] == _score )
			{ 
				if( claer_time > 1 )
				{
					bMaxHitScore_ani = false;
					bMoneyScore_ani = true;
					bSound_WiatTime = false;
					claer_time = 0;
					Testkk = 0;
				}
				else
				{
					bSound_WiatTime = true;
					bSoundTimeCount = false;
					fSound_TimeCount = 0;
				}
			}
		
			
			// The money row is the last one: it ends the main stage animation at once, with no
			// claer_time wait, and hands over to the rank animation.
			if( bMoneyScore_ani == true && moneyScore_count[9] == _score )
			{
				bMoneyScore_ani = false;
				
				bMainStage_ani = false;
				clearrank_ani_check = true;
				
				bSoundTimeCount = false;
				bSound_WiatTime = false;
				
				Testkk = 0;
			}
		}
		else
		{
				// Both branches do the same thing: the counter takes the running value Testkk,
				// capped at _score.
				if( bMoneyScore_ani == true )
				{
					_scoreCount[9] = Testkk;
					if( _scoreCount[9] > _score )
					_scoreCount[9] = _score;
				}
				else
				{
					_scoreCount[9] = Testkk;
					if( _scoreCount[9] > _score )
					_scoreCount[9] = _score;
				}
		}
		
		Update_ScoreTexure(_scoreCount);
	}
	
	/// <summary>
	/// Splits the total at index 9 into digits by reading its decimal string from the left. Each
	/// threshold that is passed takes the next character. For example, 1234 passes the 1000
	/// threshold first, which gives index 3 = 1, index 2 = 2, index 1 = 3 and index 0 = 4. Slots
	/// above the leading digit keep their old values, which is why scoreReset sets them to -1. A
	/// total of 0 or less only sets index 0 to 0.
	/// </summary>
	public virtual void Update_ScoreTexure(int[] _scoreCount)
	{
		int i = 0;
		string _number = _scoreCount[9].ToString();
		string _name = null;
		
		if( _scoreCount[9] >= 100000000 )
		{
			_name = _number[i].ToString();
			_scoreCount[8] = System.Int32.Parse(_name);
			i++;
		}
		
		if( _scoreCount[9] >= 10000000 )
		{
			_name = _number[i].ToString();
			_scoreCount[7] = System.Int32.Parse(_name);
			i++;
		}
		
		if( _scoreCount[9] >= 1000000 )
		{
			_name = _number[i].ToString();
			_scoreCount[6] = System.Int32.Parse(_name);
			i++;
		}
		
		if( _scoreCount[9] >= 100000 )
		{
			_name = _number[i].ToString();
			_scoreCount[5] = System.Int32.Parse(_name);
			i++;
		}
		
		if( _scoreCount[9] >= 10000 )
		{
			_name = _number[i].ToString();
			_scoreCount[4] = System.Int32.Parse(_name);
			i++;
		}
		
		if( _scoreCount[9] >= 1000 )
		{
			_name = _number[i].ToString();
			_scoreCount[3] = System.Int32.Parse(_name);
			i++;
		}
		
		if( _scoreCount[9] >= 100 )
		{
			_name = _number[i].ToString();
			_scoreCount[2] = System.Int32.Parse(_name);	
			i++;
		}
		
		if( _scoreCount[9] >= 10 )
		{
			_name = _number[i].ToString();
			_scoreCount[1] = System.Int32.Parse(_name);		
			i++;
		}
		
		if( _scoreCount[9] >= 1 )
		{
			_name = _number[i].ToString();
			_scoreCount[0] = System.Int32.Parse(_name);
			i++;
		}
		else
			_scoreCount[0] = 0;
	
		// Loads one texture per index, counting down over the length of money_num and not of
		// _scoreCount, using the value stored at each index in its resource name.
		for (i = money_num.Length-1 ; i >=0  ; i--)
		{
			txScore[i] = Resources.Load("gui/Loading/image/SubStage_"+_scoreCount[i], typeof(Texture)) as Texture2D;
		}
		
	}
	
	public virtual void scoreReset()
	{
		// The loop stops one short of the end, so the last index, which holds the total, is not
		// cleared. All four arrays are reset up to timeScore_count's length.
		for(int i = 0 ; i < timeScore_count.Length-1 ; i++ )
		{
			timeScore_count[i] = -1;
			totalHpScore_count[i] = -1;
			maxhitScore_count[i] = -1;
			moneyScore_count[i] = -1;
		}
	}
	
	// hp and sp below
	public virtual void Init_HpSp()
	{
		hp_total = playerbase.hp_total;
		hp_now =  playerbase.hp_now;
		First_hp = hp_total;
		// Update_Hp(0) changes nothing but the bar values, computing player_hp and the bar offset
		// from the copied HP.
		Update_Hp(0);
		sp_total = 100;
		sp_now = 0;
		Update_Sp(0);
	}
	
	/// <summary>
	/// Adds a signed HP change and returns true only when the result had to be clamped down to
	/// hp_total. In level-up mode HP is only clamped at the top, and there is no death check.
	/// </summary>
	public virtual bool Update_Hp(float hp)
	{
		bool _temp = false;
		
		hp_now += hp;
		if(bLevelUp_Mod == true ) 
		{
			if(hp_now > hp_total )
			{
				hp_now = hp_total;
				_temp = true;
			}	
		}
		else
		{
			// Death triggers only below zero. Reaching exactly 0 keeps the player alive and leaves
			// the bar empty.
			if( hp_now < 0 )
			{
				bGameOver = true; 

				bGui_Event = true;
				stage_control.Player_dead = true;
				hp_now = 0;
				player_hp = 0;
				// The bar offset is scaled from a 480-wide layout. For example, at half HP on a
				// 960-wide screen it is 0.5*170*960/480 = 170.
				vPosHitManVar.x = player_hp * 170 * Screen.width / 480;
				return _temp;
			}
			
			if(hp_now > hp_total )
			{
				hp_now = hp_total;
				_temp = true;
			}	
		}
		player_hp = hp_now / hp_total;
		vPosHitManVar.x = player_hp * 170 * Screen.width / 480;
		
		return _temp;
	}
	
	public virtual void Game_Pause()
	{
		 int i;
		 
		// The MyTime pref is written first, and only then are the player, the stage and the first
		// 10 entries of enemy_all_base told to update their time. Those 10 entries must exist.
		BinaryPref.SetInt("MyTime",0);
		MyTime_Update();
		stage_control.MyTime_Update();
		playerbase.MyTime_Update();
		
		for( i = 0; i < 10; i++ )
			playerbase.enemy_all_base[i].MyTime_Update();
	}
	
	public virtual void Payer_Revival()
	{
		int i;
		 
		// Same sequence as Game_Pause, but the value 1 is written in place of 0.
		BinaryPref.SetInt("MyTime",1);
		MyTime_Update();
		stage_control.MyTime_Update();
		playerbase.MyTime_Update();
		
		for( i = 0; i < 10; i++ )
			playerbase.enemy_all_base[i].MyTime_Update();
	}
	
	public virtual void Update_Sp(float sp)
	{
		// Sets SP to the given value instead of adding it, unlike Update_Hp.
		sp_now = sp;
		player_sp = sp_now/sp_total;
		
	
		if( sp_now >= sp_total)
			bSp_Effect_Check = true; 
		else
			bSp_Effect_Check = false;
		
		vPosHitManVar.y = player_sp * 170 * Screen.width / 480;	
	}
	
	public virtual void Update_targetHp(int index, float nowHp)
	{
		// The two offsets always add up to 170. For example, an enemy at 25% HP gives x = 127.5
		// and y = 42.5.
		fTraget_hp[index] = nowHp/ fTarget_TotalHp[index];
		
		vPosTagetHp[index].x = 170 - fTraget_hp[index]*170;	
		vPosTagetHp[index].y = fTraget_hp[index]*170;	
	}
	
	//Money update below
	public virtual void money_Reset()
	{
		for(int i = 0 ; i < money_num.Length ; i++ )
			money_num[i] = -1;
		
		// Starts the counter from the gold amount saved in BinaryPref.
		money_Init(BinaryPref.GetInt("gold") );
	}
	
	public virtual void money_Init(int money)
	{
		int i = 0;

		for(i = 0 ; i < money_num.Length ; i++ )
			money_num[i] = -1;
		
		// update_money(0) splits the stored amount into digits and loads their textures without
		// changing the amount.
		money_num[9] = money;
		update_money(0);
	}
	
	//update money
	public virtual void update_money(int money)
	{
		// Adds the change and caps the result at MaxMoney before splitting it into digits.
		money_num[9] = money_num[9]+money;
		if(money_num[9] > MaxMoney)
			money_num[9] = MaxMoney;
		
		int i = 0;
		string _number = money_num[9].ToString();
		string _name = null;
		
		// Unlike Update_ScoreTexure, every slot above the leading digit is set to -1 here. For
		// example, 4520 gives indices 3 to 0 = 4, 5, 2, 0 and indices 4 to 8 = -1.
		if( money_num[9] >= 100000000 )
		{
			_name = _number[i].ToString();
			money_num[8] = System.Int32.Parse(_name);
			i++;
		}
		else
			money_num[8] = -1;
		
		
		if( money_num[9] >= 10000000 )
		{
			_name = _number[i].ToString();
			money_num[7] = System.Int32.Parse(_name);
			i++;
		}
		else
			money_num[7] = -1;
		
		
		if( money_num[9] >= 1000000 )
		{
			_name = _number[i].ToString();
			money_num[6] = System.Int32.Parse(_name);
			i++;
		}
		else
			money_num[6] = -1;
		
		if( money_num[9] >= 100000 )
		{
			_name = _number[i].ToString();
			money_num[5] = System.Int32.Parse(_name);
			i++;
		}
		else
			money_num[5] = -1;
		
		
		if( money_num[9] >= 10000 )
		{
			_name = _number[i].ToString();
			money_num[4] = System.Int32.Parse(_name);
			i++;
		}
		else
			money_num[4] = -1;
		
		if( money_num[9] >= 1000 )
		{
			_name = _number[i].ToString();
			money_num[3] = System.Int32.Parse(_name);
			i++;
		}
		else
			money_num[3] = -1;
		
		
		if( money_num[9] >= 100 )
		{
			_name = _number[i].ToString();
			money_num[2] = System.Int32.Parse(_name);	
			i++;
		}
		else
			money_num[2] = -1;
		
		
		if( money_num[9] >= 10 )
		{
			_name = _number[i].ToString();
			money_num[1] = System.Int32.Parse(_name);		
			i++;
		}
		else
			money_num[1] = -1;
		
		
		if( money_num[9] >= 1 )
		{
			_name = _number[i].ToString();
			money_num[0] = System.Int32.Parse(_name);
			i++;
		}
		else 
			money_num[0] = 0;

	
		for (i = money_num.Length-1 ; i >=0  ; i--)
		{
			money_texture[i] = Resources.Load("gui/Loading/image/SubStage_"+money_num[i], typeof(Texture)) as Texture2D;
		}
	}
	
	public virtual void update_HitNum()
	{
		hitEffect_TimeCheck = true;
		// Index 4 is capped at 9999 before the textures are loaded and the hit case is picked.
		if(hit_count[4]> 9999)
			hit_count[4] = 9999;
		
		for (int i = texHit_Num.Length-1 ; i >=0  ; i--)
		{
			texHit_Num[i] = Resources.Load("gui/Loading/image/SubStage_"+hit_count[i], typeof(Texture)) as Texture2D;
		}
		
		// Hit tier from index 4: above 60 gives 3, above 40 gives 2, above 20 gives 1, anything
		// else gives 0. For example, 45 hits gives tier 2.
		nHit_Case = 0;
		if(hit_count[4] > 60 )
		{
			nHit_Case = 3;
		}
		else if(hit_count[4] > 40 )
		{
			nHit_Case = 2;
		}
		else if(hit_count[4] > 20 )
		{
			nHit_Case = 1;
		}
	}
	
	public virtual void Stage_ReStart()
	{
		bGameOver = false;
		bGui_Event = false;
		fEffect_Time = 0;
		GameObject stage_gameobject1;
		// Needs a scene object named "stage" that has a stageControl component. Otherwise
		// GetComponent is called on null.
		stage_gameobject1	= GameObject.Find("stage");
		stageControl SetStage =(stageControl)stage_gameobject1.GetComponent(typeof(stageControl));
		SetStage.re_Start();
	}
	//===================================================//	
	public virtual void ClerarTexture_ImageLoad()
	{
		// Loads every texture that Show_Menu_nonAni and the iPad layout draw.
		txClear_Bg = Resources.Load("stage/Image/Result_bg", typeof(Texture)) as Texture2D;		
		
		txClear_BounsScore= Resources.Load("stage/Image/clear_bonus_score", typeof(Texture)) as Texture2D;		
		txClear_Time= Resources.Load("stage/Image/clear_Time", typeof(Texture)) as Texture2D;		
	    txClear_Life= Resources.Load("stage/Image/clear_life", typeof(Texture)) as Texture2D;		
		
		txClear_Combo= Resources.Load("stage/Image/clear_combo", typeof(Texture)) as Texture2D;		
		txClear_Maxhit= Resources.Load("stage/Image/clear_maxhit", typeof(Texture)) as Texture2D;		
		txClear_Total= Resources.Load("stage/Image/clear_total", typeof(Texture)) as Texture2D;		
		
		txClear_star_icon= Resources.Load("stage/Image/clear_score", typeof(Texture)) as Texture2D;		
		txClear_gold_icon= Resources.Load("stage/Image/clear_gold_icon", typeof(Texture)) as Texture2D;		
		txClear_rank_bg = Resources.Load("stage/Image/Result_rankgun", typeof(Texture)) as Texture2D;
	}


	public virtual void ClearTexture_Load()
	{
		float position = 0f;
		bool bonus_check_temp = true;
		
		// Recomputes the same rounded HP percentage as Update_MainStageClear and passes it to
		// rankMg to get the rank value.
		float hp_temp = hp_now/First_hp *100;
		int hp_int = (int)Mathf.Round(hp_temp); 
		print("TempHp : "+hp_int);
		int rank_value;
		rank_value = rankMg.Rank_Update(hp_int);
		// Rank values 1 to 5 map to nRank_index 0 to 4, and any other value maps to 5. Only rank 1
		// sets bBonusCheck, and nothing in this method ever clears it. Every rank uses a -6
		// texture offset except rank 4 and the fallback, which use 0.
		if( rank_value == 1 )
		{ 
			bBonusCheck = true;
			txClaer_rank_level = Resources.Load("stage/Image/clear_rank_S", typeof(Texture)) as Texture2D;
			position = -6.0f;
			nRank_index = 0;
			
		}
		else if( 2 == rank_value ) 
		{ 
			txClaer_rank_level = Resources.Load("stage/Image/clear_rank_A", typeof(Texture)) as Texture2D;
			position = -6.0f;
			nRank_index = 1;
		}
		else if( 3 == rank_value ) 
		{ 
			txClaer_rank_level = Resources.Load("stage/Image/clear_rank_B", typeof(Texture)) as Texture2D;
			position = -6.0f;
			nRank_index = 2;
		}
		else if( 4 == rank_value ) 
		{ 
			txClaer_rank_level = Resources.Load("stage/Image/clear_rank_C", typeof(Texture)) as Texture2D;
			position = 0;
			nRank_index = 3;
		}
		else if( 5 == rank_value ) 
		{ 
			txClaer_rank_level = Resources.Load("stage/Image/clear_rank_D", typeof(Texture)) as Texture2D;
			position = -6.0f;
			nRank_index = 4;
		}
		else
		{ 
			txClaer_rank_level = Resources.Load("stage/Image/clear_rank_F", typeof(Texture)) as Texture2D;
			position = 0;
			nRank_index = 5;
		}
		
		nMoney_Total = nMoney_score[nRank_index];
		if(bBonusCheck == bonus_check_temp )
		{
			Load_BonusTexture();
			vBonusBG_Scale.x = txBonusBG.width + 100;
			vBonusBG_Scale.y = txBonusBG.height + 100;
			vBonusTitle_Scale.x = txBonusTitle.width + 100;
			vBonusTitle_Scale.y = txBonusTitle.height + 100;
			fBonusBG_xPos = 6;
			// The bonus is 20% of the base rank reward, truncated. For example, 500 gives 100.
			nBoundValue = (int)( nMoney_Total * 0.2f );
			Update_BonusTexture(nBoundValue);	
		}

		if( playerbase.AttackInfor.fExtre_CI > 0 )
			nMoney_Total = (int)(nMoney_Total + nMoney_Total * (playerbase.AttackInfor.fExtre_CI * 0.01f ) );

		// nBoundValue is added even when the bonus branch was skipped, so in that case it adds
		// whatever value the field already held.
		nMoney_Total += nBoundValue; 
		
		clearCount = 0;
		SetSave();
		// The clear UI is laid out only outside infinity mode. The save always happens.
		if(!infinityManager.infModeToggle)
			ClearUISetting(position);
	}
}

/*
 * Drives the in-game HUD of a Unity stage, and its startup sets up shared state that the rest of
 * the partial class reads. Start links the InfinityManager back to this component and derives a
 * uniform scale and offset from a 480x320 layout. It then loads sibling components, reads the
 * stage's bonus and money values from a text resource, and runs the init steps in a fixed order.
 * The timer methods keep minute, second and hour counters, turning each into digit textures
 * through Update_TexTime. Init_Time must run before Update_Time or Update_AddTime, because it
 * creates the texture arrays they write into.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

[System.Serializable]
public partial class s1_gui : MonoBehaviour {
	public int MaxArea;												//지역
	/// <summary>
	/// Set in Start to MaxArea * 12, which is 60 for the five areas set there.
	/// </summary>
	public int MaxSubStage;
	public bool AutoModCheck;
	public bool isWait=true,rankSound_Flag;
	private float gra_time = 0.038f;
	public int money,MaxMoney;
	public float First_hp,hp_now,sp_now;
	public int nTotal_hp;
	public float TexNumber_postion;
	/// <summary>
	/// Filled by Hitman_LevelUP as ones, tens and hundreds digits in slots 0, 1 and 2; the value 10
	/// marks a slot with no digit, and Start creates the three-slot array before any call.
	/// </summary>
	private int before_money;
	private int [] money_num;
	public float player_hp, hp_total, sp_total;
	private float player_sp, fEffect_Time,fEffect_Alpha,fEffect_Alpha2;
	private bool pause_check, fEffect_Check;	
	public Texture2D bar_back, bar_hp , bar_sp1, icon_pause, texdollar;
	private Texture2D bar_sp2, icon_left, icon_right, icon_punch, icon_sgun_black, icon_sgun_blight, icon_sgun,
					 icon_mgun, icon_mgun_black, icon_mgun_blight, icon_gun;
	private Texture2D[] txStageNum;
	private Texture2D txStageLabel;
	private Texture2D Bg_Texture;
	private Texture2D[] money_texture;
	private GameObject whoplayer;
	public GUISkin img_Skin;
	public Vector2 vPosButton1,vPosButton2,vPosButton3;
	public float vPosKey;
	public Vector2 vPosHitManVar;
	public Vector2[] vPosTagetHp;
	public int[] hit_count;
	private Texture2D texHit_Count,texHit_BG,texBlack;
	private Texture2D[] texHit_Num;
	public float[] fHit_PosY;
	private Texture2D txClear_Bg,txClear_BounsScore,txClear_Time,txClear_Life,txClear_Combo,txClear_Maxhit,txClear_Total,txClear_star_icon,txClear_gold_icon
					,txClear_rank_bg, txClaer_rank_level, txClear;
	private float claer_time = 0,claer_time2 = 0,clear_nextTime;
	private bool cleaBg_ani_check,clearrank_ani_check,clearmenu_ani_check;
	private int clearCount;
	private Vector2[] claerRank_scale,claerRank_Position;
	public bool bGui_Event,bWayPoint_Event,next_show,go_show,stage_show;
	public float rank_score;
	public int nMax_hit,nRank_index;
	public int[] nMoney_score,maxhitScore_count;
	private int[] timeScore_count,totalHpScore_count,moneyScore_count;
	private Color cTempcolor;
	private int score_tescore_countmp;
	private bool bTimeScore_ani,bTotalHpScore_ani,bMaxHitScore_ani,bMoneyScore_ani,bGoStore,bMainStage_Clear,bMainStage_ani,bGoStoreCheck; 
	private Texture2D[] txScore;
	private bool bFlag;
	private bool Test_mod;
	public int nAddNumber;
	public int time_penalty,hp_penalty,combo_Bonus,stage_Bounus; ///타임,클리어,체력,콤보,스테이지보너스
	public float fCombo_weight;
	public int nMoney_Total;
	public bool bScreenFade,bReStart,GameTimeShow,GameTimeCheck;
	public int nBefore_Time,nNow_Time;
	public int nGame_MinTime,nGame_SecTime,nTime_Total,nTime_Original;
	public Texture2D[] txGameTime_Min,txGameTime_Sec;
	public Texture2D txTimeBg,txGameTime_var;
	public int nHit_Case;
	public float fTarget_Time_Count;
	public float[] fTarget_nowHp,fTarget_TotalHp,fTraget_hp;
	public bool bTarget_event,bTarget_event_show;
	public bool[] bTarget_Left,bTarget_show;
	public Texture2D bar_Bosshp,txTarget_L,txTarget_R;
	public bool bWayPoint_TimeCheck;
	public Texture2D txtSideHitman;
	public Texture2D[] txtSideEffect;
	public Texture2D txSpeedline,txtVS;
	public Texture2D[] txtSideBossSet;
	public string sidePath = "sidePath/";
	public Dictionary<string,Color> colorTable = new Dictionary<string, Color>();
	public Color[] bossColorArray;
	public Texture2D txtHitmanBackground;
	public Texture2D txtBossBackground;
	//vs gui ani
	public bool bShowVs_Target01,bShowVs_Target02,bShowVs_Target03,bShowVs_Target04,bShowVs_GunEffect;
	public int nShowVs_GeunEffect_index;
	public bool bVS_SoundFlag;
	private bool isPlayGate  = false;
	private bool isPlayBreak = false;
	//vs gui ani
	//ToolTip
	public int nTooltip_index;
	public Texture2D[] txTooltip;
	public bool bTooltip_touch,bTooltipShow;
	//ToolTip
	//change GunUi
	public bool bSp_Effect_Check,bSp_Effect_Check2;
	public float bSp_TimeCheck;
	//change GunUi
	public int nNextGo_Index;
	//ingame menu
	public float fMenuTime = 0 ,fFixedFrameTime = 0 , fFixedFrameTimeCheck = 0;
	public bool bMenuIN = false, bMenuOut = false, bFixedFrame = false;
	public Texture2D txMenu_Retry, txMenu_Next, txMenu_iConRetry, txMenu_iConNext, txMenu_NextBg,txMenu_RetryBg;
	//ingame menu
	public float fMenu_clickTime;
	//Game Claer
	public Vector2 vGameClaerBg_Position = new Vector2(0,0);
	public player_base playerbase;
	public stageControl stage_control;
	ani_player player_ani;
	ani_enemy enemy_ani;
	GameOver gameOver;
	public int nToolTipIndex,nBonus_Num_pos;
	public bool nBonus_NumCheck;
	public Texture2D txTapToStart;
	public Vector2 vPos_TipEnemy_Tx2;
	public Vector4 vPos_TipEnemy_Tx1;
	public Texture2D txClosed;
	public bool bEnemyToolTip,bIsShowTapToStart,bIsShowTooltip;
	public float fTapToStart_TimeCheck;
	public Texture2D txBlackMask;
	public bool bMoveScene;
	public float fMoveTimeCheck;
	public int nSelectScene;
	public bool bSoundTimeCount;
	public float fSound_TimeCount,fSound_NextTime;
	public bool bSound_WiatTime;
	public Texture2D txHurry_Up;
	public bool bIsHurry_Up;
	public int nHurry_up_Count;
	public float fHurry_up_Time_Count;
	public float fHurry_up_alpha;
	public float nHurry_up_sign;
	public bool bHurry_up_SoundFlag;
	public float fSPTextWidth;
	//change the speed weapon
	public bool[] bCanSpWeapon,bWeaponBlight;
	public float[] nSpWeapon_Alpha,fWeaponBlight_Time;
	//change the speed weapon
	//life,time item
	public bool bDoLifeItem, bDoTimeItem;
	public float fLifeTimeCount,fTimeItemCount;
	public Texture2D[] txLifeItemNum,txTimeItemNum;
	public Texture2D txTimeItem,txLifeTime;
	public int nTempTimeCount = 0,nAddTime;
	//life,time item
	//level bonus
	public bool bLevelUp_Mod;
	public Texture2D[] txBonusNum;
	public Texture2D txBonusBG,txBonusTitle,txBig_plus,txBig_glod;
	public Vector2 vBonusBG_Scale,vBonusTitle_Scale,vBonusBG_pos;
	public float fBonusBG_xPos;
	public bool bBonusFlag,bBonusShow,bBonusCheck,bBonusInitFlag;
	public int nBonusIndex,nBoundValue;
	//level bonus
	//pause
	public bool bShowPauseMenu,bInPauseMenu,bOutPauseMenu;
	public Vector2 vHomePos,vSelectPos,vRetryPos,vCanclePos;
	public Vector2[] vIConBg;
	public float PauseTimeCount;
	public Texture2D txMsgBg;
	public Localizing_GameUI Localizing;
	public Texture2D txYes,txNo;
	//pause
	private bool bGameOver;
	public int MyTime,game_ready;
	public bool hitEffect_TimeCheck;
	public float hitEffect_TimeCount,hitEffect_Scale;
	public bool reStart_flag;
    public bool bIs_Return,bSound_Flag;
	//임시 타이머 시간
	private float fNow_time,fNext_time,fSpace_time,fTotal_time;
	#region GUIScript to Object
	//각종 오브젝트
	public float[] Money_Posotion;
	public enemyTip EnemyTip;
	public GameSubMenu Game_SubMenu;
	public Tooltip Game_ToolTip;
	public bool PlaneFlag;
	public bool bIsTimeStop;
	public Texture2D txLevel_VarBack, txLevel_VarBg;
	public Texture2D[] txLevel_Num;
	public int[] nLevelData;
	/// <summary>
	/// Number of digits in use in nLevelData, from 1 to 3.
	/// </summary>
	public int txLevel_Length;
	public bool bIsGUICameraMod;
	public bool bIsPad;
	public Vector2 screenScale;
	/// <summary>
	/// Uniform multiplier from the 480x320 layout to the real screen; both axes get the same value
	/// when the width is over 480, otherwise 1.
	/// </summary>
	public Vector2 fIPadSacle;
	public float [] fSideBossSet_Width;
	public Vector2[] fSideNum_WH;
	/// <summary>
	/// Letterbox or pillarbox offset that centres the scaled 480x320 area on screen.
	/// </summary>
	public Vector2 Resolution_Pos;
	public bool bIs_AD;
	public RankMg rankMg;
	#endregion
	public bool bIsEnemySpawn,bSpawnFlag;
	//[부스트게이지]
	public Texture2D DashUI;
	public bool DashUI_Show;
	public float fDashUI_Alpha;
	public bool DashUI_Bright;
	public float DashUI_BrightTime;
	public Texture2D txDashUI_Bright;
	public Texture2D txDashUI_Dark;
	public bool bLoadingCheck;
	//[이벤트용 무한모드 시간 출력용]
	public InfinityManager infinityManager;
	public int nGame_HourTime;
	public Texture2D[] txGameTime_Hour;
	//[광고를 위한 딜레이 처리용]
	public bool Input_DelayCheck;
	public float Input_DelayTime;
	public bool bIsInput;

	public GoldSync goldSync;
	private bool isSendGoldSync;

	public Rect tempRect;
	//네트워크 연결이 끈겼을때 로딩 이미지 재생이 나오기 직전
	public bool playing;
	public int bonusNumLen = 6;
	public Texture2D netLoadTexture;
	public int nowFrame = 0;
	public float beforeFrameTime = 0.0f;
	public GameObject MesgBG;
	public MeshFilter TempMeshFilter;
	public Transform MesgBGTrans;
	public MeshRenderer MesgBGRender;
	public Quaternion TempQuaternion;
	public GameObject Mesg;
	public SysFontText MesgText;
	public Transform MesgTrans;
	public GameObject NoObj;
	public Transform NoTrans;
	public MeshRenderer NoRender;
	public Transform GUITarget;
	//네트워크 연결이 끈겼을때 로딩 이미지 재생이 나오기 직전
	public bool netPopActive;
	public bool netPopClose;

	public Vector2[] Test;

	public Vector2[] Testkk1;
	public int Testkk;

	#region Init
	/// <summary>
	/// The InfinityManager is looked up only if none is assigned, and it is given a back-reference
	/// to this component before any other setup.
	/// </summary>
	public virtual void Start () {
		if(infinityManager == null) infinityManager = FindObjectOfType(typeof(InfinityManager)) as InfinityManager;
		infinityManager.StageInit();
		infinityManager.gui = this;
		//[네트워크 연결이 끈겼을때 로딩 이미지 재생이 나오기 직전]
		playing = true;
		netLoadTexture = Resources.Load("GUI/common/network_loading") as Texture2D;
		MaxArea = 5;
		MaxSubStage = MaxArea * 12;

		bIsInput = true;
		nToolTipIndex = 6;

		screenScale.x = Screen.width;
		screenScale.y = Screen.height;

		float temp;
		temp = 0;

		var PadReslutiuon = 0;
		DashUI_Show = true;

		bIs_AD = true;
		PadReslutiuon = Screen.width;
		// Fits 480x320 into the screen. For 1024x768 the scale is 1024/480 = 2.133, giving a
		// height of 682.7, which fits, so the offset is y = (768 - 682.7) / 2 = 42.7. For
		// 1920x1080 the width scale of 4 gives a height of 1280, which is too tall, so the scale
		// becomes 1080/320 = 3.375 and the offset is x = (1920 - 1620) / 2 = 150.
		if(PadReslutiuon > 480){
			fIPadSacle.x = Screen.width/480.0f;
			temp = 320*fIPadSacle.x;
			bIsPad = true;
			if(temp > Screen.height){
				fIPadSacle.y = Screen.height/320.0f;
				temp = 480*fIPadSacle.y;
				Resolution_Pos.x = (Screen.width - temp)/2;
				Resolution_Pos.y = 0;
				fIPadSacle.x = Screen.height/320.0f;
			}
			else{
				Resolution_Pos.y = (Screen.height - temp)/2;
				Resolution_Pos.x = 0;
				fIPadSacle.y = Screen.width/480.0f;
			}
		}
		else{
			// Screens 480 wide or narrower use an unscaled layout, and Resolution_Pos keeps
			// whatever value it already has.
			bIsPad = false;
			fIPadSacle.x = 1;
			fIPadSacle.y = 1;
		}

		Debug.Log("Resolution_Pos : " + Resolution_Pos);
		Debug.Log("fIPadSacle : " + fIPadSacle);

		// Must be allocated before Hitman_LevelUP writes digits into it.
		nLevelData = new int[3];
		// LoadScript has to run before Load_Enemydata, which reads stage_control.nNowStage.
		LoadScript();
		nAddNumber = 51;
		fCombo_weight = 1;
		Load_Enemydata();
		Load_GuiImage();
		Hit_Init();
		// In infinity mode, stages after the first skip the player, score and misc init, so
		// Etc_Init's arrays and positions are not rebuilt here for those stages.
		if(infinityManager.infModeToggle && infinityManager.GetNowStageNum() != 1)
		{
		}
		else
		{
			Player_Init();
			Score_Init();
			Etc_Init();
		}
		GameReady_Update();
		Init_SideFace();

		PlayerPrefs.SetInt("SuperArt",0);
		BinaryPref.Flush ();
		// The enemy tip component is enabled only on stages 9 to 12, and only outside infinity
		// mode.
		if(stage_control.nNowStage > 8 && stage_control.nNowStage < 13 && !infinityManager.infModeToggle)
		{
			EnemyTip = GameObject.Find("Enemy_Tip").GetComponent("enemyTip") as enemyTip;
			EnemyTip.enabled = true;
			bEnemyToolTip = true;
		}
		
		//GameSubMenu
		Game_SubMenu = GameObject.Find("GameSubMenu").GetComponent("GameSubMenu") as GameSubMenu; 
		
		goldSync = GetComponent<GoldSync>();

		// The tutorial tooltip is enabled only on stage 1 outside infinity mode.
		if(stage_control.nNowStage == 1 && !infinityManager.infModeToggle)
		{
			Game_ToolTip = GameObject.Find("Game_ToolTip").GetComponent("Tooltip") as Tooltip;
			Game_ToolTip.enabled = true;
		}
	}

	public virtual void LoadScript() {
		// Needs an object tagged Player in the scene; the other lookups expect stageControl,
		// GameOver and RankMg on this same GameObject.
		whoplayer = GameObject.FindWithTag("Player");
		stage_control = this.gameObject.GetComponent(typeof(stageControl)) as stageControl;
		playerbase = whoplayer.GetComponent(typeof(player_base)) as player_base;
		player_ani = whoplayer.GetComponent(typeof(ani_player)) as ani_player;
		gameOver = this.gameObject.GetComponent(typeof(GameOver)) as GameOver;
		rankMg = gameObject.GetComponent(typeof(RankMg)) as RankMg;
	}
	#endregion
	/// <summary>
	/// Splits a level into display digits and clamps anything above 999 to 999. For 347 the result
	/// is [7,4,3] with length 3; for 42 it is [2,4,10] with length 2, where 10 fills the unused
	/// hundreds slot.
	/// </summary>
	public virtual void Hitman_LevelUP(int _nLevel)
	{
		int nTemp=0;
		if(_nLevel > 999){
			txLevel_Length = 3;
			nLevelData[2] = 9;
			nLevelData[1] = 9;
			nLevelData[0] = 9;
		}
		else if(_nLevel > 99){
			txLevel_Length = 3;
			nLevelData[2] = _nLevel/100;
			nTemp = _nLevel%100;
			nLevelData[1] = nTemp / 10;
			nLevelData[0] = nTemp % 10; 
		}
		else if(_nLevel > 9){
			txLevel_Length = 2;
			nLevelData[2] = 10;
			nLevelData[1] = _nLevel / 10;
			nLevelData[0] = _nLevel % 10; 
		}
		else
		{
			nLevelData[2] = 10;
			nLevelData[1] = 10;
			nLevelData[0] = _nLevel;
			txLevel_Length = 1;
		}
	}
	
	public virtual void Load_Enemydata()
	{
		TextAsset temp;
		int i,nIndex = 0;
		string scoreTemp;
		string[] str = null, scoreStr = null;

		nMoney_score = new int[6];
		// Each score file covers four stages. For stage 7, ceil(7/4) = 2 picks score_s8, and 7 % 4
		// = 3 picks column 3. Stage 8 gives 0, which is mapped to column 4, so columns 1 to 4 are
		// read and column 0 never is.
		var SubStageVar = Mathf.CeilToInt(stage_control.nNowStage/4.0f);
		var ItemVar = stage_control.nNowStage % 4;
		if(ItemVar == 0) ItemVar = 4;
		SubStageVar = SubStageVar * 4;
		// A missing resource leaves temp null, and the next line then throws.
		temp = Resources.Load("stage/scoreFile/score_s" + SubStageVar) as TextAsset;

		scoreTemp = temp.text;
		string[] tempScoreStr = scoreTemp.Split("\n"[0]);
		
		i = 0;
		// Counts the lines and copies them unchanged into scoreStr, so scoreStr holds the same
		// lines as tempScoreStr.
		foreach( string ea in tempScoreStr ) i++;
		scoreStr = new string[i];
		
		i = 0;
		foreach( string ea in tempScoreStr) scoreStr[i] = tempScoreStr[i++];



		nIndex += 4;
		str = scoreStr[nIndex].Split(","[0]);
		stage_Bounus = int.Parse(str[ItemVar]);
		
		nIndex++;
		str = scoreStr[nIndex].Split(","[0]);
		combo_Bonus = int.Parse(str[ItemVar]);
						
		nIndex++;
		str = scoreStr[nIndex].Split(","[0]);
		time_penalty = int.Parse(str[ItemVar]);
		
		nIndex++;
		str = scoreStr[nIndex].Split(","[0]);
		hp_penalty = int.Parse(str[ItemVar]);
		
		nIndex += 4;
		nIndex++;
		nIndex++;
		nIndex++;
		nIndex++;
		nIndex++;
		if(BinaryPref.GetInt("ChallengeMod") == 1)
		{
			nIndex = nIndex + 13;
			str = scoreStr[nIndex++].Split(","[0]);			
			nMoney_score[0] = int.Parse(str[ItemVar]);

			str = scoreStr[nIndex++].Split(","[0]);
			nMoney_score[1] = int.Parse(str[ItemVar]);
			
			str = scoreStr[nIndex++].Split(","[0]);
			nMoney_score[2] = int.Parse(str[ItemVar]);
						
			str = scoreStr[nIndex++].Split(","[0]);
			nMoney_score[3] = int.Parse(str[ItemVar]);
						
			str = scoreStr[nIndex++].Split(","[0]);
			nMoney_score[4] = int.Parse(str[ItemVar]);
						
			str = scoreStr[nIndex].Split(","[0]);
			nMoney_score[5] = int.Parse(str[ItemVar]);
		}
		else
		{
			nIndex = nIndex + 4;
			str = scoreStr[nIndex++].Split(","[0]);			
			nMoney_score[0] = int.Parse(str[ItemVar]);

			str = scoreStr[nIndex++].Split(","[0]);
			nMoney_score[1] = int.Parse(str[ItemVar]);
			
			str = scoreStr[nIndex++].Split(","[0]);
			nMoney_score[2] = int.Parse(str[ItemVar]);
						
			str = scoreStr[nIndex++].Split(","[0]);
			nMoney_score[3] = int.Parse(str[ItemVar]);
						
			str = scoreStr[nIndex++].Split(","[0]);
			nMoney_score[4] = int.Parse(str[ItemVar]);
						
			str = scoreStr[nIndex].Split(","[0]);
			nMoney_score[5] = int.Parse(str[ItemVar]);
					
		}
	}
	#region Game Time
	public virtual void  Update_Return ( bool _return  )
	{
		bIs_Return = _return;
	}


	/// <summary>
	/// Creates the two-digit minute and second texture arrays, plus an hour array in infinity mode.
	/// Update_Time and Update_AddTime write into these arrays, so this method must run before
	/// either of them.
	/// </summary>
	public virtual void Init_Time( int _MinTime  ){
		GameTimeShow = true;
		if(infinityManager == null) infinityManager = FindObjectOfType(typeof(InfinityManager)) as InfinityManager;
		// Infinity mode continues from the clock held by InfinityManager; normal mode starts at
		// _MinTime:00 and counts down.
		if(infinityManager.infModeToggle)
		{
			nTime_Original = infinityManager.GetTotalSeconds();
			nGame_SecTime = infinityManager.pTimeS;
			nGame_MinTime = infinityManager.pTimeM;
			nGame_HourTime = infinityManager.pTimeH;
		}
		else
		{
			nTime_Original = _MinTime;
			nGame_MinTime = _MinTime;
			nGame_SecTime = 0;
		}

		// Both fields hold the wall-clock second, from 0 to 59, not game time.
		nBefore_Time = int.Parse(System.DateTime.Now.ToString("ss"));
		nNow_Time = int.Parse(System.DateTime.Now.ToString("ss"));
		txGameTime_Min = new Texture2D[2];
		txGameTime_Sec = new Texture2D[2];
		Update_TexTime(txGameTime_Min,nGame_MinTime);
		Update_TexTime(txGameTime_Sec,nGame_SecTime);

		if(infinityManager.infModeToggle)
		{
			txGameTime_Hour = new Texture2D[2];
			Update_TexTime(txGameTime_Hour,nGame_HourTime);
		}
	}
	/// <summary>
	/// Runs while a time item is active. After nAddTime + 1 calls (61 with the 60 set in Etc_Init),
	/// it resets the counter, calls Payer_Revival and ends the item.
	/// </summary>
	public virtual void Update_AddTime()
	{
		nTempTimeCount++;
		if(nAddTime < nTempTimeCount) {
			nTempTimeCount = 0;
			Payer_Revival();
			bDoTimeItem = false;
		}

		//-시간 update
		nGame_SecTime ++;
		if(nGame_SecTime > 59)
		{
			// When the minutes are negative, the carry adds 2, so -1 becomes 1; otherwise the
			// minutes go up by one.
			if(nGame_MinTime < 0) nGame_MinTime += 2;
			else nGame_MinTime ++;
			nGame_SecTime = 0;
		}
		Update_TexTime(txGameTime_Min,nGame_MinTime);
		Update_TexTime(txGameTime_Sec,nGame_SecTime);

		if(infinityManager.infModeToggle)
		{
			// Creates a new hour array on every call before filling it.
			txGameTime_Hour = new Texture2D[2];
			Update_TexTime(txGameTime_Hour,nGame_HourTime);
		}

	}

	public virtual void Update_Time()
	{
		// The clock stands still while a life or time item is active.
		if(bDoLifeItem || bDoTimeItem) return;

		if(!infinityManager.infModeToggle)
		{
			nGame_SecTime--;
			// bSpawnFlag latches this, so the spawn request fires only the first time the seconds
			// reach 57 during the stage.
			if(!bSpawnFlag && nGame_SecTime == 57)
			{
				bIsEnemySpawn = true;
				bSpawnFlag = true;
			}
			if(nGame_SecTime < 0)
			{
				nGame_MinTime--;
				// Borrowing below 0:00 ends the game. The clock is pinned at 0:00, the player's HP
				// is set to -1, and setDead is called. Going from 1:00, the seconds drop to -1, so
				// the clock becomes 0:59 instead.
				if(nGame_MinTime < 0)
				{
					nGame_MinTime = 0;
					GameTimeCheck = false;
					nGame_SecTime = 0;
					bGameOver = true;
					bGui_Event = true;
					playerbase.hp_now = -1;
					playerbase.setDead();
				}
				else nGame_SecTime = 59;
			}
			// Hurry-up turns on when the countdown reaches 0:59.
			if(nGame_MinTime == 0 && nGame_SecTime == 59) bIsHurry_Up = true;
		}
		else
		{
			// Infinity mode counts up, carrying seconds into minutes and minutes into hours at 60.
			nGame_SecTime++;
			if(nGame_SecTime >= 60)
			{
				nGame_SecTime -= 60;
				nGame_MinTime++;
				if(nGame_MinTime >= 60)
				{
					nGame_MinTime -= 60;
					nGame_HourTime++;
				}
			}
		}

		Update_TexTime(txGameTime_Min,nGame_MinTime);
		Update_TexTime(txGameTime_Sec,nGame_SecTime);
			
		if(infinityManager.infModeToggle) Update_TexTime(txGameTime_Hour,nGame_HourTime);

	}	


	/// <summary>
	/// Turns a number into digit textures, most significant digit first. The digits are taken from
	/// the string of nTime before any clamping. Two-slot arrays pad with a leading zero, so 7 gives
	/// Text_0 then Text_7. Three-slot arrays use -1 for missing leading digits, which loads the
	/// Text_-1 resource.
	/// </summary>
	public virtual void Update_TexTime(Texture2D[] Tex,int nTime){
		var i=0;
		var nIndex = 0;
		int[] tempTime = null;
		bool Binder = false;
		var nTemp_time = nTime.ToString();
		string strTemp = null;
		if(Tex.Length > 2){
			tempTime =new int[3];
			if(nTime > 999) nTime = 999;
			if(nTime >= 100)
			{
				strTemp = nTemp_time.Substring(nIndex,1);
				tempTime[2] = int.Parse(strTemp);
				nIndex++;
			}
			else tempTime[2] = -1;
		}
		else {
			tempTime = new int[2];
			Binder = true;
		}
		if(nTime >= 10){
			strTemp = nTemp_time.Substring(nIndex,1);
			tempTime[1] = int.Parse(strTemp);
			nIndex++;
		}
		else if(Binder) tempTime[1] = 0;
		else tempTime[1] = -1;


		// Zero and negative values both leave this slot at 0, so a negative number shows as 00 in
		// a two-slot array.
		if(nTime >= 1){
			strTemp = nTemp_time.Substring(nIndex,1);
			tempTime[0] = int.Parse(strTemp);
			nIndex++;
		}
		else    tempTime[0] = 0;


		i=0;
		nIndex = (tempTime.Length)-1;
		// Walks tempTime from its highest index down, so Tex[0] gets the leftmost digit.
		for (; nIndex>=0 ; nIndex--){
			Tex[i] = Resources.Load("gui/Loading/image/Text_" + tempTime[nIndex],typeof(Texture)) as Texture2D;
			i++;
		}
	}
	#endregion
	
	public virtual void Etc_Init()
	{
		//키 관련
		fFixedFrameTime = 0.034f;
		// Button and key positions are fixed offsets from the bottom-right screen corner and are
		// not scaled.
		vPosKey = Screen.height - 65;
		vPosButton1.x = Screen.width - 78;
		vPosButton1.y = Screen.height - 145;
		vPosButton2.x = Screen.width - 155;
		vPosButton2.y = Screen.height - 78;
		vPosButton3.x = Screen.width - 63;
		vPosButton3.y = Screen.height - 55;
		BinaryPref.SetInt("MyTime",1);
		//적 타겟용
		fTarget_nowHp = new float[5];
		fTarget_TotalHp = new float[5];
		fTraget_hp = new float[5];
		vPosTagetHp = new Vector2[5];
		bTarget_Left = new bool[5];
		bTarget_show = new bool[5];

		bTooltipShow = true;
		
		nHurry_up_sign = 1;
		fSound_NextTime = 0.1f;
		
		Money_Posotion = new float[10];
		// Ten money digit slots, spaced 13 layout units apart, from 137 to 20 units left of the
		// right edge, scaled by fIPadSacle.x.
		Money_Posotion[0] = Screen.width - 137 * fIPadSacle.x;
		Money_Posotion[1] = Screen.width - 124 * fIPadSacle.x;
		Money_Posotion[2] = Screen.width - 111 * fIPadSacle.x;
		Money_Posotion[3] = Screen.width - 98 * fIPadSacle.x;
		Money_Posotion[4] = Screen.width - 85 * fIPadSacle.x;
		Money_Posotion[5] = Screen.width - 72 * fIPadSacle.x;
		Money_Posotion[6] = Screen.width - 59 * fIPadSacle.x;
		Money_Posotion[7] = Screen.width - 46 * fIPadSacle.x;
		Money_Posotion[8] = Screen.width - 33 * fIPadSacle.x;
		Money_Posotion[9] = Screen.width - 20 * fIPadSacle.x;

		bCanSpWeapon = new bool[2];
		bCanSpWeapon[0] = true;
		bCanSpWeapon[1] = true;
		nSpWeapon_Alpha = new float[2];
		bWeaponBlight = new bool[2];
		fWeaponBlight_Time = new float[2];
		// Threshold that Update_AddTime counts against before it ends a time item.
		nAddTime = 60;

		vHomePos = new Vector2(-96, -48);
		vSelectPos = new Vector2(486, -48);
		vRetryPos = new Vector2(-96, 278);
		vCanclePos = new Vector2(486, 278);
		vIConBg = new Vector2[4];
		// Each icon background is offset from its button: Home and Retry shift 80 left, Select and
		// Cancel shift 70 left, the top pair shifts 40 up and the bottom pair 30 up.
		vIConBg[0] = new Vector2(vHomePos.x - 80, vHomePos.y - 40);
		vIConBg[1] = new Vector2(vSelectPos.x - 70, vSelectPos.y - 40);
		vIConBg[2] = new Vector2(vRetryPos.x - 80, vRetryPos.y - 30);
		vIConBg[3] = new Vector2(vCanclePos.x - 70, vCanclePos.y - 30);
	}
	/// <summary>
	/// Arms the waypoint event with full first-effect alpha and zero second-effect alpha,
	/// 0.09-second step intervals, and a total time of 7.
	/// </summary>
	public virtual void Init_WayPoint()
	{	
		bFlag = true;
		bWayPoint_Event = true;
		bWayPoint_TimeCheck = true;
		stage_show = true;
		fEffect_Alpha = 1.0f;
		fEffect_Alpha2 = 0;
		fNext_time = 0.09f;
		fSpace_time = 0.09f;
		
		fTotal_time = 7;
		bSound_Flag = true;
	}
}

/*
 * Runs a test-mode stage picker that lets the player jump straight to any stage, either from the
 * in-game screen or from the stage menu. Awake decides whether layouts are scaled from a 480×320
 * base. Start reads the chosen difficulty, finds the scene objects, loads every texture and fills
 * the skill upgrade table from the store data file. Each OnGUI pass draws an entry button, and
 * once that button sets bSatgeSelect_mod, it draws a paged 4×3 grid of stage buttons. Picking a
 * stage writes NowStage and the mode flags to BinaryPref, flushes them and loads scene 5, while
 * cancel puts the flags back.
 */
using UnityEngine;
using System;
using System.Globalization;

[System.Serializable]
public class Testmod : MonoBehaviour
{
	/// <summary>
	/// Number of selectable pages, set to 5 in Awake, so page_index runs 0..4 and stages 1..60 can
	/// be reached.
	/// </summary>
	public int MaxArea;

	Texture2D Bg;

	/// <summary>
	/// Current page of the stage grid, kept in 0..MaxArea-1 by the arrow buttons; each page holds
	/// 12 stages.
	/// </summary>
	int page_index;
	int Hitman_page_index;

	/// <summary>
	/// Starts true in Start and is cleared on the first stage pick, so StageMove runs at most once
	/// per component lifetime even if more buttons are pressed before the scene changes.
	/// </summary>
	bool bFlag;
	/// <summary>
	/// True while the stage grid is open; set by the entry buttons and cleared by cancel.
	/// </summary>
	bool bSatgeSelect_mod;
	bool bHeroSelect_mod;

	player_base playerbase;
	ani_player playerani;

	s1_gui gui_base;

	ani_enemy enemyani;

	stageControl stagecontrol;

	Texture2D[] Stage_Button;
	Texture2D[] txStage_Texture;
	Texture2D[] txLevel;

	Texture2D txLeftMove_Button;
	Texture2D txRightMove_Button;
	public Texture2D txStage_select;
	Texture2D txHitman_select;
	Texture2D txCancel;
	Texture2D txGOStore;


	Texture2D txSp;
	Texture2D txPow;
	Texture2D txMoney;
	public Texture2D txSkill;
	public Texture2D txArmor;
	Texture2D txHp;
	Texture2D txSet0;
	Texture2D txSet100;
	Texture2D txAutoMod;
	Texture2D txAIMod;

	public Texture2D txSGunPow;
	public Texture2D txSGunTime;
	public Texture2D txMGunPow;
	public Texture2D txMGunTime;
	public Texture2D txSkillA;
	public Texture2D txSkillB;



	//Hitman
	public Texture2D txHitman;

	string[] rows;

    /// <summary>
    /// Upgrade tables of LIMIT_LEVEL+1 entries each. Start sets index LIMIT_LEVEL in all four, and
    /// InitStore fills indices 0..8 of anSkill only.
    /// </summary>
    public Upgrade[] afArmor;
    public Upgrade[] afSpRe;
    public Upgrade[] afPow;
    public Upgrade[] anSkill;

    [System.NonSerialized]
    const int LIMIT_LEVEL = 9;

    int stageLevel;

	public Texture2D[] txArea;

    //Enemy	
    public enemy_base[] gos;
	public Texture2D[] txGame_Lv;

	public int game_Level = 0;
	public string game_Level2;

	public bool bIaPad = false;
	/// <summary>
	/// Raw screen size in pixels, captured once in Awake.
	/// </summary>
	public Vector2 screenScale;
	/// <summary>
	/// Factor from the 480×320 layout to the real screen; for example 1024×768 gives x = 1024/480 ≈
	/// 2.13 and y = 768/320 = 2.4.
	/// </summary>
	public Vector2 fIPadSacle;

	/// <summary>
	/// Chooses which host the picker serves: true means it sits on the stage menu with a StageMenu
	/// component, false means it runs inside a stage with a Player and a "stage" object.
	/// </summary>
	public bool bisStageSelectMod = false;

	public StageMenu Stagebase;

	public void  Awake ()
    {

		MaxArea =  5;

		screenScale.x = Screen.width;
		screenScale.y = Screen.height;

		if(iPhoneSettings.generation == iPhoneGeneration.iPad1Gen || 
			iPhoneSettings.generation == iPhoneGeneration.iPad1Gen ||
		   iPhoneSettings.generation == iPhoneGeneration.iPad2Gen ||
		   iPhoneSettings.generation == iPhoneGeneration.iPad3Gen)
			bIaPad=true;

		// Any screen wider than 480 pixels also takes the scaled path, so the flag covers large
		// phones as well as the listed tablet generations.
		if(screenScale.x>480)
			bIaPad=true;


		if(bIaPad)
		{
			fIPadSacle.x = screenScale.x/480;
			fIPadSacle.y = screenScale.y/320;
		}
		else
		{
			fIPadSacle.x=1;
			fIPadSacle.y=1;
		}

		// Clears the test-mode flag at scene start so a stale value from an earlier session does
		// not carry over.
		BinaryPref.SetInt("TestMode",0);
	}

	/// <summary>
	/// Maps the stored node 1/2/3 to index 0/1/2 and name normal/hard/hell. Any other value leaves
	/// both fields as they were.
	/// </summary>
	public void GameLevel_Update()
	{

		int temp = BinaryPref.GetInt("CURRENT_SELECT_GAME_NODE");

		if(temp==1)
		{
			game_Level=0;
			game_Level2="normal";
		}
		else if(temp==2)
		{
			game_Level=1;
			game_Level2="hard";
		}
		else if(temp==3)
		{
			game_Level=2;
			game_Level2="hell";
		}
	}

	/// <summary>
	/// Inverse of GameLevel_Update: it stores level+1, and a level outside 0..2 writes nothing.
	/// </summary>
	public void Set_GameLevel(int level)
	{

		if(level==0) // normal
			BinaryPref.SetInt("CURRENT_SELECT_GAME_NODE", 1);
		else if(level==1) // hard
			BinaryPref.SetInt("CURRENT_SELECT_GAME_NODE", 2);
		else if(level==2) // hell
			BinaryPref.SetInt("CURRENT_SELECT_GAME_NODE", 3);

	}

    public void Start ()
    {
		// Has to run before InitStore, which builds its BinaryPref key from game_Level2.
		GameLevel_Update(); // Current Game Level Find

		Init ();
		page_index = 0;

		bFlag=true;

		// Sizes match the loops in Texture_Load: 120 stage icons, 30 level icons and 3 difficulty
		// labels indexed by game_Level.
		txStage_Texture = new Texture2D[120];
		txLevel = new Texture2D[30];
		txGame_Lv = new Texture2D[3];

		Texture_Load ();

		var limit_level = LIMIT_LEVEL;

		afArmor = new Upgrade[limit_level+1];
		afSpRe = new Upgrade[limit_level+1];
		afPow = new Upgrade[limit_level+1];
		anSkill = new Upgrade[limit_level+1];

		InitStore ();


		// The top level of each table is set here by hand with cost 0; InitStore only parses
		// entries below LIMIT_LEVEL.
		afArmor [LIMIT_LEVEL] = new Upgrade{amount = 0, cost = 0};
        afPow [LIMIT_LEVEL] = new Upgrade{amount = 30, cost = 0};
        anSkill [LIMIT_LEVEL] = new Upgrade{amount = 9, cost = 0};
        afSpRe [LIMIT_LEVEL] = new Upgrade{amount = 100, cost = 0};


	}
	

	 /// <summary>
	 /// Which branch runs sets which fields are valid later: Stagebase for stage-menu use, or
	 /// playerbase, gui_base and stagecontrol for in-stage use. StageMod_OnGUI needs the first and
	 /// StageStore needs the second.
	 /// </summary>
	 public void  Init (){

		if(bisStageSelectMod==true)
		{
			Stagebase = gameObject.GetComponent(typeof(StageMenu)) as StageMenu;
		}
		else
		{
			//Player
			GameObject player = GameObject.FindWithTag("Player");
			playerbase = player.GetComponent(typeof(player_base)) as player_base;
			playerani = player.GetComponent(typeof(ani_player)) as ani_player;
			
			GameObject st = GameObject.Find("stage");
			gui_base = st.GetComponent(typeof(s1_gui)) as s1_gui;
			
			stagecontrol = st.GetComponent(typeof(stageControl)) as stageControl;
		}
	}

    /// <summary>
    /// Frees unused assets, runs a collection and flushes the prefs written just before, so
    /// NowStage and the mode flags are saved before scene index 5 replaces this one.
    /// </summary>
    public void StageMove ()
    {
       
		Resources.UnloadUnusedAssets();

		System.GC.Collect();

		BinaryPref.Flush();

		Application.LoadLevel(5);
	}

    /// <summary>
    /// Same cleanup as StageMove, but it hands the scene change to stageControl's coroutine, so it
    /// needs Init to have taken the in-stage branch.
    /// </summary>
    public void StageStore ()
    {
		Resources.UnloadUnusedAssets();
		
		System.GC.Collect();
		
		BinaryPref.Flush();
		
		stagecontrol.StartCoroutine_Auto(stagecontrol.sceneMove());
    }

    public void Texture_Load ()
    {
      

        int i;

        int j = 0;

        // Resource s1 goes to index 0 and so on, so a 1-based stage number n uses texture n-1.
        for(i = 1;i<=120;i++)
        {
            txStage_Texture[j] = Resources.Load("testmod/image/s"+i, typeof(Texture)) as Texture2D;
            j++;
        }

             
        txLeftMove_Button = Resources.Load("testmod/image/left", typeof(Texture)) as Texture2D;
        txRightMove_Button = Resources.Load("testmod/image/right", typeof(Texture)) as Texture2D;
        
		txStage_select = Resources.Load("testmod/image/stageSelect", typeof(Texture)) as Texture2D;
        txHitman_select = Resources.Load("testmod/image/HitmanSelect", typeof(Texture)) as Texture2D;
        txCancel = Resources.Load("testmod/image/cancel", typeof(Texture)) as Texture2D;
        txGOStore = Resources.Load("testmod/image/GoStore", typeof(Texture)) as Texture2D;

  
        for(i = 1;i<=30;i++)
            txLevel[i-1] = Resources.Load("testmod/image/lv"+i) as Texture2D;

		txArea = new Texture2D[10];

		// Names are zero-padded to two digits: i=3 loads "a03", i=10 loads "a10".
		for(i=1;i<=10;i++)
		{
			if(i>=10)
			txArea[i-1] = Resources.Load("testmod/image/a"+i )as Texture2D;
			else
			txArea[i-1] = Resources.Load("testmod/image/a0"+i)as Texture2D;
		}

        //Hitman
		txHitman = Resources.Load ("testmod/image/HitMan")as Texture2D; 


        txHp = Resources.Load("testmod/image/Hp", typeof(Texture)) as Texture2D;
        txSp = Resources.Load("testmod/image/sp", typeof(Texture)) as Texture2D;
        txPow = Resources.Load("testmod/image/pow", typeof(Texture)) as Texture2D;
		txArmor = Resources.Load("testmod/image/armor", typeof(Texture)) as Texture2D;
        txMoney = Resources.Load("testmod/image/money", typeof(Texture)) as Texture2D;
        txSkill = Resources.Load("testmod/image/combo", typeof(Texture)) as Texture2D;



        txSGunPow = Resources.Load("testmod/image/sgunpow", typeof(Texture)) as Texture2D;
        txSGunTime = Resources.Load("testmod/image/sguncooltime", typeof(Texture)) as Texture2D;
        txMGunPow = Resources.Load("testmod/image/mgunpow", typeof(Texture)) as Texture2D;
        txMGunTime = Resources.Load("testmod/image/mguncooltime", typeof(Texture)) as Texture2D;
        txSkillA = Resources.Load("testmod/image/SkillA", typeof(Texture)) as Texture2D;
        txSkillB = Resources.Load("testmod/image/SkillB", typeof(Texture)) as Texture2D;



    	txSet0 = Resources.Load("testmod/image/set0",typeof(Texture)) as Texture2D;
        txSet100 = Resources.Load("testmod/image/set100",typeof(Texture)) as Texture2D;
 
        txAutoMod = Resources.Load("testmod/image/automod",typeof(Texture)) as Texture2D;
        txAIMod = Resources.Load("testmod/image/AImod",typeof(Texture)) as Texture2D;

        txGame_Lv[0] = Resources.Load("testmod/image/Lv_Normal", typeof(Texture)) as Texture2D;
        txGame_Lv[1] = Resources.Load("testmod/image/Lv_Hard", typeof(Texture)) as Texture2D;
        txGame_Lv[2] = Resources.Load("testmod/image/Lv_Hell", typeof(Texture)) as Texture2D;


    }

    public void GameMod_OnGUI ()
    {
        // The entry button shows only while neither picker mode is open. Both paths record MyTime
        // 0 and TestMode 1 while picking.
        if( !bSatgeSelect_mod &&  !bHeroSelect_mod)
        {
			if(bIaPad)
			{
				// On scaled screens the texture is drawn first and then covered by a transparent
				// button of the same rect, so the picture scales with fIPadSacle instead of
				// keeping its pixel size.
				GUI.DrawTexture (new Rect(180*fIPadSacle.x, 28*fIPadSacle.y, txStage_select.width*fIPadSacle.x, txStage_select.height*fIPadSacle.y), txStage_select);
				
				if (GUI.Button (new Rect(180*fIPadSacle.x, 28*fIPadSacle.y, txStage_select.width*fIPadSacle.x, txStage_select.height*fIPadSacle.y), string.Empty, GUIStyle.none))
				{
					bSatgeSelect_mod = true; 
					
					BinaryPref.SetInt("MyTime", 0);
					BinaryPref.SetInt("TestMode", 1);
				}
			}
			else
			{
				if (GUI.Button (new Rect(180, 26 , txStage_select.width, txStage_select.height), txStage_select, GUIStyle.none))
				{
					bSatgeSelect_mod = true; 
					
					BinaryPref.SetInt("MyTime", 0);
					BinaryPref.SetInt("TestMode", 1);
				}
			}
        }
    }

	public void StageMod_OnGUI()
	{
 
		// Returns early while loading or while any information, manual, skill list or option panel
		// is open, so the hidden button cannot be hit through them.
		if (Stagebase.pLoading.LoadingCheck() || Stagebase.informationUIManager.informationUI.enabled ||
		    Stagebase.informationUIManager.manualUI.enabled || Stagebase.informationUIManager.skillListUI.enabled ||
		    Stagebase.optionUI.enabled)
			return;

		// Anchored from the right edge: x = Screen.width - 70*scale. It is enlarged by 50×20 base
		// pixels beyond the texture to give a bigger touch area.
		if (GUI.Button (new Rect(Screen.width-(70*fIPadSacle.x), 10*fIPadSacle.y, (txStage_select.width+50)*fIPadSacle.x, (txStage_select.height+20)*fIPadSacle.y), string.Empty, GUIStyle.none))
		{
			bSatgeSelect_mod = true; 
			Stagebase.TestMod = true;
		}
	}

	 public void OnGUI()
    {
		// The grid is drawn in the same pass right after the entry button, so a click opens it
		// without waiting a frame.
		if (bisStageSelectMod) 
			StageMod_OnGUI();
		else
			GameMod_OnGUI();

        //SelectMod
        if(bSatgeSelect_mod)
        {
			if(bIaPad)
				StageSelectMod_IPad();
			else
            	StageSelectMod();
        }

        if(bHeroSelect_mod)
        {
			if(bIaPad)
	           HeroSelectMod_IPad();
			else
				HeroSelectMod();
        }
		
	}

    private void InitStore() {
		
		stageLevel = BinaryPref.GetInt(game_Level2+"_MainStage");

		
		TextAsset file = Resources.Load("store/store_data", typeof(TextAsset)) as TextAsset;
		string content = file.text;
		
		
		//split the file into seperate lines
		rows = content.Split("\n"[0]);
		
		//check correct format
		bool isValid = true;
		if (rows [0] != "@Store" || rows[rows.Length-1] != "@Store") isValid = false;
		else {
			int nowgamelevel = BinaryPref.GetInt("CURRENT_SELECT_GAME_NODE");

			// Row 18 of the file holds the skill amounts and row 19 their costs.
			initUpgrade(anSkill, rows[18], rows[19]);
		}	
	}

	/// <summary>
	/// Parses the first LIMIT_LEVEL (9) comma-separated entries into upgrades[0..8] and ignores any
	/// extras; fewer than 9 entries throws. Amounts are parsed with the invariant culture so "1.5"
	/// reads the same in every locale.
	/// </summary>
	private void initUpgrade(Upgrade[] upgrades, string rowAmount, string rowCost) {
		string[] amounts = Split (rowAmount, ",");
		string[] costs = Split (rowCost, ",");
		for (int i = 0; i < LIMIT_LEVEL; i++) {
			float stageAmount = float.Parse(amounts[i], CultureInfo.InvariantCulture);
			int stageCost = int.Parse(costs[i]);
			upgrades [i] = new Upgrade{amount = stageAmount, cost = stageCost};
		}
	}

	private void initPotion(string rowPotion) {
		string[] potions = Split (rowPotion, ",");
		int amount = int.Parse (potions [stageLevel]);
	}

	/// <summary>
	/// Splits only on the first character of param.
	/// </summary>
	private string[] Split(string content, string param) {
		return content.Split(param[0]);
	}


	public void HeroSelectMod()
	{

		int fStartX = 40;
		int fStartY = 20;
	

		// The hero picker has only a cancel button here. It closes both modes and writes MyTime 1
		// and TestMode 0, undoing what the entry button set.
		if (GUI.Button (new Rect(150, 260 , txCancel.width , txCancel.height), txCancel, GUIStyle.none))
		{
			Debug.Log("취소");
			bSatgeSelect_mod = false; 
			bHeroSelect_mod = false; 
			
			
			BinaryPref.SetInt("MyTime", 1);
			BinaryPref.SetInt("TestMode", 0);
		}
	
	}

	public void HeroSelectMod_IPad()
	{
		
		if (GUI.Button (new Rect(150*fIPadSacle.x, 260*fIPadSacle.y , txCancel.width*fIPadSacle.x , txCancel.height*fIPadSacle.y), string.Empty, GUIStyle.none))
		{
			Debug.Log("취소");
			bSatgeSelect_mod = false; 
			bHeroSelect_mod = false; 
			
			
			BinaryPref.SetInt("MyTime", 1);
			BinaryPref.SetInt("TestMode", 0);
		}
		
	}

	

	public void StageSelectMod()
	{
		int j;
		int k;

		//Single Stge
		if(bSatgeSelect_mod)
		{

			// Shows the banner for the current page above the grid.
			GUI.DrawTexture (new Rect(100, 35, txArea[page_index].width, txArea[page_index].height), txArea[page_index]);

			for(j = 0;j<4;j++)
			{
					for(k = 0;k<3;k++)
					if (GUI.Button (new Rect(50+j*(15+txStage_Texture[j].width), 35+(k+1)*(5+txStage_Texture[j].height), txStage_Texture[j].width, txStage_Texture[j].height), 
				    txStage_Texture[j+k*4 + (page_index*12)] , GUIStyle.none))
					{
							// Stored stage numbers are 1-based, so they are one more than the
							// texture index.
							int stage =j+k*4 + (page_index*12) + 1; 
							BinaryPref.SetInt("NowStage", stage);
							BinaryPref.Flush();
							
							if(bFlag)
							{
								bFlag =false;
								BinaryPref.SetInt("MyTime",1);
								BinaryPref.SetInt("TestMode",0);
								
							    // Clears the other play modes so the chosen stage starts as a
							    // plain test run.
							    BinaryPref.SetInt("TempGAME_MODE", 0);
								BinaryPref.SetInt("ChallengeMod", 0);
								
								BinaryPref.Flush();
								
								StageMove();
							}
					}
			}

			if (GUI.Button (new Rect(150, 260 , txCancel.width , txCancel.height), txCancel, GUIStyle.none))
			{
				Debug.Log("취소");
			   	bSatgeSelect_mod = false; 
				bHeroSelect_mod = false; 
				// From the stage menu it only clears StageMenu's test flag. In-stage it restores
				// the prefs the entry button changed.
				if(bisStageSelectMod)
					Stagebase.TestMod = false;
				else
				{
					BinaryPref.SetInt("MyTime", 1);
					BinaryPref.SetInt("TestMode", 0);
				}
			}
		}

		//move Btn
		if(bSatgeSelect_mod)
		{
			if (GUI.Button (new Rect(50, 260 , txLeftMove_Button.width, txLeftMove_Button.height), txLeftMove_Button, GUIStyle.none))
			{
				page_index--;
				
				// The left arrow stops at page 0 and the right arrow stops at MaxArea-1, so txArea
				// and the icon index stay in range.
				if(page_index<=0)
					page_index = 0;
			}

			if (GUI.Button (new Rect(430, 260 , txRightMove_Button.width, txLeftMove_Button.height), txRightMove_Button, GUIStyle.none))
			{
				page_index++;
				
				if(page_index>=MaxArea-1)
					page_index = MaxArea-1;
			}

		}


	}

	/// <summary>
	/// Scaled twin of StageSelectMod: every button is a texture drawn first and then covered by a
	/// transparent button of the same rect.
	/// </summary>
	public void  StageSelectMod_IPad(){
		
		int j;
		int k;
		
		//Single Stge
		if(bSatgeSelect_mod)
		{
			
			GUI.DrawTexture (new Rect(100* fIPadSacle.x, 15*fIPadSacle.y, txArea[page_index].width*fIPadSacle.x, txArea[page_index].height*fIPadSacle.y), txArea[page_index]);
			
			for(j = 0;j<4;j++)
			{
				for(k = 0;k<3;k++)
				{
					GUI.DrawTexture (new Rect(50*fIPadSacle.x+j*(15+txStage_Texture[j].width)*fIPadSacle.x, 35+(k+1)*(5+txStage_Texture[j].height)*fIPadSacle.y, 
					                   txStage_Texture[j].width*fIPadSacle.x, txStage_Texture[j].height*fIPadSacle.y), txStage_Texture[j+k*4 + (page_index*12)]);
					
					if (GUI.Button (new Rect(50*fIPadSacle.x+j*(15+txStage_Texture[j].width)*fIPadSacle.x, 35+(k+1)*(5+txStage_Texture[j].height)*fIPadSacle.y,
					                     txStage_Texture[j].width*fIPadSacle.x, txStage_Texture[j].height*fIPadSacle.y), string.Empty, GUIStyle.none))
					{
						int stage =j+k*4 + (page_index*12) + 1; 
						BinaryPref.SetInt("NowStage", stage);
						print(" NowStage : "+ stage);
						BinaryPref.Flush();
						
						if(bFlag)
						{
							bFlag =false;
							
							BinaryPref.SetInt("MyTime",1);
							BinaryPref.SetInt("TestMode",0);
							
							BinaryPref.SetInt("TempGAME_MODE", 0);
							BinaryPref.SetInt("ChallengeMod", 0);
							
							BinaryPref.Flush();
							
							StageMove();
						}
					}
				}
			}
			
			GUI.DrawTexture (new Rect(150*fIPadSacle.x, 260*fIPadSacle.y, txCancel.width*fIPadSacle.x, txCancel.height*fIPadSacle.y), txCancel);
			
			// Unlike the unscaled cancel, this one writes MyTime 1 and TestMode 0 in both host
			// modes, after clearing StageMenu's flag when it runs on the stage menu.
			if (GUI.Button (new Rect(150*fIPadSacle.x, 260*fIPadSacle.y, txCancel.width*fIPadSacle.x , txCancel.height*fIPadSacle.y), string.Empty, GUIStyle.none))
			{
				Debug.Log("취소");
				if(bisStageSelectMod)
					Stagebase.TestMod = false;
				bSatgeSelect_mod = false; 
				bHeroSelect_mod = false; 
				
				BinaryPref.SetInt("MyTime", 1);
				BinaryPref.SetInt("TestMode", 0);
			}
		}
		
		//move Btn
		if(bSatgeSelect_mod)
		{
			GUI.DrawTexture (new Rect(50*fIPadSacle.x, 260*fIPadSacle.y, txLeftMove_Button.width*fIPadSacle.x, txLeftMove_Button.height*fIPadSacle.y), txLeftMove_Button);
			
			if (GUI.Button (new Rect(50*fIPadSacle.x, 260*fIPadSacle.y, txLeftMove_Button.width*fIPadSacle.x, txLeftMove_Button.height*fIPadSacle.y), 
			                string.Empty, GUIStyle.none))
			{
				page_index--;
				
				if(page_index<=0)
					page_index = 0;
			}
			
			GUI.DrawTexture (new Rect(430*fIPadSacle.x, 260*fIPadSacle.y, txRightMove_Button.width*fIPadSacle.x, txLeftMove_Button.height*fIPadSacle.y), txRightMove_Button);
			
			if (GUI.Button (new Rect(430*fIPadSacle.x, 260*fIPadSacle.y, txRightMove_Button.width*fIPadSacle.x, txLeftMove_Button.height*fIPadSacle.y), 
			                string.Empty, GUIStyle.none))
			{
				page_index++;
				
				if(page_index>=MaxArea-1)
					page_index = MaxArea-1;
			}
			
		}
		
	}
    public void  Main (){}

}

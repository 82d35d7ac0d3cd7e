/*
 * Runs one stage scene. It reads a line-based stage file and an XML enemy table, builds the two
 * background quads, and fills a pool of ten enemy objects stored in the player script's enemy_all,
 * enemy_all_base and enemy_all_ani arrays. Spawning never creates objects: it reuses pool slots,
 * using bCreate_me and dead as slot state and spawn_ready_number as a shared ring cursor. Awake
 * resolves InfinityManager and reads mode and stage from prefs, Start calls Init, and StageLoad
 * must fill the stage and enemy fields before StageInit uses them. FixedUpdate then runs StageInit
 * once and Enemy_Spawn on each tick until count_Target_num reaches zero and the clear and
 * scene-transition path takes over.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Linq;
using System.Text;

/// <summary>
/// Init reads s1_gui with gameObject.GetComponent, so this component must sit on the same
/// GameObject as the stage GUI. Enemies that this class configures get that GameObject as stageOb,
/// and they call back into it through Stage_Control.
/// </summary>
[Serializable]
public class stageControl : MonoBehaviour
{
	//Common
	private string[] recall_data;
	/// <summary>
	/// TestMod_EnemyDataRead reads this array as groups of three (attack, hp, money) starting at
	/// index 1. StageDataParsing only allocates it with fifteen slots.
	/// </summary>
	private string[] recall_enemy_abiliy;
	/// <summary>
	/// The comma list after the "recall_spawn_set" marker: [0] becomes recall_limittime, [1]
	/// recall_spawn_chance and [2] recall_spawn_limit.
	/// </summary>
	private string[] recall_spwan_Data;
	/// <summary>
	/// The comma list after the "enemy_spwan" marker. Index 0 holds how many normal kinds follow,
	/// and indices 1..count hold their ids, which are matched against EnemyData.szId_Name.
	/// </summary>
	public string[] enemy_Data;
	/// <summary>
	/// The comma list after "enemy_spawn_set": [0] is the spawn window in tenths of a second, [1]
	/// the spawn chance in percent, and [2] the normal-enemy cap. For example, "15,30,4" gives a
	/// 1.5 s window, a 30% roll and a cap of 4.
	/// </summary>
	private string[] enemy_spawn_Data;
	/// <summary>
	/// Read only in test mode, as triples (attack, hp, money) starting at index 1. For example,
	/// kind i uses elements i*3+1 to i*3+3.
	/// </summary>
	private string[] enemyNoraml_abiliy;
	/// <summary>
	/// Index 0 holds the boss count and the remaining entries hold boss ids. XML_Load keeps a boss
	/// record only if its id appears somewhere in this array.
	/// </summary>
	private string[] target_enemy_Data;
	/// <summary>
	/// Test-mode boss stats, read as groups of four (attack, hp, money, super armor chance)
	/// starting at index 1.
	/// </summary>
	private string[] target_enemy_abiliy;
	/// <summary>
	/// Nine numbers that StageCreate applies to the first background quad: local position x,y,z,
	/// then Euler rotation x,y,z, then local scale x,y,z.
	/// </summary>
	public string[] backGround1_Data;
	/// <summary>
	/// Stage time read from the "time" section and handed to the GUI with Init_Time.
	/// </summary>
	public int nStageTime=0;
	/// <summary>
	/// The 1-based stage number. It selects the "stage{n}" resource, is clamped to MaxSubStage
	/// before loading, and with nNowStage % 12 == 0 it doubles boss HP in story mode.
	/// </summary>
	public int nNowStage=1;
	/// <summary>
	/// The cap on live pooled enemies, not counting elites. BossSpawn adds one per boss so that
	/// bosses do not use up the normal-spawn budget, and Recall and Recall_W lower it when a
	/// recalled enemy's base enemy is gone.
	/// </summary>
	public int spawn_limit=0;
	public int recall_spawn_limit   = 0;
	public int recall_spawn_chance  = 0;
	public int spawn_chance         = 0;
	public GameObject[] BgMap;
	/// <summary>
	/// The deadline of the current spawn window, in Time.timeSinceLevelLoad seconds. Zero means no
	/// window is open, and the next Enemy_Spawn opens one at spawntime + limittime.
	/// </summary>
	public float spawn_check_time   = 0;
	private string backGround1_Name;
	private string backGround2_Name;
	private string[] backGround2_Data;
	/// <summary>
	/// The window length in seconds. StageCreate sets it to enemy_spawn_Data[0] × 0.1, while
	/// TestMod_EnemyDataRead uses the raw value.
	/// </summary>
	private float limittime         = 0;
	private float recall_limittime  = 0;
	/// <summary>
	/// Reset to zero by StageInit at the start of each stage.
	/// </summary>
	public int normal_dead_num      = 0;
	/// <summary>
	/// The number of bosses still to be beaten. StageCreate seeds it from target_enemy_Data[0] and
	/// TargetCount_Update decrements it; Enemy_Spawn starts the clear sequence when it is zero.
	/// </summary>
	public int count_Target_num     = 0;
	/// <summary>
	/// A counter cycling 1..6 in the spawn paths that sets spawn_z = 0.0001 × n. EnemyCreate wraps
	/// it at the pool size instead, so pooled bodies get depths 0.0001 to 0.001.
	/// </summary>
	public int normal_count_z       = 0;
	/// <summary>
	/// Like normal_count_z but for recalled enemies, whose spawn_z is negative (−0.0001 × n for n =
	/// 1..6).
	/// </summary>
	public int recall_count_z       = 0;
	/// <summary>
	/// The ring cursor into the pool shared by every spawn method. It wraps to 0 after
	/// enemy_all.Length − 1, so with ten slots index 9 is followed by 0.
	/// </summary>
	public int spawn_ready_number   = 0;
	/// <summary>
	/// The number of recalled (elite or wall) enemies currently alive. Enemy_Spawn subtracts it
	/// from the live count so these enemies stay outside the normal spawn_limit budget.
	/// </summary>
	public int recall_enemy_live    = 0;
	/// <summary>
	/// When true, FixedUpdate stops calling Enemy_Spawn.
	/// </summary>
	public bool Player_dead         = false;
	/// <summary>
	/// While true, a zero target count does not start the stage clear. StageInit sets it back to
	/// false.
	/// </summary>
	public bool restart_check       = false;
	/// <summary>
	/// A latch that allows at most one normal spawn per window. It is set by a successful spawn and
	/// cleared when the window closes.
	/// </summary>
	public bool spawn               = false;
	private float spawn_z           = 0;
	/// <summary>
	/// The Time.timeSinceLevelLoad value sampled on the latest spawn tick. It is compared against
	/// spawn_check_time.
	/// </summary>
	public float spawntime           = 0;
	public float Camera_leftlimit    =0;
	public float Camera_rightlimit   =0;
	public float Hitman_leftlimit    =0;
	public float Hitman_rightlimit   =0;
	/// <summary>
	/// A one-shot guard for StageClear. Init sets it to true and the first successful clear sets it
	/// to false, so selectClear runs once per stage.
	/// </summary>
	public bool bflag                = false;
	public bool challenge_mode       = false;
	/// <summary>
	/// Stays true until Enemy_Spawn releases the boss wave through Cache_spawn. Once it is false,
	/// pool slots that are not created but still have positive fVital are marked dead on each
	/// sweep.
	/// </summary>
	public bool bBoss_Create_flag    = true;
	public bool Boss_appear_check    = false;
	public bool Boss_appear_check_flag = true;
	/// <summary>
	/// Set to true by BossSpawn.
	/// </summary>
	private bool Recall_Time_check   = false;
	private GameObject player_object;
	private GameObject sh_camera;
	private GameObject my_object;
	private Transform sh_camera_transform;
	private Transform player_transform;
	private Transform stage_total;
	/// <summary>
	/// Gate for FixedUpdate. While it is 0 nothing runs; MyTime_Update loads it from the "MyTime"
	/// pref.
	/// </summary>
	public int MyTime                = 0;
	/// <summary>
	/// A one-shot flag armed by Init. The first Enemy_Spawn or Test_EnemySpawn clears it and runs
	/// Cache_Load, which also places the bosses.
	/// </summary>
	public bool CacheLoad_Check      = false;
	/// <summary>
	/// Stays false until the boss wave has been released, and while false it stops normal spawning
	/// in Enemy_Spawn.
	/// </summary>
	public bool spawn_check          = false;
	private s1_gui gui_base;
	private camera_follow cameraBase;
	private player_base player_main_script;
	private shake_camera sh_camera_script;
	public weather_effect Weather_base;
	/// <summary>
	/// Awake overwrites both inspector values: MaxArea becomes 5 and MaxSubStage becomes 60.
	/// </summary>
	public int     MaxArea                    = 0;                                                          //맥스 에리어
	public int     MaxSubStage                = 0;                                                          //맥스 서브스테이지
	public bool    BossTest                   = false;                                                          //보스 테스트용
	public bool    EliteTest                  = false;                                                          //엘리트 테스트용
	/// <summary>
	/// EnemyCreate instantiates this prefab for every pool slot. Each spawn then overwrites the
	/// slot's stats.
	/// </summary>
	public Transform BasicEnemy;                                                                            //평타 없을경우 대비 기본 좀비캐릭
	/// <summary>
	/// TestBossSpawn and Elite_test_spawn both instantiate this prefab.
	/// </summary>
	public Transform enemyBossTest;                                                                         //스폰대기시간 없이 보스를 스폰하기 위해 추가
	/// <summary>
	/// The normal kinds of the current stage in file order, each with the body textures loaded by
	/// BodyTexture_Update.
	/// </summary>
	public ENEMY_REPORT[] cNormal_enemy;
	public ENEMY_REPORT[] cTarget_enemy;
	public ENEMY_REPORT[] cRecall_enemy;
	/// <summary>
	/// Filled from fixed-layout text resources by FileNormal, FileElite and FileBoss. Test mode and
	/// Send_EnemyData read these tables, while normal play reads the XML tables.
	/// </summary>
	public ENEMYDATA[ ] Normal_Basic_Data;
	public ENEMYDATA[ ] Elite_Basic_Data;
	public ENEMYDATA[ ] Boss_Basic_Data;
	
	public bool  bIsTestMod                 = false;
	public ENEMY_REPORT TestEnemyInfor;
	public ENEMYDATA    TestEnemyData;
	/// <summary>
	/// Enemy category for the test spawner: 1 normal, 2 elite, 3 boss. Send_EnemyData(int,int) sets
	/// it and Test_EnemySpawn branches on it.
	/// </summary>
	public int          tempEnemyKind       = 0; 
	
	/// <summary>
	/// Total count of normal, boss and recall kinds, used to size the stage report. It is only ever
	/// added to, so each StageCreate call adds to the previous total.
	/// </summary>
	public int nEnemyKind_Num               = 0;
	public STAGEREFORT StageRefort;
	/// <summary>
	/// Enemy difficulty level, read from the "Enemy_Level" section. ExpUpdate uses it as a 1-based
	/// index into 30-entry tables, and XML_Load uses it to pick which level's records to keep.
	/// </summary>
	public int   nEnemyLevel            = 1; 

	//XML_Load
	public XmlDocument _XmlDocument;
	/// <summary>
	/// Enemy records parsed from XML. XML_Load allocates room for 30 normal, 16 elite and 20 boss
	/// records; XML_Load1 uses 30, 30 and 100.
	/// </summary>
	public EnemyData [ ] sNormalData;
	public EnemyData [ ] sEliteData;
	public EnemyData [ ] sBossData;
	
	/// <summary>
	/// Write positions into sNormalData, sEliteData and sBossData. The loaders allocate new arrays
	/// but do not reset these counters, so each load keeps counting from the current value.
	/// </summary>
	public  int    nNormalCount         = 0; 
	public  int    nEliteCount          = 0; 
	public  int    nBossCount           = 0; 
	public  int    nCount               = 0; 
    /// <summary>
    /// Experience tables with one entry per enemy level, read at index nEnemyLevel − 1.
    /// </summary>
    public  float[]     fNormal_EnemyExp;
    public  float[]     fNormal_EliteExp;
    public  float[]     fNormal_BossExp;
    
    public  float[]     fHard_EnemyExp;
    public  float[]     fHard_EliteExp;
    public  float[]     fHard_BossExp;
    
    public  float[]     fHell_EnemyExp;
    public  float[]     fHell_EliteExp;
    public  float[]     fHell_BossExp;

    /// <summary>
    /// Three values for the current level: [0] normal, [1] elite, [2] boss.
    /// </summary>
    public  float[]     fNow_EnemyExp;
	/// <summary>
	/// Found in Awake. Its infModeToggle switches the background choice, the stage-number source
	/// and the HP multiplier.
	/// </summary>
	public InfinityManager infinityManager;
    /// <summary>
    /// Multiplier applied to spawned HP in infinity mode in place of 1. Awake starts it at 0.01.
    /// </summary>
    public float        hpValue;
    /// <summary>
    /// Read by SetLimit to turn the field of view into horizontal limits.
    /// </summary>
    public Camera       mainCam;
	
	/// <summary>
	/// Sets the boss gate so that the first Enemy_Spawn releases the boss wave.
	/// </summary>
	public stageControl() {
		bBoss_Create_flag = true;
	}
	
	//xml read
	public StringReader GetReader(string path)
	{
		var a = (Resources.Load(path, typeof(TextAsset)) as TextAsset).text;
		char b = '\uFEFF';
		a = a.Replace( b.ToString(), string.Empty);
		return new StringReader(a);
	}
	/// <summary>
	/// Runs before Start. The order matters: infinityManager must be resolved before Flurry reads
	/// infModeToggle, and mainCam must be set before Init calls SetLimit.
	/// </summary>
	void Awake(){
		infinityManager = FindObjectOfType(typeof(InfinityManager)) as InfinityManager;
		infinityManager.StageInit();
		infinityManager.stage = this;
		hpValue = 0.01f;
		// Uses the legacy GameObject.camera accessor on the object named "Main Camera"; if that
		// object is missing, Find returns null and this throws.
		mainCam = GameObject.Find("Main Camera").camera;
		GameMod_Update();
		Flurry();
		System.GC.Collect();
        // Five areas of twelve substages give 60 stages. StageLoad clamps any higher stage number
        // to 60, and 60 % 12 == 0 makes it a double-HP boss stage in story mode.
        MaxArea     = 5;
        MaxSubStage = MaxArea * 12;
	}
    
	
	//enemyExp
	void ExpUpdate()
	{
		fNormal_EnemyExp = new float[30] {0.03f, 0.04f, 0.05f, 0.06f, 0.07f, 0.08f, 0.09f, 0.1f, 0.11f, 0.12f,
										  0.13f, 0.14f, 0.15f, 0.16f, 0.17f, 0.18f, 0.19f, 0.2f,  0.21f, 0.22f,
										  0.23f, 0.24f, 0.25f, 0.26f, 0.27f, 0.28f, 0.29f, 0.3f, 0.31f, 0.32f};
		fNormal_EliteExp = new float[30] {0.30f, 0.4f, 0.5f, 0.6f, 0.7f, 0.8f, 0.9f, 1.0f, 1.1f, 1.2f,
										  1.3f,  1.4f, 1.5f, 1.6f, 1.7f, 1.8f, 1.9f, 2.0f,  2.1f, 2.2f,
										  2.3f,  2.4f, 2.5f, 2.6f, 2.7f, 2.8f, 2.9f, 3.0f,  3.1f, 3.2f};
		fNormal_BossExp  = new float[30] {3.0f, 4.0f, 5.0f, 6.0f, 7.0f, 8.0f, 9.0f, 10.0f, 11.0f, 12.0f,
										  13.0f,14.0f,15.0f,16.0f,17.0f,18.0f, 19.0f, 20.0f, 21.0f, 22.0f,
										  23.0f,24.0f,25.0f,26.0f,27.0f,28.0f, 29.0f, 30.0f, 31.0f, 32.0f};

        fHard_EnemyExp  = new float[30] {0.3f, 0.4f, 0.5f, 0.6f, 0.7f, 0.8f, 0.9f, 1.0f, 1.1f, 1.2f,
										 1.3f, 1.4f, 1.5f, 1.6f, 1.7f, 1.8f, 1.9f, 2.0f, 2.1f, 2.2f, 
										 2.3f, 2.4f, 2.5f, 2.6f, 2.7f, 2.8f, 2.9f, 3.0f, 3.1f, 3.2f,};  
        fHard_EliteExp  = new float[30] {3.0f,  4.0f,  5.0f,  6.0f,  7.0f,  8.0f,  9.0f,  10.0f, 11.0f, 12.0f,
										 13.0f, 14.0f, 15.0f, 16.0f, 17.0f, 18.0f, 19.0f, 20.0f, 21.0f, 22.0f, 
										 23.0f, 24.0f, 25.0f, 26.0f, 27.0f, 28.0f, 29.0f, 30.0f, 31.0f, 32.0f,};    
        fHard_BossExp  =  new float[30] {30.0f,  40.0f,  50.0f,  60.0f,  70.0f,  80.0f,  90.0f,  100.0f, 110.0f, 120.0f,
										 130.0f, 140.0f, 150.0f, 160.0f, 170.0f, 180.0f, 190.0f, 200.0f, 210.0f, 220.0f, 
										 230.0f, 240.0f, 250.0f, 260.0f, 270.0f, 280.0f, 290.0f, 300.0f, 310.0f, 320.0f,};       

        fHell_EnemyExp  =  new float[30] {3.0f, 4.0f, 5.0f, 6.0f, 7.0f, 8.0f, 9.0f, 10.0f, 11.0f, 12.0f,
										 13.0f, 14.0f, 15.0f, 16.0f, 17.0f, 18.0f, 19.0f, 20.0f, 21.0f, 22.0f, 
										 23.0f, 24.0f, 25.0f, 26.0f, 27.0f, 28.0f, 29.0f, 30.0f, 31.0f, 32.0f,};    
        fHell_EliteExp  =  new float[30] {30.0f, 40.0f, 50.0f, 60.0f, 70.0f, 80.0f, 90.0f, 100.0f, 110.0f, 120.0f, 130.0f,
										140.0f, 150.0f, 160.0f, 170.0f, 180.0f, 190.0f, 200.0f, 210.0f, 220.0f, 230.0f, 
										240.0f, 250.0f, 260.0f, 270.0f, 280.0f, 290.0f, 300.0f, 310.0f, 320.0f,};    
        fHell_BossExp   =  new float[30] {300.0f, 400.0f, 500.0f, 60.0f, 70.0f, 80.0f, 90.0f, 100.0f, 110.0f, 120.0f, 130.0f,
										140.0f, 150.0f, 160.0f, 170.0f, 180.0f, 190.0f, 200.0f, 210.0f, 220.0f, 230.0f, 
										240.0f, 250.0f, 260.0f, 270.0f, 280.0f, 290.0f, 300.0f, 310.0f, 320.0f,};              

		// All three current values come from the Hell tables at index nEnemyLevel − 1. Level 1
		// gives 3.0, 30.0 and 300.0, and a level outside 1..30 throws IndexOutOfRangeException.
		fNow_EnemyExp   = new float[3];
		fNow_EnemyExp[0] = fHell_EnemyExp[nEnemyLevel-1];
		fNow_EnemyExp[1] = fHell_EliteExp[nEnemyLevel-1];
		fNow_EnemyExp[2] = fHell_BossExp [nEnemyLevel-1];
	}
		
	//플러리
	void Flurry() {
		int nStageNum = 0;
		if(infinityManager.infModeToggle){
			nStageNum = PlayerPrefs.GetInt("InfStageNum");
		}else{
			if( BinaryPref.GetInt("ChallengeMod") == 0 ) nStageNum = BinaryPref.GetInt("NowStage");
			else nStageNum = BinaryPref.GetInt("ChallengeStage");
		}

		RalratiaBinding.flurrySendData( "01_StagePlay", "Stage", string.Empty + nStageNum );
		
		// A second event fires only on the first play of the highest stage reached, outside
		// challenge mode. Clearing "FirstPlay" afterwards stops it from firing again until
		// StoryMod sets it back to 1 when it advances MaxStage.
		if( CommonPref.GetInt("MaxStage") == nStageNum && BinaryPref.GetInt("ChallengeMod") != 1 && CommonPref.GetInt("FirstPlay") == 1 ) {
			RalratiaBinding.flurrySendData( "01_Stage_X_" + nStageNum, "Paying", CommonPref.GetString("Paying") );
			CommonPref.SetInt("FirstPlay", 0 );
			CommonPref.Flush();
		}
	}
	
	/// <summary>
	/// Start runs after every Awake, so Init can rely on infinityManager and mainCam being set.
	/// </summary>
	void Start(){
		Init();
	}
	
	///*************************XML Load***************************
	public void XML_Load(){
		sNormalData = new EnemyData[30];
		sEliteData = new EnemyData[16];
		sBossData = new EnemyData[20];
		
		string nEnemyLevelString = string.Empty + nEnemyLevel;
		int nCount = 0;
		int nLevel = 0;
		
		//난이도 레벨에 따른 몬스터 다른 코드 작성.
		if( nEnemyLevel > 25 )		nLevel = 30;
		else if( nEnemyLevel > 20 )	nLevel = 25;
		else if( nEnemyLevel > 15 )	nLevel = 20;
		else if( nEnemyLevel > 10 )	nLevel = 15;
		else if( nEnemyLevel > 5 )	nLevel = 10;			
		else						nLevel = 5;
		
		XmlTextReader xmlReader	= new XmlTextReader( GetReader( "enemy/mondata/infoEnemy_" + nLevel ));		
		var data = new EnemyData();
		string[] s_NormalString_Abiliy      = null;
		bool isSkip = false;
		int isFindEnemy = 0;
		bool isFindCheck = true;
		while(xmlReader.Read())
		{
			string sName = xmlReader.Name;
			if ( sName == "level" ) 
			{
				// Read() moves onto the element's text node so Value holds its content.
				// ReadString() then finishes the element so the outer loop continues with the next
				// tag.
				xmlReader.Read();
				data.nLevel = int.Parse(xmlReader.Value );
				// A level mismatch marks the whole record as skipped until keepground resets the
				// flag. The record's fields are still consumed, so the reader stays in step.
				if( nEnemyLevel != data.nLevel ) isSkip = true;
				xmlReader.ReadString(); 
			} 
			else if ( sName == "enemy_name" ) 
			{
				xmlReader.Read();
				if( !isSkip ) data.szEnemyName = xmlReader.Value;
				xmlReader.ReadString(); 
			}
			else if ( sName == "id_name" ) 
			{
				xmlReader.Read();
				if( !isSkip ) data.szId_Name = xmlReader.Value;
				xmlReader.ReadString(); 
			}
			else if ( sName == "type" ) 
			{
				xmlReader.Read();
				if( !isSkip ) 
				{
					data.szType = xmlReader.Value; 
					// isFindEnemy records the bucket for the commit at keepground: 2 boss, 1
					// elite, 0 normal.
					if( data.szType == "boss" ) isFindEnemy = 2;
					else if( data.szType == "elite" ) isFindEnemy = 1;
					else isFindEnemy = 0;
					
					if( isFindEnemy == 2 )
					{
						// A boss is kept only if its id appears in target_enemy_Data and an elite
						// only if its id appears in recall_data. That is why StageDataParsing must
						// run before this method, as StageLoad arranges.
						for( int i = 0; i < target_enemy_Data.Length; i ++ ){
							if( data.szId_Name == target_enemy_Data[ i ] ) isFindCheck = false;
						}
						if( isFindCheck ) isSkip = true; 
					}
					else if( isFindEnemy == 1 )
					{
						for( int i = 0; i < recall_data.Length; i ++ ){
							if( data.szId_Name == recall_data[ i ] ) isFindCheck = false;
						}
						if( isFindCheck ) isSkip = true; 
					}
				}
				xmlReader.ReadString(); 
			} 
			else if ( sName == "texture" ) 
			{
				xmlReader.Read();
				if( !isSkip ) 
				{
					data.szTextureName = xmlReader.Value; 
					// The texture element also decides the enemy type. Bosses get their type from
					// the texture prefix through SelectBossType, elites are always Elite, and
					// normals are typed by id_name, falling back to normalType.
					if( data.szType == "boss" ) data.Enemy_Type = SelectBossType( data.szTextureName );
					else if( data.szType == "elite" ) data.Enemy_Type = ENEMYTYPE.Elite;
					else if( data.szId_Name == "zombie_shield" ) data.Enemy_Type = ENEMYTYPE.NormalShield;
					else if( data.szId_Name == "zombie_gun" )    data.Enemy_Type = ENEMYTYPE.NormalGun;
					else if( data.szId_Name == "zombie_dog" )    data.Enemy_Type = ENEMYTYPE.Dog;
					else if( data.szId_Name == "zombie_wall" )   data.Enemy_Type = ENEMYTYPE.Wall;
					else if( data.szId_Name == "zombie_bird" )   data.Enemy_Type = ENEMYTYPE.Bird;
					else data.Enemy_Type = ENEMYTYPE.normalType;
				}
				xmlReader.ReadString(); 
			} 
			else if ( sName == "color" ) 
			{
				xmlReader.Read();
				if( !isSkip ) 
				{
					// Colour and shadow hold four comma-separated numbers and scale holds three,
					// all parsed with the invariant culture, so "1,0.5,0.5,1" means r=1, g=0.5,
					// b=0.5, a=1. The scale tag is spelled "sacle" to match the data files.
					s_NormalString_Abiliy = xmlReader.Value.Split(","[0]);
					data.vColor = new Vector4( float.Parse( s_NormalString_Abiliy[0], CultureInfo.InvariantCulture ), float.Parse( s_NormalString_Abiliy[1], CultureInfo.InvariantCulture ), Single.Parse( s_NormalString_Abiliy[2], CultureInfo.InvariantCulture ), Single.Parse( s_NormalString_Abiliy[3], CultureInfo.InvariantCulture ) );								
				}
				xmlReader.ReadString();				
			}
			else if ( sName == "sacle" ) 
			{
				xmlReader.Read();
				if( !isSkip ) 
				{
					s_NormalString_Abiliy = xmlReader.Value.Split(","[0]);
					data.vScale = new Vector3( float.Parse( s_NormalString_Abiliy[0], CultureInfo.InvariantCulture ), float.Parse( s_NormalString_Abiliy[1], CultureInfo.InvariantCulture ), Single.Parse( s_NormalString_Abiliy[2], CultureInfo.InvariantCulture ) );
				}
				xmlReader.ReadString();
			}
			else if ( sName == "shadow" ) 
			{
				xmlReader.Read();
				if( !isSkip ) 
				{
					s_NormalString_Abiliy = xmlReader.Value.Split(","[0]);
					data.vShadow = new Vector4( float.Parse( s_NormalString_Abiliy[0], CultureInfo.InvariantCulture ), float.Parse( s_NormalString_Abiliy[1], CultureInfo.InvariantCulture ), Single.Parse( s_NormalString_Abiliy[2], CultureInfo.InvariantCulture ), Single.Parse( s_NormalString_Abiliy[3], CultureInfo.InvariantCulture ) );
				}
				xmlReader.ReadString(); 
			}
			else if ( sName == "speed" ) 
			{
				xmlReader.Read();
				data.fSpeed = float.Parse(xmlReader.Value, CultureInfo.InvariantCulture ); 
				xmlReader.ReadString(); 
			}
			else if ( sName == "attakground" ) 
			{
				xmlReader.Read();
				if( !isSkip ) data.fAttackground = float.Parse(xmlReader.Value, CultureInfo.InvariantCulture); 
				xmlReader.ReadString(); 
			}
			else if ( sName == "killground" ) 
			{
				xmlReader.Read();
				if( !isSkip ) data.fKillground = float.Parse(xmlReader.Value, CultureInfo.InvariantCulture); 
				xmlReader.ReadString(); 
			}
			else if ( sName == "attack" ) 
			{
				xmlReader.Read();
				if( !isSkip ) data.fAttack = float.Parse(xmlReader.Value, CultureInfo.InvariantCulture); 
				xmlReader.ReadString(); 
			}
			else if ( sName == "hp" ) 
			{
				xmlReader.Read();
				if( !isSkip ) data.fHp = float.Parse(xmlReader.Value, CultureInfo.InvariantCulture); 
				xmlReader.ReadString(); 
			}
			else if ( sName == "armor" ) 
			{
				xmlReader.Read();
				if( !isSkip ) data.fArmor = float.Parse(xmlReader.Value, CultureInfo.InvariantCulture); 
				xmlReader.ReadString(); 
			}
			else if ( sName == "down" ) 
			{
				if( !isSkip )
				{
					xmlReader.Read();
					if( xmlReader.Value == "true" ) data.bDown = true; 
					else data.bDown = false;
				}
				xmlReader.ReadString(); 
			}
			else if ( sName == "comboCancle" ) 
			{
				xmlReader.Read();
				if( !isSkip ) data.fComboCancle = float.Parse(xmlReader.Value, CultureInfo.InvariantCulture); 
				xmlReader.ReadString(); 
			}
			else if ( sName == "push" ) 
			{
				xmlReader.Read();
				if( !isSkip )
				{
					if( xmlReader.Value == "true" ) data.bPush = true; 
					else data.bPush = false;
				}
				xmlReader.ReadString(); 
			}      
			else if ( sName == "throw" ) 
			{
				xmlReader.Read();
				if( !isSkip )
				{
					if( xmlReader.Value == "true" ) data.bThrow = true; 
					else data.bThrow = false;
				}
				xmlReader.ReadString(); 
			} 
			else if ( sName == "superarmor" ) 
			{
				xmlReader.Read();
				if( !isSkip )
				{
					data.fSuperamor = float.Parse(xmlReader.Value, CultureInfo.InvariantCulture); 
				}
				xmlReader.ReadString(); 
			}
			else if ( sName == "money" ) 
			{
				xmlReader.Read();
				if( !isSkip ) data.fMoney = float.Parse(xmlReader.Value, CultureInfo.InvariantCulture); 
				xmlReader.ReadString(); 
			}
			else if ( sName == "keepmode" ) 
			{
				xmlReader.Read();
				if( !isSkip ) 
				{
					if( xmlReader.Value == "true" ) data.bKeepmode = true; 
					else data.bKeepmode = false;
				}
				xmlReader.ReadString(); 
			}
			else if ( sName == "keepground" )
			{
				xmlReader.Read();
				if( !isSkip )
				{
					data.fKeepground = float.Parse(xmlReader.Value, CultureInfo.InvariantCulture); 
					// Commits the finished record into its bucket and advances that bucket's
					// counter. Going past the 20 bosses, 16 elites or 30 normals allocated above
					// throws IndexOutOfRangeException.
					if( isFindEnemy == 2 )
					{
						sBossData[nBossCount++] = data; 
					}
					else if( isFindEnemy == 1 )
					{
						sEliteData[nEliteCount++] = data;  
					}
					else 
					{
						sNormalData[nNormalCount++] = data; 
					}
				}
				
				// Starts a fresh EnemyData and clears both filter flags so that the next record is
				// judged on its own.
				data = new EnemyData();  
				isSkip = false;
				isFindCheck = true;
				xmlReader.ReadString(); 
			}
		}
	}

	/// <summary>
	/// Maps a texture prefix to its number of frames and loads that many Texture2D assets. The
	/// passed array is ignored and replaced. For example, "boss4_sprite_" loads 3 textures named
	/// boss4_sprite_1..3, and any unknown prefix loads 2 frames of "zombie_sprite1_".
	/// </summary>
	public Texture2D[] BodyTexture_Update( string _name, Texture2D[] _tex )
	{
	    int i = 0;
	    int nArrayNum = 0;
	    switch( _name )
	    {
	        case "boss1_sprite_" :
	            nArrayNum = 2;
	            break;
	            
	        case "boss2_sprite_" :
	            nArrayNum = 2;
	            break;
	            
	        case "boss3_sprite_" :
	            nArrayNum = 2;
	            break;
	            
	        case "boss4_sprite_" :
	            nArrayNum = 3;
	            break;
	            
	        case "boss5_sprite_" :
	            nArrayNum = 1;
	            break;
	            
	        case "boss6_sprite_" :
	            nArrayNum = 3;
	            break;
	            
	        case "boss7_sprite_" :
	            nArrayNum = 3;
	            break;
	        
	        case "boss8_sprite_" :
	            nArrayNum = 2;
	            break;
	            
	        case "boss9_sprite_" :
	            nArrayNum = 3;
	            break;
	            
	        case "boss10_sprite_" :
	            nArrayNum = 8;
	            break;
	            
	        default :
	            nArrayNum = 2; 
	            _name = "zombie_sprite1_";
	            break;              
	    }
   
	    _tex = new Texture2D[nArrayNum];
	    for( i = 0; i < nArrayNum; i ++ )
	    {
	        // Each path is "enemy/zombie/" + the player's sHitMan_quality + prefix + frame number
	        // starting at 1. player_main_script must already be set by Init.
	        _tex[i] = Resources.Load( string.Concat( "enemy/zombie/", player_main_script.sHitMan_quality, _name, ( i + 1 ) ) ) as Texture2D;
	    }
	    
	    return _tex;
	}
	
	/// <summary>
	/// A DOM-based version of XML_Load. It walks each child of the root element, stops reading a
	/// record at a &lt;level&gt; whose text differs from nEnemyLevel, and commits into a bucket at
	/// &lt;keepground&gt;. Unlike XML_Load, it does not filter bosses or elites by the stage lists.
	/// </summary>
	public void XML_Load1(){
		sNormalData = new EnemyData[30];
		sEliteData = new EnemyData[30];
		sBossData = new EnemyData[100];
		
		string nEnemyLevelString = string.Empty + nEnemyLevel;
		_XmlDocument = new XmlDocument();
		// With a null XmlResolver the document does not fetch external DTDs or entities while
		// loading.
		_XmlDocument.XmlResolver = null;
		
		int nCount = 0;
		int nLevel = 0;
		int isFindEnemy = 0;
		
		//난이도 레벨에 따른 몬스터 다른 코드 작성.
		if( nEnemyLevel > 25 )		nLevel = 30;
		else if( nEnemyLevel > 20 )	nLevel = 25;
		else if( nEnemyLevel > 15 )	nLevel = 20;
		else if( nEnemyLevel > 10 )	nLevel = 15;
		else if( nEnemyLevel > 5 )	nLevel = 10;			
		else						nLevel = 5;
		
		print("enemy/mondata/infoEnemy_" + nLevel);
		_XmlDocument.Load( GetReader( "enemy/mondata/infoEnemy_" + nLevel ));
		print("Load XML");
		if(_XmlDocument != null){
			XmlElement XmlElement = _XmlDocument.DocumentElement;
			XmlNodeList XmlNodeList = XmlElement.ChildNodes;
			
			foreach (XmlNode node in XmlNodeList) {
				nCount = 0;
				var data = new EnemyData();
				string Abiliystring = null;
				string[] s_NormalString_Abiliy = null;
				foreach(XmlNode node2 in node) {
					// The break only drops the record if <level> comes before <keepground>,
					// because fields read before it are already stored in data.
					if( node2.Name == "level" && node2.InnerText != nEnemyLevelString) {
						break;
					}
					string nodeName = node2.Name;
					if ( nodeName == "level" ) {
						data.nLevel = int.Parse(node2.InnerText );
					}else if ( nodeName == "enemy_name" ) {
						data.szEnemyName = node2.InnerText;  
                    }else if ( nodeName == "id_name" ) {
						data.szId_Name = node2.InnerText;                  
                    }else if ( nodeName == "type" ) {
						data.szType = node2.InnerText;  
						if( node2.InnerText == "boss" ) isFindEnemy = 2;
						else if( node2.InnerText == "elite" ) isFindEnemy = 1;
						else isFindEnemy = 0;
                    }else if ( nodeName == "texture" ) {
						data.szTextureName = node2.InnerText;     
						if( data.szType == "boss" ) data.Enemy_Type = SelectBossType( data.szTextureName );
						else if( data.szType == "elite" ) data.Enemy_Type = ENEMYTYPE.Elite;
						else if( data.szId_Name == "zombie_shield" ) data.Enemy_Type = ENEMYTYPE.NormalShield;
						else if( data.szId_Name == "zombie_gun" )    data.Enemy_Type = ENEMYTYPE.NormalGun;
						else if( data.szId_Name == "zombie_dog" )    data.Enemy_Type = ENEMYTYPE.Dog;
						else if( data.szId_Name == "zombie_wall" )   data.Enemy_Type = ENEMYTYPE.Wall;
						else if( data.szId_Name == "zombie_bird" )   data.Enemy_Type = ENEMYTYPE.Bird;
						else data.Enemy_Type = ENEMYTYPE.normalType;
                    }else if ( nodeName == "color" ) {
						Abiliystring = node2.InnerText;  
						s_NormalString_Abiliy = Abiliystring.Split(","[0]);
						// Builds the colour from the first three values only, so the Color
						// constructor leaves alpha at 1.
						data.vColor = new Color( float.Parse( s_NormalString_Abiliy[0], CultureInfo.InvariantCulture ), float.Parse( s_NormalString_Abiliy[1], CultureInfo.InvariantCulture ), Single.Parse( s_NormalString_Abiliy[2], CultureInfo.InvariantCulture )); 
					}else if ( nodeName == "sacle" ) {
						Abiliystring = node2.InnerText;  
						s_NormalString_Abiliy = Abiliystring.Split(","[0]);
						data.vScale = new Vector3( float.Parse( s_NormalString_Abiliy[0], CultureInfo.InvariantCulture ), float.Parse( s_NormalString_Abiliy[1], CultureInfo.InvariantCulture ), Single.Parse( s_NormalString_Abiliy[2], CultureInfo.InvariantCulture ) ); 
					}else if ( nodeName == "shadow" ) {
						Abiliystring = node2.InnerText;  
						s_NormalString_Abiliy = Abiliystring.Split(","[0]);
						data.vShadow = new Vector4( float.Parse( s_NormalString_Abiliy[0], CultureInfo.InvariantCulture ), float.Parse( s_NormalString_Abiliy[1], CultureInfo.InvariantCulture ), Single.Parse( s_NormalString_Abiliy[2], CultureInfo.InvariantCulture ), Single.Parse( s_NormalString_Abiliy[3], CultureInfo.InvariantCulture ) ); 
					}else if ( nodeName == "speed" ) {
                        data.fSpeed = Single.Parse(node2.InnerText, CultureInfo.InvariantCulture);  
                    }else if ( nodeName == "attakground" ) {
						data.fAttackground = Single.Parse(node2.InnerText, CultureInfo.InvariantCulture);  
                    }else if ( nodeName == "killground" ) {
						data.fKillground = Single.Parse(node2.InnerText, CultureInfo.InvariantCulture);                     
                    }else if ( nodeName == "attack" ) {
						data.fAttack = Single.Parse(node2.InnerText, CultureInfo.InvariantCulture);                                         
                    }else if ( nodeName == "hp" ) {
						data.fHp = Single.Parse(node2.InnerText, CultureInfo.InvariantCulture);                                                             
                    }else if ( nodeName == "armor" ) {
						data.fArmor = Single.Parse(node2.InnerText, CultureInfo.InvariantCulture);      
                    }else if ( nodeName == "down" ) {
						if( node2.InnerText == "true" ) data.bDown = true; 
						else data.bDown = false;
                    }else if ( nodeName == "comboCancle" ) {
						data.fComboCancle = Single.Parse(node2.InnerText, CultureInfo.InvariantCulture);  
                    }else if ( nodeName == "push" ) {
						if( node2.InnerText == "TRUE" ) data.bPush = true; 
						else data.bPush = false;
                    }else if ( nodeName == "throw" ) {
						if( node2.InnerText == "true" ) data.bThrow = true; 
						else data.bThrow = false;
                    }else if ( nodeName == "superarmor" ) {
						data.fSuperamor = Single.Parse(node2.InnerText, CultureInfo.InvariantCulture);  
                    }else if ( nodeName == "money" ) {
						data.fMoney = Single.Parse(node2.InnerText, CultureInfo.InvariantCulture);   
                    }else if ( nodeName == "keepmode" ) {
						if( node2.InnerText == "true" ) data.bKeepmode = true; 
						else data.bKeepmode = false;
                    }else if ( nodeName == "keepground" ) {
						data.fKeepground = Single.Parse(node2.InnerText, CultureInfo.InvariantCulture); 
						if( isFindEnemy == 2 )
						{
							sBossData[nBossCount++] = data; 
						}
						else if( isFindEnemy == 1 )
						{
							sEliteData[nEliteCount++] = data; 
						}
						else 
						{
							sNormalData[nNormalCount++] = data; 
						}
                    }
				}
			}			
		}
	}
	
	///*************************Control DATA***************************
	public void GameMod_Update()
	{
		if ( PlayerPrefs.GetInt ("InfinityMode") == 1 ) {		// 무한 모드일때
			challenge_mode  = false;
			nNowStage       = PlayerPrefs.GetInt( "InfStageNum" );
		}else{
			if( BinaryPref.GetInt( "ChallengeMod" ) == 0 ) {		//도전모드가 아닐때
				challenge_mode  = false;
				nNowStage       = BinaryPref.GetInt( "NowStage" );
			}else{										//도전모드일때
				challenge_mode  = true;
				nNowStage       = BinaryPref.GetInt( "ChallengeStage" );
			}
		}
	}
	
	/// <summary>
	/// Resolves scene objects by fixed name ("stage_total", "Camera_total") and by the "Player"
	/// tag; a missing object makes the following .transform access throw. It then sizes the shared
	/// enemy pool and computes the movement limits.
	/// </summary>
	public void Init(){
		stage_total = GameObject.Find( "stage_total" ).transform;
		gui_base = gameObject.GetComponent( typeof( s1_gui ) ) as s1_gui;
		player_object       = GameObject.FindWithTag( "Player" );
		player_transform    = player_object.transform;
		player_main_script  = player_transform.GetComponent( typeof( player_base ) ) as player_base;
		sh_camera           = GameObject.Find( "Camera_total" );
		sh_camera_transform = sh_camera.transform;
		sh_camera_script    = sh_camera.GetComponent( typeof( shake_camera ) ) as shake_camera;
		cameraBase          = sh_camera.GetComponent( typeof(camera_follow) ) as camera_follow;
		
		if(infinityManager.infModeToggle){
			infinityManager.player = player_main_script;
			// In infinity mode, the first infinity stage switches the manager straight to
			// InfStep.Play; other modes record scene 5 in "nowScene".
			if(infinityManager.GetNowStageNum() == 1)
				infinityManager.infStep = InfStep.Play;
		}else{
			BinaryPref.SetInt("nowScene", 5);
		}

		Update_Sound( true, 0 );
		
		// The pool holds ten slots, and every spawn method indexes these three arrays with the
		// same slot number. EnemyCreate later fills them.
		player_main_script.enemy_all          = new Transform [ 10 ];
		player_main_script.enemy_all_base     = new enemy_base [ 10 ];
		player_main_script.enemy_all_ani      = new ani_enemy [ 10 ];
		
		SetLimit();
		
		my_object                   = gameObject;
		bflag                       = true;
		Boss_appear_check_flag      = true;
		CacheLoad_Check             = true;
		// The index of the last pool slot, 9 for the ten slots above. Loops run from this value
		// down to 0 or up to it inclusive.
		nEnemyBaseNum 	= player_main_script.enemy_all_base.Length - 1;
	}
	
	/// <summary>
	/// Picks a weather prefab by index. A fresh start always uses index 0 and saves it as
	/// "tempWeather"; a restart ("ReStartCheck" = 1, set by re_Start) reuses the saved index and
	/// clears the flag. Index 6 creates nothing.
	/// </summary>
	public void WeatherUpdate()
	{
		int nWetherIndex = 0;
		GameObject Weather_Object = null;
		GameObject Weather_Script = null;
		
		if( BinaryPref.GetInt( "ReStartCheck" ) == 1 )
		{
			nWetherIndex = BinaryPref.GetInt( "tempWeather" );
			BinaryPref.SetInt( "ReStartCheck", 0 );
		}
		else BinaryPref.SetInt( "tempWeather", nWetherIndex );
		
		switch ( nWetherIndex )
		{
			case 0:
				Weather_Object = Instantiate(( Resources.Load("weather/leaf", typeof( GameObject ))as GameObject ), new Vector3( 0, 0, 0 ), Quaternion.identity ) as GameObject;
				break;
			
			case 1:
				Weather_Object = Instantiate(( Resources.Load("weather/leaf2", typeof( GameObject ))as GameObject ), new Vector3( 0, 0, 0 ), Quaternion.identity ) as GameObject;
				break;
				
			case 2:
				Weather_Object = Instantiate(( Resources.Load("weather/rain", typeof( GameObject ))as GameObject ), new Vector3( 0, 0, 0 ), Quaternion.identity ) as GameObject;
				break;
				
			case 3:
				Weather_Object = Instantiate(( Resources.Load("weather/snow", typeof( GameObject ))as GameObject ), new Vector3( 0, 0, 0 ), Quaternion.identity ) as GameObject;
				break;
				
			case 4:
				Weather_Object = Instantiate(( Resources.Load("weather/strong_snow", typeof( GameObject ))as GameObject ), new Vector3( 0, 0, 0 ), Quaternion.identity ) as GameObject;
				break;
			
			case 5:
				Weather_Object = Instantiate(( Resources.Load("weather/strong_snow2", typeof( GameObject ))as GameObject ), new Vector3( 0, 0, 0 ), Quaternion.identity ) as GameObject;
				break;
			case 6:
				
				break;
			// Indexes 7 and 8 also enable the renderer and the weather_effect of the scene object
			// named "Weather", in addition to instantiating a snow prefab.
			case 7:
				Weather_Object = Instantiate(( Resources.Load("weather/strong_snow", typeof( GameObject ))as GameObject ), new Vector3( 0, 0, 0 ), Quaternion.identity ) as GameObject;
				Weather_Script = GameObject.Find( "Weather" );
				Weather_Script.renderer.enabled = true; 
				Weather_base = Weather_Script.GetComponent( typeof( weather_effect ) ) as weather_effect;		
				Weather_base.enabled = true;
				Weather_base.fIs_Check = true;
				break;
			case 8:
				Weather_Object = Instantiate(( Resources.Load("weather/strong_snow2", typeof( GameObject ))as GameObject ), new Vector3( 0, 0, 0 ), Quaternion.identity ) as GameObject;
				Weather_Script = GameObject.Find( "Weather" );
				Weather_Script.renderer.enabled = true; 
				Weather_base = Weather_Script.GetComponent( typeof( weather_effect ) ) as weather_effect;		
				Weather_base.enabled = true;
				Weather_base.fIs_Check = true;
				break;													
		}	
	}

	///*************************스테이지 캐쉬 메모리 ***************************
	public void Cache_Load()
	{
		bool true_value = true;
		BossSpawn();
		int now_ready  = 0; 
		for( int i = 0; i < spawn_limit - 1; i++ ){
			if( player_main_script.enemy_all_base[i].bCreate_me == true_value 
			    || player_main_script.enemy_all_base[i].dead == false ){
				now_ready ++;
				if( player_main_script.enemy_all.Length-1 < now_ready )
					now_ready = 0;
				break;
			}
			
			int nOrder = 0;
			int nArray = 0;
			bool bFind = false;
			nOrder = UnityEngine.Random.Range( 0, cNormal_enemy.Length );							//노멀몬스터중 랜덤으로 고름
            for( int n = 0; n < Normal_Basic_Data.Length; n ++ )
            {
				if( sNormalData[n].szEnemyName == cNormal_enemy[nOrder].Enemy ){
					nArray = n;
					bFind = false;
					break;
				}else{
					bFind = true;
				}
			} 
			if( bFind ) return;
			
			// In infinity mode, HP is scaled by hpValue instead of 1.
			float									_infPower = 1;
			if(infinityManager.infModeToggle) _infPower = hpValue;
			player_main_script.enemy_all_base[now_ready].enemy_Name       = sNormalData[nArray].szEnemyName;
			player_main_script.enemy_all_base[now_ready].c_type3          = sNormalData[nArray].szTextureName;
            player_main_script.enemy_all_base[now_ready].Enemy_Type       = sNormalData[nArray].Enemy_Type;
			player_main_script.enemy_all_base[now_ready].fSpeed           = sNormalData[nArray].fSpeed;
			player_main_script.enemy_all_base[now_ready].killground       = sNormalData[nArray].fKillground; 
			player_main_script.enemy_all_base[now_ready].attack_ground    = sNormalData[nArray].fAttackground;      
			player_main_script.enemy_all_ani[now_ready].nomal_color       = sNormalData[nArray].vColor;        
			player_main_script.enemy_all_base[now_ready].fVital           = sNormalData[nArray].fHp * _infPower;                 
			player_main_script.enemy_all_base[now_ready].mymoney          = ( int )sNormalData[nArray].fMoney;       
			player_main_script.enemy_all_base[now_ready].fAttack          = sNormalData[nArray].fAttack;                             
			player_main_script.enemy_all_ani[now_ready].fAttack           = sNormalData[nArray].fAttack;                           
			player_main_script.enemy_all_base[now_ready].txMyBody_Texture = cNormal_enemy[nOrder].BodyTexture;      
			player_main_script.enemy_all_base[now_ready].awake            = false;                  
			player_main_script.enemy_all_base[now_ready].dead             = false;                   
			player_main_script.enemy_all_base[now_ready].my_transform.localScale  = Normal_Basic_Data[nArray].scale;  
			
			// Normal enemies stand with their body at world y = 2.3. Elites use 2.671, and bosses
			// use 0 or 0.071.
			Vector3 vPlayerPos = player_main_script.enemy_all_base[now_ready].body_total.transform.position;
			vPlayerPos.y = 2.3f;
			player_main_script.enemy_all_base[now_ready].body_total.transform.position = vPlayerPos;
			vPlayerPos = player_main_script.enemy_all_base[now_ready].shadow1.transform.position;
			vPlayerPos.z = Normal_Basic_Data[nArray].Shadow.x;
			player_main_script.enemy_all_base[now_ready].shadow1.transform.position = vPlayerPos;
			player_main_script.enemy_all_base[now_ready].shadow1.transform.localScale  = new Vector3( Normal_Basic_Data[nArray].Shadow.y, Normal_Basic_Data[nArray].Shadow.z, Normal_Basic_Data[nArray].Shadow.w );  
			
			player_main_script.enemy_all_base[now_ready].change_img("x");
			player_main_script.enemy_all_base[now_ready].before_action = "null";
			player_main_script.enemy_all_base[now_ready].FastMove_value_Update();
			player_main_script.enemy_all_base[now_ready].Move_vlaue_Update();
			player_main_script.enemy_all_base[now_ready].Run_value_Update();	
		}
	}
	
	/// <summary>
	/// Activates every slot that is neither created nor dead. Non-boss slots move 1 to 1.5 units to
	/// the right of the player at y = 2.3, while bosses keep the positions BossSpawn gave them.
	/// Every activated slot gets its shadow and bCreate_me.
	/// </summary>
	public void Cache_spawn()
	{
		Vector3 vPlayerPos   = new Vector3();
		Quaternion qPlayerRo = new Quaternion();  
		vPlayerPos = player_transform.position;
		qPlayerRo  = player_transform.rotation;
		float nRandom;
		for ( int i = 0 ; i < nEnemyBaseNum + 1; i ++ )
		{
			if( !player_main_script.enemy_all_base[i].bCreate_me && !player_main_script.enemy_all_base[i].dead ) 
			{
				nRandom = UnityEngine.Random.Range( 1f, 1.5f );
				if( !player_main_script.enemy_all_base[i].meBoss ) // 보스가 왼쪽에서 등장해야하기 때문
				{
					vPlayerPos = player_transform.position;
					vPlayerPos.y = 2.3f;
					vPlayerPos.x = vPlayerPos.x + nRandom;
					normal_count_z ++;
					if( normal_count_z > 6 ) normal_count_z = 1;
                	spawn_z = 0.0001f * normal_count_z;					                    
					player_main_script.enemy_all[i].transform.position = vPlayerPos;
					player_main_script.enemy_all[i].transform.rotation = qPlayerRo;								
				}				
				player_main_script.enemy_all_base[i].shadowUpdate( true );
				player_main_script.enemy_all_base[i].bCreate_me = true;	
			}
		}
		// Puts the infinity manager into Play once the wave is active.
		infinityManager.infStep = InfStep.Play;
	}
	
	///*************************스테이지 제시작 ***************************
	public void re_Start(){
		BinaryPref.SetInt( "ReStartCheck", 1 );
		BinaryPref.Flush();
		Application.LoadLevel( 5 );
	}
	
	/// <summary>
	/// Loading a nonzero "MyTime" value is what lets FixedUpdate start working.
	/// </summary>
	public void MyTime_Update(){
		MyTime = BinaryPref.GetInt( "MyTime" );
	}
	
	/*============================= 스테이지 캐쉬 로드부분 ************************/		
	int StageControler = 0;
	
	public int nEnemyBaseNum;
	/// <summary>
	/// Runs on the physics step. Nothing happens while MyTime is 0. StageInit runs exactly once
	/// because state 0 moves to 1 right after it.
	/// </summary>
	public void FixedUpdate()
	{
		if ( MyTime == 0 ) return; // 테스트 부분

		switch( StageControler ){
		case 0:
			StageInit();
			StageControler = 1; 
			break;
		case 1:
			// Regular spawning is skipped in test mode, after the player dies, and in the boss or
			// elite test setups.
			if(!bIsTestMod && !Player_dead && !BossTest && !EliteTest){
				Enemy_Spawn();
			}
			break;
		case 2:
			// Moving to state 3 before starting the coroutine makes sure sceneMove starts only
			// once.
			StageControler = 3;
            StartCoroutine(sceneMove());
			BinaryPref.SetInt("Next_Stage", (int)0);
			break;
		default:
			break;
		}
	}
	
	/// <summary>
	/// Builds one flat array of names in the order normal kinds, recall kinds, boss kinds. The
	/// counters walk each list from 0 as i crosses the boundaries, for example 3 normals, 2 recalls
	/// and 1 boss fill indices 0–2, 3–4 and 5.
	/// </summary>
	public void Send_EnemyData()
	{
		int i = 0;
		_enemyData = new string[cNormal_enemy.Length + cTarget_enemy.Length + cRecall_enemy.Length];
		int nNoraml = 0;
		int nElite = 0;
		int nTarget = 0;
		
		for( i = 0; i < _enemyData.Length; i ++ ){
			if( i < cNormal_enemy.Length )
			{
				_enemyData[i] = cNormal_enemy[nNoraml].Enemy; 
				nNoraml++;
			}
			else if( i < cRecall_enemy.Length + cNormal_enemy.Length ) 
			{
				_enemyData[i] = cRecall_enemy[nElite].Enemy;   
				nElite++;
			}else{
				_enemyData[i] = cTarget_enemy[nTarget].Enemy;  
				nTarget++;
			}
		}
	}
	
	/// <summary>
	/// true starts the background music and fades it in; false fades it out over _fTime.
	/// </summary>
	public void Update_Sound( bool _bCheck, float _fTime )
	{
		if( _bCheck ) 
		{
			player_main_script.sound_manager.PlayBackground();
			player_main_script.sound_manager.FadeIn();
		}
		else player_main_script.sound_manager.FadeOut( _fTime );
	}
	
	///*************************스테이지 로드 ***************************
	public void StageLoad(){
		if( nNowStage > MaxSubStage) nNowStage = MaxSubStage;
		string sS_File = "stage"+nNowStage;
		StageDataParsing(sS_File); 
		XML_Load();
	}
	
	///*************************스테이지 세팅 ***************************
	public void StageInit(){
		ExpUpdate();
		
		// 테스트, 아니면 스테이지
		if( bIsTestMod == true ){
			TestStageCreate();
			TestMod_EnemyDataRead();
		}else StageCreate();			
		
		spawn_ready_number = 0;
		spawntime   = 0;
		spawn       = false;
		normal_dead_num = 0;
		
		/*스테이지 제한선 설정*/
		float fCamPos   = Camera_leftlimit;
		Vector3 vCamPos = sh_camera.transform.position;
		vCamPos.x       = fCamPos;
		sh_camera.transform.position = vCamPos;
		float fHitPos    = Camera_leftlimit - 2.2f; 
		Vector3 vHitPos  = player_object.transform.position;
		vHitPos.x        = fHitPos;
		player_object.transform.position = vHitPos ;
		player_main_script.setlimit( Hitman_leftlimit, Hitman_rightlimit );
		cameraBase.setlimit( Camera_leftlimit, Camera_rightlimit );
		
		player_main_script.setlimitLeft( Hitman_leftlimit );      
      	player_main_script.setlimitRight( Hitman_rightlimit );   
		player_main_script.Hit_Reset();
		
		// Resets the transition prefs so that a previous stage's values do not carry over.
		BinaryPref.SetInt( "Next_Stage", 0 );
		BinaryPref.SetInt( "game_ready", 0 );
		BinaryPref.SetInt( "fade", (int)0 );
		restart_check = false;
		
		/*보스 구현*/
		if( BossTest ){
			EnemyCreate();
			TestBossSpawn(); 
		}else if( EliteTest ){
			EnemyCreate();
			Elite_test_spawn(); 
		}
		else EnemyCreate();          
		// AI mode gets the starting boss count.
		if( BinaryPref.GetInt( "AIMod" ) == 1 ) player_main_script.AI_Target_Num_Update( count_Target_num );
		restart_check = false;
	}

	///*************************스테이지 세팅 next ***************************
	public void spawn_ready_numberUpdate(){
		spawn_ready_number ++;
		if( player_main_script.enemy_all.Length-1 < spawn_ready_number ) 
			spawn_ready_number = 0;
	}

	///*************************일반몬스터 소환 ***************************
	public void Enemy_Spawn(){
		bool true_value = true;
		int nLiveEnemy = 0;
		Vector3 vPlayerPos   = new Vector3();
		Quaternion qPlayerRo = new Quaternion(); 
		
		if ( CacheLoad_Check )
		{
			CacheLoad_Check = false;
			Cache_Load();
		}

		// Counts created slots over the whole pool. After the boss wave is out, a slot that is not
		// created but still has positive fVital is forced dead. If it was an elite, it also lowers
		// recall_enemy_live through its Stage_Control.
		for( int i = nEnemyBaseNum; i > -1; i-- ){
			if( player_main_script.enemy_all_base[i].bCreate_me ) nLiveEnemy++;
			
			//추가
			if( !bBoss_Create_flag && !(player_main_script.enemy_all_base[i].fVital <= 0) && !player_main_script.enemy_all_base[i].bCreate_me )
			{
				player_main_script.enemy_all_base[i].fVital = -1;
				player_main_script.enemy_all_base[i].dead   = true;
				if( player_main_script.enemy_all_base[i].meElite == true_value ) player_main_script.enemy_all_base[i].Stage_Control.Spawn_limit_Update();
			}
		}
		// StageClear needs infStep ≥ End, which is only set in this same branch. So on the first
		// tick with zero targets this block sets End and the player's end flags, and the clear
		// itself runs on a later tick once the player is idle.
		if( count_Target_num == 0 && !restart_check ){
			StageClear();
			if(infinityManager.infStep == InfStep.Play || !infinityManager.infModeToggle){
				player_main_script.Check_End     = true;
				player_main_script.player_motal  = 2;
				infinityManager.infStep = InfStep.End;
			} 
		}else{
			
			// Opens a new window from the previous tick's spawntime; with limittime 1.5 and
			// spawntime 10.0 the deadline is 11.5.
			if( spawn_check_time == 0 ) spawn_check_time = spawntime + limittime;
			
			// 보스가 왼쪽에서 등장후 소환
			if( bBoss_Create_flag == true )
			{
				// The wave is released once the player reaches x ≥ −5.5 or the GUI sets
				// bIsEnemySpawn. Returning here means normal spawning starts on the next tick.
				if( -5.5f <= player_transform.position.x || gui_base.bIsEnemySpawn )
				{
					player_main_script.enemy_all_base[ 0 ].dead = false;
					player_main_script.enemy_all_base[ 0 ].bCreate_me = true;
					Cache_spawn();
					bBoss_Create_flag = false;	
					spawn_check = true;			
					return;
				}
			}
			
			if( spawn_check == false) return;
			spawntime = Time.timeSinceLevelLoad;
			// Spawning is allowed while non-recalled live enemies are below the cap and the window
			// is still open. For example, 4 created slots with 1 elite give 3, which is below a
			// cap of 5, so a spawn may happen.
			if( nLiveEnemy - recall_enemy_live < spawn_limit && !( spawntime >= spawn_check_time ) ){
				if( spawn == false ){
					// Random.Range over ints excludes the maximum, so the roll is 1..100 and
					// spawn_chance 30 succeeds about 30% of the time.
					int nOrder    = UnityEngine.Random.Range( 1, 101 );
					if( nOrder<=spawn_chance ) {
						float nRandom      = UnityEngine.Random.Range( 1f, 1.5f );
						vPlayerPos = player_transform.position;
						qPlayerRo  = player_transform.rotation;
						vPlayerPos.y = 2.3f;
						vPlayerPos.x = vPlayerPos.x + nRandom;
						normal_count_z ++;
						if( normal_count_z > 6 ) normal_count_z = 1;
                		spawn_z = 0.0001f * normal_count_z;		
						
						// If the slot at the cursor is busy, the cursor moves on and this tick
						// gives up. spawn stays false, so the next tick tries again within the
						// same window.
						if( player_main_script.enemy_all_base[spawn_ready_number].bCreate_me == true_value ){
							spawn_ready_number++;
							if( player_main_script.enemy_all.Length-1 < spawn_ready_number )
								spawn_ready_number = 0;
							return;
						}
					
						// Picks a random normal kind for the stage; with no normal kinds
						// Range(0,0) returns 0 and the index throws.
						int 									_nOrder    = UnityEngine.Random.Range( 0, cNormal_enemy.Length );							//노멀몬스터중 랜덤으로 고름
						int 									_nArray = 0;
						bool 									_bFind = true;
						
						for( int i = 0; i < sNormalData.Length; i ++ )
						{
							if( sNormalData[i].szId_Name == cNormal_enemy[_nOrder].Enemy )
							{
								_nArray = i;
								_bFind = false;
								break;
							}else
							{
								_bFind = true;
							}
						} 
						if( _bFind ) return;
										
						player_main_script.enemy_all_base[spawn_ready_number].shadowUpdate( true ); 		// 그림자 설정
										
						// Dogs and birds appear 5 units further in the direction the player faces.
						// With the player at x 0 and an offset of 1.2, a dog appears at 6.2 when
						// the player faces right and at −3.8 when facing left.
						if( sNormalData[_nArray].Enemy_Type == ENEMYTYPE.Dog || sNormalData[_nArray].Enemy_Type == ENEMYTYPE.Bird ) 
						{
							if( player_main_script.showright ) vPlayerPos.x = vPlayerPos.x + 5;
							else vPlayerPos.x = vPlayerPos.x - 5;    
							player_main_script.enemy_all[spawn_ready_number].transform.position = vPlayerPos;
							player_main_script.enemy_all[spawn_ready_number].transform.rotation = qPlayerRo;						
						}
						else
						{
							player_main_script.enemy_all[spawn_ready_number].transform.position = vPlayerPos;
							player_main_script.enemy_all[spawn_ready_number].transform.rotation = qPlayerRo;								
						}
				
						// HP is multiplied by hpValue only in infinity mode.
						float _fInfinity = 1;
						if(infinityManager.infModeToggle)_fInfinity = hpValue;
						player_main_script.enemy_all_base[spawn_ready_number].enemy_Name	  = sNormalData[_nArray].szEnemyName; // 기초 몬스터가 몇 번째인지에 대한 스트링
                        player_main_script.enemy_all_base[spawn_ready_number].id_Name         = sNormalData[_nArray].szId_Name;
						player_main_script.enemy_all_base[spawn_ready_number].c_type3        = sNormalData[_nArray].szTextureName;
						player_main_script.enemy_all_base[spawn_ready_number].Enemy_Type      = sNormalData[_nArray].Enemy_Type;
						player_main_script.enemy_all_base[spawn_ready_number].fSpeed          = sNormalData[_nArray].fSpeed;
						player_main_script.enemy_all_base[spawn_ready_number].killground      = sNormalData[_nArray].fKillground; 
						player_main_script.enemy_all_base[spawn_ready_number].attack_ground   = sNormalData[_nArray].fAttackground;      
						player_main_script.enemy_all_ani[spawn_ready_number].nomal_color      = sNormalData[_nArray].vColor;        
						player_main_script.enemy_all_base[spawn_ready_number].fVital          = sNormalData[_nArray].fHp * _fInfinity;                 
						player_main_script.enemy_all_base[spawn_ready_number].mymoney         = ( int )sNormalData[_nArray].fMoney;       
						player_main_script.enemy_all_base[spawn_ready_number].fAttack         = sNormalData[_nArray].fAttack;                             
						player_main_script.enemy_all_ani[spawn_ready_number].fAttack          = sNormalData[_nArray].fAttack;                           
						player_main_script.enemy_all_base[spawn_ready_number].txMyBody_Texture= cNormal_enemy[_nOrder].BodyTexture;      
						player_main_script.enemy_all_base[spawn_ready_number].awake           = false;                  
						player_main_script.enemy_all_base[spawn_ready_number].dead            = false;              
						player_main_script.enemy_all_base[spawn_ready_number].fArmor          = sNormalData[_nArray].fArmor;
						player_main_script.enemy_all_base[spawn_ready_number].bTturn_off_check= sNormalData[_nArray].bDown; 
						player_main_script.enemy_all_base[spawn_ready_number].fCanComboCancle = sNormalData[_nArray].fComboCancle;
						player_main_script.enemy_all_base[spawn_ready_number].bCanThrow       = sNormalData[_nArray].bThrow; 
						player_main_script.enemy_all_base[spawn_ready_number].bKeepMode		  = sNormalData[_nArray].bKeepmode; 
						player_main_script.enemy_all_base[spawn_ready_number].fkeepground	  = sNormalData[_nArray].fKeepground; 
						player_main_script.enemy_all_base[spawn_ready_number].my_transform.localScale  = sNormalData[_nArray].vScale;  
						vPlayerPos.y = 2.3f;
						vPlayerPos = player_main_script.enemy_all_base[spawn_ready_number].body_total.transform.position;
						vPlayerPos.y = 2.3f;
						player_main_script.enemy_all_base[spawn_ready_number].body_total.transform.position = vPlayerPos;
						vPlayerPos = player_main_script.enemy_all_base[spawn_ready_number].shadow1.transform.position;
						vPlayerPos.z = sNormalData[_nArray].vShadow.x;
						player_main_script.enemy_all_base[spawn_ready_number].shadow1.transform.position = vPlayerPos;
						player_main_script.enemy_all_base[spawn_ready_number].shadow1.transform.localScale  = new Vector3( sNormalData[_nArray].vShadow.y, sNormalData[_nArray].vShadow.z, sNormalData[_nArray].vShadow.w ); 
						spawn = true;
						player_main_script.enemy_all_base[spawn_ready_number].Enemy_Type      = sNormalData[_nArray].Enemy_Type;
												
						// Only shield, gun, dog and bird zombies read combo data here; other
						// normal ids skip Combo_reader.
						if( sNormalData[_nArray].szId_Name == "zombie_shield" )
						{
							//콤보랑 무기설정해줌
							player_main_script.enemy_all_base[spawn_ready_number].Combo_reader();	
						}
						else if( sNormalData[_nArray].szId_Name == "zombie_gun" )
						{
							player_main_script.enemy_all_base[spawn_ready_number].Combo_reader();
						}
						else if( sNormalData[_nArray].szId_Name == "zombie_dog" )
						{
							player_main_script.enemy_all_base[spawn_ready_number].Combo_reader();
						}
						else if( sNormalData[_nArray].szId_Name == "zombie_bird" )
						{
							player_main_script.enemy_all_base[spawn_ready_number].Combo_reader();
						}
							
						player_main_script.enemy_all_base[spawn_ready_number].FastMove_value_Update();
						player_main_script.enemy_all_base[spawn_ready_number].Move_vlaue_Update();
						player_main_script.enemy_all_base[spawn_ready_number].Run_value_Update();
						// The slot is marked created only after all its stats are written, so
						// sweeps and counts see a fully configured enemy.
						player_main_script.enemy_all_base[spawn_ready_number].bCreate_me = true;
						
						player_main_script.enemy_all_base[spawn_ready_number].MyTime_Update();
						player_main_script.enemy_all_base[spawn_ready_number].GameReady_Update();
						player_main_script.enemy_all_base[spawn_ready_number].before_action = "null";
							
					}
				}
			}else{
				spawn_check_time = 0;
				spawn            = false;
			}
		}
	}

	///*************************XML Load***************************
	public void   StageDataParsing( string  fileName ){
		int count   = 0;
		int i       = 0;
		string temp = null;
		string[] comma      = null;
		string[] sS_Abiliy  = null; 
		TextAsset mapFile = null; 
		
		comma                = new string[20];
		backGround1_Data     = new string[12]; 
		backGround2_Data     = new string[12];   
		recall_enemy_abiliy  = new string[15];
		mapFile              = Resources.Load( "stage/mapFile/" + fileName ) as TextAsset; 
		temp                 = mapFile.text; 
   
		// Lines are split on '\n' only. The markers are compared after Trim, but data lines are
		// split exactly as they are.
		string[] splitStr    = temp.Split(new char[]{'\n'});
		
		foreach(string s in splitStr) // 어레이의 개수 대로 반복
			count++;
    	string[] arrar       = new string[count];
    	
    	count = 0;
		foreach(string s in splitStr) // 어레이의 개수 대로 반복
		{
			arrar[count] = s;
			count++;
    	}
    	
		i     = 0; 
		// A marker mismatch returns at once, so every field after it keeps its previous value.
		if( arrar[i].Trim() != "@intiv" ) return;
		
		i += 4;  
		
		// In infinity mode the BackGround marker is not checked, and background 1 becomes a random
		// "st{1–5}_{1–4}" name such as "st3_2". The name line is still skipped.
		if( !infinityManager.infModeToggle && arrar[i].Trim() != "BackGround" ) return; 
		i++;
		if(!infinityManager.infModeToggle){
			comma              = arrar[i].Split(","[0]);
			backGround1_Name   = comma[0];  
		}else{
			comma[0] = "st" + UnityEngine.Random.Range(1, 6) + "_" + UnityEngine.Random.Range(1, 5);
			backGround1_Name = comma[0];  
		}
		
		i++;
		backGround1_Data   = arrar[i].Split(","[0]); 
		i++;
		comma              = arrar[i].Split(","[0]);
		backGround2_Name   = comma[0];
		i++;
		backGround2_Data   = arrar[i].Split(","[0]);
		
		i +=2; 
		if( arrar[i].Trim() != "Enemy_Level" ) return;  
		i++;
		comma   = arrar[i].Split(","[0]);
		// Only the first comma field counts; it becomes the difficulty level used by ExpUpdate and
		// XML_Load.
		nEnemyLevel   = int.Parse( comma[0] );
		
		i +=2; 
		if( arrar[i].Trim() != "enemy_spwan" ) return;  
		i++;
		enemy_Data = arrar[i].Split(","[0]);
		
		i +=2; 
		if( arrar[i].Trim() != "enemy_spawn_set" ) return;  
		i++;
		enemy_spawn_Data = arrar[i].Split(","[0]);
		
		i +=2;  
		if( arrar[i].Trim() != "target_enemy_spwan" ) return;  
		i++;
		target_enemy_Data = arrar[i].Split(","[0]);
		
		i +=2; 
		if( arrar[i].Trim() != "recall_enemy" ) return;  
		i++;
		recall_data = arrar[i].Split(","[0]);
		
		i +=2; 
		if( arrar[i].Trim() != "recall_spawn_set" ) return;  
		i++;
		recall_spwan_Data = arrar[i].Split(","[0]);
		
		i +=2; 
		if( arrar[i].Trim() != "time" ) return;  
		i++;
		sS_Abiliy         = arrar[i].Split(","[0]);
		// The first field is the stage time in whole units, handed straight to the GUI timer.
		nStageTime        = int.Parse(sS_Abiliy[0]);
		gui_base.Init_Time( nStageTime );
		
		i +=2; 
		if( arrar[i].Trim() != "@end" ) {
		}
		
	}

	//몬스터 스트링직렬화
	public string[] _enemyData;

	/// <summary>
	/// Used by the test tools. It picks the kind list by _Kind (1 normal, 2 recall/elite, 3 boss)
	/// and finds the matching basic data by name, by id for bosses. The result is stored in
	/// TestEnemyInfor and TestEnemyData for Test_EnemySpawn. A _Kind outside 1–3 leaves
	/// retEnemyInfor null and the string build throws.
	/// </summary>
	public void Send_EnemyData(int _Kind  ,int _index) 
	{		
		string			_string				      = null;
		ENEMY_REPORT retEnemyInfor			      = null;
		ENEMYDATA retEnemyData			          = null;
		int 			i;
		
		tempEnemyKind		  = _Kind;
		
		switch( tempEnemyKind )
		{
		case 1 : // normal 
			retEnemyInfor = cNormal_enemy[ _index ];
			for( i = 0; i < Normal_Basic_Data.Length; i++ ){		
				if( retEnemyInfor.Enemy == Normal_Basic_Data[ i ].enemy_Name ){			
					retEnemyData = Normal_Basic_Data[ i ];
					break;
				}
			}
			break;
		case 2 : // elite  
			retEnemyInfor = cRecall_enemy[ _index ];			
			for( i = 0; i < Elite_Basic_Data.Length; i++ ){		
				if( retEnemyInfor.Enemy == Elite_Basic_Data[ i ].enemy_Name ){						
					retEnemyData = Elite_Basic_Data[ i ];
					break;
				}
			}			
			break;
		case 3 : // boss 
			retEnemyInfor = cTarget_enemy[ _index ];
			for( i = 0; i < Boss_Basic_Data.Length; i++ ){		
				if( retEnemyInfor.Enemy == Boss_Basic_Data[ i ].id_Name ){						
					retEnemyData = Boss_Basic_Data[ i ];
					break;
				}			 
			}
			break;
		}
		
		_string = "name : " + retEnemyInfor.Enemy + "\n\n" +
					   "attack : " + retEnemyInfor.attack +  "\t\t" + "hp : " + retEnemyInfor.hp + "\n" +
					   "money : " + retEnemyInfor.money + "\t\t" + "speed : " + retEnemyData.speed + "\n" +
					   "killground : " + retEnemyData.killground + "\t\t" + "attack_ground : " + retEnemyData.attack_ground;
		TestEnemyInfor = retEnemyInfor;
		TestEnemyData  = retEnemyData;
	}
	
	/* 몬스터 생성 proto*/    
	public void Test_EnemySpawn( bool _bIsStupid ){
		bool true_value     = true;
		int nLiveEnemy      = 0;
		Vector3 vPlayerPos   = new Vector3();
		Quaternion qPlayerRo = new Quaternion(); 
		
		if ( CacheLoad_Check )
		{
			CacheLoad_Check = false;
			Cache_Load();
		}
		
		for( int i = nEnemyBaseNum; i > -1; i-- ){
			if( player_main_script.enemy_all_base[i].bCreate_me ) nLiveEnemy++;
			if( !bBoss_Create_flag && !(player_main_script.enemy_all_base[i].fVital <= 0) && !player_main_script.enemy_all_base[i].bCreate_me )
			{
				player_main_script.enemy_all_base[i].fVital = -1;
				player_main_script.enemy_all_base[i].dead   = true;
				if( player_main_script.enemy_all_base[i].meElite == true_value ) player_main_script.enemy_all_base[i].Stage_Control.Spawn_limit_Update();
			}
		}

		spawntime = Time.timeSinceLevelLoad;
		int nOrder    = UnityEngine.Random.Range( 1, 101 );
		if( nOrder <= spawn_chance ) {
			
			float nRandom      = UnityEngine.Random.Range( 1f, 1.5f );
			vPlayerPos = player_transform.position;
			qPlayerRo  = player_transform.rotation;
			
			// Spawn height depends on the kind: normal 2.3, elite 2.6, boss 0. Each is offset 1 to
			// 1.5 units to the player's right.
			switch( tempEnemyKind ) { // 몬스터종류에 따라 좌표 y 만 다름	
			case 1 :  //	normal
				vPlayerPos.y = 2.3f;
				vPlayerPos.x = vPlayerPos.x + nRandom;
				break;
			case 2 : //	elite
				vPlayerPos.y = 2.6f;				
				vPlayerPos.x = vPlayerPos.x + nRandom;
				break;
			case 3 : //	boss
				vPlayerPos.x = vPlayerPos.x + nRandom;
				vPlayerPos.y = 0;
				break;	
			}
			
			normal_count_z ++;
			if( normal_count_z > 6 ) normal_count_z = 1;
			spawn_z = 0.0001f * normal_count_z;					
			
			// As in Enemy_Spawn, a busy slot at the cursor moves the cursor on and ends this call
			// without spawning.
			if( player_main_script.enemy_all_base[spawn_ready_number].bCreate_me == true_value ){ // 다음 뽑을 몬스터 생성할 여유가 없으면
				spawn_ready_number++;
				if( player_main_script.enemy_all.Length-1 < spawn_ready_number )
					spawn_ready_number = 0;
				return;        
			}
			/*몬스터 dead 후에 몬스터에 대한 정보를 새로만들어줌*/
			float _fInfinity = 1;
			if(infinityManager.infModeToggle)_fInfinity = hpValue;
			player_main_script.enemy_all_base[spawn_ready_number].shadowUpdate( true );
			
			player_main_script.enemy_all[spawn_ready_number].transform.position = vPlayerPos;
			player_main_script.enemy_all[spawn_ready_number].transform.rotation = qPlayerRo;							
			
			player_main_script.enemy_all_base[spawn_ready_number].enemy_Name				= TestEnemyData.enemy_Name; // 기초 몬스터가 몇 번째인지에 대한 스트링
			player_main_script.enemy_all_base[spawn_ready_number].c_type3					= TestEnemyData.c_type3;
			player_main_script.enemy_all_base[spawn_ready_number].Enemy_Type				= TestEnemyData.Enemy_Type;
			player_main_script.enemy_all_base[spawn_ready_number].fSpeed					= TestEnemyData.speed;
			player_main_script.enemy_all_base[spawn_ready_number].killground				= TestEnemyData.killground;
			player_main_script.enemy_all_base[spawn_ready_number].attack_ground			= TestEnemyData.attack_ground;
			player_main_script.enemy_all_ani[spawn_ready_number].nomal_color				= TestEnemyData.color;
			player_main_script.enemy_all_base[spawn_ready_number].fVital					= TestEnemyInfor.hp*_fInfinity;
			player_main_script.enemy_all_base[spawn_ready_number].mymoney					= TestEnemyInfor.money;
			player_main_script.enemy_all_base[spawn_ready_number].fAttack					= TestEnemyInfor.attack;
			player_main_script.enemy_all_ani[spawn_ready_number].fAttack					= TestEnemyInfor.attack;
			player_main_script.enemy_all_base[spawn_ready_number].txMyBody_Texture			= TestEnemyInfor.BodyTexture;
			player_main_script.enemy_all_base[spawn_ready_number].awake						= false;
			player_main_script.enemy_all_base[spawn_ready_number].dead						= false;
			player_main_script.enemy_all_base[spawn_ready_number].my_transform.localScale	= TestEnemyData.scale;
			
			vPlayerPos.y = 2.3f;
			vPlayerPos = player_main_script.enemy_all_base[spawn_ready_number].body_total.transform.position;
			vPlayerPos.y = 2.3f;
			player_main_script.enemy_all_base[spawn_ready_number].body_total.transform.position = vPlayerPos;
			vPlayerPos = player_main_script.enemy_all_base[spawn_ready_number].shadow1.transform.position;
			vPlayerPos.z = TestEnemyData.Shadow.x;
			player_main_script.enemy_all_base[spawn_ready_number].shadow1.transform.position = vPlayerPos;
			player_main_script.enemy_all_base[spawn_ready_number].shadow1.transform.localScale  = 
				new Vector3( TestEnemyData.Shadow.y, TestEnemyData.Shadow.z, TestEnemyData.Shadow.w );  
			
			player_main_script.enemy_all_base[spawn_ready_number].bGameTestMod	= true;
			player_main_script.enemy_all_base[spawn_ready_number].bIsStupid		= _bIsStupid;
			
			switch( tempEnemyKind ) {// 몬스터종류에 따라 값 다름	
			case 1 :  //	normal
				
				player_main_script.enemy_all_base[spawn_ready_number].meBoss					= false;
				break;
			// Elites run ReSetUp, raise their body to 2.671 and count toward recall_enemy_live, as
			// Recall does.
			case 2 : //	elite
				player_main_script.enemy_all_base[spawn_ready_number].meBoss					= false;
				player_main_script.enemy_all_base[spawn_ready_number].meElite					= true;
				player_main_script.enemy_all_base[spawn_ready_number].ReSetUp();
				
				vPlayerPos.y = 2.671f;
				vPlayerPos = player_main_script.enemy_all_base[spawn_ready_number].body_total.transform.position;
				vPlayerPos.y = 2.671f;
				player_main_script.enemy_all_base[spawn_ready_number].body_total.transform.position = vPlayerPos;
				
				recall_enemy_live ++;
				break;
			// Bosses use GUI target slot 0 for their HP bar and get the same per-id flags and body
			// heights as in BossSpawn.
			case 3 : //	boss
				player_main_script.enemy_all_base[spawn_ready_number].meBoss					= true;
				player_main_script.enemy_all_base[spawn_ready_number].id_Name					= TestEnemyData.id_Name;
				
				if( TestEnemyInfor.Enemy == "boss_s5" || TestEnemyInfor.Enemy == "boss_s9" || TestEnemyInfor.Enemy == "boss_s9_s1" || TestEnemyInfor.Enemy == "boss_s9_s2" || TestEnemyInfor.Enemy == "boss_s10" ) 
					player_main_script.enemy_all_base[spawn_ready_number].bTturn_off_check = true;
					
				if( TestEnemyInfor.Enemy == "boss_s9" || TestEnemyInfor.Enemy == "boss_s9_s1" || TestEnemyInfor.Enemy == "boss_s9_s2" ){
					player_main_script.enemy_all_base[spawn_ready_number].fly_mod_check = true;
					player_main_script.enemy_all_base[spawn_ready_number].balloon_check = true;
				}

				if( player_main_script.enemy_all_base[spawn_ready_number].Enemy_Type ==  ENEMYTYPE.normalBoss )
				{
					// 일반보스와 특수보스의 높이가 달라서 일단 이렇게 처리
					vPlayerPos.y = 0;
					vPlayerPos = player_main_script.enemy_all[spawn_ready_number].transform.Find("body_total").position;
					vPlayerPos.y = 0;
					player_main_script.enemy_all[spawn_ready_number].transform.Find("body_total").position = vPlayerPos;
				}
				else
				{
					vPlayerPos.y = 0.071f;		
					vPlayerPos = player_main_script.enemy_all[spawn_ready_number].transform.Find("body_total").position;
					vPlayerPos.y = 0.071f;
					player_main_script.enemy_all[spawn_ready_number].transform.Find("body_total").position = vPlayerPos;
				}
				
				player_main_script.enemy_all_base[spawn_ready_number].fSuperArmorChance			= TestEnemyInfor.super_armor_chance;
				
				vPlayerPos = player_main_script.enemy_all_base[spawn_ready_number].shadow1.transform.position;
				vPlayerPos.z = TestEnemyData.Shadow.x;
				player_main_script.enemy_all_base[spawn_ready_number].shadow1.transform.position = vPlayerPos;
					
				player_main_script.enemy_all_base[spawn_ready_number].Combo_reader();
				player_main_script.enemy_all_base[spawn_ready_number].targetIndex = 0;
				gui_base.fTarget_TotalHp[0] = TestEnemyInfor.hp;
				gui_base.Update_targetHp( 0, TestEnemyInfor.hp );
				break;
			}
			spawn = true;
			player_main_script.enemy_all_base[spawn_ready_number].FastMove_value_Update();
			player_main_script.enemy_all_base[spawn_ready_number].Move_vlaue_Update();
			player_main_script.enemy_all_base[spawn_ready_number].Run_value_Update();
			player_main_script.enemy_all_base[spawn_ready_number].bCreate_me = true;
			
			player_main_script.enemy_all_base[spawn_ready_number].MyTime_Update();
			player_main_script.enemy_all_base[spawn_ready_number].GameReady_Update();
			player_main_script.enemy_all_base[spawn_ready_number].before_action = "null";
		}
	}
	
	///*************************스테이지 블럭 생성***************************
	public void StageCreate(){
		int i                   = 0;
		int j                   = 0;
		int nNoramlIndexNum     = 0;
		
		BgMap = new GameObject[2];
		
		/* 백그라운드  제작부분*/
		BgMap[i]                    = Instantiate (Resources.Load ("prefab/BgMap")) as GameObject; 
		BgMap[i].transform.parent   = stage_total;
		BgMap[i].transform.localPosition = new Vector3( float.Parse( backGround1_Data[0], CultureInfo.InvariantCulture ), float.Parse( backGround1_Data[1], CultureInfo.InvariantCulture ), float.Parse( backGround1_Data[2], CultureInfo.InvariantCulture ) ); 		
		BgMap[i].transform.Rotate( float.Parse( backGround1_Data[3], CultureInfo.InvariantCulture ), float.Parse( backGround1_Data[4], CultureInfo.InvariantCulture ), float.Parse( backGround1_Data[5], CultureInfo.InvariantCulture ) );
		BgMap[i].transform.localScale = new Vector3( float.Parse( backGround1_Data[6], CultureInfo.InvariantCulture ), float.Parse( backGround1_Data[7], CultureInfo.InvariantCulture ), float.Parse( backGround1_Data[8], CultureInfo.InvariantCulture ) );          
		
		// The background texture is loaded from "stage/image/" + the parsed name, with unit scale
		// and zero offset.
		BgMap[i].renderer.material.mainTexture                     = Resources.Load("stage/image/" + backGround1_Name, typeof(Texture)) as Texture2D;
		BgMap[i].renderer.material.mainTextureScale                = new Vector2(1, 1);
		BgMap[i].renderer.material.mainTextureOffset               = new Vector2(0, 0);
		i ++;  
		BgMap[i]                    = Instantiate( Resources.Load("prefab/BgMap" ) ) as GameObject; 
		BgMap[i].transform.parent   = stage_total;
		BgMap[i].transform.localPosition = new Vector3( float.Parse( backGround2_Data[0], CultureInfo.InvariantCulture ), float.Parse( backGround2_Data[1], CultureInfo.InvariantCulture ), float.Parse( backGround2_Data[2], CultureInfo.InvariantCulture ) ); 		
		BgMap[i].transform.Rotate( float.Parse( backGround2_Data[3], CultureInfo.InvariantCulture ), float.Parse( backGround2_Data[4], CultureInfo.InvariantCulture ), float.Parse( backGround2_Data[5], CultureInfo.InvariantCulture ) );
		BgMap[i].transform.localScale = new Vector3( float.Parse( backGround2_Data[6], CultureInfo.InvariantCulture ), float.Parse( backGround2_Data[7], CultureInfo.InvariantCulture ), float.Parse( backGround2_Data[8], CultureInfo.InvariantCulture ) ); 
		BgMap[i].renderer.material.mainTexture                     = Resources.Load("stage/image/" + backGround2_Name, typeof(Texture)) as Texture2D;
		BgMap[i].renderer.material.mainTextureScale                = new Vector2(1, 1);
		BgMap[i].renderer.material.mainTextureOffset               = new Vector2(0, 0);
		
		//일반몬스터 스폰
		nNoramlIndexNum 		   = int.Parse( enemy_Data[0] );
		cNormal_enemy              = new ENEMY_REPORT[nNoramlIndexNum];
		nEnemyKind_Num            += nNoramlIndexNum;
		// Each id is looked up in the XML records; the first match loads its body textures. If no
		// id matches, BodyTexture keeps whatever a new ENEMY_REPORT holds.
		for ( i = 0; i < cNormal_enemy.Length ; i ++ ){
			ENEMY_REPORT tempcNormal_enemy   = new ENEMY_REPORT();
			tempcNormal_enemy.Enemy          = enemy_Data[i+1];	
			
			// 일반몬스터의 몬스터 국한하여 몸체를 텍스처를 읽어들일려했는데 별 차이 없어 보여, 보스몬스터까지 확장
			for( j = 0; j < sNormalData.Length; j ++ )
			{
			    if( sNormalData[j].szId_Name == tempcNormal_enemy.Enemy )
				{
				    tempcNormal_enemy.BodyTexture = BodyTexture_Update( sNormalData[j].szTextureName, tempcNormal_enemy.BodyTexture );
				    break;
				}
			}
			
			cNormal_enemy[i] = tempcNormal_enemy;
		}

		//보스스폰
		int nTargetTotalNum 		   = int.Parse( target_enemy_Data[0] );
		count_Target_num               = nTargetTotalNum;
		gui_base.Update_HitPos_Y(count_Target_num);
		nEnemyKind_Num                += nTargetTotalNum;
		
		// The GUI number position is scaled by the device factor: 5 or more bosses use 65, 4 use
		// 55, 3 use 45, fewer use 35 (each × fIPadSacle.x).
		if( count_Target_num >= 5 )       gui_base.TexNumber_postion = 65 * gui_base.fIPadSacle.x;
		else if( count_Target_num >= 4 )  gui_base.TexNumber_postion = 55 * gui_base.fIPadSacle.x;
		else if( count_Target_num >= 3 )  gui_base.TexNumber_postion = 45 * gui_base.fIPadSacle.x;
		else                         	  gui_base.TexNumber_postion = 35 * gui_base.fIPadSacle.x;
		
		cTarget_enemy = new ENEMY_REPORT[nTargetTotalNum];
		for ( i = 0; i < count_Target_num; i ++ ){
			ENEMY_REPORT tempcTarget_enemy = new ENEMY_REPORT();
			tempcTarget_enemy.Enemy               = target_enemy_Data[i+1];
			
			for( j = 0; j < sBossData.Length; j ++ )
			{
			    if( sBossData[j].szId_Name == tempcTarget_enemy.Enemy )
				{
				    tempcTarget_enemy.BodyTexture = BodyTexture_Update( sBossData[j].szTextureName, tempcTarget_enemy.BodyTexture );
				    break;
				}
			}
			
			cTarget_enemy[i] = tempcTarget_enemy;
		}
		 
		//리콜몬스터 스폰
		int nRecallTotalNum            = int.Parse( recall_data[0] );cRecall_enemy                = new ENEMY_REPORT[nRecallTotalNum];
		nEnemyKind_Num                += nRecallTotalNum;
		for ( i = 0; i < cRecall_enemy.Length ; i ++ )
		{
			ENEMY_REPORT tempcRecall_enemy     = new ENEMY_REPORT();
			tempcRecall_enemy.Enemy            = recall_data[i+1];	
			
			for( j = 0; j < sEliteData.Length; j ++ )
			{
			    if( sEliteData[j].szId_Name == tempcRecall_enemy.Enemy )
				{
				    tempcRecall_enemy.BodyTexture = BodyTexture_Update( sEliteData[j].szTextureName, tempcRecall_enemy.BodyTexture );
				    break;
				}
			}
			cRecall_enemy[i] = tempcRecall_enemy;
		}

		// The window length is given in tenths of a second, so "15" becomes 1.5 s. The recall
		// values are stored unscaled.
		limittime                           = int.Parse( enemy_spawn_Data[0] ) * 0.1f;
		spawn_chance                        = int.Parse( enemy_spawn_Data[1] );
		spawn_limit                         = int.Parse( enemy_spawn_Data[2] );
		recall_limittime                    = int.Parse( recall_spwan_Data[0] );
		recall_spawn_chance                 = int.Parse( recall_spwan_Data[1] );
		recall_spawn_limit                  = int.Parse( recall_spwan_Data[2] );
		
		// The report is built only when the player's com_play is set. It is sized from the
		// accumulated kind total.
		if( player_main_script.com_play == true ) Create_RefortData( nEnemyKind_Num );
	}
	
	//테스트용 맵생성
	public void TestStageCreate(){
		int i                       = 0;
		int j                       = 0;
		BgMap                       = new GameObject[2];  
		
		BgMap[i]                    = Instantiate (Resources.Load("prefab/BgMap")) as GameObject; 
		BgMap[i].transform.parent   = stage_total;
		BgMap[i].transform.localPosition = new Vector3( float.Parse( backGround1_Data[0], CultureInfo.InvariantCulture ), float.Parse( backGround1_Data[1], CultureInfo.InvariantCulture ), float.Parse( backGround1_Data[2], CultureInfo.InvariantCulture ) ); 		
		BgMap[i].transform.Rotate( float.Parse( backGround1_Data[3], CultureInfo.InvariantCulture ), float.Parse( backGround1_Data[4], CultureInfo.InvariantCulture ), float.Parse( backGround1_Data[5], CultureInfo.InvariantCulture ) );
		BgMap[i].transform.localScale = new Vector3( float.Parse( backGround1_Data[6], CultureInfo.InvariantCulture ), float.Parse( backGround1_Data[7], CultureInfo.InvariantCulture ), float.Parse( backGround1_Data[8], CultureInfo.InvariantCulture ) );          
		
		BgMap[i].renderer.material.mainTexture                      = Resources.Load("stage/image/" + backGround1_Name, typeof(Texture)) as Texture2D;
		BgMap[i].renderer.material.shader							= Shader.Find("Baked Vertex Lighting/Baked Vertex Cutout No Culling 2");
		BgMap[i].renderer.material.mainTextureScale                 = new Vector2(1, 1);
		BgMap[i].renderer.material.mainTextureOffset                = new Vector2(0, 0);
		
			i ++;  
		BgMap[i]                    = Instantiate( Resources.Load("prefab/BgMap" ) ) as GameObject; 
		BgMap[i].transform.parent   = stage_total;
		BgMap[i].transform.localPosition = new Vector3( float.Parse( backGround2_Data[0], CultureInfo.InvariantCulture ), float.Parse( backGround2_Data[1], CultureInfo.InvariantCulture ), float.Parse( backGround2_Data[2], CultureInfo.InvariantCulture ) ); 		
		BgMap[i].transform.Rotate( float.Parse( backGround2_Data[3], CultureInfo.InvariantCulture ), float.Parse( backGround2_Data[4], CultureInfo.InvariantCulture ), float.Parse( backGround2_Data[5], CultureInfo.InvariantCulture ) );
		BgMap[i].transform.localScale = new Vector3( float.Parse( backGround2_Data[6], CultureInfo.InvariantCulture ), float.Parse( backGround2_Data[7], CultureInfo.InvariantCulture ), float.Parse( backGround2_Data[8], CultureInfo.InvariantCulture ) ); 
		BgMap[i].renderer.material.mainTexture                      = Resources.Load("stage/image/" + backGround2_Name, typeof(Texture)) as Texture2D;
		BgMap[i].renderer.material.mainTextureScale                 = new Vector2(1, 1);
		BgMap[i].renderer.material.mainTextureOffset                = new Vector2(0, 0);
	}	
	
		// 테스트 모드에서 몬스터들의 데이터를 가질 데이터 파일을 만들어줌
	public void TestMod_EnemyDataRead()
	{
		int i               = 0;
		int j               = 0;
		int nNumber         = 0;
			//일반몬스터 스폰
		nNumber 		               = int.Parse( enemy_Data[0] );
		cNormal_enemy                  = new ENEMY_REPORT[nNumber];
		nEnemyKind_Num                += nNumber;
		for ( i = 0; i < cNormal_enemy.Length ; i ++ ){
			ENEMY_REPORT tempcNormal_enemy   = new ENEMY_REPORT();
			tempcNormal_enemy.Enemy          = enemy_Data[i+1];	
			tempcNormal_enemy.attack         = float.Parse( enemyNoraml_abiliy[i*3+1], CultureInfo.InvariantCulture );
			tempcNormal_enemy.hp             = int.Parse( enemyNoraml_abiliy[i*3+2] );
			tempcNormal_enemy.money          = int.Parse( enemyNoraml_abiliy[i*3+3] );
			
			for( j = 0; j < Normal_Basic_Data.Length; j ++ )
			{
			    if( Normal_Basic_Data[j].enemy_Name == tempcNormal_enemy.Enemy )
				{
				    tempcNormal_enemy.BodyTexture = BodyTexture_Update( Normal_Basic_Data[j].c_type3, tempcNormal_enemy.BodyTexture );
				    break;
				}
			}

			cNormal_enemy[i]       = tempcNormal_enemy;
		}

		//보스스폰
		int nTargetTotalNum            = int.Parse( target_enemy_Data[0] );
		count_Target_num               = nTargetTotalNum;
		gui_base.Update_HitPos_Y( count_Target_num );
		nEnemyKind_Num                += nTargetTotalNum;
		
		if( count_Target_num >= 5 )       gui_base.TexNumber_postion = 46;
		else if( count_Target_num >= 4 )  gui_base.TexNumber_postion = 40;
		else if( count_Target_num >= 3 )  gui_base.TexNumber_postion = 36;
		else                         	  gui_base.TexNumber_postion = 26;
		
		cTarget_enemy     = new ENEMY_REPORT[nTargetTotalNum];
		for ( i = 0; i < cTarget_enemy.Length ; i ++ ){
			ENEMY_REPORT tempcTarget_enemy     = new ENEMY_REPORT();
			tempcTarget_enemy.Enemy            = target_enemy_Data[i+1];
			tempcTarget_enemy.attack           = float.Parse( target_enemy_abiliy[i*4+1], CultureInfo.InvariantCulture );
			tempcTarget_enemy.hp               = int.Parse( target_enemy_abiliy[i*4+2] );
			tempcTarget_enemy.money            = int.Parse( target_enemy_abiliy[i*4+3] );
			tempcTarget_enemy.super_armor_chance = int.Parse( target_enemy_abiliy[i*4+4] );
			
			for( j = 0; j < Boss_Basic_Data.Length; j ++ )
			{
			    if( Boss_Basic_Data[j].id_Name == tempcTarget_enemy.Enemy )
				{
				    tempcTarget_enemy.BodyTexture = BodyTexture_Update( Boss_Basic_Data[j].c_type3, tempcTarget_enemy.BodyTexture );
				    break;
				}
			}
			cTarget_enemy[i]       = tempcTarget_enemy;
		}
		
		//리콜몬스터 스폰 
		int nRecallTotalNum            = int.Parse( recall_data[0] );
		cRecall_enemy                  = new ENEMY_REPORT[nRecallTotalNum];
		nEnemyKind_Num                += nRecallTotalNum;
		for ( i = 0; i < cRecall_enemy.Length ; i ++ ){
			ENEMY_REPORT tempcRecall_enemy     = new ENEMY_REPORT();
			tempcRecall_enemy.Enemy            = recall_data[i+1];	
			tempcRecall_enemy.attack           = float.Parse( recall_enemy_abiliy[i*3+1], CultureInfo.InvariantCulture );
			tempcRecall_enemy.hp               = int.Parse( recall_enemy_abiliy[i*3+2] );
			tempcRecall_enemy.money            = int.Parse( recall_enemy_abiliy[i*3+3] );
			
			for( j = 0; j < Elite_Basic_Data.Length; j ++ )
			{
			    if( Elite_Basic_Data[j].id_Name == tempcRecall_enemy.Enemy )
				{
				    tempcRecall_enemy.BodyTexture = BodyTexture_Update( Elite_Basic_Data[j].c_type3, tempcRecall_enemy.BodyTexture );
				    break;
				}
			}
			cRecall_enemy[i]   = tempcRecall_enemy;
		}

		limittime              = int.Parse( enemy_spawn_Data[0] );
		spawn_chance           = int.Parse( enemy_spawn_Data[1] );
		spawn_limit            = int.Parse( enemy_spawn_Data[2] );
		recall_limittime       = int.Parse( recall_spwan_Data[0] );
		recall_spawn_chance    = int.Parse( recall_spwan_Data[1] );
		recall_spawn_limit     = int.Parse( recall_spwan_Data[2] );
			
		if( player_main_script.com_play == true ) Create_RefortData( nEnemyKind_Num );
	}
	
		// 스테이지 레포트를 만들어송 
	public void Create_RefortData( int _nEnemyNum )
	{
		StageRefort = new STAGEREFORT( _nEnemyNum );
		int i           = 0;
		int j           = 0;
		
		for( i = 0; i < cNormal_enemy.Length; i ++ )
		{
			StageRefort.szEnemy_Name[j] = cNormal_enemy[i].Enemy;
			j ++;
		}
		for( i = 0; i < cTarget_enemy.Length; i ++ )
		{
			StageRefort.szEnemy_Name[j] = cTarget_enemy[i].Enemy;
			j ++;
		}
		for( i = 0; i < cRecall_enemy.Length; i ++ )
		{
			StageRefort.szEnemy_Name[j] = cRecall_enemy[i].Enemy;
			j ++;
		}
	}
	
	// 스테이지 레포트를 만들어송 
	public void Update_RefortData( string _szEnemyName, float fLiveTime )
	{
		StageRefort.nAllDead_count = StageRefort.nAllDead_count + 1;
		int i = 0;
		int j = 0;
		
		for( i = 0; i < nEnemyKind_Num; i ++ )
		{
			if( StageRefort.szEnemy_Name[i] == _szEnemyName )
			{
				j = i;
				break;
			}
		}
		
		StageRefort.nDead_Count[j] = StageRefort.nDead_Count[j] + 1;
		
		if( StageRefort.nDead_Count[j] == 1 ) StageRefort.fDead_MinTime[j] = fLiveTime;
		else if( !(StageRefort.fDead_MinTime[j] <= fLiveTime ) ) StageRefort.fDead_MinTime[j] = fLiveTime;
		
		if( StageRefort.nDead_Count[j] == 1 ) StageRefort.fDead_MaxTime[j] = fLiveTime;
		else if( !(StageRefort.fDead_MaxTime[j] >= fLiveTime ) ) StageRefort.fDead_MaxTime[j] = fLiveTime;
	}
	
	///*************************Control DATA***************************	
	public void setChallenge_mode(bool Set){
		challenge_mode = Set;
	}
	/// <summary>
	/// Sets the state machine directly; 2 starts the scene transition on the next FixedUpdate.
	/// </summary>
	public void setChangeMap(int select){
		StageControler = select;
	}
	
	///*************************Run MAP***************************
	//도전 모드를 유지
	public void Stage_Reload(){
		if( nNowStage > MaxSubStage) nNowStage = MaxSubStage;
		string sS_File = "stage"+nNowStage;
		StageDataParsing(sS_File); 
		ExpUpdate();
		print("ReLoad");
	} 
 
	/// <summary>
	/// In low quality it unloads unused assets and waits two seconds. Then it hands off to the
	/// challenge or story handler based on "ChallengeMod".
	/// </summary>
	public IEnumerator sceneMove(){
        if( player_main_script.qualityLow ){
            Resources.UnloadUnusedAssets();
            yield return new WaitForSeconds(2);    
        }  
        try{
			if(infinityManager.infModeToggle){
				
			}
            if (BinaryPref.GetInt("ChallengeMod") ==1){
                ChellegneMod();            
            }
            else StoryMod();
        }catch(Exception e){
          
        }
	}

	/// <summary>
	/// If the GUI choice is 1, the stage replays in challenge mode (scene 5). Otherwise the game
	/// frees memory, leaves challenge mode and loads scene 6.
	/// </summary>
	public void ChellegneMod() {
		if(gui_base.nNextGo_Index == 1){
			print("C");
			BinaryPref.SetInt("ChallengeStage", nNowStage);                
			BinaryPref.SetInt("ChallengeMod", (int)1);
			BinaryPref.Flush();
			Application.LoadLevel( 5 );
		}else{
			Resources.UnloadUnusedAssets();
			System.GC.Collect();
			BinaryPref.SetInt("ChallengeMod", (int)0);
			BinaryPref.Flush();
			Application.LoadLevel( 6 );
		}
	}
	
	//s 
	void StoryMod() {
		if(gui_base.nNextGo_Index == 1){
			print("S");
			BinaryPref.SetInt("ChallengeStage", nNowStage);
			nNowStage++;
			BinaryPref.SetInt("NowStage", nNowStage);
			CommonPref.SetInt("CurrentStage", nNowStage);
			BinaryPref.SetInt("ChallengeMod", (int)1);
			BinaryPref.Flush();
			Application.LoadLevel( 5 ); 
		}else{
			//스토리 마지막 스테이지 클리어
			if ( nNowStage == MaxSubStage ) // 마지막 스테이지 클리어 시
			{
				BinaryPref.SetString( "comic", "05_03_m" );
				BinaryPref.SetInt( "AllClear", 1 );
				CommonPref.SetInt("CurrentStage", nNowStage +1);
				BinaryPref.Flush();
				Application.LoadLevel( 3 );
				return ;
			}        
			// On every tenth stage cleared for the first time, with "WriteStar" still 0, the star
			// popup is flagged. For example, stage 20 sets "First20" and "IsStarPopup".
			if( nNowStage%10 == 0 && CommonPref.GetInt( "WriteStar" ) == 0 && CommonPref.GetInt( "First" + nNowStage ) == 0 )
			{
				CommonPref.SetInt( "First" + nNowStage, 1 );
				CommonPref.SetInt( "IsStarPopup", 1 );
				CommonPref.Flush();
			}

			nNowStage++;
			CommonPref.SetInt( "MaxStage", nNowStage );
			// Setting "FirstPlay" lets Flurry send its first-play event when this new stage
			// starts.
			CommonPref.SetInt("FirstPlay", 1);
			BinaryPref.SetInt("NowStage", nNowStage);
			BinaryPref.Flush();
			Application.LoadLevel( 6 );
        }
    }
	
	///*************************카메라,몬스터,플레이어 제한***************************	
	//최대 좌우 제한
	public void SetLimit(){
		float leftlimit_value = Mathf.Tan(mainCam.fieldOfView * 0.5f * Mathf.Deg2Rad) * 3.7f * ((float)Screen.width/Screen.height);
		Camera_leftlimit      = -10 + leftlimit_value + 0.05f;    // 카메라 왼쪽제한
		Camera_rightlimit     = 10  - leftlimit_value + 0.05f;    // 카메라 오른쪽제한
		Hitman_leftlimit      = -10 + (leftlimit_value * 2 / 3.7f) + 0.3f ;    //   제한
		Hitman_rightlimit     = 10 - (leftlimit_value * 2 / 3.7f) - 0.3f;        //   제한
	}
	
	
	///*************************맵에서 몬스터가 다 죽었을떄***************************	
	
	//추가한 코드
	public void StageClear(){
		bool temp = false;
		if( bflag == true && infinityManager.infStep >= InfStep.End && player_main_script.nowaction == "idle"){
			temp    = true;
			bflag   = false; // 한번만 
			System.GC.Collect();
		}
		if( temp == true ){
			selectClear();
			temp = false;
		}
	}
	
	/// <summary>
	/// If the player is past the right limit, it sets the right flag and, when the player faces
	/// right, turns the player and calls playercoming. Past the left limit it sets the left flag
	/// and calls playercoming only when the player already faces left. In every case it marks the
	/// stage cleared.
	/// </summary>
	public void selectClear(){
		if( player_transform.position.x > Hitman_rightlimit+0.1f ){
			player_main_script.position_RightCheck       = true;
			if( player_main_script.showright ){
				player_main_script.showright = false;
				player_main_script.playercoming();
			}
		}
		else   if( player_transform.position.x < Hitman_leftlimit-0.1f ){
			player_main_script.position_LeftCheck        = true;
			if( player_main_script.showright == false ){
				player_main_script.showright = false;
				player_main_script.playercoming();
			}
		}
		player_main_script.stage_clear = true;
	}

	///*************************보스 스폰 부분***************************	
	///*************************일반몬스터 스폰 완료***************************	
	
	//보스 테스트 스폰
	public void TestBossSpawn(){  //( int boss_index ) 원래는 메이니즈 카운트 값을 서머리에서 확인해서 if로 스폰
		Vector3 vPlayerPos   = new Vector3();
		Quaternion qPlayerRo = new Quaternion(); 
		vPlayerPos           = player_transform.position;
		qPlayerRo            = player_transform.rotation;
		
		vPlayerPos.x = 6;
		
		spawn_z      = 0.0001f;
		int k   = player_main_script.enemy_all.Length-1;
		for( ; k > -1; k-- ){
			if( player_main_script.enemy_all[k] == null )
				spawn_ready_number = k;
		}
		
		Transform temp_enemy = null;
		temp_enemy = Instantiate (enemyBossTest, vPlayerPos, qPlayerRo) as Transform;
		
		enemy_base temp_script;
		ani_enemy temp_motion;
		
		
        // The body gets depth 0.0001 and height 0.071, the height BossSpawn gives bosses that are
        // not normalBoss.
        Vector3 vBodyPos = temp_enemy.transform.Find("body_total").position;
        vBodyPos.z = spawn_z;
        temp_enemy.transform.Find("body_total").position = vBodyPos;
        vBodyPos = temp_enemy.transform.Find("body_total").position;
        vBodyPos.y = 0.071f;
        temp_enemy.transform.Find("body_total").position = vBodyPos;
        
		temp_script = temp_enemy.GetComponent(typeof(enemy_base)) as enemy_base;
		temp_motion = temp_enemy.GetComponent(typeof(ani_enemy)) as ani_enemy;
		
		
		temp_motion.sh_camera				= sh_camera;
		temp_motion.sh_camera_script		= sh_camera_script;
		temp_motion.my_transform     = temp_enemy;
		temp_motion.status_me        = temp_enemy.Find("body_total/body");
		temp_motion.whoplayer        = player_object;
		temp_motion.whoplayer_transform = player_transform;
		temp_motion.playerbase       = player_main_script;
		
		temp_motion.main_script      = temp_script;
		temp_script.body_setting     = new Vector3( 0, 0, spawn_z ); 
		temp_script.ani_enemy_script  = temp_motion;
		
		temp_script.meBoss            = true;
		temp_script.stageOb           = my_object;
		temp_script.dead              = false;
		temp_script.bCreate_me        = true;
		temp_script.whoplayer         = player_object;
		temp_script.whoplayer_transform = player_transform;
		temp_script.playerbase        = player_main_script;
		temp_script.vCamera           = sh_camera_transform;

		temp_script.my_transform             = temp_enemy;
		temp_script.body_total       = temp_enemy.Find("body_total");
		temp_script.enemy_number     = spawn_ready_number;
		
		player_main_script.enemy_all[spawn_ready_number]      = temp_enemy;
		player_main_script.enemy_all_base[spawn_ready_number] = temp_script;
		player_main_script.enemy_all_ani[spawn_ready_number]  = temp_motion;
		
		player_main_script.enemy_all_base[spawn_ready_number].FastMove_value_Update();
		player_main_script.enemy_all_base[spawn_ready_number].Move_vlaue_Update();
		player_main_script.enemy_all_base[spawn_ready_number].Run_value_Update();
	}

	//엘리트 테스트 스폰
	public void Elite_test_spawn(){  //( int boss_index ) 원래는 메이니즈 카운트 값을 서머리에서 확인해서 if로 스폰
		Vector3 vPlayerPos   = new Vector3();
		Quaternion qPlayerRo = new Quaternion(); 
		vPlayerPos           = player_transform.position;
		qPlayerRo            = player_transform.rotation;
		
		vPlayerPos.x = 6;
		
		spawn_z      = 0.0001f;
		int k   = player_main_script.enemy_all.Length-1;
		for( ; k > -1; k-- ){
			if( player_main_script.enemy_all[k] == null )
				spawn_ready_number = k;
		}
		
		Transform temp_enemy = null;
		temp_enemy = Instantiate (enemyBossTest, vPlayerPos, qPlayerRo) as Transform;
		
		enemy_base temp_script;
		ani_enemy temp_motion;
		
        Vector3 vBodyPos = temp_enemy.transform.Find("body_total").position;
        vBodyPos.z = spawn_z;
        temp_enemy.transform.Find("body_total").position = vBodyPos;
        vBodyPos = temp_enemy.transform.Find("body_total").position;
        vBodyPos.y = 0.071f;
        temp_enemy.transform.Find("body_total").position = vBodyPos;
        
		temp_script = temp_enemy.GetComponent(typeof(enemy_base)) as enemy_base;
		temp_motion = temp_enemy.GetComponent(typeof(ani_enemy)) as ani_enemy;
		
		temp_motion.sh_camera				= sh_camera;
		temp_motion.sh_camera_script		= sh_camera_script;
		temp_motion.my_transform     = temp_enemy;
		temp_motion.status_me        = temp_enemy.Find("body_total/body");
		temp_motion.whoplayer        = player_object;
		temp_motion.whoplayer_transform = player_transform;
		temp_motion.playerbase       = player_main_script;
		
		temp_motion.main_script      = temp_script;
		temp_script.body_setting     = new Vector3( 0, 0, spawn_z ); 
		temp_script.ani_enemy_script  = temp_motion;
		
		temp_script.meElite           = true;
		temp_script.stageOb           = my_object;
		temp_script.dead              = false;
		temp_script.bCreate_me        = true;
		temp_script.whoplayer         = player_object;
		temp_script.whoplayer_transform = player_transform;
		temp_script.playerbase        = player_main_script;
		temp_script.vCamera           = sh_camera_transform;

		temp_script.my_transform             = temp_enemy;
		temp_script.body_total       = temp_enemy.Find("body_total");
		temp_script.enemy_number     = spawn_ready_number;
		
		player_main_script.enemy_all[spawn_ready_number]      = temp_enemy;
		player_main_script.enemy_all_base[spawn_ready_number] = temp_script;
		player_main_script.enemy_all_ani[spawn_ready_number]  = temp_motion;
		
		player_main_script.enemy_all_base[spawn_ready_number].FastMove_value_Update();
		player_main_script.enemy_all_base[spawn_ready_number].Move_vlaue_Update();
		player_main_script.enemy_all_base[spawn_ready_number].Run_value_Update();
	}
	
	
	//보스 스폰
	public void BossSpawn(){
		bool true_value = true;
		Vector3 vPlayerPos   = new Vector3();
		Quaternion qPlayerRo = new Quaternion(); 

		float _nPower;   
		
		// In story mode every twelfth stage doubles boss HP, so a 1000 HP boss on stage 24 gets
		// 2000. In infinity mode HP is always scaled by hpValue.
		if(!infinityManager.infModeToggle){
			_nPower = 1;
			if( nNowStage % 12 == 0 ){
				print("Bosss");
				_nPower = 2;
			}
		}else{
			_nPower = hpValue;
			if( nNowStage % 12 == 0 ){
				print("Bosss");
				_nPower = hpValue;
			}
		}

	    for ( int j = 0; j < cTarget_enemy.Length ; j ++ ) // 보스몬스터 갯수
		{
			int nLiveEnemy = 0;
			// 어차피 보스를 스폰시키면 다른 몹은 다 죽이므로 무방하다.
			for( int i = nEnemyBaseNum; i > -1; i-- ){
				if( player_main_script.enemy_all_base[i].bCreate_me ) nLiveEnemy++;
			}
			
			spawn_z      = 0.0001f;
			
			Boss_appear_check  = false;
			Recall_Time_check  = true; 
			vPlayerPos = player_transform.position;
			qPlayerRo  = player_transform.rotation;
	
			vPlayerPos.x = 12;
			vPlayerPos.y = 0;
			// Moves the cursor to the next slot that is neither created nor dead. At least one
			// such slot must exist, or this loop never ends.
			while( true ){
				if( !player_main_script.enemy_all_base[spawn_ready_number].bCreate_me 
				    && player_main_script.enemy_all_base[spawn_ready_number].dead == true_value ){
					break;
				}
				spawn_ready_number++;
				if( player_main_script.enemy_all.Length-1 < spawn_ready_number )
					spawn_ready_number = 0;
			}

			int nArray   = 0;
			bool bFind   = true;
			
            for( int n = 0; n < sBossData.Length; n ++ )
            {
				if( sBossData[n].szId_Name == cTarget_enemy[j].Enemy )
				{
					nArray   = n;
					bFind = false;
					break;
				}else
				{
					bFind = true;
				}
			}
			// A boss id without an XML record ends the whole method. Later bosses are not placed
			// and the AI update at the end is skipped.
			if( bFind ) return;
			
			player_main_script.enemy_all[spawn_ready_number].transform.position = vPlayerPos;
			player_main_script.enemy_all[spawn_ready_number].transform.rotation = qPlayerRo;						
			
			player_main_script.enemy_all_ani[spawn_ready_number].nomal_color    = sBossData[nArray].vColor;
			player_main_script.enemy_all_ani[spawn_ready_number].fAttack        = sBossData[nArray].fAttack;
			player_main_script.enemy_all_base[spawn_ready_number].fAttack       = sBossData[nArray].fAttack;
			
			player_main_script.enemy_all_base[spawn_ready_number].awake         = false;
			player_main_script.enemy_all_base[spawn_ready_number].dead          = false;
			player_main_script.enemy_all_base[spawn_ready_number].meBoss        = true;
            player_main_script.enemy_all_base[spawn_ready_number].id_Name       = sBossData[nArray].szId_Name;
			player_main_script.enemy_all_base[spawn_ready_number].enemy_Name    = sBossData[nArray].szEnemyName;
			player_main_script.enemy_all_base[spawn_ready_number].c_type3       = sBossData[nArray].szTextureName;
			player_main_script.enemy_all_base[spawn_ready_number].Enemy_Type    = sBossData[nArray].Enemy_Type;
			player_main_script.enemy_all_base[spawn_ready_number].fSpeed        = sBossData[nArray].fSpeed;
			player_main_script.enemy_all_base[spawn_ready_number].killground    = sBossData[nArray].fKillground;
			player_main_script.enemy_all_base[spawn_ready_number].attack_ground = sBossData[nArray].fAttackground;
			player_main_script.enemy_all_base[spawn_ready_number].fVital        = sBossData[nArray].fHp * _nPower;
			print(spawn_ready_number+"  hp : "+sBossData[nArray].fHp*_nPower);
			player_main_script.enemy_all_base[spawn_ready_number].mymoney       = ( int )sBossData[nArray].fMoney;              
			player_main_script.enemy_all_base[spawn_ready_number].txMyBody_Texture = cTarget_enemy[j].BodyTexture;     
			player_main_script.enemy_all_base[spawn_ready_number].fArmor        = sBossData[nArray].fArmor;
			player_main_script.enemy_all_base[spawn_ready_number].bTturn_off_check = sBossData[nArray].bDown; //불린
			player_main_script.enemy_all_base[spawn_ready_number].fCanComboCancle   = sBossData[nArray].fComboCancle;
			player_main_script.enemy_all_base[spawn_ready_number].bCanThrow = sBossData[nArray].bThrow; //불린
			player_main_script.enemy_all_base[spawn_ready_number].bKeepMode = sBossData[nArray].bKeepmode; //불린
			player_main_script.enemy_all_base[spawn_ready_number].fkeepground		= sBossData[nArray].fKeepground;

			// These boss ids always get bTturn_off_check, whatever the XML "down" value says; the
			// boss_s9 family also gets flying and balloon flags.
			if( cTarget_enemy[j].Enemy == "boss_s5"  
			   || cTarget_enemy[j].Enemy == "boss_s9" 
			   || cTarget_enemy[j].Enemy == "boss_s9_s1"
			   || cTarget_enemy[j].Enemy == "boss_s9_s2"		
			   || cTarget_enemy[j].Enemy == "boss_s10" ) 
				player_main_script.enemy_all_base[spawn_ready_number].bTturn_off_check = true;
				
			if( cTarget_enemy[j].Enemy == "boss_s9"  
			   || cTarget_enemy[j].Enemy == "boss_s9_s1" 
			   || cTarget_enemy[j].Enemy == "boss_s9_s2" ){
				player_main_script.enemy_all_base[spawn_ready_number].fly_mod_check = true;
				player_main_script.enemy_all_base[spawn_ready_number].balloon_check = true;
			}
				
				player_main_script.enemy_all_base[spawn_ready_number].my_transform.localScale = sBossData[nArray].vScale; 

				// normalBoss types (textures outside boss1–boss10) stand at body height 0, and
				// other bosses stand at 0.071.
				if( player_main_script.enemy_all_base[spawn_ready_number].Enemy_Type ==  ENEMYTYPE.normalBoss )
				{
					// 일반보스와 특수보스의 높이가 달라서 일단 이렇게 처리
					vPlayerPos.y = 0;
					vPlayerPos = player_main_script.enemy_all[spawn_ready_number].transform.Find("body_total").position;
					vPlayerPos.y = 0;
					player_main_script.enemy_all[spawn_ready_number].transform.Find("body_total").position = vPlayerPos;
				}
				else
				{
					vPlayerPos.y = 0.071f;		
					vPlayerPos = player_main_script.enemy_all[spawn_ready_number].transform.Find("body_total").position;
					vPlayerPos.y = 0.071f;
					player_main_script.enemy_all[spawn_ready_number].transform.Find("body_total").position = vPlayerPos;
				}
				
				player_main_script.enemy_all_base[spawn_ready_number].fSuperArmorChance			= sBossData[nArray].fSuperamor;
				
				vPlayerPos = player_main_script.enemy_all_base[spawn_ready_number].shadow1.transform.position;
				vPlayerPos.z = sBossData[nArray].vShadow.x;
				player_main_script.enemy_all_base[spawn_ready_number].shadow1.transform.position = vPlayerPos;
				player_main_script.enemy_all_base[spawn_ready_number].shadow1.transform.localScale  = 
					new Vector3( sBossData[nArray].vShadow.y, sBossData[nArray].vShadow.z, sBossData[nArray].vShadow.w );  
				
			player_main_script.enemy_all_base[spawn_ready_number].shadowUpdate( true );		
			player_main_script.enemy_all_base[spawn_ready_number].Combo_reader();
			// targetIndex ties this boss to GUI HP bar j, which is filled just below.
			player_main_script.enemy_all_base[spawn_ready_number].targetIndex = j;
			
			player_main_script.enemy_all_base[spawn_ready_number].FastMove_value_Update();
			player_main_script.enemy_all_base[spawn_ready_number].Move_vlaue_Update();
			player_main_script.enemy_all_base[spawn_ready_number].Run_value_Update();
				
			gui_base.fTarget_TotalHp[j] = sBossData[nArray].fHp*_nPower;
			gui_base.Update_targetHp( j, sBossData[nArray].fHp*_nPower);
			
			// Bosses are created slots that Enemy_Spawn counts as live, so raising the cap keeps
			// the normal budget the same.
			spawn_limit ++;
		}
		if( BinaryPref.GetInt( "AIMod" ) == 1 ) player_main_script.AI_Target_Num_Update( count_Target_num );
	}

	//원래 월을 뿌려주는 부분임.. 주석처리한것을 참고해서 고침
	public void Recall_W( bool _showright, Vector3 _pos )
	{
		bool true_value     = true;
		Quaternion qPlayerRo = new Quaternion(); 
		Vector3 vPlayerPos   = new Vector3();
		vPlayerPos = _pos;
		int nLiveEnemy = 0;
		for( int i = nEnemyBaseNum; i > -1; i-- ){
			if( player_main_script.enemy_all_base[i].bCreate_me 
			   && player_main_script.enemy_all_base[i].meElite == true_value ) nLiveEnemy++;   
			
			/*리콜로 소환된 몬스터 죽이면 생성해줌*/
			if( !(player_main_script.enemy_all_base[i].fVital <= 0) && !player_main_script.enemy_all_base[i].bCreate_me )
			{
				player_main_script.enemy_all_base[i].fVital = -1;
				player_main_script.enemy_all_base[i].dead   = true;
			}
		}
		
		// A drop in live elites below the tracked count means one died. Both counters go down and
		// nothing is summoned.
		if( nLiveEnemy < recall_enemy_live ){ // 베이스 몬스터소멸
			recall_enemy_live --;
			spawn_limit --;
			return;
		}else{ // 리콜몬스터 소멸
			// The number of walls is recall_spawn_limit − recall_enemy_live; with a limit of 3 and
			// 1 alive, two walls are placed.
			for( int i = 0 ; i < recall_spawn_limit - recall_enemy_live; i ++ ){
				vPlayerPos = _pos;
				qPlayerRo = player_transform.rotation;
				
				vPlayerPos.y = 2.6f;

                recall_count_z ++;
				if( recall_count_z > 6 ) recall_count_z = 1;
                spawn_z = -0.0001f * recall_count_z;
				
				while( true ){
					if( !player_main_script.enemy_all_base[spawn_ready_number].bCreate_me 
					    && player_main_script.enemy_all_base[spawn_ready_number].dead == true_value ){
						break;
					}
					spawn_ready_number++;
					if( player_main_script.enemy_all.Length-1 < spawn_ready_number )
						spawn_ready_number = 0;       
				} // 배열이 꽉차있을때 null값을 뽑아서 죽는거 방지
			int nOrder    = 0;
			bool bFind   = true;
			
			int _nArray = 0;
			for( int n = 0; n < sNormalData.Length; n ++ )
			{
				if( sNormalData[n].szId_Name == "zombie_wall" )
				{
					_nArray   = n;
					bFind = false;
					break;
				}else
				{
					bFind = true;
				}
			}
			if( bFind ) return;
			
			player_main_script.enemy_all[spawn_ready_number].transform.position = vPlayerPos;
			player_main_script.enemy_all[spawn_ready_number].transform.rotation = qPlayerRo;							
			
			player_main_script.enemy_all_base[spawn_ready_number].enemy_Name    = sNormalData[_nArray].szEnemyName;
			player_main_script.enemy_all_base[spawn_ready_number].id_Name       = sNormalData[_nArray].szId_Name;
			player_main_script.enemy_all_base[spawn_ready_number].c_type3       = sNormalData[_nArray].szTextureName;
			player_main_script.enemy_all_base[spawn_ready_number].Enemy_Type    = sNormalData[_nArray].Enemy_Type;
			player_main_script.enemy_all_base[spawn_ready_number].fSpeed        = sNormalData[_nArray].fSpeed;
			player_main_script.enemy_all_base[spawn_ready_number].killground    = sNormalData[_nArray].fKillground; 
			player_main_script.enemy_all_base[spawn_ready_number].attack_ground = sNormalData[_nArray].fAttackground;   
			player_main_script.enemy_all_ani[spawn_ready_number].nomal_color    = sNormalData[_nArray].vColor;  
			player_main_script.enemy_all_base[spawn_ready_number].fVital        = sNormalData[_nArray].fHp;       
			player_main_script.enemy_all_base[spawn_ready_number].mymoney       = ( int )sNormalData[_nArray].fMoney;                 
			player_main_script.enemy_all_base[spawn_ready_number].fAttack       = sNormalData[_nArray].fAttack;                    
			player_main_script.enemy_all_ani[spawn_ready_number].fAttack        = sNormalData[_nArray].fAttack;                    
			// The wall's body textures come from the first normal kind of the stage,
			// cNormal_enemy[0].
			player_main_script.enemy_all_base[spawn_ready_number].txMyBody_Texture = cNormal_enemy[nOrder].BodyTexture;      
			player_main_script.enemy_all_base[spawn_ready_number].awake         = false;
			player_main_script.enemy_all_base[spawn_ready_number].dead          = false;  
			player_main_script.enemy_all_base[spawn_ready_number].fArmor        = sNormalData[_nArray].fArmor;
			player_main_script.enemy_all_base[spawn_ready_number].bTturn_off_check = sNormalData[_nArray].bDown; 
			player_main_script.enemy_all_base[spawn_ready_number].fCanComboCancle = sNormalData[_nArray].fComboCancle;
			player_main_script.enemy_all_base[spawn_ready_number].bCanThrow     = sNormalData[_nArray].bThrow; 
			player_main_script.enemy_all_base[spawn_ready_number].bKeepMode		= sNormalData[_nArray].bKeepmode; 
			player_main_script.enemy_all_base[spawn_ready_number].fkeepground	= sNormalData[_nArray].fKeepground; 
				
				player_main_script.enemy_all_base[spawn_ready_number].my_transform.localScale 
					= sNormalData[_nArray].vScale;
				
			    vPlayerPos.y = 2.3f;
			    vPlayerPos = player_main_script.enemy_all_base[spawn_ready_number].body_total.transform.position;
			    vPlayerPos.y = 2.3f;
			    player_main_script.enemy_all_base[spawn_ready_number].body_total.transform.position = vPlayerPos;
		        
			    // After the body is set to 2.3, the root is lowered to y = −1 and the enemy is
			    // flagged bImWall.
			    vPlayerPos.y = -1;
			    vPlayerPos = player_main_script.enemy_all_base[spawn_ready_number].my_transform.position;
		        vPlayerPos.y = -1;
			    player_main_script.enemy_all_base[spawn_ready_number].my_transform.position = vPlayerPos;
			    player_main_script.enemy_all_base[spawn_ready_number].bImWall = true;
				
			    vPlayerPos = player_main_script.enemy_all_base[spawn_ready_number].shadow1.transform.position;
			    vPlayerPos.z = sNormalData[_nArray].vShadow.x;
			    player_main_script.enemy_all_base[spawn_ready_number].shadow1.transform.position = vPlayerPos;
			    player_main_script.enemy_all_base[spawn_ready_number].shadow1.transform.localScale  = 
				new Vector3( sNormalData[_nArray].vShadow.y, sNormalData[_nArray].vShadow.z, sNormalData[_nArray].vShadow.w ); 
				
			    player_main_script.enemy_all_base[spawn_ready_number].bCreate_me = true;
			    spawn = true;
			    recall_enemy_live ++; 
			}
		}
	}
	
	/// <summary>
	/// Elite summoner around the player. The live-count, loss check and gap-filling logic match
	/// Recall_W, but each new enemy is a random recall kind from the elite XML records, placed at y
	/// = 2.6 with a random horizontal offset.
	/// </summary>
	public void Recall( bool _Skill, int _Spawn_limit, int _Recall_limit  ){
		bool true_value      = true;
		Vector3 vPlayerPos   = new Vector3();
		Quaternion qPlayerRo = new Quaternion(); 
		if( !_Skill )
		{
			_Spawn_limit   = spawn_limit;
			_Recall_limit  = recall_spawn_limit;
		}

		int nLiveEnemy = 0;
		for( int i = nEnemyBaseNum; i > -1; i-- ){
			if( player_main_script.enemy_all_base[i].bCreate_me 
			   && player_main_script.enemy_all_base[i].meElite == true_value ) nLiveEnemy++;   
			
			/*리콜로 소환된 몬스터 죽이면 생성해줌*/
			if( !(player_main_script.enemy_all_base[i].fVital <= 0) && !player_main_script.enemy_all_base[i].bCreate_me )
			{
				player_main_script.enemy_all_base[i].fVital = -1;
				player_main_script.enemy_all_base[i].dead   = true;
			}
		}
		
		if( nLiveEnemy < recall_enemy_live ){ // 베이스 몬스터소멸
			recall_enemy_live --;
			spawn_limit --;
			return;
		}else{ // 리콜몬스터 소멸
			for( int i = 0 ; i < recall_spawn_limit - recall_enemy_live; i ++ ){
				float nRandom = 0;
				nRandom       = UnityEngine.Random.Range( -1.5f, 1.5f );
				// Offsets near zero are pushed outward: [0, 0.5) moves up by 1.5 and (−0.5, 0]
				// moves down by 1.5. For example, 0.2 becomes 1.7 and −0.3 becomes −1.8, so every
				// offset ends up at least 0.5 from the player.
				if( nRandom >= 0 & nRandom < 0.5f) nRandom += 1.5f;  // 팝업되는 위치를 더 멀리 보냄.. 그게 아니면 너무 복잡하게 생성되어짐
				if( nRandom <= 0 & nRandom > -0.5f) nRandom -= 1.5f;
				vPlayerPos  = player_transform.position;
				qPlayerRo   = player_transform.rotation;
				
				vPlayerPos.y = 2.6f;
				vPlayerPos.x = vPlayerPos.x+nRandom;
				
				recall_count_z ++;
				if( recall_count_z > 6 ) recall_count_z = 1;
                spawn_z = -0.0001f * recall_count_z;
                
				while( true ){
					if( !player_main_script.enemy_all_base[spawn_ready_number].bCreate_me 
					    && player_main_script.enemy_all_base[spawn_ready_number].dead == true_value ){
						break;
					}
					spawn_ready_number++;
					if( player_main_script.enemy_all.Length-1 < spawn_ready_number )
						spawn_ready_number = 0;       
				} // 배열이 꽉차있을때 null값을 뽑아서 죽는거 방지
					
				int nOrder    = 0;
				bool bFind   = true;
				// Picks a random recall kind; the elite record with the matching id supplies its
				// stats, and a missing record ends the method.
				nOrder = UnityEngine.Random.Range( 0, cRecall_enemy.Length );
				
				int _nArray = 0;
				for( int j = 0; j < sEliteData.Length; j ++ )
				{
				    if( sEliteData[j].szId_Name == cRecall_enemy[nOrder].Enemy )
					{
						_nArray   = j;
						bFind = false;
						break;
					}else
					{
						bFind = true;
					}
				} 
				if( bFind ) return;
				
				float _fInfinity = 1;
				if(infinityManager.infModeToggle)_fInfinity = hpValue;
				
				player_main_script.enemy_all[spawn_ready_number].transform.position = vPlayerPos;
				player_main_script.enemy_all[spawn_ready_number].transform.rotation = qPlayerRo;							
				player_main_script.enemy_all_ani[spawn_ready_number].nomal_color    = sEliteData[_nArray].vColor;        
				player_main_script.enemy_all_ani[spawn_ready_number].fAttack        = sEliteData[_nArray].fAttack;                             
				player_main_script.enemy_all_base[spawn_ready_number].fAttack       = sEliteData[_nArray].fAttack;      						
				player_main_script.enemy_all_base[spawn_ready_number].shadowUpdate( true ); 
				
				player_main_script.enemy_all_base[spawn_ready_number].enemy_Name    = sEliteData[_nArray].szEnemyName;
				player_main_script.enemy_all_base[spawn_ready_number].c_type3       = sEliteData[_nArray].szTextureName;
				player_main_script.enemy_all_base[spawn_ready_number].Enemy_Type    = sEliteData[_nArray].Enemy_Type;
				player_main_script.enemy_all_base[spawn_ready_number].fSpeed        = sEliteData[_nArray].fSpeed;
				player_main_script.enemy_all_base[spawn_ready_number].killground    = sEliteData[_nArray].fKillground; 
				player_main_script.enemy_all_base[spawn_ready_number].attack_ground = sEliteData[_nArray].fAttackground;      
				player_main_script.enemy_all_ani[spawn_ready_number].nomal_color    = sEliteData[_nArray].vColor;        
				player_main_script.enemy_all_base[spawn_ready_number].fVital        = sEliteData[_nArray].fHp * _fInfinity;                 
				player_main_script.enemy_all_base[spawn_ready_number].mymoney       = ( int )sEliteData[_nArray].fMoney;       
				player_main_script.enemy_all_base[spawn_ready_number].fAttack       = sEliteData[_nArray].fAttack;                             
				player_main_script.enemy_all_ani[spawn_ready_number].fAttack        = sEliteData[_nArray].fAttack;     
				player_main_script.enemy_all_base[spawn_ready_number].txMyBody_Texture = cRecall_enemy[nOrder].BodyTexture;      
				player_main_script.enemy_all_base[spawn_ready_number].awake         = false;
				player_main_script.enemy_all_base[spawn_ready_number].dead          = false;  
				player_main_script.enemy_all_base[spawn_ready_number].meElite       = true;      
				player_main_script.enemy_all_base[spawn_ready_number].id_Name       = sEliteData[_nArray].szId_Name;
				player_main_script.enemy_all_base[spawn_ready_number].fArmor        = sEliteData[_nArray].fArmor;
				player_main_script.enemy_all_base[spawn_ready_number].bTturn_off_check = sEliteData[_nArray].bDown; 
				player_main_script.enemy_all_base[spawn_ready_number].fCanComboCancle = sEliteData[_nArray].fComboCancle;
				player_main_script.enemy_all_base[spawn_ready_number].bCanThrow     = sEliteData[_nArray].bThrow; 
				player_main_script.enemy_all_base[spawn_ready_number].bKeepMode		= sEliteData[_nArray].bKeepmode; 
				player_main_script.enemy_all_base[spawn_ready_number].fkeepground	= sEliteData[_nArray].fKeepground; 
				
				player_main_script.enemy_all_base[spawn_ready_number].my_transform.localScale 
					= sEliteData[ _nArray ].vScale;
						
				vPlayerPos.y = 2.671f;
				vPlayerPos = player_main_script.enemy_all_base[spawn_ready_number].body_total.transform.position;
				vPlayerPos.y = 2.671f;
				player_main_script.enemy_all_base[spawn_ready_number].body_total.transform.position = vPlayerPos;
				
				vPlayerPos = player_main_script.enemy_all_base[spawn_ready_number].shadow1.transform.position;
                vPlayerPos.z = sEliteData [ _nArray ].vShadow.x;
				player_main_script.enemy_all_base[spawn_ready_number].shadow1.transform.position = vPlayerPos;
				player_main_script.enemy_all_base[spawn_ready_number].shadow1.transform.localScale  = 
					new Vector3( sEliteData [ _nArray ].vShadow.y, sEliteData [ _nArray ].vShadow.z, sEliteData [ _nArray ].vShadow.w );  
				    
				// ReSetUp runs after the stats and scale are written, followed by the same
				// movement and readiness updates used for normal spawns.
				player_main_script.enemy_all_base[spawn_ready_number].ReSetUp();
				player_main_script.enemy_all_base[spawn_ready_number].FastMove_value_Update();
				player_main_script.enemy_all_base[spawn_ready_number].Move_vlaue_Update();
				player_main_script.enemy_all_base[spawn_ready_number].Run_value_Update();
				player_main_script.enemy_all_base[spawn_ready_number].bCreate_me     = true;			
				player_main_script.enemy_all_base[spawn_ready_number].MyTime_Update();
				player_main_script.enemy_all_base[spawn_ready_number].GameReady_Update();
				recall_enemy_live ++; 
				spawn = true;
			}
		}
	}
	
	///*************************몬스터 카운팅***************************	
	/*몬스터 죽일때 마다 카운팅 해주는 부분*/
	
	public void TargetCount_Update(){
		count_Target_num--;
		if( count_Target_num <= 0 )
			gui_base.Update_IsGameTimeCheck( false );
		if( BinaryPref.GetInt( "AIMod" ) == 1)player_main_script.AI_Target_Index_Update();
	}
	
	
	/// <summary>
	/// Enemy_Spawn and Test_EnemySpawn call this through an elite's Stage_Control when they
	/// force-kill it, so the elite count drops with it.
	/// </summary>
	public void Spawn_limit_Update(){
		recall_enemy_live--;
	}
	/********************************************************************************/
	public void FileNormal(){
		TextAsset mapFile = null;
		string temp       = null;
		string[] comma    = null;
		string[] splitStr = null;
		int count         = 0;
		int i             = 0;

		Normal_Basic_Data = new ENEMYDATA[ 8 ];
		
		mapFile           = Resources.Load( "enemy/zombie_normal/Normal_Data" ) as TextAsset; 
		temp              = mapFile.text; 
   
		string[] lines    = temp.Split(new char[]{'\n'});
		
		foreach(string s in lines) count ++;// 어레이의 개수 대로 반복
    	
		splitStr          = new string[count];
    	
    	count             = 0;
		foreach(string s in lines) // 어레이의 개수 대로 반복
		{
			splitStr[count] = s;
			count++;
    	}
		
		comma      = splitStr[i].Split(","[0]);
		// Any other header leaves Normal_Basic_Data allocated but full of nulls.
		if( comma[0] != "Normal_Data" ) return;
		
		i   += 2;
		count = 0;
		for(; count < Normal_Basic_Data.Length; count ++ ){
			ENEMYDATA temp_setData = new ENEMYDATA();
			comma    = splitStr[i].Split(","[0]);
			temp_setData.enemy_Name    = comma[0];
			i++;
			comma    = splitStr[i].Split(","[0]);
			temp_setData.c_type3       = comma[0];
			i++;
			comma    = splitStr[i].Split(","[0]);
			temp_setData.speed         = float.Parse(comma[0], CultureInfo.InvariantCulture);
			i++;
			comma    = splitStr[i].Split(","[0]);
			temp_setData.killground    = float.Parse(comma[0], CultureInfo.InvariantCulture);
			i++;
			comma    = splitStr[i].Split(","[0]);
			temp_setData.attack_ground = float.Parse(comma[0], CultureInfo.InvariantCulture);
			i++;
			comma    = splitStr[i].Split(","[0]);
			temp_setData.color         = new Color( float.Parse( comma[0], CultureInfo.InvariantCulture ), float.Parse( comma[1], CultureInfo.InvariantCulture ), Single.Parse( comma[2], CultureInfo.InvariantCulture ), Single.Parse( comma[3], CultureInfo.InvariantCulture ) ); 
			i++;
			comma    = splitStr[i].Split(","[0]);
			temp_setData.scale         = new Vector3( float.Parse( comma[0], CultureInfo.InvariantCulture ), float.Parse( comma[1], CultureInfo.InvariantCulture ), Single.Parse( comma[2], CultureInfo.InvariantCulture ) ); 
			i++;
			comma    = splitStr[i].Split(","[0]);
			temp_setData.Shadow        = new Vector4( float.Parse( comma[0], CultureInfo.InvariantCulture ), float.Parse( comma[1], CultureInfo.InvariantCulture ), Single.Parse( comma[2], CultureInfo.InvariantCulture ), Single.Parse( comma[3], CultureInfo.InvariantCulture ) ); 
		        // The type is chosen by the enemy name, matching the id rules used in the XML
		        // loaders.
		        if( temp_setData.enemy_Name == "zombie_shield" ) temp_setData.Enemy_Type = ENEMYTYPE.NormalShield;
		        else if( temp_setData.enemy_Name == "zombie_gun" )    temp_setData.Enemy_Type = ENEMYTYPE.NormalGun;
		        else if( temp_setData.enemy_Name == "zombie_dog" )    temp_setData.Enemy_Type = ENEMYTYPE.Dog;
		        else if( temp_setData.enemy_Name == "zombie_wall" )   temp_setData.Enemy_Type = ENEMYTYPE.Wall;
		        else if( temp_setData.enemy_Name == "zombie_bird" ) temp_setData.Enemy_Type = ENEMYTYPE.Bird;
		        else temp_setData.Enemy_Type = ENEMYTYPE.normalType;
				i++;
				i++;
			Normal_Basic_Data[count] = temp_setData;
		}
	}
	
	/// <summary>
	/// Same nine-line record layout as FileNormal, with fourteen records under the "Elite_Data"
	/// header, each typed Elite.
	/// </summary>
	public void FileElite(){
		TextAsset mapFile = null;
		string temp       = null;
		string[] comma    = null;
		string[] splitStr = null;
		int count         = 0;
		int i             = 0;

		
		Elite_Basic_Data = new ENEMYDATA[ 14 ];

		mapFile          = Resources.Load( "enemy/zombie_elite/Elite_Data" ) as TextAsset; 
		temp             = mapFile.text; 
   
		string[] lines   = temp.Split(new char[]{'\n'});
		
		foreach(string s in lines) // 어레이의 개수 대로 반복
			count++;

    	splitStr         = new string[count];
    	
    	count            = 0;
		foreach(string s in lines) // 어레이의 개수 대로 반복
		{
			splitStr[count] = s;
			count++;
    	}
    	
		comma      = splitStr[i].Split(","[0]);
		if( comma[0] != "Elite_Data" ) return;
		
		i   += 2;
		count = 0;
		for(; count < Elite_Basic_Data.Length; count ++ ){
			ENEMYDATA temp_setData = new ENEMYDATA();
			comma    = splitStr[i].Split(","[0]);
			temp_setData.enemy_Name    = comma[0];
			i++;
			comma    = splitStr[i].Split(","[0]);
			temp_setData.c_type3       = comma[0];
			i++;
			comma    = splitStr[i].Split(","[0]);
			temp_setData.speed         = float.Parse(comma[0], CultureInfo.InvariantCulture);
			i++;
			comma    = splitStr[i].Split(","[0]);
			temp_setData.killground    = float.Parse(comma[0], CultureInfo.InvariantCulture);
			i++;
			comma    = splitStr[i].Split(","[0]);
			temp_setData.attack_ground = float.Parse(comma[0], CultureInfo.InvariantCulture);
			i++;
			comma    = splitStr[i].Split(","[0]);
			temp_setData.color         = new Color( float.Parse( comma[0], CultureInfo.InvariantCulture ), float.Parse( comma[1], CultureInfo.InvariantCulture ), Single.Parse( comma[2], CultureInfo.InvariantCulture ), Single.Parse( comma[3], CultureInfo.InvariantCulture ) ); 
			i++;
			comma    = splitStr[i].Split(","[0]);
			temp_setData.scale         = new Vector3( float.Parse( comma[0], CultureInfo.InvariantCulture ), float.Parse( comma[1], CultureInfo.InvariantCulture ), Single.Parse( comma[2], CultureInfo.InvariantCulture ) ); 
			i++;
			comma    = splitStr[i].Split(","[0]);
			temp_setData.Shadow        = new Vector4( float.Parse( comma[0], CultureInfo.InvariantCulture ), float.Parse( comma[1], CultureInfo.InvariantCulture ), Single.Parse( comma[2], CultureInfo.InvariantCulture ), Single.Parse( comma[3], CultureInfo.InvariantCulture ) ); 
			
			temp_setData.Enemy_Type    = ENEMYTYPE.Elite;
			i++;
			i++;
			Elite_Basic_Data[count] = temp_setData;
		}
	}
	
	public void FileBoss(){
		TextAsset mapFile = null;
		string temp       = null;
		string[] comma    = null;
		string[] splitStr = null;
		int count         = 0;
		int i             = 0;
		int nMaxEnemy;
		
		mapFile            = Resources.Load( "enemy/zombie_boss/Boss_Data" ) as TextAsset; 
		temp               = mapFile.text; 
   
		string[] lines     = temp.Split(new char[]{'\n'});
		
		foreach(string s in lines) // 어레이의 개수 대로 반복
			count ++;
    	splitStr           = new string[count];
    	
    	count              = 0;
		foreach(string s in lines) // 어레이의 개수 대로 반복
		{
			splitStr[count] = s;
			count ++;
    	}

		comma             = splitStr[i].Split(","[0]);
		if( comma[0] != "Boss_Data" ) return;
		
		i   += 2;
		comma             = splitStr[i].Split(","[0]);
		nMaxEnemy         = int.Parse( comma[0] );
		
		Boss_Basic_Data = new ENEMYDATA[ nMaxEnemy ];

		i   += 2;
		count = 0;
		for(; count < Boss_Basic_Data.Length; count ++ ){
			ENEMYDATA temp_setData = new ENEMYDATA();
			comma    = splitStr[i].Split(","[0]);
			temp_setData.id_Name       = comma[0];
			i++;
			comma    = splitStr[i].Split(","[0]);
			temp_setData.enemy_Name    = comma[0];
			i++;
			comma    = splitStr[i].Split(","[0]);
			temp_setData.c_type3       = comma[0];
			i++;
			comma    = splitStr[i].Split(","[0]);
			temp_setData.speed         = float.Parse(comma[0], CultureInfo.InvariantCulture);
			i++;
			comma    = splitStr[i].Split(","[0]);
			temp_setData.killground    = float.Parse(comma[0], CultureInfo.InvariantCulture);
			i++;
			comma    = splitStr[i].Split(","[0]);
			temp_setData.attack_ground = float.Parse(comma[0], CultureInfo.InvariantCulture);
			i++;
			comma    = splitStr[i].Split(","[0]);
			temp_setData.color         = new Color( float.Parse( comma[0], CultureInfo.InvariantCulture ), float.Parse( comma[1], CultureInfo.InvariantCulture ), Single.Parse( comma[2], CultureInfo.InvariantCulture ), Single.Parse( comma[3], CultureInfo.InvariantCulture ) ); 
			i++;
			comma    = splitStr[i].Split(","[0]);
			temp_setData.scale         = new Vector3( float.Parse( comma[0], CultureInfo.InvariantCulture ), float.Parse( comma[1], CultureInfo.InvariantCulture ), Single.Parse( comma[2], CultureInfo.InvariantCulture ) ); 
			i++;
			comma    = splitStr[i].Split(","[0]);
			temp_setData.Shadow        = new Vector4( float.Parse( comma[0], CultureInfo.InvariantCulture ), float.Parse( comma[1], CultureInfo.InvariantCulture ), Single.Parse( comma[2], CultureInfo.InvariantCulture ), Single.Parse( comma[3], CultureInfo.InvariantCulture ) ); 
			
			//타입체크	
			temp_setData.Enemy_Type = SelectBossType( temp_setData.c_type3 );
			i+=2;
			Boss_Basic_Data [ count ] = temp_setData;
		}
	}
	
	/// <summary>
	/// Maps the texture prefixes "boss1_sprite_" to "boss10_sprite_" to Boss1–Boss10. Every other
	/// string becomes normalBoss, which BossSpawn and Test_EnemySpawn place at body height 0
	/// instead of 0.071.
	/// </summary>
	public ENEMYTYPE SelectBossType( string Boss_type )
	{
		ENEMYTYPE temp;
        switch( Boss_type )
        {
            case "boss1_sprite_" :
                temp = ENEMYTYPE.Boss1;
                break;
                
            case "boss2_sprite_" :
				temp = ENEMYTYPE.Boss2;
                break;
                
            case "boss3_sprite_" :
				temp = ENEMYTYPE.Boss3;
                break;
                
            case "boss4_sprite_" :
				temp = ENEMYTYPE.Boss4;
                break;
                
            case "boss5_sprite_" :
				temp = ENEMYTYPE.Boss5;;
                break;
                
            case "boss6_sprite_" :
				temp = ENEMYTYPE.Boss6;
                break;
                
            case "boss7_sprite_" :
				temp = ENEMYTYPE.Boss7;
                break;
            
            case "boss8_sprite_" :
				temp = ENEMYTYPE.Boss8;
                break;
                
            case "boss9_sprite_" :
				temp = ENEMYTYPE.Boss9;
                break;
                
            case "boss10_sprite_" :
				temp = ENEMYTYPE.Boss10;
                break;
                
            default :
				temp = ENEMYTYPE.normalBoss;
                break;
        }
        return temp;
	}
	
	//모든 몬스터 캐쉬에다가 넣어두고 시작
	public void EnemyCreate(){
		Vector3 vPlayerPos   = new Vector3();
		Quaternion qPlayerRo = new Quaternion(); 
		vPlayerPos           = player_transform.position;
		qPlayerRo            = player_transform.rotation;
		
		vPlayerPos.y = 2.3f;
		
		for ( int i = 0 ; i < nEnemyBaseNum + 1; i ++ ){
			normal_count_z ++;
			// The depth counter wraps at the pool size here, so ten slots get depths 0.0001 to
			// 0.001.
			if( normal_count_z > nEnemyBaseNum+1 ) normal_count_z = 1;
	        spawn_z      = 0.0001f * normal_count_z;
			
			// The highest null slot is taken each time, so a fresh pool fills from index 9 down to
			// 0.
			int k   = nEnemyBaseNum;                                        
			for( ; k > -1; k-- ){
				if( player_main_script.enemy_all[k] == null ){
					spawn_ready_number = k;
					break;
				}
			}
			
			Transform temp_enemy = null;
			temp_enemy = Instantiate (BasicEnemy, vPlayerPos, qPlayerRo) as Transform;
			
			enemy_base temp_script;
			ani_enemy temp_motion;
			
            Vector3 vBodyPos = temp_enemy.transform.Find("body_total").position;
            vBodyPos.z = spawn_z;
            temp_enemy.transform.Find("body_total").position = vBodyPos;
            
			temp_script = temp_enemy.GetComponent(typeof(enemy_base)) as enemy_base;
			temp_motion = temp_enemy.GetComponent(typeof(ani_enemy)) as ani_enemy;
			
			temp_motion.sh_camera				= sh_camera;
			temp_motion.sh_camera_script		= sh_camera_script;
			temp_motion.my_transform     = temp_enemy;
			temp_motion.status_me        = temp_enemy.Find("body_total/body");
			// Reading renderer.material gives this enemy its own material instance, so colour
			// changes on one enemy do not affect the others.
			temp_motion.myMaterial       = temp_motion.status_me.renderer.material;
			temp_motion.whoplayer        = player_object;
			temp_motion.whoplayer_transform = player_transform;
			temp_motion.playerbase       = player_main_script;
			
			temp_motion.main_script      = temp_script;
			temp_script.SetEnemyType(ENEMYTYPE.normalType);
			temp_script.body_setting     = new Vector3( 0, 0, spawn_z ); 
			temp_script.ani_enemy_script  = temp_motion;
			
			temp_script.fVital            = -1;
			temp_script.stageOb           = my_object;
			temp_script.whoplayer         = player_object;
			temp_script.whoplayer_transform = player_transform;
			temp_script.playerbase        = player_main_script;
			temp_script.vCamera           = sh_camera_transform;
 
			temp_script.my_transform             = temp_enemy;
			temp_script.body_total       = temp_enemy.Find("body_total");
			temp_script.enemy_number     = spawn_ready_number;
			
			player_main_script.enemy_all[spawn_ready_number]      = temp_enemy;
			player_main_script.enemy_all_base[spawn_ready_number] = temp_script;
			player_main_script.enemy_all_ani[spawn_ready_number]  = temp_motion;
			
			player_main_script.enemy_all_base[spawn_ready_number].FastMove_value_Update();
			player_main_script.enemy_all_base[spawn_ready_number].Move_vlaue_Update();
			player_main_script.enemy_all_base[spawn_ready_number].Run_value_Update();
		}
	}
}

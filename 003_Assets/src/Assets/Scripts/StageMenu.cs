/*
 * Runs a stage-selection menu drawn with Unity's immediate-mode GUI, where areas of 12 stages each
 * are paged left and right by arrow taps or horizontal swipes, with a sliding background and black
 * fade overlays. Awake fits a 480x320 layout to the screen, Start builds a loading spinner and a
 * popup, and FixedUpdate waits for the loading manager to reach step 11 (Init) and step 12
 * (texture and audio loading) before it drives the fade, pulse and slide timers. OnGUI draws the
 * background, the stage grid and the bottom buttons, and CheckButton reads clicks. Picking an open
 * stage sets goGame and asks GoldSync for max gold; Update polls that state, StageStart raises the
 * fade-out, and SceneMove loads the next scene. Progress and mode are kept in BinaryPref keys.
 */
using UnityEngine;
using System;

[Serializable]
public class StageMenu : MonoBehaviour {

	/// <summary>
	/// Awake overwrites this with 5, so an inspector value does not last; MaxSubStage and nMaxStage
	/// are both derived from it.
	/// </summary>
	public int MaxArea;								//Stage 개수
	/// <summary>
	/// Set in Awake to 12 stages per area times MaxArea, which is 60 for five areas; Init clamps
	/// the saved progress nChallenge to this.
	/// </summary>
	public int MaxSubStage;
	/// <summary>
	/// Taken from the same GameObject in Awake; while goGame is set, Update polls its state field
	/// to decide whether the chosen stage may start.
	/// </summary>
	public GoldSync goldSync;
	/// <summary>
	/// Seconds accumulated while waiting on the gold request; each whole second selects the next
	/// spinner cell, and the value wraps to 0 after 12.
	/// </summary>
	public float sumTime=0;

	//단계에 따른 스테이지 넘버 표시
	public int nChallenge;
	//보여질 단계
	public int nShowArea;
	//현재 불러온 단계
	public int nNowArea;

	//오른쪽 눌를 때 부드러운 Next
	public bool isAbleToNext = true;

	//GameStart
	public bool bBakcMenu_Check = false;
	private bool ContinueSelect = false;	//이어서하기 처음 선택 체크
	/// <summary>
	/// Init sets this true; the first OnGUI frame of a fade-out plays "enter" and fades the audio,
	/// then clears it so that happens once per fade-out.
	/// </summary>
	private bool bEndSound_Flag;		//게임시작시 사운드 멈춤

	//값
	private bool auto_mod;
	/// <summary>
	/// Read with auto_mod from prefs in Init; either one makes OnGUI begin a game at once when no
	/// fade is running.
	/// </summary>
	private bool AI_mod;
	/// <summary>
	/// Guard for StoryMod: Init sets it and StoryMod clears it, so the comic lookup and scene load
	/// run once even though SceneMove calls StoryMod on every OnGUI frame.
	/// </summary>
	private bool bFlag;
	/// <summary>
	/// Picks the texture strategy: when true, each area's images are loaded on demand; when false,
	/// arrays for ten areas are preloaded by LoadTexture2 and LoadTexture3.
	/// </summary>
	public bool qualityLow = false;
	/// <summary>
	/// Horizontal finger travel in pixels since the touch began; a positive sum pages back and a
	/// negative sum pages forward once it passes 10*(dpi/163).
	/// </summary>
	private float touchDelta = 0;
	
	//레벨체크
	public string game_Level;

	/// <summary>
	/// Selects the store route in SceneMove; the store button sets it, and so does the
	/// "Store_Check" pref, but only in AI mode.
	/// </summary>
	public bool bIsGoStore = false;

	//오브젝트
	private AudioPoolManager audioPool;
	/// <summary>
	/// Found by the name "BackGround" in Init; LoadTexture and LoadTexture3 pass it the area
	/// background through MaterialUpdate.
	/// </summary>
	public BgMove BgBase;
	/// <summary>
	/// Found on "LoadingCamera" in Start; while its LoadingCheck is true, Update and OnGUI do
	/// nothing and FixedUpdate only steps through the loading stages.
	/// </summary>
	public LoadSceneMg pLoading;
	
	//텍스쳐
	public Texture2D texNowStageName;		//왼쪽 위에 Stage이름
	public Texture2D texNowStageBG;		//배경
	public Texture2D texNowBoss;			//보스
	private Texture2D texTempStageName;	//왼쪽 위에 Stage이름
	public Texture2D texTempStageBG;		//배경
	public Texture2D texTempBoss;		//보스
	public Texture2D texLeftButton;		//Left Button
	public Texture2D texRightButton;		//Right Button
	public Texture2D texSelectLine;		//Stage 선택라인
	
	public Texture2D texHome;			//홈
	public Texture2D texSkill;			//스킬
	public Texture2D texBakcMenu;		//BAck
	
	/// <summary>
	/// Full-screen overlay whose opacity comes from GUI.color alpha; every fade and dimming effect
	/// in this class is drawn with it.
	/// </summary>
	public Texture2D texBlack;			//fade
	public Texture2D txSubStage_Box;		//서브스테이지
	/// <summary>
	/// Indexed by decimal digit 0 to 9 when drawing stage numbers; LoadTexture1 sizes it to 10.
	/// </summary>
	public Texture2D[] txSubStage_number;		//서브스테이지
	public Texture2D txSubStage_Var;		//서브스테이지
	public Texture2D txSubStage_Play;		//서브스테이지
	public Texture2D txSubStage_Rock;	//서브스테이지
	/// <summary>
	/// Indexed by the saved "Rank_s" value; LoadTexture1 fills six entries, so saved ranks must
	/// stay within 0 to 5.
	/// </summary>
	public Texture2D[] txSubStage_Rank;	//서브스테이지
	/// <summary>
	/// Filled for ten areas when qualityLow is false and indexed by area number minus one.
	/// </summary>
	public Texture2D[] txStage;			//Stage배경
	public Texture2D[] txBoss;			//StageBoss
	public Texture2D[] txStagName;		//StageName
	public Texture2D txStore;			//Store

	/// <summary>
	/// Grows by 0.038 each FixedUpdate and resets after passing 0.01, so Pos_index advances once
	/// per FixedUpdate after the first step of a slide.
	/// </summary>
	private float fMoveBg_Time = 0;		//Bg 무빙시간
	/// <summary>
	/// Set by LoadTexture and cleared by moveBgTexture when Pos_index reaches 20; while it is true,
	/// paging is refused and OnGUI draws only the slide.
	/// </summary>
	public bool bMoveBg_Check = false;	//Bg 무빙체크
	/// <summary>
	/// True slides toward the next area (the old image leaves to the left), false toward the
	/// previous one.
	/// </summary>
	public bool bMoveDriect_Check = false;	//Bg 무빙방향

	//BackGround Boss
	private float fBossMove;		//배경 좌우
	private Vector2 vBossPos;			
	
	//버튼 활성화/ 비활성화
	private float fButton_Alpha = 0;		//버튼 알파값
	private float fButton_AlphaTimeCheck=0;	//버튼 알파값
	private bool bButton_AlphaCheck = false;//버튼 알파체크
	
	//이펙트
	private float fEffect_Time;
	private float fEffect_Alpha;			//이펙트 알파값
	private bool fEffect_Check=false;		

	//폐이드 관련
	public bool bScene_start = false;			//화면이 변하는지 체크
	/// <summary>
	/// Fade-out flag: FixedUpdate raises fAlpha_BackMenu past 1, then clears this and sets
	/// bSceneMove.
	/// </summary>
	public bool bScene_end = false;			//화면이 변하는지 체크
	/// <summary>
	/// In SceneMove, true takes the game route (challenge or story) and false the home route (level
	/// 2), unless the store route wins first.
	/// </summary>
	private bool bGameStart = false;

	private float BossMove_Time;
	/// <summary>
	/// Init builds 21 x positions running from -width to 0 in width/20 steps; at width 800 the step
	/// is 40, entry 0 is -800 and entry 20 is 0.
	/// </summary>
	private int[] Move_Pos;
	/// <summary>
	/// Runs from 0 to +width in the same steps; at width 800, entry 20 is 800.
	/// </summary>
	private int[] Move_Pos2;
	/// <summary>
	/// Slide progress from 0 to 20; FixedUpdate caps it at 20, and moveBgTexture resets it to 0
	/// when it gets there.
	/// </summary>
	private int Pos_index=0;

	/// <summary>
	/// Set when the fade-out completes; OnGUI then calls SceneMove on every frame until the scene
	/// changes.
	/// </summary>
	public bool bSceneMove = false;
	
	public bool bLButton_Check = false;
	public bool bRButton_Check = false;

	public bool bAni_TextureBG = true;		//배경 애니매이션 체크
	/// <summary>
	/// Lowered by 0.05 on each OnGUI pass while bAni_TextureBG is true.
	/// </summary>
	public float fAni_Position = 0;			//배경 애니매이션 체크

	/// <summary>
	/// Shared overlay alpha changed in 0.1 steps by FixedUpdate for the scene fades and the
	/// back-menu fades; Init starts it at 1 so the menu fades in from black.
	/// </summary>
	public float fAlpha_BackMenu = 0;			//BackMenu에 알파값
	public bool bAlpha_Check_Start = false;
	public bool bAlpha_Check_End = false;
	public float fAlpha_Time;

	//포기하고 돌아가기
	private float fBoss_Alpha = 0;		//버튼 알파값
	private float fBoss_AlphaTimeCheck=0;	//버튼 알파값
	private bool bBoss_AlphaCheck;//버튼 알파체크

	public Texture2D txRestart;
	public bool bChallgeMod = false;
	/// <summary>
	/// While true, the stage grid buttons and the bottom buttons are skipped; the back-menu
	/// fade-out clears it in FixedUpdate.
	/// </summary>
	public bool bSelectShow = false;
	/// <summary>
	/// Written to "Challenge_Sub" by ChellengeMod when "ChallengeGetStage" is not 1.
	/// </summary>
	public int nTempSubStage = 0;

	public OptionView optionView;

	/// <summary>
	/// Set equal to MaxArea in Awake; paging forward is allowed only while nShowArea is below it.
	/// </summary>
	public int nMaxStage;					//스토리 최대 단
	//스토리모드 변경 데이터
	public int[] nStoryData;

	//해상도에 따른 변경점
	public bool bIaPad = false;
	/// <summary>
	/// Screen size captured once in Awake; the full-screen draws and the slide positions use it, so
	/// a later resolution change is not picked up.
	/// </summary>
	public Vector2 screenScale;
	/// <summary>
	/// Scale from the 480x320 layout to the screen, kept equal on both axes when the screen is
	/// wider than 480 px; 1,1 on smaller screens.
	/// </summary>
	public Vector2 fIPadSacle;

	/// <summary>
	/// Loaded from the "AllClear" pref; when set, Print_StageState draws every stage's saved rank
	/// whatever the current progress.
	/// </summary>
	public bool bAllClear = false;

	/// <summary>
	/// When true, Update, OnGUI and FixedUpdate return at once.
	/// </summary>
	public bool TestMod = false;
	public Testmod TestmodBase;

	/// <summary>
	/// Offset that centers the scaled 480x320 layout and leaves equal bars on the longer axis; it
	/// stays 0,0 on screens 480 px wide or less.
	/// </summary>
	public Vector2 Resolution_Pos;

	public InformationUIManager informationUIManager;
	public TutorialController tutorialController;
	public SelectSubMenu Select_SubMenu;
	public bool Input_DelayCheck = false;
	/// <summary>
	/// Level-time deadline set one second after Escape; FixedUpdate sets bIsInput back to true once
	/// the level time passes it.
	/// </summary>
	public float Input_DelayTime = 0;
	public bool bIsInput = false;

	/// <summary>
	/// Unity creates this component itself; all setup is in Awake, Start and Init.
	/// </summary>
	public StageMenu()
	{
	}
	
	/// <summary>
	/// Default IDs that Awake replaces with the parsed list; OnGUI passes AddressID2 to the banner
	/// call.
	/// </summary>
	private int AddressID1 = 1429;
	private int AddressID2 = 1430;
	private int AddressID3 = 1431;
	
	public virtual void Awake() {
		
		goldSync = GetComponent<GoldSync>();
		
		// Expects at least three comma-separated integers: fewer entries throw
		// IndexOutOfRangeException and non-numeric text throws FormatException, and either one
		// ends Awake before the layout below is computed.
		string[] AddressIDList = UnityToAndroid.GetNewBannerAddressIDList().Split(',');
		AddressID1 = int.Parse(AddressIDList[0]);
		AddressID2 = int.Parse(AddressIDList[1]);
		AddressID3 = int.Parse(AddressIDList[2]);
		Debug.Log("Log Test ID : "+"/"+AddressID1+"/"+AddressID2+"/"+AddressID3);

		if(BinaryPref.GetInt("AllClear") == 1)
			bAllClear = true;

		screenScale.x =Screen.width;
		screenScale.y =Screen.height;
		
		float temp;
		// Example 800x480: x scale 800/480≈1.67 makes the layout 533 px tall, more than 480, so
		// the height decides: both scales become 480/320=1.5, the layout is 720 px wide and
		// Resolution_Pos.x=(800-720)/2=40.
		if(int.Parse(Screen.width+"") >480)
		{
			fIPadSacle.x =Screen.width/480f;
			temp = 320*fIPadSacle.x;
			bIaPad = true;
			//Y축이 없는 경우와 발생할 때의 차이가 존재
			if(temp > int.Parse(Screen.height+""))
			{
				fIPadSacle.y =Screen.height/320f;
				temp = 480f*fIPadSacle.y;
				Resolution_Pos.x = (Screen.width-temp)/2;
				Resolution_Pos.y = 0;
				fIPadSacle.x =Screen.height/320f;
			}
			else
			{
				//단말기의 Y축이 있을 경우
				Resolution_Pos.y = (Screen.height-temp)/2;
				Resolution_Pos.x = 0;
				fIPadSacle.y =Screen.width/480f;
			}
		}
		else
		{
			// Screens 480 px wide or less draw unscaled; Resolution_Pos keeps its default of 0,0.
			bIaPad = false;
			fIPadSacle.x =1;
			fIPadSacle.y =1;
		}
		Debug.Log("Resolution_Pos : "+Resolution_Pos);
		Debug.Log("fIPadSacle : "+fIPadSacle);
		// Tap zones for the left and right arrows, 50 px wide and vertically centered with the
		// arrow art; Update also ignores swipes that start inside them, and rightRect runs past
		// the right screen edge.
		leftRect = new Rect (0, (Screen.height - 42 * fIPadSacle.y)/2, 50f*fIPadSacle.x, 70 * fIPadSacle.y);
		rightRect =  new Rect (screenScale.x - 50f*fIPadSacle.x, (Screen.height - 42 * fIPadSacle.y)/2, Screen.width, (70f*fIPadSacle.y));

		// Stage numbers that open a comic before play; StoryMod uses the position of a match to
		// pick the comic key.
		nStoryData = new int[]{1,7,12,19,25,31,36,37,48,55,60};
		
		MaxArea = 5;								//Stage 개수
		MaxSubStage = MaxArea*12;					//SubStage의 Stage 개수
		
		//스토리모드 변경 데이터
		nMaxStage = MaxArea;					//스토리 최대 단
		//한글체크
		Font nameFont = Resources.Load("Font/BareunDotumPro13", typeof(Font)) as Font;

		TestmodBase 			= GetComponent(typeof(Testmod)) as Testmod;
	}
	
	/// <summary>
	/// Start expects a "GUICamera" object with OptionUI, InformationUIManager, SelectSubMenu and
	/// FontExample, plus "LoadingCamera" and "Tutorial"; if one is missing, Find or GetComponent
	/// yields null and the following calls throw.
	/// </summary>
	public virtual void Start () {
		GameObject GUICamera = null;
		GUICamera = GameObject.Find("GUICamera");
		optionUI = GUICamera.GetComponent<OptionUI>();
		informationUIManager = GUICamera.GetComponent<InformationUIManager>();
		Select_SubMenu = GUICamera.GetComponent<SelectSubMenu>();
		
		example = GUICamera.GetComponent<FontExample>();
		// Spinner shown while the gold request runs; alpha-blended and hidden until a stage is
		// picked.
		gloading = example.CreateImage("network_loading", 180f, 100, 120, 120, "gui/common/network_loading");
		gloading.SetDepth(0);
		gloading.myMaterial.shader = Shader.Find ("Particles/Alpha Blended");
		gloading.SetRenderered(false);
		
		// Popup, message and close image stay hidden until Update sees MAXGOLD or NONETWORK from
		// GoldSync.
		popup = example.CreateImage ("imax", 110, 110, 260, 100, "gui/common/popup");
		popup.SetDepth(95);
		popup.SetRenderered(false);
		
		comment = example.ACreate ("maxgold", 240, 160, "보유한계 수치를 ", 12, 85, (int)(ARect.rate*200));
		comment.SetDepth(94);
		comment.SetRenderered(false);
		comment.SetCenter ();
		
		close = example.CreateImage ("popupClose", 335, 117, 28, 28, "gui/common/no1");
		close.SetRenderered(false);
		
		// The spinner texture is a 4x3 sheet; a scale of 0.25 by 1/3 shows one cell, and the
		// offset picks which cell, starting here at column 1 of the top row.
		graphMaterial = gloading.renderer.material;
		graphMaterial.SetTextureOffset ("_MainTex", new Vector2(0.25f, 2f/3f));
		graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f, 1f/3f));

		pLoading = GameObject.Find("LoadingCamera").GetComponent("LoadSceneMg") as LoadSceneMg;
		if(qualityLow)
			pLoading.Init(1.0f);
		else
			pLoading.Init(1.0f);
		
		//Store_Check에 의해서 Store 들어가면 Store를 먼저 때려박아서 초기화
		if(BinaryPref.GetInt("ChallengeMod") == 1) {
			// Clears a challenge flag left over from an earlier scene; SceneMove routes on this
			// pref, so it then reflects only choices made in this menu.
			BinaryPref.SetInt("ChallengeMod", 0);
			BinaryPref.Flush();
		}

		// Cleared before every scene load in SceneMove.
		tutorialController = GameObject.Find("Tutorial").GetComponent(typeof(TutorialController)) as TutorialController;
		bIsInput = true;
	}


	/// <summary>
	/// Maps "CURRENT_SELECT_GAME_NODE" 1, 2 or 3 to the prefix used for keys such as
	/// game_Level+"_MainStage"; any other value leaves game_Level as it was, null at first, and the
	/// keys then lose their prefix.
	/// </summary>
	public virtual void Update_Level () {
		
		int NowLevel = BinaryPref.GetInt("CURRENT_SELECT_GAME_NODE");
		if (NowLevel == 1) {
			game_Level = "normal";
		}
		else if (NowLevel == 2) {
			game_Level = "hard";
		}
		else if (NowLevel == 3) {
			game_Level = "hell";
		}
		
		// Resets "TempGAME_MODE" each time the menu initializes.
		BinaryPref.SetInt ("TempGAME_MODE", 0);
		BinaryPref.Flush();
	}

	//배경 어둡게 폐이드
	public virtual void FadeStart() {
		// Changes only the alpha, which fAlpha_BackMenu carries from 1 toward 0 during the
		// fade-in; the color stays in effect for draws later in the same GUI pass.
		GUI.color = GUI.color = new Color(GUI.color.r,GUI.color.g, GUI.color.b,fAlpha_BackMenu);
		GUI.DrawTexture(new Rect(0, 0, screenScale.x, screenScale.y), texBlack);

	}


	/// <summary>
	/// Runs on every OnGUI frame once the fade-out has completed, so each route unloads, collects
	/// and loads a level; the store route saves the page so Init can reopen it after the store.
	/// </summary>
	public virtual void SceneMove() {
		GUI.DrawTexture(new Rect(0, 0, screenScale.x, screenScale.y), texBlack);
		// Sets Unity's global fixed timestep before leaving, so it applies to the scene that loads
		// next.
		Time.fixedDeltaTime = 0.035f;
		if(bIsGoStore && !SceneMoveFlag)	{
			SceneMoveFlag = false;
			// Normalizes the saved main stage before the store scene loads; the Flush below also
			// persists these writes.
			Stage_Check ();
			BinaryPref.SetInt("Store_Before_ShowStage", nShowArea);
			BinaryPref.Flush();
			tutorialController.Clear();
			Resources.UnloadUnusedAssets();
			System.GC.Collect ();
			Application.LoadLevel(6);
		}
		else if(bGameStart){
			tutorialController.Clear();
			Resources.UnloadUnusedAssets();
			System.GC.Collect ();
			if (ContinueSelect) {	//이어서 할 수잇는 지 체크
				if(BinaryPref.GetInt("ChallengeMod") == 1)
					ChellengeMod();
				else
					StoryMod();
			}
			else {
				if(BinaryPref.GetInt("ChallengeMod") == 1)
					ChellengeMod();
				else
					StoryMod();
			}
		}
		else {
			// Home route, taken by the Home button, Escape, or any fade-out without bGameStart.
			BinaryPref.Flush();
			tutorialController.Clear();
			Resources.UnloadUnusedAssets();
			System.GC.Collect ();
			Application.LoadLevel(2);
		}
	}

	/// <summary>
	/// Same overlay as FadeStart, drawn while fAlpha_BackMenu rises toward 1 during the fade-out.
	/// </summary>
	public virtual void FadeEnd() {
		GUI.color = GUI.color = new Color(GUI.color.r,GUI.color.g, GUI.color.b,fAlpha_BackMenu);
		GUI.DrawTexture(new Rect(0, 0, screenScale.x, screenScale.y), texBlack);
	}

	/// <summary>
	/// The prefs are written once, guarded by ChellengeModFlag; "Challenge_Sub" comes from the
	/// saved sub stage when "ChallengeGetStage" is 1 (that flag is then cleared), otherwise from
	/// nTempSubStage; level 5 is requested on every call.
	/// </summary>
	public virtual void ChellengeMod() {
		if(!ChellengeModFlag)
		{
			ChellengeModFlag = true;
			BinaryPref.SetInt("ChallengeMod",1);
			if(BinaryPref.GetInt("ChallengeGetStage") == 1){
				BinaryPref.SetInt("ChallengeGetStage" , 0); 
				BinaryPref.SetInt("Challenge_Sub", BinaryPref.GetInt(game_Level+"_SubStage"));
			}
			else			//돌아갈때 메모리에 있는거 가지고가기
				BinaryPref.SetInt("Challenge_Sub",nTempSubStage);
			BinaryPref.Flush();
		}
		
		Application.LoadLevel (5);
	}

	//스토리 모드
	public virtual void StoryMod() {
		if(bFlag) {
			bFlag = false;
			
			bool ComicCheck = false;
			// Linear search for the current progress; for example nChallenge 19 matches index 3,
			// which stores "02_01_g" and leads to the comic scene.
			for(int i=0; i < nStoryData.Length;i++) {
				if(nStoryData[i] == nChallenge) {
					ComicCheck = true;
					switch(i) {
						case 0:
							BinaryPref.SetString("comic" , "01_01_g");
							break;
						
						case 1:
							BinaryPref.SetString("comic" , "01_02_g");
							break;
						
						case 2:
							BinaryPref.SetString("comic" , "01_03_g");
							break;
						
						case 3:
							BinaryPref.SetString("comic" , "02_01_g");
							break;
						
						case 4:
							BinaryPref.SetString("comic" , "03_01_g");
							break;
						
						case 5:
							BinaryPref.SetString("comic" , "03_02_g");
							break;
						
						case 6:
							BinaryPref.SetString("comic" , "03_03_g");
							break;
						
						case 7:
							BinaryPref.SetString("comic" , "04_01_g");
							break;
						
						case 8:
							BinaryPref.SetString("comic" , "04_02_g");
							break;
						
						case 9:
							BinaryPref.SetString("comic" , "05_01_g");
							break;
						
						case 10:
							BinaryPref.SetString("comic" , "05_02_g");
							break;
						
						case 11:
							BinaryPref.SetString("comic" , "05_03_g");
							break;
					}
					// Flushes the chosen key and stops searching at the first match.
					BinaryPref.Flush();
					break;
				}
			}
			
			// A match goes to the comic scene, level 3; no match goes straight to level 5.
			if(ComicCheck)		Application.LoadLevel (3);			//Comic씬으로
			else			Application.LoadLevel (5);		//바로 Challenge 씬으로
		}
	}

	/// <summary>
	/// Rewrites a few saved main-stage values for the current difficulty prefix: 11→1, 31→3, 41→4,
	/// 51→5, 61→6, 71→7, 81→8, 91→9, 101→10, while 52 and 92 become 6 and 10 with sub stage 1;
	/// every other value, 102 included, stays as is.
	/// </summary>
	public virtual void Stage_Check() {
		int StageIndex = BinaryPref.GetInt(game_Level+"_MainStage");
		if(StageIndex == 11) {				//1-2-1
			BinaryPref.SetInt(game_Level+"_MainStage" , 1);
		}
		else if(StageIndex == 31) {				
			BinaryPref.SetInt(game_Level+"_MainStage" , 3);
		}
		else if(StageIndex == 41) {				
			BinaryPref.SetInt(game_Level+"_MainStage" , 4);
		}
		else if(StageIndex == 51) {				
			BinaryPref.SetInt(game_Level+"_MainStage" , 5);
		}
		else if(StageIndex == 52) {				//Stage 6
			BinaryPref.SetInt(game_Level+"_MainStage" , 6);
			BinaryPref.SetInt(game_Level+"_SubStage" , 1);
		}
		else if(StageIndex == 61) {				
			BinaryPref.SetInt(game_Level+"_MainStage" , 6);
		}
		else if(StageIndex == 71) {				
			BinaryPref.SetInt(game_Level+"_MainStage" , 7);
		}
		else if(StageIndex == 81) {				
			BinaryPref.SetInt(game_Level+"_MainStage" , 8);
		}
		else if(StageIndex == 91) {				
			BinaryPref.SetInt(game_Level+"_MainStage" , 9);
		}
		else if(StageIndex == 92) {				//Stage 10
			BinaryPref.SetInt(game_Level+"_MainStage" , 10);
			BinaryPref.SetInt(game_Level+"_SubStage" , 1);
		}
		else if(StageIndex == 101) {				
			BinaryPref.SetInt(game_Level+"_MainStage" , 10);
		}
		else if(StageIndex == 102) {				
		}
	}
	
	/// <summary>
	/// FixedUpdate calls this at loading step 11, before step 12 loads textures; LoadTexture3 then
	/// relies on the nShowArea and BgBase set up here.
	/// </summary>
	public virtual void Init() {
		Update_Level();
		Stage_Check();
		
		bAni_TextureBG = true;
		bAlpha_Check_Start = true;
		bFlag = true;			
		BgBase = GameObject.Find("BackGround").GetComponent(typeof(BgMove)) as BgMove;
		audioPool 			= gameObject.GetComponent(typeof(AudioPoolManager)) as AudioPoolManager;
		optionView = GetComponent<OptionView>(); 


		// Needed before Update builds popup text through GetName.
		languageTable = GetComponent<LanguageTable>();
		languageTable.Init();
				
		GetComponent<GUICommon> ().enabled = true;
		optionView.enabled = true;

		int i;
		
		//StoreBoy Start시 쓰는 변수
		nChallenge = BinaryPref.GetInt ("NowStage");
		
		// Clamps saved progress to the last stage; at 5 areas, a saved 70 becomes 60.
		if (nChallenge > MaxSubStage)
			nChallenge = MaxSubStage ;

		// The page comes from the first non-zero source: a store return, then a challenge return,
		// then the progress itself; each saved page is cleared after it is read, so it is used
		// once.
		if (BinaryPref.GetInt ("Store_Before_ShowStage") != 0) {
			nShowArea = BinaryPref.GetInt ("Store_Before_ShowStage");
			BinaryPref.SetInt ("Store_Before_ShowStage", 0);
			BinaryPref.Flush();
			// The area unlocked by progress: integer division groups stages 1-12 as area 1 and
			// 13-24 as area 2.
			nNowArea = (nChallenge - 1) / 12;
			nNowArea += 1;
		} else if (BinaryPref.GetInt ("ChallengeShow_main") != 0) {
			nShowArea = BinaryPref.GetInt ("ChallengeShow_main");
			BinaryPref.SetInt ("ChallengeShow_main", 0);
			BinaryPref.Flush();
			nNowArea = (nChallenge - 1) / 12;
			nNowArea += 1;
		} else {
			// Example: nChallenge 14 gives 13/12=1, plus 1 is page 2; nChallenge 0 gives -1/12,
			// which C# truncates to 0, so page 1.
			nShowArea = ((nChallenge - 1) / 12);
			nShowArea += 1;
			nNowArea = nShowArea;
			print (" nShowArea : " + nShowArea);
		}
		//12 Stage 1area
		
		fBossMove = 0.8f;
		vBossPos.x = 1;
		fButton_Alpha = 0;				//버튼 알파값
		
		bBakcMenu_Check = false;
		bMoveBg_Check = false;			//Bg 무빙체크
		bMoveDriect_Check = false;		//Bg 무빙방향
		
		//버튼 알파체크
		bButton_AlphaCheck = false;
		
		// Starts a fade-in from fully opaque black, as fAlpha_BackMenu is set to 1 below.
		bScene_start = true;
		
		fAlpha_BackMenu = 1;
		
		//포기하고 돌아가기
		bBoss_AlphaCheck = true;			//버튼 알파체크
		
		Move_Pos = new int[21];
		Move_Pos2 = new int[21];
		bEndSound_Flag = true;		//게임시작시 사운드 멈춤
		
		// One twentieth of the screen width, so 20 slide steps cover exactly one screen.
		float Move_Pixcel = (screenScale.x/20);
		for(i=0;i<=20;i++) {
			Move_Pos[i] = (int) (-screenScale.x+(Move_Pixcel* i));
		}
		for(i=0;i<=20;i++) {
			Move_Pos2[i] = (int)(Move_Pixcel* i);
		}
		if(BinaryPref.GetInt("AutoMod") == 1)
			auto_mod = true;
		if(BinaryPref.GetInt("AIMod") == 1)
		{
			AI_mod = true;
			
			// The store request flag is read only in AI mode.
			if(BinaryPref.GetInt("Store_Check") == 1)
				bIsGoStore =true;
		}
	}

	public virtual void PaintScore() {
	}

	/// <summary>
	/// Splits _scoreCount[9] into decimal digits with the ones at index 0 and up to 10^8 at index
	/// 8; for 12345, indices 8 to 5 get 0 and indices 4 to 0 get 1, 2, 3, 4, 5. The array needs at
	/// least ten entries, and negative values give all zeros.
	/// </summary>
	public virtual void Update_ScoreTexture(int[] _scoreCount) {
		int i = 0;
		String numStr = _scoreCount[9].ToString();
		string temp = null;
		if (_scoreCount[9] < 100000000) {
			_scoreCount[8] = 0;
		} else {
			// i counts characters already consumed, so each place above the value's length is
			// zero-filled and the next character goes to the highest nonzero place.
			temp = numStr [i++] + "";
			_scoreCount [8] = int.Parse (temp);
		}
		
		if (_scoreCount[9] < 10000000) {
			_scoreCount[7] = 0;
		} else {
			temp = numStr [i++] + "";
			_scoreCount [7] = int.Parse (temp);
		}
		
		if (_scoreCount[9] < 1000000) {
			_scoreCount[6] = 0;
		} else {
			temp = numStr [i++] + "";
			_scoreCount [6] = int.Parse (temp);
		}

		if (_scoreCount[9] < 100000) {
			_scoreCount[5] = 0;
		} else {
			temp = numStr [i++] + "";
			_scoreCount [5] = int.Parse (temp);
		}
		
		if (_scoreCount[9] < 10000) {
			_scoreCount[4] = 0;
		} else {
			temp = numStr [i++] + "";
			_scoreCount [4] = int.Parse (temp);
		}

		if (_scoreCount[9] < 1000) {
			_scoreCount[3] = 0;
		} else {
			temp = numStr [i++] + "";
			_scoreCount [3] = int.Parse (temp);
		}
		
		if (_scoreCount[9] < 100) {
			_scoreCount[2] = 0;
		} else {
			temp = numStr [i++] + "";
			_scoreCount [2] = int.Parse (temp);
		}
	
		if (_scoreCount[9] < 10) {
			_scoreCount[1] = 0;
		} else {
			temp = numStr [i++] + "";
			_scoreCount [1] = int.Parse (temp);
		}

		if (_scoreCount[9] < 1) {
			_scoreCount[0] = 0;
		} else {
			temp = numStr [i++] + "";
			_scoreCount [0] = int.Parse (temp);
		}
	}
	
	
	/// <summary>
	/// While goGame is set, this frame only serves the gold request (popup, spinner, start on
	/// success); otherwise it turns horizontal swipes into page changes.
	/// </summary>
	public virtual void Update() {
	
		if(goGame)
		{
			if(isShowAlarm)
			{
				// Tests a 50x50 area around the close image placed at 335,117.
				TouchRect.Refresh ();
				touchRect.Touch (324, 106, 50, 50);
				
				if (touchRect.isGenerated) {
					
					// A network failure just dismisses the popup and drops the pending stage
					// start.
					if(savedState == ConnectState.NONETWORK)
					{
						goGame = false;
						isShowAlarm = false;
						popup.SetRenderered(false);	
						comment.SetRenderered(false);
						close.SetRenderered(false);
					}
					// At the gold cap, the current gold is saved and the pending stage starts
					// anyway.
					if(savedState == ConnectState.MAXGOLD)
					{
						goGame = false;
						goldSync.state = ConnectState.NONE; 
						BinaryPref.SetInt ("gold", goldSync.gold);
						BinaryPref.Flush();
						
						StageStart(goStageCount, goPageIndex);
						isShowAlarm = false;
						popup.SetRenderered(false);	
						comment.SetRenderered(false);
						close.SetRenderered(false);
					}
					
				}
			}
			
			if(goldSync.state == ConnectState.COMPLETE)
			{
				goldSync.state = ConnectState.NONE;
				
				StageStart(goStageCount, goPageIndex);
				goGame = false;
			}
			
			
			// The state is copied to savedState because it is reset to NONE below, and the
			// close-tap handler above still has to know which case was shown.
			if(goldSync.state == ConnectState.MAXGOLD || goldSync.state == ConnectState.NONETWORK)
			{
				savedState = goldSync.state;
				
				if(goldSync.state == ConnectState.MAXGOLD)
					comment.SetText ( string.Format (languageTable.GetName ("maxgold"), 999999));
				else
					comment.SetText ( languageTable.GetName ("ingame"));
				
				
				goldSync.state = ConnectState.NONE;
				popup.SetRenderered(true);	
				comment.SetRenderered(true);
				close.SetRenderered(true);
				
				gloading.SetRenderered(false);
				
				isShowAlarm = true;
			}
			
			// One spinner cell per second: top row columns 1 to 3, then the middle and bottom rows
			// columns 0 to 3, then the top row column 0; it is not reset when goGame ends.
			sumTime += Time.deltaTime;
			
			if(sumTime < 1)
			{
				graphMaterial.SetTextureOffset ("_MainTex", new Vector2(0.25f, 2f/3f));
				graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f, 1f/3f));
			}
			else if(sumTime < 2)
			{
				graphMaterial.SetTextureOffset ("_MainTex", new Vector2(0.5f, 2f/3f));
				graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f, 1f/3f));
			}
			else if(sumTime < 3)
			{
				graphMaterial.SetTextureOffset ("_MainTex", new Vector2(0.75f, 2f/3f));
				graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f, 1f/3f));
			}
			else if(sumTime < 4)
			{
				graphMaterial.SetTextureOffset ("_MainTex", new Vector2(0f, 1f/3f));
				graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f, 1f/3f));
			}
			else if(sumTime < 5)
			{
				graphMaterial.SetTextureOffset ("_MainTex", new Vector2(0.25f, 1f/3f));
				graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f, 1f/3f));
			}
			else if(sumTime < 6)
			{
				graphMaterial.SetTextureOffset ("_MainTex", new Vector2(0.5f, 1f/3f));
				graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f, 1f/3f));
			}
			else if(sumTime < 7)
			{
				graphMaterial.SetTextureOffset ("_MainTex", new Vector2(0.75f, 1f/3f));
				graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f, 1f/3f));
			}
			else if(sumTime < 8)
			{
				graphMaterial.SetTextureOffset ("_MainTex", new Vector2(0f, 0f));
				graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f, 1f/3f));
			}
			else if(sumTime < 9)
			{
				graphMaterial.SetTextureOffset ("_MainTex", new Vector2(0.25f, 0f));
				graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f, 1f/3f));
			}
			else if(sumTime < 10)
			{
				graphMaterial.SetTextureOffset ("_MainTex", new Vector2(0.5f, 0f));
				graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f, 1f/3f));
			}		
			else if(sumTime < 11)
			{
				graphMaterial.SetTextureOffset ("_MainTex", new Vector2(0.75f, 0f));
				graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f, 1f/3f));
			}
			else if(sumTime < 12)
			{
				graphMaterial.SetTextureOffset ("_MainTex", new Vector2(0f, 2f/3f));
				graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f, 1f/3f));
			}
			else
				sumTime = 0;
		}
		else
		{
			if(TestMod)
				return;
			if(pLoading.LoadingCheck())
				return;
			
			//가라로 만든다.
			if(optionView != null && optionView.isShow)
				TouchRect.Refresh ();
			else{
				// Swipes are ignored during the back menu, the select view, a scene move or a
				// fade-out.
				if(bBakcMenu_Check || bSelectShow || bSceneMove || bScene_end)
					return;

				// Only the first touch is read.
				if(Input.touchCount > 0){

					Touch TouchObj = Input.GetTouch(0); 
					
					switch(TouchObj.phase)
					{
						
						case TouchPhase.Moved:
							touchDelta+= Input.GetTouch(0).deltaPosition.x;	
							if(isAbleToNext)
							{
								// The threshold scales with density: at 326 dpi it is 20 px; Unity
								// reports 0 dpi when it cannot tell, and the threshold is then 0.
								if(nShowArea > 1 && touchDelta > 10*(Screen.dpi/163f)){
									// A swipe that starts in an arrow zone, or during a slide,
									// resets touchDelta, so the finger has to travel the full
									// distance again.
									if(leftRect.Contains(Input.GetTouch(0).position) == false && rightRect.Contains(Input.GetTouch(0).position) == false && bMoveBg_Check == false){
										// Pages only when TouchRect.GetCurrentModal returns 0.
										if (TouchRect.GetCurrentModal () == 0) {
											nShowArea -= 1;
											if (nShowArea <= 0)
												nShowArea = 1;
											else
												
											{
												bMoveDriect_Check = false;
												// LoadTexture takes a zero-based area index, so the
												// one-based page number is reduced by one.
												LoadTexture ((nShowArea - 1));
												audioPool.PlayFxM ("click");
											}
											// Blocks a second page change in the same gesture
											// until the touch ends.
											isAbleToNext = false;
										}
									}
									else
										touchDelta = 0;
								}
								
								if(nShowArea < nMaxStage && touchDelta < -10*(Screen.dpi/163f)){
									if(leftRect.Contains(Input.GetTouch(0).position) == false && rightRect.Contains(Input.GetTouch(0).position) == false && bMoveBg_Check == false){
										if (TouchRect.GetCurrentModal () == 0) {
											nShowArea += 1;
											bMoveDriect_Check = true;
											LoadTexture ((nShowArea -1));
											isAbleToNext = false;
											audioPool.PlayFxM ("click");
										}
									}
									else
										touchDelta = 0;
								}
								
									
							}
							break;
						case TouchPhase.Began:
							touchDelta = 0;
							break;
						// Pages on release when the finger crossed the threshold but the Moved
						// branch has not paged during this touch.
						case TouchPhase.Ended: case TouchPhase.Canceled:
							if(isAbleToNext)	{
								if(nShowArea > 1 && touchDelta > 10*(Screen.dpi/163f)){
									if(leftRect.Contains(Input.GetTouch(0).position) == false && rightRect.Contains(Input.GetTouch(0).position) == false && bMoveBg_Check == false){
										if (TouchRect.GetCurrentModal () == 0) {
											nShowArea -= 1;
											if (nShowArea <= 0)
												nShowArea = 1;
											else
											{
												bMoveDriect_Check = false;
												LoadTexture (nShowArea);
											}
										}
									}
									else
										touchDelta = 0;
								}
								
								if(nShowArea < nMaxStage && touchDelta < -10*(Screen.dpi/163f)){
									if(leftRect.Contains(Input.GetTouch(0).position) == false && rightRect.Contains(Input.GetTouch(0).position) == false && bMoveBg_Check == false){
										if (TouchRect.GetCurrentModal () == 0) {
											nShowArea += 1;
											bMoveDriect_Check = true;
											LoadTexture (nShowArea);
										}
									}
									else
										touchDelta = 0;
								}
							}
							// Re-arms swipe paging for the next touch.
							isAbleToNext = true;
							break;
					}
				}
			}
		}
	}
	/// <summary>
	/// Puts invisible buttons over the 12 boxes of a page in a 4-column, 3-row grid; on page 2,
	/// stage 17 is column 0 of row 1 at 50,140 in layout units. Locked stages play a sound; an open
	/// one is remembered, and the start waits for GoldSync.
	/// </summary>
	public virtual void Check_StagIndex(int _PageIndex) {				//보고 있는 Stage 체크
		int i,j=0,k=0;
		string strtmp=null;
		string getnumber=null;
		int nowXypos;
		
		// Converts the one-based page to zero-based, so page 2 covers stages 13 to 24.
		_PageIndex-=1;						//페이지는 1-2 니까 -1넣어서 0,1로 맞춰준다.
		
		for(i=1+(_PageIndex*12);i<=( 12+(_PageIndex*12));i++) {			//Stage만큼
			
			// After four columns, wraps to the next row.
			if(j > 3) {					//좌우 스테이지 체크
				j = 0;
				k += 1;
			}
			
			if(bSelectShow == false && GUI.Button(new Rect((50+(j*100))*fIPadSacle.x+Resolution_Pos.x, (60+(k*80))*fIPadSacle.y+Resolution_Pos.y, 80*fIPadSacle.x, 74*fIPadSacle.y), string.Empty, GUIStyle.none)) {			//현재 열려있는 Stage만 선택가능
				if(nChallenge < i) {
					audioPool.PlayFxM ("cantbuy");
				}
				else
				{
					// Update passes these to StageStart once the gold request completes.
					goStageCount = i;
					goPageIndex = _PageIndex;
					goGame = true;
					gloading.SetRenderered(true);
					goldSync.SendGetMaxGold();
				}
			}
			
			j+= 1;
		}
	}
	
	/// <summary>
	/// The current progress stage takes the story path (ChallengeMod 0); a lower stage takes the
	/// challenge path and saves its stage and page; a higher one is refused. Both start paths raise
	/// the fade-out, and SceneMove routes afterward.
	/// </summary>
	public virtual void StageStart(int StageCount,int _PageIndex)
	{
		if(nChallenge == StageCount) {
			bScene_end = true;
			bGameStart = true;
			audioPool.PlayFxM ("stage_sel");
			BinaryPref.SetInt("ChallengeMod" , 0);
			BinaryPref.SetInt("NowStage" , nChallenge);
			BinaryPref.Flush();
		}
		else if(nChallenge > StageCount)
		{
			bScene_end = true;
			bGameStart = true;
			audioPool.PlayFxM ("stage_sel");
			BinaryPref.SetInt("ChallengeMod" , 1);
			BinaryPref.SetInt("ChallengeStage" , StageCount);
			// Stored one-based so Init can reopen this page after the challenge.
			BinaryPref.SetInt("ChallengeShow_main" , _PageIndex+1);
			BinaryPref.Flush();
		}
		else {
			print("잠겨있음");
			audioPool.PlayFxM ("cantbuy");
		}
	}
	
	
	/// <summary>
	/// Draws each stage number from 12 px wide digit images 10 px apart so the number is centered
	/// above its box: one digit at x 83, two at 78 and 88, three at 73, 83 and 93 (stage 24 gives
	/// '2' at 78 and '4' at 88).
	/// </summary>
	public virtual void Print_StageIndex(int _PageIndex) {			//Sub Index
		int i,j=0,k=0;
		string strtmp=null;
		string getnumber=null;
		int nowXypos;
		

		_PageIndex-=1;						//페이지는 1-2 니까 -1넣어서 0,1로 맞춰준다.
	
		for(i=1+(_PageIndex*12);i<=( 12+(_PageIndex*12));i++) {			//Stage만큼
			
			if(j > 3) {					//좌우 스테이지 체크
				j = 0;
				k += 1;
			}
			
			// Each character of the number is parsed back to an int to index the digit textures.
			if(i > 99) {
				string strnumber = i.ToString();
				getnumber				= strnumber[0]+"";
				nowXypos				= int.Parse(getnumber);
				GUI.DrawTexture(new Rect((73+(j*100))*fIPadSacle.x+Resolution_Pos.x, (55+(k*80))*fIPadSacle.y+Resolution_Pos.y, 12*fIPadSacle.x,14*fIPadSacle.y),txSubStage_number[nowXypos]);
				getnumber				= strnumber[1]+"";
				nowXypos				= int.Parse(getnumber);
				GUI.DrawTexture(new Rect((83+(j*100))*fIPadSacle.x+Resolution_Pos.x, (55+(k*80))*fIPadSacle.y+Resolution_Pos.y, 12*fIPadSacle.x,14*fIPadSacle.y),txSubStage_number[nowXypos]);
				getnumber				= strnumber[2]+"";
				nowXypos				= int.Parse(getnumber);
				GUI.DrawTexture(new Rect((93+(j*100))*fIPadSacle.x+Resolution_Pos.x, (55+(k*80))*fIPadSacle.y+Resolution_Pos.y, 12*fIPadSacle.x,14*fIPadSacle.y),txSubStage_number[nowXypos]);
			}
			else if(i > 9) {					//99이하 그림넣는거
				string strnumber = i.ToString();
				getnumber				= strnumber[0]+"";
				nowXypos				= int.Parse(getnumber);
				GUI.DrawTexture(new Rect((78+(j*100))*fIPadSacle.x+Resolution_Pos.x, (55+(k*80))*fIPadSacle.y+Resolution_Pos.y, 12*fIPadSacle.x,14*fIPadSacle.y),txSubStage_number[nowXypos]);
				getnumber				= strnumber[1]+"";
				nowXypos				= int.Parse(getnumber);
				GUI.DrawTexture(new Rect((88+(j*100))*fIPadSacle.x+Resolution_Pos.x, (55+(k*80))*fIPadSacle.y+Resolution_Pos.y, 12*fIPadSacle.x,14*fIPadSacle.y),txSubStage_number[nowXypos]);
			}
			else 
				GUI.DrawTexture(new Rect((83+(j*100))*fIPadSacle.x+Resolution_Pos.x, (55+(k*80))*fIPadSacle.y+Resolution_Pos.y, 12*fIPadSacle.x,14*fIPadSacle.y),txSubStage_number[i]);
				
			j+= 1;
		}
		
	}
	
	/// <summary>
	/// For each box it draws, by priority, the saved rank (every stage when bAllClear, otherwise
	/// stages below progress), the pulsing play icon for the progress stage, or a lock.
	/// </summary>
	public virtual void Print_StageState(int _nStage,int _PageIndex) {			//Stage상태 보여주기
		int i,j=0,k=0;
		string strtmp=null;
		string getnumber=null;
		int nowXypos;
		int nState;

		_PageIndex-=1;						//페이지는 1-2 니까 -1넣어서 0,1로 맞춰준다.
		
		for(i=1+(_PageIndex*12);i<=( 12+(_PageIndex*12));i++) {			//Stage만큼
			
			if(j > 3) {					//좌우 스테이지 체크
				j = 0;
				k += 1;
			}

			if(bAllClear)
			{
				nState = BinaryPref.GetInt("Rank_s"+i);
				// Rank 0 uses a larger 73x53 image; ranks 1 to 5 use 33x33 icons.
				if(nState == 0) {		//app.txt에 신경쓰지말고 현재 문제에 대한 스테이지를 열어줌//Stage Clear
				
					if(bIaPad)
						GUI.DrawTexture(new Rect((56+(j*100))*fIPadSacle.x+Resolution_Pos.x, (68+(k*80))*fIPadSacle.y+Resolution_Pos.y, 73*fIPadSacle.x,53*fIPadSacle.y),txSubStage_Rank[nState]);
					else
						GUI.DrawTexture(new Rect(56+(j*100), 68+(k*80), 73, 53),txSubStage_Rank[nState]);
				}
				else{
					if(bIaPad)
						GUI.DrawTexture(new Rect((76+(j*100))*fIPadSacle.x+Resolution_Pos.x, (78+(k*80))*fIPadSacle.y+Resolution_Pos.y, 33*fIPadSacle.x,33*fIPadSacle.y),txSubStage_Rank[nState]);
					else
						GUI.DrawTexture(new Rect(76+(j*100), 78+(k*80), 33, 33),txSubStage_Rank[nState]);
				}
			}
			else{
				if(i < _nStage) {		//app.txt에 신경쓰지말고 현재 문제에 대한 스테이지를 열어줌//Stage Clear
					nState = BinaryPref.GetInt("Rank_s"+i);
					if(nState == 0) {		//app.txt에 신경쓰지말고 현재 문제에 대한 스테이지를 열어줌//Stage Clear
						if(bIaPad)
							GUI.DrawTexture(new Rect((56+(j*100))*fIPadSacle.x+Resolution_Pos.x, (68+(k*80))*fIPadSacle.y+Resolution_Pos.y, 73*fIPadSacle.x,53*fIPadSacle.y),txSubStage_Rank[nState]);
						else
							GUI.DrawTexture(new Rect(56+(j*100), 68+(k*80), 73, 53),txSubStage_Rank[nState]);
					}
					else{
						if(bIaPad)
							GUI.DrawTexture(new Rect((76+(j*100))*fIPadSacle.x+Resolution_Pos.x, (78+(k*80))*fIPadSacle.y+Resolution_Pos.y, 33*fIPadSacle.x,33*fIPadSacle.y),txSubStage_Rank[nState]);
						else
							GUI.DrawTexture(new Rect(76+(j*100), 78+(k*80), 33, 33),txSubStage_Rank[nState]);
					}
				}
				else if(i == _nStage) {	//Stage가 보고 있는 stage 번호와 동일하면
					// The play icon pulses with fButton_Alpha, and the alpha is restored to 1
					// afterwards.
					GUI.color = GUI.color = new Color(GUI.color.r,GUI.color.g, GUI.color.b,fButton_Alpha);
					
					if(bIaPad)
						GUI.DrawTexture(new Rect((78+(j*100))*fIPadSacle.x+Resolution_Pos.x, (81+(k*80))*fIPadSacle.y+Resolution_Pos.y, 34*fIPadSacle.x,34*fIPadSacle.y),txSubStage_Play);
					else
						GUI.DrawTexture(new Rect(78+(j*100), 81+(k*80), 34, 34),txSubStage_Play);
					
					GUI.color = GUI.color = new Color(GUI.color.r,GUI.color.g, GUI.color.b,1);	
					
				}
				else {
					if(bIaPad)
						GUI.DrawTexture(new Rect((76+(j*100))*fIPadSacle.x+Resolution_Pos.x, (81+(k*80))*fIPadSacle.y+Resolution_Pos.y, 33*fIPadSacle.x,33*fIPadSacle.y),txSubStage_Rock);
					else
						GUI.DrawTexture(new Rect(76+(j*100), 81+(k*80), 33, 33),txSubStage_Rock);
				
				}
			}
			j+= 1;
		}
	}

	/// <summary>
	/// Order each frame: guards, Escape, a one-time banner, early return under other UIs, the slide
	/// (returns), background and grid, the fade overlay; clicks are read only when no fade is
	/// running.
	/// </summary>
	public virtual void OnGUI() {

		if(TestMod)
			return;
		
		if(pLoading.LoadingCheck() || !pLoading.bStart)
		{
			return;
		}

		// Escape with no option or info UI open starts a home fade-out and blocks input for about
		// a second.
		if(Input.GetKeyUp(KeyCode.Escape) && !optionUI.enabled && informationUIManager.infoUIType == InfoUIType.None)
		{
			audioPool.PlayFxM ("click");
			Select_SubMenu.Update_SelectMenuRenerState (false);
			
			bScene_end = true;
			bGameStart = false;
			Input_DelayCheck = true;
			bIsInput = false;
			Input_DelayTime = Time.timeSinceLevelLoad+1;
		}
		
		// isAdView starts true, so the banner is requested on the first frame that gets past the
		// loading guards, then not again.
		if(isAdView)
		{
			UnityToAndroid.showNewsBanner(true,AddressID2);
			isAdView = false;
		}
		
		// While the option, information, manual or skill UI is open, or the gold request is
		// pending, the menu draws nothing.
		if(optionUI.enabled || informationUIManager.informationUI.enabled || informationUIManager.manualUI.enabled|| informationUIManager.skillListUI.enabled || goGame)
			return;
		
		if(bAni_TextureBG)
			fAni_Position -= 0.05f;

		// During a slide only the moving images are drawn, so buttons and fades are skipped for
		// those frames.
		if(bMoveBg_Check) {
			moveBgTexture();
			return;
		}
		
		if(bBakcMenu_Check) {
			
			PaintBG();
			
			
			PaintAniBG();
			paintButton();
			
			SubStage_Show();
			
			//bAlpha_Check_Start
			if(bAlpha_Check_Start) {
				// The dim overlay rises with fAlpha_BackMenu but stays at 0.7 or below while the
				// back menu shows.
				if(fAlpha_BackMenu < 0.7f) {
					GUI.color = GUI.color = new Color(GUI.color.r,GUI.color.g, GUI.color.b,fAlpha_BackMenu);
				}
				else {
					GUI.color = GUI.color = new Color(GUI.color.r,GUI.color.g, GUI.color.b,0.7f);
				}
			}
			//bAlpha_Check_End
			else if(bAlpha_Check_End) {
				if(fAlpha_BackMenu > 0.7f) {
					GUI.color = GUI.color = new Color(GUI.color.r,GUI.color.g, GUI.color.b,0.7f);
				}
				else {
					GUI.color = GUI.color = new Color(GUI.color.r,GUI.color.g, GUI.color.b,fAlpha_BackMenu);
				
				}
			}
			else {
				GUI.color = GUI.color = new Color(GUI.color.r,GUI.color.g, GUI.color.b,0.7f);
			}
			
			
			// Drawn at the black texture's own pixel size, not stretched to the screen.
			GUI.DrawTexture(new Rect(0, 0, texBlack.width,texBlack.height), texBlack);
		}
		else {
				
			if(!bMoveBg_Check) {
				PaintBG();
				GUI.color = GUI.color = new Color(GUI.color.r,GUI.color.g, GUI.color.b,1);	
				PaintAniBG();
			}
			else {
				GUI.color = GUI.color = new Color(GUI.color.r,GUI.color.g, GUI.color.b,1);
				moveBgTexture();
			}
			SubStage_Show();
			paintButton();
		}
	
		GUI.color = GUI.color = new Color(GUI.color.r,GUI.color.g, GUI.color.b,fButton_Alpha);
		
		
		GUI.color = GUI.color = new Color(GUI.color.r,GUI.color.g, GUI.color.b,1);		//원래 색깔로 돌림
		
		// The fade-in takes precedence over the fade-out; while either runs, CheckButton is not
		// called and taps are ignored.
		if(bScene_start ) {
			FadeStart();
		}
		else if(bScene_end) {
			
			if(bEndSound_Flag)
			{
				bEndSound_Flag = false;
				audioPool.PlayFxM("enter");
				audioPool.FadeOut(1.0f);
			}
			FadeEnd();
		}
		else {
			
			if(bSceneMove)
				SceneMove();
			
			if(!bMoveBg_Check) {
				
				// Auto or AI mode starts the game at once with ChallengeMod 0, fading out from
				// transparent; both flags clear so this happens once.
				if(auto_mod || AI_mod)
				{
					auto_mod = false;
					AI_mod = false;
					BinaryPref.SetInt("ChallengeMod",0);
					BinaryPref.Flush();
					bScene_end = true;
					fAlpha_BackMenu = 0;
					bGameStart = true;
				}
				CheckButton();
				
			}

			if(TestmodBase.enabled)
				GUI.DrawTexture(new Rect(Screen.width - 50 *fIPadSacle.x, 10*fIPadSacle.x, (TestmodBase.txStage_select.width) * fIPadSacle.x,(TestmodBase.txStage_select.height) * fIPadSacle.y), TestmodBase.txStage_select);

		}
	}

	/// <summary>
	/// Draws the 12 stage boxes, 100 px apart across four columns from x 50 and 80 px apart across
	/// three rows from y 48, then the numbers and the state icons for the shown page.
	/// </summary>
	public virtual void SubStage_Show()						//SubStage 출력해주기
	{
		if(bIaPad)			//Ipad일경우
		{
			GUI.DrawTexture(new Rect(50*fIPadSacle.x+ Resolution_Pos.x, 48*fIPadSacle.y +Resolution_Pos.y, 80*fIPadSacle.x, 74*fIPadSacle.y), txSubStage_Box);
			GUI.DrawTexture(new Rect(150*fIPadSacle.x+Resolution_Pos.x, 48*fIPadSacle.y+Resolution_Pos.y, 80*fIPadSacle.x, 74*fIPadSacle.y), txSubStage_Box);
			GUI.DrawTexture(new Rect(250*fIPadSacle.x+Resolution_Pos.x, 48*fIPadSacle.y+Resolution_Pos.y, 80*fIPadSacle.x, 74*fIPadSacle.y), txSubStage_Box);
			GUI.DrawTexture(new Rect(350*fIPadSacle.x+Resolution_Pos.x, 48*fIPadSacle.y+Resolution_Pos.y, 80*fIPadSacle.x, 74*fIPadSacle.y), txSubStage_Box);
			GUI.DrawTexture(new Rect(50*fIPadSacle.x+Resolution_Pos.x, 128*fIPadSacle.y+Resolution_Pos.y, 80*fIPadSacle.x, 74*fIPadSacle.y), txSubStage_Box);
			GUI.DrawTexture(new Rect(150*fIPadSacle.x+Resolution_Pos.x, 128*fIPadSacle.y+Resolution_Pos.y, 80*fIPadSacle.x, 74*fIPadSacle.y), txSubStage_Box);
			GUI.DrawTexture(new Rect(250*fIPadSacle.x+Resolution_Pos.x, 128*fIPadSacle.y+Resolution_Pos.y, 80*fIPadSacle.x, 74*fIPadSacle.y), txSubStage_Box);
			GUI.DrawTexture(new Rect(350*fIPadSacle.x+Resolution_Pos.x, 128*fIPadSacle.y+Resolution_Pos.y, 80*fIPadSacle.x, 74*fIPadSacle.y), txSubStage_Box);
			GUI.DrawTexture(new Rect(50*fIPadSacle.x+Resolution_Pos.x, 208*fIPadSacle.y+Resolution_Pos.y, 80*fIPadSacle.x, 74*fIPadSacle.y), txSubStage_Box);
			GUI.DrawTexture(new Rect(150*fIPadSacle.x+Resolution_Pos.x, 208*fIPadSacle.y+Resolution_Pos.y, 80*fIPadSacle.x, 74*fIPadSacle.y), txSubStage_Box);
			GUI.DrawTexture(new Rect(250*fIPadSacle.x+Resolution_Pos.x, 208*fIPadSacle.y+Resolution_Pos.y, 80*fIPadSacle.x, 74*fIPadSacle.y), txSubStage_Box);
			GUI.DrawTexture(new Rect(350*fIPadSacle.x+Resolution_Pos.x, 208*fIPadSacle.y+Resolution_Pos.y, 80*fIPadSacle.x, 74*fIPadSacle.y), txSubStage_Box);
		}
		else{				//일반폰일경우
			GUI.DrawTexture(new Rect(50, 48, 80, 74), txSubStage_Box);
			GUI.DrawTexture(new Rect(150, 48, 80, 74), txSubStage_Box);
			GUI.DrawTexture(new Rect(250, 48, 80, 74), txSubStage_Box);
			GUI.DrawTexture(new Rect(350, 48, 80, 74), txSubStage_Box);
			GUI.DrawTexture(new Rect(50, 128, 80, 74), txSubStage_Box);
			GUI.DrawTexture(new Rect(150, 128, 80, 74), txSubStage_Box);
			GUI.DrawTexture(new Rect(250, 128, 80, 74), txSubStage_Box);
			GUI.DrawTexture(new Rect(350, 128, 80, 74), txSubStage_Box);
			GUI.DrawTexture(new Rect(50, 208, 80, 74), txSubStage_Box);
			GUI.DrawTexture(new Rect(150, 208, 80, 74), txSubStage_Box);
			GUI.DrawTexture(new Rect(250, 208, 80, 74), txSubStage_Box);
			GUI.DrawTexture(new Rect(350, 208, 80, 74), txSubStage_Box);
		}

		Print_StageIndex(nShowArea);
		int i=0;
		Print_StageState(nChallenge,nShowArea);
	}
	
	/// <summary>
	/// While loading, each step approved by TimeCheck acts on the loading stage: 11 runs Init and
	/// 12 loads the menu textures, UI and audio; 9 and 10 do nothing.
	/// </summary>
	public virtual void FixedUpdate() {
		
		if(TestMod)
			return;
		if(pLoading.LoadingCheck()) {
			
			if(pLoading.TimeCheck()) {	
				switch(pLoading.Get_TextureIndex()) {				//로딩하는데 텍스쳐 체크
			  		case 9:													//StageBG
			  			break;

			  		case 10:												//Stage Logo
					
			  			break;
			  			
			  		case 11:												//Init함수 호출
			  			Init();
					
			  			break;
					
			  		case 12:												//텍스쳐 로드
			  			LoadTexture1();
						LoadTexture2();
						LoadTexture3();
						informationUIManager.LoadUI ();
						audioPool.FadeIn ();
						audioPool.PlayBackground ();
			  			break;
			  	}
		  	}
	    }
	    else{
			int i=0;
			// Input returns once level time passes the deadline set by Escape.
			if(Input_DelayCheck && !(Input_DelayTime >= Time.timeSinceLevelLoad))
			{
				bIsInput = true;
				Input_DelayCheck = false;
			}
			// BossMove_Time gains 0.038 per step and passes 0.1 on the third, so the boss offset
			// flips about every third fixed step.
			if(BossMove_Time > 0.1f) {
				fBossMove *= (-1);
			
				vBossPos.x += fBossMove;
			
				BossMove_Time = 0;
			}
			BossMove_Time += 0.038f;
		
			if(bScene_start) {			//Shop으로 넘어가는 
				// fAlpha_Time passes 0.1 every fourth step (4 × 0.03), and each time the overlay
				// drops by 0.1; the fade-in ends once the alpha goes below 0.
				fAlpha_Time += 0.03f;
			
				if(fAlpha_Time > 0.1f) {
					fAlpha_Time = 0;
					fAlpha_BackMenu -= 0.1f;
					if(fAlpha_BackMenu < 0)	{
						bScene_start = false;
						fAlpha_BackMenu = 0;
					}
				}
			}
			if(bScene_end) {			//Shop으로 넘어가는 
				// Passes 0.1 every third step (3 × 0.035); when the alpha exceeds 1, the fade-out
				// ends and bSceneMove hands control to SceneMove.
				fAlpha_Time += 0.035f;
			
				if(fAlpha_Time > 0.1f) {
					fAlpha_Time = 0;
					fAlpha_BackMenu += 0.1f;
					if(fAlpha_BackMenu > 1)	{
						bScene_end = false;
						bSceneMove = true;
						fAlpha_BackMenu = 1;
					}
				}
			}
		
		
			if(bMoveBg_Check) {				//좌우 stage 버튼을 눌렀을 때
				// Advances the slide one position per fixed step, capped at 20 until moveBgTexture
				// consumes it.
				if(fMoveBg_Time > 0.01f) {
					Pos_index += 1;
					fMoveBg_Time = 0;
					if(Pos_index > 20)
						Pos_index = 20;
				}
			
				fMoveBg_Time += 0.038f;
			}
			
			// Steps the button pulse once every 0.2 s of level time and reverses at 0 and 1.
			if(fButton_AlphaTimeCheck < Time.timeSinceLevelLoad) {
				fButton_AlphaTimeCheck = Time.timeSinceLevelLoad+0.2f;
			
				if(bButton_AlphaCheck) {
					fButton_Alpha += 0.1f;
				
					if(fButton_Alpha >= 1) {
						fButton_Alpha = 1;
						bButton_AlphaCheck = false ;
					}
				
				}
				else {
					fButton_Alpha -= 0.1f;
					if(fButton_Alpha <= 0) {
						fButton_Alpha = 0;
						bButton_AlphaCheck = true ;
					}
				
				}
			}

			// One-way boss fade-in: after reaching 1 the flag stays false and this block no longer
			// runs.
			if(bBoss_AlphaCheck && fBoss_AlphaTimeCheck < Time.timeSinceLevelLoad) {
				fBoss_AlphaTimeCheck = Time.timeSinceLevelLoad+0.2f;
			
				if(bBoss_AlphaCheck) {
					fBoss_Alpha += 0.1f;
				
					if(fBoss_Alpha >= 1) {
						fBoss_Alpha = 1;
						bBoss_AlphaCheck = false ;
						fBoss_AlphaTimeCheck=0;
					}
				
				}
			}

			//BackMenu
			if(bAlpha_Check_Start) {			//Shop으로 넘어가는 
				// Init sets this flag together with bScene_start, and both share fAlpha_Time: on
				// the second step this branch raises the alpha from 1 to 1.1 and clears itself, so
				// the fade-in then starts from 1.1.
				fAlpha_Time += 0.035f;
			
				if(fAlpha_Time > 0.1f) {
					fAlpha_Time = 0;
					fAlpha_BackMenu += 0.1f;
					if(fAlpha_BackMenu > 1)	{
						bAlpha_Check_Start = false ;
					}
				}
			}
			// When the back-menu overlay fades below 0, the select view and the back menu close
			// together.
			if(bAlpha_Check_End) {			//Shop으로 넘어가는 
				fAlpha_Time += 0.035f;
			
				if(fAlpha_Time > 0.1f) {
					fAlpha_Time = 0;
					fAlpha_BackMenu -= 0.1f;
					if(fAlpha_BackMenu < 0)	{
						bSelectShow = false;
						bAlpha_Check_End = false ;
						bBakcMenu_Check = false;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Only for an area beyond progress: its background is drawn with a 50% black veil over it, and
	/// the half alpha stays in GUI.color until OnGUI resets it.
	/// </summary>
	public virtual void PaintBG() {				//배경 화면 껴주기
		if(nNowArea < nShowArea)
		{
			GUI.DrawTexture(new Rect(0, 0, screenScale.x, screenScale.y), texNowStageBG);
			
			GUI.color = GUI.color = new Color(GUI.color.r,GUI.color.g, GUI.color.b,0.5f);
			GUI.DrawTexture(new Rect(0, 0, screenScale.x, screenScale.y), texBlack);
		}
	}
	
	/// <summary>
	/// Bottom-right icons for store, option, info and home, drawn at the same spots where
	/// CheckButton places their invisible buttons; the arrows appear only where paging is possible.
	/// </summary>
	public virtual void paintButton() {				//최하단 버튼 껴주기

		//SubStage Select
		GUI.DrawTexture(new Rect(screenScale.x - 210*fIPadSacle.x, screenScale.y - 17*fIPadSacle.y, 263*fIPadSacle.x, 18*fIPadSacle.y), texSelectLine);

		GUI.DrawTexture(new Rect(screenScale.x - 175*fIPadSacle.x, screenScale.y - 40*fIPadSacle.y, 40*fIPadSacle.x, 40*fIPadSacle.y), txStore);
		GUI.DrawTexture(new Rect(screenScale.x - 125*fIPadSacle.x, screenScale.y - 40*fIPadSacle.y, 40*fIPadSacle.x, 40*fIPadSacle.y), texBakcMenu);
		GUI.DrawTexture(new Rect(screenScale.x - 80*fIPadSacle.x, screenScale.y - 42*fIPadSacle.y, 40*fIPadSacle.x, 40*fIPadSacle.y), texSkill);
		GUI.DrawTexture(new Rect(screenScale.x - 38*fIPadSacle.x, screenScale.y - 42*fIPadSacle.y, 40*fIPadSacle.x, 40*fIPadSacle.y), texHome);
		
		// The arrows are drawn fully opaque, then the previous alpha is restored.
		float OldAlpha = GUI.color.a;
		
		if(nShowArea > 1) {
			GUI.color = GUI.color = new Color(GUI.color.r,GUI.color.g, GUI.color.b,1);	
			GUI.DrawTexture(new Rect(10*fIPadSacle.x, (Screen.height - 42 * fIPadSacle.y)/2, 23*fIPadSacle.x, 42*fIPadSacle.y), texLeftButton);
			
			GUI.color = GUI.color = new Color(GUI.color.r,GUI.color.g, GUI.color.b,OldAlpha);	
		}
		
		if(nShowArea < nMaxStage) {		//MaxStage
			GUI.color = GUI.color = new Color(GUI.color.r,GUI.color.g, GUI.color.b,1);	
			GUI.DrawTexture(new Rect(screenScale.x - 33*fIPadSacle.x, (Screen.height - 42 * fIPadSacle.y)/2, 23*fIPadSacle.x, 42*fIPadSacle.y), texRightButton);
			GUI.color = GUI.color = new Color(GUI.color.r,GUI.color.g, GUI.color.b,OldAlpha);	
		}
	}
	
	/// <summary>
	/// The boss image appears only for unlocked areas and fades in with fBoss_Alpha; the area name
	/// label is always drawn at the top left.
	/// </summary>
	public virtual void PaintAniBG() {
		
		if(nNowArea >= nShowArea)
		{
			GUI.color = GUI.color = new Color(GUI.color.r,GUI.color.g, GUI.color.b,fBoss_Alpha);	
			GUI.DrawTexture(new Rect(vBossPos.x, vBossPos.y, screenScale.x, screenScale.y), texNowBoss);
			
			GUI.color = GUI.color = new Color(GUI.color.r,GUI.color.g, GUI.color.b,1);	
		}
		
		
		GUI.color = GUI.color = new Color(GUI.color.r,GUI.color.g, GUI.color.b,1);	
		GUI.DrawTexture(new Rect(5*fIPadSacle.x, 0, 211*fIPadSacle.x, 45*fIPadSacle.y), texNowStageName);
	}
	
	/// <summary>
	/// Takes a zero-based area index. In low quality it loads by name (index 0 gives stage1,
	/// stage1-2 and area01; index 9 gives area10); otherwise it reads the preloaded arrays, so the
	/// index must be 0 to 9. Then it starts the slide.
	/// </summary>
	public virtual void LoadTexture(int _nStage) {										//배경
		
			if(qualityLow){
				texTempBoss = Resources.Load("gui/Loading/image/stage" + (_nStage + 1)+"-2", typeof(Texture)) as Texture2D;		//Load 씬에서 Load시킨 Texture
				texTempStageBG = Resources.Load("gui/Loading/image/stage" + (_nStage + 1), typeof(Texture)) as Texture2D;		//Load 씬에서 Load시킨 Texture
				if(_nStage+1 < 10)
					texTempStageName = Resources.Load("gui/Loading/image/area0" + (_nStage + 1), typeof(Texture)) as Texture2D;		//Load 씬에서 Load시킨 Texture
				else
					texTempStageName = Resources.Load("gui/Loading/image/area" + (_nStage + 1), typeof(Texture)) as Texture2D;		//Load 씬에서 Load시킨 Texture
			}
			else{
				texTempBoss = txBoss[_nStage];		//Load 씬에서 Load시킨 Texture
				texTempStageBG = txStage[_nStage];		//Load 씬에서 Load시킨 Texture
				texTempStageName = txStagName[_nStage];	//Load 씬에서 Load시킨 Texture
				
			}
		
		bMoveBg_Check = true;
		// The new background reaches BgBase at once, while the GUI slide shows the transition.
		BgBase.MaterialUpdate(texTempStageBG);
		
	}
	
	/// <summary>
	/// Forward: the old image moves from 0 to -width and the new one from +width to 0 as Pos_index
	/// goes from 0 to 20. Backward: the old image moves from 0 to +width and the new one from
	/// -width to 0.
	/// </summary>
	public virtual void moveBgTexture() {
		
		if(bMoveDriect_Check) {
			GUI.DrawTexture(new Rect(Move_Pos[20-Pos_index],0, screenScale.x, screenScale.y), texNowStageBG);
			GUI.DrawTexture(new Rect(Move_Pos[20-Pos_index],0, texNowStageName.width, texNowStageName.height), texNowStageName);
			
			
			GUI.DrawTexture(new Rect(Move_Pos2[20-Pos_index],0, screenScale.x, screenScale.y), texTempStageBG);
			if(nNowArea < nShowArea)
			{
				GUI.color = GUI.color = new Color(GUI.color.r,GUI.color.g, GUI.color.b,0.5f);
				GUI.DrawTexture(new Rect(0, 0, screenScale.x, screenScale.y), texBlack);
			}
		}
		else {
				
			GUI.DrawTexture(new Rect(Move_Pos2[Pos_index],0, screenScale.x, screenScale.y), texNowStageBG);
			GUI.DrawTexture(new Rect(Move_Pos2[Pos_index],0, texNowStageName.width, texNowStageName.height), texNowStageName);
			
			GUI.DrawTexture(new Rect(Move_Pos[Pos_index],0, screenScale.x, screenScale.y), texTempStageBG);
			if(nNowArea < nShowArea)
			{
				GUI.color = GUI.color = new Color(GUI.color.r,GUI.color.g, GUI.color.b,0.5f);
				GUI.DrawTexture(new Rect(0, 0, screenScale.x, screenScale.y), texBlack);
			}
		}
		

		// At the end of the slide the state is reset and the incoming textures become current.
		if(Pos_index == 20) {
			Pos_index = 0;
			fMoveBg_Time = 0;
			bMoveBg_Check = false;
			
			ChangeTexture();
			
			
		}
	}
	
	public virtual void ChangeTexture() {							//메모리에 있는 Texture 갈아끼우기
		texNowBoss = texTempBoss;
		texNowStageBG = texTempStageBG;
		texNowStageName = texTempStageName;
		
		// Old textures are freed only if nothing still refers to them; in high quality the
		// preloaded arrays keep them loaded.
		Resources.UnloadUnusedAssets();
	}
	
	public virtual void CheckButton() {							//버튼 체크
		if(optionView.isShow)
			return;
		
		// Called from OnGUI only when no fade is running and no slide is in progress.
		int i,j,k;
		
			if(!bBakcMenu_Check) {
				
				if(nShowArea > 1 && bSelectShow == false) {
					// The button is evaluated before bMoveBg_Check, so a tap during a slide is
					// taken but does nothing.
					if(GUI.Button(leftRect, string.Empty, GUIStyle.none) && bMoveBg_Check == false) {							//이전 Stage 활성화
						touchDelta = 0;
						nShowArea -= 1;
						audioPool.PlayFxM ("click");
						if(nShowArea <= 0)
							nShowArea = 1;
						else
						{
							bMoveDriect_Check = false;
							
							LoadTexture(nShowArea-1);
						}
					}
				}
				
				if(nShowArea < nMaxStage && bSelectShow == false) {		//MaxStage
					if(GUI.Button(rightRect, string.Empty, GUIStyle.none) && bMoveBg_Check == false) {		//이후 Stage 체크
						touchDelta = 0;
						nShowArea += 1;
						
						bMoveDriect_Check = true;
						
						LoadTexture(nShowArea-1);
						
						audioPool.PlayFxM ("click");
					}
				}
				
				Check_StagIndex(nShowArea);
				
				// Option button over the option icon; once optionUI is enabled, OnGUI returns
				// early until it closes.
				if(bSelectShow == false && GUI.Button(new Rect(screenScale.x - 127*fIPadSacle.x, screenScale.y - 40*fIPadSacle.y, 44*fIPadSacle.x, 44*fIPadSacle.y), string.Empty, GUIStyle.none)) {		//option check
					optionUI.enabled = true;
					audioPool.PlayFxM ("click");
				}
				
				// Home fades out with bGameStart false, so SceneMove loads level 2.
				if(bSelectShow == false && GUI.Button(new Rect(screenScale.x - 37*fIPadSacle.x, screenScale.y - 42*fIPadSacle.y, 44*fIPadSacle.x, 44*fIPadSacle.y), string.Empty, GUIStyle.none)) {		//Home check
					
					bScene_end = true;
					bGameStart = false;
					audioPool.PlayFxM ("click");
				}
				
				// Opens the information UI, which hides this menu through the early return in
				// OnGUI.
				if(bSelectShow == false && GUI.Button(new Rect(screenScale.x - 82*fIPadSacle.x, screenScale.y - 42 *fIPadSacle.y, 44*fIPadSacle.x, 44*fIPadSacle.y), string.Empty, GUIStyle.none)) {		//skillList check
					informationUIManager.infoUIType = InfoUIType.Info;
					informationUIManager.informationUI.enabled = true;					
					print ("스킬리스트 체크");
					audioPool.PlayFxM ("click");
				}
				// Store fades out from transparent, and SceneMove then saves the page and loads
				// level 6.
				if(bSelectShow == false && GUI.Button(new Rect(screenScale.x - 177*fIPadSacle.x, screenScale.y - 40*fIPadSacle.y, 44*fIPadSacle.x, 44*fIPadSacle.y), string.Empty, GUIStyle.none)) {		//Store Check
					bIsGoStore = true;
					bScene_end = true;
					fAlpha_BackMenu = 0;
				}
				
			}
	}
	
	
	
	/// <summary>
	/// Loads the images that do not depend on the area; the rank order 0 to 5 matches the saved
	/// "Rank_s" values used by Print_StageState.
	/// </summary>
	public virtual void LoadTexture1() {		//정적 텍스쳐 로드 파트 1
	
		int i;
		txSubStage_number = new Texture2D[10];
		txSubStage_Rank = new Texture2D[6];

		texSelectLine = Resources.Load("gui/Loading/image/menubar", typeof(Texture)) as Texture2D;
		texLeftButton 		= Resources.Load("story/image/left", typeof(Texture)) as Texture2D;
		texRightButton 		= Resources.Load("story/image/right", typeof(Texture)) as Texture2D;
		
		texHome 		= Resources.Load("gui/Loading/image/menubt_home", typeof(Texture)) as Texture2D;
		texSkill 		= Resources.Load("gui/Loading/image/Menubt_Information", typeof(Texture)) as Texture2D;
		texBakcMenu 	= Resources.Load("gui/Loading/image/icon_option", typeof(Texture)) as Texture2D;

		texBlack = Resources.Load("gui/common/black", typeof(Texture)) as Texture2D;
		
		for(i=0;i<txSubStage_number.Length;i++)
			txSubStage_number[i] = Resources.Load("gui/Loading/image/SubStage_"+i, typeof(Texture)) as Texture2D;
		
		txSubStage_Box 	= Resources.Load("gui/Loading/image/stage_box", typeof(Texture)) as Texture2D;
		txSubStage_Var 	= Resources.Load("gui/Loading/image/SubStage_var", typeof(Texture)) as Texture2D;
		txSubStage_Play = Resources.Load("gui/Loading/image/SubStage_play", typeof(Texture)) as Texture2D;
		txSubStage_Rock = Resources.Load("gui/Loading/image/noframe_lock", typeof(Texture)) as Texture2D;
		
		txSubStage_Rank[0] = Resources.Load("stage/image/clear_rank_S_Select", typeof(Texture)) as Texture2D;
		txSubStage_Rank[1] = Resources.Load("stage/image/clear_rank_A", typeof(Texture)) as Texture2D;
		txSubStage_Rank[2] = Resources.Load("stage/image/clear_rank_B", typeof(Texture)) as Texture2D;
		txSubStage_Rank[3] = Resources.Load("stage/image/clear_rank_C", typeof(Texture)) as Texture2D;
		txSubStage_Rank[4] = Resources.Load("stage/image/clear_rank_D", typeof(Texture)) as Texture2D;
		txSubStage_Rank[5] = Resources.Load("stage/image/clear_rank_F", typeof(Texture)) as Texture2D;
	}
	
	/// <summary>
	/// In high quality, preloads ten area backgrounds into txStage, which LoadTexture3 and
	/// LoadTexture need.
	/// </summary>
	public virtual void LoadTexture2() {		//정적 텍스쳐 로드 파트 2
		int i;
		
		txStore		= Resources.Load("gui/Loading/image/icon_store", typeof(Texture)) as Texture2D;
		txRestart	= Resources.Load("stage/image/txRestart", typeof(Texture)) as Texture2D;

		if(!qualityLow)
		{
			txStage = new Texture2D[10];
			for(i=1;i<11;i++)
				txStage [i - 1] = Resources.Load("gui/Loading/image/stage" +i, typeof(Texture)) as Texture2D;		//Load 씬에서 Load시킨 Texture
		}
		
	}

	
	/// <summary>
	/// Must run after LoadTexture2 and Init: it uses txStage and nShowArea, which must be 1 to 10
	/// in high quality, and then sets the current area's textures and pushes the background to
	/// BgBase.
	/// </summary>
	public virtual void LoadTexture3() {		//정적 텍스쳐 로드 파트 3
		
		int i;
		
		if(qualityLow)
		{
			texNowStageBG = Resources.Load("gui/Loading/image/stage" + nShowArea, typeof(Texture)) as Texture2D;		//Load 씬에서 Load시킨 Texture
			texNowBoss = Resources.Load("gui/Loading/image/stage" + nShowArea+"-2", typeof(Texture)) as Texture2D;		//Load 씬에서 Load시킨 Texture
			if(nShowArea <10)
				texNowStageName = Resources.Load("gui/Loading/image/area0" + nShowArea, typeof(Texture)) as Texture2D;		//Load 씬에서 Load시킨 Texture
			else
				texNowStageName = Resources.Load("gui/Loading/image/area" + nShowArea, typeof(Texture)) as Texture2D;		//Load 씬에서 Load시킨 Texture
			
		}
		else{
			txBoss = new Texture2D[10];
			txStagName = new Texture2D[10];
			for(i=1;i<11;i++) {
				txBoss[i-1] = (Resources.Load("gui/Loading/image/stage"+i+"-2", typeof(Texture)))	as Texture2D;
				if(i<10)
					txStagName[i-1] = (Resources.Load("gui/Loading/image/area0"+i, typeof(Texture)))	as Texture2D;
				else
					txStagName[i-1] = (Resources.Load("gui/Loading/image/area"+i, typeof(Texture)))	as Texture2D;
			}
			
			print ("nShowArea "+ nShowArea);
			
			texNowStageBG = txStage[nShowArea-1];		//Load 씬에서 Load시킨 Texture
			texNowBoss = txBoss[nShowArea-1];		//Load 씬에서 Load시킨 Texture
			texNowStageName = txStagName[nShowArea-1];		//Load 씬에서 Load시킨 Texture
			BgBase.MaterialUpdate(texNowStageBG);
			
		}
	}
	
	public virtual void Main() {
		
	}

	/// <summary>
	/// Spinner material whose UV offset Update moves to animate the loading sprite sheet.
	/// </summary>
	public Material graphMaterial;

	public ImagePanel alarmBackground;
	public ImagePanel popup;
	public UIPanel comment;
	public ImagePanel close;
	
	public ImagePanel gloading;
	/// <summary>
	/// Stage number and zero-based page picked in Check_StagIndex, held until the gold request
	/// ends.
	/// </summary>
	public int goStageCount;
	public int goPageIndex;
	
	public bool SceneMoveFlag = false;
	/// <summary>
	/// Makes ChellengeMod write its prefs only once while SceneMove keeps calling it.
	/// </summary>
	public bool ChellengeModFlag = false;
	
	
	public TouchRect touchRect = new TouchRect();

	/// <summary>
	/// True while the gold popup is shown; Update then tests taps on the close area.
	/// </summary>
	public bool isShowAlarm = false;
	
	public ConnectState savedState;
	
	public FontExample example;
	

	/// <summary>
	/// True from stage selection until the gold request resolves or the popup is dismissed; it
	/// hides the menu and blocks swipes.
	/// </summary>
	public bool goGame = false;
	
	public Rect leftRect;
	public Rect rightRect;
	
	public LanguageTable languageTable;
	
	public OptionUI optionUI;
	
	/// <summary>
	/// Cleared after the banner is first requested in OnGUI.
	/// </summary>
	bool isAdView = true;
	
	public bool GameLevelMod_Flag;
}

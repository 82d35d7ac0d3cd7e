/*
 * Runs the main menu scene. While LoadSceneMg reports loading, FixedUpdate reacts to loading
 * texture index 3 (parse the language table, set isLoading) and index 4 (prepare the background
 * plane, particles, sinfo and starPop). Update then builds every menu panel once through
 * FontExample. After loading ends, Update plays a timed intro: a white fade, the title fading in,
 * then a shaking break effect, followed by a blinking touch prompt and the play and option labels
 * sliding in. When the option label arrives, a StateManager chain runs the plus, gift, CPI and
 * max-gold popups and leads to Close, which clears isScreenEffect so the menu touch areas work.
 * Escape handling in backPopInput and Update shares activeBackPop, backPopLock and beforeModal
 * with TouchRect's modal layer.
 */
using UnityEngine;

[System.Serializable]
public class MainMenu : MonoBehaviour
{	
	public GUICommon common;
	const  int   GAMEID = 29959;
	public const  string CURRENT_SELECT_GAME_MODE = "CURRENT_SELECT_GAME_NODE";
	public const  string LIMITED_GAME_MODE = "LIMITED_GAME_MODE";
	public StateManager stateManager;	
	/// <summary>
	/// Fetched in Awake with GetComponent; setting enabled to true opens the option or profile
	/// screen, and backPopInput reads both before reacting to Escape.
	/// </summary>
	OptionUI optionUI;
	ProfileUI profileUI;
	public UIPanel giftMessage;
	
	public GiftModule giftModule;
	public Transform sinfo;
    public ProfileControl profile;
    public int loadingIndex;
	new public Texture2D texWhite;	
	new public Texture2D texBlack;	
	public Texture2D texMenuTitle;
	public Texture2D texLogoBroke;
	public Texture2D texLabel_1;
	public Texture2D texLabel_3;
	public Texture2D texMenuImage_1;	
	/// <summary>
	/// Seconds elapsed since fEffect_StartTime, recomputed every frame in Update once loading has
	/// ended; it drives the intro timeline.
	/// </summary>
	public float     fEffect_Time;
	public float     fEffect_Alpha;	
	/// <summary>
	/// Set true in Awake, so OnGUI returns early after the policy button; ScreenEffect clears it
	/// 0.6 s after the first full-screen tap.
	/// </summary>
	public bool      fEffect_Check;
	public Texture2D tooltip;	
	/// <summary>
	/// Stays 0 until the first FixedUpdate after loading ends, which records
	/// Time.timeSinceLevelLoad here and starts the music.
	/// </summary>
	public float     fEffect_StartTime;
	/// <summary>
	/// While true, Update shakes planeTransform each frame; set during the 4 to 5 s part of the
	/// intro and cleared right after it.
	/// </summary>
	public bool      isVirbration;
	public Color     tempColor;
	
	/// <summary>
	/// Set by OnGUI when profile.isGoStage is raised; it starts the one-second black fade that
	/// precedes loading the stage scene.
	/// </summary>
	public bool isFadeIn;
	public bool isFadeInComplete;
	public bool runContinue;
	/// <summary>
	/// Set in FixedUpdate at loading texture index 3, after the language table is parsed; Update
	/// waits for it before building panels that need localized text.
	/// </summary>
	bool   isLoading;
	public int loadCount;	
	
	public AudioPoolManager audioPool;	
	
	/// <summary>
	/// Rises from 0 to 1 at one unit per second in OnGUI and is used as the black overlay's alpha.
	/// </summary>
	public float   fadeInClock;
	public bool show_rank_Check;
	public bool isStart;
	
	/// <summary>
	/// Guards the break sound and the broke panel so they start only once, even though the 4 to 5 s
	/// branch runs on many frames.
	/// </summary>
	public bool isBreakWindowsLogo;
	public bool isOpenOption;
	public bool isNewGame;
    public Transform planeTransform;
    public OptionView option;
	
	public LanguageTable languageTable;
	
	GUIStyle MyGUIStyle;
	
	Texture2D texNewGameSelect;
	Texture2D texOptionSelect;
	
	/// <summary>
	/// Shared by the three menu touch checks in Update; each Touch call re-evaluates it for a new
	/// rect, so isGenerated and isChanged must be read right after the matching call.
	/// </summary>
	public TouchRect touchRect = new TouchRect();
	public MenuStatus menuStatus = MenuStatus.None;
	Rect touchNewGameRect;
	Rect touchOptionRect;
	
	string suffix = "";
	LoadSceneMg loadScene;
	public StarPopUI starPop;
	public InfinityManager infinityManager;
	GameObject m_GVListener;
	public ImagePanel giftClose;
	public Camera uiCamera;
	public FontExample fontexample;
	bool isStartState;
	public UIPanel touch;
	public ImagePanel title;
	public ImagePanel broke;
	public ImagePanel playgame;
	public ImagePanel option_label;
	/// <summary>
	/// While true, the "touch" text blinks; a tap after 6 s clears it, and that begins the label
	/// slide-in.
	/// </summary>
	public bool isDisplayTouch = true;
	/// <summary>
	/// Final world x of both menu labels; Update stores the play label's laid-out x here before
	/// moving the label off screen.
	/// </summary>
	public float dest_x = 190;
	/// <summary>
	/// True while the intro and popup chain run; it keeps the menu touch areas and the policy
	/// button inactive. InputLock(false) in Close clears it.
	/// </summary>
	public bool isScreenEffect = true;
	public ImagePanel reservedPanel;
	public ImagePanel copyright;
	public ImagePanel gloading;
	public Material graphMaterial;
	/// <summary>
	/// Parsed in Awake from the comma-separated banner list; entries 1 and 3 are passed to
	/// showNewsBanner, and entry 2 is only logged.
	/// </summary>
	int AddressID1;
	int AddressID2;
	int AddressID3;
	/// <summary>
	/// Used only by the gift popup state, to detect the tap that moves on to the CPI popup.
	/// </summary>
	TouchRect touchRect1 = new TouchRect();
	public Info info;
	public int brightCount;
	/// <summary>
	/// Seconds counter that picks the loading spinner frame, one frame per second; Update wraps it
	/// to 0 after 12 s and ScreenEffect after 13 s.
	/// </summary>
	public float sumTime;
	/// <summary>
	/// Time of the first full-screen tap in ScreenEffect; fEffect_Check is cleared once 0.6 s have
	/// passed since then.
	/// </summary>
	public float touchFirstTime;
	public bool isTouchFirst;
	/// <summary>
	/// While true, ScreenEffect draws the loading overlay instead of the touch label; it is cleared
	/// when Gift.o reads "error" or "success".
	/// </summary>
	public bool isGiftDisplay = true;
	public bool isRequestGift = true;
	
	
	/// <summary>
	/// Loads the two solid-colour textures from Resources; the as-cast leaves a field null if the
	/// asset is missing or is not a Texture2D.
	/// </summary>
	public void LoadTexture()
	{		
		texWhite  = Resources.Load("gui/common/white", typeof(Texture2D)) as Texture2D;
		texBlack  = Resources.Load("gui/common/black", typeof(Texture2D)) as Texture2D;		
	}
	
	/// <summary>
	/// Writes isScreenEffect directly, so true blocks the menu touch areas and the policy button
	/// and lets Update's intro and label branch run again.
	/// </summary>
	public void InputLock(bool toggle)
	{
		isScreenEffect = toggle;	
	}	

	/// <summary>
	/// True while the exit confirmation popup is visible.
	/// </summary>
	public bool activeBackPop;
	public ImagePanel backPopBg;
	public ImagePanel backPopOKBtn;
	public ImagePanel backPopCancelBtn;
	public UIPanel backPopText;
	/// <summary>
	/// Modal layer that was active before the exit popup opened; it is restored whenever the popup
	/// closes.
	/// </summary>
	public int beforeModal;
	/// <summary>
	/// Set when the play, option or info area opens a sub-screen; the next Escape then closes that
	/// screen instead of opening the exit popup.
	/// </summary>
	public bool backPopLock;
    /// <summary>
    /// Assigned MODAL.THIRD in Awake, the same layer backPopInput switches TouchRect to when the
    /// popup opens.
    /// </summary>
    TouchRect backPopTouch = new TouchRect();
    public AndroidToUnity androidToUnity;
    public GoldSync goldSync;
    public bool giftPopActive;

    public CPIPopup cpiPopup;
    public PlusPopup plusPopup;
    public MaxGoldPopup maxPopup;
    public bool cpiReady;
    /// <summary>
    /// While true, backPopInput ignores Escape entirely; Close clears it.
    /// </summary>
    public bool backKeyLock;	
	public Texture2D policyTexture;

    public GameObject versionObj;
    public SysFontText versionText;
	
	/// <summary>
	/// Handles Escape once per frame. It returns at once while any touch is down, so a key release
	/// during a touch does nothing. With the popup hidden, checks run in this order: profile popup,
	/// option screen, open sub-screen, and only then is the exit popup shown.
	/// </summary>
	public void backPopInput()
	{		
		if (TouchRect.touchCount != 0 || TouchRect.onPress)
			return;

		if (backKeyLock)
		{
			return;
		}
		
		if (!activeBackPop)
		{
			if (Input.GetKeyUp(KeyCode.Escape))
			{		
				Debug.Log("Check 2 : ESC KeyUp");
				
				// An active profile popup keeps Escape for itself; nothing changes here.
				if (profileUI.infirePopActive)
				{
					Debug.Log("Check 2 : profileUI");
					return;
				}
				
				if (optionUI.enabled)
				{
					Debug.Log("Check 2 : optionUI");
					return;
				}
				
				// A sub-screen is open: Escape closes the profile and info screens and clears the
				// lock without showing the exit popup. optionUI is not touched because the case
				// above already returned when it was enabled.
				if (backPopLock)
				{
					Debug.Log("Check 2 : backPopLock");
					audioPool.PlayFxM("click");
					profileUI.enabled = false;
					backPopLock = false;
					info.enabled = false;
					return;
				}

				Debug.Log("Check 2 : Show Pop");
				
				audioPool.PlayFxM("click");
				// Saves the current modal layer for restoring later, then moves TouchRect to
				// MODAL.THIRD, the layer backPopTouch uses.
				beforeModal = TouchRect.GetCurrentModal();
				TouchRect.SetCurrentModal(TouchRect.MODAL.THIRD);
				backPopText.SetText(languageTable.GetName("exit"));
				
				activeBackPop = true;
				backPopBg.SetRenderered(true);
				backPopOKBtn.SetRenderered(true);
				backPopCancelBtn.SetRenderered(true);
				backPopText.SetRenderered(true);
			}			
		}
		else
		{
			// Escape while the popup is visible normally hides it and restores the saved modal. If
			// backPopLock is set, it only closes the sub-screens and clears the lock, and the
			// popup stays visible.
			if (Input.GetKeyUp(KeyCode.Escape))
			{
				audioPool.PlayFxM("click");
				
				if (backPopLock)
				{
					profileUI.enabled = false;
					optionUI.enabled = false;
					backPopLock = false;
					info.enabled = false;

					return;
				}

				TouchRect.SetCurrentModal(beforeModal);
				
				activeBackPop = false;
				backPopBg.SetRenderered(false);
				backPopOKBtn.SetRenderered(false);
				backPopCancelBtn.SetRenderered(false);
				backPopText.SetRenderered(false);
			}			
		}
	}
	
	/// <summary>
	/// Wires the popup state chain, looks up sibling components and scene objects, picks a font and
	/// scale, and registers the Android listener. Update and FixedUpdate depend on every reference
	/// set here.
	/// </summary>
	public void Awake()
	{
        // The list needs at least three integer entries: fewer throws IndexOutOfRangeException and
        // a non-number throws FormatException. ","[0] is the char ','.
        string[] split = UnityToAndroid.GetNewBannerAddressIDList().Split(","[0]);
        AddressID1 = int.Parse(split[0]);
        AddressID2 = int.Parse(split[1]);
        AddressID3 = int.Parse(split[2]);

        Debug.Log("Log Test ID : " + "/" + AddressID1 + "/" + AddressID2 + "/" + AddressID3);

        policyTexture = Resources.Load("GUI/main_menu/image/privacyPolicy") as Texture2D;

        //구글플레이가 아니면 고어 리소스 사용 안함!!
        if (UnityToAndroid.GetPackageName().Substring(21) != "glo")
        {
            PlayerPrefs.SetInt("GORE_MODE", 0);
        }
		// Read once here and captured by the plus popup closures below.
		bool isPlus = UnityToAndroid.IsPlus();
		maxPopup = GetComponent<MaxGoldPopup>();
		plusPopup = GetComponent<PlusPopup>();	
		State plusPopupState  = new State("PlusPopup");
		State giftPopupState = new State("GiftPopup");				
		State cpiPopupState  = new State("CPIPopup");

		stateManager = GetComponent<StateManager>();
		// Entering the plus state closes any visible exit popup, using the same steps as Escape,
		// so it cannot overlap. The plus message is sent only when isPlus.
		plusPopupState.OnStart = delegate{
			TouchRect.SetCurrentModal(beforeModal);
            activeBackPop = false;
            backPopBg.SetRenderered(false);
            backPopOKBtn.SetRenderered(false);
            backPopCancelBtn.SetRenderered(false);
            backPopText.SetRenderered(false);
            if (isPlus)
            {
                Debug.Log("isPlus GoldSync Go");
                goldSync.SendPlusMessage();
                Debug.Log("isPlus GoldSync End");
            }
        };
		// Non-plus builds go straight to the gift state. For plus builds, RETURN_OK shows the
		// popup with 5500 gold and moves goldSync to PLUS_PROECESS, so this branch runs once. The
		// state then advances when the popup reports End, or at once on FAIL, MAXGOLD_SHOW_REQ or
		// RETURN_ERROR.
		plusPopupState.OnUpdate = delegate{

			if (goldSync.state == ConnectState.RETURN_OK && isPlus)
			{
				Debug.Log("GoldSynce Result : " + goldSync.state);
				gloading.SetRenderered(false);
				plusPopup.plusPopState = PlusPopState.ShowPop;
				plusPopup.SetGold(5500);				
				goldSync.state = ConnectState.PLUS_PROECESS;
			} else if (!isPlus) {
				stateManager.Change(StateEnum.GiftPopup);				
			}
			else if(goldSync.state == ConnectState.FAIL || goldSync.state == ConnectState.MAXGOLD_SHOW_REQ || goldSync.state == ConnectState.RETURN_ERROR)
			{
				Debug.Log("GoldSynce Result : " + goldSync.state);
				stateManager.Change(StateEnum.GiftPopup);	
			} else if(goldSync.state == ConnectState.PLUS_PROECESS && plusPopup.plusPopState == PlusPopState.End)
			{
				Debug.Log("GoldSynce Result : " + goldSync.state);
				stateManager.Change(StateEnum.GiftPopup);					
			}					
		};
		// Resets goldSync to START so later states do not read this state's result, and shows the
		// spinner for the next request.
		plusPopupState.OnEnd   = delegate {
			goldSync.state = ConnectState.START;      	
			gloading.SetRenderered(true);
		};
		
		// Enabling GiftModule starts its work; its status is polled in OnUpdate.
		giftPopupState.OnStart = delegate {
			giftModule.enabled = true;
		};
		
		// Once GiftModule is disabled and status is START (after a success), a tap in the 40x40
		// area at reference (325, 95), next to where giftClose is drawn at (330, 100), moves on to
		// the CPI popup.
		giftPopupState.OnUpdate = delegate {
			
			if(giftModule.enabled == false)
			{
				if(giftModule.status == GiftStatus.START) //only touch
				{
					print("XXXXXXXX");
					touchRect1.Touch(new ARect(325, 95, 40, 40).rect);
					if(touchRect1.isGenerated)
					{
						print("change");
						stateManager.Change(StateEnum.CPIPopup);						
					}
				}
				TouchRect.Refresh();				
			}
			
			// Status is reset to START first, so this block runs once and the tap check above
			// takes over. The gold total is clamped to 0..999999: for example 999000 plus a gift
			// of 5000 is stored as 999999.
			if(giftModule.status == GiftStatus.RETURN_OK)
			{
				giftModule.status = GiftStatus.START;
				
				gloading.SetRenderered(false);
				int money = Mathf.Clamp(CommonPref.GetInt("gold") + giftModule.sumMoney, 0, 999999);
				CommonPref.SetInt("gold", money);
				
				// Flushes the new gold total to storage before the message is shown.
				CommonPref.Flush();
				GameObject.Find("Camera/AlarmBackground").GetComponent<ImagePanel>().SetRenderered(true);
				giftMessage.SetText(string.Format(languageTable.GetName("gift"), giftModule.sumMoney));
				giftMessage.SetRenderered(true);
				giftClose.SetRenderered(true);
				
				giftModule.enabled = false;
			}
			// A failed gift skips the message and goes straight to the CPI popup.
			if(giftModule.status == GiftStatus.FAIL)
			{
				giftModule.enabled = false;
				stateManager.Change(StateEnum.CPIPopup);				
			}
		};
		
		// Hides the gift message, its close icon and the alarm background, and shows the spinner
		// again for the CPI step.
		giftPopupState.OnEnd 	= delegate {
			giftMessage.SetRenderered(false);
			giftClose.SetRenderered(false);
			GameObject.Find("Camera/AlarmBackground").GetComponent<ImagePanel>().SetRenderered(false);
			gloading.SetRenderered(true);
		};
		
		cpiPopupState = new State(StateEnum.CPIPopup);		
		// Sends the gift request to the Android side and resets the popup to Ready so it waits for
		// the result.
		cpiPopupState.OnStart  = delegate {
			UnityToAndroid.requestRalratiaGift();
			cpiPopup.cpiState = CPIState.Ready;
		};
		// The spinner hides once the popup shows. Ending is turned into End before the change, so
		// the move to MaxPopup and the gold save happen once.
		cpiPopupState.OnUpdate = delegate {
			if (cpiPopup.cpiState == CPIState.ShowPop)
			{
				gloading.SetRenderered(false);
			}
			if (cpiPopup.cpiState == CPIState.Ending)
			{
				cpiPopup.cpiState = CPIState.End;
				stateManager.Change(StateEnum.MaxPopup);
				goldSync.GoldSave();
			}
		};
		cpiPopupState.OnEnd    = delegate {
		};

		State maxPopupState = new State(StateEnum.MaxPopup);		
		// Asks goldSync for the max-gold check; its result is polled in OnUpdate.
		maxPopupState.OnStart  = delegate {
			goldSync.SendGetMaxGold();	
		};
		// MAXGOLD_SHOW_REQ opens the popup and resets goldSync; RETURN_OK or RETURN_ERROR marks
		// the popup Ending and saves gold. Ending then calls Close, which ends the chain and
		// unlocks the menu.
		maxPopupState.OnUpdate = delegate {
			if (goldSync.state == ConnectState.MAXGOLD_SHOW_REQ)
			{
				gloading.SetRenderered(false);
				maxPopup.maxGoldPopState = MaxGoldPopState.ShowPop;
				goldSync.state = ConnectState.START;
			}
			if (goldSync.state == ConnectState.RETURN_OK || goldSync.state == ConnectState.RETURN_ERROR)
			{
				goldSync.state = ConnectState.START;
				maxPopup.maxGoldPopState = MaxGoldPopState.Ending;
				goldSync.GoldSave();
			}
			if (maxPopup.maxGoldPopState == MaxGoldPopState.Ending)
			{
				Close();
			}
		};
		// Leaving the max-gold state also unlocks the menu.
		maxPopupState.OnEnd    = delegate {
			Close();
		};
		
		cpiPopup  = GetComponent<CPIPopup>();		
		// Registration only; Update starts the chain with Change(StateEnum.PlusPopup) once the
		// option label has slid into place.
		stateManager.Register(plusPopupState);
		stateManager.Register(giftPopupState);
		stateManager.Register(cpiPopupState);
		stateManager.Register(maxPopupState);
		
		cpiPopup.cpiState = CPIState.Ready;		
		
		// The scene must contain an InfinityManager; FindObjectOfType returns null otherwise and
		// Init throws.
		infinityManager = (InfinityManager) FindObjectOfType(typeof(InfinityManager));
		infinityManager.Init();	
		
		goldSync = GetComponent<GoldSync>();
		
		starPop = GetComponent<StarPopUI>();
		info    = GetComponent<Info>();
		giftModule = GetComponent<GiftModule>();
		
		profileUI = GetComponent<ProfileUI>();
		optionUI = GetComponent<OptionUI>();		
		
		// Requires a scene object named loadingCamera with a LoadSceneMg component, whose
		// LoadingCheck gates both FixedUpdate and Update.
		loadScene = GameObject.Find("loadingCamera").GetComponent<LoadSceneMg>();
		loadScene.Init(0.5f);
		
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		if(Screen.width > 800)
			suffix = "";
		else
			suffix = "";
		
		LoadTexture();
        audioPool = (AudioPoolManager)GetComponent(typeof(AudioPoolManager));        

		languageTable  = GetComponent<LanguageTable>();

		planeTransform = GameObject.Find("Plane").transform;
		
		fEffect_Alpha = 1;
		fEffect_Check = true;
		
		// Built from ARect reference coordinates, so the rects scale with the screen;
		// touchOptionRect is hit-tested in Update.
		touchNewGameRect = new ARect(250, 190, 220, 40).rect;
		touchOptionRect = new ARect(250, 230, 220, 40).rect;
		// ProcessHelp reads indices 0 to 8, so the array needs all nine entries.
		LocalizingCommnet = new string[9];
		
		if(iPhoneSettings.generation == iPhoneGeneration.iPad1Gen || iPhoneSettings.generation == iPhoneGeneration.iPad2Gen ||iPhoneSettings.generation == iPhoneGeneration.iPad3Gen)
		{	
			bIaPad = true;	
		}
		
		
		if(bIaPad){
			// Integer division: a width of 1024 gives 2, 2048 gives 4, and any width under 480
			// gives 0.
			fIPadSacle = Screen.width / 480 ;
		FontPrint = new BOLDFONT((Font)Resources.Load ("Font/BareunDotumPro20", typeof( Font ) ),false);}
		else{
			fIPadSacle = 1 ;
			FontPrint = new BOLDFONT((Font)Resources.Load ("Font/BareunDotumPro13", typeof( Font ) ),false); }
		
        // Requires a scene object named AndroidToUnity; it is both the component source and the
        // listener registered with UnityToAndroid.
        m_GVListener = GameObject.Find("AndroidToUnity");
        androidToUnity = m_GVListener.GetComponent<AndroidToUnity>();
        UnityToAndroid.setUnityListerner(m_GVListener);

        // Puts the exit popup's touch checks on MODAL.THIRD, matching the layer set when the popup
        // opens.
        backPopTouch.SetSettingModal(TouchRect.MODAL.THIRD);
	}
	
	
	//번역용 텍스트 
	public string[] LocalizingCommnet;
	public bool bFlag_Sirdeath_info;
	
	//sirDeathinfo 
	public Texture2D txSirdeath_info;
	/// <summary>
	/// While true, ProcessHelp draws the help panel; its invisible buttons open and close it.
	/// </summary>
	public bool bIsSirdeath_info;
	public Texture2D txSrideath_infro_bg;
	public Texture2D txSirdeath_info_closed;
	public BOLDFONT FontPrint;
	/// <summary>
	/// Multiplies every ProcessHelp rect: 1 on non-iPad devices, and Screen.width / 480 as an
	/// integer on iPads.
	/// </summary>
	public float fIPadSacle;
	public bool bIaPad;

	public void Close()
	{
		isScreenEffect = false;
		backKeyLock = false;
		gloading.SetRenderered(false);
		
		sinfo.gameObject.active = true;
		copyright.SetRenderered(true);
		copyright.SetPosition((Screen.width - 375*ARect.rate) / 2, Screen.height -42.187508f*ARect.rate - 5);
		copyright.isRelatived = false;
		copyright.Calc();
		
		ShowRalratia();
		cpiPopup.cpiState = CPIState.End;
		
		cpiReady = false;
		InputLock(false);
		
		// Same corner as at creation, but z 0.7 instead of 1000.
		versionObj.transform.localPosition = new Vector3((Screen.width / 2f) - 5, (Screen.height / 2f) - 2, 0.7f);		
	}	
	
	/// <summary>
	/// Drives loading-time setup. Each time LoadSceneMg's TimeCheck passes, the current texture
	/// index chooses the work: 3 parses the language table, 4 prepares the scene. After loading
	/// ends, the first FixedUpdate starts the music, records the intro start time and turns on the
	/// main camera.
	/// </summary>
	public void FixedUpdate()
	{		
		if(loadScene.LoadingCheck())
		{	
			if(loadScene.TimeCheck())
			{
				int index = loadScene.Get_TextureIndex();		
				if(index == 3)
				{
					isLoading = true;
					languageTable.Init(); 
					languageTable.Parse();	
				}
				else if(index == 4)
				{						
					GameObject.Find("Plane").renderer.material.mainTexture = Resources.Load("gui/main_menu/image/character") as Texture;
					GameObject.Find("Plane").renderer.material.shader     = Shader.Find("Baked Vertex Lighting/Baked Vertex Cutout No Culling 2");
					
					Object.Instantiate(Resources.Load("Particle_Main"));
				
					// The info icon is made from a prefab, placed in the bottom-right corner 25 *
					// rate in from both edges and 50 * rate wide, and kept hidden until Close.
					sinfo = (Instantiate(Resources.Load("Prefab/ImagePrefab")) as GameObject).transform;
					sinfo.renderer.material.SetTexture("_MainTex", Resources.Load("GUI/main_menu/Image/sirdeath_info") as Texture2D );
					sinfo.renderer.material.shader = Shader.Find("Particles/Alpha Blended");
                    sinfo.gameObject.active = false;
					sinfo.position = new Vector3((Screen.width / 2f) - 25 * ARect.rate, (-Screen.height / 2f) + 25*ARect.rate, 20);
					sinfo.localScale = new Vector3(50 * ARect.rate, 1, 50 * ARect.rate);
					
					starPop.Init();
				}
			}
		}
		else
		{
			if(fEffect_StartTime == 0)
			{		
				audioPool.FadeIn();
				audioPool.PlayBackground();
				fEffect_StartTime = Time.timeSinceLevelLoad;
				GameObject.Find("Camera").camera.enabled = true; //Camera Rendering				
			}
		}
	}

	/// <summary>
	/// Runs in phases. During loading it builds the panels once and returns. After loading it
	/// handles the exit popup, plays the intro timeline, slides the labels in and then starts the
	/// popup chain. Once input is unlocked it hit-tests the menu areas. The plane shake runs in
	/// every phase after the build.
	/// </summary>
	public void Update()
	{	
		
		bool gp = true;
		if(starPop.starPopVisibled)
			starPop.TouchHandle();

		if(loadScene.LoadingCheck())
		{
			if(isLoading)
			{
				// fontexample is assigned before the panels are built, so this block runs only
				// once.
				if(fontexample == null)
				{
					fontexample = GameObject.Find("Camera").GetComponent<FontExample>();													
					
					fontexample.Create("touch", 137, 210, "TOUCH THE SCREEN", (int)(15*ARect.rate), 2);
					isDisplayTouch = true;

					info.Init();

					fontexample.CreateImage("title",146,30,364,157, "gui/main_menu/image/title" );
                    fontexample.FindImage("title").SetRect(new Rect(156, 30, 364, 157));
                    
					fontexample.CreateImage("white", 0, 0, Screen.width, Screen.height, "gui/common/white");
					fontexample.FindImage("white").SetDepth(-1);					
					fontexample.FindImage("title").SetDepth(9);
					fontexample.FindImage("title").SetAlpha(0);					
					fontexample.FindImage("title").SetRenderered(true);
					
					
					Rect rect = new Rect(215,-20,265,180);
					broke = fontexample.CreateImage("broke",rect.x,rect.y,rect.width,rect.height, "gui/main_menu/image/broke" );
					broke.SetDepth(10);					
					broke.SetRenderered(false);
					
					// The play label is placed at depth 9, its laid-out x is stored in dest_x, and
					// then it is moved to the right edge plus half its width, so it starts just
					// off screen and slides in.
					playgame = fontexample.CreateImage("playgame",190,190,290,31, "gui/main_menu/image/playgame1" );
					int depth = 9;					

					Vector3 pos = playgame.myTransform.position;
					pos.z = depth;
					playgame.myTransform.position = pos;					
					
					dest_x = playgame.myTransform.position.x;					
					
					float atX = fontexample.GetPosition(Screen.width,0).x + playgame.myTransform.localScale.x / 2;
					pos = playgame.myTransform.position;
					pos.x = atX;
					playgame.myTransform.position = pos;					

					playgame.isRelatived = false;
					
					copyright = fontexample.CreateImage("copyright",  0, 0, 375*ARect.rate, 42.1875f*ARect.rate, "gui/main_menu/image/copyright"); 
					copyright.SetDepth(90);					
					copyright.SetRenderered(false);					
					
					giftMessage = fontexample.ACreateCenter("giftMessage",  240, 160, "서버로부터 선물을 받았습니다. \n \nGold : ", 13, 0);
					giftMessage.SetRenderered(false);					
										
					giftClose = fontexample.CreateImage("giftClose", 330, 100, 28, 28, "gui/common/no1"); 
					giftClose.SetRenderered(false);					
					
					// The spinner material shows one cell of a 4x3 sheet; offset (0.25, 0.666) is
					// the second column of the top row.
					gloading = fontexample.CreateImage("network_loading",  180, 100, 120, 120, "gui/common/network_loading"); 
					gloading.SetDepth(0);
					gloading.myMaterial.shader = Shader.Find("Particles/Alpha Blended");
					gloading.SetRenderered(false);					
					graphMaterial = gloading.renderer.material;					
						graphMaterial.SetTextureOffset("_MainTex",new Vector2(0.25f, 0.666666f));
						graphMaterial.SetTextureScale("_MainTex",new Vector2(0.25f, 0.333333f));
					
					rect = new Rect(190,240,290,31);
					option_label = fontexample.CreateImage("option_label",190,rect.y,rect.width,rect.height, "gui/main_menu/image/option1" );	
					
					// The option label gets the same off-screen start as the play label and slides
					// to the same dest_x.
					atX = fontexample.GetPosition(Screen.width,0).x + option_label.myTransform.localScale.x / 2;
					pos = option_label.myTransform.position;
					pos.x = atX;	
					option_label.myTransform.position = pos;					
					
					depth = 9;
					pos = option_label.myTransform.position;
					pos.z = depth;
					option_label.myTransform.position = pos;	
					
					//팝업 초기화
					backPopBg = fontexample.CreateImage("backPopBg",90,100,300,120, "GUI/common/black" );
					backPopBg.SetDepth(1);
					backPopBg.SetRenderered(false);
					
					// The area at (280,165) in Update sits over this yes icon and quits the app;
					// the area at (161,164) sits over the no icon below and only closes the popup.
					backPopOKBtn  = fontexample.CreateImage("backPopCancel", 290, 175, 28, 28, "GUI/common/yes1" );
					backPopOKBtn.SetDepth(0);
					backPopOKBtn.SetRenderered(false);
					
					backPopCancelBtn = fontexample.CreateImage("backPopOk", 170, 175, 28, 28, "GUI/common/no1" );
					backPopCancelBtn.SetDepth(0);
					backPopCancelBtn.SetRenderered(false);
					
					backPopText = fontexample.ACreateCenter("backPopText", 240, 145, languageTable.GetName("exit"), 16, 0);
					backPopText.SetDepth(0);
					backPopText.SetRenderered(false);
										
					// The popups are initialized after the panels exist, because the popup states
					// toggle gloading and related panels.
					cpiPopup.Init();
					plusPopup.Init();
					maxPopup.Init();
					
					// Version text is on layer 8 under the FontExample transform, anchored
					// top-right 5 px from the right edge.
					versionObj = new GameObject();
					versionObj.name = "versionObj";
					versionObj.layer = 8;
					versionObj.transform.parent = fontexample.myTransform;					
					versionObj.AddComponent("SysFontText");
					versionText = versionObj.GetComponent("SysFontText") as SysFontText;
					versionText.Alignment = SysFont.Alignment.Right;
					versionText.Pivot = SysFontText.PivotAlignment.TopRight;
					versionObj.transform.localPosition = new Vector3((Screen.width / 2f) - 5, (Screen.height / 2f) - 2, 1000);
					versionText.Text = "V" + SystemSettings.getVersion();
					versionText.FontSize = (int)(10*ARect.rate);	
					versionText.MaxWidthPixels = (int)(100*ARect.rate);
				}
				// While loading is still shown, the intro, input and shake code below does not
				// run.
				return;
			}
		}
		else
		{
			
			//backPopup Key Input 			
			backPopInput();
			
			
			//backPopup Button 1
			if (activeBackPop)
			{
				// Accepting the exit popup plays the click and quits the application.
				backPopTouch.Touch(280,165,50,50);
				if (backPopTouch.isGenerated)
				{
					audioPool.PlayFxM("click");
					activeBackPop = false;
					TouchRect.Refresh();
					
					Application.Quit();
				}
				
				//backPopup Button 2
				backPopTouch.Touch(161,164,50,50);
				if (backPopTouch.isGenerated)
				{
					audioPool.PlayFxM("click");
					TouchRect.SetCurrentModal(beforeModal);
					
					activeBackPop = false;
					backPopBg.SetRenderered(false);
					backPopOKBtn.SetRenderered(false);
					backPopCancelBtn.SetRenderered(false);
					backPopText.SetRenderered(false);
					TouchRect.Refresh();
				}				
			}	
			
			fEffect_Time = Time.timeSinceLevelLoad - fEffect_StartTime;
		}
		
		// Intro timeline: from 0 to 3 s the white overlay alpha is 0.5 - t/6 (t = 1.5 gives 0.25).
		// From 3 to 4 s the title alpha is (t - 3) / 2 (t = 3.5 gives 0.25). From 4 to 5 s the
		// break plays once and the title jitters by up to 10 px horizontally and 5 px vertically.
		if (!loadScene.LoadingCheck())
		{
			if (isScreenEffect)
			{
			
				if(fEffect_Time > 0 && fEffect_Time < 3)
				{
					fontexample.FindImage("white").SetAlpha(0.5f-fEffect_Time/6);
					fontexample.FindImage("white").SetRect(new Rect(0, 0, Screen.width, Screen.height));
					fontexample.FindImage("white").Calc();
				}
				else if(fEffect_Time < 5.0f)
				{
					Rect rr = new Rect();
					
					if(fEffect_Time <= 4)
						fontexample.FindImage("title").SetAlpha((fEffect_Time - 3) / 2);
					
					if(fEffect_Time > 4)
					{
						if(!isBreakWindowsLogo)
						{
							isBreakWindowsLogo = true;
							audioPool.PlayFx("mainmenu_break_sound", 1);
							broke.SetRenderered(true);
						}
						
						isVirbration = true;
						rr = new Rect(146 + Random.Range(-10,10), 30 + Random.Range(-5,5), 364, 157);
						fontexample.FindImage("title").SetRect(rr);
					}
				}
				else
				{
					// gp is always true, so this runs on the first frame after 5 s, while
					// isVirbration is still set from the shake. It resets the title, sizes the
					// touch text and shows banner 3.
					if(isVirbration == gp)
					{
						Debug.Log("bbbbb 2");
						fontexample.FindImage("title").SetRect(new Rect(156, 30, 364, 157));
						Rect touchArea = ARect.Get(166.5f, 210, 147, 19);
						fontexample.Find("touch").SetSize((int)touchArea.width, (int)touchArea.height);
						fontexample.Find("touch").SetPosition((int)touchArea.x, (int)touchArea.y);
						Debug.Log("bbbbb 3");
						UnityToAndroid.showNewsBanner(true, AddressID3);
					}
					isVirbration = false;
					
					if(fontexample.Find("touch") != null)
					{
						if(isDisplayTouch)
						{
							// The text is hidden during whole seconds divisible by 3: for example
							// hidden from 6.0 to 6.99 s, shown from 7.0 to 8.99 s.
							if((int)Time.timeSinceLevelLoad%3 != 0)
								fontexample.Find("touch").SetRenderered(true);
							else
								fontexample.Find("touch").SetRenderered(false);
							
							if(Input.touchCount > 0 || Input.GetMouseButtonUp(0))
							{
								// Taps before 6 s, or while the exit popup is shown, leave the
								// prompt blinking.
								if(fEffect_Time >6 && !activeBackPop)
								{
									fontexample.Find("touch").SetRenderered(false);							
									isDisplayTouch = false;
								}
							}							
						}
						else
						{
							// The play label slides first at 500 * rate units per second; the
							// option label starts only after it arrives. MoveTowards lands exactly
							// on dest_x, so the equality tests end each slide.
							if(playgame.myTransform.position.x != dest_x)
							{
								float atX = Mathf.MoveTowards(playgame.myTransform.position.x, dest_x, Time.deltaTime*500*ARect.rate);
								Vector3 pos = playgame.myTransform.position;
								pos.x = atX;
								playgame.myTransform.position = pos;
							}
							else
							{		
								float atX = Mathf.MoveTowards(option_label.myTransform.position.x, dest_x, Time.deltaTime*500*ARect.rate);
								Vector3 pos = option_label.myTransform.position;
								pos.x = atX;
								option_label.myTransform.position = pos;
								
								if(option_label.myTransform.position.x == dest_x)
								{
									// isStartState makes the popup chain start only once, although
									// this branch repeats every frame.
									if (!isStartState)
									{
										isStartState = true;
										stateManager.Change(StateEnum.PlusPopup);
									}
									
									// Steps the spinner one cell per second across a 4x3 sheet:
									// sumTime 4.5 gives offset (0.25, 0.333), the second column of
									// the middle row. After 12 s sumTime wraps to 0.
									sumTime += Time.deltaTime;
									if(sumTime < 1)
									{
										graphMaterial.SetTextureOffset("_MainTex",new Vector2(0.25f, 0.666666f));
										graphMaterial.SetTextureScale("_MainTex",new Vector2(0.25f, 0.333333f));
									}
									else if(sumTime < 2)
									{
										graphMaterial.SetTextureOffset("_MainTex",new Vector2(0.50f, 0.666666f));
										graphMaterial.SetTextureScale("_MainTex",new Vector2(0.25f, 0.333333f));
									}
									else if(sumTime < 3)
									{
										graphMaterial.SetTextureOffset("_MainTex",new Vector2(0.75f, 0.666666f));
										graphMaterial.SetTextureScale("_MainTex",new Vector2(0.25f, 0.333333f));
									}
									else if(sumTime < 4)
									{
										graphMaterial.SetTextureOffset("_MainTex",new Vector2(0.00f, 0.3333333f));
										graphMaterial.SetTextureScale("_MainTex",new Vector2(0.25f, 0.333333f));
									}
									else if(sumTime < 5)
									{
										graphMaterial.SetTextureOffset("_MainTex",new Vector2(0.25f, 0.3333333f));
										graphMaterial.SetTextureScale("_MainTex",new Vector2(0.25f, 0.333333f));
									}
									else if(sumTime < 6)
									{
										graphMaterial.SetTextureOffset("_MainTex",new Vector2(0.50f, 0.3333333f));
										graphMaterial.SetTextureScale("_MainTex",new Vector2(0.25f, 0.333333f));
									}
									else if(sumTime < 7)
									{
										graphMaterial.SetTextureOffset("_MainTex",new Vector2(0.75f, 0.3333333f));
										graphMaterial.SetTextureScale("_MainTex",new Vector2(0.25f, 0.333333f));
									}
									else if(sumTime < 8)
									{
										graphMaterial.SetTextureOffset("_MainTex",new Vector2(0.00f, 0.00f));
										graphMaterial.SetTextureScale("_MainTex",new Vector2(0.25f, 0.333333f));
									}
									else if(sumTime < 9)
									{
										graphMaterial.SetTextureOffset("_MainTex",new Vector2(0.25f, 0.00f));
										graphMaterial.SetTextureScale("_MainTex",new Vector2(0.25f, 0.333333f));
									}
									else if(sumTime < 10)
									{
										graphMaterial.SetTextureOffset("_MainTex",new Vector2(0.50f, 0.00f));
										graphMaterial.SetTextureScale("_MainTex",new Vector2(0.25f, 0.333333f));
									}
									else if(sumTime < 11)
									{
										graphMaterial.SetTextureOffset("_MainTex",new Vector2(0.75f, 0.00f));
										graphMaterial.SetTextureScale("_MainTex",new Vector2(0.25f, 0.333333f));
									}
									else if(sumTime < 12)
									{
										graphMaterial.SetTextureOffset("_MainTex",new Vector2(0.00f, 0.6666667f));
										graphMaterial.SetTextureScale("_MainTex",new Vector2(0.25f, 0.333333f));
									}
									else
										sumTime = 0;
								}
							}
						}
					}
					
				}
				
			}
			
			
		}
		
		// The same random value in [-5, 5] is used for x and z, so the plane shakes diagonally;
		// otherwise x and z return to 0.
		if (isVirbration)
		{
			float atX = Random.Range(5.0f, -5.0f);			
			planeTransform.position = new Vector3(atX, planeTransform.position.y, atX);
		}	
		else
		{
			planeTransform.position = new Vector3(0, planeTransform.position.y, 0);
		}
		
        // Menu input runs only after Close unlocks the screen and while the star popup is hidden.
        // isChanged is read right after each Touch call, so each label shows its pressed texture
        // only for its own rect. Every area sets backPopLock, so Escape closes the screen it
        // opened.
        if (!isScreenEffect)
        {
            bool touch1 = false;
            bool touch2 = false;
            
            if (!starPop.starPopVisibled)
            {
                touchRect.Touch(playgame.rect);
                if (touchRect.isGenerated)
                {
                    profileUI.enabled = true;
                    backPopLock = true;
                }
                touch1 = touchRect.isChanged;


                touchRect.Touch(touchOptionRect);
                if (touchRect.isGenerated)
                {
                    optionUI.enabled = true;
                    backPopLock = true;
                }
                touch2 = touchRect.isChanged;

               if (touch1)
                    playgame.SetTexture(Resources.Load("gui/main_menu/image/playgame2", typeof(Texture2D)) as Texture2D);
                else
                    playgame.SetTexture(Resources.Load("gui/main_menu/image/playgame1", typeof(Texture2D)) as Texture2D);
               
               if (touch2)
                    option_label.SetTexture(Resources.Load("gui/main_menu/image/option2", typeof(Texture2D)) as Texture2D);
               else
                    option_label.SetTexture(Resources.Load("gui/main_menu/image/option1", typeof(Texture2D)) as Texture2D);
                    
                
                if (fontexample == null)
                    fontexample = GameObject.Find("Camera").GetComponent<FontExample>();

                // The info area is a 70 * rate square in the screen's bottom-right corner.
                touchRect.Touch(new Rect(Screen.width - (70 * ARect.rate), Screen.height - (70 * ARect.rate), 70 * ARect.rate, 70 * ARect.rate));
                if (touchRect.isGenerated)
                {
                    info.enabled = true;
                    backPopLock = true;
                }	                                
            }
			TouchRect.Refresh();
		}	
		else if (activeBackPop)
		{
			TouchRect.Refresh();
		}
	}
	
	/// <summary>
	/// Shows banner 1 and the live button when the menu unlocks; OnGUI hides both banners and the
	/// button before loading the stage.
	/// </summary>
	public void ShowRalratia()
	{
		UnityToAndroid.showNewsBanner(true, AddressID1);
		
        Debug.Log("Show News Banner3");
		UnityToAndroid.showRalratiaLiveButton(true);        
	}
	
	/// <summary>
	/// Must run inside OnGUI, since it draws with GUI.Label; the label appears only once
	/// brightCount exceeds 10.
	/// </summary>
	public void BrightTouchLabel()
	{					
		if(brightCount > 10)
			GUI.Label(new ARect(0,210, 480, 40).rect, "TOUCH THE SCREEN", common.bigCenterStyle);		
	}
	
	/// <summary>
	/// IMGUI help panel, active only when menuStatus is None. An invisible button 53 * scale in
	/// from the bottom-right corner opens it. Nine localized lines are drawn at fixed offsets, with
	/// separate iPad and non-iPad layouts. An invisible button 60 by 40 * scale larger than the
	/// close icon closes it.
	/// </summary>
	public void ProcessHelp()
	{
		if (menuStatus != MenuStatus.None)
			return;
		
		if(bIsSirdeath_info == false)
		{
			if( GUI.Button( 
					new Rect(Screen.width - (53*fIPadSacle), Screen.height - (53*fIPadSacle), txSirdeath_info.height * fIPadSacle, txSirdeath_info.width * fIPadSacle ), 			
					string.Empty, 
					GUIStyle.none) )	{					
				bIsSirdeath_info = true;					
			}
		}
		if(bIsSirdeath_info)
		{
			if ( bFlag_Sirdeath_info == false )
			{			
				bFlag_Sirdeath_info = true;
			}
			if(bIaPad){					
			GUI.DrawTexture(new Rect(  (73*fIPadSacle), (63.3f*fIPadSacle) - (10*fIPadSacle), txSrideath_infro_bg.width * fIPadSacle,( txSrideath_infro_bg.height+30)* fIPadSacle), txSrideath_infro_bg );				
				FontPrint.ShowFont(new Rect(  (75*fIPadSacle), (-30*fIPadSacle),(txSrideath_infro_bg.width-10) * fIPadSacle, (txSrideath_infro_bg.height-10) * fIPadSacle) , LocalizingCommnet[0]);
				FontPrint.ShowFont(new Rect(  (75*fIPadSacle), (0*fIPadSacle),(txSrideath_infro_bg.width-10) * fIPadSacle, (txSrideath_infro_bg.height-10) * fIPadSacle) , LocalizingCommnet[1]);
				FontPrint.ShowFont(new Rect(  (75*fIPadSacle), (20*fIPadSacle),(txSrideath_infro_bg.width-10) * fIPadSacle, (txSrideath_infro_bg.height-10) * fIPadSacle) , LocalizingCommnet[2]);
				FontPrint.ShowFont(new Rect(  (75*fIPadSacle), (40*fIPadSacle),(txSrideath_infro_bg.width-10) * fIPadSacle, (txSrideath_infro_bg.height-10) * fIPadSacle) , LocalizingCommnet[3]);
				FontPrint.ShowFont(new Rect(  (75*fIPadSacle), (65*fIPadSacle),(txSrideath_infro_bg.width-10) * fIPadSacle, (txSrideath_infro_bg.height-10) * fIPadSacle) , LocalizingCommnet[4]);
				FontPrint.ShowFont(new Rect(  (75*fIPadSacle), (95*fIPadSacle),(txSrideath_infro_bg.width-10) * fIPadSacle, (txSrideath_infro_bg.height-10) * fIPadSacle) , LocalizingCommnet[5]);
				FontPrint.ShowFont(new Rect(  (75*fIPadSacle), (125*fIPadSacle),(txSrideath_infro_bg.width-10) * fIPadSacle, (txSrideath_infro_bg.height-10) * fIPadSacle) , LocalizingCommnet[6]);
				FontPrint.ShowFont(new Rect(  (75*fIPadSacle), (150*fIPadSacle),(txSrideath_infro_bg.width-10) * fIPadSacle, (txSrideath_infro_bg.height-10) * fIPadSacle) , LocalizingCommnet[7]);
				FontPrint.ShowFont(new Rect(  (75*fIPadSacle), (170*fIPadSacle),(txSrideath_infro_bg.width-10) * fIPadSacle, (txSrideath_infro_bg.height-10) * fIPadSacle) , LocalizingCommnet[8]);
				
				GUI.DrawTexture( new Rect( (395*fIPadSacle), (65*fIPadSacle), txSirdeath_info_closed.width * fIPadSacle, txSirdeath_info_closed.height * fIPadSacle ), txSirdeath_info_closed );
				if( GUI.Button (new Rect( (365*fIPadSacle), (40), (txSirdeath_info_closed.width+60)* fIPadSacle,( txSirdeath_info_closed.height+40)* fIPadSacle),"",GUIStyle.none) )
				{
					bIsSirdeath_info = false;	
					bFlag_Sirdeath_info = false;
				}
			}else{
				GUI.DrawTexture(new Rect(  (58*fIPadSacle), (23.3f*fIPadSacle) - (10*fIPadSacle), txSrideath_infro_bg.width * fIPadSacle,( txSrideath_infro_bg.height+30)* fIPadSacle), txSrideath_infro_bg );				
				FontPrint.ShowFont(new Rect(  (60*fIPadSacle), (-70*fIPadSacle),(txSrideath_infro_bg.width-10) * fIPadSacle, (txSrideath_infro_bg.height-10)* fIPadSacle) , LocalizingCommnet[0]);
				FontPrint.ShowFont(new Rect(  (60*fIPadSacle), (-40*fIPadSacle),(txSrideath_infro_bg.width-10) * fIPadSacle, (txSrideath_infro_bg.height-10)* fIPadSacle) , LocalizingCommnet[1]);
				FontPrint.ShowFont(new Rect(  (60*fIPadSacle), (-20*fIPadSacle),(txSrideath_infro_bg.width-10) * fIPadSacle, (txSrideath_infro_bg.height-10)* fIPadSacle) , LocalizingCommnet[2]);
				FontPrint.ShowFont(new Rect(  (60*fIPadSacle), (0*fIPadSacle),(txSrideath_infro_bg.width-10) * fIPadSacle, (txSrideath_infro_bg.height-10)* fIPadSacle) , LocalizingCommnet[3]);
				FontPrint.ShowFont(new Rect(  (60*fIPadSacle), (25*fIPadSacle),(txSrideath_infro_bg.width-10) * fIPadSacle, (txSrideath_infro_bg.height-10)* fIPadSacle) , LocalizingCommnet[4]);
				FontPrint.ShowFont(new Rect(  (60*fIPadSacle), (55*fIPadSacle),(txSrideath_infro_bg.width-10) * fIPadSacle, (txSrideath_infro_bg.height-10)* fIPadSacle) , LocalizingCommnet[5]);
				FontPrint.ShowFont(new Rect(  (60*fIPadSacle), (85*fIPadSacle),(txSrideath_infro_bg.width-10) * fIPadSacle, (txSrideath_infro_bg.height-10)* fIPadSacle) , LocalizingCommnet[6]);
				FontPrint.ShowFont(new Rect(  (60*fIPadSacle), (110*fIPadSacle),(txSrideath_infro_bg.width-10) * fIPadSacle, (txSrideath_infro_bg.height-10)* fIPadSacle) , LocalizingCommnet[7]);
				FontPrint.ShowFont(new Rect(  (60*fIPadSacle), (130*fIPadSacle),(txSrideath_infro_bg.width-10) * fIPadSacle, (txSrideath_infro_bg.height-10)* fIPadSacle) , LocalizingCommnet[8]);
				
				GUI.DrawTexture( new Rect( (380*fIPadSacle), (25*fIPadSacle), txSirdeath_info_closed.width * fIPadSacle, txSirdeath_info_closed.height * fIPadSacle ), txSirdeath_info_closed );
				if( GUI.Button (new Rect( (350*fIPadSacle), (0), (txSirdeath_info_closed.width+60)* fIPadSacle,( txSirdeath_info_closed.height+40)* fIPadSacle),"",GUIStyle.none) )
				{
					bIsSirdeath_info = false;	
					bFlag_Sirdeath_info = false;
				}				
			}
		}
		
		
	}

	public void OnGUI()
	{
		// The policy link appears only for English, after the menu is unlocked and while
		// profileUI's black overlay is fully clear.
		if (!isScreenEffect && profileUI.black_alpha == 0)
		{
			if (LanguageTable.GetCurrentLanguage() == "english")
			{
				// The drawn size is 0.6 of the texture times ARect.rate, and x + width =
				// Screen.width + 3 * rate: with a 200 px texture, rate 1 and an 800 px screen, x =
				// 683 and width = 120.
				GUI.DrawTexture(
					new Rect(
						Screen.width - ((policyTexture.width * 0.6f) - 3)*ARect.rate,
						5 *ARect.rate,
						policyTexture.width*ARect.rate*0.6f,
						policyTexture.height*ARect.rate*0.6f
						),
					 policyTexture
					);

				
				if( GUI.Button(
						new Rect(
							Screen.width - ((policyTexture.width * 0.6f) - 3)*ARect.rate,
							5*ARect.rate,
							policyTexture.width*ARect.rate*0.6f,
							policyTexture.height*ARect.rate*0.6f
							),
						string.Empty, 
						GUIStyle.none )
						)
				{		
					// Opens the privacy policy page in the system browser.
					Application.OpenURL( "http://us.publisher.example/news.php?m=policy" );	
				}
			}
		}

		if(isLoading)
			return;
		if(fEffect_Check)
			return;
		// The profile screen's request to start a stage is consumed here and turned into the black
		// fade.
		if(profile.isGoStage)
		{
			isFadeIn = true;
			profile.isGoStage = false;			
		}
		// The previous GUI.color alpha is saved and restored around the overlay, so later GUI
		// calls are not tinted. At 50 frames per second the fade takes about 50 frames.
		if(isFadeIn == true)
		{		
			float alpha = GUI.color.a;		
			fadeInClock = Mathf.MoveTowards(fadeInClock, 1.0f, Time.deltaTime);				
			Color c  = GUI.color; 
			float atNum2 = fadeInClock;			
			c.a=atNum2;
			GUI.color = c;			
			
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height),texBlack);
			
			float atNum = alpha;
			Color aa  = GUI.color; 
			aa.a=atNum;
			GUI.color = aa;
			
			
			// MoveTowards returns exactly 1.0f at the end, so the equality test is met.
			if(fadeInClock == 1.0f)
				isFadeInComplete = true;
		}
		
		if(isFadeInComplete)
		{ 
			// profile.isNewGame is converted with Boo's ToBool, so any value that counts as true
			// there starts a new game before the scene changes.
			if(Boo.Lang.Runtime.RuntimeServices.ToBool(profile.isNewGame))
			{
				profile.NewGame();
			}
			
			// Hides banners 1 and 3 and the live button before leaving the menu, then loads the
			// scene at build index 4.
			UnityToAndroid.showNewsBanner(false, AddressID1);
			UnityToAndroid.showNewsBanner(false, AddressID3);
			UnityToAndroid.showRalratiaLiveButton(false);
            Debug.Log("Hide News Banner");	
			
			Application.LoadLevel(4);
		}
	}
	
	/// <summary>
	/// IMGUI form of the intro, to be called from OnGUI. The white overlay fades from 1 to 0 over 3
	/// s (t = 1.5 gives 0.5). The title alpha is t - 3 between 3 and 5 s, with jitter and a
	/// one-time break sound after 4 s. After 5 s it draws the logos and either the gift loading
	/// overlay or the tap-to-continue screen.
	/// </summary>
	public void ScreenEffect()
	{
		
			fEffect_Time = Time.timeSinceLevelLoad - fEffect_StartTime;			
			
			if(fEffect_Time < 3)
			{
				float atNum = Mathf.Lerp(1, 0, fEffect_Time / 3);								
				Color aa  = GUI.color; 
				aa.a=atNum;
				GUI.color = aa;
				
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height),texWhite);
			}
			else if(fEffect_Time < 5)
			{
				Rect rr= new Rect();
				
				
				
				float atNum = fEffect_Time - 3;
				Color aa  = GUI.color; 
				aa.a=atNum;
				GUI.color = aa;
				
				
				if(fEffect_Time > 4)
				{
					if(!isBreakWindowsLogo){
						isBreakWindowsLogo = true;
						audioPool.PlayFx("mainmenu_break_sound"	, 1);}
					
					isVirbration = true;
					rr = new ARect(520 - texMenuTitle.width  + Random.Range(-10,10), 30 + Random.Range(-5,5),  texMenuTitle.width, texMenuTitle.height).rect;
				}
				
				GUI.DrawTexture(rr,texMenuTitle);		
								
				float atNum2 = 1;
				Color bb  = GUI.color; 
				bb.a=atNum2;
				GUI.color = bb;				
			}
			else
			{
				isVirbration = false;
				
				GUI.DrawTexture(new ARect(480 - texLogoBroke.width,-20, texLogoBroke.width, texLogoBroke.height).rect, texLogoBroke);
				GUI.DrawTexture(new ARect(520 - texMenuTitle.width,30, texMenuTitle.width, texMenuTitle.height).rect, texMenuTitle);
				
				if(isGiftDisplay)
				{
					if(isRequestGift)
						isRequestGift = false;
					
					// OnGUI runs several times per frame, so time is added only on Repaint events
					// to advance the spinner once per frame.
					if (Event.current.type == EventType.Repaint)
						sumTime += Time.deltaTime;
					
					float atNum2 = 0.8f;
					Color bb  = GUI.color; 
					bb.a=atNum2;
					GUI.color = bb;
					
					GUI.DrawTexture(GetRect(170,122,140,90), (Texture)Resources.Load("gui/common/black"));
				
					bb.a = 1;
					GUI.color = bb;
					GUI.Label(GetRect(160,190,160,30), "Loading…", common.smallCenterStyle);
					// Each second selects one 0.25 x 0.25 cell of the loading sheet, starting at
					// the top-left cell. Past 13 s the counter wraps to 0 and the first cell is
					// drawn.
					if(sumTime < 1)
						GUI.DrawTextureWithTexCoords(GetRect(210,130,60,60), Resources.Load("gui/loading/image/loading_light") as Texture2D, new Rect(0.0f,0.75f, 0.25f, 0.25f));
					else if(sumTime < 2)
						GUI.DrawTextureWithTexCoords(GetRect(210,130,60,60), Resources.Load("gui/loading/image/loading_light") as Texture2D, new Rect(0.25f,0.75f, 0.25f, 0.25f));
					else if(sumTime < 3)
						GUI.DrawTextureWithTexCoords(GetRect(210,130,60,60), Resources.Load("gui/loading/image/loading_light") as Texture2D, new Rect(0.5f,0.75f, 0.25f, 0.25f));
					else if(sumTime < 4)
						GUI.DrawTextureWithTexCoords(GetRect(210,130,60,60), Resources.Load("gui/loading/image/loading_light") as Texture2D, new Rect(0.75f,0.75f, 0.25f, 0.25f));
					else if(sumTime < 5)
						GUI.DrawTextureWithTexCoords(GetRect(210,130,60,60), Resources.Load("gui/loading/image/loading_light") as Texture2D, new Rect(0.0f,0.5f, 0.25f, 0.25f));
					else if(sumTime < 6)
						GUI.DrawTextureWithTexCoords(GetRect(210,130,60,60), Resources.Load("gui/loading/image/loading_light") as Texture2D, new Rect(0.25f,0.5f, 0.25f, 0.25f));
					else if(sumTime < 7)
						GUI.DrawTextureWithTexCoords(GetRect(210,130,60,60), Resources.Load("gui/loading/image/loading_light") as Texture2D, new Rect(0.5f,0.5f, 0.25f, 0.25f));
					else if(sumTime < 8)
						GUI.DrawTextureWithTexCoords(GetRect(210,130,60,60), Resources.Load("gui/loading/image/loading_light") as Texture2D, new Rect(0.75f,0.5f, 0.25f, 0.25f));
					else if(sumTime < 9)
						GUI.DrawTextureWithTexCoords(GetRect(210,130,60,60), Resources.Load("gui/loading/image/loading_light") as Texture2D, new Rect(0.0f,0.25f, 0.25f, 0.25f));
					else if(sumTime < 9)
						GUI.DrawTextureWithTexCoords(GetRect(210,130,60,60), Resources.Load("gui/loading/image/loading_light") as Texture2D, new Rect(0.25f,0.25f, 0.25f, 0.25f));
					else if(sumTime < 10)
						GUI.DrawTextureWithTexCoords(GetRect(210,130,60,60), Resources.Load("gui/loading/image/loading_light") as Texture2D, new Rect(0.5f,0.25f, 0.25f, 0.25f));
					else if(sumTime < 11)
						GUI.DrawTextureWithTexCoords(GetRect(210,130,60,60), Resources.Load("gui/loading/image/loading_light") as Texture2D, new Rect(0.75f,0.25f, 0.25f, 0.25f));
					else if(sumTime < 12)
						GUI.DrawTextureWithTexCoords(GetRect(210,130,60,60), Resources.Load("gui/loading/image/loading_light") as Texture2D, new Rect(0.0f,0.0f, 0.25f, 0.25f));
					else if(sumTime < 13)
						GUI.DrawTextureWithTexCoords(GetRect(210,130,60,60), Resources.Load("gui/loading/image/loading_light") as Texture2D, new Rect(0.25f,0.0f, 0.25f, 0.25f));
					else
					{
						sumTime = 0;
						GUI.DrawTextureWithTexCoords(GetRect(210,130,60,60), Resources.Load("gui/loading/image/loading_light") as Texture2D, new Rect(0.0f,0.75f, 0.25f, 0.25f));
					}
					
					// Either of these two values ends the loading overlay; any other value keeps
					// it on screen.
					if(Gift.o == "error")
					{
						isGiftDisplay = false;
					}
					else if(Gift.o == "success")
					{
						isGiftDisplay = false;
					}
				}
				else
				{
					// A full-screen invisible button records the first tap; 0.6 s later
					// fEffect_Check is cleared, so OnGUI no longer returns early.
					BrightTouchLabel();					
					
					if(GUI.Button( new Rect(0, 0, Screen.width, Screen.height), 
							string.Empty, 
							GUIStyle.none ) )
					{
						isTouchFirst = true;
						touchFirstTime = Time.timeSinceLevelLoad;
					}
					
					if(isTouchFirst)
					{
						if(Time.timeSinceLevelLoad - touchFirstTime >= 0.6f)
							fEffect_Check = false;
					}
				}
			}
		
	}
	/// <summary>
	/// Keeps the open sub-screen drawing while its Display call returns true; when Display returns
	/// false, menuStatus goes back to None, which re-enables ProcessHelp.
	/// </summary>
	public void ProcessEvent()
	{				
		switch(menuStatus)
		{
		case MenuStatus.None:
			break;
		case MenuStatus.Profile:
			if( !profile.Display() )
			{				
				menuStatus = MenuStatus.None;
			}
			break;
		case MenuStatus.Option:				
			if( !option.Display() )
			{				
				menuStatus = MenuStatus.None;
			}
			break;
		}
	}
	
	
	/// <summary>
	/// Converts reference-layout coordinates to a screen rect through ARect.
	/// </summary>
	public Rect GetRect(float x, float y, float w, float h)
	{
		return new ARect(x,y,w,h).rect;
	}
	
	public void Main()
	{
		

	}
	
	
}

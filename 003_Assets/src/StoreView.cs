/*
 * Runs the store screen as one Unity component with two views on the main camera: an item-upgrade
 * view and a cash view that sells gold packs, chosen by setting Camera.main.cullingMask to
 * ITEMSHOP or CASHSHOP. Awake either builds every panel at once, when CPIView.cpiOpenFlag is set,
 * or hands the work to a LoadSceneMg whose texture steps 11 and 12 in FixedUpdate call Init and
 * build the network spinner. Update routes touches through the swappable InputFunction delegate
 * (InputDefault, InputCash or InputAlarm). Upgrade charges and gold purchases finish
 * asynchronously, and Wait, Update and FixedUpdate pick up their results by polling goldSync.state
 * and its flags. Gold totals and prices are drawn as one digit sprite per panel. An OnGUI black
 * overlay fades the screen in, and fades it out once unused assets are unloaded, before Go loads
 * the next scene.
 */
using System;
using System.Text;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// RequireComponent makes Unity add a FontExample and an AudioPoolManager when this component is
/// attached, so Init can fetch both with GetComponent. Awake also fetches CPIPopup, GoldSync,
/// StarPopUI, SkillListInStore and LanguageTable, which are not enforced here and have to be on the
/// same object.
/// </summary>
[RequireComponent(typeof(FontExample))]
[RequireComponent(typeof(AudioPoolManager))]
[Serializable]
public class StoreView : MonoBehaviour
{
	public bool isSpecialTwoExit = false;
	public bool isCustomEng = false;
	/// <summary>
	/// Bridge for server gold calls. Awake overwrites the inspector value with the GoldSync on this
	/// object. Wait, Update and FixedUpdate poll its state field every frame, and after they react
	/// to SUCCESS or ERROR they set it back to NONE.
	/// </summary>
	public GoldSync goldSync;
	
	/// <summary>
	/// Sound player. Init replaces it with the required AudioPoolManager on this object, so the
	/// inspector value matters only before Init runs.
	/// </summary>
	public AudioPoolManager audioPool;
	/// <summary>
	/// Level-up badge on the skill tab. Init creates it hidden, and UpgradeAction shows it after a
	/// combo upgrade. The paths that return from the cash view restore it from isViewSkillUp.
	/// </summary>
	public ImagePanel skillLevelUp;
	/// <summary>
	/// Set only on the CPI path of Awake. Update, FixedUpdate and OnGUI return early while it is
	/// set and gloading is still null, then clear it, so none of them runs its body before the
	/// spinner panel exists.
	/// </summary>
	public bool cpiReady = false;
		
	/// <summary>
	/// Panel factory. Created panels are found again later by name (FindImage, Find), so the names
	/// passed to CreateImage and ACreate act as keys, and DrawGoldItem uses num to make its
	/// per-tile names distinct.
	/// </summary>
	FontExample fontExample;
	ImagePanel background;
	/// <summary>
	/// Scale factor applied to the item-view coordinates in Init and TouchStoreUp. Example: the
	/// close and stage buttons sit at 950*rate ≈ 445.3 and are 60*rate ≈ 28.1 wide, and
	/// TouchStoreUp hits them with ARect(445, 5, 40, 30).
	/// </summary>
	float rate = 0.46875f;
	string suffix;
	
	ImagePanel title_bg;
	ImagePanel title_bg2;
	ImagePanel title_bg3;
	ImagePanel title_bg4;
	
	/// <summary>
	/// Reused for the four row frames cbg1 to cbg4 in Init, so the field ends up pointing at the
	/// last one.
	/// </summary>
	ImagePanel catalog_background;
	
	// Store
	ImagePanel item_gun;
	ImagePanel item_glove;
	ImagePanel item_shirt;
	ImagePanel item_shoes;
	ImagePanel item_acc;
	
	ImagePanel item_shotgun_reload;
	ImagePanel item_shotgun_power;
	ImagePanel item_shotgun_browup;
	
	ImagePanel item_machinegun_reload;
	ImagePanel item_machinegun_power;
	ImagePanel item_machinegun_sturn;
	
	ImagePanel item_skillup;
	ImagePanel item_nansa;
	ImagePanel item_nanmu;
	
	ImagePanel item_evasion;
	
	ImagePanel title_item;
	ImagePanel title_shotgun;
	ImagePanel title_machinegun;
	ImagePanel title_skill;
	
	ImagePanel yes;
	ImagePanel no;
	ImagePanel popupIAPClose;
	
	/// <summary>
	/// Localised text lookup. Awake calls languageTable.Init before Init, and the GetName calls in
	/// Init rely on that order.
	/// </summary>
	LanguageTable languageTable;

	ImagePanel comment_back;
	ImagePanel price_back;
	
	ImagePanel gold;
	ImagePanel goldPlus;
	
	ImagePanel popup;
	UIPanel itemTitle;
	UIPanel itemCost;
	UIPanel itemComment;
	ImagePanel itemBackground;
	UIPanel message;
	UIPanel moneyAlarm;
	
	ImagePanel popupYes;
	ImagePanel popupNo;
	
	ImagePanel CenterMessage;
	
	UIPanel noMoneyItemTitle;
	UIPanel noMoneyItemCost;
	
	ImagePanel popupClose;
	ImagePanel smallPopup;
	UIPanel rankAlarm;
	
	/// <summary>
	/// Top-bar gold digits, read left to right. The end of Init calls RefreshMyGold, which
	/// retextures and hides these panels and replaces the starting textures given here.
	/// </summary>
	ImagePanel num0;
	ImagePanel num1;
	ImagePanel num2;
	ImagePanel num3;
	ImagePanel num4;
	ImagePanel num5;
	ImagePanel num6;
	ImagePanel num7;
	ImagePanel num8;
	ImagePanel num9;
	
	/// <summary>
	/// Price digits for the selected item, filled by RefreshPriceGold.
	/// </summary>
	ImagePanel nums0;
	ImagePanel nums1;
	ImagePanel nums2;
	ImagePanel nums3;
	ImagePanel nums4;
	ImagePanel nums5;
	ImagePanel nums6;
	ImagePanel nums7;
	
	/// <summary>
	/// Highlight frame placed over the icon last touched in InputDefault. ClearContent hides it,
	/// and each selection shows it again.
	/// </summary>
	ImagePanel item_click;
	public ImagePanel[] price_nums;
	/// <summary>
	/// Holds item levels, costs and the upgrade status. Init replaces it with a fresh ItemManager,
	/// and InputDefault reads its errorStatus each frame through GetStatus.
	/// </summary>
	public ItemManager manager;
	
	/// <summary>
	/// Close button on layer 9, so only the cash view draws it. It sits at the same spot as
	/// goStage, and the shared hit box in TouchStoreUp serves both.
	/// </summary>
	ImagePanel close;
	
	ImagePanel gold_small;
	
	/// <summary>
	/// Upgrade button art over price_back. RefreshPriceGold sets its tint on every call: grey
	/// normally, darker once the selected item is at max level.
	/// </summary>
	ImagePanel upgrade;
	ImagePanel goStage;
	ImagePanel goGame;
	
	/// <summary>
	/// When true, Go leaves for the game (challenge or story mode) instead of stage select. The
	/// next-game button in TouchStoreUp and the AutoMod check in OnGUI set it.
	/// </summary>
	public bool nextGoToggle = false;
	/// <summary>
	/// stageAllClear and firstStage are both read from BinaryPref in Init. When either is true, the
	/// next-game button goGame is not created and TouchStoreUp skips its hit box.
	/// </summary>
	public bool stageAllClear = false ;
	public bool firstStage = false;
	/// <summary>
	/// Camera culling masks are per-layer bitmasks: 1280 sets bits 8 and 10, and 1536 sets bits 9
	/// and 10. Panels on layer 10 show in both views, panels on layer 8 only under ITEMSHOP and
	/// panels on layer 9 only under CASHSHOP. Exit and TouchStoreUp also treat 1024 (bit 10 alone)
	/// like ITEMSHOP.
	/// </summary>
	readonly int ITEMSHOP = 1280;
	readonly int CASHSHOP = 1536;
	
	/// <summary>
	/// Free-cash icon in the top-left corner. It is made visible when the cash view opens and
	/// hidden on return. The 50x50 corner hit box in InputCash opens the CPI scene.
	/// </summary>
	public ImagePanel cpiBtn;
	public CPIPopup cpiPopup;
	public GameObject m_GVListener;
	
	public string select = string.Empty;
	public int current_gold;
	/// <summary>
	/// Config text that Init feeds to the ItemManager: registeredTypes first through
	/// RegisterPropertyNames, then storeConfig through ParseConfig.
	/// </summary>
	public TextAsset storeConfig;
	public TextAsset registeredTypes;
	
	/// <summary>
	/// Loading-screen driver taken from the loadingCamera object when Awake takes the non-CPI path.
	/// It stays null on the CPI path, and FixedUpdate checks for null before using it.
	/// </summary>
	LoadSceneMg loadScene;
	/// <summary>
	/// Which nansa detail page is shown: 0 is the current stats, 1 is the next-level stats.
	/// SetWeaponContent resets it, and the arrow buttons in Update flip it.
	/// </summary>
	public int nansaPage = 0;
	/// <summary>
	/// Limits the AutoMod jump in OnGUI to one trigger per store visit.
	/// </summary>
	public bool AutomodFlag = false;
	//inapp
	public UIPanel inAppAlarm;
	/// <summary>
	/// Popup frame for the over-limit message from InputInApp. Init puts it on layer 9, so it
	/// appears only in the cash view.
	/// </summary>
	public ImagePanel inAppPopup;
	/// <summary>
	/// Purchase state. NONE lets the cash view take taps. CONNECTED means a purchase request is out
	/// and Update animates the spinner. MAX means the over-limit popup is open. Exit and
	/// TouchStoreUp leave the cash view only when it is NONE.
	/// </summary>
	public InAppPurchaseStatus IAPStatus;
	/// <summary>
	/// Seconds into the 12-cell spinner cycle. FixedUpdate and Update both advance it, and
	/// InputCash resets it before a purchase so the animation starts from its first cell.
	/// </summary>
	public float sumTime = 0;
	/// <summary>
	/// True while the buy-confirmation popup is open. InputCash then tests only its Yes and No
	/// buttons, and Exit and TouchStoreUp will not leave the cash view.
	/// </summary>
	bool isShowInApp = false;
	public string[] productIds;
	bool isShowInAppAlawrm = false;
	/// <summary>
	/// Pack chosen in ShowInApp. The Yes handler in InputCash sends this index with
	/// SendBuyItemAndroidRequest.
	/// </summary>
	int inAppIndex = 0;
	/// <summary>
	/// Maps an item's real name to its display code. Numbers 1 to 20 use the L-prefixed code, and
	/// numbers 21 to 40 restart at 1 with the M prefix. Awake fills the table.
	/// </summary>
	public Dictionary<string, string> itemNameTable = new Dictionary<string, string>();
	
	public UIPanel[] item_level;

	public ImagePanel store_bar_upgrade;
	public ImagePanel store_bar_no;
	
	public ImagePanel store_bar_upgrade_eng;
	public ImagePanel store_bar_no_eng;
	public UIPanel alarmMessage;
	public ImagePanel middlePopup;
	
	/// <summary>
	/// Level-label keys drawn by SetIconLevels. The first five are equipment, the next nine form
	/// the three three-item skill rows, and the last is evasion. Awake replaces this array with its
	/// own.
	/// </summary>
	public string[] iconNames =
	{
		"gunLv",
		"gloveLv",
		"shirtLv",
		"shoesLv",
		"accLv",
		
		"shotgun_cooldownLv",
		"shotgun_attackLv",
		"shotgun_blowupLv",
		
		"machinegun_cooldownLv",
		"machinegun_attackLv",
		"machinegun_sturnLv",
		
		"comboLv",
		"nansaLv",
		"nanmuLv",		
		"evasionLv"
	};
	
	public ImagePanel englishPopupClose;
	
	public ImagePanel shop;
	public ImagePanel skillList;
	public UIPanel firstComment1;
	public UIPanel firstComment2;
	/// <summary>
	/// Page of the intro text shown before the first selection: 0 shows firstComment1 with the
	/// right arrow, 1 shows firstComment2 with the left arrow.
	/// </summary>
	public int firstPosition = 0;
	public int commentPosition = 0;
	/// <summary>
	/// False until the first item is selected, and while it is false Update runs the intro pager.
	/// ClearFirstComment hides the intro and sets it true, and SetWeaponContent also sets it for
	/// combo.
	/// </summary>
	public bool isFirstPush = false;
	
	public ImagePanel leftButton;
	public ImagePanel nextButton;
	public UIPanel selectItemComment;
	public UIPanel upgradeText;
	public UIPanel selectItemName;
	
	public UIPanel selectItemProperty;
	public UIPanel selectItemProperty1;
	public UIPanel selectItemProperty2;
	
	public ImagePanel nextItemImage;
	public UIPanel nextLevel;
	
	public UIPanel nextItemProperty;
	public UIPanel nextItemProperty1;
	public UIPanel nextItemProperty2;
	
	/// <summary>
	/// Running counter that DrawGoldItem increments before naming each cash tile's panels, so the
	/// six tiles get numbers 1 to 6 and distinct names.
	/// </summary>
	public int num;
	
	public UIPanel selectItemNextLevel;
	public UIPanel selectItemNextProperty;
	public TouchRect upgradeTouch = new TouchRect();
	public StoreController controller;
	
	public int touchCount;
	public Vector2 position;
	public TouchPhase phase;
	
	public Rect[] itemRects;
	public Rect[] shotgunRects;
	public Rect[] machinegunRects;
	public Rect[] skillRects;
	public UIPanel[] selectItemComboComment;
	public UIPanel selectCurrentItemLevel;
	public UIPanel selectCurrentItemTitle;
	public string comboContent;
	/// <summary>
	/// Index of the last ten-line block of combo text after the first six lines; SetWeaponContent
	/// sets it.
	/// </summary>
	public int endPosition;
	public int currentPosition;
	
	/// <summary>
	/// Each touch group has its own TouchRect. A group calls Touch for each of its rects, reads
	/// isGenerated right after each call and ends with TouchLast. InputDefault also uses
	/// itemTouchRect for the PAY and RANK popups.
	/// </summary>
	public TouchRect itemTouchRect = new TouchRect();
	public TouchRect shotgunTouchRect = new TouchRect();
	public TouchRect machinegunTouchRect = new TouchRect();
	public TouchRect skillTouchRect = new TouchRect();
	public TouchRect storeUpRTouchect = new TouchRect();
	
	/// <summary>
	/// Per-frame input handler chosen by screen state: InputDefault for the item view, InputCash
	/// for the cash view and InputAlarm while an error popup is open. Update calls it each frame
	/// once loading is over.
	/// </summary>
	System.Action InputFunction;
	/// <summary>
	/// Key of the selected item (gun, shotgun_attack, combo and so on). It is null until the first
	/// selection, and RefreshPriceGold and the upgrade touch both treat null as nothing selected.
	/// </summary>
	string selectName;
	/// <summary>
	/// Records that a combo upgrade showed the skill badge, so returning from the cash view can
	/// show it again.
	/// </summary>
	public bool isViewSkillUp = false;
	/// <summary>
	/// Makes Wait send the gold deduction only once per upgrade. It is cleared when the request
	/// succeeds or fails.
	/// </summary>
	public bool isSend = false;
	public bool isShownError = false;
	
	Rect closedRect;
	/// <summary>
	/// Reused for every top-bar hit box in TouchStoreUp; one TouchLast at the end closes the whole
	/// sequence.
	/// </summary>
	TouchRect closedTouchRect = new TouchRect();

	Camera myCamera;
	/// <summary>
	/// Set once the exit fade to stage select starts; while it is set, Update stops routing input.
	/// </summary>
	bool isLoadingStageSelect;
	
	/// <summary>
	/// Normal and pressed textures, loaded once in Init. TouchStoreUp swaps them while a top-bar
	/// button is held.
	/// </summary>
	Texture2D buttonClose1;
	Texture2D buttonClose2;
	
	Texture2D buttonGoStage1;
	Texture2D buttonGoStage2;
	Texture2D buttonGoGame1;
	Texture2D buttonGoGame2;
	
	/// <summary>
	/// The Resources.UnloadUnusedAssets operation started with each fade-out. OnGUI waits for
	/// isDone before leaving the scene.
	/// </summary>
	AsyncOperation asyncOperation;
	SkillListInStore skillListInStore;
	/// <summary>
	/// Box near the gold-plus button that switches to the cash view; Awake builds it.
	/// </summary>
	Rect arect;
	/// <summary>
	/// True until FixedUpdate's first frame after loading ends. While true, it blocks input in
	/// Update and the BUSY spinner in FixedUpdate.
	/// </summary>
	public bool isLoading = true;
	public StarPopUI starPop;
	/// <summary>
	/// True while an upgrade or limit error popup is up. InputAlarm then only closes the popup
	/// instead of fading out, and Update skips the rest of its input work after calling
	/// InputFunction.
	/// </summary>
	public bool isShowGoldError = false;
	bool isSwitch;
	
	/// <summary>
	/// Network spinner, built in Awake on the CPI path or by loading step 12 in FixedUpdate. Most
	/// code uses it without a null check, and the cpiReady guards wait until it exists.
	/// </summary>
	public ImagePanel gloading;
	
	public TouchRect touchAlarmRect = new TouchRect();
	
	/// <summary>
	/// Spinner material whose texture offset steps through a 4x3 sprite sheet, each cell 0.25 by
	/// 0.333 of the texture.
	/// </summary>
	public Material graphMaterial;
	
	bool isFadeIn;
	bool isFadeOut;
	
	/// <summary>
	/// Time.timeSinceLevelLoad when the current fade started; OnGUI turns the seconds elapsed since
	/// then into overlay alpha.
	/// </summary>
	public float fadeTime;
	
	public TouchRect touchCommentRect = new TouchRect();
	
	public UIPanel MaxGold;
	
	TouchRect touchCashRect = new TouchRect();
	
	/// <summary>
	/// Starts with the item-view handler, so Update has a handler before any view switch.
	/// </summary>
	public StoreView()
	{
		InputFunction = new System.Action(this.InputDefault);
	}
	
	/// <summary>
	/// Reports the ItemManager's errorStatus, which decides what InputDefault and TouchStoreUp do
	/// this frame.
	/// </summary>
	public virtual StoreStatus GetStatus()
	{
		return manager.errorStatus;
	}
	
	/// <summary>
	/// Draws the stored gold with one sprite per digit. Example: 4520 gives "4520", so num0 to num3
	/// show 4, 5, 2 and 0 and num4 to num7 are hidden. Digits past the eighth are not drawn.
	/// </summary>
	public virtual void RefreshMyGold() 
	{
		string gold = BinaryPref.GetInt("gold").ToString();
		int i = 0;
		ImagePanel[] p = new ImagePanel[8];
		p[0] = num0;
		p[1] = num1;
		p[2] = num2;
		p[3] = num3;
		p[4] = num4;
		p[5] = num5;
		p[6] = num6;
		p[7] = num7;
		
		for (; i < 8; i++) 
		{	
			if (i < gold.Length) 
			{
				p[i].SetTexture((Texture2D)Resources.Load("GUI/Loading/image/substage_" + gold[i]));
				p[i].SetRenderered(true);
			} 
			
			else 
			{
				p[i].SetRenderered(false);
			}
		}
	}
	
	/// <summary>
	/// Entry point for tapping a gold pack. Taps are ignored while a purchase is CONNECTED or the
	/// limit popup is open. If stored gold plus the pack's Define.inAppGold amount would pass
	/// 999999, the limit popup opens and IAPStatus becomes MAX; otherwise the confirmation popup
	/// opens. Example: with 998000 gold, any pack over 1999 gold hits the limit.
	/// </summary>
	public virtual void InputInApp(int index) 
	{
		if (IAPStatus != InAppPurchaseStatus.CONNECTED && IAPStatus != InAppPurchaseStatus.MAX) 
		{
			if (BinaryPref.GetInt("gold") + Define.inAppGold[index] > 999999) 
			{
				IAPStatus = InAppPurchaseStatus.MAX;
				inAppPopup.SetRenderered(true);
				MaxGold.SetRenderered(true);
				// The message is formatted with 999999, the same cap used in the check above and
				// in Awake.
				MaxGold.SetText(string.Format (languageTable.GetName("limit_greater"), 999999));
				MaxGold.SetCenter();
				popupClose.SetRenderered(true);
			}
			
			else 
			{
				isShowInApp = true;
				ShowInApp(index);
			}
		}
	}
	
	/// <summary>
	/// Builds and opens the buy-confirmation popup for pack index 0 to 5. The template comes from
	/// the language table and is formatted with the hard-coded gold amount for that index and
	/// Define.PurchasePay[index]; any other index leaves the text null. The index is kept in
	/// inAppIndex for InputCash.
	/// </summary>
	public virtual void ShowInApp(int index) 
	{
		string content = string.Empty;
		// Chooses between two templates using the part of the Android package name from character
		// 21 on. A name shorter than 21 characters makes Substring throw.
		if (UnityToAndroid.GetPackageName().Substring(21) == "glo")
		{
			content = languageTable.GetName("goldusd");
		}
		
		else 
		{
			content = languageTable.GetName("gold");
		}
		
		
		string str = null;
		switch (index) 
		{
		case 0:
			str = String.Format(content, 1000, Define.PurchasePay[0]);
			break;
		case 1:
			str = String.Format(content, 3000, Define.PurchasePay[1]);
			break;
		case 2:
			str = String.Format(content, 5500, Define.PurchasePay[2]);
			break;
		case 3:
			str = String.Format(content, 12000, Define.PurchasePay[3]);
			break;
		case 4:
			str = String.Format(content, 39000, Define.PurchasePay[4]);
			break;
		case 5:
			str = String.Format(content, 75000, Define.PurchasePay[5]);
			break;
		}
		
		popup.SetRenderered(true);
		popupYes.SetRenderered(true);
		popupNo.SetRenderered(true);
		inAppIndex = index;
		
		inAppAlarm.SetRenderered(true);
		inAppAlarm.SetText(str);
		inAppAlarm.SetCenter();
	}
	
	/// <summary>
	/// Shows the next-level cost of the selected item with the price digit panels and re-tints the
	/// upgrade button. With nothing selected, or with the item at max level, the digit string is
	/// empty and all eight panels are hidden. Example: a next cost of 1500 shows nums0 to nums3 and
	/// hides the rest.
	/// </summary>
	public virtual void RefreshPriceGold() 
	{
		ImagePanel[] p = new ImagePanel[8];
		p[0] = nums0;
		p[1] = nums1;
		p[2] = nums2;
		p[3] = nums3;
		p[4] = nums4;
		p[5] = nums5;
		p[6] = nums6;
		p[7] = nums7;
		
		int i = 0;
		string gold = string.Empty;
		
		// Resets the tint to normal grey first; only the max-level branch below darkens it.
		upgrade.myMaterial.SetColor("_TintColor", new Color(0.5f,0.5f,0.5f));
		
		if (selectName == null) 
		{
			gold = string.Empty;
		} 
		
		else if (manager.IsMax(selectName)) 
		{
			gold = string.Empty;
			upgrade.myMaterial.SetColor("_TintColor", new Color(0.15f,0.15f,0.15f));
		} 
		
		else 
		{
			gold = manager.FindNextItem(selectName).cost.ToString();
		}
		
		for (; i < 8; i++) 
		{
			if (i < gold.Length) 
			{
				p[i].SetTexture((Texture2D)Resources.Load("GUI/Loading/image/substage_" + gold[i]));
				p[i].SetRenderered(true);
			} 
			
			else 
			{
				p[i].SetRenderered(false);
			}
		}
	}
	
	public virtual void RefreshAlarmGoldl() 
	{
	}
	
	/// <summary>
	/// Unless the store was opened from the CPI scene, asks the server for the gold limit.
	/// FixedUpdate reads the answer (MaxGoldError, MaxGoldCheck or SUCCESS) once loading ends.
	/// </summary>
	public virtual void Start() 
	{
        if (!CPIView.cpiOpenFlag) 
		{
			goldSync.SendGetMaxGold();
		}
	}
	
	/// <summary>
	/// Wires the Android listener and the CPI popup, caches components, clamps stored gold to
	/// 999999 and fills the name tables. On the CPI path it then builds the whole store at once and
	/// opens straight into the cash view; otherwise it starts the loading screen and leaves Init to
	/// FixedUpdate. Any exception inside the try block is printed, and the rest of the block is
	/// skipped.
	/// </summary>
	public virtual void Awake() 
	{
		Debug.Log("GVListener Init1");
        m_GVListener = GameObject.Find("AndroidToUnity");
		UnityToAndroid.setUnityListerner(m_GVListener);
		Debug.Log("GVListener Init2");
		
        cpiPopup = GetComponent<CPIPopup>();
		cpiPopup.Init();
		
		try 
		{	
			goldSync = GetComponent<GoldSync>();
			productIds = Define.PID;
			
			starPop = GetComponent<StarPopUI>();
			
			arect = new ARect(340, 5, 55, 35).rect;
			skillListInStore = GetComponent<SkillListInStore>();
			
			// Caps stored gold at the same 999999 limit that InputInApp enforces for purchases.
			if (BinaryPref.GetInt("gold") > 999999)
				BinaryPref.SetInt("gold", 999999);
	
			IAPStatus = InAppPurchaseStatus.NONE;
			
			// Keys are the item's real name, which is the item name plus a version number.
			// Example: gun23 maps to the third code of the M series.
			itemNameTable["gun1"] = "LGN-1";
			itemNameTable["gun2"] = "LGN-2";
			itemNameTable["gun3"] = "LGN-3";
			itemNameTable["gun4"] = "LGN-4";
			itemNameTable["gun5"] = "LGN-5";
			itemNameTable["gun6"] = "LGN-6";
			itemNameTable["gun7"] = "LGN-7";
			itemNameTable["gun8"] = "LGN-8";
			itemNameTable["gun9"] = "LGN-9";
			itemNameTable["gun10"] = "LGN-10";
			itemNameTable["gun11"] = "LGN-11";
			itemNameTable["gun12"] = "LGN-12";
			itemNameTable["gun13"] = "LGN-13";
			itemNameTable["gun14"] = "LGN-14";
			itemNameTable["gun15"] = "LGN-15";
			itemNameTable["gun16"] = "LGN-16";
			itemNameTable["gun17"] = "LGN-17";
			itemNameTable["gun18"] = "LGN-18";
			itemNameTable["gun19"] = "LGN-19";
			itemNameTable["gun20"] = "LGN-20";
			itemNameTable["gun21"] = "MGN-1";
			itemNameTable["gun22"] = "MGN-2";
			itemNameTable["gun23"] = "MGN-3";
			itemNameTable["gun24"] = "MGN-4";
			itemNameTable["gun25"] = "MGN-5";
			itemNameTable["gun26"] = "MGN-6";
			itemNameTable["gun27"] = "MGN-7";
			itemNameTable["gun28"] = "MGN-8";
			itemNameTable["gun29"] = "MGN-9";
			itemNameTable["gun30"] = "MGN-10";
			itemNameTable["gun31"] = "MGN-11";
			itemNameTable["gun32"] = "MGN-12";
			itemNameTable["gun33"] = "MGN-13";
			itemNameTable["gun34"] = "MGN-14";
			itemNameTable["gun35"] = "MGN-15";
			itemNameTable["gun36"] = "MGN-16";
			itemNameTable["gun37"] = "MGN-17";
			itemNameTable["gun38"] = "MGN-18";
			itemNameTable["gun39"] = "MGN-19";
			itemNameTable["gun40"] = "MGN-20";
			
			itemNameTable["glove1"] = "LGV-1";
			itemNameTable["glove2"] = "LGV-2";
			itemNameTable["glove3"] = "LGV-3";
			itemNameTable["glove4"] = "LGV-4";
			itemNameTable["glove5"] = "LGV-5";
			itemNameTable["glove6"] = "LGV-6";
			itemNameTable["glove7"] = "LGV-7";
			itemNameTable["glove8"] = "LGV-8";
			itemNameTable["glove9"] = "LGV-9";
			itemNameTable["glove10"] = "LGV-10";
			itemNameTable["glove11"] = "LGV-11";
			itemNameTable["glove12"] = "LGV-12";
			itemNameTable["glove13"] = "LGV-13";
			itemNameTable["glove14"] = "LGV-14";
			itemNameTable["glove15"] = "LGV-15";
			itemNameTable["glove16"] = "LGV-16";
			itemNameTable["glove17"] = "LGV-17";
			itemNameTable["glove18"] = "LGV-18";
			itemNameTable["glove19"] = "LGV-19";
			itemNameTable["glove20"] = "LGV-20";
			itemNameTable["glove21"] = "MGV-1";
			itemNameTable["glove22"] = "MGV-2";
			itemNameTable["glove23"] = "MGV-3";
			itemNameTable["glove24"] = "MGV-4";
			itemNameTable["glove25"] = "MGV-5";
			itemNameTable["glove26"] = "MGV-6";
			itemNameTable["glove27"] = "MGV-7";
			itemNameTable["glove28"] = "MGV-8";
			itemNameTable["glove29"] = "MGV-9";
			itemNameTable["glove30"] = "MGV-10";
			itemNameTable["glove31"] = "MGV-11";
			itemNameTable["glove32"] = "MGV-12";
			itemNameTable["glove33"] = "MGV-13";
			itemNameTable["glove34"] = "MGV-14";
			itemNameTable["glove35"] = "MGV-15";
			itemNameTable["glove36"] = "MGV-16";
			itemNameTable["glove37"] = "MGV-17";
			itemNameTable["glove38"] = "MGV-18";
			itemNameTable["glove39"] = "MGV-19";
			itemNameTable["glove40"] = "MGV-20";
			
			itemNameTable["shirt1"] = "LBA-1";
			itemNameTable["shirt2"] = "LBA-2";
			itemNameTable["shirt3"] = "LBA-3";
			itemNameTable["shirt4"] = "LBA-4";
			itemNameTable["shirt5"] = "LBA-5";
			itemNameTable["shirt6"] = "LBA-6";
			itemNameTable["shirt7"] = "LBA-7";
			itemNameTable["shirt8"] = "LBA-8";
			itemNameTable["shirt9"] = "LBA-9";
			itemNameTable["shirt10"] = "LBA-10";
			itemNameTable["shirt11"] = "LBA-11";
			itemNameTable["shirt12"] = "LBA-12";
			itemNameTable["shirt13"] = "LBA-13";
			itemNameTable["shirt14"] = "LBA-14";
			itemNameTable["shirt15"] = "LBA-15";
			itemNameTable["shirt16"] = "LBA-16";
			itemNameTable["shirt17"] = "LBA-17";
			itemNameTable["shirt18"] = "LBA-18";
			itemNameTable["shirt19"] = "LBA-19";
			itemNameTable["shirt20"] = "LBA-20";
			itemNameTable["shirt21"] = "MBA-1";
			itemNameTable["shirt22"] = "MBA-2";
			itemNameTable["shirt23"] = "MBA-3";
			itemNameTable["shirt24"] = "MBA-4";
			itemNameTable["shirt25"] = "MBA-5";
			itemNameTable["shirt26"] = "MBA-6";
			itemNameTable["shirt27"] = "MBA-7";
			itemNameTable["shirt28"] = "MBA-8";
			itemNameTable["shirt29"] = "MBA-9";
			itemNameTable["shirt30"] = "MBA-10";
			itemNameTable["shirt31"] = "MBA-11";
			itemNameTable["shirt32"] = "MBA-12";
			itemNameTable["shirt33"] = "MBA-13";
			itemNameTable["shirt34"] = "MBA-14";
			itemNameTable["shirt35"] = "MBA-15";
			itemNameTable["shirt36"] = "MBA-16";
			itemNameTable["shirt37"] = "MBA-17";
			itemNameTable["shirt38"] = "MBA-18";
			itemNameTable["shirt39"] = "MBA-19";
			itemNameTable["shirt40"] = "MBA-20";
			
			itemNameTable["shoes1"] = "LS-1";
			itemNameTable["shoes2"] = "LS-2";
			itemNameTable["shoes3"] = "LS-3";
			itemNameTable["shoes4"] = "LS-4";
			itemNameTable["shoes5"] = "LS-5";
			itemNameTable["shoes6"] = "LS-6";
			itemNameTable["shoes7"] = "LS-7";
			itemNameTable["shoes8"] = "LS-8";
			itemNameTable["shoes9"] = "LS-9";
			itemNameTable["shoes10"] = "LS-10";
			itemNameTable["shoes11"] = "LS-11";
			itemNameTable["shoes12"] = "LS-12";
			itemNameTable["shoes13"] = "LS-13";
			itemNameTable["shoes14"] = "LS-14";
			itemNameTable["shoes15"] = "LS-15";
			itemNameTable["shoes16"] = "LS-16";
			itemNameTable["shoes17"] = "LS-17";
			itemNameTable["shoes18"] = "LS-19";
			itemNameTable["shoes19"] = "LS-19";
			itemNameTable["shoes20"] = "LS-20";
			itemNameTable["shoes21"] = "MS-1";
			itemNameTable["shoes22"] = "MS-2";
			itemNameTable["shoes23"] = "MS-3";
			itemNameTable["shoes24"] = "MS-4";
			itemNameTable["shoes25"] = "MS-5";
			itemNameTable["shoes26"] = "MS-6";
			itemNameTable["shoes27"] = "MS-7";
			itemNameTable["shoes28"] = "MS-8";
			itemNameTable["shoes29"] = "MS-9";
			itemNameTable["shoes30"] = "MS-10";
			itemNameTable["shoes31"] = "MS-11";
			itemNameTable["shoes32"] = "MS-12";
			itemNameTable["shoes33"] = "MS-13";
			itemNameTable["shoes34"] = "MS-14";
			itemNameTable["shoes35"] = "MS-15";
			itemNameTable["shoes36"] = "MS-16";
			itemNameTable["shoes37"] = "MS-17";
			itemNameTable["shoes38"] = "MS-19";
			itemNameTable["shoes39"] = "MS-19";
			itemNameTable["shoes40"] = "MS-20";
			
			itemNameTable["acc1"] = "LGG-1";
			itemNameTable["acc2"] = "LGG-2";
			itemNameTable["acc3"] = "LGG-3";
			itemNameTable["acc4"] = "LGG-4";
			itemNameTable["acc5"] = "LGG-5";
			itemNameTable["acc6"] = "LGG-6";
			itemNameTable["acc7"] = "LGG-7";
			itemNameTable["acc8"] = "LGG-8";
			itemNameTable["acc9"] = "LGG-9";
			itemNameTable["acc10"] = "LGG-10";
			itemNameTable["acc11"] = "LGG-11";
			itemNameTable["acc12"] = "LGG-12";
			itemNameTable["acc13"] = "LGG-13";
			itemNameTable["acc14"] = "LGG-14";
			itemNameTable["acc15"] = "LGG-15";
			itemNameTable["acc16"] = "LGG-16";
			itemNameTable["acc17"] = "LGG-17";
			itemNameTable["acc18"] = "LGG-18";
			itemNameTable["acc19"] = "LGG-19";
			itemNameTable["acc20"] = "LGG-20";
			itemNameTable["acc21"] = "MGG-1";
			itemNameTable["acc22"] = "MGG-2";
			itemNameTable["acc23"] = "MGG-3";
			itemNameTable["acc24"] = "MGG-4";
			itemNameTable["acc25"] = "MGG-5";
			itemNameTable["acc26"] = "MGG-6";
			itemNameTable["acc27"] = "MGG-7";
			itemNameTable["acc28"] = "MGG-8";
			itemNameTable["acc29"] = "MGG-9";
			itemNameTable["acc30"] = "MGG-10";
			itemNameTable["acc31"] = "MGG-11";
			itemNameTable["acc32"] = "MGG-12";
			itemNameTable["acc33"] = "MGG-13";
			itemNameTable["acc34"] = "MGG-14";
			itemNameTable["acc35"] = "MGG-15";
			itemNameTable["acc36"] = "MGG-16";
			itemNameTable["acc37"] = "MGG-17";
			itemNameTable["acc38"] = "MGG-18";
			itemNameTable["acc39"] = "MGG-19";
			itemNameTable["acc40"] = "MGG-20";
	
			// Replaces the field initialiser's array before Init reads it in SetIconLevels;
			// SetIconLvPos trims the names it uses for panels.
			iconNames = new string[]{
				"gunLv",
				"gloveLv",
				"shirtLv",
				"shoesLv",
				"accLv",
				
				"shotgun_cooldownLv",
				"shotgun_attackLv",
				"shotgun_blowupLv",
				
				"machinegun_cooldownLv",
				"machinegun_attackLv",
				"machinegun_sturnLv",
				
				"comboLv",
				"nansaLv",
				"nanmuLv",
				" evasionLv"
			};
			
			// Has to run before Init, whose panels take their text from the language table.
			languageTable = GetComponent<LanguageTable>();
			languageTable.Init();
			
			// CPI path: this branch does here everything the loading steps would do, and the cash
			// view is shown directly.
			if (CPIView.cpiOpenFlag) 
			{	
				Init();
				gloading = fontExample.CreateImage("network_loading",180,100,120,120,"gui/common/network_loading");
				gloading.SetDepth(0);	
				gloading.myMaterial.shader = Shader.Find("Particles/Alpha Blended");
				gloading.gameObject.layer = 10;
				gloading.SetRenderered(false);
				// Starts the spinner on one cell of the sprite sheet; FixedUpdate and Update step
				// it through the other cells later.
				graphMaterial = gloading.renderer.material;
				graphMaterial.SetTextureOffset("_MainTex", new Vector2(0.25f, 0.666666f));
				graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f,0.333333f));
				
				// Centres the upgrade message horizontally at 240*ARect.rate minus half its scaled
				// width.
				message.SetPosition((int)(240*ARect.rate - message.myTransform.localScale.x/2),166*Screen.height/320);
				skillListInStore.LoadUI();
				starPop.Init();
				cpiReady = true;
				// Switches straight to the cash view and its input handler, and hides the
				// item-view tabs and the gold-plus button.
				myCamera.cullingMask = CASHSHOP;
				if (skillListInStore.enabled) 
					skillListInStore.enabled = false;
				if (goGame != null) 
					goGame.SetRenderered(false);
				
				InputFunction = new System.Action(this.InputCash);
				
				shop.SetRenderered(false);
				skillList.SetRenderered(false);
				skillLevelUp.SetRenderered(false);
				goldPlus.SetRenderered(false);
				cpiBtn.SetRenderered(true);
				
				audioPool.FadeIn();
				audioPool.PlayBackground();
				isLoadingStageSelect = false;
				isLoading = false;
				
			} 
			
			else 
			{
				CPIView.cpiOpenFlag = false;
				// Non-CPI path: a LoadSceneMg on the loadingCamera object runs the loading screen.
				// FixedUpdate calls Init at its step 11 and builds the spinner at step 12.
				loadScene = GameObject.Find("loadingCamera").GetComponent<LoadSceneMg>();
				loadScene.Init(0.5f);
			}
			
			// Builds the combo table that SetWeaponContent reads through
			// XmlParse.GetCurrentComboList.
			XmlParse.CreateComboList();	
			
		} 
		
			 catch(Exception e) {
			print(e);
		}
	}
	
	/// <summary>
	/// Path of an item's current artwork, where each picture covers four levels. Example: level 6
	/// gives (6-1)/4+1 = 2, so "store/new_img/gun/gun2"; levels 1 to 4 give picture 1.
	/// </summary>
	public virtual string GetCurrentItemPath(string path) 
	{
		return "store/new_img/" + path + "/" + path + ((manager.GetItemLevel(path)-1)/4+1);
	}
	
	/// <summary>
	/// Same path for the level after the current one, using level/4+1. Example: at level 4 this
	/// gives picture 2 while GetCurrentItemPath still gives 1, so the preview changes only when the
	/// next level starts a new group of four.
	/// </summary>
	public virtual string GetNextItemPath(string path) 
	{
		return "store/new_img/" + path + "/" + path +  ((manager.GetItemLevel(path)/4+1));
	}
		
	/// <summary>
	/// Places the level label and its dark backing for every iconNames entry. Entries 0 to 4 form
	/// the top row, entries 5 to the second-to-last fill three-column rows below, and the last goes
	/// in column 3 of row 3. Example with Init's call (60, 79, 53.5, 68): i = 9 gives column
	/// (9-5)%3 = 1 and row (9-5)/3+1 = 2, so x = 113.5 and y = 215.
	/// </summary>
	public virtual void SetIconLevels(float x, float y, float spaceX, float spaceY) 
	{
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i< iconNames.Length; i++) 
		{
			sb.Remove(0, sb.Length);
			sb.Append(iconNames[i]);
			if (i < 5) 
			{
				// Arguments are evaluated left to right. The label name is read while it still
				// ends in Lv, and only afterwards does Remove strip the last two characters to
				// give the item key for GetItemLevel.
				SetIconLvPos(sb.ToString(), x + i*spaceX, y, 97, sb.Remove(sb.Length-2, 2).ToString(), x-1 + i*spaceX , y + 3, 41, 15);
			} 
			
			else if (i < iconNames.Length -1) 
			{
				SetIconLvPos(sb.ToString(), x + ((i - 5)%3)*spaceX, y + ((i-5)/3+1)*spaceY, 97, sb.Remove(sb.Length-2, 2).ToString(), x-1 + ((i - 5)%3)*spaceX , y + 3 + ((i-5)/3+1)*spaceY, 41, 15);
			} 
			
			else 
			{
				// Example: with Init's values the last entry lands at x = 60 + 3*53.5 = 220.5, y =
				// 79 + 3*68 = 283.
				SetIconLvPos(sb.ToString(), x + spaceX*3, y + spaceY*3 , 97, sb.Remove(sb.Length-2, 2).ToString() , x + spaceX*3, y + spaceY*3 + 3, 41, 15);
			}
		}
	}
	
	/// <summary>
	/// Creates the Lv text panel, named after the trimmed name, and a black backing at 30% alpha
	/// named name + "_Back". UpgradeAction finds the text panel with selectName + "Lv" to refresh
	/// the level.
	/// </summary>
	public virtual void SetIconLvPos(string name,  float fontX, float fontY, float depth,   string itemVarStr,  float bgX, float bgY, float bgWidth, float bgHeight) 
	{		
		UIPanel panel = null;	
		StringBuilder sb = new StringBuilder();
		panel = fontExample.ACreate(name.Trim(), fontX, fontY, sb.Append("Lv").Append(manager.GetItemLevel(itemVarStr)).ToString(), 15, 96);
		panel.SetRenderered(true);
		
		sb.Remove(0, sb.Length);
		ImagePanel bg = fontExample.CreateImage(sb.Append(name).Append("_Back").ToString().Trim(), bgX, bgY, bgWidth,bgHeight, "gui/common/black");
		bg.SetAlpha(0.3f);
		bg.SetDepth(depth);
		bg.SetRenderered(true);
		
		panel.SetRenderered(true);
		
	}
	
	/// <summary>
	/// Builds every store panel for both views, sets up the ItemManager from the two text assets
	/// and starts in the item view. It is called from Awake on the CPI path or from loading step
	/// 11. Depths run from 100 for the background through the high 90s for frames, icons and
	/// buttons to the low 90s for popups and their text.
	/// </summary>
	public virtual void Init() 
	{				
		if (BinaryPref.GetInt("AllClear") == 0) 
		{
			stageAllClear = false;
		} 
		
		else 
		{
			stageAllClear = true;
		}
		
		if (BinaryPref.GetInt("NowStage") == 1) 
		{
			firstStage = true;
		} 
		
		else 
		{
			firstStage = false;
		}
		
		item_level = new UIPanel[14];
		
		audioPool = GetComponent<AudioPoolManager>();
		manager = new ItemManager();
		
		// Property names are registered before the config is parsed, and levels are initialised
		// last; GetCurrentItemPath below needs those levels.
		manager.RegisterPropertyNames(registeredTypes.text);
		manager.ParseConfig(storeConfig.text);
		manager.InitLevel();
		
		buttonClose1 = (Resources.Load("store/new_img/button_close01",typeof(Texture2D)) as Texture2D);
		buttonClose2 = (Resources.Load("store/new_img/button_close02",typeof(Texture2D)) as Texture2D);
		
		buttonGoStage1 = (Resources.Load("store/new_img/button_stage01",typeof(Texture2D)) as Texture2D);
		buttonGoStage2 = (Resources.Load("store/new_img/button_stage02",typeof(Texture2D)) as Texture2D);
		
		buttonGoGame1 = (Resources.Load("store/new_img/button_next01",typeof(Texture2D)) as Texture2D);
		buttonGoGame2 = (Resources.Load("store/new_img/button_next02",typeof(Texture2D)) as Texture2D);
		
		myCamera = Camera.main;
		// Starts in the item view: layers 8 and 10 are drawn, and cash-view objects on layer 9 are
		// not.
		myCamera.cullingMask = ITEMSHOP;
		
		fontExample = GetComponent<FontExample>();
		
		//배경 Background Image
		background = fontExample.CreateImage("background", 0, 0, 480, 320, "store/new_img/shop_bg");
		background.SetDepth(100);
		background.SetRenderered(true);
		background.gameObject.layer = 10;
		
		// Free-cash icon. At 20*rate ≈ 9.4 it lies inside the 50x50 corner box that InputCash
		// tests.
		cpiBtn = fontExample.CreateImage("cpiBtn", 20*rate ,8*rate, 51*rate, 56*rate, "store/new_img/icon_FreeCash");
		cpiBtn.SetDepth(98);
		cpiBtn.SetRenderered(false);		
		cpiBtn.gameObject.layer = 10;
		
		catalog_background = fontExample.CreateImage("cbg1", 110*rate, 97*rate, 580*rate, 135*rate, "store/new_img/shop_back01");
		catalog_background.SetDepth(99);
		catalog_background.SetRenderered(true);
		
		catalog_background = fontExample.CreateImage("cbg2", 110*rate, 242*rate, 580*rate, 135*rate, "store/new_img/shop_back01");
		catalog_background.SetDepth(99);
		catalog_background.SetRenderered(true);
		
		catalog_background = fontExample.CreateImage("cbg3", 110*rate, 387*rate, 580*rate, 135*rate, "store/new_img/shop_back01");
		catalog_background.SetDepth(99);
		catalog_background.SetRenderered(true);
		
		catalog_background = fontExample.CreateImage("cbg4", 110*rate, 532*rate, 580*rate, 135*rate, "store/new_img/shop_back01");
		catalog_background.SetDepth(99);
		catalog_background.SetRenderered(true);
		
		UIPanel panel = null;
		
		
		// Equipment icons use the current artwork path. UpgradeAction looks them up by their
		// names, "i" + key, to swap the picture.
		item_gun = fontExample.CreateImage("igun", 120*rate, 114*rate, 100*rate, 100*rate, GetCurrentItemPath("gun"));
		item_gun.SetDepth(98);
		item_gun.SetRenderered(true);		
		
		item_glove = fontExample.CreateImage("iglove", 234*rate, 114*rate, 100*rate, 100*rate, GetCurrentItemPath("glove"));
		item_glove.SetDepth(98);
		item_glove.SetRenderered(true);
		
		item_shirt = fontExample.CreateImage("ishirt", 348*rate, 114*rate, 100*rate, 100*rate, GetCurrentItemPath("shirt"));
		item_shirt.SetDepth(98);
		item_shirt.SetRenderered(true);
		
		item_shoes = fontExample.CreateImage("ishoes", 462*rate, 114*rate, 100*rate, 100*rate, GetCurrentItemPath("shoes"));
		item_shoes.SetDepth(98);
		item_shoes.SetRenderered(true);
		
		item_acc = fontExample.CreateImage("iacc", 576*rate, 114*rate, 100*rate, 100*rate, GetCurrentItemPath("acc"));
		item_acc.SetDepth(98);
		item_acc.SetRenderered(true);
			
		// These touch rects are copies of each icon's rect, taken after the icons are placed.
		itemRects = new Rect[5];
		itemRects[0] = item_gun.rect;
		itemRects[1] = item_glove.rect;
		itemRects[2] = item_shirt.rect;
		itemRects[3] = item_shoes.rect;
		itemRects[4] = item_acc.rect;

		// Skill rows sit 145 units apart (259, 404 and 549 before scaling), each 17 below the top
		// of its cbg frame.
		item_shotgun_reload = fontExample.CreateImage("ishotgun_reload", 120*rate, 259*rate, 100*rate, 100*rate, "store/new_img/skill/skill-bt-reroad");
		item_shotgun_reload.SetDepth(98);
		item_shotgun_reload.SetRenderered(true);
		
		item_shotgun_power = fontExample.CreateImage("ishotgun_power", 234*rate, 259*rate, 100*rate, 100*rate, "store/new_img/skill/skill-bt-powerup");
		item_shotgun_power.SetDepth(98);
		item_shotgun_power.SetRenderered(true);
		
		item_shotgun_browup = fontExample.CreateImage("ishotgun_browup", 348*rate, 259*rate, 100*rate, 100*rate, "store/new_img/skill/skill-bt-blowup");
		item_shotgun_browup.SetDepth(98);
		item_shotgun_browup.SetRenderered(true);
		
		shotgunRects = new Rect[3];
		shotgunRects[0] = item_shotgun_reload.rect;
		shotgunRects[1] = item_shotgun_power.rect;
		shotgunRects[2] = item_shotgun_browup.rect;

		item_machinegun_reload = fontExample.CreateImage("inachinegun_reload", 120*rate, 404*rate, 100*rate, 100*rate, "store/new_img/skill/skill-bt-reroad");
		item_machinegun_reload.SetDepth(98);
		item_machinegun_reload.SetRenderered(true);
		
		item_machinegun_power = fontExample.CreateImage("imachinegun_power", 234*rate, 404*rate, 100*rate, 100*rate, "store/new_img/skill/skill-bt-powerup");
		item_machinegun_power.SetDepth(98);
		item_machinegun_power.SetRenderered(true);
		
		item_machinegun_sturn = fontExample.CreateImage("imachinegun_sturn", 348*rate, 404*rate, 100*rate, 100*rate, "store/new_img/skill/skill-bt-stun");
		item_machinegun_sturn.SetDepth(98);
		item_machinegun_sturn.SetRenderered(true);
	
		machinegunRects = new Rect[3];
		machinegunRects[0] = item_machinegun_reload.rect;
		machinegunRects[1] = item_machinegun_power.rect;
		machinegunRects[2] = item_machinegun_sturn.rect;
		
		item_skillup = fontExample.CreateImage("iskillup", 120*rate, 549*rate, 100*rate, 100*rate, "store/new_img/skill/skill-bt-combo");
		item_skillup.SetDepth(98);
		item_skillup.SetRenderered(true);
		
		item_nansa = fontExample.CreateImage("inansa", 234*rate, 549*rate, 100*rate, 100*rate, "store/new_img/skill/skill-bt-nansa");
		item_nansa.SetDepth(98);
		item_nansa.SetRenderered(true);
		
		item_nanmu = fontExample.CreateImage("inanmu", 348*rate, 549*rate, 100*rate, 100*rate, "store/new_img/skill/skill-bt-nanmu");
		item_nanmu.SetDepth(98);
		item_nanmu.SetRenderered(true);
		
		item_evasion = fontExample.CreateImage("ievasion", 462*rate, 549*rate, 100*rate, 100*rate, "store/new_img/skill/skill-bt-evasion");
		item_evasion.SetDepth(98);
		item_evasion.SetRenderered(true);
		
		alarmMessage = fontExample.ACreateCenter("example", 240, 160, languageTable.GetName("instore"), 15, 0);
		alarmMessage.mySysFontText.MaxWidthPixels = (int)(200 * ARect.rate);
		alarmMessage.gameObject.layer = 10;
		alarmMessage.SetRenderered(false);
		
		skillRects = new Rect[4];
		skillRects[0] = item_skillup.rect;
		skillRects[1] = item_nansa.rect;
		skillRects[2] = item_nanmu.rect;
		skillRects[3] = item_evasion.rect;
		
		title_bg = fontExample.CreateImage("bg1", 18*rate, 97*rate, 80*rate, 137*rate, "store/new_img/menu_title_bg");
		title_bg.SetDepth(99);
		title_bg.SetRenderered(true);
		
		// All three language branches build the same three row backgrounds. The row titles differ
		// in art and size, and for Korean also in vertical position.
		string languageType = LanguageTable.GetCurrentLanguage();
		
		if (languageType == "english") 
		{
			title_bg2 = fontExample.CreateImage("bg2", 18*rate, 242*rate, 80*rate, 137*rate, "store/new_img/menu_title_bg");
			title_bg3 = fontExample.CreateImage("bg3", 18*rate, 387*rate, 80*rate, 137*rate, "store/new_img/menu_title_bg");
			title_bg4 = fontExample.CreateImage("bg4", 18*rate, 532*rate, 80*rate, 137*rate, "store/new_img/menu_title_bg");
			
			title_shotgun = fontExample.CreateImage("ishotgun", 18*rate, 242*rate, 80*rate, 137*rate, "store/new_img/(EN)Text_Shotgun");
			title_shotgun.renderer.material.shader = Shader.Find("Mobile/Particles/Alpha Blended");
			
			title_machinegun = fontExample.CreateImage("imachinegun", 18*rate, 387*rate, 80*rate, 137*rate, "store/new_img/(EN)Text_Machinegun");
			title_machinegun.renderer.material.shader = Shader.Find("Mobile/Particles/Alpha Blended");
			
			title_skill = fontExample.CreateImage("iskill", 18*rate, 532*rate, 80*rate, 137*rate, "store/new_img/(EN)Text_Skill");
			title_skill.renderer.material.shader = Shader.Find("Mobile/Particles/Alpha Blended");
			
			title_skill.SetDepth(98);
			title_skill.SetRenderered(true);
			
			title_shotgun.SetDepth(98);
			title_shotgun.SetRenderered(true);
			
			title_machinegun.SetDepth(98);
			title_machinegun.SetRenderered(true);
			
		} 
		
		else if (languageType == "japanese") 
		{
			title_bg2 = fontExample.CreateImage("bg2", 18*rate, 242*rate, 80*rate, 137*rate, "store/new_img/menu_title_bg");
			title_bg3 = fontExample.CreateImage("bg3", 18*rate, 387*rate, 80*rate, 137*rate, "store/new_img/menu_title_bg");
			title_bg4 = fontExample.CreateImage("bg4", 18*rate, 532*rate, 80*rate, 137*rate, "store/new_img/menu_title_bg");
			
			title_shotgun = fontExample.CreateImage("ishotgun", 18*rate, 242*rate, 80*rate, 137*rate, "store/new_img/(JP)Text_Shotgun");
			title_shotgun.renderer.material.shader = Shader.Find("Mobile/Particles/Alpha Blended");
			
			title_machinegun = fontExample.CreateImage("imachinegun", 18*rate, 387*rate, 80*rate, 137*rate, "store/new_img/(JP)Text_Machinegun");
			title_machinegun.renderer.material.shader = Shader.Find("Mobile/Particles/Alpha Blended");
			
			title_skill = fontExample.CreateImage("iskill", 18*rate, 532*rate, 80*rate, 137*rate, "store/new_img/(JP)Text_Skill");
			title_skill.renderer.material.shader = Shader.Find("Mobile/Particles/Alpha Blended");
			
			title_skill.SetDepth(98);
			title_skill.SetRenderered(true);
			
			title_shotgun.SetDepth(98);
			title_shotgun.SetRenderered(true);
			
			title_machinegun.SetDepth(98);
			title_machinegun.SetRenderered(true);
			
		} 
		
		else if (languageType == "korean") 
		{
			title_bg2 = fontExample.CreateImage("bg2", 18*rate, 242*rate, 80*rate, 137*rate, "store/new_img/menu_title_bg");
			title_bg3 = fontExample.CreateImage("bg3", 18*rate, 387*rate, 80*rate, 137*rate, "store/new_img/menu_title_bg");
			title_bg4 = fontExample.CreateImage("bg4", 18*rate, 532*rate, 80*rate, 137*rate, "store/new_img/menu_title_bg");
			
			title_shotgun = fontExample.CreateImage("ishotgun", 18*rate, 290*rate, 80*rate, 35*rate, "store/new_img/text_shotgun_korea");
			title_machinegun = fontExample.CreateImage("imachinegun", 18*rate, 435*rate, 80*rate, 35*rate, "store/new_img/text_machinegun_korea");
			// Here title_item holds the Korean skill-row label. The field is reassigned to the
			// item-row label below, and the skill label stays in the scene.
			title_item = fontExample.CreateImage("iskill", 18*rate, 580*rate, 80*rate, 35*rate, "store/new_img/text_skill_korea");

			title_item.SetDepth(98);
			title_item.SetRenderered(true);
			
			title_shotgun.SetDepth(98);
			title_shotgun.SetRenderered(true);
			
			title_machinegun.SetDepth(98);
			title_machinegun.SetRenderered(true);
			
		}
		
		title_bg2.SetDepth(99);
		title_bg2.SetRenderered(true);
		
		title_bg3.SetDepth(99);
		title_bg3.SetRenderered(true);
		
		title_bg4.SetDepth(99);
		title_bg4.SetRenderered(true);
			
		title_item = fontExample.CreateImage("iitem", 18*rate, 145*rate, 80*rate, 35*rate, "store/new_img/text_item");
		
		title_item.SetDepth(98);
		title_item.SetRenderered(true);
		
		comment_back = fontExample.CreateImage("comment_back", 708*rate, 97*rate, 295*rate, 445*rate, "store/new_img/commnet_back"); //comment
		comment_back.SetDepth(99);
		comment_back.SetRenderered(true);
	
		price_back = fontExample.CreateImage("price_back", 708*rate, 551*rate, 295*rate, 111*rate, "store/new_img/price_back"); // upgrade
		price_back.SetDepth(99);
		price_back.SetRenderered(true);
		
		// Gold-plus button. At 720*rate = 337.5 it overlaps the arect hit box (340, 5, 55, 35)
		// that opens the cash view.
		goldPlus = fontExample.CreateImage("goldPlus", 720*rate, 7*rate, 68*rate, 56*rate, "store/new_img/goldplus");
		goldPlus.gameObject.layer = 10;
		goldPlus.SetDepth(99);
		goldPlus.SetRenderered(true);
		
		gold = fontExample.CreateImage("gold", 520*rate, 11*rate, 54*rate, 54*rate, "store/new_img/icon_gold");
		gold.gameObject.layer = 10;
		gold.SetDepth(99);
		gold.SetRenderered(true);
		
		// Top-bar digit slots, 22.5*rate apart; the first eight digits of stored gold fill them
		// from the left.
		num0 = fontExample.CreateImage("ss0", 580*rate, 22*rate, 22.5f*rate, 30*rate, "GUI/Loading/image/substage_0");
		num0.gameObject.layer = 10;
		num0.SetDepth(98);
		num0.SetRenderered(true);
		
		num1 = fontExample.CreateImage("ss1", 602.5f*rate, 22*rate, 22.5f*rate, 30*rate, "GUI/Loading/image/substage_1");
		num1.gameObject.layer = 10;
		num1.SetDepth(98);
		num1.SetRenderered(true);
		
		num2 = fontExample.CreateImage("ss2", 625*rate, 22*rate, 22.5f*rate, 30*rate, "GUI/Loading/image/substage_2");
		num2.SetDepth(98);
		num2.SetRenderered(true);
		num2.gameObject.layer = 10;
		
		num3 = fontExample.CreateImage("ss3", 647.5f*rate, 22*rate, 22.5f*rate, 30*rate, "GUI/Loading/image/substage_3");
		num3.gameObject.layer = 10;
		num3.SetDepth(98);
		num3.SetRenderered(true);
		
		// (36*rate)*0.625 equals 22.5*rate, the same width as the other slots.
		num4 = fontExample.CreateImage("ss4", 670*rate, 22*rate, (36*rate)*0.625f, 30*rate, "GUI/Loading/image/substage_4");
		num4.gameObject.layer = 10;
		num4.SetDepth(98);
		num4.SetRenderered(true);
		
		num5 = fontExample.CreateImage("ss5", 692.5f*rate, 22*rate, 22.5f*rate, 30*rate, "GUI/Loading/image/substage_5");
		num5.gameObject.layer = 10;
		num5.SetDepth(98);
		num5.SetRenderered(true);
		
		num6 = fontExample.CreateImage("ss6", 715*rate, 22*rate, 22.5f*rate, 30*rate, "GUI/Loading/image/substage_6");
		num6.gameObject.layer = 10;
		num6.SetDepth(98);
		num6.SetRenderered(true);
		
		
		num7 = fontExample.CreateImage("ss7", 737.5f*rate, 22*rate, 22.5f*rate, 30*rate, "GUI/Loading/image/substage_7");
		num7.gameObject.layer = 10;
		num7.SetDepth(98);
		num7.SetRenderered(true);
		
		// goGame exists only while the player has neither cleared every stage nor is on stage 1.
		// Every later use either checks for null or repeats this condition.
		if (!stageAllClear && !firstStage) 
		{
			goGame = fontExample.CreateImage("goGame", 830*rate, 7*rate, 60*rate, 60*rate, "store/new_img/button_next01");
			goGame.gameObject.layer = 10;
			goGame.SetDepth(98);
			goGame.SetRenderered(true);
		}
		
		goStage = fontExample.CreateImage("goStage", 950*rate, 7*rate, 60*rate, 60*rate, "store/new_img/button_stage01");		
		goStage.gameObject.layer = 10;
		goStage.SetDepth(98);
		goStage.SetRenderered(true);
		
		// Shares the goStage position but sits on layer 9, so in the cash view the same spot shows
		// a close button.
		close = fontExample.CreateImage("close", 950*rate, 7*rate, 60*rate, 60*rate, "store/new_img/button_close01");
		close.gameObject.layer = 9;
		close.SetDepth(97);
		close.SetRenderered(true);
		
		gold_small = fontExample.CreateImage("gold_small", 752*rate, 564*rate, 32*rate, 32*rate, "store/new_img/icon_gold");
		gold_small.SetDepth(98);
		gold_small.SetRenderered(true);		
		
		// Price digits at 18-unit steps from 820 before scaling; only nums0 gets the yellow tint.
		nums0 = fontExample.CreateImage("s0", 820*rate, 567*rate, 18*rate, 24*rate, "GUI/Loading/image/substage_0");
		nums0.SetColor(Color.yellow);
		nums0.SetDepth(98);
		nums0.SetRenderered(true);		
		
		nums1 = fontExample.CreateImage("s1", (820+18)*rate, 567*rate, 18*rate, 24*rate, "GUI/Loading/image/substage_1");
		nums1.SetDepth(98);
		nums1.SetRenderered(true);
		
		nums2 = fontExample.CreateImage("s2", (820+36)*rate, 567*rate, 18*rate, 24*rate, "GUI/Loading/image/substage_2");
		nums2.SetDepth(98);
		nums2.SetRenderered(true);
		
		nums3 = fontExample.CreateImage("s3", (820+54)*rate, 567*rate, 18*rate, 24*rate, "GUI/Loading/image/substage_3");
		nums3.SetDepth(98);
		nums3.SetRenderered(true);
		
		// (36*rate)*0.5 equals 18*rate, matching the other price slots.
		nums4 = fontExample.CreateImage("s4", (820+72)*rate, 567*rate, (36*rate)*0.5f, 24*rate, "GUI/Loading/image/substage_4");
		nums4.SetDepth(98);
		nums4.SetRenderered(true);
		
		nums5 = fontExample.CreateImage("s5", (820+90)*rate, 567*rate, 18*rate, 24*rate, "GUI/Loading/image/substage_5");
		nums5.SetDepth(98);
		nums5.SetRenderered(true);
		
		nums6 = fontExample.CreateImage("s6", (820+108)*rate, 567*rate, 18*rate, 24*rate,  "GUI/Loading/image/substage_6");
		nums6.SetDepth(98);
		nums6.SetRenderered(true);
		
		nums7 = fontExample.CreateImage("s7", (820+126)*rate, 567*rate, 18*rate, 24*rate,  "GUI/Loading/image/substage_7");
		nums7.SetDepth(98);
		nums7.SetRenderered(true);
		
		upgrade = fontExample.CreateImage("upgrade", 740*rate, 600*rate, 235*rate, 55*rate, "store/new_img/text_upgrade");
		upgrade.SetDepth(98);
		upgrade.SetRenderered(true);
		upgrade.myMaterial.shader = Shader.Find("Particles/Alpha Blended");
		
		// This is a layer index, not a mask. Layer 9 is in CASHSHOP (1536) but not in ITEMSHOP
		// (1280), so each cash-view panel built below shows only in the cash view. These
		// coordinates are not scaled by rate.
		int cullingMask = 9;
		int depth = 98;
		
		ImagePanel cashBg  = fontExample.CreateImage("cashBg", 8, 46, 464, 264, "store/new_img/shop_back01");
		cashBg.gameObject.layer = cullingMask;
		cashBg.SetDepth(98);
		cashBg.SetRenderered(true);
		
		// Over-limit popup and its text, hidden until InputInApp finds that a pack would take gold
		// past 999999.
		inAppPopup = fontExample.CreateImage("imax", 110, 110, 260, 100, "gui/common/popup");
		inAppPopup.gameObject.layer = cullingMask;
		inAppPopup.SetDepth(95);
		inAppPopup.SetRenderered(false);
		
		MaxGold = fontExample.ACreate("maxgold", 240, 160, "보유한계 수치를 ", 12, 85, (int)(ARect.rate * 200));
		MaxGold.gameObject.layer = cullingMask;
		MaxGold.SetDepth(94);
		MaxGold.SetRenderered(false);
		
		ImagePanel catalogBG  = fontExample.CreateImage("cashBg1", 18, 56, 212, 75, "store/new_img/shop_back01");
		catalogBG.gameObject.layer = cullingMask;
		catalogBG.SetDepth(98);
		catalogBG.SetRenderered(true);
		
		// Six pack tiles in a grid of two columns and three rows (x 18 or 250; y 56, 141 or 226;
		// each 212x75). InputCash tests exactly these rectangles for InputInApp(0) to (5).
		DrawGoldItem(18, 56,Define.inAppGold[0], Define.PurchasePay[0]);
		
		ImagePanel catalogBG2  = fontExample.CreateImage("cashBg2", 250, 56, 212, 75, "store/new_img/shop_back01");
		catalogBG2.gameObject.layer = cullingMask;
		catalogBG2.SetDepth(98);
		catalogBG2.SetRenderered(true);
		
		DrawGoldItem(250, 56,Define.inAppGold[1], Define.PurchasePay[1]);
		
		ImagePanel catalogBG3  = fontExample.CreateImage("cashBg3", 18, 141, 212, 75, "store/new_img/shop_back01");
		catalogBG3.gameObject.layer = cullingMask;
		catalogBG3.SetDepth(98);
		catalogBG3.SetRenderered(true);
		
		DrawGoldItem(18, 141, Define.inAppGold[2], Define.PurchasePay[2]);
		// Each sale ribbon is drawn after the DrawGoldItem for the same tile, because it reuses
		// the num that call just assigned.
		DrawSaleItem(18, 141, 10);
		
		ImagePanel catalogBG4  = fontExample.CreateImage("cashBg4", 250, 141, 212, 75, "store/new_img/shop_back01");
		catalogBG4.gameObject.layer = cullingMask;
		catalogBG4.SetDepth(98);
		catalogBG4.SetRenderered(true);
		
		DrawGoldItem(250, 141, Define.inAppGold[3], Define.PurchasePay[3]);
		DrawSaleItem(250, 141, 20);
		
		
		
		ImagePanel catalogBG5  = fontExample.CreateImage("cashBg5", 18, 226, 212, 75, "store/new_img/shop_back01");
		catalogBG5.gameObject.layer = cullingMask;
		catalogBG5.SetDepth(98);
		catalogBG5.SetRenderered(true);
		
		DrawGoldItem(18, 226, Define.inAppGold[4], Define.PurchasePay[4]);
		DrawSaleItem(18, 226, 30);
		
		ImagePanel catalogBG6  = fontExample.CreateImage("cashBg6", 250, 226, 212, 75, "store/new_img/shop_back01");
		catalogBG6.gameObject.layer = cullingMask;
		catalogBG6.SetDepth(98);
		catalogBG6.SetRenderered(true);
		
		DrawGoldItem(250, 226, Define.inAppGold[5], Define.PurchasePay[5]);
		DrawSaleItem(250, 226, 50);
		
		// Replaces the digit panels' starting textures with the real gold and price.
		RefreshMyGold();
		RefreshPriceGold();
		
		// Starting text is the current gun's display code from itemNameTable; SetWeaponContent and
		// SetItemContent overwrite it on selection.
		selectItemName = fontExample.ACreate("contentItem", 344, 58, itemNameTable[manager.FindCurrentItem("gun").GetRealName()], 12, 98,(int)(117*ARect.rate));
		selectItemName.gameObject.layer = 8;
		selectItemName.SetRenderered(false);
		
		upgradeText = fontExample.ACreate("contentItem3", 344, 108, "[-Next Item-]", 12, 98,(int)(117*ARect.rate));
		upgradeText.gameObject.layer = 8;
		upgradeText.SetRenderered(false);
		
		nextItemImage = fontExample.CreateImage("nextItemImage", 344, 127, 100*rate, 100*rate, GetCurrentItemPath("gun"));
		nextItemImage.SetDepth(98);
		nextItemImage.gameObject.layer = 8;
		nextItemImage.SetRenderered(false);
		
		nextItemProperty = fontExample.ACreate("nextItemProperty", 395, 158, string.Empty, 12, 98,(int)(117*ARect.rate));
		nextItemProperty.gameObject.layer = 8;
		nextItemProperty.SetRenderered(false);
		
		// Large popup used by both the not-enough-gold prompt in InputDefault and the buy
		// confirmation in InputCash.
		popup = fontExample.CreateImage("popup", 90, 70, 300, 180, "gui/common/popup");
		popup.SetDepth(93);
		popup.SetRenderered(false);
		popup.gameObject.layer = 10;
		
		// Gets its own material with the mobile alpha-blended shader and the popup texture; it
		// backs the error and rank popups.
		smallPopup = fontExample.CreateImage("smallPopup", 110, 110, 260, 100, "gui/common/popup");
		smallPopup.renderer.material = new Material(Shader.Find("Mobile/Particles/Alpha Blended"));
		smallPopup.renderer.material.mainTexture = Resources.Load("gui/common/popup") as Texture2D;
		smallPopup.SetDepth(93);
		smallPopup.SetRenderered(false);
		smallPopup.gameObject.layer = 10;
		
		middlePopup = fontExample.CreateImage("middlePopup", 110, 85, 260, 150, "gui/common/popup");
		middlePopup.SetDepth(93);
		middlePopup.SetRenderered(false);
		
		itemTitle = fontExample.ACreate("itemTitle", 133, 111, "아이템 명", 12, 85);
		itemTitle.SetPositionL(133,105);
		itemTitle.SetRenderered(false);
		
		itemCost = fontExample.ACreate("itemPrice", 344, 115, "10000",12, 85,(int)(117*ARect.rate));
		itemCost.SetRight();
		itemCost.SetPositionL(348, 112);
		itemCost.SetRenderered(false);
		
		itemComment  = fontExample.ACreate("itemComment", 240, 150, "원거리 공격력 : 90", 12, 98);
		itemComment.SetCenter();
		itemComment.SetRenderered(false);
		
		message  = fontExample.ACreate("message", 240, 166, languageTable.GetName("upgrade_message"),12, 93);
		message.SetDepth(92);
		message.SetRenderered(false);
	
		// No and Yes buttons at (179, 203) and (273, 203). The input handlers test 48x48 boxes at
		// (169, 193) and (263, 193), a 10-unit margin around each 28x28 button.
		popupNo = fontExample.CreateImage("popupNo", 179, 203, 28, 28, "gui/common/no1");
		popupNo.SetRenderered(false);
		popupNo.gameObject.layer = 10;
		
		popupYes = fontExample.CreateImage("popupYes", 273, 203, 28, 28, "gui/common/yes1");
		popupYes.SetRenderered(false);
		popupYes.gameObject.layer = 10;
		
		item_click = fontExample.CreateImage("item_click",0,0,100*rate,100*rate, "store/new_img/icon_click");
		item_click.SetDepth(96);
		item_click.SetRenderered(false);
		
		// Close button for small popups at (335, 117). The handlers test (324, 106, 50, 50), an
		// 11-unit margin around it.
		popupClose = fontExample.CreateImage("popupClose", 335, 117, 28, 28, "gui/common/no1");
		popupClose.SetRenderered(false);
				
		englishPopupClose = fontExample.CreateImage("popupCloseEng", 335, 90, 28, 28, "gui/common/no1");
		englishPopupClose.SetRenderered(false);
		
		popupClose.gameObject.layer = 10;
		
		rankAlarm = fontExample.ACreate("rankAlarm", 240, 140, languageTable.GetName("upgrade_norank"), 12, 90,(int)(190*ARect.rate));
		rankAlarm.SetCenter();
		rankAlarm.SetRenderered(false);
		
		inAppAlarm = fontExample.ACreate("InAppAlarm", 240, 140, string.Empty, 12, 90,(int)(190*ARect.rate));
		inAppAlarm.SetRenderered(false);
		inAppAlarm.SetCenter();
		inAppAlarm.gameObject.layer = 10;
		
		moneyAlarm = fontExample.ACreate("moneyAlarm", 240, 140, languageTable.GetName("upgrade_nomoney"), 12, 90,(int)(190*ARect.rate));
		moneyAlarm.SetRenderered(false);
		moneyAlarm.SetCenter();
		
		noMoneyItemTitle = fontExample.ACreate("noMoneyItemTitle", 133, 165, "아이템 명", 12, 70);
		noMoneyItemTitle.SetPositionL(133, 155 + (int)(noMoneyItemTitle.myTransform.localScale.y/2));
		noMoneyItemTitle.SetRenderered(false);
		
		store_bar_upgrade = fontExample.CreateImage("store_bar",126, 110, 228, 28, "store/new_img/store_bar");
		store_bar_upgrade.SetDepth(90);
		store_bar_upgrade.SetRenderered(false);

		store_bar_upgrade_eng = fontExample.CreateImage("store_bar_eng",120, 100, 240, 43, "store/new_img/store_bar1");
		store_bar_upgrade_eng.SetDepth(90);
		store_bar_upgrade_eng.SetRenderered(false);
		store_bar_no_eng = fontExample.CreateImage("store_bar_no_eng_1",120, 170, 240, 43, "store/new_img/store_bar1");
		store_bar_no_eng.SetDepth(90);
		store_bar_no_eng.SetRenderered(false);
		
		// Tab Skill List
		shop = fontExample.CreateImage("_shopTab",0 * rate, 22*rate,  230*rate,53*rate,"store/new_img/Store_Tab_Shop01");
		// Tabs on layer 10. TouchStoreUp tests their areas with boxes 80*rate tall, taller than
		// the 53*rate art.
		shop.gameObject.layer = 10;
		shop.SetDepth(99);
		shop.SetRenderered(true);
		
		skillList  = fontExample.CreateImage("_skillListTab",230*rate, 22*rate,230*rate,53*rate,"store/new_img/Store_Tab_Skill02");
		skillList.gameObject.layer = 10;
		skillList.SetDepth(99);
		skillList.SetRenderered(true);
		
		skillLevelUp = fontExample.CreateImage("_skillLevelup", 439*rate, 1*rate, 42*rate, 42*rate, "store/new_img/icon_up");
		skillLevelUp.gameObject.layer = 10;
		skillLevelUp.SetDepth(98);
		skillLevelUp.SetRenderered(false);
		
		store_bar_no = fontExample.CreateImage("store_bar_no", 126, 160, 228, 28, "store/new_img/store_bar");
		store_bar_no.SetDepth(90);
		store_bar_no.SetRenderered(false);
		
		noMoneyItemCost = fontExample.ACreate("noMoneyItemCost", 344, 165, "100000",12, 70,(int)(117*ARect.rate));
		noMoneyItemCost.SetRight();
		noMoneyItemCost.SetPositionL(344, 155 + (int)(noMoneyItemCost.myTransform.localScale.y/2));
		noMoneyItemCost.SetRenderered(false);
		
		selectItemComment  = fontExample.ACreate("selectItemComment", 344, 92, "Long range random \nfiring attack to stun \nenemies at high rate.", 12, 98, (int)(116*ARect.rate));
		selectItemComment.SetRenderered(false);
		
		selectItemProperty  = fontExample.ACreate("selectItemProperty", 344, 173, "재사용 시간 : 3초", 12, 98,(int)(117*ARect.rate));
		selectItemProperty.SetRenderered(false);

		selectItemProperty1  = fontExample.ACreate("selectItemProperty1", 344, 157, "난사 파워 : 초", 12, 98,(int)(117*ARect.rate));
		selectItemProperty2  = fontExample.ACreate("selectItemProperty2", 344, 170, "난사 스턴  확률 : %", 12, 98,(int)(117*ARect.rate));
		selectItemProperty1.SetRenderered(false);
		selectItemProperty2.SetRenderered(false);
		
		selectCurrentItemTitle = fontExample.ACreate("selectCurrentItemTitle", 344, 60, "특수공격A 강화", 12, 98,(int)(117*ARect.rate));
		selectCurrentItemTitle.SetRenderered(false);
				
		selectCurrentItemLevel = fontExample.ACreate("selectCurrentItemLevel", 344, 163, "Lv.1", 12, 98,(int)(117*ARect.rate));
		selectCurrentItemLevel.SetRenderered(false);
		
		nextItemProperty  = fontExample.ACreate("nextProperty", 344, 144, "재사용 시간 : 4초(+1)", 12, 98,(int)(117*ARect.rate));
		nextItemProperty.SetRenderered(false);
		
		nextItemProperty1  = fontExample.ACreate("nextProperty1", 344, 144, "재사용 시간 : 4초(+1)", 12, 98,(int)(117*ARect.rate));
		nextItemProperty1.SetRenderered(false);
		nextItemProperty2  = fontExample.ACreate("nextProperty2", 344, 144, "재사용 시간 : 4초(+1)", 12, 98,(int)(117*ARect.rate));
		nextItemProperty2.SetRenderered(false);
		
		nextItemProperty.SetRenderered(false);	
	
		selectItemNextLevel = fontExample.ACreate("selectItemNextLevel", 344, 201, "Next Level", 12, 63,(int)(116*ARect.rate));
		selectItemNextLevel.SetDepth(98);
		selectItemNextLevel.SetRenderered(false);
		
		// Intro text shown before any item is chosen; Update pages between the two texts while
		// isFirstPush is false.
		firstComment1 = fontExample.ACreate("comment1", 344, 60, languageTable.GetName("combo_info"), 12, 93, (int)(117*ARect.rate));
		firstComment1.SetDepth(98);
		
		firstComment2 = fontExample.ACreate("comment2", 344, 60, languageTable.GetName("money_buy"),12, 93, (int)(117*ARect.rate));
		firstComment2.SetDepth(98);
		
		firstComment1.SetRenderered(true);
		firstComment2.SetRenderered(false);
		
		// Page arrows shared by the intro text and the nansa pager. Update tests (400, 222, 31,
		// 35) and (365, 222, 31, 35), a 10-unit margin around each arrow.
		nextButton = fontExample.CreateImage("nextButton",410, 232, 12, 15, "story/image/right");
		nextButton.SetDepth(98);
		nextButton.SetRenderered(true);
		
		leftButton = fontExample.CreateImage("leftButton",375, 232, 12, 15, "story/image/left");
		leftButton.SetDepth(98);
		leftButton.SetRenderered(false);
		
		// Level labels are placed last, so they read the ItemManager levels set up above.
		SetIconLevels(60, 79, 53.5f, 68);
		fontExample.SetLevelColor();
		firstPosition = 0;
		
		
	}
	
    
	
	
 	/// <summary>
 	/// Draws the sale ribbon and percentage for one cash tile. Names use the current num without
 	/// increasing it, so this call has to follow the DrawGoldItem call for the same tile; for the
 	/// third tile that gives "insalebar13".
 	/// </summary>
 	public virtual void DrawSaleItem(int x, int y, int sale) 
	{		
		int my_y = y + 30;
		int my_x = x + 13;
		ImagePanel saleBar = fontExample.CreateImage("insalebar1"+(num), my_x, my_y+10, 402*rate, 62*rate, "store/new_img/incash_sale_bar");
		saleBar.SetDepth(97);
		saleBar.SetRenderered(true);
		saleBar.gameObject.layer = 9;
		
		UIPanel amount = fontExample.ACreateRight("insaleamount"+(num),  my_x +320*rate, my_y + 12, sale + "%", 20, 98);
		amount.myTransform.localPosition = new Vector3(amount.myTransform.localPosition.x, amount.myTransform.localPosition.y, 98);
		amount.gameObject.layer = 9;
	}
	
	/// <summary>
	/// Draws one cash tile on layer 9: a gold icon, the pack amount as gold-tinted digit sprites
	/// 36*rate apart starting at x + 35, and the price right-aligned after Define.currency. num is
	/// incremented first, so the six tiles use numbers 1 to 6 in their panel names.
	/// </summary>
	public virtual void DrawGoldItem(int x, int y, int gold, string money_amount) 
	{
		int my_x = x + 10;
		int my_y = y + 5;
		ImagePanel goldIcon = fontExample.CreateImage("GoldMark"+(++num), my_x, my_y, 50*rate, 58*rate, "store/new_img/incash_Glod");
		goldIcon.SetDepth(97);
		goldIcon.SetRenderered(true);
		goldIcon.gameObject.layer = 9;
		
		my_x = x + 10;
		my_y = y + 35;
		
		goldIcon.SetDepth(97);
		goldIcon.SetRenderered(true);
		goldIcon.gameObject.layer = 9;
		
		string goldString = gold.ToString();
		for (int i = 0; i < goldString.Length; i++) 
		{
			goldIcon = fontExample.CreateImage("back"+num+"_"+i, x + 35 + 36*rate*i, y + 10, 36*rate, 48*rate, "GUI/Loading/image/substage_"+goldString[i]+suffix);
			goldIcon.SetColor(new Color(1,0.83137255f,0));
			goldIcon.SetDepth(97);
			goldIcon.SetRenderered(true);
			goldIcon.gameObject.layer = 9;
		}
		
		UIPanel amount = fontExample.ACreateRight("moneyamount"+(num), x + 430*rate, y + 15, Define.currency + " " + money_amount, 15, 98);
		amount.SetColor(new Color(1, 0.83137255f, 0));
		amount.myTransform.localPosition = new Vector3(amount.myTransform.localPosition.x, amount.myTransform.localPosition.y, 98);
		amount.gameObject.layer = 9;
	}
	
    /// <summary>
    /// Joins one line per combo, "localised name : damage", each ending in a newline; an empty list
    /// gives an empty string.
    /// </summary>
    public virtual string GetComboContent(List<StoreCombo> storeComboList) 
	{
		StringBuilder sb = new StringBuilder();
		
		foreach ( StoreCombo sc in storeComboList ) 
		{
			sb.Append(languageTable.GetName(sc.id));
			sb.Append(" : ");
			sb.Append(sc.damage);
			sb.Append("\n");
		}
		
		return sb.ToString();
	}
	
	/// <summary>
	/// Fills the detail panel for skills and weapon upgrades. Combo gets its own layout with
	/// current and next level numbers. nansa puts its next-level stats on a second page that Update
	/// flips. Other entries show the current property, up to two extra properties, and the next
	/// level's values unless the item is at max level.
	/// </summary>
	public virtual void SetWeaponContent() 
	{
		Item selectItem = manager.FindCurrentItem(selectName);
		Item nextItem = null;
		
		// nextItem stays null at max level; each later use sits behind an IsMax check or the null
		// return below.
		if (!manager.IsMax(selectName)) 
		{
			nextItem = manager.FindNextItem(selectName);
		}
		
		if ("combo" == selectName) 
		{
			ClearContent();
			
			selectItemNextLevel.SetPositionL(344, 201);
			nextItemProperty.SetPositionL(344, 216);
			
			selectCurrentItemLevel.SetPositionL(344, 163);
			selectItemProperty.SetPositionL(344, 178);
			
			selectItemName.SetText(languageTable.GetName(selectItem.name+"_title"));
			selectCurrentItemLevel.SetText("Now Level");
			
			selectItemComment.SetText(languageTable.GetName(selectItem.name+"_comment"));
			
			selectItemName.SetRenderered(true);
			selectCurrentItemLevel.SetRenderered(true);
			
			if (!manager.IsMax("combo")) 
			{
				nextItemProperty.SetRenderered(true);
				selectItemNextLevel.SetRenderered(true);	
			}
			
			selectItemProperty.SetRenderered(true);
			selectItemComment.SetRenderered(true);			
			
			currentPosition = 0;
			isFirstPush = true;
			// Builds the combo list text for the stored combo level and, below max, the next
			// level's list under an Lv header, then splits the result into lines.
			int level = BinaryPref.GetInt("combo_level");
			List<StoreCombo> storeComboList = XmlParse.GetCurrentComboList(level);
			StringBuilder sb = new StringBuilder();
			string comboContent = GetComboContent(storeComboList);
			sb.Append(comboContent);
			
			if (!manager.IsMax("combo")) 
			{
				sb.Append("\n\nLv" + (level+1) + "\n");
				storeComboList = XmlParse.GetCurrentComboList(level+1);
				
				foreach ( StoreCombo sc in storeComboList ) 
				{
					sb.Append(languageTable.GetName(sc.id));
					sb.Append(" : ");
					sb.Append(sc.damage);
					sb.Append("\n");
				}
			}
			
			string[] comboSplit = sb.ToString().Split(new char[]{'\n'});
			sb = new StringBuilder();
			
			// Reads the first six lines by index, so the split text needs at least six entries.
			for (int k = 0; k < 6; k++) 
			{
				sb.Append(comboSplit[k]+"\n");
			}
			
			// Counts ten-line blocks after those six lines. Example: 27 lines give (27-6)/10 = 2,
			// the loop runs for i = 0, 1 and 2, and endPosition ends at 2.
			int length = (comboSplit.Length-6) / 10;
			int i = 0;
			for (; i < length + 1; i++) 
			{
				sb = new StringBuilder();
				for (int j = i*10+6; (j < i*10+16) && j < comboSplit.Length; j++) 
				{
					sb.Append(comboSplit[j]);
					sb.Append("\n");
				}
			}
			
			endPosition = i-1;	
			
			selectItemProperty.SetText("Lv " + selectItem.level);
			if (!manager.IsMax("combo")) 
			{
				nextItemProperty.SetText("Lv " + nextItem.level);
			}
		} else 
		{
			selectItemName.SetText(languageTable.GetName(selectItem.name+"_title"));
			selectItemName.SetRenderered(true);
			// Only nansa and nanmu reach this check, because combo is handled above.
			if (selectItem.name == "nansa" || selectItem.name == "nanmu" || selectItem.name == "combo") 
			{
				selectCurrentItemLevel.SetText("Now Level");
				selectCurrentItemLevel.SetRenderered(true);
				selectItemComment.SetText(languageTable.GetName(selectItem.name + "_comment"));
				selectItemComment.SetRenderered(true);
				selectItemProperty.SetText(selectItem.name == "nansa" ? languageTable.GetName(selectItem.name + "_property") +" : " + selectItem.itemProperties[0].value 
				                           				      : string.Empty + languageTable.GetName(selectItem.name + "_property")+" : " + selectItem.itemProperties[0].value);
				selectItemProperty.SetRenderered(true);
				
				
				// nansa starts on page 0 with three current properties. Its next-level values are
				// filled further down but stay hidden until the right arrow is pressed.
				if (selectItem.name == "nansa") 
				{
					nansaPage = 0;
					if (!manager.IsMax("nansa")) 
					{
						nextButton.SetRenderered(true);
					}
					
					selectItemProperty1.SetText(languageTable.GetName(selectItem.name + "_property1")+" : " + selectItem.itemProperties[1].value);
					selectItemProperty2.SetText(languageTable.GetName(selectItem.name + "_property2")+" : " + selectItem.itemProperties[2].value);
					
					selectCurrentItemLevel.SetPositionL(344, 171);
					selectItemProperty.SetPositionL(344, 187);
					selectItemProperty1.SetPositionL(344, 202);
					selectItemProperty2.SetPositionL(344, 217);
					selectItemProperty1.SetRenderered(true);
					selectItemProperty2.SetRenderered(true);
					leftButton.SetRenderered(false);
					
					nextItemProperty.SetRenderered(false);
					nextItemProperty1.SetRenderered(false);
					nextItemProperty2.SetRenderered(false);
					selectItemNextLevel.SetRenderered(false);
				} else 
				{
					selectCurrentItemLevel.SetPositionL(344, 163);
					selectItemProperty.SetPositionL(344, 178);
				}
			} 
			
			else 
			{
				selectCurrentItemLevel.SetPositionL(344, 163);
				selectItemProperty.SetPositionL(344, 178);
				selectCurrentItemLevel.SetText("Now Level");
				selectCurrentItemLevel.SetRenderered(true);
				
				selectItemComment.SetText(languageTable.GetName(selectItem.name + "_comment"));
				selectItemComment.SetRenderered(true);
				
				selectItemProperty.SetText(languageTable.GetName(selectItem.name + "_property")+" : " + selectItem.itemProperties[0].value);
				if (selectItem.name == "shotgun_cooldown" || selectItem.name == "shotgun_attack" || selectItem.name == "shotgun_blowup"
					|| selectItem.name == "machinegun_cooldown" || selectItem.name == "machinegun_attack" || selectItem.name == "machinegun_sturn"
					|| selectItem.name == "evasion")
				{
					if (selectItem.name == "shotgun_cooldown" || selectItem.name == "machinegun_cooldown")
						selectItemProperty.SetText(languageTable.GetName(selectItem.name + "_property")+" : " + selectItem.itemProperties[0].value);			
					
					selectItemProperty.SetPositionL(344, 178);
				}
				
				selectItemProperty.SetRenderered(true);
				
				// Items with three entries in their properties list get the two extra lines; the
				// _property1 and _property2 keys have to exist in the language table.
				if (selectItem.itemProperties.Count == 3) 
				{
					selectItemProperty1.SetText(languageTable.GetName(selectItem.name + "_property1")+" : " + selectItem.itemProperties[1].value);
					selectItemProperty2.SetText(languageTable.GetName(selectItem.name + "_property2")+" : " + selectItem.itemProperties[2].value);
					selectItemProperty1.SetRenderered(true);
					selectItemProperty2.SetRenderered(true);
				}
			}
			
			// At max level there is no next item, so the next-level block is skipped.
			if (nextItem == null) 
			{
				return;
			}
			
			if (manager.IsMax(selectName)) 
			{
				return;
			}
				
			selectItemNextLevel.SetText("Next Level");
			selectItemNextLevel.SetPositionL(344, 201);
			
			// Equipment: the next-level value goes under the current one at y 158, plus two extra
			// lines when present.
			if (selectItem.name == "gun" || selectItem.name == "glove" || selectItem.name == "shoes"
					|| selectItem.name == "shirt" || selectItem.name == "acc") 
			{
				selectItemNextLevel.SetRenderered(true);
				nextItemProperty.SetPositionL(344, 158);
				nextItemProperty.SetText(languageTable.GetName(selectItem.name + "_property")+" : " + nextItem.itemProperties[0].value);
				nextItemProperty.SetRenderered(true);
				
				if (nextItem.itemProperties.Count == 3) 
				{
					nextItemProperty1.SetText(languageTable.GetName(selectItem.name + "_property1")+" : " + nextItem.itemProperties[1].value);
					nextItemProperty2.SetText(languageTable.GetName(selectItem.name + "_property2")+" : " + nextItem.itemProperties[2].value);
					nextItemProperty1.SetRenderered(true);
					nextItemProperty2.SetRenderered(true);
				}
			} 
				
				else if (selectItem.name == "shotgun_cooldown" || selectItem.name == "shotgun_attack" || selectItem.name == "shotgun_blowup"
						|| selectItem.name == "machinegun_cooldown" || selectItem.name == "machinegun_attack" || selectItem.name == "machinegun_sturn") 
			{
				selectItemNextLevel.SetRenderered(true);
				// Shotgun and machinegun upgrades put the next-level value at y 216, below Next
				// Level at 201.
				nextItemProperty.SetPositionL(344, 216);
				
				if (selectItem.name == "shotgun_cooldown" || selectItem.name == "machinegun_cooldown")
					nextItemProperty.SetText(languageTable.GetName(selectItem.name + "_property")+" : " + nextItem.itemProperties[0].value);				
				else 
					nextItemProperty.SetText(languageTable.GetName(selectItem.name + "_property")+" : " + nextItem.itemProperties[0].value);				
				
				nextItemProperty.SetRenderered(true);
				
				if (nextItem.itemProperties.Count == 3) 
				{
					nextItemProperty1.SetText(languageTable.GetName(selectItem.name + "_property1")+" : " + nextItem.itemProperties[1].value);
					nextItemProperty2.SetText(languageTable.GetName(selectItem.name + "_property2")+" : " + nextItem.itemProperties[2].value);
					nextItemProperty1.SetRenderered(true);
					nextItemProperty2.SetRenderered(true);
				}
				
			} else if (selectItem.name != "nansa") 
			{
				// Remaining skills (nanmu, evasion). Whether the next-level lines appear is
				// decided by manager.IsMax("nanmu").
				nextItemProperty.SetPositionL(344, 216);
				nextItemProperty.SetText(languageTable.GetName(selectItem.name + "_property")+" : " + nextItem.itemProperties[0].value);				
				
				if (!manager.IsMax("nanmu")) 
				{
					nextItemProperty.SetRenderered(true);
					selectItemNextLevel.SetRenderered(true);
				}
				
				if (nextItem.itemProperties.Count == 3) 
				{
					nextItemProperty1.SetText(languageTable.GetName(selectItem.name + "_property1")+" : " + nextItem.itemProperties[1].value);
					nextItemProperty2.SetText(languageTable.GetName(selectItem.name + "_property2")+" : " + nextItem.itemProperties[2].value);
					nextItemProperty1.SetRenderered(true);
					nextItemProperty2.SetRenderered(true);
				}
				
			} else  
			{
				// nansa: the next-level texts are filled here but shown only by the page flip in
				// Update.
				selectItemNextLevel.SetRenderered(false);
				nextItemProperty.SetText(languageTable.GetName(selectItem.name + "_property")+" : " + nextItem.itemProperties[0].value);	
				nextItemProperty1.SetText(languageTable.GetName(selectItem.name + "_property1")+" : " + nextItem.itemProperties[1].value);
				nextItemProperty2.SetText(languageTable.GetName(selectItem.name + "_property2")+" : " + nextItem.itemProperties[2].value);
				nextItemProperty.SetRenderered(false);
				nextItemProperty1.SetRenderered(false);
				nextItemProperty2.SetRenderered(false);
				
				
			}
		}
	}
	
	/// <summary>
	/// Fills the detail panel for equipment: the current first property and its value, and below
	/// max level the next item's picture and first property with the change. Example: 90 now and
	/// 97.5 next gives "(+7.5)"; 3 now and 2.5 next gives "(-0.5)". The difference is rounded to
	/// one decimal.
	/// </summary>
	public virtual void SetItemContent() 
	{
		Item selectItem = manager.FindCurrentItem(selectName);
		print(selectItem.GetRealName());
		print(itemNameTable[selectItem.GetRealName()]);			
		print(selectItem.itemProperties[0].name);
		selectItemName.SetText("[-Now Item-]" + "\n" + languageTable.GetName(selectItem.itemProperties[0].name) + " : " +  selectItem.itemProperties[0].value);
		selectItemName.SetRenderered(true);
		if (selectItem.name == "gun" || selectItem.name == "glove" || selectItem.name == "shoes"
					|| selectItem.name == "shirt" || selectItem.name == "acc")
			nextItemProperty.SetPositionL(344, 173);
		
		if (!manager.IsMax(selectName)) 
		{
			Item nextItem = manager.FindNextItem(selectName);
			upgradeText.SetRenderered(true);
			nextItemImage.SetRawTexture(GetNextItemPath(selectName));
			nextItemImage.SetRenderered(true);
			// Values are parsed from their string form, so each has to be numeric text.
			float nextValue = float.Parse(nextItem.itemProperties[0].value.ToString()) - float.Parse(selectItem.itemProperties[0].value.ToString());
			string prefix = string.Empty;
			if (nextValue > 0)
				prefix = "+" + System.Math.Round(nextValue, 1);
			else
				prefix = "-" + System.Math.Round(-nextValue, 1);
			
			if (LanguageTable.GetCurrentLanguage() == "japanese"
			    && nextItem.name == "acc") 
			{
				nextItemProperty.SetText(languageTable.GetName(nextItem.itemProperties[0].name) + " : " + nextItem.itemProperties[0].value + "(" + prefix + ")");				
			}
				
			else 
			{
				nextItemProperty.SetText(languageTable.GetName(nextItem.itemProperties[0].name) + " : " + nextItem.itemProperties[0].value + "(" + prefix + ")");				
			}
			
			nextItemProperty.SetRenderered(true);
		}
	}
	
	/// <summary>
	/// Hides every detail panel, the arrows and the highlight, and ends the intro pager through
	/// ClearFirstComment. It reads no selection state, so callers may set selectName before or
	/// after calling it.
	/// </summary>
	public virtual void ClearContent() 
	{
		ClearFirstComment();
		
		nextButton.SetRenderered(false);
		leftButton.SetRenderered(false);
		item_click.SetRenderered(false);

		currentPosition = 0;
		nextItemImage.SetRenderered(false);
		selectItemName.SetRenderered(false);
		upgradeText.SetRenderered(false);
		nextItemProperty.SetRenderered(false);
		nextItemProperty1.SetRenderered(false);
		nextItemProperty2.SetRenderered(false);
		
		selectItemProperty1.SetRenderered(false);
		selectItemName.SetRenderered(false);
		
		selectItemName.SetRenderered(false);
		selectItemComment.SetRenderered(false);
		
		selectItemProperty.SetRenderered(false);
		selectItemProperty2.SetRenderered(false);
		
		selectItemNextLevel.SetRenderered(false);		
		selectCurrentItemTitle.SetRenderered(false);
		selectCurrentItemLevel.SetRenderered(false);
		
		nextItemProperty.SetRenderered(false);
	}
	
	/// <summary>
	/// Applies a confirmed upgrade: raises the level, redraws the detail panel, icon art, level
	/// label and both gold displays, then resets errorStatus to NONE so InputDefault takes input
	/// again. Wait calls it once goldSync reports SUCCESS.
	/// </summary>
	public virtual void UpgradeAction() 
	{
		if (selectName == "combo") 
		{
			skillLevelUp.SetRenderered(true);
			isViewSkillUp = true;
		}
		
		manager.Upgrade();
		ClearContent();
		
		string variableName = selectName;
		if (variableName == "gun" || variableName == "glove" ||
			variableName == "shirt" || variableName == "shoes" ||
			variableName == "acc") 
		{
			SetItemContent();
			// Equipment icons were named "i" + key in Init, so the new level's artwork replaces
			// the old.
			fontExample.FindImage("i" + selectName).SetRawTexture(GetCurrentItemPath(selectName));
		} 
		
		else 
		{
			SetWeaponContent();
		}
		
		Debug.Log("_++++++" + manager.GetItemLevel(selectName));
		// Panel named by SetIconLvPos from iconNames; the key plus "Lv" has to match an entry
		// there.
		fontExample.Find(selectName+"Lv").SetText("Lv"+manager.GetItemLevel(selectName));
		item_click.SetRenderered(true);
		RefreshMyGold();
		RefreshPriceGold();
		manager.errorStatus = StoreStatus.NONE;
	}
	
	public virtual void Cancel() 
	{
		goldSync.Cancel();
	}
	
	/// <summary>
	/// Runs each frame while errorStatus is WAIT. The first call sends a negative gold change equal
	/// to the next level's cost and shows the spinner; later calls only poll goldSync.state.
	/// SUCCESS applies the upgrade and stores the server's gold. ERROR or MaxGoldError shows an
	/// alarm popup and hands input to InputAlarm, which resets errorStatus. Errors are not shown
	/// while CPIView.cpiOpenFlag is set.
	/// </summary>
	public virtual void Wait() 
	{
		try 
		{
			if (!isSend) 
			{
				// Cost and level are read before UpgradeAction changes the level, so they describe
				// the level being bought. Example: buying gun level 5 sends "gun5 upgrade" with
				// minus that level's cost.
				goldSync.SendCashIncreaseDecrease(-1 * manager.FindNextItem(selectName).cost, selectName + manager.FindNextItem(selectName).level + " upgrade");
				isSend = true;
				gloading.SetRenderered(true);
				Debug.Log("BBBBBBBBBBB");
			}
			
			print(goldSync.state);
			if (goldSync.state == ConnectState.SUCCESS) 
			{
				UpgradeAction();
				goldSync.state = ConnectState.NONE;

				gloading.SetRenderered(false);
				
				CommonPref.SetInt("gold", goldSync.gold);
				CommonPref.Flush();
				
				RefreshMyGold();
				isSend = false;
			}
			
			if (goldSync.state == ConnectState.ERROR && !CPIView.cpiOpenFlag) 
			{
				isShownError = true;
				gloading.SetRenderered(false);
				goldSync.state = ConnectState.NONE;
				isSend = false;
				
				gloading.SetRenderered(false);
				isShowGoldError = true;		
				goldSync.state = ConnectState.NONE;
				// From here InputAlarm handles input. Because isShowGoldError is set, its close
				// button returns to the current view instead of leaving the store.
				InputFunction = new System.Action(this.InputAlarm);
				popupClose.SetRenderered(true);
				smallPopup.SetRenderered(true);
				alarmMessage.SetRenderered(true);
				alarmMessage.SetText(languageTable.GetName("notupgrade"));
			}
			
			if (goldSync.state == ConnectState.MaxGoldError && !CPIView.cpiOpenFlag) 
			{
				gloading.SetRenderered(false);
				goldSync.state = ConnectState.NONE;
				isSend = false;
				
				gloading.SetRenderered(false);
				isShowGoldError = true;		
				goldSync.state = ConnectState.NONE;
				InputFunction = new System.Action(this.InputAlarm);
				popupClose.SetRenderered(true);
				smallPopup.SetRenderered(true);
				alarmMessage.SetRenderered(true);
				alarmMessage.SetText(languageTable.GetName("instore"));
			}
			
		} finally { }
	}

	/// <summary>
	/// Item-view input for one frame. Pending states come first: WAIT polls the server, PAY handles
	/// the not-enough-gold popup and RANK waits for its close button, and each of these returns
	/// without testing the icons. GET is cleared and falls through. Then every icon is tested; a
	/// hit clears the panel, sets selectName, fills the details, shows the price and moves the
	/// highlight. Last, a tap on the price panel asks the ItemManager to start an upgrade.
	/// </summary>
	public virtual void InputDefault() 
	{
		StoreStatus status = GetStatus();
		
		if (status == StoreStatus.WAIT)
		{	
			Wait();
			return;	
		} else if (status == StoreStatus.PAY) 
		{
			// No button: closes the popup and clears the status.
			itemTouchRect.Touch(169, 193, 48, 48);
			
			if (itemTouchRect.isGenerated) 
			{
				moneyAlarm.SetRenderered(false);
				popupYes.SetRenderered(false);
				popup.SetRenderered(false);
				popupNo.SetRenderered(false);
				manager.errorStatus = StoreStatus.NONE;
			}
			
			// Yes button: closes the popup and switches to the cash view so the player can buy
			// gold.
			itemTouchRect.Touch(263, 193, 48, 48);
			
			if (itemTouchRect.isGenerated) 
			{
				moneyAlarm.SetRenderered(false);
				popupYes.SetRenderered(false);
				popup.SetRenderered(false);
				popupNo.SetRenderered(false);
				manager.errorStatus = StoreStatus.NONE;
				
				myCamera.cullingMask = CASHSHOP;
				goldPlus.SetRenderered(false);
				
				if (skillListInStore.enabled) 
				{
					skillListInStore.enabled = false;
				}
				
				if (goGame != null) 
				{
					goGame.SetRenderered(false);
				}
				
				InputFunction = new System.Action(this.InputCash);
				
				shop.SetRenderered(false);
				skillList.SetRenderered(false);
				skillLevelUp.SetRenderered(false);
				goldPlus.SetRenderered(false);
			}
			
			return;
		}

		else if (status == StoreStatus.RANK) 
		{
			// Close box of the rank popup: the popupClose button at (335, 117) with its 11-unit
			// margin.
			itemTouchRect.Touch(324, 106, 50, 50);			
			
			if (itemTouchRect.isGenerated) 
			{
				manager.errorStatus = StoreStatus.NONE;
				
				store_bar_no.SetRenderered(false);
				store_bar_no_eng.SetRenderered(false);
				
				moneyAlarm.SetRenderered(false);
				rankAlarm.SetRenderered(false);
				noMoneyItemTitle.SetRenderered(false);
				noMoneyItemCost.SetRenderered(false);
				
				popupClose.SetRenderered(false);
				smallPopup.SetRenderered(false);
				
				moneyAlarm.SetRenderered(false);
				noMoneyItemTitle.SetRenderered(false);
				noMoneyItemCost.SetRenderered(false);
				
				store_bar_no.SetRenderered(false);
				store_bar_no_eng.SetRenderered(false);
				
				store_bar_upgrade.SetRenderered(false);
				store_bar_upgrade_eng.SetRenderered(false);
				
				popupClose.SetRenderered(false);
				smallPopup.SetRenderered(false);
				ClearContent();
				manager.errorStatus = StoreStatus.NONE;
			}

			return;
		} 
			else if (status == StoreStatus.GET) 
		{
			manager.errorStatus = StoreStatus.NONE;
		}
		
		//아이템 업그레이드 파트 Start========================
		
		itemTouchRect.Touch(itemRects[0]);
		
		// Equipment icons use SetItemContent; the weapon and skill rows below use
		// SetWeaponContent.
		if (itemTouchRect.isGenerated) 
		{
			ClearContent();
			audioPool.PlayFxM("click");			
			selectName = "gun";
			SetItemContent();
			RefreshPriceGold();
			item_click.SetRenderered(true);
			
			// Only x and y are copied, so the highlight keeps its own z.
			Vector3 clickPosition = item_click.myTransform.position;
			clickPosition.x = item_gun.myTransform.position.x;
			clickPosition.y = item_gun.myTransform.position.y;
			item_click.myTransform.position = clickPosition;
		}
		
		itemTouchRect.Touch(itemRects[1]);

		if (itemTouchRect.isGenerated) 
		{
			ClearContent();
			audioPool.PlayFxM("click");
			selectName = "glove";
			SetItemContent();
			RefreshPriceGold();
			item_click.SetRenderered(true);
			
			Vector3 clickPosition = item_click.myTransform.position;
			clickPosition.x = item_glove.myTransform.position.x;
			clickPosition.y = item_glove.myTransform.position.y;
			item_click.myTransform.position = clickPosition;
		}
		
		itemTouchRect.Touch(itemRects[2]);

		if (itemTouchRect.isGenerated) 
		{
			ClearContent();
			audioPool.PlayFxM("click");
			selectName = "shirt";
			SetItemContent();
			RefreshPriceGold();
			item_click.SetRenderered(true);
			
			Vector3 clickPosition = item_click.myTransform.position;
			clickPosition.x = item_shirt.myTransform.position.x;
			clickPosition.y = item_shirt.myTransform.position.y;
			item_click.myTransform.position = clickPosition;
		}
		
		itemTouchRect.Touch(itemRects[3]);

		if (itemTouchRect.isGenerated) 
		{
			ClearContent();
			audioPool.PlayFxM("click");
			selectName = "shoes";
			SetItemContent();
			RefreshPriceGold();
			item_click.SetRenderered(true);
			
			Vector3 clickPosition = item_click.myTransform.position;
			clickPosition.x = item_shoes.myTransform.position.x;
			clickPosition.y = item_shoes.myTransform.position.y;
			item_click.myTransform.position = clickPosition;
		}
		
		itemTouchRect.Touch(itemRects[4]);

		if (itemTouchRect.isGenerated) 
		{
			ClearContent();
			selectName = "acc";
			SetItemContent();
			audioPool.PlayFxM("click");
			RefreshPriceGold();
			item_click.SetRenderered(true);
			
			Vector3 clickPosition = item_click.myTransform.position;
			clickPosition.x = item_acc.myTransform.position.x;
			clickPosition.y = item_acc.myTransform.position.y;
			item_click.myTransform.position = clickPosition;
		}
		
		itemTouchRect.TouchLast();

		//아이템 업그레이드 파트 End========================
		
		shotgunTouchRect.Touch(shotgunRects[0]);	
		
		if (shotgunTouchRect.isGenerated) 
		{
			ClearContent();
			audioPool.PlayFxM ("click");
			selectName = "shotgun_cooldown";
			SetWeaponContent();
			RefreshPriceGold();
			item_click.SetRenderered(true);
			
			// Refreshes the shotgun rects from the panels after a hit on the reload icon.
			shotgunRects[0] = item_shotgun_reload.rect;
			shotgunRects[1] = item_shotgun_power.rect;
			shotgunRects[2] = item_shotgun_browup.rect;
			
			Vector3 clickPosition = item_click.myTransform.position;
			clickPosition.x = item_shotgun_reload.myTransform.position.x;
			clickPosition.y = item_shotgun_reload.myTransform.position.y;
			item_click.myTransform.position = clickPosition;
		}
		
		shotgunTouchRect.Touch(shotgunRects[1]);	

		if (shotgunTouchRect.isGenerated) 
		{
			ClearContent();
			selectName = "shotgun_attack";
			SetWeaponContent();
			audioPool.PlayFxM("click");
			RefreshPriceGold();
			item_click.SetRenderered(true);
			
			Vector3 clickPosition = item_click.myTransform.position;
			clickPosition.x = item_shotgun_power.myTransform.position.x;
			clickPosition.y = item_shotgun_power.myTransform.position.y;
			item_click.myTransform.position = clickPosition;
		}	
		
		shotgunTouchRect.Touch(shotgunRects[2]);	

		if (shotgunTouchRect.isGenerated) 
		{
			ClearContent();
			selectName = "shotgun_blowup";
			SetWeaponContent();
			audioPool.PlayFxM("click");
			RefreshPriceGold();
			item_click.SetRenderered(true);
			
			Vector3 clickPosition = item_click.myTransform.position;
			clickPosition.x = item_shotgun_browup.myTransform.position.x;
			clickPosition.y = item_shotgun_browup.myTransform.position.y;
			item_click.myTransform.position = clickPosition;
		}	
		
		shotgunTouchRect.TouchLast();
		
		machinegunTouchRect.Touch(machinegunRects[0]);
		
		if (machinegunTouchRect.isGenerated) 
		{
			ClearContent();
			audioPool.PlayFxM("click");
			selectName = "machinegun_cooldown";
			SetWeaponContent();
			RefreshPriceGold();
			item_click.SetRenderered(true);
			
			Vector3 clickPosition = item_click.myTransform.position;
			clickPosition.x = item_machinegun_reload.myTransform.position.x;
			clickPosition.y = item_machinegun_reload.myTransform.position.y;
			item_click.myTransform.position = clickPosition;
		}
		
		machinegunTouchRect.Touch(machinegunRects[1]);	

		if (machinegunTouchRect.isGenerated) 
		{
			selectName = "machinegun_attack";
			ClearContent();
			SetWeaponContent();
			audioPool.PlayFxM("click");
			RefreshPriceGold();
			item_click.SetRenderered(true);
			
			Vector3 clickPosition = item_click.myTransform.position;
			clickPosition.x = item_machinegun_power.myTransform.position.x;
			clickPosition.y = item_machinegun_power.myTransform.position.y;
			item_click.myTransform.position = clickPosition;
		}	
		
		machinegunTouchRect.Touch(machinegunRects[2]);	

		if (machinegunTouchRect.isGenerated) 
		{
			selectName = "machinegun_sturn";
			ClearContent();
			SetWeaponContent();
			audioPool.PlayFxM("click");
			RefreshPriceGold();
			item_click.SetRenderered(true);
			
			Vector3 clickPosition = item_click.myTransform.position;
			clickPosition.x = item_machinegun_sturn.myTransform.position.x;
			clickPosition.y = item_machinegun_sturn.myTransform.position.y;
			item_click.myTransform.position = clickPosition;
		}				
		
		machinegunTouchRect.TouchLast();
		
		//콤보 UP, 난사, 난무  Start=================
		
		skillTouchRect.Touch(skillRects[0]);	
		
		if (skillTouchRect.isGenerated) 
		{
			selectName = "combo";
			ClearContent();
			SetWeaponContent();
			audioPool.PlayFxM("click");
			RefreshPriceGold();
			item_click.SetRenderered(true);
			
			Vector3 clickPosition = item_click.myTransform.position;
			clickPosition.x = item_skillup.myTransform.position.x;
			clickPosition.y = item_skillup.myTransform.position.y;
			item_click.myTransform.position = clickPosition;
		}	
		
		skillTouchRect.Touch(skillRects[1]);	

		if (skillTouchRect.isGenerated) 
		{
			selectName = "nansa";
			ClearContent();
			SetWeaponContent();
			audioPool.PlayFxM("click");
			RefreshPriceGold();
			item_click.SetRenderered(true);
			
			Vector3 clickPosition = item_click.myTransform.position;
			clickPosition.x = item_nansa.myTransform.position.x;
			clickPosition.y = item_nansa.myTransform.position.y;
			item_click.myTransform.position = clickPosition;
		}	

		skillTouchRect.Touch(skillRects[2]);	

		if (skillTouchRect.isGenerated) 
		{
			selectName = "nanmu";
			ClearContent();
			SetWeaponContent();
			audioPool.PlayFxM("click");
			RefreshPriceGold();
			item_click.SetRenderered(true);
			
			Vector3 clickPosition = item_click.myTransform.position;
			clickPosition.x = item_nanmu.myTransform.position.x;
			clickPosition.y = item_nanmu.myTransform.position.y;
			item_click.myTransform.position = clickPosition;
		}	
		
		skillTouchRect.Touch (skillRects[3]);	

		if (skillTouchRect.isGenerated) 
		{
			selectName = "evasion";
			print (selectName);
			ClearContent();
			SetWeaponContent();
			audioPool.PlayFxM("click");
			RefreshPriceGold();
			item_click.SetRenderered(true);
			
			Vector3 clickPosition = item_click.myTransform.position;
			clickPosition.x = item_evasion.myTransform.position.x;
			clickPosition.y = item_evasion.myTransform.position.y;
			item_click.myTransform.position = clickPosition;
		}	

		skillTouchRect.TouchLast();
		
		//콤보 UP, 난사, 난무 End=================

		upgradeTouch.Touch(price_back.rect); 

		// Runs only with an item selected. IsUpgrade runs first and GetStatus is read afterwards.
		// PAY opens the not-enough-gold popup at once, WAIT is picked up next frame by the WAIT
		// branch above, and RANK and GET need nothing more here.
		if (upgradeTouch.isGenerated && selectName != null) 
		{
			manager.IsUpgrade(selectName);
			
			BinaryPref.Flush();
			audioPool.PlayFxM("click");
			switch (GetStatus()) 
			{
				case StoreStatus.WAIT:	
					break;
					
				case StoreStatus.PAY:
					moneyAlarm.SetRenderered(true);
					popup.SetRenderered(true);
					popupYes.SetRenderered(true);
					popupNo.SetRenderered(true);
					break;
					
				case StoreStatus.RANK:
					break;
					
				case StoreStatus.GET:
					break;
			}
		}
		
		upgradeTouch.TouchLast();
	}

	
	
	/// <summary>
	/// In the item view, starts the fade-out to stage select, once. In the cash view, with no
	/// purchase in progress and no confirmation open, returns to the item view and restores the
	/// tabs, the gold-plus button and the badge.
	/// </summary>
	public virtual void Exit() 
	{
		if (myCamera.cullingMask == ITEMSHOP || myCamera.cullingMask == 1024) 
		{
			audioPool.PlayFxM("click");
			if (!isLoadingStageSelect) 
			{
				isFadeOut = true;
				asyncOperation = Resources.UnloadUnusedAssets();
				fadeTime = Time.timeSinceLevelLoad;
			
				skillListInStore.initToggle = false;
				isLoadingStageSelect = true;
			}
		} 
		
		else if ((myCamera.cullingMask == CASHSHOP) && (InAppPurchaseStatus.NONE == IAPStatus) && !isShowInApp) 
		{
			audioPool.PlayFxM("click");
			if (goGame != null) 
				goGame.SetRenderered(true);
			
			myCamera.cullingMask = ITEMSHOP;
			InputFunction = new System.Action(this.InputDefault);						

			shop.SetRenderered(true);
			skillList.SetRenderered(true);
			skillLevelUp.SetRenderered(isViewSkillUp);
			goldPlus.SetRenderered(true);
			
			cpiBtn.SetRenderered(false);
		}
	}
	
	/// <summary>
	/// Handles the top-bar buttons, only when no upgrade state is pending. The shared close/stage
	/// box leaves the store or returns from the cash view, as Exit does. In the item view it also
	/// tests the next-game button, the gold-plus box and the two tabs. Pressed textures for close
	/// and stage follow the close box; goGame follows its own box.
	/// </summary>
	public virtual void TouchStoreUp() 
	{
		if (GetStatus() != StoreStatus.NONE) 
			return;
		
		closedTouchRect.Touch(new ARect(445, 5, 40, 30).rect);
		
		if (closedTouchRect.isGenerated) 
		{
			if (myCamera.cullingMask == ITEMSHOP || myCamera.cullingMask == 1024) 
			{
				audioPool.PlayFxM("click");
				if (!isLoadingStageSelect) 
				{
					isFadeOut = true;
					asyncOperation = Resources.UnloadUnusedAssets();
					fadeTime = Time.timeSinceLevelLoad;
				
					skillListInStore.initToggle = false;
					isLoadingStageSelect = true;
				}
			} 
			
			else if (myCamera.cullingMask == CASHSHOP && (IAPStatus == InAppPurchaseStatus.NONE) && !isShowInApp) 
			{
				audioPool.PlayFxM("click");
				if (goGame != null) 
				goGame.SetRenderered(true);
			
				myCamera.cullingMask = ITEMSHOP;
				InputFunction = new System.Action(this.InputDefault);	
				
				shop.SetRenderered(true);
				skillList.SetRenderered(true);
				skillLevelUp.SetRenderered(isViewSkillUp);
				goldPlus.SetRenderered(true);
				cpiBtn.SetRenderered(false);
			}
		}
		
		// isChanged here still refers to the close/stage box tested just above.
		if (closedTouchRect.isChanged) 
		{
			if (close.texture != buttonClose2) 
			{
				close.SetTexture(buttonClose2);
			}
			
			if (goStage.texture != buttonGoStage2) 
			{
				goStage.SetTexture(buttonGoStage2);
			}
		}
		
		else 
		{
			if (close.texture != buttonClose1) 
			{
				close.SetTexture(buttonClose1);
			}
			
			if (goStage.texture != buttonGoStage1) 
			{
				goStage.SetTexture(buttonGoStage1);
			}
		}
		
		if (myCamera.cullingMask == ITEMSHOP || myCamera.cullingMask == 1024) 
		{
			closedTouchRect.Touch(new ARect(385, 5, 40, 30).rect);				
			
			if (!stageAllClear && !firstStage) 
			{
				// nextGoToggle makes this fade start only once and tells Go to enter the game
				// instead of stage select.
				if (closedTouchRect.isGenerated && nextGoToggle == false) 
				{
					nextGoToggle = true;
					asyncOperation = Resources.UnloadUnusedAssets();
					isFadeOut = true;
					fadeTime = Time.timeSinceLevelLoad;
					skillListInStore.initToggle = false;
					goldPlus.SetRenderered(true);
				}
				
				if (closedTouchRect.isChanged) 
				{
					if (goGame.texture != buttonGoGame2 ) 
					{
						goGame.SetTexture(buttonGoGame2);
					}
				} else 
				{
					if (goGame.texture != buttonGoGame1) 
					{
						goGame.SetTexture(buttonGoGame1);
					}
				}
			}
			
			// Gold-plus box: switches to the cash view and its handler and hides the item-view
			// tabs.
			closedTouchRect.Touch(arect);
			
			if (closedTouchRect.isGenerated) 
			{
				myCamera.cullingMask = CASHSHOP;
				if (skillListInStore.enabled) 
				{
					skillListInStore.enabled = false;
				}
				
				if (goGame != null) 
				{
					goGame.SetRenderered(false);
				}
				
				InputFunction = new System.Action(this.InputCash);
				
				shop.SetRenderered(false);
				skillList.SetRenderered(false);
				skillLevelUp.SetRenderered(false);
				goldPlus.SetRenderered(false);
				cpiBtn.SetRenderered(true);
			}
	
			// Shop tab: back to the item view with the skill list turned off.
			closedTouchRect.Touch(new ARect(0*rate, 0*rate, 230*rate, 80*rate).rect);

			if (closedTouchRect.isGenerated) 
			{
				skillListInStore.enabled = false;
				myCamera.cullingMask = ITEMSHOP;
				InputFunction = new System.Action(this.InputDefault);	
				
				goldPlus.SetRenderered(true);
				cpiBtn.SetRenderered(false);	
			}
		
			// Skill tab: turns on SkillListInStore and hides the level-up badge; the camera mask
			// stays as it is.
			closedTouchRect.Touch(new ARect(230*rate, 0*rate, 230*rate, 80*rate).rect);
			
			if (closedTouchRect.isGenerated) 
			{
				skillListInStore.enabled = true;
				skillLevelUp.SetRenderered(false);
				goldPlus.SetRenderered(true);					
			}
		}
			
		closedTouchRect.TouchLast();
	}

	/// <summary>
	/// Drives the startup sequence and the spinner. While LoadSceneMg is loading, it runs Init at
	/// step 11 and builds the spinner at step 12. On the first frame after loading, or at once on
	/// the CPI path, it fades in, starts music, stores any gold the server sent and shows the star
	/// popup. After that, it animates the spinner while a server call is BUSY.
	/// </summary>
	public virtual void FixedUpdate() 
	{
		if (cpiReady) 
		{
			if (gloading == null) 
				return;
			
			cpiReady = false;
		}
		
		if (loadScene != null && loadScene.bIsLoading) 
		{
			if (loadScene.TimeCheck()) 
			{
				int i = loadScene.Get_TextureIndex();
				
				// Init has to run before step 12, which positions message, a panel that Init
				// creates.
				if (i == 11) 
				{
					Init();
				} 
				
				else if (i == 12) 
				{
					gloading = fontExample.CreateImage("network_loading",180,100,120,120,"gui/common/network_loading");
					gloading.SetDepth(0);	
					gloading.myMaterial.shader = Shader.Find("Particles/Alpha Blended");
					gloading.SetRenderered(false);
					// On this path the spinner starts on layer 9; some branches below move it to
					// layer 10 when a server result is handled.
					gloading.gameObject.layer = 9;
					graphMaterial = gloading.renderer.material;
					graphMaterial.SetTextureOffset("_MainTex", new Vector2(0.25f, 0.666666f));
					graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f,0.333333f));
					message.SetPosition((int)(240*ARect.rate - message.myTransform.localScale.x/2),166*Screen.height/320);
					skillListInStore.LoadUI();
					starPop.Init();
				}
			}
		} else if (CPIView.cpiOpenFlag || (loadScene != null && !loadScene.bIsLoading)) 
		{
			if (isLoading) 
			{
				isLoading = false;
				Camera.main.enabled = true;
				isFadeIn = true;
				audioPool.FadeIn();
				audioPool.PlayBackground();
				fadeTime = Time.timeSinceLevelLoad;
				// Start's gold-limit check reported MaxGoldError, so the limit alarm is shown with
				// InputAlarm in charge. isShowGoldError keeps its close button from leaving the
				// store.
				if (goldSync.state == ConnectState.MaxGoldError && !CPIView.cpiOpenFlag) 
				{
					gloading.SetRenderered(false);
					
					gloading.SetRenderered(false);
					isShowGoldError = true;		
					InputFunction = new System.Action(this.InputAlarm);
					popupClose.SetRenderered(true);
					smallPopup.SetRenderered(true);
					alarmMessage.SetRenderered(true);
					alarmMessage.SetText(string.Format(languageTable.GetName("maxgold"), 999999));
					CommonPref.SetInt("gold", goldSync.gold);
					gloading.gameObject.layer = 10;
					CommonPref.Flush();
				}
				
				if (goldSync.state == ConnectState.SUCCESS) 
				{
					goldSync.state = ConnectState.NONE;
					CommonPref.SetInt("gold", goldSync.gold);
					CommonPref.Flush();
					gloading.gameObject.layer = 10;
				}
				
				RefreshMyGold();
				
				// Update routes touches to starPop while its starPopVisibled flag is set.
				isSwitch = starPop.Switch();
				UnityToAndroid.showOfferButton(true);
				
				if (goldSync.state == ConnectState.BUSY) 
				{
					Debug.Log ("CCCCCCCCCCC");
					gloading.SetRenderered(true);
					gloading.gameObject.layer = 10;
				}
			} 
		} 
		
		// Spinner animation: one cell per second across the 4x3 sheet, starting at offset (0.25,
		// 0.667), moving down through the rows and ending at (0, 0.667); after 12 seconds sumTime
		// wraps to 0. Inside FixedUpdate, Time.deltaTime gives the fixed timestep.
		if (goldSync.state == ConnectState.BUSY && !isLoading) 
		{
			sumTime += Time.deltaTime;
			if (sumTime < 1) 
			{
				graphMaterial.SetTextureOffset("_MainTex", new Vector2(0.25f, 0.666666f));
				graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f,0.333333f));
			} else if (sumTime < 2)
			{
				graphMaterial.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.666666f));
				graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f,0.333333f));
			} else if (sumTime < 3) 
			{
				graphMaterial.SetTextureOffset("_MainTex", new Vector2(0.75f, 0.666666f));
				graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f,0.333333f));
			} else if (sumTime < 4) 
			{
				graphMaterial.SetTextureOffset("_MainTex", new Vector2(0.0f, 0.3333333f));
				graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f,0.333333f));
			} else if (sumTime < 5) 
			{
				graphMaterial.SetTextureOffset("_MainTex", new Vector2(0.25f, 0.3333333f));
				graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f,0.333333f));
			} else if (sumTime < 6) 
			{
				graphMaterial.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.3333333f));
				graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f,0.333333f));
			} else if (sumTime < 7) 
			{
				graphMaterial.SetTextureOffset("_MainTex", new Vector2(0.75f, 0.3333333f));
				graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f,0.333333f));
			} else if (sumTime < 8) 
			{
				graphMaterial.SetTextureOffset("_MainTex", new Vector2(0.0f, 0.0f));
				graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f,0.333333f));
			} else if (sumTime < 9) 
			{
				graphMaterial.SetTextureOffset("_MainTex", new Vector2(0.25f, 0.0f));
				graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f,0.333333f));
			} else if (sumTime < 10) 
			{
				graphMaterial.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.0f));
				graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f,0.333333f));
			} else if (sumTime < 11) 
			{
				graphMaterial.SetTextureOffset("_MainTex", new Vector2(0.75f, 0.0f));
				graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f,0.333333f));
			} else if (sumTime < 12) 
			{
				graphMaterial.SetTextureOffset("_MainTex", new Vector2(0.0f, 0.6666667f));
				graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f,0.333333f));
			}

			else 
			{
				sumTime = 0;
			}
		}

		else if (goldSync.state == ConnectState.MaxGoldCheck && !isLoading && !CPIView.cpiOpenFlag)
		{
			// Result of Start's limit check that leaves isShowGoldError false, so the alarm's
			// close button fades out of the store through InputAlarm.
			gloading.SetRenderered(false);
			isShowGoldError = false;		
			goldSync.state = ConnectState.NONE;
			InputFunction = new System.Action(this.InputAlarm);
			popupClose.SetRenderered(true);
			smallPopup.SetRenderered(true);
			alarmMessage.SetRenderered(true);
		}
	}
		
	/// <summary>
	/// Draws the full-screen black fade. Fade-in alpha is 1 minus the seconds since fadeTime, so it
	/// clears in one second. Fade-out alpha is the seconds since fadeTime, and the scene changes
	/// once it passes 1 and UnloadUnusedAssets has finished. Example: 0.4 s into a fade-out the
	/// overlay is 40% black.
	/// </summary>
	public virtual void OnGUI() 
	{
		if (cpiReady) 
		{
			if (gloading == null) 
				return;
			
			cpiReady = false;
		}
		
		if (isFadeIn) 
		{
			float f = 1 - (Time.timeSinceLevelLoad - fadeTime);
			Color c = GUI.color;
			c.a = f;
			GUI.color = c;
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), Resources.Load("gui/common/black") as Texture2D);
			
			// When the fade-in ends and the AutoMod preference is 1, a fade-out to the game starts
			// straight away, once per visit.
			if (GUI.color.a < 0) 
			{
				isFadeIn = false;
				if (!AutomodFlag && BinaryPref.GetInt("AutoMod") == 1) 
				{
					AutomodFlag = true;
					nextGoToggle = true;
					asyncOperation = Resources.UnloadUnusedAssets();
					isFadeOut = true;
					fadeTime = Time.timeSinceLevelLoad;
				}
			}
			
			// Restores full alpha so later GUI drawing is not tinted.
			int num = 1;
			Color c2 = GUI.color;
			c2.a = num;
			GUI.color = c2;
		}
		
		if (isFadeOut) 
		{
			float f = Time.timeSinceLevelLoad - fadeTime;
			Color c = GUI.color;

			c.a = f;
			GUI.color = c;
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),Resources.Load("gui/common/black") as Texture2D);
			
			if (GUI.color.a > 1) 
			{
				// Keeps drawing full black each frame until asset unloading is done, then closes
				// the manager, destroys the Image and Font objects and changes scene.
				if ((asyncOperation as System.Object) != null && asyncOperation.isDone) 
				{
					manager.Close();
					fontExample.Clear();			
					Destroy (GameObject.Find("Image"));
					Destroy(GameObject.Find("Font"));					
					Go();
				}
				
			}
			
			int num = 1;
			Color c2 = GUI.color;
			c2.a = num;
			GUI.color = c2;
		}
	}
	
	/// <summary>
	/// Picks the next scene. With nextGoToggle set, it goes to challenge or story mode according to
	/// the ChallengeMod preference; otherwise it loads the stageselect scene.
	/// </summary>
	public virtual void Go() 
	{
		UnityToAndroid.showOfferButton(false);
		if (nextGoToggle) 
		{
			System.GC.Collect();
			if (BinaryPref.GetInt("ChallengeMod") == 1) 
			{
				ChellengeMod();
			} 
			
			else 
			{
				StoryMod();
			}			
		}
		
		else 
		{		
			System.GC.Collect();
			Application.LoadLevel("stageselect");
		}
	}
	
    /// <summary>
    /// Per-frame dispatcher. During fades or BUSY server calls it only processes purchase results.
    /// While a purchase is CONNECTED it handles failure and animates the spinner. Otherwise, after
    /// loading, it routes touches to the star popup or InputFunction, then to the intro pager, the
    /// top bar and the nansa pager.
    /// </summary>
    public virtual void Update() 
	{
		if (cpiReady) 
		{
			if (gloading == null) 
				return;
			
			cpiReady = false;
		}
		
		if (isFadeOut || isFadeIn || goldSync.state == ConnectState.BUSY) 
		{
			// A purchase item id from GoldSync opens the Android purchase dialog; clearing itemid
			// stops the dialog from opening again next frame.
			if (!string.IsNullOrEmpty(goldSync.itemid)) 
			{
				print("last_buy_seq : " + goldSync.last_buy_seq);
				CommonPref.SetInt("last_buy_seq", goldSync.last_buy_seq);				
				UnityToAndroid.popPurchaseDlg(goldSync.itemid);
				goldSync.itemid = null;
			}
			
			// Server-confirmed purchase: the server's total replaces stored gold.
			if (goldSync.isGoldRefresh) 
			{
				print("Success");
				CommonPref.SetInt("last_buy_seq", 0);
				
				BinaryPref.SetInt("gold", goldSync.goldAmount);
				RefreshMyGold();
				goldSync.isGoldRefresh = false;
				goldSync.state = ConnectState.NONE;
				gloading.SetRenderered(false);
				IAPStatus = InAppPurchaseStatus.NONE;
			}
			
			// Second route: the bought amount is added to the locally stored gold.
			if (goldSync.isGoldRefreshPlanB) 
			{
				print("PlanB");
				BinaryPref.SetInt("gold", (goldSync.buyingGold + BinaryPref.GetInt("gold")));
				RefreshMyGold();
				goldSync.isGoldRefreshPlanB = false;
				goldSync.state = ConnectState.NONE;
				gloading.SetRenderered(false);
				IAPStatus = InAppPurchaseStatus.NONE;
			}
		}
		
		else if (IAPStatus == InAppPurchaseStatus.CONNECTED) 
		{
			// Failure leaves IAPStatus at CONNECTED. On later frames, with state NONE, the close
			// box below sets it back to NONE.
			if (goldSync.state == ConnectState.ERROR) 
			{
				popupClose.SetRenderered(true);
				smallPopup.SetRenderered(true);
				alarmMessage.SetRenderered(true);
				alarmMessage.SetText(languageTable.GetName("notbuygold"));
				goldSync.state = ConnectState.NONE;
				gloading.SetRenderered(false);
			}
			
			else 
			{
				if (ConnectState.NONE == goldSync.state) 
				{
					TouchRect.Refresh();
				
					touchAlarmRect.Touch(324,106,50,50);
					
					if (touchAlarmRect.isGenerated) 
					{
						IAPStatus = InAppPurchaseStatus.NONE;
						popupClose.SetRenderered(false);
						smallPopup.SetRenderered(false);
						alarmMessage.SetRenderered(false);
						return;
					}
				}
				
				// Same 12-cell spinner cycle as in FixedUpdate, sharing sumTime.
				sumTime += Time.deltaTime;
				if (sumTime < 1) 
				{
					graphMaterial.SetTextureOffset("_MainTex", new Vector2(0.25f, 0.666666f));
					graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f,0.333333f));
				} else if (sumTime < 2)
				{
					graphMaterial.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.666666f));
					graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f,0.333333f));
				} else if (sumTime < 3) 
				{
					graphMaterial.SetTextureOffset("_MainTex", new Vector2(0.75f, 0.666666f));
					graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f,0.333333f));
				} else if (sumTime < 4) 
				{
					graphMaterial.SetTextureOffset("_MainTex", new Vector2(0.0f, 0.3333333f));
					graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f,0.333333f));
				} else if (sumTime < 5) 
				{
					graphMaterial.SetTextureOffset("_MainTex", new Vector2(0.25f, 0.3333333f));
					graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f,0.333333f));
				} else if (sumTime < 6) 
				{
					graphMaterial.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.3333333f));
					graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f,0.333333f));
				} else if (sumTime < 7) 
				{
					graphMaterial.SetTextureOffset("_MainTex", new Vector2(0.75f, 0.3333333f));
					graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f,0.333333f));
				} else if (sumTime < 8) 
				{
					graphMaterial.SetTextureOffset("_MainTex", new Vector2(0.0f, 0.0f));
					graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f,0.333333f));
				} else if (sumTime < 9) 
				{
					graphMaterial.SetTextureOffset("_MainTex", new Vector2(0.25f, 0.0f));
					graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f,0.333333f));
				} else if (sumTime < 10) 
				{
					graphMaterial.SetTextureOffset("_MainTex", new Vector2(0.5f, 0.0f));
					graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f,0.333333f));
				} else if (sumTime < 11) 
				{
					graphMaterial.SetTextureOffset("_MainTex", new Vector2(0.75f, 0.0f));
					graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f,0.333333f));
				} else if (sumTime < 12) 
				{
					graphMaterial.SetTextureOffset("_MainTex", new Vector2(0.0f, 0.6666667f));
					graphMaterial.SetTextureScale("_MainTex", new Vector2(0.25f,0.333333f));
				}

				else 
				{
					sumTime = 0;
				}
			}
		} 
		
		else if (!isLoading) 
		{
			TouchRect.Refresh();
			
			// The star popup takes all touches while it is visible.
			if (starPop.starPopVisibled) 
				starPop.TouchHandle();
			else if (!isLoadingStageSelect) 
			{
				if (InputFunction != null) 
					InputFunction();
				
				// While an error popup is up, only InputAlarm runs.
				if (isShowGoldError) 
					return;
			
				// Intro pager, active until the first selection.
				if (!isFirstPush) 
				{
					if (firstPosition == 0) 
					{
						touchCommentRect.Touch(400, 222, 31, 35);
						if (touchCommentRect.isGenerated) 
						{
							firstPosition++;
							firstComment2.SetRenderered(true);
							firstComment1.SetRenderered(false);
							
							nextButton.SetRenderered(false);
							leftButton.SetRenderered(true);
						}
					}
					
					// Tested after the first block but with the left-arrow box, so a tap on the
					// right arrow cannot flip straight back in the same frame.
					if (firstPosition == 1) 
					{
						touchCommentRect.Touch(365, 222, 31, 35);
						if (touchCommentRect.isGenerated) 
						{
							firstPosition--;
							firstComment2.SetRenderered(false);
							firstComment1.SetRenderered(true);
							nextButton.SetRenderered(true);
							leftButton.SetRenderered(false);
						}
					}
					
					touchCommentRect.TouchLast();
				}
				
				
				TouchStoreUp();
				
				// nansa pager, only below max level. Page 1 moves the next-level lines to the top
				// (y 58 to 103) and hides the current stats; page 0 restores them.
				if (isFirstPush && selectName == "nansa" && !manager.IsMax("nansa")) 
				{
					if (nansaPage == 0) 
					{
						touchCommentRect.Touch(400, 222, 31, 35);
						if (touchCommentRect.isGenerated) 
						{
							nansaPage++;
							leftButton.SetRenderered(true);
							nextButton.SetRenderered(false);
							
							selectItemProperty.SetRenderered(false);
							selectItemProperty1.SetRenderered(false);
							selectItemProperty2.SetRenderered(false);
							selectItemNextLevel.SetPositionL(344, 58);
							
							nextItemProperty.SetPositionL(344, 73);
							nextItemProperty1.SetPositionL(344, 88);
							nextItemProperty2.SetPositionL(344, 103);

							nextItemProperty.SetRenderered(true);
							nextItemProperty1.SetRenderered(true);
							nextItemProperty2.SetRenderered(true);
							selectCurrentItemLevel.SetRenderered(false);
							
							selectItemNextLevel.SetRenderered(true);
							selectItemName.SetRenderered(false);
							selectItemComment.SetRenderered(false);
						}
					} 
					
					else 
					{
						touchCommentRect.Touch(365, 222, 31, 35);
						if (touchCommentRect.isGenerated) 
						{
							nansaPage--;
							leftButton.SetRenderered(false);
							nextButton.SetRenderered(true);
							
							selectItemProperty.SetRenderered(true);
							selectItemProperty1.SetRenderered(true);
							selectItemProperty2.SetRenderered(true);
							nextItemProperty.SetRenderered(false);
							nextItemProperty1.SetRenderered(false);
							nextItemProperty2.SetRenderered(false);
							selectItemNextLevel.SetRenderered(false);
							selectCurrentItemLevel.SetRenderered(true);
						
							selectItemName.SetRenderered(true);
							selectItemComment.SetRenderered(true);
						}
					}
					
					touchCommentRect.TouchLast();
				}
			}
		}
	}

	/// <summary>
	/// Hides the intro and its arrows only the first time, then marks the intro as done.
	/// </summary>
	public virtual void ClearFirstComment() 
	{
		if (!isFirstPush) 
		{
			firstComment1.SetRenderered(false);
			firstComment2.SetRenderered(false);
			nextButton.SetRenderered(false);
			leftButton.SetRenderered(false);
		}
		
		isFirstPush = true;
	}
	
	/// <summary>
	/// Cash-view input for one frame. With the confirmation open, it tests only No and Yes; Yes
	/// shows the spinner, marks the purchase CONNECTED and sends the request for inAppIndex.
	/// Otherwise it closes the limit popup, opens the CPI scene from the corner icon and maps each
	/// of the six tiles to InputInApp.
	/// </summary>
	public virtual void InputCash() 
	{
		if (isShowInApp) 
		{
			touchCashRect.Touch(169, 193, 48, 48);
			if (touchCashRect.isGenerated) 
			{
				isShowInApp = false;
				popup.SetRenderered(false);
				inAppAlarm.SetRenderered(false);
				popupYes.SetRenderered(false);
				popupNo.SetRenderered(false);
			}
			
			touchCashRect.Touch(263, 193, 48, 48);
			if (touchCashRect.isGenerated) 
			{
				Debug.Log("CAAAAAAAAAAAA");
				isShowInApp = false;
				popup.SetRenderered(false);
				inAppAlarm.SetRenderered(false);
				popupYes.SetRenderered(false);
				popupNo.SetRenderered(false);
				gloading.SetRenderered(true);
				Debug.Log("DDDDDDDDDD");
				sumTime = 0;
				IAPStatus = InAppPurchaseStatus.CONNECTED;
				goldSync.SendBuyItemAndroidRequest(inAppIndex);
				
			}
		} 
		
		else 
		{		
			if (IAPStatus == InAppPurchaseStatus.MAX) 
			{
				touchCashRect.Touch(324,106,50,50);
				if (touchCashRect.isGenerated) 
				{
					inAppPopup.SetRenderered(false);
					MaxGold.SetRenderered(false);
					popupClose.SetRenderered(false);
					IAPStatus = InAppPurchaseStatus.NONE;
				}
			}
			
			// 50x50 top-left box, offset by ARect's correction, covering cpiBtn. It clears the UI
			// and leaves for scene 11.
			touchCashRect.Touch(new Rect(0 + ARect.x_correct, 0 + ARect.y_correct, 50*ARect.rate, 50*ARect.rate));
			
			if (touchCashRect.isGenerated && myCamera.cullingMask == CASHSHOP) 
			{
				cpiPopup.cpiState = CPIState.CPIOpen;
				cpiPopup.androidToUnity.cpiViewOpenCheck = true;
                fontExample.Clear();			
				Destroy (GameObject.Find("Image"));
				Destroy(GameObject.Find("Font"));
				Application.LoadLevel(11);
				Application.LoadLevel(11);
			}
			
			touchCashRect.Touch(18,56,212,75);
			if (touchCashRect.isGenerated) 
				InputInApp(0);
			
			touchCashRect.Touch(250,56,212,75);
			if (touchCashRect.isGenerated) 
				InputInApp(1);
			
			touchCashRect.Touch(18,141,212,75);
			if (touchCashRect.isGenerated) 
				InputInApp(2);
			
			touchCashRect.Touch(250,141,212,75);
			if (touchCashRect.isGenerated) 
				InputInApp(3);
			
			touchCashRect.Touch(18,226,212,75);
			if (touchCashRect.isGenerated)
				InputInApp(4);
			
			touchCashRect.Touch(250,226,212,75);
			if (touchCashRect.isGenerated) 
				InputInApp(5);
		}
	}
	
	public virtual void InputItem() 
	{
		
	}
		
	/// <summary>
	/// Starts challenge mode. When ChallengeGetStage is 1, it clears that flag and copies the
	/// selected node's sub-stage; otherwise it starts at sub-stage 0. Then it loads scene 5.
	/// </summary>
	public virtual void ChellengeMod() 
	{
		int currentNode = BinaryPref.GetInt("CURRENT_SELECT_GAME_NODE");
		
		BinaryPref.SetInt("ChallengeMod", 1);
		
		if (BinaryPref.GetInt("ChallengeGetStage") == 1) 
		{
			BinaryPref.SetInt("ChallengeGetStage", 0);
			BinaryPref.SetInt("Challenge_Sub", BinaryPref.GetInt(currentNode + "_SubStage"));
		} 
		
		else 
		{
			BinaryPref.SetInt("Challenge_Sub", 0);
		}
		
		BinaryPref.Flush();
		
		Application.LoadLevel(5);
	}
	
	/// <summary>
	/// Loads the comic scene (3) when the current stage is one of the listed comic stages,
	/// otherwise scene 5. The matching index picks the key stored under "comic". Example: NowStage
	/// 25 matches index 4, so the fifth key is saved before scene 3 loads.
	/// </summary>
	public virtual void StoryMod() 
	{			
		int[] storyComcis = new int [] {1, 7, 12, 19, 25, 31, 36, 37, 48, 55, 60};
		int stageRound = BinaryPref.GetInt("NowStage");
		int i = 0;
		bool isComic = false;
		
		for (; i < storyComcis.Length; i++) 
		{
			if (storyComcis[i] == stageRound ) 
			{
				isComic = true;
				
				switch (i)
				{
					case 0:
						BinaryPref.SetString("comic", "01_01_g");
						break;
					
					case 1:
						BinaryPref.SetString("comic", "01_02_g");
						break;
						
					case 2:
						BinaryPref.SetString("comic", "01_03_g");
						break;
						
					case 3:
						BinaryPref.SetString("comic", "02_01_g");
						break;
					
					case 4:
						BinaryPref.SetString("comic", "03_01_g");
						break;
						
					case 5:
						BinaryPref.SetString("comic", "03_02_g");
						break;
						
					case 6:
						BinaryPref.SetString("comic", "03_03_g");
						break;
						
					case 7:
						BinaryPref.SetString("comic", "04_01_g");
						break;
		
					case 8:
						BinaryPref.SetString("comic", "04_02_g");
						break;
						
					case 9:
						BinaryPref.SetString("comic", "05_01_g");
						break;
						
					case 10:
						BinaryPref.SetString("comic", "05_02_g");
						break;
					
					case 11:
						BinaryPref.SetString("comic", "05_03_g");
						break;
				}
				
				BinaryPref.Flush();
				
				break;
			}
		}
		
		if (isComic) 
		{
			Application.LoadLevel(3);
		}
		
		else 
		{
			Application.LoadLevel(5);
		}
	}
	
	/// <summary>
	/// Handles the alarm popup's close box. After a gold-limit message (isShowGoldError false) it
	/// fades out of the store. After an upgrade error it closes the popup, clears both statuses and
	/// gives input back to the view the camera is showing.
	/// </summary>
	public virtual void InputAlarm() 
	{		
		touchCashRect.Touch(324, 106, 50, 50);
		if (touchCashRect.isGenerated) 
		{
			audioPool.PlayFxM("click");
			if (!isShowGoldError) 
			{
				isFadeOut = true;
				asyncOperation = Resources.UnloadUnusedAssets();
				fadeTime = Time.timeSinceLevelLoad;
				skillListInStore.initToggle = false;
			} else 
			{
				popupClose.SetRenderered(false);
				smallPopup.SetRenderered(false);
				alarmMessage.SetRenderered(false);
				manager.errorStatus = StoreStatus.NONE;	
				goldSync.state = ConnectState.NONE;
				isShowGoldError = false;
				if (myCamera.cullingMask == ITEMSHOP) 
					InputFunction = new System.Action(this.InputDefault);				
				else 
					InputFunction = new System.Action(this.InputCash);				
			}
		}	
	}
	
	/// <summary>
	/// Clears the CPI flag, so the next store visit goes through the loading path in Awake and
	/// Start asks for the gold limit again.
	/// </summary>
	public virtual void OnDestroy() 
	{
		if (CPIView.cpiOpenFlag) 
			CPIView.cpiOpenFlag = false;
		
		Debug.Log("Quit");
	}
	
	public virtual void Main() 
	{
	}
}

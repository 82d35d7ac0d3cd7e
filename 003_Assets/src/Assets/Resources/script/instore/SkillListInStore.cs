/*
 * Builds and runs the in-store skill list screen, a scrollable IMGUI list of key combos, with a
 * hitman preview that plays the chosen combo. LoadUI creates the prefabs, panels and the
 * StoreImage, loads the combo list, and then sets initToggle. Until then, OnEnable, OnDisable and
 * Update return at once. OnEnable shows the screen and reloads the list, and OnDisable hides it.
 * OnGUI draws rows from storeImage.mainComboList. A button press sends the row's animation
 * sequence to tutorialPlayer, which TutorialControllerInStore assigns in its Start.
 */
using UnityEngine;
using System;

[Serializable]
public class SkillListInStore : MonoBehaviour {
	public ImagePanel popupBackground;
	public FontExample example;
	public ImagePanel optionTitle;
	public ImagePanel[] optionLines;
	public ImagePanel optionTitlebar,optionNo,optionWhite;
	public TouchRect languageTouchRect;
	public Texture2D noTextureSelect, noTextureNormal;
	public LanguageTable languageTable;
	public TutorialControllerInStore TutorialControllerInStore;
	public Texture2D storeMenuBackgroundTex;
	public Renderer storeMenuBackgroundRenderer;
	public InformationUIManager manager;
	public UIPanel skillComment, skillLevel;
	public bool initToggle = false;
	private bool beforeChangeClose;
	private TouchRect touchRect = new TouchRect();
	public AudioPoolManager audioPool;
	public bool isGore;
	public Texture2D[] numberCaption;
	public Renderer twoDimenssionRenderer;
	public System.Collections.Generic.List<int> buffer = new System.Collections.Generic.List<int>();
	public StoreImage storeImage;
	public int comboListCount;
	public int selectSkillIndex;
	public float positionAnimation;
	public string SKILLPATH;
	/// <summary>
	/// Scroll distance per page: five rows of 50 units.
	/// </summary>
	public int SKILLSCALE = 250;
	public int numScroll;
	public Combo tutorialPlayer;
	
	public virtual void  LoadUI (){
		// Starts disabled; the later OnEnable does the showing, and initToggle is still false
		// during this call.
		enabled = false;
		
		GameObject hitmanPanel = (GameObject) GameObject.Instantiate(Resources.Load("store/HitmanPanel", typeof(GameObject)));
		hitmanPanel.name = "HitmanPanel";
		
		GameObject storeMenuBackgroundGameObject = (GameObject) GameObject.Instantiate(Resources.Load("store/MenuBackground", typeof(GameObject)));
		storeMenuBackgroundGameObject.name = "MenuBackground";
		Renderer storeMenuBackgroundRenderer = storeMenuBackgroundGameObject.GetComponentInChildren<Renderer>();
		
		noTextureSelect = (Texture2D) Resources.Load("gui/common/no2");
		noTextureNormal = (Texture2D) Resources.Load("gui/common/no1");
		
		languageTable = GetComponent<LanguageTable>();
		example = GetComponent<FontExample>();
		audioPool = GetComponent<AudioPoolManager>();
		
		// Setting Animation
		audioPool = GetComponent<AudioPoolManager>();
		// Its Start runs later and hands the Combo to tutorialPlayer here and on StoreImage.
		TutorialControllerInStore temp = new GameObject("Tutorial").AddComponent<TutorialControllerInStore>();
		TutorialControllerInStore =  GameObject.Find("Tutorial").GetComponent<TutorialControllerInStore>();
		
		Camera.mainCamera.gameObject.AddComponent<StoreImage>();
		storeImage = Camera.mainCamera.GetComponent<StoreImage>();
		this.twoDimenssionRenderer = storeMenuBackgroundRenderer;
		languageTable.Init();
		
		popupBackground = example.CreateImage("_skillListPopupBackground", 5, 5, 470, 310, "gui/common/popup");
		popupBackground.SetColor (new Color(0.5f,0.5f,0.5f,1));
		popupBackground.SetDepth(5);
		popupBackground.SetRenderered(false);
		
		optionTitle = example.CreateImage("_skillListTitle", 17, 17, 135.00002f, 24.843754f, "gui/option/title_SkillList");
		optionTitle.SetDepth(3);
		optionTitle.SetRenderered(false);
		
		optionWhite = example.CreateImage("_skillListwhite", 5, 23,367, 22, "gui/main_menu/image/line_white");
		optionWhite.SetDepth (4);
		optionWhite.SetRenderered(false);
		
		optionNo = example.CreateImage("_skillListNo", 435, 10, 28, 28, "gui/common/no1");
		optionNo.SetDepth (4);
		optionNo.SetRenderered (false);
		
		skillComment = example.ACreateLeftCenter("_skillComment", 20, 280, "스킬(전투기술)은 상점에서 업그레이드 할 수 있습니다.\n업그레이드를 하시면 더 다양한 기술을 사용할 수 있습니다.", 14, 4, 500 * Screen.width/480);
		skillComment.SetDepth(4);
		skillComment.SetRenderered(false);
		
		languageTouchRect.SetSettingModal(2);
		
		// Must run before skillLevel is created, because the label reads storeImage.index, which
		// InitSkillList sets.
		SkillListInit();
		skillLevel = example.ACreateLeftCenter("Level", 42, 80, ("Skill Level." + storeImage.index), 14, 4, 500 * Screen.width/480);
		skillLevel.SetDepth(1);
		skillLevel.SetColor (new Color(249f/255, 214f/255, 7f/255, 1));
		skillLevel.SetRenderered(false);
		
		numberCaption = new Texture2D[10];
		for (int i = 0; i < 10; i++)
		   numberCaption[i] = Resources.Load("store/image/icon_" + i) as Texture2D;
		
		storeMenuBackgroundTex = (Texture2D) Resources.Load("store/img/store_menubg");
		
		Material STORE_MAT = new Material(Shader.Find("Particles/Alpha Blended"));
		STORE_MAT.mainTexture = storeMenuBackgroundTex;
		storeMenuBackgroundRenderer.material = STORE_MAT;
		
		selectSkillIndex = -1;
		numScroll = 0;
		positionAnimation = 0;
		
		// The local renderer shadowed the field until this point.
		this.storeMenuBackgroundRenderer = storeMenuBackgroundRenderer;
		this.storeMenuBackgroundRenderer.gameObject.layer = 10;
		
		GameObject.Find("HitmanPanel/Rotation/base/gun1_mover/gun1").layer = 11;
		GameObject.Find("HitmanPanel/Rotation/base/gun2_mover/gun2").layer = 11;
		this.skillLevel.gameObject.layer = 10;
		
		this.initToggle = true;
		SKILLSCALE = 250;
	}
	
	public  void Update ()  {
		if (!initToggle) return;
	}
	
	public  void InitLanguage ()  {
		UIPanel commentPanel = skillComment;
		commentPanel.SetText(languageTable.GetName("skilupgradeguide"));
	}
	
	public  void LanguageClear ()  {
		optionTitle.SetRenderered(true);
	}
	
	public  void OnEnable ()  {
		if (!initToggle) return;
		skillLevel.SetText("Skill Level." + BinaryPref.GetInt("combo_level"));
		// The camera now draws only objects on layer 10, such as the menu background and the level
		// label.
		Camera.main.cullingMask = 1 << 10;
		audioPool.PlayFxM("click");
		skillLevel.SetRenderered(true);
		InitLanguage();
		optionNo.SetRenderered(true);
		
		GameObject.Find("HitmanPanel").layer = 11;
	    storeMenuBackgroundRenderer.enabled = true;
		TutorialControllerInStore.combo.hitmanRenderer.enabled = true;
		TutorialControllerInStore.Idle();
		
		selectSkillIndex = -1;
		numScroll = 0;
		positionAnimation = 0;
		
		example.FindImage("_shopTab").SetRawTexture("store/new_img/store_tab_shop02");
		example.FindImage("_skillListTab").SetRawTexture("store/new_img/store_tab_skill01");
		
		// Reloads the list each time the screen opens, so a changed "combo_level" is picked up.
		SkillListInit();
	}
	
	public  void OnDisable ()  {
	   if (!initToggle) return;
		popupBackground.SetRenderered(false);
		optionTitle.SetRenderered(false);
		optionWhite.SetRenderered(false);
		skillComment.SetRenderered(false);
		skillLevel.SetRenderered(false);
		
		example.FindImage("_shopTab").SetRawTexture("store/new_img/store_tab_shop01");
		example.FindImage("_skillListTab").SetRawTexture("store/new_img/store_tab_skill02");
		
		optionNo.SetRenderered(false);
		
		// The hitman renderer is switched off only if the controller's Start has already created
		// combo.
		if(TutorialControllerInStore.combo != null)
			TutorialControllerInStore.combo.hitmanRenderer.enabled = false;
		twoDimenssionRenderer.enabled = false;
		TutorialControllerInStore.Idle();
		
		selectSkillIndex = -1;
		numScroll = 0;
		positionAnimation = 0;
	}
	
	/// <summary>
	/// Draws value with digit textures 9 units apart, starting 6 units left of x for each extra
	/// digit. Example: 12 splits to [2,1] and is read from the end, so 1 is drawn at 15 and 2 at 24
	/// when x is 21. Zero leaves the buffer empty, so a single 0 is drawn separately.
	/// </summary>
	void DrawLeftSmall (int x,int y, int value)  {
		SkillListInStore hack = this;
		hack.SplitNumber(value);
		int num = buffer.Count;				
		if(value == 0) GUI.DrawTexture(GetRect(x - (6 * (num-1)), y, 8f, 12f), numberCaption[0]);
		for(int i = num - 1; i >= 0 ; i--) {
			if(i == 0) GUI.DrawTexture(GetRectL(x - (6 * (num-1)), y, 8f, 12f), numberCaption[buffer[i]]);
			else  GUI.DrawTexture(GetRectL(x - (6 * (num-1)), y, 8f, 12f), numberCaption[buffer[i]]);
			x += 9;
		}
		
	}
	
	public  void SkillListInit ()  {
		storeImage.InitSkillList();
		comboListCount = storeImage.mainComboList.Length;
		SKILLPATH = "store/img/skill/";
	}
	
	private  void SplitNumber (int value)  {
		buffer.Clear();
		// Fills buffer least significant digit first; 0 adds nothing.
		while(value != 0) {buffer.Add(value % 10); value /= 10;}
	}
	
	public  void OnGUI ()  {
		SkillListInStore hack = this;
		// Rows below use GetRectL, so their coordinates are relative to this group.
		GUI.BeginGroup(GetRect(150, 58,307,295));
		
		for(int i = 0; i < comboListCount; i++) {
			// Rows sit 50 units apart, shifted by the scroll offset; rows whose top falls outside
			// -50..245 are skipped.
			var y = (int) (50*i - positionAnimation);
			if(y < -50 || y  > 245) continue;
			if(GUI.Button(GetRectL(0, y, 280, 44), String.Empty, GUIStyle.none)) {
				
				var anim = storeImage.mainComboList[i].animationList;
				var temp = new String[anim.Length + 1];
				temp[0] = "idle_relex_skill_txt";
				// Marks the selection and replays this combo as idle followed by each animation
				// with "_skill_txt", the same sequence StoreImage.DisplayKeyPress builds.
				selectSkillIndex = i;
				for(var j=1; j<anim.Length + 1; j++)
				   temp[j] = anim[j-1] + "_skill_txt";
				tutorialPlayer.Update(temp);
				tutorialPlayer.Init();
				audioPool.PlayOptionM("click");
			}
			var filenames = storeImage.mainComboList[i].filenames;
			// combobox Texture	
			GUI.DrawTexture(GetRectL(5, y, 40, 40), Resources.Load(SKILLPATH + "combobox", typeof(Texture2D)) as Texture2D);	
			// Row number shown is one-based.
			hack.DrawLeftSmall(21, y+22, i+1);
			GUI.DrawTexture(GetRectL(50, y, 40, 40), Resources.Load(SKILLPATH + filenames[0], typeof(Texture2D)) as Texture2D);	
			if(selectSkillIndex == i) GUI.DrawTexture(GetRectL(5, y, 39, 40), Resources.Load("store/new_img/icon_Click", typeof(Texture2D)) as Texture2D);	
			// Single-key combos have no further icons or arrows.
			if(filenames.Length == 1) continue;
			
			for (var j=1; j<filenames.Length; j++)
			{
				
				GUI.DrawTexture(GetRectL( 50 + 45*j, y, 40, 40), Resources.Load(SKILLPATH + filenames[j], typeof(Texture2D)) as Texture2D);	
				GUI.DrawTexture(GetRectL(50 + j*45, y+32 , 8, 9), Resources.Load(SKILLPATH + "next") as Texture2D);
			}
			
		}
		GUI.EndGroup();
		GUI.DrawTexture(GetRect(430, 135, 33, 19), Resources.Load(SKILLPATH + "up") as Texture2D);
		GUI.DrawTexture(GetRect(430, 205, 33, 19), Resources.Load(SKILLPATH + "down") as Texture2D);
		
		// Scroll Button Touch 
		
		if(GUI.Button(GetRect(420, 125, 53, 39), String.Empty, GUIStyle.none)) {
			audioPool.PlayFxM("click");
			// Same as numScroll > 0; stops at the first page.
			if(numScroll * 5 > 0) numScroll--;
			positionAnimation = numScroll * SKILLSCALE;
		}
		
		if(GUI.Button(GetRect(420, 195, 53, 39), String.Empty, GUIStyle.none)) {
			audioPool.PlayFxM("click");
			// Pages forward only while rows remain past the current five. With 12 combos,
			// numScroll goes 0→1→2 and stops, because 15 is not below 12.
			if(numScroll * 5 + 5 < comboListCount) numScroll++;
			positionAnimation = numScroll * SKILLSCALE;
		}
	}
	
	
	public  Rect GetRect (float x, float y, float w, float h)  {
		ARect rect = new ARect(x,y,w,h);
		return rect.rect;		
	}
	
	/// <summary>
	/// Keeps ARect's size but scales x and y by ARect.rate directly, for use inside the GUI group.
	/// </summary>
	public  Rect GetRectL (float x, float y, float w, float h)  {
		ARect rect = new ARect(x,y,w,h);
		Rect result = rect.rect;
		result.x = (ARect.rate*x);
		result.y = (ARect.rate*y);
		return result;
	}
	
	/// <summary>
	/// Keeps the size and y from ARect but uses the raw x.
	/// </summary>
	public  Rect GetRectP (float x, float y, float w, float h)  {
		ARect rect = new ARect(x,y,w,h);
		Rect result = rect.rect;
		result.x = x;
		return result;
	}
	
	public  void Main ()  {
	}
}

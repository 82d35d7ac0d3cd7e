/*
 * Builds a skill (combo) list popup and redraws it every frame. LoadUI creates the hidden panels
 * and digit icons and reads the combo list from StoreImage. OnGUI draws four rows of skill icons
 * per scroll step, with up and down buttons. Update watches the close area through the shared
 * TouchRect modal. OnEnable and OnDisable show or hide the panels and renderers, reset selection
 * and scrolling, and swap this popup with the manager's informationUI. Clicking a row sends that
 * combo's captions to tutorialPlayer. Update and OnGUI do nothing until LoadUI sets initToggle.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class SkillListUI : MonoBehaviour {
	
	public ImagePanel popupBackground;
	public FontExample example;
	
	public ImagePanel optionTitle;
	public ImagePanel[] optionLines;
	public ImagePanel optionTitlebar;
	public ImagePanel optionNo;
	public ImagePanel optionWhite;
	
	public TouchRect languageTouchRect;
	
	public Texture2D noTextureSelect;
	public Texture2D noTextureNormal;
	
	
	public LanguageTable languageTable;
	
	public TutorialController tutorialController;
	
	public Texture2D storeMenuBackgroundTex;
	public Renderer storeMenuBackgroundRenderer;
	
	public InformationUIManager manager;
	public UIPanel skillComment;
	public UIPanel skillLevel;
	public bool initToggle = false;
		
	private bool beforeChangeClose;
	public TouchRect touchRect = new TouchRect();
	
	public AudioPoolManager audioPool;
	
	public bool isGore = false;
	
	public Texture2D[] numberCaption;
	public Renderer twoDimenssionRenderer;
	public List<int> buffer = new List<int>();
	
	public StoreImage storeImage;
	public int comboListCount = 0;
	
	//스킬(콤보)이 선택됨을 구분하기 위한 변수
	public int selectSkillIndex;
	//콤보(스킬) 중 4개를 최대로 나머지는 스크롤바의 변화로 보여주게 된다.
	public float positionAnimation = 0;
	public string SKILLPATH;
	public int SKILLSCALE = 150;
	public int numScroll = 0;
	
	public Combo tutorialPlayer;
	
	/// <summary>
	/// Must run before the popup is used. In the "menu" scene, tutorialController, storeImage and
	/// twoDimenssionRenderer are not looked up here, yet SkillListInit and the level label read
	/// storeImage, so it must already be assigned there.
	/// </summary>
	public virtual void LoadUI(){
		
		manager = gameObject.GetComponent<InformationUIManager>();
		
		noTextureSelect = (Texture2D)Resources.Load("gui/common/no2");
		noTextureNormal = (Texture2D)Resources.Load("gui/common/no1");
		
		languageTable = GetComponent<LanguageTable>();
		
		if(Application.loadedLevelName == "menu"){
			example = GameObject.Find("Camera").GetComponent<FontExample>();
			audioPool = GetComponent<AudioPoolManager>();
		}
		else{
			example = GetComponent<FontExample>();
			audioPool = GameObject.Find("StageSelect").GetComponent<AudioPoolManager>();
			
			tutorialController = GameObject.Find("Tutorial").GetComponent<TutorialController>();
			
			storeImage = Camera.mainCamera.GetComponent<StoreImage>();
		
			twoDimenssionRenderer = GameObject.Find("MenuBackground/Plane").renderer;
		}
		
		languageTable.Init();
		
		popupBackground = example.CreateImage("skillListPopupBackground", 5, 5, 470, 310, "gui/common/popup");	
		popupBackground.SetDepth(5);
		popupBackground.SetRenderered(false);
		
		optionTitle = example.CreateImage("skillListTitle", 17, 17, 135.00002f, 24.843754f, "gui/option/title_SkillList");
		optionTitle.SetDepth(3);
		optionTitle.SetRenderered(false);
		
		optionWhite = example.CreateImage("skillListwhite", 5, 23, 470, 22, "gui/main_menu/image/line_white");
		optionWhite.SetDepth(4);
		optionWhite.SetRenderered(false);
		
		optionNo = example.CreateImage("skillListNo", 435, 10, 28, 28, "gui/common/no1");
		optionNo.SetDepth(3);
		optionNo.SetRenderered(false);
		
		// The wrap width is integer math, multiplied before dividing, so at Screen.width 960 it is
		// 500*960/480 = 1000.
		skillComment = example.ACreateLeftCenter("skillComment",
		20, 280,
		"스킬(전투기술)은 상점에서 업그레이드 할 수 있습니다.\n업그레이드를 하시면 더 다양한 기술을 사용할 수 있습니다.", 14, 4, 500 * Screen.width/480);
		skillComment.SetDepth(4);
		skillComment.SetRenderered(false);
		
		languageTouchRect.SetSettingModal(0x02);		
		
		SkillListInit();
		
		
		skillLevel = example.ACreateLeftCenter("Level",
         42, 80, "Skill Level." + storeImage.index, 14, 4, 500 * Screen.width/480);
		skillLevel.SetDepth(1);
		skillLevel.SetColor(new Color(249/255.0f, 214/255.0f, 7/255.0f, 1));
		skillLevel.SetRenderered(false);
		
		//숫자 갯수만큼 로드
		numberCaption = new Texture2D[10];
		for(int count=0;count<10;count++)
			numberCaption[count] = Resources.Load("store/image/icon_" + count) as Texture2D;
		
		storeMenuBackgroundTex = (Texture2D)Resources.Load("store/img/store_menubg");
		// The same plane's renderer is kept in storeMenuBackgroundRenderer, and OnEnable and
		// OnDisable toggle it.
		Material menu_m = new Material(Shader.Find("Particles/Alpha Blended"));
	    menu_m.mainTexture = storeMenuBackgroundTex;
	    GameObject.Find("MenuBackground/Plane").renderer.material = menu_m;
	
		selectSkillIndex = -1;
		numScroll = 0;
		positionAnimation = 0;
		
		storeMenuBackgroundRenderer = GameObject.Find("MenuBackground/Plane").renderer;
		
		initToggle = true;
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		if(!initToggle) 
			return;
		
		TouchRect.Refresh();

		// This 48x48 area at x 425 covers the optionNo close icon placed at (435, 10).
		touchRect.Touch(425, 0, 48, 48);
		
		// Setting enabled to false runs OnDisable at once, and OnDisable ends by setting modal 2,
		// so the SetCurrentModal(1) after it is what stays in effect.
		if(touchRect.isGenerated){
			audioPool.PlayFxM("click");
			manager.infoUIType = InfoUIType.Info;
			enabled = false;
			
			TouchRect.SetCurrentModal(1);
		}
		
		// beforeChangeClose remembers which texture was last set, so SetTexture runs once per
		// press or release rather than every frame.
		if(TouchRect.GetCurrentModal() == 2){
				
				
				if(touchRect.isChanged == true){

					if(beforeChangeClose == false){
						beforeChangeClose = true;
						optionNo.SetTexture(noTextureSelect);					
					}	
				} else {

					if(beforeChangeClose == true){
						beforeChangeClose = false;
						optionNo.SetTexture(noTextureNormal);					
					}
					
				}
		}
		
		touchRect.TouchLast();
	}
	
	public virtual void InitLanguage()
	{
		skillComment.SetText(languageTable.GetName("skilupgradeguide"));
	}
	
	public virtual void LanguageClear()
	{
		TouchRect.SetCurrentModal(0x02);

		optionTitle.SetRenderered(true);
	}
	

	/// <summary>
	/// Unity may call this before LoadUI has run, and the guards skip it until the manager exists
	/// and reports initToggle. It also disables informationUI so the two screens are not active
	/// together.
	/// </summary>
	public virtual void OnEnable()
	{
		if(manager == null) return;
		if(!manager.initToggle) return;
		
		audioPool.PlayFxM("click");
		popupBackground.SetRenderered(true);
		optionTitle.SetRenderered(true);

		optionWhite.SetRenderered(true);

		skillComment.SetRenderered(true);
		
		skillLevel.SetRenderered(true);
		InitLanguage();
		
		optionNo.SetRenderered(true);
		
		touchRect.SetSettingModal(0x02	
		);
		
		TouchRect.SetCurrentModal(0x02);
		
		if(storeMenuBackgroundRenderer != null)
			storeMenuBackgroundRenderer.enabled = true;
		
		if(tutorialController.combo.hitmanRenderer != null)
			tutorialController.combo.hitmanRenderer.enabled = true;
				
		if(twoDimenssionRenderer != null)
			twoDimenssionRenderer.enabled = true;
			
		tutorialController.Idle();
		
		selectSkillIndex = -1;
		numScroll = 0;
		positionAnimation = 0;
		
		if(manager.informationUI != null)
			manager.informationUI.enabled = false;
		
	}
	
	/// <summary>
	/// This mirrors OnEnable, with the same guards. The modal is set to 1 partway and to 2 at the
	/// end, so 2 is what remains.
	/// </summary>
	public virtual void OnDisable()
	{
		if(manager == null) return;
		if(!manager.initToggle) return;
		
		popupBackground.SetRenderered(false);
		
		optionTitle.SetRenderered(false);
		
		optionWhite.SetRenderered(false);
		
		skillComment.SetRenderered(false);
		
		skillLevel.SetRenderered(false);
		TouchRect.SetCurrentModal(1);
		optionNo.SetRenderered(false);
		
		if(storeMenuBackgroundRenderer != null)
			storeMenuBackgroundRenderer.enabled = false;
		
		if(tutorialController.combo.hitmanRenderer != null)
			tutorialController.combo.hitmanRenderer.enabled = false;
			
		if(twoDimenssionRenderer != null)
			twoDimenssionRenderer.enabled = false;
		
		tutorialController.Idle();
		
		selectSkillIndex = -1;
		numScroll = 0;
		positionAnimation = 0;
		
		manager.infoUIType = InfoUIType.Info;
		
		if(manager.informationUI != null)
			manager.informationUI.enabled = true;
		
		TouchRect.SetCurrentModal(0x02);
	}
	
	/// <summary>
	/// Draws the digits most significant first, starting 6*(len-1) left of x and stepping 9 per
	/// digit. For 12 the buffer is [2, 1], so with x 21 the '1' lands at 15 and the '2' at 24. For
	/// 0 the buffer is empty, so a single '0' is drawn at x+6 through GetRect.
	/// </summary>
	private void DrawLeftSmall(int x, int y, int value){
		SplitNumber(value);
		
		int len = buffer.Count;
		
		//숫자가 0일 경우
		if(value == 0)
			GUI.DrawTexture(GetRect(x - 6*(len-1),y,8,12), numberCaption[0]);
		
		for(int i=len-1;i>=0;i--){
			if(i==0)
				GUI.DrawTexture(GetRectL(x - 6*(len-1),y,8,12), numberCaption[buffer[i]]);				
			else
				GUI.DrawTexture(GetRectL(x - 6*(len-1),y,8,12), numberCaption[buffer[i]]);				
			
			x+=9;	
		}
	}
	
	/// 스킬을 가지고 오는 로직
	public virtual void SkillListInit()
	{
		storeImage.InitSkillList();

		comboListCount = storeImage.mainComboList.Length;
		SKILLPATH = "store/img/skill/";
	}	
	
	/// <summary>
	/// Stores the digits least significant first, so 305 gives [5, 0, 3] and 0 gives an empty
	/// buffer. The value must be non-negative for every digit to index numberCaption.
	/// </summary>
	private void SplitNumber(int value){
		buffer.Clear();
		for(value = value ; value != 0 ; value/=10)
			buffer.Add(value%10);
	}
	
	public virtual void OnGUI()
	{
		if(!initToggle) 
			return;
		
		//GUI 처리해줘야 하는 대상 좌표계를 바꾼다. 
		GUI.BeginGroup(GetRect(150,85, 307, 195));
		
		// Rows are 50 units apart, shifted up by positionAnimation. Only rows with y in -50..145
		// are drawn, which leaves four rows per scroll step. With numScroll 1, row 3 sits at y 0.
		for(int count = 0;count<comboListCount;count++)
		{
			//실제 Position
			int positionY = (int)(50 * count - positionAnimation);
			
			//화면 상단에서 벗어난 것들은 생략 화면 하단에서 벗어난 것들도 생략
			if(positionY < -50 || positionY > 145)
			{
				continue; 
			}
			
			//각각의 판넬에 있는 버튼 처리기
			if(GUI.Button(GetRectL(0, positionY, 280, 44),"",GUIStyle.none))
			{
				// The captions start with idle_relex_skill_txt, followed by each animation name
				// suffixed with _skill_txt. tutorialPlayer receives them and is then restarted
				// with Init.
				string[] list = storeImage.mainComboList[count].animationList;
				
				string[] lastList = new string[list.Length + 1];
				
				lastList[0] = "idle_relex_skill_txt";
				
				selectSkillIndex = count;
				
				for(int count2 = 1 ; count2 < list.Length + 1 ; count2++)
				{
					lastList[count2] = list[count2-1] + "_skill_txt";
				}
				
				tutorialPlayer.Update(lastList);
				
				tutorialPlayer.Init();
				
				audioPool.PlayOptionM("click");	
			}
			
			//현재 정해진 것은 PNG로드 밖에 없으므로 PNG로드만 로직으로 작성
			//리스트들				
			string[] files = storeImage.mainComboList[count].filenames;
			
			GUI.DrawTexture(GetRectL( 5, positionY, 40, 40), (Texture2D)Resources.Load(SKILLPATH + "combobox", typeof(Texture2D)) as Texture2D);	
			
			DrawLeftSmall(21, positionY + 22, count + 1);
			
			GUI.DrawTexture(GetRectL( 50, positionY, 40, 40), (Texture2D)Resources.Load(SKILLPATH + files[0], typeof(Texture2D)) as Texture2D);	
			
			if(selectSkillIndex == count)
				GUI.DrawTexture(GetRectL( 5 , positionY, 39, 40), (Texture2D)Resources.Load("store/new_img/icon_Click", typeof(Texture2D)) as Texture2D);	
			
			if(files.Length == 1)
				continue;
				
			// Each further skill sits 45 units right of the previous one, with the next marker at
			// its lower left.
			for(int innerCount = 1 ; innerCount < files.Length ; innerCount++)
			{
				GUI.DrawTexture(GetRectL( 50 + 45 * innerCount, positionY, 40, 40), (Texture2D)Resources.Load(SKILLPATH + files[innerCount], typeof(Texture2D)) as Texture2D);
				
					GUI.DrawTexture(GetRectL( 50 + innerCount * 45, positionY + 32, 8, 9), Resources.Load(SKILLPATH + "next") as Texture2D);	
			}

		}
		
		GUI.EndGroup();
		
		//위 버튼
		GUI.DrawTexture(GetRect(430, 110, 33, 19), Resources.Load(SKILLPATH + "up") as Texture2D);	
		
		//아래 버튼
		GUI.DrawTexture(GetRect(430, 180, 33, 19), Resources.Load(SKILLPATH + "down") as Texture2D);	
		
		//위 버튼에 대한 터치
		if(GUI.Button(GetRect(420, 100, 53, 39),"",GUIStyle.none))
		{
			audioPool.PlayFxM("click");
			if( numScroll * 3 > 0)
				numScroll -= 1;
			
			positionAnimation = numScroll * SKILLSCALE;
		}
		
		if(GUI.Button(GetRect(420, 170, 53, 39),"",GUIStyle.none))
		{
			audioPool.PlayFxM("click");
			// Each step moves three rows, which is 150 units (SKILLSCALE). With 7 combos,
			// numScroll reaches 1 (3 < 7) and 2 (6 < 7) but not 3 (9 >= 7). At 2,
			// positionAnimation is 300, so only rows 5 and 6 are drawn.
			if((numScroll * 3 + 3) < comboListCount)
				numScroll += 1;
			
			positionAnimation = numScroll * SKILLSCALE;
		}
	}
	
	//UI정면에 배치를 위하여 Rect를 처리하는 함수들
	public virtual Rect GetRect(float x, float y, float w, float h) {	
		ARect a = new ARect(x, y, w, h);
		return a.rect;
	}
	
	/// <summary>
	/// Keeps the size that ARect computes but moves the position to x and y times ARect.rate. OnGUI
	/// uses it for coordinates inside the group.
	/// </summary>
	public virtual Rect GetRectL(float x, float y, float w, float h) {	
		ARect a = new ARect(x, y, w, h);
		
		a.rect.x = ARect.rate * x;
		a.rect.y = ARect.rate * y;
		
		return a.rect;
	}
	
	public virtual Rect GetRectP(float x, float y, float w, float h) {
		ARect a = new ARect(x, y, w, h);
		
		a.rect.x = x;
		
		return a.rect;	
	}

	public virtual void Main () {
		
	}
	
	
}

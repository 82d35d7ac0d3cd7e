/*
 * Builds and drives the information popup: a background, a title, two divider lines, a close
 * button and two text entries that open the manual and skill list screens. LoadUI fetches its
 * helpers and creates every panel hidden. OnEnable and OnDisable then show or hide them all and
 * switch the global TouchRect modal. Update runs only after LoadUI. Each frame it hit-tests the
 * three buttons with one shared TouchRect and reports the chosen screen through the manager's
 * infoUIType. Both enable handlers do nothing until InformationUIManager has finished its own
 * setup.
 */
using UnityEngine;
using System;

[Serializable]
public class InformationUI : MonoBehaviour
{
	public ImagePanel popupBackground;
	public FontExample example;

	public ImagePanel optionTitle;
	public ImagePanel[] optionLines;
	public ImagePanel optionTitlebar;
	public ImagePanel optionNo;
	public ImagePanel optionWhite;
	
	public UIPanel manual;
	public UIPanel skillList;
	public UIPanel goremode;
	
	public UIPanel language;
	public ImagePanel optionlanguage;
	public UIPanel[] option_enable = new UIPanel[3];
	public UIPanel[] option_disable = new UIPanel[3];
	
	public TouchRect languageTouchRect;
	public UIPanel mylanguage;
	public UIPanel[] languageNames;
	public LanguageTable languageTable;
	
	public Texture2D noTextureSelect = null;
	public Texture2D noTextureNormal = null;
		
	public ManualUI manualUI;
	public SkillListUI skillListUI;
	
	public InformationUIManager manager;
	
	public bool initToggle;
	
	/// <summary>
	/// True while the close button shows its selected texture. The texture is swapped only when the
	/// touch state flips, not on every frame.
	/// </summary>
	bool beforeChangeClose = false;
	/// <summary>
	/// A single TouchRect reused for all three hit tests in Update, between Refresh and TouchLast.
	/// </summary>
	TouchRect touchRect = new TouchRect();
	public AudioPoolManager audioPool;
	public bool isGore;
	
	/// <summary>
	/// The scene decides where the helpers come from. In "menu", FontExample comes from the Camera
	/// object and audio from this object. In other scenes, FontExample and the manual and skill UIs
	/// come from this object, and audio comes from the StageSelect object. Every panel is created
	/// with rendering off, and OnEnable turns them on.
	/// </summary>
	public void LoadUI()
	{
		manager = gameObject.GetComponent<InformationUIManager>();
		
		noTextureSelect 	= (Texture2D)UnityEngine.Resources.Load("gui/common/no2");
		noTextureNormal	= (Texture2D)UnityEngine.Resources.Load("gui/common/no1");
		
		languageTable = GetComponent<LanguageTable>();
		
		if(Application.loadedLevelName == "menu")
		{
			example = GameObject.Find("Camera").GetComponent<FontExample>();
			audioPool = GetComponent<AudioPoolManager>();
		}
		else
		{
			example = GetComponent<FontExample>();
			audioPool = GameObject.Find("StageSelect").GetComponent<AudioPoolManager>();
			manualUI = GetComponent<ManualUI>();
			skillListUI = GetComponent<SkillListUI>();
		}
		
		// Init must run before any caption is looked up, since it builds the table that
		// InitLanguage reads.
		languageTable.Init();
		

		popupBackground = example.CreateImage("infoPopupBackground", 40,30,400,260, "gui/common/popup");
		popupBackground.SetDepth(8);
		popupBackground.SetRenderered(false);
		
		optionTitle = example.CreateImage("infoTitle", 52,47,234.37503f, 24.843754f, "gui/option/title_information");
		
		optionTitle.SetDepth(6);
		optionTitle.SetRenderered(false);

		optionWhite = example.CreateImage("infowhite", 40,53,400,22, "gui/main_menu/image/line_white");
		optionWhite.SetDepth(7);
		optionWhite.SetRenderered(false);
		
		optionLines = new ImagePanel[2];
		optionLines[0] = example.CreateImage("infoLines1", 86, 115, 309, 2, "gui/option/line_grey");
		optionLines[0].SetDepth(6);
		optionLines[0].SetRenderered(false);

		optionLines[1] = example.CreateImage("infoLines3", 86, 160, 309, 2, "gui/option/line_grey");
		optionLines[1].SetDepth(6);
		optionLines[1].SetRenderered(false);
		
		optionNo = example.CreateImage("infoNo", 400, 40,28, 28, "gui/common/no1");
		optionNo.SetDepth(6);
		optionNo.SetRenderered(false);
		
		// These captions are overwritten from the language table by InitLanguage each time the
		// popup is enabled.
		manual = example.ACreateCenter("info_manual", 240,105, "매뉴얼", 16, 4);
		manual.SetDepth(6);
        manual.SetRenderered(false);
		
		skillList = example.ACreateCenter("info_skillList", 240,150,"스킬 리스트", 16, 4);
		skillList.SetDepth(6);
        skillList.SetRenderered(false);
		
  		optionlanguage = example.CreateImage("info_no", 52 , 47, 220, 30, "gui/main_menu/image/title_option_language");
		optionlanguage.SetDepth(5);
		optionlanguage.SetRenderered(false);

		languageTouchRect.SetSettingModal(SettingModalList.OPTION);
				
		// Update returns early until this is set, so no touches are handled before the panels
		// exist.
		initToggle = true;
	}
	
	public void Update()
	{
		if(!initToggle) { return; }
		
		TouchRect.Refresh();
		
		// Manual entry hit area: x 180, y 90, 120 by 35, roughly around the caption centered at
		// 240,105.
		touchRect.Touch(180, 90, 120, 35);
		
		if(touchRect.isGenerated)
		{
			// Escape handling in InformationUIManager reads this value to close the manual and
			// restore the OPTION modal.
			manager.infoUIType = InfoUIType.Manual;
			
			manualUI.enabled = true;

			TouchRect.SetCurrentModal(SettingModalList.SETTING_SELECT);
		}
		
		touchRect.Touch(180, 135, 120, 35);
		
		if(touchRect.isGenerated)
		{
			manager.infoUIType = InfoUIType.Skill;
			skillListUI.enabled = true;
			
			TouchRect.SetCurrentModal(SettingModalList.SETTING_SELECT);
		}
		
		// Close button hit area: 48 pixels square at 390,30, which covers the 28-pixel optionNo
		// image drawn at 400,40.
		touchRect.Touch(390, 30, 48, 48);
		
		if(touchRect.isGenerated)
		{
			audioPool.PlayFxM("click");
			// infoUIType is set to None before disabling. OnDisable runs on this.enabled = false
			// and so picks the NONE modal.
			manager.infoUIType = InfoUIType.None;
			this.enabled = false;
		}
		
		// The texture swap applies only while the OPTION modal is current. isChanged is read after
		// the close button's Touch call.
		if(TouchRect.GetCurrentModal() == SettingModalList.OPTION)
		{
			if(touchRect.isChanged && beforeChangeClose == false)
			{
				beforeChangeClose = true;
				
				optionNo.SetTexture(noTextureSelect);
			}
			
			if(!touchRect.isChanged && beforeChangeClose == true)
			{
				beforeChangeClose = false;
				
				optionNo.SetTexture(noTextureNormal);
			}	
		}
		
		touchRect.TouchLast();
	}
	
	/// <summary>
	/// GetName returns the key itself, such as "manual", when the table lacks it.
	/// </summary>
	public void InitLanguage()
	{
		manual.SetText(languageTable.GetName("manual"));
		skillList.SetText(languageTable.GetName("skilllist"));
	}
	
	
	/// <summary>
	/// Returns the modal to OPTION and hides the title image.
	/// </summary>
	public void LanguageClear()
	{
		TouchRect.SetCurrentModal(SettingModalList.OPTION);
		optionTitle.SetRenderered(false);
	}
	
	/// <summary>
	/// The guard skips enables and disables that happen before InformationUIManager.LoadUI sets
	/// initToggle, when the panels are not created yet.
	/// </summary>
	public void OnEnable()
	{
		if(manager == null || manager.initToggle == false)
			return;
		
		audioPool.PlayFxM("click");
		
		popupBackground.SetRenderered(true);
		
		optionTitle.SetRenderered(true);
		
		optionWhite.SetRenderered(true);
		
		InitLanguage();
		
		optionLines[0].SetRenderered(true);
		optionLines[1].SetRenderered(true);

		optionNo.SetRenderered(true);
		
		manual.SetRenderered(true);
		skillList.SetRenderered(true);

		touchRect.SetSettingModal(SettingModalList.OPTION);
		TouchRect.SetCurrentModal(SettingModalList.OPTION);
	}
	
	public void OnDisable()
	{
		if(manager == null || manager.initToggle == false)
			return;
				
		popupBackground.SetRenderered(false);
		
		optionTitle.SetRenderered(false);

		optionWhite.SetRenderered(false);
		
		// The OPTION modal set here is replaced by the branch at the end of this method.
		TouchRect.SetCurrentModal(SettingModalList.OPTION);
		
		optionLines[0].SetRenderered(false);
		optionLines[1].SetRenderered(false);
		
		optionNo.SetRenderered(false);
		
		manual.SetRenderered(false);
		skillList.SetRenderered(false);
			
		// If infoUIType still names a sub-screen, the modal becomes SETTING_SELECT. The close
		// button sets None first, which leads to NONE.
		if(manager.infoUIType != InfoUIType.None)
			TouchRect.SetCurrentModal(SettingModalList.SETTING_SELECT);
		else
			TouchRect.SetCurrentModal(SettingModalList.NONE);
	}
}

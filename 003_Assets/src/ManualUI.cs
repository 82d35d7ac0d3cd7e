/*
 * Builds and runs a paged help popup that pairs ten control icons with ten translated captions and
 * shows two of them at a time. LoadUI must run first: it resolves the manager, font factory, audio
 * pool and language table, creates every panel hidden, and sets initToggle so Update starts
 * polling. Enabling the component shows the popup on page 0, disables the manager's informationUI
 * and switches the shared touch modal to 2. Update then handles the scroll buttons, the hover
 * highlight and the close button. Closing disables the component, which hides everything and hands
 * control back to the info screen.
 */
using UnityEngine;
using System;

[Serializable]
public class ManualUI : MonoBehaviour
{
    //manual
    public ImagePanel popupBackground;
    public FontExample example;

    public ImagePanel optionTitle;
    public ImagePanel[] optionLines;

    public ImagePanel optionTitlebar;
    public ImagePanel optionNo; //no버튼 이미지
    public ImagePanel optionWhite;

    public UIPanel manual;

    public UIPanel skillList; //스킬 리스트
    public UIPanel goremode; // 고어적용리스트
    public UIPanel language; //언어 리스트
    
    public ImagePanel optionlanguage; //language타이틀

    public UIPanel[] option_enable = new UIPanel[3];
    public UIPanel[] option_disable = new UIPanel[3];

    //language
    public TouchRect languageTouchRect;
    public UIPanel mylanguage; //메뉴의 언어판넬
    public UIPanel[] languageNames;
    public LanguageTable languageTable;

    public Texture2D noTextureSelect;
    public Texture2D noTextureNormal;

    public ImagePanel[] IconList = new ImagePanel[10];
    public UIPanel[] commentList = new UIPanel[10];

    public ImagePanel scrollUp;
    public ImagePanel scrollDown;
    /// <summary>
    /// Index of the visible icon/caption pair, from 0 to 4; page p shows entries 2p and 2p+1, so
    /// page 3 shows IconList[6] and IconList[7].
    /// </summary>
    public int page;

    public InformationUIManager manager;
    public bool initToggle=false;
    /// <summary>
    /// Records whether the close button is currently drawn highlighted, so its texture is swapped
    /// only when the hover state flips and not on every frame.
    /// </summary>
    bool beforeChangeClose;
  
    /// <summary>
    /// One hit tester is reused for every region each frame, so its isGenerated and isChanged flags
    /// always describe the most recent Touch call.
    /// </summary>
    public TouchRect touchRect = new TouchRect();

	public AudioPoolManager audioPool;

	public bool isGore;

    public virtual void LoadUI()
    {
        manager = gameObject.GetComponent<InformationUIManager>();
        noTextureSelect = (Texture2D)Resources.Load("gui/common/no2");
        noTextureNormal = (Texture2D)Resources.Load("gui/common/no1");

        languageTable = GetComponent<LanguageTable>();
        // The menu scene keeps the font factory on the "Camera" object and the audio pool here;
        // other scenes reverse that and take the pool from "StageSelect".
        if (Application.loadedLevelName == "menu")
        {

            example = GameObject.Find("Camera").GetComponent<FontExample>();
            audioPool = GetComponent<AudioPoolManager>();
        }
        else
        {
            example = GetComponent<FontExample>();
            audioPool = GameObject.Find("StageSelect").GetComponent<AudioPoolManager>();
        }
        // Initialized before any panel is built, because InitLanguage later looks captions up from
        // this table.
        languageTable.Init();


        popupBackground = example.CreateImage("manualPopupBackground", 40f, 30, 400, 260, "gui/common/popup");
        popupBackground.SetDepth(5);
        popupBackground.SetRenderered(false);

        optionTitle = example.CreateImage("manualTitle", 52, 47, 135.00002f, 24.843754f, "gui/option/title_manual");
        optionTitle.SetDepth(3);
        optionTitle.SetRenderered(false);

        optionWhite = example.CreateImage("manualwhite", 40, 53, 400, 22, "gui/main_menu/image/line_white");
        optionWhite.SetDepth(4);
        optionWhite.SetRenderered(false);

        optionNo = example.CreateImage("manualNo", 400, 40, 28, 28, "gui/common/no1");
        optionNo.SetDepth(3);
        optionNo.SetRenderered(false);

        // Even indices sit in the top row (y 115) and odd ones in the bottom row (y 210); every
        // page reuses these two slots, so only visibility tells the pages apart.
        IconList[0] = example.CreateImage("manualRight", 55, 115, 40, 40, "gui/option/right");
        IconList[0].SetDepth(4);
        IconList[0].SetRenderered(false);

        IconList[1] = example.CreateImage("manualLeft", 55, 210, 40, 40, "gui/option/left");
        IconList[1].SetDepth(4);
        IconList[1].SetRenderered(false);

        IconList[2] = example.CreateImage("manualDashRight", 55, 115, 40, 40, "store/img/skill/dash");
        IconList[2].SetDepth(4);
        IconList[2].SetRenderered(false);

        IconList[3] = example.CreateImage("manualDashLeft", 55, 210, 40, 40, "gui/option/dash_left");
        IconList[3].SetDepth(4);
        IconList[3].SetRenderered(false);

        IconList[4] = example.CreateImage("manualGun", 55, 115, 40, 40, "store/img/skill/gun");
        IconList[4].SetDepth(4);
        IconList[4].SetRenderered(false);

        IconList[5] = example.CreateImage("manualPunch", 55, 210, 40, 40, "store/img/skill/punch");
        IconList[5].SetDepth(4);
        IconList[5].SetRenderered(false);

        IconList[6] = example.CreateImage("manualShotgun", 55, 115, 40, 40, "gui/option/shotgun");
        IconList[6].SetDepth(4);
        IconList[6].SetRenderered(false);

        IconList[7] = example.CreateImage("manualMachingun", 55, 210, 40, 40, "gui/option/machinegun");
        IconList[7].SetDepth(4);
        IconList[7].SetRenderered(false);

        IconList[8] = example.CreateImage("manualShakenansa", 55, 115, 40, 40, "gui/option/dragup");
        IconList[8].SetDepth(4);
        IconList[8].SetRenderered(false);

        IconList[9] = example.CreateImage("manualShakenanmu", 55, 210, 40, 40, "gui/option/dragright");
        IconList[9].SetDepth(4);
        IconList[9].SetRenderered(false);

        // Captions start as a single space and get their real text from InitLanguage on each
        // enable; the wrap width of 269 is scaled by ARect.rate like the other text.
        commentList[0] = example.ACreateLeftCenter("manualRight_Text", 105, 135, " ", 16, 4, (int)(269 * ARect.rate));
        commentList[0].SetRenderered(false);

        commentList[1] = example.ACreateLeftCenter("manualLeft_Text", 105, 230, " ", 16, 4, (int)(269 * ARect.rate));
        commentList[1].SetRenderered(false);

        commentList[2] = example.ACreateLeftCenter("manualDashRight_Text", 105, 135, " ", 16, 4, (int)(269 * ARect.rate));
        commentList[2].SetRenderered(false);

        commentList[3] = example.ACreateLeftCenter("manualDashLeft_Text", 105, 230, " ", 16, 4, (int)(269 * ARect.rate));
        commentList[3].SetRenderered(false);

        commentList[4] = example.ACreateLeftCenter("manualGun_Text", 105, 135, " ", 16, 4, (int)(269 * ARect.rate));
        commentList[4].SetRenderered(false);

        commentList[5] = example.ACreateLeftCenter("manualPunch_Text", 105, 230, " ", 16, 4, (int)(269 * ARect.rate));
        commentList[5].SetRenderered(false);

        commentList[6] = example.ACreateLeftCenter("manualShotgun_Text", 105, 135, " ", 16, 4, (int)(269 * ARect.rate));
        commentList[6].SetRenderered(false);

        commentList[7] = example.ACreateLeftCenter("manualMachingun_Text", 105, 230, " ", 16, 4, (int)(269 * ARect.rate));
        commentList[7].SetRenderered(false);

        commentList[8] = example.ACreateLeftCenter("manualShakenansa_Text", 105, 135, " ", 16, 4, (int)(269 * ARect.rate));
        commentList[8].SetRenderered(false);

        commentList[9] = example.ACreateLeftCenter("manualShakenanmu_Text", 105, 230, " ", 16, 4, (int)(269 * ARect.rate));
        commentList[9].SetRenderered(false);


        scrollUp = example.CreateImage("manualScrollUp", 390, 137, 33, 19, "store/img/skill/up");
        scrollUp.SetDepth(4);
        scrollUp.SetRenderered(false);

        scrollDown = example.CreateImage("manualScrollDown", 390, 207, 33, 19, "store/img/skill/down");
        scrollDown.SetDepth(4);
        scrollDown.SetRenderered(false);

        optionlanguage = example.CreateImage("manual_no", 52, 47, 220, 30, "gui/main_menu/image/title_option_language");
        optionlanguage.SetDepth(3);
        optionlanguage.SetRenderered(false);

        languageTouchRect.SetSettingModal(2);
        
        // Set last so Update does nothing until every panel above exists.
        initToggle = true;
    }

    public virtual void Update()
    {
        if (!initToggle) return;

        // Resets the per-frame touch state before the Touch calls below test their regions.
        TouchRect.Refresh();

        scrollDown.SetDepth(4);

        // The hit box is larger than the 33x19 arrow at (390,137): it reaches 5 px past each side,
        // 4 px above and 15 px below.
        touchRect.Touch(385, 133, 43, 38); //scrollUp
        if (touchRect.isGenerated)
        {
            audioPool.PlayFxM("click");
            // Hides the current pair, steps back one page and shows the new pair; from page 1 this
            // hides entries 2 and 3 and shows 0 and 1.
            if (page > 0)
            {
                for (int i = page * 2; i < 10 && i < page * 2 + 2; i++)
                {
                    IconList[i].SetRenderered(false);
                    commentList[i].SetRenderered(false);
                }

                page--;

                for (int i = page * 2; i < 10 && i < page * 2 + 2; i++)
                {
                    IconList[i].SetRenderered(true);
                    commentList[i].SetRenderered(true);
                }
            }
        }


        touchRect.Touch(385, 203, 43, 38); //scrollDown
        if (touchRect.isGenerated)
        {
            audioPool.PlayFxM("click");
            // The limit of 4 stops at the last pair, entries 8 and 9.
            if (page < 4)
            {
                for (int i = page * 2; i < 10 && i < page * 2 + 2; i++)
                {
                    IconList[i].SetRenderered(false);
                    commentList[i].SetRenderered(false);
                }

                page++;

                for (int i = page * 2; i < 10 && i < page * 2 + 2; i++)
                {
                    IconList[i].SetRenderered(true);
                    commentList[i].SetRenderered(true);
                }
            }
        }

		// The close hit box spans 48x48 around the 28x28 no-button at (400,40), a 10 px margin on
		// every side.
		touchRect.Touch (390, 30, 48, 48);
		if(touchRect.isGenerated){
			audioPool.PlayFxM("click");
			// Setting enabled to false runs OnDisable at once, and OnDisable ends by setting modal
			// 2; the SetCurrentModal(1) that follows overrides it, so the touch modal is 1 after
			// closing.
			manager.infoUIType = InfoUIType.Info;
			this.enabled = false;
			TouchRect.SetCurrentModal(1);
		}

        // isChanged here comes from the close-box test, because that was the last Touch call; the
        // highlight only updates while this popup owns modal 2.
        if (TouchRect.GetCurrentModal() == 2)
        {
            if (touchRect.isChanged && !beforeChangeClose)
            {
                beforeChangeClose = true;
                optionNo.SetTexture(noTextureSelect);
            }

            if (!touchRect.isChanged && beforeChangeClose)
            {
                beforeChangeClose = false;
                optionNo.SetTexture(noTextureNormal);
            }
        }


        // Closes the touch frame after all regions have been tested.
        touchRect.TouchLast();


    }

    /// <summary>
    /// Called from OnEnable, so the captions follow whatever language is current each time the
    /// popup opens; keys map to IconList entries by index.
    /// </summary>
    public virtual void InitLanguage()
    {
        commentList[0].SetText(languageTable.GetName("optionright"));
        commentList[1].SetText(languageTable.GetName("optionleft"));
        commentList[2].SetText(languageTable.GetName("optiondashright"));
        commentList[3].SetText(languageTable.GetName("optiondashleft"));
        commentList[4].SetText(languageTable.GetName("optiongun"));
        commentList[5].SetText(languageTable.GetName("optionpunch"));
        commentList[6].SetText(languageTable.GetName("optionshotgun"));
        commentList[7].SetText(languageTable.GetName("optionmachinegun"));
        commentList[8].SetText(languageTable.GetName("optionshakenansa"));
        commentList[9].SetText(languageTable.GetName("optionshakenanmu"));
    }
    /// <summary>
    /// Gives touch input back to this popup's modal 2 and shows the title again.
    /// </summary>
    public virtual void LanguageClear()
    {
        TouchRect.SetCurrentModal(2);
        optionTitle.SetRenderered(true);
    }

    /// <summary>
    /// Returns early while the manager is missing or not yet initialized, so an enable before
    /// LoadUI never touches panels that do not exist yet.
    /// </summary>
    public virtual void OnEnable()
    {
        if (manager == null || !manager.initToggle)
            return;

        audioPool.PlayFxM("click");

        popupBackground.SetRenderered(true);

        optionTitle.SetRenderered(true);
        optionWhite.SetRenderered(true);
        InitLanguage();
        optionNo.SetRenderered(true);

        // Both the tester's own modal and the current modal are set to 2, so the Touch calls in
        // Update are processed while the popup is open.
        touchRect.SetSettingModal(2);
        TouchRect.SetCurrentModal(2);


        // Always reopens on the first pair, so only entries 0 and 1 are made visible below.
        page = 0;

        IconList[0].SetRenderered(true);
        IconList[1].SetRenderered(true);
        IconList[2].SetRenderered(false);
        IconList[3].SetRenderered(false);
        IconList[4].SetRenderered(false);
        IconList[5].SetRenderered(false);
        IconList[6].SetRenderered(false);
        IconList[7].SetRenderered(false);
        IconList[8].SetRenderered(false);
        IconList[9].SetRenderered(false);

        commentList[0].SetRenderered(true);
        commentList[1].SetRenderered(true);
        commentList[2].SetRenderered(false);
        commentList[3].SetRenderered(false);
        commentList[4].SetRenderered(false);
        commentList[5].SetRenderered(false);
        commentList[6].SetRenderered(false);
        commentList[7].SetRenderered(false);
        commentList[8].SetRenderered(false);
        commentList[9].SetRenderered(false);

        scrollUp.SetRenderered(true);
        scrollDown.SetRenderered(true);


        // The information screen is disabled while the manual covers it and re-enabled in
        // OnDisable.
        manager.informationUI.enabled = false;
    }

    /// <summary>
    /// Reverses OnEnable: it hides every panel, resets page and re-enables informationUI. It leaves
    /// modal 2 current, which the close path in Update then overrides with 1.
    /// </summary>
    public virtual void OnDisable()
    {
        if (manager == null || !manager.initToggle)
            return;

        popupBackground.SetRenderered(false);

        optionTitle.SetRenderered(false);
        optionWhite.SetRenderered(false);

        TouchRect.SetCurrentModal(1);
        optionNo.SetRenderered(false);

        page = 0;

        IconList[0].SetRenderered(false);
        IconList[1].SetRenderered(false);
        IconList[2].SetRenderered(false);
        IconList[3].SetRenderered(false);
        IconList[4].SetRenderered(false);
        IconList[5].SetRenderered(false);
        IconList[6].SetRenderered(false);
        IconList[7].SetRenderered(false);
        IconList[8].SetRenderered(false);
        IconList[9].SetRenderered(false);

        commentList[0].SetRenderered(false);
        commentList[1].SetRenderered(false);
        commentList[2].SetRenderered(false);
        commentList[3].SetRenderered(false);
        commentList[4].SetRenderered(false);
        commentList[5].SetRenderered(false);
        commentList[6].SetRenderered(false);
        commentList[7].SetRenderered(false);
        commentList[8].SetRenderered(false);
        commentList[9].SetRenderered(false);

        scrollUp.SetRenderered(false);
        scrollDown.SetRenderered(false);

        manager.informationUI.enabled = true;

        TouchRect.SetCurrentModal(2);
    }

	public virtual void Main(){}

}

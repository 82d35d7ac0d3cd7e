/*
 * Draws an immediate-mode options panel with five rows: effects, music, gore mode, language and a
 * manual. Display is the per-frame entry point. It always draws the normal panel and then adds a
 * language or manual overlay according to optionView. The row handlers share one touchRect, are
 * called in a fixed order and are closed by TouchLast, and they react only while optionView is
 * Normal, so the rows underneath stay inert while an overlay is open. Gore mode and language are
 * persisted in PlayerPrefs, and InitLocale must run again after languageTable.Init for the cached
 * labels to follow a language change.
 */
using UnityEngine;

[RequireComponent (typeof (GUICommon))]
[RequireComponent (typeof (LanguageTable))]
[System.Serializable]
public class OptionView : MonoBehaviour
{
	public Texture2D select;
	
	/// <summary>
	/// Set to true by Display on every call and cleared when cancel is pressed in the normal view;
	/// Display returns it so the caller can tell the panel was dismissed.
	/// </summary>
	public bool isShow = false;
	
	public GUICommon common;

	public Texture2D line_gray;
	
	public AudioPoolManager audioPool;
	
	public TouchRect touchRect;
	
	public LanguageTable languageTable;
	
	public bool isGore;
	
	/// <summary>
	/// Selects which view Display draws; the Process methods also test it so that rows ignore
	/// touches while the Language or Manual overlay is up.
	/// </summary>
	public OptionViewStatus optionView;
	
	private readonly string GORE_MODE = "GORE_MODE";
	
	/// <summary>
	/// Appended to every resource path in Load and the Display methods; Start assigns an empty
	/// string in both branches.
	/// </summary>
	public string suffix;
	
	public string on;
	
	public string off;
	
	public string goremode;
	
	public string fx;
	
	public string music;
	
	public string manual;
	
	public string language;
	
	public string korean;
        		
	public string japanese;	
	
	public string english;
	
	public string view;
	
	public string mylanguage;
	
	public Texture2D black;
	
	public bool isSwitch = false;
	
	/// <summary>
	/// Holds the pending language as a lowercased SystemLanguage name such as "english" or
	/// "korean", the same form stored under the "Language" preference.
	/// </summary>
	public string switchLanguage;
	
	public TouchRect languageTouch;
	
	public MainMenu mainMenu;
	
	public float fadeOutClock = 0.15f;
	
	public bool isFadeOut = false;
	
	public bool isFadeOutComplete = false;
	
	public Vector2 scrollPosition;
	
	public bool isFadeIn = false;
	
	public bool isFadeInComplete = false;
	
	public float fadeInClock = 0.15f;
	
	public Texture2D right;
	
	public Texture2D left;
	
	public Texture2D dashright;
	
	public Texture2D dashleft;
	
	public Texture2D gun;
	
	public Texture2D punch;
	
	public Texture2D shotgun;
	
	public Texture2D machinegun;
	
	public Texture2D nansa;
	
	public Texture2D nanmu;

	/// <summary>
	/// Not read or written anywhere in this class.
	/// </summary>
	public int current_display_y;

	
	public virtual void Start()
	{
		// Load runs before suffix is assigned below, so the textures it loads are built from
		// whatever suffix holds at that moment.
		Load();
		
		if(Screen.width > 800){
			suffix = "";
			
		}else {
			suffix = "";
		}
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so gore mode starts off until the row is
		// toggled once.
		isGore = PlayerPrefs.GetInt(GORE_MODE) == 1;
	
		InitLocale();
		
		languageTouch = new TouchRect();
	}	
	
	/// <summary>
	/// Caches the localized label strings; the results depend on the table's current language, so
	/// this must follow every languageTable.Init.
	/// </summary>
	public virtual void InitLocale()
	{
		on = languageTable.GetName("on");
		off = languageTable.GetName("off");
		fx = languageTable.GetName("fx");
		music = languageTable.GetName("music");
		manual = languageTable.GetName("manual");
		view = languageTable.GetName("view");
		goremode = languageTable.GetName("goremode");
		korean = languageTable.GetName("korean");
		english = languageTable.GetName("english");
		japanese = languageTable.GetName("japanese");
		language = languageTable.GetName("language");
		mylanguage = languageTable.GetName("mylanguage");
	}
	
	/// <summary>
	/// Fetches the sibling components, loads every icon and row texture from Resources, and
	/// initializes the language table; the table's Init must run before InitLocale reads names from
	/// it.
	/// </summary>
	public virtual void Load ()
	{
		languageTable = GetComponent<LanguageTable>();
		
		common = GetComponent<GUICommon>();
		
		audioPool = GetComponent<AudioPoolManager>();
		
		touchRect = new TouchRect();
						
		line_gray 		= Resources.Load("gui/option/line_grey"+suffix, typeof(Texture2D)) as Texture2D;

		select = Resources.Load("gui/option/select" + suffix, typeof(Texture2D)) as Texture2D;

		right = Resources.Load("gui/option/right"+suffix, typeof(Texture2D)) as Texture2D;

		left = Resources.Load("gui/option/left"+suffix, typeof(Texture2D)) as Texture2D;
				
		dashright = Resources.Load("store/img/skill/dash"+suffix, typeof(Texture2D)) as Texture2D;
		
		dashleft = Resources.Load("gui/option/dash_left"+suffix, typeof(Texture2D)) as Texture2D;
		
		gun = Resources.Load("gui/stage/icon_gun"+suffix, typeof(Texture2D)) as Texture2D;
		
		punch = Resources.Load("gui/stage/icon_punch"+suffix, typeof(Texture2D)) as Texture2D;
		
		shotgun = Resources.Load("gui/option/shotgun"+suffix, typeof(Texture2D)) as Texture2D;
		
		machinegun = Resources.Load("gui/option/machinegun"+suffix, typeof(Texture2D)) as Texture2D;
		
		nansa = Resources.Load("gui/option/dragup"+suffix, typeof(Texture2D)) as Texture2D;
		
		nanmu = Resources.Load("gui/option/dragright"+suffix, typeof(Texture2D)) as Texture2D;
		
		black = Resources.Load("gui/common/black", typeof(Texture2D)) as Texture2D;
		
		languageTable.Init ();	
		
	}
			
	/// <summary>
	/// The effects row occupies y 70 to 100. The highlight's right edge sits at x 396 and its
	/// bottom at y 100, on the row's grey line. The on/off label is tinted yellow only while
	/// effects are enabled.
	/// </summary>
	public virtual void ProcessFxClick ()
	{
			touchRect.Touch(286, 70, 90, 30);
		
			if(touchRect.isGenerated && optionView == OptionViewStatus.Normal)
				{
					audioPool.UpdateFx();
				}
			
			if(touchRect.isChanged && optionView == OptionViewStatus.Normal)
			{
				GUI.DrawTexture(new ARect(396-select.width, 100-select.height, select.width, select.height).rect, select);
			}
			
			
			if(audioPool.isOnFx)
			{
					// GUI.color is global IMGUI state, so it is reset to white right after the
					// label to keep the following draws untinted.
					GUI.color = Color.yellow;
					GUI.Label(new ARect(286, 70, 94, 30).rect, on, common.bigRightStyle);
					GUI.color = Color.white;
			}else
			{
					GUI.Label(new ARect(286, 70, 94, 30).rect, off, common.bigRightStyle);
			}
	}
	
	/// <summary>
	/// Same pattern as the effects row, shifted 35 down to y 105 to 135; a tap calls UpdateBG and
	/// the label reflects isOnBackground.
	/// </summary>
	public virtual void ProcessBackgroundClick ()
	{
		
			touchRect.Touch(286, 105, 94, 30);
		
			if(touchRect.isGenerated && optionView == OptionViewStatus.Normal)
				{
					audioPool.UpdateBG();
				}
			
			if(touchRect.isChanged && optionView == OptionViewStatus.Normal)
			{
				GUI.DrawTexture(new ARect(396-select.width, 135-select.height, select.width, select.height).rect, select);
			}
			
			
			if(audioPool.isOnBackground)
			{
					GUI.color = Color.yellow;
					GUI.Label(new ARect(286, 105, 94, 30).rect, on, common.bigRightStyle);
					GUI.color = Color.white;
			}else
			{
					GUI.Label(new ARect(286, 105, 94, 30).rect, off, common.bigRightStyle);
			}
	}
	
	/// <summary>
	/// Third row at y 140 to 170; a tap flips isGore and writes it straight back to PlayerPrefs, so
	/// the next Start reads the same value.
	/// </summary>
	public virtual void ProcessGoreModeClick()
	{
		
	touchRect.Touch(286, 140, 94, 30);
		
		if(touchRect.isGenerated && optionView == OptionViewStatus.Normal)
		{
			isGore = !isGore;	//연출모드 켜기
			// Stored as 1 for on and 0 for off, matching the == 1 test in Start.
			PlayerPrefs.SetInt(GORE_MODE, isGore == false ? 0 : 1);
		}
			
		if(touchRect.isChanged && optionView == OptionViewStatus.Normal)
		{
			GUI.DrawTexture(new ARect(396-select.width, 170-select.height, select.width, select.height).rect, select);
		}
			
		if(isGore)
		{
				GUI.color = Color.yellow;
				GUI.Label(new ARect(286, 140, 94, 30).rect, on, common.bigRightStyle);
				GUI.color = Color.white;
		}else
		{
				GUI.Label(new ARect(286, 140, 94, 30).rect, off, common.bigRightStyle);
		}
	}
	
	/// <summary>
	/// Opens the language overlay and seeds switchLanguage with the current language, so closing
	/// the overlay without a choice compares equal and reloads nothing.
	/// </summary>
	public virtual void ProcessLanguageClick()
	{
		touchRect.Touch(286, 175, 94, 30);
		
		if(touchRect.isGenerated && optionView == OptionViewStatus.Normal)
		{
			
			optionView = OptionViewStatus.Language;
			switchLanguage = LanguageTable.GetCurrentLanguage();
		}
			
		if(touchRect.isChanged && optionView == OptionViewStatus.Normal)
		{
			GUI.DrawTexture(new ARect(396-select.width, 205-select.height, select.width, select.height).rect, select);
		}
		
		GUI.Label(new ARect(286, 175, 94, 30).rect, mylanguage, common.bigRightStyle);
	}
	
	/// <summary>
	/// Opens the manual overlay and resets scrollPosition so the manual always starts at its top
	/// entry.
	/// </summary>
	public virtual void ProcessManualClick()
	{
		touchRect.Touch(286, 210, 94, 30);
		
		if(touchRect.isGenerated && optionView == OptionViewStatus.Normal)
		{
			optionView = OptionViewStatus.Manual;
			scrollPosition = Vector2.zero;
		}
			
		if(touchRect.isChanged && optionView == OptionViewStatus.Normal)
		{
			GUI.DrawTexture(new ARect(396-select.width, 240-select.height, select.width, select.height).rect, select);
		}
		
		
		
		GUI.Label(new ARect(286, 210, 94, 30).rect, view, common.bigRightStyle);
	}

	/// <summary>
	/// Draws the static labels and grey lines first, then the five row handlers in top-to-bottom
	/// order, and finally TouchLast on the shared touchRect; a maintainer adding a row must keep it
	/// between the first Touch call and TouchLast.
	/// </summary>
	public virtual void DisplayNormal()
    {
		//Darw background
		common.DisplayAlarmBackgroundOne(optionView == OptionViewStatus.Normal);
		
		//Touch cancel
		if(common.noClicked && optionView == OptionViewStatus.Normal)
		{
			// Cancel in the normal view hides the panel; noClicked is cleared so the same press is
			// not handled again on a later frame.
			isShow = false;
			common.noClicked = false;
		}
        //Line
        GUI.DrawTexture (new ARect (40, 56, 400, 22).rect , Resources.Load ("gui/main_menu/image/line_white"+suffix , typeof (Texture2D)) as Texture2D);
        //Title
        GUI.DrawTexture (new ARect (50, 44, 137, 34).rect, Resources.Load ("gui/main_menu/image/title_option"+suffix , typeof (Texture2D)) as Texture2D);

        //Sound effect
        GUI.DrawTexture (new ARect (86, 100, 310, 3).rect, line_gray);
        GUI.Label (new ARect (86, 70, 200, 30).rect, fx, common.bigLeftStyle);

        //Background music
        GUI.DrawTexture (new ARect (86, 135, 310, 3).rect , line_gray);
        GUI.Label (new ARect (86, 105, 200, 30).rect, music, common.bigLeftStyle);

		//Gore mode
        GUI.DrawTexture (new ARect (86, 170, 310, 3).rect , line_gray);
        GUI.Label (new ARect (86, 140, 200, 30).rect, goremode, common.bigLeftStyle);

        //Language
        GUI.DrawTexture (new ARect (86, 205, 310, 3).rect , line_gray);
        GUI.Label (new ARect (86, 175, 200, 30).rect, language, common.bigLeftStyle);
		
		//Manual
        GUI.DrawTexture (new ARect (86, 240, 310, 3).rect , line_gray);
        GUI.Label (new ARect (86, 210, 200, 30).rect, manual, common.bigLeftStyle);
		
		// Each row starts 35 below the previous one (y 70, 105, 140, 175, 210), and its grey line
		// is drawn 30 below that start.
		ProcessFxClick();
		ProcessBackgroundClick();
		ProcessGoreModeClick();
		ProcessLanguageClick();
		ProcessManualClick();
		
		touchRect.TouchLast();
				
		GUI.color = Color.white;
    }
    
    /// <summary>
    /// Drawn on top of DisplayNormal. Cancel commits switchLanguage, and tapping English or Korean
    /// sets and commits it at once. A commit writes the preference, reinitializes the table and
    /// refreshes the labels only when the value differs from the stored one; every branch returns
    /// to the normal view.
    /// </summary>
    public virtual void DisplayLanguage ()
	{
        //Background
        common.DisplayAlarmBackgroundOne ();
        //Line
        GUI.DrawTexture (new ARect (40, 56, 340, 22).rect , Resources.Load ("gui/main_menu/image/line_white"+suffix , typeof (Texture2D)) as Texture2D);
        //Title
        GUI.DrawTexture (new ARect (50, 44, 221, 34).rect, Resources.Load ("gui/main_menu/image/title_optionl"+suffix , typeof (Texture2D)) as Texture2D);

        //Touch cancel
        if(common.noClicked)
        {               
                // If the stored language already equals the pending one, only the view is closed,
                // which skips the table reload.
                if(PlayerPrefs.GetString("Language") == switchLanguage)
                {
                        optionView = OptionViewStatus.Normal;
                }else
                {
                        PlayerPrefs.SetString("Language", switchLanguage);
                        languageTable.Init();
                        InitLocale();
                        optionView = OptionViewStatus.Normal;
                }
        }

        //Touch English
        if (GUI.Button (new ARect (90, 70, 200, 30).rect, "", GUIStyle.none))
        {
                // For example, SystemLanguage.English becomes "english", which is compared with
                // and stored under the "Language" key.
                switchLanguage = SystemLanguage.English.ToString().ToLower();

                if(PlayerPrefs.GetString("Language") == switchLanguage)
                {
                        optionView = OptionViewStatus.Normal;
                }else
                {
                        PlayerPrefs.SetString("Language", switchLanguage);
                        languageTable.Init();
						InitLocale();
						optionView = OptionViewStatus.Normal;
                }
        }

        //Touch	Korean
        if (GUI.Button (new ARect (90, 100, 200, 30).rect, "", GUIStyle.none))
        {
                switchLanguage = SystemLanguage.Korean.ToString().ToLower();

                if(PlayerPrefs.GetString("Language") == switchLanguage)
                {
                        optionView = OptionViewStatus.Normal;
                }else
                {
                        PlayerPrefs.SetString("Language", switchLanguage);
                        languageTable.Init();
						InitLocale();
                        optionView = OptionViewStatus.Normal;
                }
        }

        //UI English
        if(switchLanguage == SystemLanguage.English.ToString().ToLower()) GUI.color = Color.yellow;
        else GUI.color = Color.white;
        // The row matching switchLanguage is tinted yellow to mark the current choice.
        GUI.Label (new ARect (86, 70, 200, 30).rect, english, common.bigLeftStyle);

        //Korean
        if(switchLanguage == SystemLanguage.Korean.ToString().ToLower()) GUI.color = Color.yellow;
        else GUI.color = Color.white;
        GUI.Label (new ARect (86, 100, 200, 30).rect, korean, common.bigLeftStyle);

        //Color Initial
        GUI.color = Color.white;
	}


	/// <summary>
	/// Draws a 40x40 icon at y and up to three lines of text beside it, split on newline. One line
	/// goes at y+12; two lines at y+3 and y+22; three lines at y, y+18 and y+36. For example,
	/// "a\nb" yields count 2 and two labels. Any other count draws the icon alone.
	/// </summary>
	public virtual void DisplayLabelCenter(int y, Texture2D texture, string _content)
	{
		string[] content_split = _content.Split("\n"[0]);
		int count = content_split.Length;

		GUI.DrawTexture(new ARect(0, y, 40, 40).rect, texture);
		switch(count)
		{
			case 1:GUI.Label(new ARect(70, y+12, 260, 15).rect, content_split[0], common.smallStyle); break;
			case 2:GUI.Label(new ARect(70, y+3, 260, 15).rect, content_split[0], common.smallStyle);
				GUI.Label(new ARect(70, y+22, 260, 15).rect, content_split[1], common.smallStyle); break;
			case 3:GUI.Label(new ARect(70, y, 260, 15).rect, content_split[0], common.smallStyle);
				GUI.Label(new ARect(70, y+18, 260, 15).rect, content_split[1], common.smallStyle);
				GUI.Label(new ARect(70, y+36, 260, 15).rect, content_split[2], common.smallStyle); break;
		}
	}
	
	/// <summary>
	/// Scrolls a list of ten manual entries spaced 70 apart (y 0 to 630) inside a 360x180 viewport.
	/// The 680-high content area covers the last entry's 40-pixel icon at 630.
	/// </summary>
	public virtual void DisplayManual ()
	{
		//Background
        common.DisplayAlarmBackgroundOne ();
        //Line
        GUI.DrawTexture (new ARect (40, 56, 340, 22).rect , Resources.Load ("gui/main_menu/image/line_white" , typeof (Texture2D)) as Texture2D);
        //Title
        GUI.DrawTexture (new ARect (50, 44, 296, 34).rect, Resources.Load ("gui/main_menu/image/title_optionom" , typeof (Texture2D)) as Texture2D);
        
        
        if(Input.touchCount>0)
		{
			// The first finger's movement since the last frame is added to the scroll offset by
			// hand, so dragging scrolls on touch devices.
			Touch touch = Input.GetTouch(0);
			scrollPosition += touch.deltaPosition;
		}
				
		if(common.noClicked)
		{
			optionView = OptionViewStatus.Normal;
		}
		
		// BeginScrollView returns the position after its own input handling, so the touch delta
		// above and the view's own scrolling accumulate in scrollPosition.
		scrollPosition = GUI.BeginScrollView(new ARect(62, 88, 360, 180).rect, scrollPosition, new ARect(0, 0, 330, 680).rect);
		
		DisplayLabelCenter(0, right, languageTable.GetName("optionright"));
		DisplayLabelCenter(70, left, languageTable.GetName("optionleft"));
		
		DisplayLabelCenter(140, dashright, languageTable.GetName("optiondashright"));
		DisplayLabelCenter(210, dashleft, languageTable.GetName("optiondashleft"));

		DisplayLabelCenter(280, gun, languageTable.GetName("optiongun"));
		DisplayLabelCenter(350, punch, languageTable.GetName("optionpunch"));
		DisplayLabelCenter(420, shotgun, languageTable.GetName("optionshotgun"));
		DisplayLabelCenter(490, machinegun, languageTable.GetName("optionmachinegun"));

		DisplayLabelCenter(560, nansa, languageTable.GetName("optionshakenansa"));
		DisplayLabelCenter(630, nanmu, languageTable.GetName("optionshakenanmu"));
		
		GUI.EndScrollView();
	}
	
	/// <summary>
	/// Asks for confirmation through the yes/no background; yes writes switchLanguage and
	/// reinitializes the table, and no clears isSwitch.
	/// </summary>
	public virtual void DisplaySiwtchLanguage ()
	{
	        //Background
        common.DisplayAlarmBackgroundTwo();
        //Text
        GUI.Label (new ARect (37, 26, 405, 267).rect, languageTable.GetName("switchlanguage")+"?", common.bigCenterStyle);

        // Touch text
        if(common.noClicked) isSwitch = false;
        if(common.yesClicked)
        {
                PlayerPrefs.SetString("Language", switchLanguage);
                languageTable.Init();
        }
	}
	
	/// <summary>
	/// Returns false without drawing while mainMenu reports bIsSirdeath_info. Otherwise it returns
	/// true unless a cancel press in the normal view closed the panel during this call.
	/// </summary>
	public virtual bool Display()
    {
    		if(mainMenu != null)
			{
				if(mainMenu.bIsSirdeath_info)
					return false;
			}
    		
           	isShow = true;
           	
           	switch (optionView)
		    { 
		    	case OptionViewStatus.Normal: 
		    		DisplayNormal (); 
		    	break;
		        
		    	case OptionViewStatus.Language: 
		    		// The overlays are drawn after the normal panel so they appear above it.
		    		DisplayNormal ();
		    		DisplayLanguage ();
		    	break;
		        
		        case OptionViewStatus.Manual: 
		    		DisplayNormal ();
		    		DisplayManual ();
		    	break;
		
		    }
		    
			return isShow;
		
    }
}

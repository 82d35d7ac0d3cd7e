/*
 * Drives a title screen and an options screen drawn with Unity's immediate-mode GUI, with timed
 * fades and slide-ins leading into each. Start loads textures and audio and starts the background
 * music. FixedUpdate advances a shared effect clock, and OnGUI either plays the current effect
 * through ScreenEffect or, once fEffect_Check is cleared, draws the screen chosen by menu_state
 * and handles its invisible buttons. Both screens reuse the same texture fields, so the matching
 * loader must run before a screen is drawn: Option_Init loads the option art and MainMenu_Init
 * reloads the main art. Settings are edited in working copies and written to PlayerPrefs only on
 * save, while StartNewGame and StartContinue stop the music and load other scenes by index.
 */
using UnityEngine;
using System;



[Serializable]
public class GameMenu : MonoBehaviour
{
	/// <summary>
	/// Selects the screen: 0 is the main menu and 1 the options screen, both for ScreenEffect and
	/// for the drawing in OnGUI.
	/// </summary>
	public int menu_state;
	/// <summary>
	/// True only until the long opening sequence finishes; once it is false, ScreenEffect plays the
	/// shorter fade used when coming back from options.
	/// </summary>
	public bool bFisrt_Check;
	
	//make image
	public Texture2D texBgImage_1;		//back ground
	public Texture2D texBgImage_2;		//back ground
	public Texture2D texBgImage_3;		//back ground
	public Texture2D texWhite;			//white ground
	public Texture2D texBlack;			//black ground
	public Texture2D texMenuTitle;		//title image
	public Texture2D texLabel_1;		//menu label 1
	public Texture2D texLabel_2;		//menu label 2
	public Texture2D texLabel_3;		//menu label 3
	public Texture2D texLabel_4;		//menu label 4
	public Texture2D texMenuImage_1;	//menu image 1
	public Texture2D texMenuImage_2;	//menu image 2
	public Texture2D texMenuImage_3;	//menu image 3
	public Texture2D texMenuImage_4;	//menu image 4

	//make int varibaleb
	public  int nGame_Level;			//게임 난이도
	public  int nSound_level;			//소리 값
	public  int nMusic_level;			//음악 값
	public  int nVibration_level;		//진동 값
	public  int nTempGame_Level;		//temp 게임 난이도
	public  int nTempSound_level;		//temp 소리 값
	public  int nTempMusic_level;		//temp 음악 값
	public  int nTempVibration_level;	//temp 진동 값
	public bool bSave_Show;				// saave 이미지 Show, hidden

	/// <summary>
	/// bBright runs the fade out of options back to the main menu and bDark the fade into options;
	/// ScreenEffect clears each one when its run reaches 1.5 on the clock.
	/// </summary>
	public bool bBright;				//화면 밝기 조건
	public bool bDark;					//화면 어둡기 조건
	
	/// <summary>
	/// Allocated in Start with 4 entries and indexed by nGame_Level, so the level must stay between
	/// 0 and 3.
	/// </summary>
	public Texture2D[] texLevel_Type;	//texLevel_Type[] is different the Game Level
	/// <summary>
	/// Allocated in Start with 10 entries and filled by LoadOptionTexture; it is indexed by the
	/// sound, music and vibration levels, which must stay between 0 and 9.
	/// </summary>
	public Texture2D[] texNumber;		//number images

	/// <summary>
	/// fEffect_Time counts effect units, not seconds, because FixedUpdate adds 0.035 per physics
	/// step; fEffect_Alpha instead changes once per OnGUI call, so its fade speed depends on how
	/// often OnGUI runs.
	/// </summary>
	public float fEffect_Time;			//시간 변수
	public float fEffect_Alpha;			//알파 변수
	public bool fEffect_Check;			//이펙트 작동 유무
	
	public AudioClip acMusic_source;	//배경음악 원본
	public AudioSource asBgMusic;		//play 할 배경음악
	public AudioClip acSound_source;	//소리 원본
	public AudioClip acClick_sound;		//click sound 원본
	
	/// <summary>
	/// Saved progress read in Start; if either value is above 1, New Game asks for confirmation
	/// first.
	/// </summary>
	public int nMainStage;
	public int nSubStage;
	
	/// <summary>
	/// While true, the main menu draws a dimmed overlay with a confirmation dialog.
	/// </summary>
	public bool bWarning;
	

	//for Initialize
	public virtual void Start ()
	{
		// Textures must be loaded before the first OnGUI pass, because the opening effect draws
		// texBgImage_1 and texWhite and reads their sizes.
		LoadMainTexture ();
		// Starts fully opaque so the white cover in the opening sequence fades out from full
		// coverage.
		fEffect_Alpha = 1.0F;
		// Both arrays must exist before Option_Init calls LoadOptionTexture, which fills them by
		// index.
		texLevel_Type = new Texture2D[4];
		texNumber = new Texture2D[10];
		fEffect_Check = true;
		bFisrt_Check = true;
		menu_state = 0;
		bSave_Show = false;
		acMusic_source = Resources.Load ("other/music/13-trak_invaders-the_music_box", typeof(AudioClip)) as AudioClip;
		acSound_source = Resources.Load ("other/gun_sound/shotgun", typeof(AudioClip)) as AudioClip;
		acClick_sound = Resources.Load ("sound/effect/click2", typeof(AudioClip)) as AudioClip;
		// A prefab AudioSource is instantiated and reused for the whole menu; its volume is the
		// stored music level times 0.16, so level 5 gives 0.8, and a missing key reads as 0, which
		// is silent.
		asBgMusic = Instantiate (Resources.Load ("other/music/BgMusic", typeof(AudioSource))) as AudioSource;
		asBgMusic.clip = this.acMusic_source;
		asBgMusic.audio.volume = PlayerPrefs.GetInt ("Music_level") * 0.16f;
		asBgMusic.audio.Play ();
	
		// Missing keys read as 0, which counts as no progress and lets New Game skip the warning.
		nMainStage = PlayerPrefs.GetInt ("MainStage");
		nSubStage = PlayerPrefs.GetInt ("SubStage");
		
		bWarning = false;
			
	}
	
	
	
	//for count time
	public virtual void FixedUpdate ()
	{
		// The clock only runs while an effect plays; MainMenu_Init and Option_Init reset it to 0
		// when they start a new effect.
		if (fEffect_Check) {
			fEffect_Time += 0.035F;
		}
	}
	
	
	///------OnGUI()------
	public virtual void OnGUI ()
	{
		// While an effect plays, no buttons are created, so clicks do nothing until the effect
		// finishes.
		if (fEffect_Check) {
			ScreenEffect ();
			
		} else {
			switch (menu_state) {
			case 0:
				PaintMainMenu ();
				Buttion_MainmenuCheck ();
				break;	

			// Here buttons are handled before drawing, so a clicked arrow shows its new value in
			// the same pass; on the main menu the order is the other way round.
			case 1:
				Buttion_OptionCheck ();
				PaintOption ();
				break;

			}	
		}
	}
	


	///------ScreenEffect------
	public virtual void ScreenEffect ()
	{
		// Each branch picks a phase by comparing fEffect_Time with fixed thresholds, and the first
		// phase whose upper limit has not yet been reached is drawn.
		switch (menu_state) {
		case 0://main 
			
			//-----피스트 로고 -> 게임로고-------
			if (bFisrt_Check) {//if만 한번 체크하기위해 사용.
				// First-run timeline: up to 1.0 a white cover fades off the first background; up
				// to 1.5 the background holds; up to 3.0 the first background fades away over
				// white; up to 4.5 the second background fades in; up to 5.75 the title and labels
				// come in; after that the effect ends.
				if(!(fEffect_Time>=1.0F)){
					//---if studio logo-----
                    GUI.DrawTexture(new Rect(0, 0, texBgImage_1.width, texBgImage_1.height),		texBgImage_1);
					// Drops by 0.1 per OnGUI call, so the white cover clears after ten calls
					// whatever the clock says.
					fEffect_Alpha 										-= 0.1F;
					//texture alpha setting
					float	menuLogo_alpha 									= fEffect_Alpha;
					Color tempColor_menuLogo = GUI.color;
						tempColor_menuLogo.a 							= menuLogo_alpha;
						GUI.color 										= tempColor_menuLogo;
						GUI.DrawTexture (new Rect (0, 0, texWhite.width, texWhite.height),				texWhite);
				}else if(!(fEffect_Time>=1.5F)){
					//---if studio logo-----
                    GUI.DrawTexture(new Rect(0, 0, texBgImage_1.width, texBgImage_1.height),		texBgImage_1);
					// Reset to full so the next phase can fade the first background out from full
					// opacity.
					fEffect_Alpha 										= 1;
				}else if(!(fEffect_Time>=3.0F)){
					//---if STD logo->GameLogo -----
					GUI.DrawTexture (new Rect (0, 0, texWhite.width, texWhite.height),				texWhite);
					// Here the alpha applies to texBgImage_1 drawn over white, so the logo fades
					// into white.
					fEffect_Alpha 										-= 0.01F;
					//texture alpha setting
					float	menuLogo_alpha 									= fEffect_Alpha;
					Color tempColor_menuLogo = GUI.color;
						tempColor_menuLogo.a 							= menuLogo_alpha;
						GUI.color 										= tempColor_menuLogo;
                        GUI.DrawTexture(new Rect(0, 0, texBgImage_1.width, texBgImage_1.height),		texBgImage_1);
			//----if ShowGamelogo------
				}else if(!(fEffect_Time>=4.5F)){
					GUI.DrawTexture (new Rect (0, 0, texWhite.width, texWhite.height),				texWhite);
					// Counts back up from wherever the previous phase left it; the GUI.color alpha
					// is then forced back to 1 so later drawing is not faded.
					fEffect_Alpha 										+= 0.01F;
					//texture alpha setting
					float	bgImageMenu_alpha 								= fEffect_Alpha;
					Color tempColor_bgImageMenu = GUI.color;
						tempColor_bgImageMenu.a 						= bgImageMenu_alpha;
						GUI.color 										= tempColor_bgImageMenu;
						//---is texBgImage1 only appear----				
                        GUI.DrawTexture(new Rect(0, 0, texBgImage_2.width, texBgImage_2.height),		texBgImage_2);
						float	menuTitle_alpha 							= 1.0F;
						Color tempColor_menuTitle = GUI.color;
							tempColor_menuTitle.a 						= menuTitle_alpha;
							GUI.color 									= tempColor_menuTitle;
				}
			//----if ShowMenu-----		
				else if(!(fEffect_Time>=5.75F)){
					//---is texBgImage1 only appear----	
					float	bgImageMenu_alpha 							= 1.0F;
					Color tempColor_bgImageMenu = GUI.color;
						tempColor_bgImageMenu.a 						= bgImageMenu_alpha;
						GUI.color 										= tempColor_bgImageMenu;
                        GUI.DrawTexture(new Rect(0, 0, texBgImage_2.width, texBgImage_2.height),		texBgImage_2);
						//---is menu start-----
						brightDisplay(4.5F, 5.5F, new Vector2(0, 0),	texMenuTitle);
						moveDisplay(4.5F,	4.8F, 100, new Vector2(281, 156), texLabel_1);
						moveDisplay(4.8F,	5.1F, 100, new Vector2(281, 196), texLabel_2);
						moveDisplay(5.1F,	5.4F, 100, new Vector2(281, 234), texLabel_3);
						moveDisplay(5.3F,	5.7F, 100, new Vector2(281, 275), texLabel_4);
					
					// The divider line is drawn at 30 percent alpha, and the alpha is then set
					// back to 1.
					float	menuTexImage1_alpha 							= 0.3F;
					Color tempColor_menuTexImage1 = GUI.color;
						tempColor_menuTexImage1.a 						= menuTexImage1_alpha;
						GUI.color 										= tempColor_menuTexImage1;
						GUI.DrawTexture (new Rect (285.5F, 176.5F,		texMenuImage_1.width, texMenuImage_1.height),	texMenuImage_1);
						float	bgImageMenu_alpha1 						= 1.0F;
						Color tempColor_bgImageMenu1 = GUI.color;
							tempColor_bgImageMenu1.a 					= bgImageMenu_alpha1;
							GUI.color 									= tempColor_bgImageMenu1;
					
					//---is menu end-----
				} else {
					// Ends the opening for good: OnGUI switches to the interactive main menu, and
					// later returns use the short path below.
					fEffect_Check 										= false;
					bFisrt_Check 										= false;
				}
				
			} //------------> if isFisrt efftect end
			
			else if (!(fEffect_Time >= 1.5F)) {
				// Short return path from options: MainMenu_Init set the alpha to 0, so the second
				// background fades in over black by 0.01 per OnGUI call until the clock reaches
				// 1.5.
				GUI.DrawTexture (new Rect (0, 0, texBlack.width, texBlack.height),	texBlack);
				fEffect_Alpha 											+= 0.01F;
				//texture alpha setting
				float	menuLogo_alpha 									= fEffect_Alpha;
				Color tempColor_menuLogo = GUI.color;
					tempColor_menuLogo.a 								= menuLogo_alpha;
					GUI.color 											= tempColor_menuLogo;
                    GUI.DrawTexture(new Rect(0, 0, texBgImage_2.width, texBgImage_2.height),			texBgImage_2);
			} else if (!(fEffect_Time >= 2.75F)) {
				//---is texBgImage1 only appear----	
					float	bgImageMenu_alpha 							= 1.0F;
					Color tempColor_bgImageMenu = GUI.color;
						tempColor_bgImageMenu.a 						= bgImageMenu_alpha;
						GUI.color 										= tempColor_bgImageMenu;
                        GUI.DrawTexture(new Rect(0, 0, texBgImage_2.width, texBgImage_2.height),		texBgImage_2);
						//---is menu start-----
						brightDisplay(1.5F, 2.5F, new Vector2(0, 0),	texMenuTitle);
						// Same slide-in as the opening, with the windows moved to 1.5 through 2.7
						// and the labels coming to rest at x 562 instead of 281.
						moveDisplay(1.5F,	1.8F, 100, new Vector2(562, 156), texLabel_1);
						moveDisplay(1.8F,	2.1F, 100, new Vector2(562, 196), texLabel_2);
						moveDisplay(2.1F,	2.4F, 100, new Vector2(562, 234), texLabel_3);
						moveDisplay(2.4F,	2.7F, 100, new Vector2(562, 275), texLabel_4);
					
					float	menuTexImage1_alpha 						= 0.3F;
					Color tempColor_menuTexImage1 = GUI.color;
						tempColor_menuTexImage1.a 						= menuTexImage1_alpha;
						GUI.color 										= tempColor_menuTexImage1;
						GUI.DrawTexture (new Rect (285.5F, 176.5F,		texMenuImage_1.width, texMenuImage_1.height),	texMenuImage_1);
						float	bgImageMenu_alpha1 						= 1.0F;
						Color tempColor_bgImageMenu1 = GUI.color;
							tempColor_bgImageMenu1.a 					= bgImageMenu_alpha1;
							GUI.color 									= tempColor_bgImageMenu1;
					
					//---is menu end-----
			} else
				fEffect_Check = false;
		
			break;

		case 1://Option 이미지 페이드아웃/인
			// Leaving options: the black cover thickens over the second background until the clock
			// reaches 1.5; then the state goes to 0 and MainMenu_Init starts the return fade.
			if (bBright) {
				if (!(fEffect_Time >= 1.5F)) {
					GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height),	texBgImage_2);
					fEffect_Alpha 										+= 0.01F;
					float	bgShadOption_alpha 								= fEffect_Alpha;
					Color tempColor_bgShadOption = GUI.color;
						tempColor_bgShadOption.a 						= bgShadOption_alpha;
						GUI.color 										= tempColor_bgShadOption;
						GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height),		texBlack);
				} else {
					bBright 											= false;
					fEffect_Time 										= 0;
					menu_state 											= 0;	//go Main
					MainMenu_Init ();
					// Returns at once so nothing else in case 1 runs after menu_state has changed.
					return;
				}
		
				//---if back fade out -------		
			}
			// Entering options: the cover fades by 0.01 per call, starting from whatever
			// fEffect_Alpha the last effect left, and the clock is reset for the next effect when
			// it ends.
			if (bDark) {
				//--- if back fade in ------
				if (!(fEffect_Time >= 1.5F)) {
					GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height),	texBgImage_2);
					fEffect_Alpha 										-= 0.01F;
					float	bgShadOption_alpha 								= fEffect_Alpha;
					Color tempColor_bgShadOption = GUI.color;
						tempColor_bgShadOption.a 						= bgShadOption_alpha;
						GUI.color 										= tempColor_bgShadOption;
						GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height),		texBlack);
				} else {
					bDark 												= false;
					fEffect_Check 										= false;
					fEffect_Time 										= 0;
				}
		
			}
			break;
		}
		
	}//----end screenEffect()----
	
	///------MainMenu_Init------  
	public virtual void MainMenu_Init ()
	{
		// Clearing the flag sends ScreenEffect down the short return fade instead of the full
		// opening.
		bFisrt_Check														= false;
		// Needed because the options screen loaded its own art into the shared title, label and
		// menu-image fields.
		LoadMainTexture ();//메인 텍스쳐 로드
		// An alpha of 0 makes the return fade start from black.
		fEffect_Alpha 														= 0;
		fEffect_Check 														= true;
		fEffect_Time 														= 0;
	}
	
	///------MainMenu_Init Load texture------ 
	public virtual void LoadMainTexture ()
	{
		// The first unload frees assets left over from the previous screen where nothing still
		// refers to them; the second frees textures whose fields were just reassigned below.
		Resources.UnloadUnusedAssets ();
       
		// Each load asks for a Texture and casts it to Texture2D; a missing path or a non-2D asset
		// leaves the field null, and reading its width later throws.
		texBgImage_1 														= Resources.Load ("gui/main_menu/image/menu_back1", typeof(Texture)) as Texture2D;
        texBgImage_2 														= Resources.Load("gui/main_menu/image/menu_back2", typeof(Texture)) as Texture2D; 
        texBgImage_3 														= Resources.Load("gui/main_menu/image/menu_back3", typeof(Texture)) as Texture2D; 
		texWhite 															= Resources.Load ("gui/main_menu/image/white_bg", typeof(Texture)) as Texture2D;
		texBlack 															= Resources.Load ("gui/main_menu/image/black", typeof(Texture)) as Texture2D;
		texMenuTitle 														= Resources.Load ("gui/main_menu/image/title", typeof(Texture)) as Texture2D;
		texLabel_1 															= Resources.Load ("gui/main_menu/image/new_none_select", typeof(Texture)) as Texture2D;
		texLabel_2 															= Resources.Load ("gui/main_menu/image/continue_none_select", typeof(Texture)) as Texture2D;
		texLabel_3 															= Resources.Load ("gui/main_menu/image/option_none_select", typeof(Texture)) as Texture2D;
		texLabel_4 															= Resources.Load ("gui/main_menu/image/other_none_select", typeof(Texture)) as Texture2D;
		texMenuImage_1 														= Resources.Load ("gui/main_menu/image/line", typeof(Texture)) as Texture2D;
		// These three form the new-game confirmation dialog that PaintMainMenu draws when bWarning
		// is set.
		texMenuImage_2 														= Resources.Load ("gui/Loading/image/exittomainmenu", typeof(Texture)) as Texture2D;
		texMenuImage_3 														= Resources.Load ("gui/Loading/image/yes", typeof(Texture)) as Texture2D;
		texMenuImage_4 														= Resources.Load ("gui/Loading/image/no", typeof(Texture)) as Texture2D;
		
		Resources.UnloadUnusedAssets ();
	}
	
	/// <summary>
	/// Draws the idle main menu with each texture at its own pixel size from the top-left; the
	/// labels sit at x 281, where the buttons in Buttion_MainmenuCheck expect them.
	/// </summary>
	public virtual void PaintMainMenu ()
	{
		GUI.DrawTexture (new Rect (0, 0, texBgImage_3.width, texBgImage_3.height),		texBgImage_3);
		GUI.DrawTexture (new Rect (0, 0, texMenuTitle.width, texMenuTitle.height),		texMenuTitle);
	
		GUI.DrawTexture (new Rect (281, 156, texLabel_1.width, texLabel_1.height),		texLabel_1);
		GUI.DrawTexture (new Rect (281, 196, texLabel_2.width, texLabel_2.height),		texLabel_2);
		GUI.DrawTexture (new Rect (281, 234, texLabel_3.width, texLabel_3.height),		texLabel_3);
		GUI.DrawTexture (new Rect (281, 275, texLabel_4.width, texLabel_4.height),		texLabel_4);	
	
		GUI.DrawTexture (new Rect (0, 0, texMenuImage_1.width, texMenuImage_1.height),		texMenuImage_1);
	
		// The alpha is set back to 1 so the dialog below and any later drawing start from full
		// opacity.
		float	alphaLabel_1														= 1.0F;
		Color tempColor_1 = GUI.color;
		tempColor_1.a															= alphaLabel_1;
		GUI.color																= tempColor_1;
	
		// The dialog dims the menu with black at 0.7 alpha, then draws its panel and two buttons
		// at full alpha, at the same rects that Buttion_MainmenuCheck tests.
		if (bWarning) {
			
			float	shadAlpha_alpha													= 0.7F;
			Color tempColor_TexBlack = GUI.color;
			tempColor_TexBlack.a													= shadAlpha_alpha;
			GUI.color																= tempColor_TexBlack;
			GUI.DrawTexture (new Rect (0, 0, texBlack.width, texBlack.height),		texBlack);
			
			float	menuScrennWarning_alpha 										= 1.0F;
			Color tempColor_menuScreen = GUI.color;
				tempColor_menuScreen.a 												= menuScrennWarning_alpha;
				GUI.color 															= tempColor_menuScreen;
				GUI.DrawTexture (new Rect (72.5F, 120, texMenuImage_2.width, texMenuImage_2.height),	texMenuImage_2);
				GUI.DrawTexture (new Rect (125, 180, texMenuImage_3.width, texMenuImage_3.height),		texMenuImage_3);
				GUI.DrawTexture (new Rect (275, 180, texMenuImage_4.width, texMenuImage_4.height),		texMenuImage_4);
			
			
		}

	}
	
	
	/// <summary>
	/// Every button here is an invisible hit area (empty text, GUIStyle.none) laid over a texture
	/// drawn by PaintMainMenu, so its rect must match that texture's position and size.
	/// </summary>
	public virtual void Buttion_MainmenuCheck ()
	{
		
		// The dialog buttons are tested first; the label buttons below still respond while the
		// dialog is open.
		if (bWarning) {
			if (GUI.Button (new Rect (275f, 180f, texMenuImage_4.width,		texMenuImage_4.height), string.Empty, GUIStyle.none))
				bWarning = false;
			if (GUI.Button (new Rect (125f, 180f, texMenuImage_3.width,		texMenuImage_3.height), string.Empty, GUIStyle.none))
				StartNewGame ();
			
		}
		
		// Example: with MainStage 0 and SubStage 1, neither value is above 1, so a new game starts
		// at once; a SubStage of 2 would raise the warning instead.
		if (GUI.Button (new Rect (281f, 156f, texLabel_1.width, texLabel_1.height), string.Empty, GUIStyle.none)) {
			if (nMainStage > 1 || nSubStage > 1) {
				bWarning = true;
			} else {
				StartNewGame ();
			}
		} 
		if (GUI.Button (new Rect (281f, 196f, texLabel_2.width, texLabel_2.height), string.Empty, GUIStyle.none)) {
			StartContinue ();
			//-------continue button setting--------------
		} 
		// Option_Init switches to state 1 and starts the fade into options; the fourth label has
		// no button here.
		if (GUI.Button (new Rect (281f, 234f, texLabel_3.width, texLabel_3.height), string.Empty, GUIStyle.none)) {
			//	Go_To_Option_Menu 										index number=0
			Option_Init ();
			//------option Button------------------------------	
		}
	}
	
	
	
	
	///------Option------
	///------Option------
	
	public virtual void Option_Init ()
	{
		// bDark selects the fade into options in ScreenEffect, and bBright is cleared so only that
		// fade runs.
		bBright													= false;
		bDark													= true;
		fEffect_Check											= true;
		menu_state												= 1;
		// The option art replaces the main-menu textures in the shared fields, so MainMenu_Init
		// has to reload them before the main menu is drawn again.
		LoadOptionTexture ();
		fEffect_Time											= 0;
		// The working and saved copies start out equal; keys that were never written read as 0.
		nTempGame_Level											= PlayerPrefs.GetInt ("Game_Level");
		nTempSound_level										= PlayerPrefs.GetInt ("Sound_level");
		nTempMusic_level										= PlayerPrefs.GetInt ("Music_level");
		nTempVibration_level									= PlayerPrefs.GetInt ("Vibration_level");
		nGame_Level												= nTempGame_Level;
		nSound_level											= nTempSound_level;
		nMusic_level											= nTempMusic_level;
		nVibration_level										= nTempVibration_level;
	}
	
	/// <summary>
	/// Needs the arrays created in Start; each texNumber entry is loaded by appending its index to
	/// the icon path, so index 3 loads icon_3.
	/// </summary>
	public virtual void LoadOptionTexture ()
	{
		int		number											= 0;

		
		texMenuTitle 											= Resources.Load ("gui/option/image/option2", typeof(Texture)) as Texture2D;
		texLabel_1 												= Resources.Load ("gui/option/image/level", typeof(Texture)) as Texture2D;
		texLabel_2 												= Resources.Load ("gui/option/image/sound", typeof(Texture)) as Texture2D;
		texLabel_3 												= Resources.Load ("gui/option/image/music", typeof(Texture)) as Texture2D;
		texLabel_4 												= Resources.Load ("gui/option/image/vibration", typeof(Texture)) as Texture2D;
		texLevel_Type [0] 										= Resources.Load ("gui/option/image/easy", typeof(Texture)) as Texture2D;
		texLevel_Type [1] 										= Resources.Load ("gui/option/image/normal", typeof(Texture)) as Texture2D;
		texLevel_Type [2] 										= Resources.Load ("gui/option/image/hard", typeof(Texture)) as Texture2D;
		texLevel_Type [3] 										= Resources.Load ("gui/option/image/crazy", typeof(Texture)) as Texture2D;
		
		for (number=0; number<texNumber.Length; number++)
			texNumber [number] 									= Resources.Load ("gui/option/image/icon_" + number, typeof(Texture)) as Texture2D;

		texMenuImage_1 											= Resources.Load ("gui/option/image/left", typeof(Texture)) as Texture2D;
		texMenuImage_2 											= Resources.Load ("gui/option/image/right", typeof(Texture)) as Texture2D;
		texMenuImage_3 											= Resources.Load ("gui/option/image/exit", typeof(Texture)) as Texture2D;
		texMenuImage_4 											= Resources.Load ("gui/option/image/save", typeof(Texture)) as Texture2D;
		
		Resources.UnloadUnusedAssets ();
	}

	/// <summary>
	/// Each row draws its label at x 60, a left arrow at 270, the current value and a right arrow
	/// at 400; the value indexes the texture arrays, so a stored level outside 0 to 3, or 0 to 9,
	/// throws here.
	/// </summary>
	public virtual void PaintOption()
	{
		GUI.DrawTexture (new Rect (0, 0, texBgImage_2.width, texBgImage_2.height),		texBgImage_2);
		GUI.DrawTexture (new Rect (140,	20, texMenuTitle.width, texMenuTitle.height),	texMenuTitle);
		
		//----hei = 270, save , exit------
		GUI.DrawTexture (new Rect (40, 270,	texMenuImage_3.width, texMenuImage_3.height),	texMenuImage_3);
		// The save image appears only once a value differs from the saved copy;
		// Buttion_OptionCheck creates its hit area under the same flag.
		if (bSave_Show) {
			GUI.DrawTexture (new Rect (380, 270, texMenuImage_4.width, texMenuImage_4.height),	texMenuImage_4);
		}
		
		GUI.DrawTexture (new Rect (60, 100,	texLabel_1.width, texLabel_1.height),			texLabel_1);
		GUI.DrawTexture (new Rect (270, 97,	texMenuImage_1.width, texMenuImage_1.height),	texMenuImage_1);
		GUI.DrawTexture (new Rect (285, 97,	texLevel_Type [nGame_Level].width, texLevel_Type [nGame_Level].height),	texLevel_Type [nGame_Level]);
		GUI.DrawTexture (new Rect (400, 97,	texMenuImage_2.width, texMenuImage_2.height),	texMenuImage_2);
		
		GUI.DrawTexture (new Rect (60, 140,	texLabel_2.width, texLabel_2.height),			texLabel_2);
		GUI.DrawTexture (new Rect (270, 137, texMenuImage_1.width, texMenuImage_1.height), 	texMenuImage_1);
		GUI.DrawTexture (new Rect (340,	140, texNumber [nSound_level].width, texNumber [nSound_level].height),	 	texNumber [nSound_level]);
		GUI.DrawTexture (new Rect (400, 137, texMenuImage_2.width, texMenuImage_2.height),	 	texMenuImage_2);
			
		GUI.DrawTexture (new Rect (60,	180, texLabel_3.width, texLabel_3.height),		texLabel_3);
		GUI.DrawTexture (new Rect (270, 177, texMenuImage_1.width, texMenuImage_1.height),	texMenuImage_1);
		GUI.DrawTexture (new Rect (340, 180, texNumber [nMusic_level].width, texNumber [nMusic_level].height),	texNumber [nMusic_level]);
		GUI.DrawTexture (new Rect (400, 177, texMenuImage_2.width, texMenuImage_2.height),	texMenuImage_2);
		
		GUI.DrawTexture (new Rect (60, 220,	texLabel_4.width, texLabel_4.height),			texLabel_4);
		GUI.DrawTexture (new Rect (270, 217, texMenuImage_1.width, texMenuImage_1.height),	texMenuImage_1);
		GUI.DrawTexture (new Rect (340, 220, texNumber [nVibration_level].width, texNumber [nVibration_level].height),	texNumber [nVibration_level]);
		GUI.DrawTexture (new Rect (400, 217, texMenuImage_2.width, texMenuImage_2.height),	texMenuImage_2);
	}
	
	
	
	
	/// <summary>
	/// Runs before PaintOption in each pass; each row's arrows are invisible buttons at the rects
	/// where PaintOption draws them, and the else-if lets only one arrow per row act in a pass.
	/// </summary>
	public virtual void Buttion_OptionCheck ()
	{
		// This only ever sets the flag: changing a value back to its saved one leaves the save
		// button showing until a save clears it.
		if (nGame_Level != nTempGame_Level) {
			bSave_Show = true;
		} else if (nSound_level != nTempSound_level) {
			bSave_Show = true;
		} else if (nMusic_level != nTempMusic_level) {
			bSave_Show = true;
		} else if (nVibration_level != nTempVibration_level) {
			bSave_Show = true;
		}
		
		if (GUI.Button (new Rect (400, 97, texMenuImage_2.width, texMenuImage_2.height),
						string.Empty, GUIStyle.none)) {
			////increse Game  Level Index==0
			nGame_Level++;
			// Clamps to the last level, which is 3 with four level images; pressing again at the
			// top keeps it at 3.
			if (nGame_Level >= texLevel_Type.Length) {
				nGame_Level = texLevel_Type.Length - 1;
			}
			
		} else if (GUI.Button (new Rect (270, 97, texMenuImage_1.width, texMenuImage_1.height), 
							string.Empty, GUIStyle.none)) {
			////decrese Game Level Index==0
			nGame_Level--;
			if (nGame_Level < 0) {
				nGame_Level = 0;
			}
		}
		
		if (GUI.Button (new Rect (400, 137, texMenuImage_2.width, texMenuImage_2.height), 
						string.Empty, GUIStyle.none)) {
			////increse Game  Level Index==1
			nSound_level++;
			// The ceiling of 9 matches the ten number icons, and 0 is the floor below.
			if (nSound_level >= texNumber.Length) {
				nSound_level = 9;
			}
			
		} else if (GUI.Button (new Rect (270, 137, texMenuImage_1.width, texMenuImage_1.height), 
							string.Empty, GUIStyle.none)) {
			////decrese Game Level Index==1
			nSound_level--;
			if (nSound_level < 0) {
				nSound_level = 0;
			}
		}
		
		if (GUI.Button (new Rect (400, 177, texMenuImage_2.width, texMenuImage_2.height), 
						string.Empty, GUIStyle.none)) {
			////increse Game  Level Index==2
			nMusic_level++;
			if (nMusic_level >= texNumber.Length) {
				nMusic_level = 9;
			}
			// Music is previewed at once: the volume is the level times 0.16, so level 4 gives
			// 0.64.
			asBgMusic.audio.volume = nMusic_level * 0.16f;
		} else if (GUI.Button (new Rect (270, 177, texMenuImage_1.width, texMenuImage_1.height), 
							string.Empty, GUIStyle.none)) {
			////decrese Game Level Index==2
			nMusic_level--;
			if (nMusic_level < 0) {
				nMusic_level = 0;
			}
			asBgMusic.audio.volume = nMusic_level * 0.16f;
		}
		
		if (GUI.Button (new Rect (400, 217, texMenuImage_2.width, texMenuImage_2.height), 
						string.Empty, GUIStyle.none)) {
			////increse Game  Level Index==3
			nVibration_level++;
			if (nVibration_level >= texNumber.Length) {
				nVibration_level = 9;
			}
		} else if (GUI.Button (new Rect (270f, 217f, texMenuImage_1.width, texMenuImage_1.height),
							string.Empty, GUIStyle.none)) {
			////decrese Game Level Index==3
			nVibration_level--;
			if (nVibration_level < 0) {
				nVibration_level = 0;
			}
		}
		
		// Exit starts the bBright fade back to the main menu and restores the saved volume,
		// dropping any unsaved music preview; Option_Init rereads the working values the next
		// time.
		if (GUI.Button (new Rect (40, 270,
					texMenuImage_3.width, texMenuImage_3.height),
					string.Empty, GUIStyle.none)) {
			//--goto main---
			bBright = true;
			fEffect_Check = true;
			
			asBgMusic.audio.volume = PlayerPrefs.GetInt ("Music_level") * 0.16f;
		}
		if (bSave_Show) {
			
			if (GUI.Button (new Rect (380, 270, texMenuImage_4.width, texMenuImage_4.height),
				string.Empty, GUIStyle.none)) {
				// After writing, the saved copies are read back from PlayerPrefs, so the
				// comparison at the top sees no difference and the save button hides.
				PlayerPrefs.SetInt ("Game_Level", nGame_Level);
				PlayerPrefs.SetInt ("Sound_level", nSound_level);
				PlayerPrefs.SetInt ("Music_level", nMusic_level);
				PlayerPrefs.SetInt ("Vibration_level", nVibration_level);
				
				nTempGame_Level = PlayerPrefs.GetInt ("Game_Level");
				nTempSound_level = PlayerPrefs.GetInt ("Sound_level");
				nTempMusic_level = PlayerPrefs.GetInt ("Music_level");
				nTempVibration_level = PlayerPrefs.GetInt ("Vibration_level");
				
				asBgMusic.audio.volume = PlayerPrefs.GetInt ("Music_level") * 0.16f;
				
				bSave_Show = false;
				
			}
		}
	}


	
	///------brightDisplay------
	public virtual void brightDisplay (float startTime, float arrivalTime, Vector2 point, Texture2D back)
	{

			// The alpha grows twice as fast as the window: at startTime it is 0.1, and with a
			// window of 4.5 to 5.5 at clock 5.0 it is 0.5/1.0*2+0.1 = 1.1. The texture is always
			// drawn at the origin, and the previous GUI.color alpha is restored afterward.
			float	estimateTime	= fEffect_Time - startTime;
			float	goalTime		= arrivalTime - startTime;
			float	beforePlaneAlpha	= GUI.color.a;

			float	displayAlpha	= estimateTime / goalTime * 2 + 0.1F;
			Color tempColor = GUI.color;
			tempColor.a				= displayAlpha;
			GUI.color				= tempColor;
			GUI.DrawTexture(new Rect(0, 0, back.width, back.height), back);
			
			float	alpha		= beforePlaneAlpha;
			Color tempColor2 = GUI.color;
			tempColor2.a			= alpha;
			GUI.color				= tempColor2;
		

	}

	
	///------moveDisplay------
	
	public virtual Rect defineRect (float x, float y, Texture2D back)
	{
		// Halves both position and size, with width and height using integer division: point (281,
		// 156) with a 100 by 40 texture gives a rect at (140.5, 78), 50 by 20, and a 101-pixel
		// width becomes 50.
		int		width					= 0;
		int		height					= 0;
		x								/= 2;
		y								/= 2;
		width							= back.width / 2;
		height							= back.height / 2;
		return (new Rect (x, y,	width, height));
	}
	/// <summary>
	/// Slides a texture horizontally from point.x minus distance to point.x; because of the factor
	/// 2 it arrives halfway through the window and is then held at point.x. Example: window 4.5 to
	/// 4.8, distance 100, x 281: clock 4.5 gives 181, and clock 4.65 gives 181 + 100/0.3*0.15*2 =
	/// 281.
	/// </summary>
	public virtual void moveDisplay (float startTime, float arrivalTime,  float distance, Vector2 point, Texture2D back)
	{

		float	returnX					= (point.x - distance);
		float	estimateTime			= fEffect_Time - startTime;
		float	goalTime				= arrivalTime - startTime;
		
		returnX							+= (distance / goalTime * estimateTime) * 2;
		
		// The alpha rises linearly from 0.1 at startTime to 1.1 at arrivalTime, and before
		// startTime the negative elapsed time puts it below 0.1; afterward it is set to 1 rather
		// than restored to its previous value.
		float	alpha					= estimateTime / goalTime + 0.1F;
		Color tempColor = GUI.color;
		tempColor.a						= alpha;
		GUI.color						= tempColor;
		
		if (!(point.x >= returnX)) {
			returnX 					= point.x;
	    }
		
		GUI.DrawTexture (new Rect(returnX, point.y, back.width, back.height), back);
		
		alpha							= 1.0F;
		Color tempColor2 = GUI.color;
		tempColor2.a					= alpha;
		GUI.color						= tempColor2;
		
	}

	///------backRound_Display------
	public virtual void displayBackground (Texture2D back)
	{
		// Stretches the texture over the whole screen, unlike the other draws, which use the
		// texture's own size.
		GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), back);
	}
	
	
	///------StartNewGame------
	public virtual void StartNewGame ()
	{
		//MainMenu Image Memory Init
		texBgImage_1 = null;
		// The music stops before the scene loads; progress is reset to stage 0, sub-stage 1, so
		// the next menu visit sees no saved progress and skips the warning.
		asBgMusic.audio.Stop ();
		
		PlayerPrefs.SetInt ("MainStage", 0);
		PlayerPrefs.SetInt ("SubStage", 1);
		// Loads by build index, so the scene order in the build settings decides which scene
		// opens.
		Application.LoadLevel (3);// stage index
	}

	///------StartContinue------
	public virtual void StartContinue ()
	{
		asBgMusic.audio.Stop ();
		// The menu object is destroyed one second later rather than at once.
		Destroy (gameObject, 1);
		Application.LoadLevel (4);// stage index
	}

	///------StartOption------
	public virtual void StartOption ()
	{
	
	}
	
	
}

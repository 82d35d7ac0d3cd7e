/*
 * Builds and runs an options popup out of image and text panels created through FontExample. Awake
 * picks its helpers by scene and calls InitUI to create the panels, OnEnable shows the main rows
 * and OnDisable hides them. Each frame, Update uses TouchRectList to test the effects, music,
 * gore-mode, language and notification rows, then handles the close button and Escape. While
 * lggOptionActive is set, Update lets the user pick a language from a second list. The two lists
 * share the background and close button, and TouchRect.SetCurrentModal switches between 1 for the
 * main rows and 2 for the language list. isGoogleVer selects a five-row layout with a gore-mode
 * row or a four-row layout without it.
 */
using System;
using UnityEngine;

[Serializable]
public class OptionUI : MonoBehaviour
{
	/// <summary>
	/// Shared frame of both lists; it is shown only in OnEnable and hidden only in OnDisable, so it
	/// stays up while switching between the main rows and the language list.
	/// </summary>
	public ImagePanel popupBackground;

	public FontExample example;

	public ImagePanel optionTitle;

	/// <summary>
	/// Divider images under each row; five slots are allocated, but only the isGoogleVer layout
	/// fills index 4, and every use of that index sits behind the flag.
	/// </summary>
	public ImagePanel[] optionLines;

	public ImagePanel optionTitlebar;

	public ImagePanel optionNo;

	public ImagePanel optionWhite;

	/// <summary>
	/// Row title panels; the texts passed at creation are replaced from languageTable by
	/// InitLanguage.
	/// </summary>
	public UIPanel fx;

	public UIPanel music;

	public UIPanel goremode;

	public UIPanel language;

	public UIPanel pushNoti;

	public ImagePanel optionlanguage;

	/// <summary>
	/// On labels per row: index 0 effects, 1 music, 2 gore mode, 3 notifications. Index 2 is only
	/// created in the isGoogleVer layout, so every access to it is guarded by that flag.
	/// </summary>
	public UIPanel[] option_enable;

	/// <summary>
	/// Off labels matching option_enable by index; the code shows one label of each pair to reflect
	/// the row's current state.
	/// </summary>
	public UIPanel[] option_disable;

	/// <summary>
	/// Hit tester for the language list and its close button; it is not created in this class, and
	/// InitUI calls SetSettingModal on it, so it has to be assigned before Awake runs.
	/// </summary>
	public TouchRect languageTouchRect;

	public UIPanel mylanguage;

	public UIPanel[] languageNames;

	public LanguageTable languageTable;

	/// <summary>
	/// noTextureSelect is put on optionNo while the close area reports isChanged, and
	/// noTextureNormal once it no longer does.
	/// </summary>
	public Texture2D noTextureSelect;

	public Texture2D noTextureNormal;

	/// <summary>
	/// Copy of the Android-side notification consent read in Awake; each flip in TouchRectList is
	/// written back through UnityToAndroid.setUserAcceptC2dm.
	/// </summary>
	public bool pushNotiToggle;

	/// <summary>
	/// True while the language list replaces the main rows; Escape uses it to choose between
	/// returning to the main rows and closing the popup.
	/// </summary>
	public bool lggOptionActive;

	public bool isGoogleVer;

	/// <summary>
	/// Last highlight state of the close button, so the texture is swapped only when isChanged
	/// flips rather than every frame; both touch rects share it.
	/// </summary>
	private bool beforeChangeClose;

	/// <summary>
	/// Hit tester for the main rows and the close button; OnEnable tags it with modal 1.
	/// </summary>
	private TouchRect touchRect;

	public AudioPoolManager audioPool;

	public bool isGore;

	/// <summary>
	/// Allocates the four-slot label arrays and the main touch tester; Awake allocates the arrays
	/// again before InitUI fills them.
	/// </summary>
	public OptionUI()
	{
		option_enable = new UIPanel[4];
		option_disable = new UIPanel[4];
		touchRect = new TouchRect();
	}

	public virtual void Awake()
	{
		// Compares the package name from index 21 onward with "glo"; the name must be at least 21
		// characters long or Substring throws.
		if (UnityToAndroid.GetPackageName().Substring(21) == "glo")
		{
			isGoogleVer = true;
		}
		else
		{
			isGoogleVer = false;
		}
		option_enable = new UIPanel[4];
		option_disable = new UIPanel[4];
		// Read once here; afterwards TouchRectList keeps pushNotiToggle and the Android side in
		// step.
		pushNotiToggle = UnityToAndroid.isUserAcceptC2dm();
		noTextureSelect = (Texture2D)Resources.Load("gui/common/no2");
		noTextureNormal = (Texture2D)Resources.Load("gui/common/no1");
		languageTable = GetComponent<LanguageTable>();
		// In the "menu" scene, FontExample comes from the object named "Camera" and the audio pool
		// from this object. Elsewhere it is the reverse, with the pool taken from "StageSelect",
		// so that object must exist or GameObject.Find returns null.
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
		// Runs last because InitUI needs both example and languageTable already set.
		InitUI(isGoogleVer);
	}

	/// <summary>
	/// Rows in the isGoogleVer layout are 40 apart, from y=85 to 245, with a divider 20 below each
	/// label (effects at 85, divider at 105). The other layout uses rows 50 apart, from 95 to 245,
	/// with four dividers. Images and row titles are hidden right after creation; OnEnable shows
	/// them.
	/// </summary>
	public virtual void InitUI(bool googleVer)
	{
		if (googleVer)
		{
			languageTable.Init();
			popupBackground = example.CreateImage("optionPopupBackground", 40f, 30f, 400f, 260f, "gui/common/popup");
			popupBackground.SetDepth(5f);
			popupBackground.SetRenderered(false);
			optionTitle = example.CreateImage("optionTitle", 52f, 47f, 140.62502f, 24.843754f, "gui/main_menu/image/title_option");
			optionTitle.SetDepth(3f);
			optionTitle.SetRenderered(false);
			optionLines = new ImagePanel[5];
			optionLines[0] = example.CreateImage("optionLines1", 86f, 105f, 309f, 2f, "gui/option/line_grey");
			optionLines[0].SetDepth(4f);
			optionLines[0].SetRenderered(false);
			optionLines[1] = example.CreateImage("optionLines3", 86f, 145f, 309f, 2f, "gui/option/line_grey");
			optionLines[1].SetDepth(4f);
			optionLines[1].SetRenderered(false);
			optionLines[2] = example.CreateImage("optionLines4", 86f, 185f, 309f, 2f, "gui/option/line_grey");
			optionLines[2].SetDepth(4f);
			optionLines[2].SetRenderered(false);
			optionLines[3] = example.CreateImage("optionLines2", 86f, 225f, 309f, 2f, "gui/option/line_grey");
			optionLines[3].SetDepth(4f);
			optionLines[3].SetRenderered(false);
			optionLines[4] = example.CreateImage("optionLines5", 86f, 265f, 309f, 2f, "gui/option/line_grey");
			optionLines[4].SetDepth(4f);
			optionLines[4].SetRenderered(false);
			optionWhite = example.CreateImage("optionwhite", 40f, 53f, 400f, 22f, "gui/main_menu/image/line_white");
			optionWhite.SetDepth(4f);
			optionWhite.SetRenderered(false);
			optionNo = example.CreateImage("optionNo", 400f, 40f, 28f, 28f, "gui/common/no1");
			optionNo.SetDepth(3f);
			optionNo.SetRenderered(false);
			fx = example.ACreate("fx", 87f, 85f, "효과음", 15, 4);
			fx.SetRenderered(false);
			music = example.ACreate("music", 87f, 125f, "배경음악", 15, 4);
			music.SetRenderered(false);
			goremode = example.ACreate("goremode", 87f, 165f, "고어모드", 15, 4);
			goremode.SetRenderered(false);
			language = example.ACreate("language", 87f, 205f, "언어", 15, 4);
			language.SetRenderered(false);
			pushNoti = example.ACreate("notification", 87f, 245f, "알림", 15, 4);
			pushNoti.SetRenderered(false);
			// Each on/off pair shares one anchor at x=390, so showing one and hiding the other
			// swaps the text in place; the on label is coloured yellow.
			option_enable[0] = example.ACreateRight("enable1", 390f, 85f, "활성", 15, 4);
			option_enable[0].SetColor(Color.yellow);
			option_disable[0] = example.ACreateRight("disable1", 390f, 85f, "비활성", 15, 4);
			option_enable[1] = example.ACreateRight("enable2", 390f, 125f, "활성", 15, 4);
			option_enable[1].SetColor(Color.yellow);
			option_disable[1] = example.ACreateRight("disable2", 390f, 125f, "비활성", 15, 4);
			option_enable[2] = example.ACreateRight("enable3", 390f, 165f, "활성", 15, 4);
			option_enable[2].SetColor(Color.yellow);
			option_disable[2] = example.ACreateRight("disable3", 390f, 165f, "비활성", 15, 4);
			// Text for the current language on the language row; InitLanguage later sets it from
			// the "mylanguage" key.
			mylanguage = example.ACreateRight("mylanguage", 390f, 205f, "한국어", 15, 4);
			option_enable[3] = example.ACreateRight("enable4", 390f, 245f, "활성", 15, 4);
			option_enable[3].SetColor(Color.yellow);
			option_disable[3] = example.ACreateRight("disable4", 390f, 245f, "비활성", 15, 4);
			// Title image of the language list, placed where optionTitle sits and shown instead of
			// it.
			optionlanguage = example.CreateImage("option_no", 52f, 47f, 220f, 30f, "gui/main_menu/image/title_option_language");
			optionlanguage.SetDepth(3f);
			optionlanguage.SetRenderered(false);
			// The three language entries sit 45 apart from y=95; Update's language hit areas start
			// 13 above each label, at 82, 127 and 172.
			languageNames = new UIPanel[3];
			languageNames[0] = example.ACreate("korean", 87f, 95f, "한국어", 15, 4);
			languageNames[1] = example.ACreate("english", 87f, 140f, "영어", 15, 4);
			languageNames[2] = example.ACreate("japanese", 87f, 185f, "일본어", 15, 4);
			// Tags languageTouchRect with modal 2, the same number the language row passes to
			// SetCurrentModal when it opens the list.
			languageTouchRect.SetSettingModal(2);
		}
		else
		{
			// Same panels without the gore-mode row, leaving optionLines[4], goremode and label
			// index 2 unset.
			languageTable.Init();
			popupBackground = example.CreateImage("optionPopupBackground", 40f, 30f, 400f, 260f, "gui/common/popup");
			popupBackground.SetDepth(5f);
			popupBackground.SetRenderered(false);
			optionTitle = example.CreateImage("optionTitle", 52f, 47f, 140.62502f, 24.843754f, "gui/main_menu/image/title_option");
			optionTitle.SetDepth(3f);
			optionTitle.SetRenderered(false);
			optionLines = new ImagePanel[5];
			optionLines[0] = example.CreateImage("optionLines1", 86f, 115f, 309f, 2f, "gui/option/line_grey");
			optionLines[0].SetDepth(4f);
			optionLines[0].SetRenderered(false);
			optionLines[1] = example.CreateImage("optionLines3", 86f, 165f, 309f, 2f, "gui/option/line_grey");
			optionLines[1].SetDepth(4f);
			optionLines[1].SetRenderered(false);
			optionLines[2] = example.CreateImage("optionLines4", 86f, 215f, 309f, 2f, "gui/option/line_grey");
			optionLines[2].SetDepth(4f);
			optionLines[2].SetRenderered(false);
			optionLines[3] = example.CreateImage("optionLines2", 86f, 265f, 309f, 2f, "gui/option/line_grey");
			optionLines[3].SetDepth(4f);
			optionLines[3].SetRenderered(false);
			optionWhite = example.CreateImage("optionwhite", 40f, 53f, 400f, 22f, "gui/main_menu/image/line_white");
			optionWhite.SetDepth(4f);
			optionWhite.SetRenderered(false);
			optionNo = example.CreateImage("optionNo", 400f, 40f, 28f, 28f, "gui/common/no1");
			optionNo.SetDepth(3f);
			optionNo.SetRenderered(false);
			fx = example.ACreate("fx", 87f, 95f, "효과음", 15, 4);
			fx.SetRenderered(false);
			music = example.ACreate("music", 87f, 145f, "배경음악", 15, 4);
			music.SetRenderered(false);
			language = example.ACreate("language", 87f, 195f, "언어", 15, 4);
			language.SetRenderered(false);
			pushNoti = example.ACreate("notification", 87f, 245f, "알림", 15, 4);
			pushNoti.SetRenderered(false);
			option_enable[0] = example.ACreateRight("enable1", 390f, 95f, "활성", 15, 4);
			option_enable[0].SetColor(Color.yellow);
			option_disable[0] = example.ACreateRight("disable1", 390f, 95f, "비활성", 15, 4);
			option_enable[1] = example.ACreateRight("enable2", 390f, 145f, "활성", 15, 4);
			option_enable[1].SetColor(Color.yellow);
			option_disable[1] = example.ACreateRight("disable2", 390f, 145f, "비활성", 15, 4);
			mylanguage = example.ACreateRight("mylanguage", 390f, 195f, "한국어", 15, 4);
			option_enable[3] = example.ACreateRight("enable4", 390f, 245f, "활성", 15, 4);
			option_enable[3].SetColor(Color.yellow);
			option_disable[3] = example.ACreateRight("disable4", 390f, 245f, "비활성", 15, 4);
			optionlanguage = example.CreateImage("option_no", 52f, 47f, 220f, 30f, "gui/main_menu/image/title_option_language");
			optionlanguage.SetDepth(3f);
			optionlanguage.SetRenderered(false);
			languageNames = new UIPanel[3];
			languageNames[0] = example.ACreate("korean", 87f, 95f, "한국어", 15, 4);
			languageNames[1] = example.ACreate("english", 87f, 140f, "영어", 15, 4);
			languageNames[2] = example.ACreate("japanese", 87f, 185f, "일본어", 15, 4);
			languageTouchRect.SetSettingModal(2);
		}
	}

	/// <summary>
	/// Tests each row's hit area with the shared touchRect and reacts to a completed tap through
	/// isGenerated; Update calls it between TouchRect.Refresh and touchRect.TouchLast. Each area is
	/// 64 by 31 at x=337, covering the on/off text anchored at 390, and starts 8 above its row
	/// label, e.g. y=77 for effects at 85.
	/// </summary>
	public virtual void TouchRectList(bool googleVer)
	{
		if (googleVer)
		{
			touchRect.Touch(337f, 77f, 64f, 31f);
			if (touchRect.isGenerated)
			{
				// UpdateFx is called before isOnFx is read, so the label shows the value after the
				// call.
				audioPool.UpdateFx();
				if (audioPool.isOnFx)
				{
					// The swap runs only when the wanted label is not already showing.
					if (!option_enable[0].isRenderered)
					{
						option_enable[0].SetRenderered(true);
						option_disable[0].SetRenderered(false);
					}
				}
				else if (!option_disable[0].isRenderered)
				{
					option_disable[0].SetRenderered(true);
					option_enable[0].SetRenderered(false);
				}
			}
			touchRect.Touch(337f, 117f, 64f, 31f);
			if (touchRect.isGenerated)
			{
				audioPool.PlayFxM("click");
				audioPool.UpdateBG();
				if (audioPool.isOnBackground)
				{
					if (!option_enable[1].isRenderered)
					{
						option_enable[1].SetRenderered(true);
						option_disable[1].SetRenderered(false);
					}
				}
				else if (!option_disable[1].isRenderered)
				{
					option_disable[1].SetRenderered(true);
					option_enable[1].SetRenderered(false);
				}
			}
			touchRect.Touch(337f, 157f, 64f, 31f);
			if (touchRect.isGenerated)
			{
				audioPool.PlayFxM("click");
				// Flips GORE_MODE: a stored 1 becomes 0, and any other value, including the 0
				// GetInt returns for a missing key, becomes 1. The labels then follow the value
				// read back.
				int num = PlayerPrefs.GetInt("GORE_MODE");
				PlayerPrefs.SetInt("GORE_MODE", (num == 1) ? 0 : 1);
				if (PlayerPrefs.GetInt("GORE_MODE") == 1)
				{
					option_enable[2].SetRenderered(true);
					option_disable[2].SetRenderered(false);
				}
				else
				{
					option_enable[2].SetRenderered(false);
					option_disable[2].SetRenderered(true);
				}
			}
			// Opens the language list: hides every main-row panel, shows the language title and
			// three names, makes modal 2 current and sets lggOptionActive so Escape returns here
			// instead of closing. The background, close button and white bar stay visible.
			touchRect.Touch(337f, 197f, 64f, 31f);
			if (touchRect.isGenerated)
			{
				audioPool.PlayFxM("click");
				option_enable[0].SetRenderered(false);
				option_enable[1].SetRenderered(false);
				option_enable[2].SetRenderered(false);
				option_enable[3].SetRenderered(false);
				option_disable[0].SetRenderered(false);
				option_disable[1].SetRenderered(false);
				option_disable[2].SetRenderered(false);
				option_disable[3].SetRenderered(false);
				optionLines[0].SetRenderered(false);
				optionLines[1].SetRenderered(false);
				optionLines[2].SetRenderered(false);
				optionLines[3].SetRenderered(false);
				optionLines[4].SetRenderered(false);
				language.SetRenderered(false);
				mylanguage.SetRenderered(false);
				goremode.SetRenderered(false);
				fx.SetRenderered(false);
				music.SetRenderered(false);
				goremode.SetRenderered(false);
				pushNoti.SetRenderered(false);
				optionTitle.SetRenderered(false);
				optionlanguage.SetRenderered(true);
				languageNames[0].SetRenderered(true);
				languageNames[1].SetRenderered(true);
				languageNames[2].SetRenderered(true);
				TouchRect.SetCurrentModal(2);
				lggOptionActive = true;
			}
			// The notification row is tested last, so a miss can simply return.
			touchRect.Touch(337f, 237f, 64f, 31f);
			if (!touchRect.isGenerated)
			{
				return;
			}
			audioPool.PlayFxM("click");
			// A tap flips pushNotiToggle only when the shown label agrees with it. For example,
			// false with the off label showing shows the on label, stores true and reports true to
			// the Android side.
			if (!pushNotiToggle)
			{
				if (!option_enable[3].isRenderered)
				{
					option_enable[3].SetRenderered(true);
					option_disable[3].SetRenderered(false);
					pushNotiToggle = true;
					UnityToAndroid.setUserAcceptC2dm(true);
				}
			}
			else if (!option_disable[3].isRenderered)
			{
				option_disable[3].SetRenderered(true);
				option_enable[3].SetRenderered(false);
				pushNotiToggle = false;
				UnityToAndroid.setUserAcceptC2dm(false);
			}
		}
		else
		{
			// Same handling for the four-row layout, with hit areas at y=87, 137 and 182 for
			// effects, music and language, and no gore-mode row.
			touchRect.Touch(337f, 87f, 64f, 31f);
			if (touchRect.isGenerated)
			{
				audioPool.UpdateFx();
				if (audioPool.isOnFx)
				{
					if (!option_enable[0].isRenderered)
					{
						option_enable[0].SetRenderered(true);
						option_disable[0].SetRenderered(false);
					}
				}
				else if (!option_disable[0].isRenderered)
				{
					option_disable[0].SetRenderered(true);
					option_enable[0].SetRenderered(false);
				}
			}
			touchRect.Touch(337f, 137f, 64f, 31f);
			if (touchRect.isGenerated)
			{
				audioPool.PlayFxM("click");
				audioPool.UpdateBG();
				if (audioPool.isOnBackground)
				{
					if (!option_enable[1].isRenderered)
					{
						option_enable[1].SetRenderered(true);
						option_disable[1].SetRenderered(false);
					}
				}
				else if (!option_disable[1].isRenderered)
				{
					option_disable[1].SetRenderered(true);
					option_enable[1].SetRenderered(false);
				}
			}
			touchRect.Touch(337f, 182f, 64f, 31f);
			if (touchRect.isGenerated)
			{
				audioPool.PlayFxM("click");
				// Only indices 0, 1 and 3 and four dividers are hidden here, since this layout
				// never creates the gore-mode panels.
				option_enable[0].SetRenderered(false);
				option_enable[1].SetRenderered(false);
				option_enable[3].SetRenderered(false);
				option_disable[0].SetRenderered(false);
				option_disable[1].SetRenderered(false);
				option_disable[3].SetRenderered(false);
				optionLines[0].SetRenderered(false);
				optionLines[1].SetRenderered(false);
				optionLines[2].SetRenderered(false);
				optionLines[3].SetRenderered(false);
				language.SetRenderered(false);
				mylanguage.SetRenderered(false);
				fx.SetRenderered(false);
				music.SetRenderered(false);
				pushNoti.SetRenderered(false);
				optionTitle.SetRenderered(false);
				optionlanguage.SetRenderered(true);
				languageNames[0].SetRenderered(true);
				languageNames[1].SetRenderered(true);
				languageNames[2].SetRenderered(true);
				TouchRect.SetCurrentModal(2);
				lggOptionActive = true;
			}
			touchRect.Touch(337f, 237f, 64f, 31f);
			if (!touchRect.isGenerated)
			{
				return;
			}
			audioPool.PlayFxM("click");
			if (!pushNotiToggle)
			{
				if (!option_enable[3].isRenderered)
				{
					option_enable[3].SetRenderered(true);
					option_disable[3].SetRenderered(false);
					pushNotiToggle = true;
					UnityToAndroid.setUserAcceptC2dm(true);
				}
			}
			else if (!option_disable[3].isRenderered)
			{
				option_disable[3].SetRenderered(true);
				option_enable[3].SetRenderered(false);
				pushNotiToggle = false;
				UnityToAndroid.setUserAcceptC2dm(false);
			}
		}
	}

	/// <summary>
	/// Runs TouchRect.Refresh first, then the main rows and close button on touchRect, closed by
	/// TouchLast. Next come the language entries and their close button on languageTouchRect, also
	/// closed by TouchLast, and last the Escape key. New hit areas must be placed between a rect's
	/// first Touch call and its TouchLast.
	/// </summary>
	public virtual void Update()
	{
		TouchRect.Refresh();
		TouchRectList(isGoogleVer);
		// Close area of 48 by 48 from (390,30), surrounding the 28 by 28 optionNo image at
		// (400,40). Turning enabled off makes Unity call OnDisable, which hides the popup.
		touchRect.Touch(390f, 30f, 48f, 48f);
		if (touchRect.isGenerated)
		{
			audioPool.PlayFxM("click");
			base.enabled = false;
		}
		// The close image follows touchRect's isChanged only while modal 1 is current.
		if (TouchRect.GetCurrentModal() == 1)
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
		touchRect.TouchLast();
		// Each language tap switches languageTable to that language, runs Init and Parse, then
		// LanguageClear returns to the main rows. InitLanguage re-labels them once the table has
		// been reloaded.
		languageTouchRect.Touch(70f, 82f, 76f, 39f);
		if (languageTouchRect.isGenerated)
		{
			languageTable.SetLanguage("korean");
			languageTable.Init();
			languageTable.Parse();
			audioPool.PlayFxM("click");
			LanguageClear();
			InitLanguage();
		}
		languageTouchRect.Touch(70f, 127f, 76f, 39f);
		if (languageTouchRect.isGenerated)
		{
			languageTable.SetLanguage("english");
			languageTable.Init();
			languageTable.Parse();
			audioPool.PlayFxM("click");
			LanguageClear();
			InitLanguage();
		}
		languageTouchRect.Touch(70f, 172f, 76f, 39f);
		if (languageTouchRect.isGenerated)
		{
			languageTable.SetLanguage("japanese");
			languageTable.Init();
			languageTable.Parse();
			audioPool.PlayFxM("click");
			LanguageClear();
			InitLanguage();
		}
		// The same close area on languageTouchRect leaves the language list without changing
		// language: it resets the close image, restores the main rows and clears lggOptionActive.
		languageTouchRect.Touch(390f, 30f, 48f, 48f);
		if (languageTouchRect.isGenerated)
		{
			audioPool.PlayFxM("click");
			beforeChangeClose = false;
			optionNo.SetTexture(noTextureNormal);
			LanguageClear();
			InitLanguage();
			lggOptionActive = false;
		}
		// Mirrors the close-image highlight for the language list while modal 2 is current.
		if (TouchRect.GetCurrentModal() == 2)
		{
			if (languageTouchRect.isChanged && !beforeChangeClose)
			{
				beforeChangeClose = true;
				optionNo.SetTexture(noTextureSelect);
			}
			if (!languageTouchRect.isChanged && beforeChangeClose)
			{
				beforeChangeClose = false;
				optionNo.SetTexture(noTextureNormal);
			}
		}
		languageTouchRect.TouchLast();
		// Escape backs out one level: from the language list to the main rows, otherwise it
		// disables the component just as the close button does.
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			if (lggOptionActive)
			{
				audioPool.PlayFxM("click");
				beforeChangeClose = false;
				optionNo.SetTexture(noTextureNormal);
				LanguageClear();
				InitLanguage();
				lggOptionActive = false;
			}
			else
			{
				base.enabled = false;
			}
		}
	}

	/// <summary>
	/// Sets label texts from languageTable by key, e.g. every on label from "on" and every off
	/// label from "off"; it changes text only, not visibility. The gore-mode texts are set only
	/// under isGoogleVer, since those panels exist only then.
	/// </summary>
	public virtual void InitLanguage()
	{
		if (isGoogleVer)
		{
			option_enable[2].SetText(languageTable.GetName("on"));
			option_disable[2].SetText(languageTable.GetName("off"));
			goremode.SetText(languageTable.GetName("goremode"));
		}
		option_enable[0].SetText(languageTable.GetName("on"));
		option_enable[1].SetText(languageTable.GetName("on"));
		option_enable[3].SetText(languageTable.GetName("on"));
		option_disable[0].SetText(languageTable.GetName("off"));
		option_disable[1].SetText(languageTable.GetName("off"));
		option_disable[3].SetText(languageTable.GetName("off"));
		fx.SetText(languageTable.GetName("fx"));
		music.SetText(languageTable.GetName("music"));
		language.SetText(languageTable.GetName("language"));
		mylanguage.SetText(languageTable.GetName("mylanguage"));
		pushNoti.SetText(languageTable.GetName("notification"));
		languageNames[0].SetText(languageTable.GetName("korean"));
		languageNames[1].SetText(languageTable.GetName("english"));
		languageNames[2].SetText(languageTable.GetName("japanese"));
	}

	/// <summary>
	/// Makes modal 1 current again, shows each on/off pair according to the audio pool, GORE_MODE
	/// and pushNotiToggle, shows the row panels and hides the language title and names. The
	/// background, optionNo and optionWhite are left as they are.
	/// </summary>
	public virtual void LanguageClear()
	{
		TouchRect.SetCurrentModal(1);
		if (audioPool.isOnFx)
		{
			option_enable[0].SetRenderered(true);
			option_disable[0].SetRenderered(false);
		}
		else
		{
			option_disable[0].SetRenderered(true);
			option_enable[0].SetRenderered(false);
		}
		if (audioPool.isOnBackground)
		{
			option_enable[1].SetRenderered(true);
			option_disable[1].SetRenderered(false);
		}
		else
		{
			option_disable[1].SetRenderered(true);
			option_enable[1].SetRenderered(false);
		}
		if (isGoogleVer)
		{
			if (PlayerPrefs.GetInt("GORE_MODE") == 1)
			{
				option_enable[2].SetRenderered(true);
				option_disable[2].SetRenderered(false);
			}
			else
			{
				option_enable[2].SetRenderered(false);
				option_disable[2].SetRenderered(true);
			}
			optionLines[4].SetRenderered(true);
			goremode.SetRenderered(true);
		}
		if (pushNotiToggle)
		{
			option_enable[3].SetRenderered(true);
			option_disable[3].SetRenderered(false);
		}
		else
		{
			option_enable[3].SetRenderered(false);
			option_disable[3].SetRenderered(true);
		}
		optionLines[0].SetRenderered(true);
		optionLines[1].SetRenderered(true);
		optionLines[2].SetRenderered(true);
		optionLines[3].SetRenderered(true);
		language.SetRenderered(true);
		mylanguage.SetRenderered(true);
		fx.SetRenderered(true);
		music.SetRenderered(true);
		optionTitle.SetRenderered(true);
		optionlanguage.SetRenderered(false);
		pushNoti.SetRenderered(true);
		languageNames[0].SetRenderered(false);
		languageNames[1].SetRenderered(false);
		languageNames[2].SetRenderered(false);
	}

	/// <summary>
	/// Unity calls this when the component is enabled, after Awake on first activation, so the
	/// panels already exist. It plays the click, labels everything through InitLanguage, shows the
	/// main rows, tags touchRect with modal 1 and makes modal 1 current.
	/// </summary>
	public virtual void OnEnable()
	{
		audioPool.PlayFxM("click");
		popupBackground.SetRenderered(true);
		optionTitle.SetRenderered(true);
		InitLanguage();
		if (isGoogleVer)
		{
			optionLines[4].SetRenderered(true);
			goremode.SetRenderered(true);
			// The gore-mode pair is then settled from GORE_MODE, the same rule TouchRectList and
			// LanguageClear use.
			option_disable[2].SetRenderered(true);
			if (PlayerPrefs.GetInt("GORE_MODE") == 1)
			{
				option_enable[2].SetRenderered(true);
				option_disable[2].SetRenderered(false);
			}
			else
			{
				option_enable[2].SetRenderered(false);
				option_disable[2].SetRenderered(true);
			}
		}
		optionLines[0].SetRenderered(true);
		optionLines[1].SetRenderered(true);
		optionLines[2].SetRenderered(true);
		optionLines[3].SetRenderered(true);
		optionNo.SetRenderered(true);
		optionWhite.SetRenderered(true);
		fx.SetRenderered(true);
		music.SetRenderered(true);
		language.SetRenderered(true);
		pushNoti.SetRenderered(true);
		// One label of each audio pair and the notification on label are shown first, and the
		// checks below settle each pair to the real state. For example, with effects off the
		// disable label is not yet showing, so it is shown and the enable label is hidden.
		option_enable[0].SetRenderered(true);
		option_disable[1].SetRenderered(true);
		option_enable[3].SetRenderered(true);
		mylanguage.SetRenderered(true);
		touchRect.SetSettingModal(1);
		TouchRect.SetCurrentModal(1);
		if (audioPool.isOnFx)
		{
			if (!option_enable[0].isRenderered)
			{
				option_enable[0].SetRenderered(true);
				option_disable[0].SetRenderered(false);
			}
		}
		else if (!option_disable[0].isRenderered)
		{
			option_disable[0].SetRenderered(true);
			option_enable[0].SetRenderered(false);
		}
		if (audioPool.isOnBackground)
		{
			if (!option_enable[1].isRenderered)
			{
				option_enable[1].SetRenderered(true);
				option_disable[1].SetRenderered(false);
			}
		}
		else if (!option_disable[1].isRenderered)
		{
			option_disable[1].SetRenderered(true);
			option_enable[1].SetRenderered(false);
		}
		if (pushNotiToggle)
		{
			option_enable[3].SetRenderered(true);
			option_disable[3].SetRenderered(false);
		}
		else
		{
			option_enable[3].SetRenderered(false);
			option_disable[3].SetRenderered(true);
		}
	}

	/// <summary>
	/// Hides the main-row panels and sets the current modal to 0; it runs after the close button or
	/// Escape set enabled to false.
	/// </summary>
	public virtual void OnDisable()
	{
		popupBackground.SetRenderered(false);
		optionTitle.SetRenderered(false);
		TouchRect.SetCurrentModal(0);
		if (isGoogleVer)
		{
			optionLines[4].SetRenderered(false);
			goremode.SetRenderered(false);
			option_disable[2].SetRenderered(false);
			option_enable[2].SetRenderered(false);
			option_disable[2].SetRenderered(false);
		}
		optionLines[0].SetRenderered(false);
		optionLines[1].SetRenderered(false);
		optionLines[2].SetRenderered(false);
		optionLines[3].SetRenderered(false);
		optionNo.SetRenderered(false);
		optionWhite.SetRenderered(false);
		fx.SetRenderered(false);
		music.SetRenderered(false);
		language.SetRenderered(false);
		pushNoti.SetRenderered(false);
		// Every pair is hidden on both sides at the end, whichever label was showing.
		option_enable[0].SetRenderered(false);
		option_disable[1].SetRenderered(false);
		option_enable[3].SetRenderered(false);
		mylanguage.SetRenderered(false);
		option_enable[0].SetRenderered(false);
		option_disable[0].SetRenderered(false);
		option_enable[1].SetRenderered(false);
		option_disable[1].SetRenderered(false);
		option_enable[3].SetRenderered(false);
		option_disable[3].SetRenderered(false);
	}
}

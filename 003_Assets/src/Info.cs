/*
 * Builds and runs an info popup made of a text panel, a background image and a close button, all
 * created hidden through FontExample by Init. The text is picked by system language. When isGoogle
 * is false, a two-page view with left and right arrows is added. Init must run before the
 * component is enabled, since OnEnable and OnDisable use the panels it creates. Enabling shows the
 * popup and sets the modal level to 1; disabling hides it and sets it back to 0. Update polls
 * touch areas each frame to close the popup, swap the close button texture, or turn pages.
 */
using UnityEngine;
using System;

[Serializable]
public class Info : MonoBehaviour {
	/// <summary>
	/// One TouchRect serves every touch area, so each Touch call's flags must be read before the
	/// next call.
	/// </summary>
	private TouchRect touchRect;
	public FontExample example;
	public UIPanel info;
	public ImagePanel info_background;
	public ImagePanel no;
	public AudioPoolManager audioPool;
	public Texture2D noTextureSelect;
	public Texture2D noTextureNormal;
	/// <summary>
	/// Remembers whether the pressed texture was shown last frame, so SetTexture is only called
	/// when the state changes.
	/// </summary>
	public bool beforeChangeClose;
	
	public ImagePanel beforePageBtn;
	public ImagePanel nextPageBtn;
	public	string csCodeStr;
	public int infoPageTotalNum;
	public int infoPageNum;
	public bool isGoogle;
	
	public Info()
	{
		touchRect = new TouchRect();
	}
	public virtual void Init()
	{
		audioPool = GetComponent<AudioPoolManager>();
		example = GameObject.Find("Camera").GetComponent<FontExample>();
		
		// Only the package name's tail from index 21 onward is compared. When it equals "glo", the
		// text gets a CS code line with the UUID and no page arrows are made.
		if(UnityToAndroid.GetPackageName().Substring(21) == "glo")
		{
			isGoogle = true;
			csCodeStr = "\nCS code:\n" + UnityToAndroid.getUUID();
		}
		else
		{
			isGoogle = false;
			csCodeStr = string.Empty;
			
			beforePageBtn = example.CreateImage(
				"beforePageBtn",
				40,
				141,
				20,
				38,
				"story/image/left"
				);
			beforePageBtn.SetDepth(2);
			beforePageBtn.SetRenderered(false);
			
			nextPageBtn = example.CreateImage(
				"nextPageBtn",
				420,
				141,
				20,
				38,
				"story/image/right"
				);
			nextPageBtn.SetDepth(2);
			nextPageBtn.SetRenderered(false);
		}
		// Page 0 is the contact text and page 1 the notice. The total of 2 bounds both arrows.
		infoPageTotalNum =2;
		infoPageNum = 0;
			
		
		
		
		string baseStr = 
			"[게임 문의]\n" + 
			"서데스 V" + SystemSettings.getVersion()  +
			"\nPublished by RALRATIA Inc." +
			"\nDeveloped by TORVEVAN Co,.Ltd." +
			"\nwww.ralratia.com" +
			"\n게임 내 문의 사항은 홈페이지 고객센터 문의하기를" +
			"\n이용해 주시기 바랍니다." +
			"\n※ zenretra 고객만족센터: http://care.ralratia.com" +
			csCodeStr;
		
		string baseEnStr = 
			"[Game Contact]" + 
			"\n\n" + "Sir Death V" + SystemSettings.getVersion() +
			"\n\n" + "Ralratia Inc." +
			"\n\n" + "www.ralratia.com" +
			"\n\n" + "E-mail: contact@ralratiausa.com" +
			csCodeStr;
		
		string baseJpStr = 
			"[お問合せ]" + 
			"\n\n" + "Sir Death V" + SystemSettings.getVersion() +
			"\n\n" + "Ralratia.inc" +
			"\n\n" + "E-mail: support_jp@ralratia.com" +
			csCodeStr;
			
		
		
		// Korean uses baseStr and Japanese uses baseJpStr; every other language falls back to
		// English.
		string sysLanguageStr = null;
		switch(Application.systemLanguage) 
		{
			
			case SystemLanguage.Korean:
				sysLanguageStr = baseStr;
				break;
			
			case SystemLanguage.Japanese:
				sysLanguageStr = baseJpStr;
				break;
				
			default:
				sysLanguageStr = baseEnStr;
				break;
		}
		
		info = example.ACreateCenter(
			"info", 240,  160,
			sysLanguageStr,15,5
		);
		
		info.SetDepth(2);
		info.SetRenderered(false);
		
		info_background = example.CreateImage(
			"info_popup",
			30,
			30,
			420,
			260,
			"gui/common/popup"
			);
		
		info_background.SetDepth(3);
		info_background.SetRenderered(false);
		
		no = example.CreateImage(
			"info_no",
			410,
			40,
			28,
			28,
			"gui/common/no1"
			);
		
		no.SetDepth(2);
		
		no.SetRenderered(false);
		
		noTextureSelect = Resources.Load("gui/common/no2") as Texture2D;
		noTextureNormal = Resources.Load("gui/common/no1") as Texture2D;
	}
	
	
	public virtual void OnDisable()
	{
		TouchRect.SetCurrentModal(0);
		
		info.SetRenderered(false);
		no.SetRenderered(false);
		info_background.SetRenderered(false);
		
		if(!isGoogle)
		{
			beforePageBtn.SetRenderered(false);	
			nextPageBtn.SetRenderered(false);	
		}
	}


	public virtual void OnEnable()
	{
		touchRect.SetSettingModal(1);
		TouchRect.SetCurrentModal(1);
		info.SetRenderered(true);
		no.SetRenderered(true);
		info_background.SetRenderered(true);
		
		if(!isGoogle)
		{
			nextPageBtn.SetRenderered(true);	
		}
	}
	
	public virtual void Update () {
		
		// Setting enabled to false triggers OnDisable, which hides the whole popup.
		touchRect.Touch(400, 30, 48, 48);
		
		if(touchRect.isGenerated)
		{
			audioPool.PlayFxM("click");
			enabled = false;
		}
		
		// While the close area is changed, the button shows the pressed texture. The next block
		// restores the normal texture once it is no longer changed.
		if(touchRect.isChanged && !beforeChangeClose)
		{
			beforeChangeClose = true;
			no.SetTexture(noTextureSelect);
		}
		
		if(!touchRect.isChanged && beforeChangeClose)
		{
			beforeChangeClose = false;
			no.SetTexture(noTextureNormal);
		}
		
		if(!isGoogle)
		{
			touchRect.Touch(30, 131, 40, 58);
			
			if(touchRect.isGenerated)
			{
				// The guard keeps the page from going below 0.
				if(infoPageNum != 0)
				{
					Debug.Log("before");
					infoPageNum--;
					InfoPageChanged();	
				}
				
			}
		
			touchRect.Touch(410, 131, 40, 58);
			
			if(touchRect.isGenerated)
			{
				
				// From page 0, 0 + 1 < 2 moves to page 1; from page 1, 2 < 2 fails, so the page
				// stays.
				if(infoPageNum +1 < infoPageTotalNum)
				{
					Debug.Log("next");
					infoPageNum++;
					InfoPageChanged();	
				}
			}
		}
	}
	
	public virtual void InfoPageChanged()
	{
		string tempStr = string.Empty;
		string baseStr = string.Empty;
		string baseEnStr = string.Empty;
		string baseJpStr = string.Empty;
		
		
		// Page 0 rebuilds the same language-based contact text as Init, while page 1 is a fixed
		// Korean notice in every language.
		if(infoPageNum == 0)
		{
			
			baseStr = "[게임 문의]\n" + 
				"서데스 V" + SystemSettings.getVersion()  +
			"\nPublished by RALRATIA Inc." +
			"\nDeveloped by TORVEVAN Co,.Ltd." +
			"\nwww.ralratia.com" +
			"\n게임 내 문의 사항은 홈페이지 고객센터 문의하기를" +
			"\n이용해 주시기 바랍니다." +
			"\n※ zenretra 고객만족센터: http://care.ralratia.com" +
				csCodeStr;
			
			baseEnStr = 
			"[Game Contact]" + 
			"\n\n" + "Sir Death V" + SystemSettings.getVersion() +
			"\n\n" + "Ralratia Inc." +
			"\n\n" + "www.ralratia.com" +
			"\n\n" + "E-mail: contact@ralratiausa.com" +
				csCodeStr;
		
			baseJpStr = 
			"[お問合せ]" + 
			"\n\n" + "Sir Death V" + SystemSettings.getVersion() +
			"\n\n" + "Ralratia.inc" +
			"\n\n" + "E-mail: support_jp@ralratia.com" +
				csCodeStr;
			
			switch(Application.systemLanguage) 
			{
				
				case SystemLanguage.Korean:
					tempStr = baseStr;
					break;
				
				case SystemLanguage.Japanese:
					tempStr = baseJpStr;
					break;
					
				default:
					tempStr = baseEnStr;
				break;
			}
			
		}
			
		
		else if(infoPageNum == 1)
		{
			tempStr = "[주의사항]\n" + 
					"게임 및 게임 내 아이템 등 게임 관련 저작권은\n" + 
					"(주)ixlero 또는 게임빌이 보유하고 있으며,\n" + 
					"이용자는 이에 대한 사용권만을 가집니다.\n" + 
					"따라서 이를 게임 및 게임 내 아이템 등을\n" + 
					"(주)ixlero 또는 게임빌이\n" + 
					"사용을 허락한 범위를 벗어나 이용할 경우\n" + 
					"관계 법령에 따라 처벌을 받을 수도 있습니다.";
		}
		
		// The back arrow is hidden on the first page and the next arrow on the last.
		if(infoPageNum == 0)
			beforePageBtn.SetRenderered(false);	
		
		else 
			beforePageBtn.SetRenderered(true);	
		
		
		if(infoPageNum +1 >= infoPageTotalNum)
			nextPageBtn.SetRenderered(false);
		
		else  
			nextPageBtn.SetRenderered(true);	
		
		info.SetText(tempStr);
		
		
	}
	
	
	
}

/*
 * Shows a one-time rating request popup with two buttons. Init finds components, builds every
 * panel through ImgLoad, hides them and picks a store URL from the package name. Switch then shows
 * the popup once, and only when the stored flags allow it. TouchHandle tracks presses on both
 * buttons and hides the popup on release. Releasing on the Cancel rect, labelled Yes, also records
 * WriteStar and opens the URL.
 */
using UnityEngine;

[System.Serializable]
public class StarPopUI : MonoBehaviour {
	public LanguageTable languageTable;
	public AudioPoolManager audioPool;
	public FontExample fontexample;
	public TouchRect touchRect;
	
	public bool starPopVisibled = false;
	public bool starPopInit = false;
	public bool starPopOKPress = false;
	public bool starPopCancelPress = false;
	public bool complete = false;
	
	public ImagePanel starPopWindow;
	public ImagePanel starPopOKBtnDown;
	public ImagePanel starPopCancelBtnDown;
	public ImagePanel starPopOKBtnUp;
	public ImagePanel starPopCancelBtnUp;
	public UIPanel starPopWindowLabel;
	public UIPanel starPopOKBtnName;
	public UIPanel starPopCancelBtnName;
		
	public int starPopVisibleCount;
	public int starPopNowCount;
	
	public Rect starPopOKRect;
	public Rect starPopCancelRect;
	
	string starPopUrl;
	
	// Use this for initialization
	public virtual bool Init () 
	{
		enabled = true;
		complete = false;
		
		languageTable = GetComponent<LanguageTable>();
		audioPool = GetComponent<AudioPoolManager>();
		fontexample = GameObject.Find("Camera").GetComponent<FontExample>();
		
		// The fallback runs only when an object named Camera exists without a FontExample. If no
		// such object exists, Find returns null and GetComponent throws first.
		if(fontexample == null)
			fontexample = GameObject.Find("Main Camera").GetComponent<FontExample>();
				
		touchRect = new TouchRect();
		starPopVisibleCount = 30;
		
		// ImgLoad must run before Hide, which renders every panel it creates. starPopInit is what
		// lets Switch proceed.
		ImgLoad();
		Hide();
		starPopInit = true;
		
		// The characters after the first 21 of the package name select the URL. A shorter name
		// makes Substring throw, and an unrecognized suffix logs an error and clears the URL.
		string tstore = UnityToAndroid.GetPackageName().Substring(21);
		if( tstore == "sktfree")
			starPopUrl = "http://events.publisher.example/redirect/index.html?seq=91";
		else if( tstore == "sktplus")
			starPopUrl = "http://events.publisher.example/redirect/index.html?seq=92";
		else if( tstore == "ktfree")
			starPopUrl = "http://events.publisher.example/redirect/index.html?seq=93";
		else if( tstore == "ktplus")
			starPopUrl = "http://events.publisher.example/redirect/index.html?seq=94";
		else if( tstore == "lgtfree")
			starPopUrl = "http://events.publisher.example/redirect/index.html?seq=95";
		else if( tstore == "lgtplus")
			starPopUrl = "http://events.publisher.example/redirect/index.html?seq=96";
		else if( tstore == "glo")
			starPopUrl = "market://details?id=com.ralratia.sirdeath.glo";
		else
		{
			Debug.Log("version error. (starpop)");
			starPopUrl = "";
		}

		return true;
	}
	
	public virtual bool Switch () 
	{
		// complete makes this one-shot per Init. The first call reads the flags, and every later
		// call returns false.
		if(!starPopInit || complete){
            return false;
		}
		else
		{
			Debug.Log("Init");
			starPopNowCount = CommonPref.GetInt("IsStarPopup");
			complete = true;
				// The popup shows only when IsStarPopup is 1 and WriteStar is 0. IsStarPopup is
				// cleared and flushed before showing, so this flag will not trigger it again.
				if(
					starPopNowCount == 1
					&& CommonPref.GetInt("WriteStar") == 0
				)
				{
					CommonPref.SetInt("IsStarPopup", 0);
					CommonPref.Flush();
					Show();
					return true;
				}
				else
				{
					return false;
				}
		}
	}
	
	public virtual void ImgLoad()
	{
		// These layout-unit rects place the images and labels. At the end of ImgLoad they are
		// replaced by ARect.Get results, which TouchHandle tests against.
		starPopOKRect = new Rect(255.33333f, 160.33333f, 94.666664f, 34.666668f);
		starPopCancelRect = new Rect(130, 160.33333f, 94.666664f, 34.666668f);
		
		starPopWindow						= fontexample.CreateImage("_starPopWindow", 90, 80, 300, 130, "gui/common/popup");
		starPopWindow.SetDepth(1);
		
		starPopOKBtnDown						= fontexample.CreateImage("_starPopCancelBtnDown", starPopOKRect.x, starPopOKRect.y, starPopOKRect.width, starPopOKRect.height, "gui/main_menu/image/button02");
		starPopOKBtnDown.SetDepth(0);
		
		starPopOKBtnUp							= fontexample.CreateImage("_starPopCancelBtnUp", starPopOKRect.x, starPopOKRect.y, starPopOKRect.width, starPopOKRect.height, "gui/main_menu/image/button01");
		starPopOKBtnUp.SetDepth(0);
		
		starPopCancelBtnDown				= fontexample.CreateImage("_starPopOKBtnDown", starPopCancelRect.x, starPopCancelRect.y, starPopCancelRect.width, starPopCancelRect.height, "gui/main_menu/image/button02");
		starPopCancelBtnDown.SetDepth(0);
		
		starPopCancelBtnUp						= fontexample.CreateImage("_starPopOKBtnUp", starPopCancelRect.x, starPopCancelRect.y, starPopCancelRect.width, starPopCancelRect.height, "gui/main_menu/image/button01");
		starPopCancelBtnUp.SetDepth(0);
		
		starPopWindowLabel			= fontexample.ACreateCenter("_starPopWindowLabel", 240, 125, "ABCDEFG", 13, 0, (int)(271*ARect.rate));
		starPopWindowLabel.SetDepth(0);
		starPopOKBtnName					= fontexample.ACreateCenter("_starPopOKBtnName", starPopOKRect.x + (starPopOKRect.width/2), starPopOKRect.y + (starPopOKRect.height/2), "OK", 13, 0);
		starPopOKBtnName.SetDepth(0);
		
		starPopCancelBtnName			= fontexample.ACreateCenter("_starPopCancelBtnName", starPopCancelRect.x + (starPopCancelRect.width/2), starPopCancelRect.y + (starPopCancelRect.height/2), "Cancel", 13, 0);
		starPopCancelBtnName.SetDepth(0);
		// For any other language, the label and button texts set above stay as they are.
		if(LanguageTable.GetCurrentLanguage() == "japanese"){
			starPopWindowLabel.SetText("SirDeathをプレイして頂きありがとうございます^^より多くの方が楽しめるようにSirDeathの評価やレビュー、攻略などの情報をお願いします! ");
			starPopOKBtnName.SetText("いいえ");
			starPopCancelBtnName.SetText("はい");
		}
		else if(LanguageTable.GetCurrentLanguage() == "english"){
			starPopWindowLabel.SetText("Feel free to rate us on the Google Play! It'll keep us motivated to make SirDeath even better!");
			starPopOKBtnName.SetText("No Thanks,");
			starPopCancelBtnName.SetText("Yes");
		}
		else if(LanguageTable.GetCurrentLanguage() == "korean"){
			starPopWindowLabel.SetText("써데스를 재미있게 즐겨주셔서 감사드려요^^ 더 많은 분들이 함께 즐기실 수 있도록 지금 써데스에 대한 평점 및 사용후기, 공략 등을 남겨주세요!");
			starPopOKBtnName.SetText("아니오");
			starPopCancelBtnName.SetText("예");
		}
		
		starPopOKRect											= ARect.Get(starPopOKRect.x, starPopOKRect.y, starPopOKRect.width, starPopOKRect.height);
		starPopCancelRect										= ARect.Get(starPopCancelRect.x, starPopCancelRect.y, starPopCancelRect.width, starPopCancelRect.height);
	}
	
	public virtual void TouchHandle()
	{
		// One TouchRect serves both buttons, so the first rect's isChanged and isGenerated are
		// read before the second Touch call overwrites them.
		touchRect.Touch(starPopOKRect);
		// While pressed, the down image replaces the up image. The Press flag makes the swap
		// happen once per press, and the up image is restored on release.
		if (touchRect.isChanged)
		{
			if(starPopOKPress == false){
				starPopOKBtnDown.SetRenderered(true);
				starPopOKBtnUp.SetRenderered(false);
				starPopOKPress = true;
			}
		}
		
		else if (starPopOKPress){
			starPopOKBtnDown.SetRenderered(false);
			starPopOKBtnUp.SetRenderered(true);
			starPopOKPress = false;
		}
		
		if (touchRect.isGenerated) {
			Hide();
		}
		
		touchRect.Touch(starPopCancelRect);
		if (touchRect.isChanged)
		{
			if(starPopCancelPress == false){
				starPopCancelBtnDown.SetRenderered(true);
				starPopCancelBtnUp.SetRenderered(false);
				starPopCancelPress = true;
			}
		}
		
		else if (starPopCancelPress){
			starPopCancelBtnDown.SetRenderered(false);
			starPopCancelBtnUp.SetRenderered(true);
			starPopCancelPress = false;
		}
		
		// Sets WriteStar to 1, so Switch's check fails while it stays 1.
		if (touchRect.isGenerated) {
			Hide();
			
			CommonPref.SetInt("WriteStar", 1);
			Application.OpenURL(starPopUrl);
		}
		
		TouchRect.Refresh();
	}
	
	
	
	
	/// <summary>
	/// Both buttons start in the up image, and starPopVisibled mirrors the popup's visibility.
	/// </summary>
	public virtual void Show() {
		Debug.Log("Show");
		starPopWindow.SetRenderered(true);
		starPopOKBtnDown.SetRenderered(false);
		starPopOKBtnUp.SetRenderered(true);
		starPopCancelBtnDown.SetRenderered(false);
		starPopCancelBtnUp.SetRenderered(true);
		starPopWindowLabel.SetRenderered(true);
		starPopOKBtnName.SetRenderered(true);
		starPopCancelBtnName.SetRenderered(true);
		starPopVisibled = true;
	}
	
	public virtual void Hide() {
		Debug.Log("Hide");
		starPopWindow.SetRenderered(false);
		starPopOKBtnDown.SetRenderered(false);
		starPopOKBtnUp.SetRenderered(false);
		starPopCancelBtnDown.SetRenderered(false);
		starPopCancelBtnUp.SetRenderered(false);
		starPopWindowLabel.SetRenderered(false);
		starPopOKBtnName.SetRenderered(false);
		starPopCancelBtnName.SetRenderered(false);
		starPopVisibled = false;
	}
	
	public virtual void Main () 
	{
		
	}
}

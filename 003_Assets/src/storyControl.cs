/*
 * Plays a paged comic story: it reads the area, the stage and the next scene from a saved "comic"
 * string. It then shows one full-screen page texture at a time with text and image overlays, and
 * lets the player move between pages with arrows or swipes before leaving. Start finds the GUI
 * list, the GUI camera and the loader. FixedUpdate drives the loader through Init_Var, SelectStory
 * and the background music, then advances the fade timers. OnGUI draws by status: fade-in, page
 * display, page cross-fades and fade-out, after which Select_Scene drops references and loads the
 * next level.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class storyControl : MonoBehaviour {

	/// <summary>
	/// Area and stage come from the saved "comic" string in SelectStory and choose both the page
	/// texture folder and the text XML file.
	/// </summary>
	public int nNow_Stage;
	/// <summary>
	/// Separate page counter used only by the bLeft_Touch and bRight_Touch handling in FixedUpdate;
	/// when it equals nLast_Page, a right touch ends the scene instead of advancing.
	/// </summary>
	public int nNow_Page;
	public int nNow_Area;
	public int nStroy_length;
	public int nLast_Page;
	public bool bRight_Touch;
	/// <summary>
	/// Horizontal drift of the current touch, summed in InputTouch; above 10 turns back a page,
	/// below -10 turns forward.
	/// </summary>
	public float touchDelta;
	public bool bLeft_Touch;
	public bool bSkip;
	public Texture2D txSkip;
	public Texture2D txLeft;
	public Texture2D txRight;
	public Texture2D txNext;
	
	/// <summary>
	/// Allows one page turn per gesture; it is cleared after a turn and set again when the finger
	/// is released.
	/// </summary>
	public bool isAbleToNext = true;

	/// <summary>
	/// Zero-based page on screen; its texture and story data are fetched with index currentPage +
	/// 1.
	/// </summary>
	public int currentPage;

	/// <summary>
	/// swapTexture holds the page being faded in and replaces currentTexture only when the
	/// cross-fade finishes.
	/// </summary>
	public Texture2D swapTexture;
	public Texture2D currentTexture;
	public float swapStartTime;

	/// <summary>
	/// fEffect_Time grows by 0.035 per fixed step while the scene fades in or out, and FadeStart
	/// and FadeEnd read it to pick their phase; fEffect_Alpha is the black overlay alpha they step.
	/// </summary>
	private float fEffect_Time;
	private float fEffect_Alpha;
	private Texture2D texBlack;

	/// <summary>
	/// status is never assigned before the first OnGUI, so it starts at isFadeIn, the enum's first
	/// member.
	/// </summary>
	public enum StoryStatus{isFadeIn,LeftMove,RightMove,DisplayStory,isFadeOut}

	/// <summary>
	/// While either flag is set, only the fade timer advances and the touch flags wait.
	/// </summary>
	private bool bScene_start;
	private bool bScene_end;

	private StoryStatus status;
	public Texture2D txTip;
	public Texture2D[] txLoading;

	private AudioPoolManager audioPool;
	private StoryReader storyReader;
	private StoryStruct[] storyMentData;
	private float clock;

	/// <summary>
	/// Set from the AutoMod or AIMod preference; the first FixedUpdate after loading uses it to
	/// skip the story and clears it.
	/// </summary>
	private bool auto_mod;

	public int nTip_Count;
	public bool bIsLoading;
	public float fLoading_Time;
	
	public LoadSceneMg pLoading;
	private string game_Level;

	/// <summary>
	/// Page cross-fade: the Start phase raises fAlpha_Bg toward opaque black over the old page, the
	/// End phase lowers it over the new page, and bSwap_Complete then lets OnGUI swap textures.
	/// </summary>
	public bool bAlpha_Check_Start;
	public bool bAlpha_Check_End;
	public float fAlpha_Bg;
	public float fAlpha_Time;

	public bool bSwap_Complete;
	public Texture2D txLoad_Texture;


	/// <summary>
	/// Texture of the page after the current one, loaded only to learn whether it exists;
	/// bIs_notRight is true when it does not, which hides the right arrow and shows txNext instead
	/// of txSkip.
	/// </summary>
	public Texture2D txTempRigthtTexture;
	public bool bIs_notRight;


	public GUIStyle mentGUIStyle;
	public string language;
	public Font font;
	public Font font_Large;
	public int fontSize;
	public int font_LargeSize;
	

	public string lineStr;
	public int lineCount;
	public float lineSpace = 5;
	public GAMEINDEX nextStage;

	
	/// <summary>
	/// Scale factors from CalcResPer: x and width hold the horizontal factor, y and height the
	/// vertical one.
	/// </summary>
	public Rect resolutionRect;
	public float restScreenPosX;
	public float restScreenPosY;
	/// <summary>
	/// Screen size at the last layout; it starts at zero, so the first update after loading
	/// computes the layout and the arrow rects.
	/// </summary>
	public Vector2 backResolution;
	public bool complay;
	public GUIList guiList;
	public Transform guiListTarget;
	public Camera guiCamTarget;

	/// <summary>
	/// Hit areas for the page arrows; a touch that starts inside one never counts as a swipe.
	/// </summary>
	public Rect rightNextRect;
	public Rect leftNextRect;
	public bool touchDown;
	public bool touchUp;
	public bool touchPress;

	/// <summary>
	/// Set by Select_Scene; afterwards OnGUI only paints solid black.
	/// </summary>
	public bool sceneClose;
	
	// stage information
	public int stage, area, lanNum;
	public string testStr;

	/// <summary>
	/// Objects named "GUIList", "GUICam" and "LoadingCamera" must exist in the scene, otherwise the
	/// lookups or pLoading.Init throw.
	/// </summary>
	public void  Start (){
		// touchUp starts true so InputTouch does not treat the no-touch state as a release before
		// any touch.
		touchUp = true;
		guiList = new GUIList ();
		if (guiListTarget == null) {
			guiListTarget = GameObject.Find ("GUIList").transform;
			Debug.Log ("guiListTarget is null, but 'GUIList' found");
		}

		if (guiCamTarget == null) {
			guiCamTarget = GameObject.Find ("GUICam").camera;
			Debug.Log ("guiCamTarget is null, but 'GUICam' found");	
		}
		pLoading = GameObject.Find ("LoadingCamera").GetComponent ("LoadSceneMg") as LoadSceneMg;
		pLoading.Init (0.3f);
		guiList.Init (guiListTarget, guiCamTarget);
	}

	/// <summary>
	/// Run when the loader reaches index 10; the audio pool and story reader it fetches are needed
	/// by SelectStory and the music step that follow.
	/// </summary>
	public void  Init_Var (){

		audioPool = gameObject.GetComponent(typeof(AudioPoolManager)) as AudioPoolManager;
		storyReader = gameObject.GetComponent(typeof(StoryReader)) as StoryReader;
		texBlack= Resources.Load("gui/common/black",typeof(Texture)) as Texture2D;
	
	
		// A saved 1 is reset to 0 and flushed at once; other values are left alone.
		if(BinaryPref.GetInt("Contiune_Level_Show") ==1){
			BinaryPref.SetInt ("Contiune_Level_Show",0);
			BinaryPref.Flush ();
		}
		
		BinaryPref.SetInt ("nowScene",3);
		BinaryPref.Flush ();
		currentPage = 0;

		touchDelta = 0;
		bLeft_Touch = false;
		bRight_Touch = false; 
		bSkip = false;

		fEffect_Alpha = 1;
		// Starts the fade-in timer in FixedUpdate.
		bScene_start = true;

		if(BinaryPref.GetInt("AutoMod")==1) auto_mod=true;
		if(BinaryPref.GetInt("AIMod")==1) auto_mod=true;
	}

	/// <summary>
	/// Before 0.5 of fEffect_Time (about 15 fixed steps, since 15 × 0.035 = 0.525), the first page
	/// is drawn under opaque black. From 0.5 to 1 the overlay drops 0.035 per OnGUI call. At 1 the
	/// timer and alpha reset and status becomes DisplayStory.
	/// </summary>
	public void FadeStart(){
	

		if(fEffect_Time<0.5f){
			guiList.DrawGUI(CARect(0,0, 480,320),currentTexture, 0, false);
			MentGUI();
			fEffect_Alpha = 1;
			float color = 1;
			Color temp = GUI.color;
			temp.a = color;
			GUI.color = temp;

			GUI.DrawTexture(new Rect (0, 0,Screen.width,Screen.height),texBlack);
		}
		else if(fEffect_Time>=0.5f && fEffect_Time<1f){
			guiList.DrawGUI(CARect(0,0, 480,320),currentTexture, 0, false);
			MentGUI();
			fEffect_Alpha -= 0.035f;
			
			float temp_alpha = fEffect_Alpha;
			Color temp = GUI.color;
			temp.a = temp_alpha;
			GUI.color = temp;	
			
			GUI.DrawTexture(new Rect (0, 0,Screen.width,Screen.height),texBlack);
		}
		else{

			float color = 1;
			Color temp = GUI.color;
			temp.a = color;
			GUI.color = temp;
			
			fEffect_Alpha =1;
			fEffect_Time=0;
			bScene_start=false;
			status = StoryStatus.DisplayStory;
		}
	}

	/// <summary>
	/// Below 0.5 it only keeps the alpha at 0; from 0.5 to 0.8 the black overlay thickens 0.035 per
	/// call; after that it paints full black, waits one second and calls Select_Scene.
	/// </summary>
	public IEnumerator FadeEnd(){
		if(fEffect_Time <0.5f){
			fEffect_Alpha = 0;
				
			float color = 1;
			Color temp = GUI.color;
			temp.a = color;
			GUI.color = temp;
		}
		else if(fEffect_Time>=0.5f && fEffect_Time<0.8f){

			fEffect_Alpha += 0.035f;
			float temp_alpha = fEffect_Alpha;
			Color temp = GUI.color;
			temp.a = temp_alpha;
			GUI.color = temp;	
			GUI.DrawTexture(new Rect (0, 0, Screen.width, Screen.height),texBlack);

		}
		else {
			GUI.DrawTexture(new Rect (0, 0,Screen.width,Screen.height),texBlack);
			// Several of these coroutines can reach Select_Scene; its sceneClose check limits the
			// teardown to the first.
			yield return new WaitForSeconds(1);
			
			Select_Scene();
		}
		yield return null;
	}
	
	// Select story.
	public  void  SelectStory (){
		nNow_Page = 0;
		string nodeStr = BinaryPref.GetString("comic");
		string[] nodeStrs = nodeStr.Split("_"[0]);
		nNow_Area = int.Parse (nodeStrs[0]);
		nNow_Stage = int.Parse (nodeStrs[1]);
		if(nodeStrs[2] == "g")nextStage = GAMEINDEX.gamestart;
		else if(nodeStrs[2] == "s")nextStage = GAMEINDEX.store;
		else if(nodeStrs[2] == "m")nextStage = GAMEINDEX.stage;
		
		nNow_Page = 1;
		nNow_Stage = (nNow_Stage !=0)?nNow_Stage:1; // newbie
		language = PlayerPrefs.GetString("Language");
		// The XML must be read before GetStoryData; data and texture use index 1 because
		// currentPage is 0.
		SetMentData();
		storyMentData = storyReader.GetStoryData(currentPage +1);
		currentTexture = LoadStoryTexture(nNow_Area,nNow_Stage,1);
		 
		// Looking one page ahead tells whether the first page is also the last.
		txTempRigthtTexture = LoadStoryTexture (nNow_Area, nNow_Stage, currentPage + 2);
		if (!txTempRigthtTexture)
			bIs_notRight = true;

		txSkip = Resources.Load("story/image/skip",typeof(Texture)) as Texture2D;
		txRight = Resources.Load("story/image/right",typeof(Texture)) as Texture2D;
		txLeft = Resources.Load("story/image/left",typeof(Texture)) as Texture2D;
		txNext = Resources.Load("story/image/next",typeof(Texture)) as Texture2D;
		// complay is true only in the macOS or Windows editor.
		if(Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor ) complay = true;
		else complay  =false;

		// CalcResPer also sets the letterbox offsets that every CARect call adds.
		resolutionRect = CalcResPer();
		guiList.fontSize = (int)(13 * resolutionRect.x);
		
		// A font size of 0 makes Unity use the font's own size.
		mentGUIStyle.fontSize =0;
		mentGUIStyle.normal.background = null;
		mentGUIStyle.normal.textColor = Color.black;
		mentGUIStyle.alignment = TextAnchor.MiddleCenter;
		mentGUIStyle.font = font;
		mentGUIStyle.fontStyle = FontStyle.Normal;
	}


	
	/// <summary>
	/// While the loader is active, this only runs its staged callbacks and returns.
	/// </summary>
	public void  FixedUpdate (){
		guiList.Loop();
		if(pLoading.LoadingCheck()) {
			if(pLoading.TimeCheck()){
				
				switch(pLoading.Get_TextureIndex()){
				

					case 10:
						
						GameLevel_Update();
						Init_Var ();
	
						break;

					case 11:
						
						SelectStory();
	
						break;

					case 12:
						audioPool.PlayBackground();	
						audioPool.FadeIn();
						break;	
				}
			}
			return;
		}
	

 
		// During the darkening half of a turn, the old page's text stays loaded. TurnPageLeft has
		// already lowered currentPage, so the old page is currentPage + 2; TurnPageRight raised
		// it, so the old page is currentPage.
		if(bAlpha_Check_Start){
	 
			if(status == StoryStatus.LeftMove){
				storyReader.count = 0;
				storyMentData = storyReader.GetStoryData(currentPage +2);				
			}
			else if(status == StoryStatus.RightMove){
				storyReader.count = 0;
				storyMentData = storyReader.GetStoryData(currentPage);		
			}
			
			// fAlpha_Time first passes 0.1 on its third step (0.105), so fAlpha_Bg moves 0.1 about
			// every third fixed step.
			fAlpha_Time +=0.035f;	
			if(fAlpha_Time>0.1f){			
				fAlpha_Time =0;		
				fAlpha_Bg+=0.1f;
				
				if(fAlpha_Bg>1){
					bAlpha_Check_Start =false;
					bAlpha_Check_End = true;
					guiList.Reset();
				}
			}
		}
		// Second half: the new page's text is loaded, and the overlay thins until fAlpha_Bg drops
		// below 0.
		if(bAlpha_Check_End){
						
			storyReader.count = 0;
			storyMentData = storyReader.GetStoryData(currentPage +1);	
		
			fAlpha_Time +=0.035f;
			
			if(fAlpha_Time>0.1f){
				
				fAlpha_Time =0;
				
				fAlpha_Bg-=0.1f;
				
				if(fAlpha_Bg<0){
					bAlpha_Check_End =false;
					bSwap_Complete = true;
				}
			}
		
		
		}
			
		
		// Skip and auto mode both start the fade-out with a one-second music fade.
		if(bSkip || auto_mod){
			auto_mod = false;
			bScene_end = true;
			status = StoryStatus.isFadeOut;
			audioPool.FadeOut(1);
		}
		
		// The touch flags are handled only when no scene fade is running.
		if(bScene_start || bScene_end)	fEffect_Time+=0.035f;
		else if(bLeft_Touch){
			if(nNow_Page<=0){
				bLeft_Touch=false;
				return;
			}
		
			nNow_Page--;
			if(nNow_Page<=0)nNow_Page=0;
			
			bLeft_Touch=false;
		}
		else if(bRight_Touch){
			bRight_Touch=false;
	
			if(nNow_Page==nLast_Page){
				bScene_end=true;
			}
			else{
				nNow_Page++;	 
			}
		}


		// Both arrow hit areas are 80 by 58 units scaled by ARect.rate, centred vertically and
		// straddling their screen edge; the left one starts at an unscaled -40.
		if (backResolution.x != Screen.width || backResolution.y != Screen.height) { // PC mode
			resolutionRect = CalcResPer ();
			backResolution = new Vector2(Screen.width, Screen.height);
			rightNextRect = new Rect (Screen.width - 40 * ARect.rate, Screen.height / 2f - 29 * ARect.rate, 80 *ARect.rate, 58 * ARect.rate);
			leftNextRect = new Rect (-40 , Screen.height / 2f - 29 * ARect.rate, 80 *ARect.rate, 58 * ARect.rate);
		}
	}
	
	
	
	/// <summary>
	/// After Select_Scene only black is drawn; while the loader is busy nothing is drawn and
	/// EndLoop is not reached.
	/// </summary>
	public void  OnGUI (){
		if (sceneClose) {
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), texBlack);
			return;
		}
			
		if(pLoading.bIsLoading) return;

		switch(status){
			case StoryStatus.isFadeIn:
		
				FadeStart();
				break;
	
			// Page at depth 0, the skip or next label at 7 and the arrows at 8 and 9.
			case StoryStatus.DisplayStory:
				guiList.DrawGUI(CARect(0,0, 480,320),currentTexture, 0, false);

				if(!bIs_notRight) guiList.DrawGUI(CARect(375,285,94,29,false),txSkip,7,false);
				else guiList.DrawGUI(CARect(375,285,94,29,false),txNext,7,false);

				// Invisible button over the label; it ends the story with the close sound.
				if (GUI.Button (CARect (345, 275,125,55,false), "", GUIStyle.none)) {
					audioPool.PlayFxM("close");
					bScene_end=true;
					status = StoryStatus.isFadeOut;
					audioPool.FadeOut(1);
				}
	
				// The left arrow appears only after the first page.
				if(currentPage >0){
					guiList.DrawGUI (new Rect (10*ARect.rate, Screen.height/2f-19,20*ARect.rate, 38*ARect.rate), txLeft, 8, false);
					if (GUI.Button (leftNextRect, "", GUIStyle.none)) {
						Debug.Log (1);
						TurnPageLeft ();
					}
				}				

				if(!bIs_notRight){
					guiList.DrawGUI (new Rect (Screen.width-29*ARect.rate, Screen.height/2f-19, 20*ARect.rate, 38*ARect.rate), txRight, 9, false);
					if (GUI.Button (rightNextRect, "", GUIStyle.none)) TurnPageRight ();
				}


				InputTouch ();

				// A second invisible button, placed with the single letterbox offset, asks
				// FixedUpdate to skip.
				if (GUI.Button (CARect (355, 275,125,55), "", GUIStyle.none)) bSkip = true;
	
				break;
	
			// LeftMove and RightMove draw the same cross-fade: the old page and its text under a
			// black overlay of alpha fAlpha_Bg, then the new page under a thinning overlay, then a
			// swap back to DisplayStory.
			case StoryStatus.LeftMove:
				if(bAlpha_Check_Start){
					
					guiList.DrawGUI(CARect(0,0, 480,320),currentTexture, 0, false);
					
					MentGUI();
					// The alpha is held at 1 once fAlpha_Bg passes it.
					if(fAlpha_Bg<1){
						float temp_alpha = fAlpha_Bg;
						Color temp = GUI.color;
						temp.a = temp_alpha;
						GUI.color = temp;
					}
					else{
						float temp_alpha = 1;
						Color temp = GUI.color;
						temp.a = temp_alpha;
						GUI.color = temp;				
					}
					
					GUI.DrawTexture(new Rect (0, 0,Screen.width,Screen.height),texBlack);
				}
				else  if(bAlpha_Check_End){
					guiList.DrawGUI(CARect(0,0, 480,320),swapTexture, 0, false);
					
					MentGUI();
					// The alpha is held at 0 once fAlpha_Bg goes negative.
					if(fAlpha_Bg>0){
						float temp_alpha = fAlpha_Bg;
						Color temp = GUI.color;
						temp.a = temp_alpha;
						GUI.color = temp;
					}
					else{
						float temp_alpha = 0;
						Color temp = GUI.color;
						temp.a = temp_alpha;
						GUI.color = temp;				
					}
					
					GUI.DrawTexture(new Rect (0, 0,Screen.width,Screen.height),texBlack);
				}
				else if(bSwap_Complete){
					
					status = StoryStatus.DisplayStory;
					currentTexture = swapTexture;
					bSwap_Complete = false;
				}
				break;
			
			case StoryStatus.RightMove:
			
				if(bAlpha_Check_Start){
					
					guiList.DrawGUI(CARect(0,0, 480,320),currentTexture, 0, false);
					
					MentGUI();
					if(fAlpha_Bg<1){
						float temp_alpha = fAlpha_Bg;
						Color temp = GUI.color;
						temp.a = temp_alpha;
						GUI.color = temp;
					}
					else{
						float temp_alpha = 1;
						Color temp = GUI.color;
						temp.a = temp_alpha;
						GUI.color = temp;				
					}
					
						GUI.DrawTexture(new Rect (0, 0,Screen.width,Screen.height),texBlack);
				}
				else  if(bAlpha_Check_End){
					guiList.DrawGUI(CARect(0,0, 480,320),swapTexture, 0, false);

					MentGUI();
					if(fAlpha_Bg>0){
						float temp_alpha = fAlpha_Bg;
						Color temp = GUI.color;
						temp.a = temp_alpha;
						GUI.color = temp;
					}
					else{
						float temp_alpha = 0;
						Color temp = GUI.color;
						temp.a = temp_alpha;
						GUI.color = temp;				
					}
					
					GUI.DrawTexture(new Rect (0, 0,Screen.width,Screen.height),texBlack);
				}
				else if(bSwap_Complete){
					
					status = StoryStatus.DisplayStory;
					currentTexture = swapTexture;
					bSwap_Complete = false;
				
				}
				break;
				
				
			// The fade-out keeps the last page drawn without buttons or input and starts a FadeEnd
			// coroutine on every GUI call, all reading the shared fade timer.
			case StoryStatus.isFadeOut:
				guiList.DrawGUI(CARect(0, 0, 480, 320), currentTexture, 0, false);
				
				
				MentGUI();
				if(!bIs_notRight) guiList.DrawGUI(CARect(375,285,94,29,false),txSkip,7,false);
				else guiList.DrawGUI(CARect(375,285,94,29,false),txNext,7,false);
				
				if(currentPage >0){
					guiList.DrawGUI (new Rect(10*ARect.rate, Screen.height/2f-19, 20*ARect.rate, 38*ARect.rate), txLeft,8,false);
				}				
				
				if(!bIs_notRight){
					guiList.DrawGUI (new Rect(Screen.width-29*ARect.rate, Screen.height/2f-19, 20*ARect.rate, 38*ARect.rate), txRight,9,false);
				}
				StartCoroutine_Auto(FadeEnd());
				break;
	
		}
		guiList.EndLoop ()	;
	}
	
	
	
	/// <summary>
	/// Steps back one page and starts the LeftMove cross-fade. A later page now exists, so the
	/// right arrow is re-enabled. Unused assets are unloaded and a collection is forced.
	/// </summary>
	public void TurnPageLeft(){
		currentPage--;
		txLoad_Texture = LoadStoryTexture (nNow_Area, nNow_Stage, currentPage + 1);

		audioPool.PlayFxM("before_page");
		status = StoryStatus.LeftMove;
		swapStartTime  = clock;
		swapTexture = txLoad_Texture;
		bAlpha_Check_Start = true;
		bIs_notRight = false;
	
		Resources.UnloadUnusedAssets();
		System.GC.Collect();
	}
	
	/// <summary>
	/// Steps forward, loads the new page and probes the one after it for bIs_notRight, e.g. from
	/// currentPage 0, page 2 becomes swapTexture and page 3 is probed.
	/// </summary>
	public void TurnPageRight(){
		currentPage ++;
		txLoad_Texture = LoadStoryTexture (nNow_Area, nNow_Stage, currentPage + 1);
		txTempRigthtTexture = LoadStoryTexture(nNow_Area, nNow_Stage, currentPage + 2);
		
		if (!txTempRigthtTexture) bIs_notRight = true;
		else bIs_notRight = false;

		audioPool.PlayFxM ("next_page");
		status = StoryStatus.RightMove;
		
		swapStartTime = clock;
		swapTexture = txLoad_Texture;
			
		bAlpha_Check_Start = true;
		   

		Resources.UnloadUnusedAssets();
		System.GC.Collect();
	}

	/// <summary>
	/// Reads the first touch only. The summed horizontal motion turns back above 10 or forward
	/// below -10, either during the drag or on release, at most once per gesture.
	/// </summary>
	public void InputTouch() {
		if(Input.touchCount>0){	
		
			Touch touch = Input.GetTouch(0);
			
			switch(touch.phase){
				// A Stationary or Moved phase with no Began seen starts the gesture here.
				case TouchPhase.Stationary:
					if(!touchDown){
						if (leftNextRect.Contains (new Vector3 (touch.position.x, touch.position.y, 0)) || rightNextRect.Contains (new Vector3 (touch.position.x, touch.position.y, 0)))
							touchPress = true;
						touchDelta = 0;
						touchDown = true;
						touchUp = false;
					}
					break;
					
				case TouchPhase.Moved:
					if(!touchDown){
						if (leftNextRect.Contains (new Vector3 (touch.position.x, touch.position.y, 0)) || rightNextRect.Contains (new Vector3 (touch.position.x, touch.position.y, 0)))
							touchPress = true;
						touchDelta = 0;
						touchDown = true;
						touchUp = false;
					}
					else {
						// E.g. three moves of +4 sum to 12, past the threshold, so the previous
						// page opens during the drag.
						touchDelta += touch.deltaPosition.x;
						if (!touchPress) {
							if (isAbleToNext) {
								if (currentPage > 0 && !(touchDelta <= 10)) {
									TurnPageLeft ();
									isAbleToNext = false;
								}
							
								if (!bIs_notRight && !(touchDelta >= -10)) {
									TurnPageRight();
									isAbleToNext = false;
								}
							}
							
						}
						else touchDelta = 0;
					}
					break;
					
				case TouchPhase.Began:
					touchDown = true;
					touchUp = false;
					if (leftNextRect.Contains (new Vector3 (touch.position.x, touch.position.y, 0)) || rightNextRect.Contains (new Vector3 (touch.position.x, touch.position.y, 0)))
						touchPress = true;
					touchDelta = 0;
					break;
				// On release the same thresholds are checked, then the gesture is rearmed.
				case TouchPhase.Ended:
				case TouchPhase.Canceled:
					touchDown = false;
					touchUp = true;
					touchPress = false;
					if(isAbleToNext){
						if(currentPage > 0 && !(touchDelta<=10)){
							TurnPageLeft();
							
							isAbleToNext = false;
						}
						
						if(!bIs_notRight && !(touchDelta>=-10)){
							TurnPageRight();
							
							isAbleToNext = false;
						}
					}
					isAbleToNext = true;
					break;
			}
		}
		else {
			// No touches but no release seen yet: this is treated like Ended, with the same
			// checks.
			if (!touchUp) {
				touchDown = false;
				touchUp = true;
				touchPress = false;
				if(isAbleToNext){
					if(currentPage > 0 && !(touchDelta<=10)){
						TurnPageLeft();
						
						isAbleToNext = false;
					}
					
					if(!bIs_notRight && !(touchDelta>=-10)){
						TurnPageRight();
						
						isAbleToNext = false;
					}
				}
				isAbleToNext = true;
			}
		}
	}
	
	/// <summary>
	/// The teardown runs once, guarded by sceneClose; the level numbered by nextStage is loaded on
	/// every call.
	/// </summary>
	public void Select_Scene(){
		if (!sceneClose) {
			sceneClose = true;
			guiList.Clear ();
			guiList = null;
			storyMentData = null;
			audioPool = null;
	
			storyReader.Clear ();
			storyReader = null;
			pLoading = null;
			txSkip = null;
			txLeft = null;
			txRight = null;
			txNext = null;
			swapTexture = null;
			currentTexture = null;

			txTip = null;
			txLoading = null;
			txLoad_Texture = null;
			txTempRigthtTexture = null;

		}
		Resources.UnloadUnusedAssets();
		System.GC.Collect();
		Application.LoadLevel ((int)nextStage);
	}

	/// <summary>
	/// Writes 2 to the selected node and limited mode preferences and their S_ copies, without
	/// flushing.
	/// </summary>
	public void  Update_Level (){
		BinaryPref.SetInt("CURRENT_SELECT_GAME_NODE",2);	// 1:normal,2:hard,3:hell
		BinaryPref.SetInt("LIMITED_GAME_MODE",2);
		BinaryPref.SetInt("S_LIMITED_GAME_MODE",2);
		BinaryPref.SetInt("S_CURRENT_SELECT_GAME_NODE",2);
	
	}
	
	/// <summary>
	/// A non-zero TempGAME_MODE takes priority over CURRENT_SELECT_GAME_NODE; values outside 1 to 3
	/// leave game_Level as it was, e.g. TempGAME_MODE 0 and node 3 give "hell".
	/// </summary>
	public void  GameLevel_Update (){
		// check current level
		if(BinaryPref.GetInt("TempGAME_MODE")==0){
			switch(BinaryPref.GetInt("CURRENT_SELECT_GAME_NODE")){
				case 1:
					game_Level = "normal";
					break;
					
				case 2:
					game_Level = "hard";
					break;
					
				
				case 3:
					game_Level ="hell";
					break;
					
			}
		}
		else {
		
			switch(BinaryPref.GetInt("TempGAME_MODE")){
				case 1:
					game_Level ="normal";
					break;
					
				case 2:
					game_Level = "hard";
					break;
					
				
				case  3:
					game_Level = "hell";
					break;
					
			}
		}
	}
	
	/// <summary>
	/// Area 1, stage 3, page 2 gives "story/image/area01/03/story01_03_02". A missing asset yields
	/// null, which callers use as the end-of-story test.
	/// </summary>
	public Texture2D LoadStoryTexture(int area, int stage, int page){
		var areaStr = area.ToString("D2");
		var stageStr = stage.ToString("D2");
		var pageStr = page.ToString("D2");
		
		var path = "story/image/area" + areaStr+"/"+stageStr+"/story"+areaStr +"_"+stageStr+"_"+pageStr;
		return Resources.Load(path) as Texture2D;
		
	}
	
	/// <summary>
	/// Points the reader at e.g. "story/Xml/area01_03" and parses it for the chosen language.
	/// </summary>
	public void  SetMentData (){
		storyReader.SetXmlFile("story/Xml/area"+nNow_Area.ToString("D2")+"_"+nNow_Stage.ToString("D2"));

		storyReader.Reader(language);
		
		
	}
	
	public void  CalcSplit (string str){
		lineStr = str;
	}
	
	/// <summary>
	/// Draws only on Repaint events; each entry gets its own depth from 1 upward, and GUI colours
	/// are reset after each entry.
	/// </summary>
	public void  MentGUI (){
	
		if(Event.current.type != EventType.Repaint) return;
		
		var rect = new Rect(0,0,0,0);
		
		StoryStruct[] ments = storyMentData;

		var depth = 1;
		foreach(StoryStruct ment in ments){
			if(ment.type==StoryMentType.Text){
				rect = CARect(ment.rect);
				//checkFontSize
				if(ment.fontSize==13){
					mentGUIStyle.font= font;
				}
				else if(ment.fontSize==25){
					mentGUIStyle.font= font_Large;
				}
				
				
				CalcSplit(ment.mentString);

				
				// The rotation is cleared right after the draw so it does not carry into later
				// entries.
				if(ment.rot != 0){
					guiList.SetRotation(ment.rot);	
					guiList.TextGUI(rect,lineStr,depth,true);
					guiList.SetRotation(0);			
				}
				else {
					guiList.TextGUI(rect, lineStr, depth, true);
				}
			}
			
			else if(ment.type ==StoryMentType.Image){
				// The image position is only scaled; the letterbox offset is passed separately to
				// DrawGUI.
				Vector2 pos = new Vector2(ment.pos.x * resolutionRect.x, ment.pos.y * resolutionRect.y);
				float rot = ment.rot;
				float imgwidth = ment.texture.width;
				float imgheight = ment.texture.height;
				float scale = ment.scale;
				
				// Only the size of this rect is used, e.g. a 100 by 50 texture at scale 2 with
				// factor 1.5 gives 300 by 150.
				rect = CARect(-imgwidth * scale/2, -imgheight * scale/2, imgwidth * scale, imgheight * scale);
				if(ment.rot != 0){
					guiList.SetRotation(rot);	
					guiList.DrawGUI(new Rect(pos.x, pos.y, rect.width, rect.height), (Texture2D)ment.texture, depth, true, (int)restScreenPosX, (int)restScreenPosY);
				}
				else {
					guiList.SetRotation(0);	
					guiList.DrawGUI(new Rect(pos.x, pos.y, rect.width, rect.height), (Texture2D)ment.texture, depth, true, (int)restScreenPosX, (int)restScreenPosY);
				}				
				guiList.SetRotation(0);	
			}
			GUI.color = Color.white;
			GUI.backgroundColor = Color.white;
			GUI.contentColor = Color.black;
			depth ++;
		}
	}
	
	/// <summary>
	/// Design coordinates times the CalcResPer factors plus the letterbox offset, so the result is
	/// valid only after CalcResPer has run.
	/// </summary>
	public Rect CARect(float x, float y, float width, float height){
		return new Rect(x * resolutionRect.x + restScreenPosX, y * resolutionRect.y + restScreenPosY, width * resolutionRect.width, height * resolutionRect.height);
	}
	
	public Rect CARect(Rect rect) {
		return new Rect(rect.x * resolutionRect.x  + restScreenPosX, rect.y * resolutionRect.y + restScreenPosY, rect.width * resolutionRect.width, rect.height * resolutionRect.height);
	}
	
	/// <summary>
	/// With ratio false, the letterbox offset is added twice, moving the rect further from the left
	/// or top.
	/// </summary>
	public Rect CARect(float x, float y, float width, float height, bool ratio){
		return (ratio) ? new Rect(x * resolutionRect.x + restScreenPosX, y * resolutionRect.y + restScreenPosY, width * resolutionRect.width, height * resolutionRect.height) :
			new Rect(x * resolutionRect.x + restScreenPosX*2, y * resolutionRect.y + restScreenPosY * 2, width * resolutionRect.width, height * resolutionRect.height);
	}
	
	public Rect CARect(Rect rect, bool ratio) {
		return (ratio) ? new Rect(rect.x * resolutionRect.x  + restScreenPosX, rect.y * resolutionRect.y + restScreenPosY, rect.width * resolutionRect.width, rect.height * resolutionRect.height) :
			new Rect(rect.x * resolutionRect.x + restScreenPosX * 2 , rect.y * resolutionRect.y + restScreenPosY * 2, rect.width * resolutionRect.width, rect.height * resolutionRect.height);
			
	}
	
	/// <summary>
	/// Same scaling with no letterbox offset.
	/// </summary>
	public Rect CARectFix(Rect rect){
		return new Rect(rect.x * resolutionRect.x, rect.y * resolutionRect.y, rect.width * resolutionRect.width, rect.height * resolutionRect.height);
	}
	public Rect CARectFix(float x, float y, float width, float height) {
		return new Rect(x * resolutionRect.x, y * resolutionRect.y, width * resolutionRect.width, height * resolutionRect.height);	
	}

	/// <summary>
	/// The smaller of the width and height ratios picks the axis that fills the screen; the other
	/// axis is centred in the leftover space. With a 480 by 320 standard size, a 960 by 960 screen
	/// has ratios 2 and 3, so every factor is 2 and restScreenPosY is (960 − 640) / 2 = 160.
	/// </summary>
	public Rect CalcResPer(){

		var resolution=new Rect(1,1,1,1);
		
		float Res_Per_Width = Screen.width/StdRes.width;
		float Res_Per_Height = Screen.height/StdRes.height;
		
		float temp_w=0;
		float temp_h=0;
		
		if(Res_Per_Width<Res_Per_Height){
		
			temp_w = Screen.width;
			temp_h = Mathf.Round(StdRes.height*Res_Per_Width);
			resolution.width = resolution.width * (temp_w/StdRes.width);
			resolution.height = resolution.height * (temp_h/StdRes.height);
			resolution.x = resolution.x * (temp_w/StdRes.width);
			resolution.y = resolution.y * temp_h /StdRes.height;
			
			restScreenPosX = 0;
			restScreenPosY = (Screen.height - temp_h)/2f;
		}
		else {
		
			temp_w = Mathf.Round(StdRes.width*Res_Per_Height);
			temp_h = Screen.height;
			resolution.width = resolution.width * (temp_w/StdRes.width);
			resolution.height = resolution.height * (temp_h/StdRes.height);
			resolution.x = resolution.x * temp_w/StdRes.width;
			resolution.y = resolution.y * (temp_h/StdRes.height);
			restScreenPosX = (Screen.width - temp_w)/2f;
			restScreenPosY = 0;
		}
		return resolution;
	}

	public void Main () {
	
	}
	
}

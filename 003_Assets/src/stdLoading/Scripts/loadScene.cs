/*
 * Draws a loading screen with Unity's immediate-mode GUI: a background picture, one animated cell
 * cut from a sprite sheet, a tip text bar, and a black overlay that fades out. The constructors
 * read the screen size, fit a 480x320 layout into it, and load the textures and a label font.
 * Show_Loading draws everything and is meant to run inside OnGUI. Progress is driven either by
 * TimeCheck, a per-call timer, or by IncrementLoadCount, a per-step counter. Both share
 * nTextureIndex and vImageTilling, so they move the same sprite cell.
 */
using System;
using UnityEngine;

[Serializable]
public partial class LoadScene {
	public int nTextureIndex;
	public Texture2D txTip;
	public Texture2D txBlack;
	public Texture2D[] txLoading;
	public int nTip_Count;
	public bool bIsLoading;
	public float fTime_Count;
	public float fLoading_Time;
	public Texture2D txLooadingBG;
	public Texture2D txLoadingIM;
	public Texture2D txTexBox;
	public Texture2D texBlack;
	public Vector2 vImageTilling;
	public float fAlphaTime_Count;
	public float fEffect_Alpha;
	private GUIStyle MyGUIStyle;
	public string szTip;
	public bool bStart;
	public bool bIsPad;
	public Vector2 screenScale;
	public float fIPadSacle;
	public Vector2 Resolution_Pos;

	// 로드창 프로그래스바를 적용하기 위한 변수들.
	private int divide = 10;
	private int loadCount = 0;
	/// <summary>
	/// _LoadImage must run before the font is chosen, because it sets bIsPad; that flag picks the
	/// size-20 font over the size-13 one.
	/// </summary>
	public LoadScene(float _loadingTime) {
		screenScale.x = Screen.width;
		screenScale.y = Screen.height;

		fLoading_Time = _loadingTime;
		nTip_Count = 15;
		bIsLoading = true;
		_LoadImage();
		_Select_Bg();
		texBlack 		= Resources.Load ("gui/main_menu/image/black"			, typeof( Texture 	)) 	as Texture2D;
		
		Font font = null;
		if (bIsPad)
			font = Resources.Load ("Font/BareunDotumPro20"			, typeof( Font 	)) 	as Font;
		else
			font = Resources.Load ("Font/BareunDotumPro13"			, typeof( Font 	)) 	as Font;
		
		MyGUIStyle = new GUIStyle ();
		MyGUIStyle.alignment = TextAnchor.MiddleCenter;
		MyGUIStyle.normal.textColor = Color.white;
		MyGUIStyle.font = font;

		SetOrientation ();
	}
	
	/// <summary>
	/// Matches the other constructor, but also stores the first tip text to show.
	/// </summary>
	public LoadScene(float _loadingTime, string _szTip) {
		fLoading_Time = _loadingTime;
		nTip_Count = 15;
		bIsLoading = true;

		screenScale.x = Screen.width;
		screenScale.y = Screen.height;
		_LoadImage();
		_Select_Bg();
		texBlack 		= Resources.Load ("gui/main_menu/image/black"			, typeof( Texture 	)) 	as Texture2D;
		
		Font font = null;
		if (bIsPad)
			font = (Font)Resources.Load ("Font/BareunDotumPro20"			, typeof( Font 	)) 	as Font;
		else
			font = (Font)Resources.Load ("Font/BareunDotumPro13"			, typeof( Font 	)) 	as Font;
		
		MyGUIStyle = new GUIStyle ();
		MyGUIStyle.alignment = TextAnchor.MiddleCenter;
		MyGUIStyle.normal.textColor = Color.white;
		MyGUIStyle.font = font;
		szTip = _szTip;

		SetOrientation ();
	}

	/// <summary>
	/// Fits the 480x320 layout into the screen by width, then by height if too tall, and centres it
	/// with Resolution_Pos. For 1024x768 the scale is 2.133 and the height is 682.7, so the y
	/// offset is 42.7. For 1136x640 the height would be 757, so the scale becomes 2 and the x
	/// offset is (1136-960)/2 = 88.
	/// </summary>
	public virtual void _LoadImage() {
		//
		// Image
		//

		int w = Screen.width;

		//iPad확대에 따른 고정 해상도 작업 을 하려했지만..
		//480 해상도기준으로 만 도니라..
		fIPadSacle = Screen.width / 480f;
		float nearHeight = 320 * fIPadSacle;
		
		if(nearHeight > Screen.height)
		{
			fIPadSacle = Screen.height / 320f;
			// nearHeight is reused here to hold the fitted width, 480 times the scale.
			nearHeight = 480f * fIPadSacle;
			
			Resolution_Pos.x = (w - nearHeight) / 2;
			Resolution_Pos.y = 0;
		}
		else
		{
			Resolution_Pos.y = (Screen.height - nearHeight) / 2;
			Resolution_Pos.x = 0;
		}
		
		
		// Screens wider than 480 use the iPad textures. Narrower ones reset the scale to 1 and
		// draw at native pixel size.
		if(w > 480)	// ipad
		{
			bIsPad				= true;
			
			txLoadingIM 		= Resources.Load ("Gui/Loading/image/Loading_light_ipad"	, typeof( Texture 	)) as Texture2D;
			txTexBox 			= Resources.Load ("Gui/Loading/image/Loading_textbg_ipad"	, typeof( Texture 	)) as Texture2D;
		}
		// iPhone
		else
		{
			fIPadSacle			= 1;
			txLoadingIM 		= Resources.Load ("Gui/Loading/image/Loading_light"			, typeof( Texture 	)) as Texture2D;
			txTexBox 			= Resources.Load ("Gui/Loading/image/Loading_textbg"		, typeof( Texture 	)) as Texture2D;
		}
	}
	
	public virtual void _Select_Bg() {
		int i = UnityEngine.Random.Range(1, 11);
		i = 1;
				
			// txLooadingBG stays null if no case matches.
			switch(i) {
			case 1:
				txLooadingBG	= Resources.Load ("story/image/area01/01/story01_01_02"			, typeof( Texture 	)) as Texture2D;
				break;
			case 2:
				txLooadingBG	= Resources.Load ("story/image/area01/01/story01_01_05"			, typeof( Texture 	)) as Texture2D;
				break;
			case 3:
				txLooadingBG	= Resources.Load ("story/image/area01/02/story01_02_01"			, typeof( Texture 	)) as Texture2D;
				break;
			case 4:
				txLooadingBG	= Resources.Load ("story/image/area01/02/story01_02_04"			, typeof( Texture 	)) as Texture2D;
				break;
			case 5:
				txLooadingBG	= Resources.Load ("story/image/area02/01/story02_01_07"			, typeof( Texture 	)) as Texture2D;
				break;
			case 6:
				txLooadingBG	= Resources.Load ("story/image/area03/01/story03_01_03"			, typeof( Texture 	)) as Texture2D;
				break;
			case 7:
				txLooadingBG	= Resources.Load ("story/image/area04/01/story04_01_02"			, typeof( Texture 	)) as Texture2D;
				break;
			case 8:
				txLooadingBG	= Resources.Load ("story/image/area04/01/story04_01_04"			, typeof( Texture 	)) as Texture2D;
				break;
			case 9:
				txLooadingBG	= Resources.Load ("story/image/area04/02/story04_02_02"			, typeof( Texture 	)) as Texture2D;
				break;
			case 10:
				txLooadingBG	= Resources.Load ("story/image/area05/02/story05_02_01"			, typeof( Texture 	)) as Texture2D;
				break;
			}
	}
	
	public virtual void Update_Tip(string _szTip) {
		szTip = _szTip;
	}
	
	public virtual void Show_Loading() {
		// The first call sets the overlay fully opaque, so FadeStart fades in from black.
		if( !bStart ) {
			fAlphaTime_Count 	= Time.timeSinceLevelLoad + 0.5f;
			bStart				= true;
			fEffect_Alpha		= 1;
		}
		
		// Paints the whole screen black so the letterbox bars around the fitted area stay black.
		if (bIsPad) {
			GUI.DrawTexture(new Rect(0, 0, screenScale.x, screenScale.y), texBlack);
		}
	    
		if (bIsPad) {
			GUI.DrawTexture(new Rect(0 + Resolution_Pos.x, 0 + Resolution_Pos.y, screenScale.x - Resolution_Pos.x * 2, screenScale.y - Resolution_Pos.y * 2), txLooadingBG);
		}
		else {
			GUI.DrawTexture(new Rect(0, 0, txLooadingBG.width, txLooadingBG.height), txLooadingBG);
		}
		
		if (bIsPad) {
		    // The group clips drawing to one 75-unit square. The 300-unit sheet is shifted by the
		    // cell coordinates, so only one cell of its 4x4 grid shows. With scale 2 and tilling
		    // (1,2), the sheet is offset by (-150,-300).
		    GUI.BeginGroup(new Rect(202.5f * fIPadSacle + Resolution_Pos.x, 122.5f * fIPadSacle + Resolution_Pos.y, 75 * fIPadSacle, 75 * fIPadSacle));
		    GUI.DrawTexture(new Rect(-vImageTilling.x * (75 * fIPadSacle), -vImageTilling.y *(75 * fIPadSacle), 300 * fIPadSacle, 300 * fIPadSacle),  txLoadingIM);
		    GUI.EndGroup();
		}
		else {
			GUI.BeginGroup(new Rect(202.5f, 122.5f, 75, 75));
			GUI.DrawTexture(new Rect(-vImageTilling.x * 75, -vImageTilling.y *75 , txLoadingIM.width, txLoadingIM.height),  txLoadingIM);
			GUI.EndGroup();
		}


		if (bIsPad) {
		    // The text bar reaches 50 units past each side of the 480-unit layout.
		    GUI.DrawTexture(new Rect(-50 * fIPadSacle + Resolution_Pos.x, screenScale.y - 90 * fIPadSacle - Resolution_Pos.y, 480 * fIPadSacle + 100 * fIPadSacle, 90 * fIPadSacle), txTexBox);
		    GUI.Label(new Rect(-45 * fIPadSacle, screenScale.y - 90 * fIPadSacle, 480 * fIPadSacle + 95 * fIPadSacle, 90 * fIPadSacle), szTip, MyGUIStyle);
		}
		else {
			GUI.DrawTexture(new Rect(-50 * fIPadSacle, screenScale.y - 90, txTexBox.width + 100, txTexBox.height), txTexBox);
            GUI.Label(new Rect(-45 * fIPadSacle, screenScale.y - 90, txTexBox.width + 95, txTexBox.height), szTip, MyGUIStyle);
		}
		
		FadeStart();
	}
	
	public virtual void FadeStart() {
		// Alpha drops by 0.01 per call, so the overlay clears after about 100 calls no matter the
		// frame time. It then stays at or just below zero.
		if(fEffect_Alpha > 0) fEffect_Alpha -= 0.01f;
		
		// GUI.color keeps this alpha after the method returns, so any later GUI drawing in the
		// same pass uses it.
		Color temp 	= GUI.color;
        temp.a 		= fEffect_Alpha;
        GUI.color 	= temp;
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), texBlack);//color alpha effect
	}
	
	public virtual bool LoadingCheck() {
	    return bIsLoading;
	}
	
	public virtual int Get_TextureIndex() {
		return nTextureIndex;
	}
	
	public virtual bool TimeCheck() {
		// A fixed amount is added per call, not elapsed time. With fLoading_Time 1.0, a step
		// happens on the 27th call (27 x 0.038 = 1.026).
		fTime_Count += 0.038f;
		
		if(fTime_Count > fLoading_Time) {
			fTime_Count = 0;
			
			nTextureIndex ++;
			
			// Cells run four per row. Indexes 1-3 move right, and 4, 8 and 12 wrap to x=0 on the
			// next row. So index 5 shows cell (1,1).
			switch (nTextureIndex)
			{
			case 4:
				vImageTilling.x = 0;
				vImageTilling.y = vImageTilling.y + 1;
				break;
			case 8:
				vImageTilling.x = 0;
				vImageTilling.y = vImageTilling.y + 1;
				break;
			case 12:
				vImageTilling.x = 0;
				vImageTilling.y = vImageTilling.y + 1;
				break;
			default:
				vImageTilling.x = vImageTilling.x + 1;
				break;
			}
						
			// Passing 12 ends loading and pins the index at 12. The call returns false, the same
			// as when no step happened.
			if(nTextureIndex > 12) {
				bIsLoading = false;
				nTextureIndex = 12;
				
				return false;
			}
			
			return true;
		}
		
		return false;
	}

	// 로딩횟수를 증가 시킵니다.
	// 전체로딩작업을 divide만큼 나눠 로딩작업시 백분율로 구해진 현재 진행도를 해당 clamp구문에 넣어
	// 이미지 갱신이 필요한 포착할 수 없는 만큼 적은 순간을 포착하여 분할로딩횟수에 준하여 갱신이 되도록 합니다.
	public virtual int IncrementLoadCount() {
		// Integer division advances one index every divide (10) calls. The clamp keeps it from 1
		// to 12: calls 1-19 give 1, call 20 gives 2, and call 120 and later give 12.
		int loadIndex = Mathf.Clamp(++loadCount / divide, 1, 12);
		
		// The cell moves only when the index changes, so the calls within one block of ten leave
		// the picture alone.
		if (loadIndex != nTextureIndex) {
			nTextureIndex = loadIndex;
			
			switch (nTextureIndex)
			{
				case 4:
					vImageTilling.x = 0;
					vImageTilling.y = vImageTilling.y + 1;
					break;
				case 8:
					vImageTilling.x = 0;
					vImageTilling.y = vImageTilling.y + 1;
					break;
				case 12:
					vImageTilling.x = 0;
					vImageTilling.y = vImageTilling.y + 1;
					break;
				default:
					vImageTilling.x = vImageTilling.x + 1;
					break;
			}
		}
		
		// Returns the raw call count, not the cell index.
		return loadCount;
	}
}

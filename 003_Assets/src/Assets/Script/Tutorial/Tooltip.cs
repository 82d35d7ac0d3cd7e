/*
 * Builds and drives a tutorial overlay: a dimming background quad, three text labels and three
 * image quads, all created as children of this object. Start measures the screen against a 480 by
 * 320 design layout and then builds the objects. After that, each call to Update_TipIndex with a
 * step from 1 to 7 writes that step's text in the language stored under the "Language" preference.
 * It then places the labels and images using one of three layouts, chosen by the pad and AD flags.
 * Step 7 starts a one-second blink of the first label in FixedUpdate, and step 8 destroys the
 * whole overlay.
 */
using UnityEngine;

[System.Serializable]
public class Tooltip : MonoBehaviour {

	/// <summary>
	/// Full-screen quad built in Create_Object and scaled to Screen.width by Screen.height; its
	/// renderer stays disabled until step 1 turns it on.
	/// </summary>
	public GameObject  BlackBG; 
	public MeshRenderer BlackBG_Render;
	public Transform BlackBG_Trans;
	
	/// <summary>
	/// Comment, Comment_Trans and Comment_Text are parallel arrays of three, filled in
	/// Create_Object, so index n in each refers to the same label. The layout methods hide a label
	/// by moving it far up rather than by disabling it.
	/// </summary>
	public GameObject[] Comment; 
	public Transform[] Comment_Trans;
	public SysFontText[] Comment_Text;
	
	/// <summary>
	/// Parallel arrays of three image quads whose renderers start disabled. Only step 1 enables
	/// them, so a later step shows its images only if step 1 ran first.
	/// </summary>
	public GameObject[] CommentImage; 
	public Transform[] CommentImage_Trans;
	public MeshRenderer[] CommentImage_Render;
	
	/// <summary>
	/// Set true at the end of Start, then reused by FixedUpdate as the blink phase once bisSwitch
	/// is on: true parks the first label at y 1000 and false shows it near the centre.
	/// </summary>
	public bool bIsStart = false;
	/// <summary>
	/// Set only by step 7 of the layout methods; while it is true, FixedUpdate rewrites the first
	/// label's position on every fixed step.
	/// </summary>
	public bool bisSwitch = false;
	/// <summary>
	/// Level time at which the blink phase next flips. Because it starts at 0, the first
	/// FixedUpdate after step 7 flips at once.
	/// </summary>
	public float Time_Count =0;
	
	/// <summary>
	/// Ratio from the 480 by 320 design layout to the screen, set by Update_Resolution: width over
	/// 480, or height over 320 when the screen is wider than 3:2. It sizes the label fonts and, in
	/// the AD and phone layouts, the image scales and text wrap widths.
	/// </summary>
	public float fIPadSacle = 0;
	/// <summary>
	/// Offset that centres the scaled 480 by 320 area on the screen; Update_Resolution sets one of
	/// its two components to zero in either branch.
	/// </summary>
	public Vector2 Resolution_Pos;
	/// <summary>
	/// True when the screen is wider than 480 pixels. Update_TipIndex uses it to choose the pad
	/// layouts over the phone layout.
	/// </summary>
	public bool bIsPad = false;
	/// <summary>
	/// Chooses the scaled AD layout over the fixed-pixel pad layout. Create_Object sets it to true,
	/// and nothing in this class clears it.
	/// </summary>
	public bool bisAD = false;
	
	/// <summary>
	/// resVec holds the per-axis scale that SetResolution derives from the current screen, and
	/// resPos the matching centring offset; both are recomputed on each AD layout call.
	/// </summary>
	public Vector2 resPos;
	public Vector2 resVec;
	
	/// <summary>
	/// Fits the 480 by 320 layout inside the screen while keeping its aspect ratio. Example at 1024
	/// by 768: the scale is 1024/480 = 2.133, and the scaled height of 682.7 fits under 768, so
	/// Resolution_Pos.y = (768 - 682.7)/2 = 42.7. Example at 1920 by 1080: a scale of 4 gives a
	/// height of 1280, which is more than 1080, so the scale becomes 1080/320 = 3.375. The width is
	/// then 480 * 3.375 = 1620, and Resolution_Pos.x = (1920 - 1620)/2 = 150.
	/// </summary>
	public void Update_Resolution()
	{
		bool bIsSD =false;
		if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
			bIsSD =false;
		else
			bIsSD =true;	
		
		float fHeight =0;
		 // This method only ever sets bIsPad to true; a narrow screen leaves its earlier value in
		 // place.
		 if( Screen.width >480)
			bIsPad =true;
		
		// The int round trip yields Screen.width itself, and dividing by 480.0f keeps the ratio
		// fractional.
		fIPadSacle =  int.Parse(Screen.width.ToString())/480.0f;
			
		// Design height of 320 at the width-based scale, used to test whether the scaled layout
		// fits vertically.
		fHeight = 320*fIPadSacle;
		if(fHeight >  int.Parse(Screen.height.ToString()))
		{
		 	// The screen is wider than 3:2, so height limits the fit. fHeight is reused here to
		 	// hold the scaled design width, which drives the horizontal centring.
		 	fIPadSacle = Screen.height/320.0f;
			fHeight = 480.0f*fIPadSacle;
			Resolution_Pos.x =  (int.Parse(Screen.width.ToString())-fHeight)/2.0f;
			Resolution_Pos.y = 0;	
		}
		else
		{
			Resolution_Pos.y = (Screen.height-fHeight)/2;
			Resolution_Pos.x =  0;
		}
	}
	
	/// <summary>
	/// Derives resVec and resPos the same way Update_Resolution derives its fields, but truncates
	/// the scaled height to an int. For screens 480 pixels wide or narrower it forces a scale of 1
	/// and clears bIsPad. In both wide branches resVec.x and resVec.y end up equal. At 1024 by 768
	/// both are 2.133, with resPos.y = (768 - 682)/2 = 43. At 1920 by 1080 both are 3.375, with
	/// resPos.x = 150.
	/// </summary>
	public void SetResolution()
	{
		int  screenWidth = int.Parse(Screen.width.ToString());
		
		
		if(screenWidth > 480)
		{
			resVec.x = Screen.width/480.0f;
			int tempheight = (int)(320*resVec.x);
			if(tempheight > int.Parse(Screen.height.ToString()))  // 4:3 로 넓은 해상도가 들어옴.
			{
				// Height-limited case: the scale comes from the height, and the later assignment
				// copies it to x so that both axes match.
				resVec.y = Screen.height/320.0f;
				tempheight = (int)(480.0f*resVec.y);
				resPos.x = (Screen.width-tempheight)/2.0f;
				resPos.y = 0;	
				
				resVec.x =  Screen.height/320.0f; 
			}
			else
			{
				// Width-limited case: resVec.x keeps the width ratio and y is set to match it.
				resPos.y = (Screen.height-tempheight)/2.0f;
				resPos.x = 0;
				
				resVec.y = Screen.width/480.0f;
			}
		}
		else
		{
			// Clearing bIsPad here only affects the next Update_TipIndex call; the current call
			// still finishes the AD layout.
			bIsPad = false;
			resVec.x = 1;
			resVec.y = 1;
		}
	}

	/// <summary>
	/// Lays out tutorial step _index (1 to 8) on a pad-size screen, scaled from design offsets; any
	/// other value only refreshes the resolution fields. Positions start from offsets in the 480 by
	/// 320 design multiplied by resVec. Subtracting half of Screen.width or Screen.height makes
	/// them centred on the screen. Shifting by half the scaled size means each offset marks an edge
	/// of the object rather than its centre.
	/// </summary>
	public void Update_AD_Rendering(int _index )
	{		
		// Called on every step, so resVec follows the current Screen size rather than the size
		// seen at Start.
		SetResolution();
		
		switch(_index)
		{
		case 1:
			{
				// Only this step enables the background and the three image renderers; steps 2 to
				// 7 rely on them already being on.
				BlackBG_Render.enabled = true;
				CommentImage_Render[0].material.mainTexture =  Resources.Load("tutorial/image/commentArrow" , typeof(Texture2D)) as Texture2D;
				CommentImage_Trans[0].localScale = new Vector3(184.6f*fIPadSacle,1,189.4f*fIPadSacle);
				// Places the image's left edge 17 design pixels from the screen's left side and
				// its top edge 228 above the bottom. At 1024 by 768, with all scales 2.133, x =
				// 36.3 - 512 + 196.9 = -278.8 and y = -768 + 486.4 + 384 - 202.0 = -99.6.
				CommentImage_Trans[0].localPosition = new Vector3( 17*resVec.x-Screen.width/2.0f +184.6f*fIPadSacle*0.5f, -Screen.height + 228*resVec.y+Screen.height/2.0f-189.4f*fIPadSacle*0.5f, 0.8f);
				CommentImage_Render[0].enabled =true;
				
				CommentImage_Render[1].material.mainTexture =  Resources.Load("tutorial/image/commentLAttack" , typeof(Texture2D)) as Texture2D;
				CommentImage_Trans[1].localScale = new Vector3(250*fIPadSacle,1,140*fIPadSacle);
				// Starting from Screen.width puts this left edge 349 design pixels, plus 10 scaled
				// by resVec.y, in from the right side of the screen.
				CommentImage_Trans[1].localPosition = new Vector3( Screen.width-349*resVec.x-10*resVec.y-Screen.width/2.0f +250*fIPadSacle*0.5f, -Screen.height + 167*resVec.y+Screen.height/2.0f-140*fIPadSacle*0.5f, 0.8f);
				CommentImage_Render[1].enabled =true;
				
				CommentImage_Render[2].material.mainTexture =  Resources.Load("tutorial/image/commentSpAttack" , typeof(Texture2D)) as Texture2D;
				CommentImage_Trans[2].localScale = new Vector3(200*fIPadSacle,1,160*fIPadSacle);
				CommentImage_Trans[2].localPosition = new Vector3(  Screen.width-252*resVec.x-10*resVec.y-Screen.width/2.0f +200*fIPadSacle*0.5f, -Screen.height + 264*resVec.y+Screen.height/2.0f-160*fIPadSacle*0.5f, 0.8f);
				CommentImage_Render[2].enabled =true;
				
				Comment_Trans[0].localPosition = new Vector3( 17*resVec.x-Screen.width/2.0f +184.6f*fIPadSacle*0.5f, -Screen.height + 298*resVec.y+Screen.height/2.0f-189.4f*fIPadSacle*0.5f, 0.7f);
				 // Scaling MaxWidthPixels by fIPadSacle makes the label wrap at the same design
				 // width, 175, on any screen.
				 Comment_Text[0].MaxWidthPixels =(int)(175*fIPadSacle);
				
				Comment_Trans[1].localPosition = new Vector3( Screen.width-369*resVec.x-10*resVec.y-Screen.width/2.0f +250*fIPadSacle*0.5f, -Screen.height + 202*resVec.y+Screen.height/2.0f-140*fIPadSacle*0.5f, 0.7f);
				 Comment_Text[1].MaxWidthPixels =(int)(190*fIPadSacle);
				
				Comment_Trans[2].localPosition = new Vector3( Screen.width-252*resVec.x-10*resVec.y-Screen.width/2.0f +200*fIPadSacle*0.5f, -Screen.height + 304*resVec.y+Screen.height/2.0f-160*fIPadSacle*0.5f, 0.7f);
				 Comment_Text[2].MaxWidthPixels =(int)(190*fIPadSacle);
			}
			break;
		case 2:
			{
				CommentImage_Render[0].material.mainTexture =  Resources.Load("tutorial/image/commentDash" , typeof(Texture2D)) as Texture2D;
				CommentImage_Trans[0].localScale = new Vector3(200*fIPadSacle,1,160*fIPadSacle);
				CommentImage_Trans[0].localPosition = new Vector3( 6*resVec.x-Screen.width/2.0f +200*fIPadSacle*0.5f, -Screen.height + 198*resVec.y+Screen.height/2.0f-160*fIPadSacle*0.5f, 0.8f);
				
				// Images 1 and 2 are not disabled between steps. Instead they are parked at the
				// unscaled heights 1005 and 1000, far above the centre.
				CommentImage_Trans[1].localPosition = new Vector3( 20+10 ,1000+5,  0.8f);
				CommentImage_Trans[2].localPosition = new Vector3( 140-20,1000, 0.8f);
				
				Comment_Trans[0].localPosition = new Vector3( 6*resVec.x-Screen.width/2.0f +200*fIPadSacle*0.5f, -Screen.height + 241*resVec.y+Screen.height/2.0f-160*fIPadSacle*0.5f, 0.7f);
				Comment_Text[0].MaxWidthPixels = (int)(190*fIPadSacle);
				// Unused labels are parked at y 10000 for the same reason. Their text from an
				// earlier step stays set but sits outside the layout.
				Comment_Trans[1].localPosition = new Vector3( 10 ,10000,  0.7f);
				Comment_Trans[2].localPosition = new Vector3( 120,10000, 0.7f);
			}
			break;
		case 3:
			{
				CommentImage_Render[0].material.mainTexture =  Resources.Load("tutorial/image/commentLAttack" , typeof(Texture2D)) as Texture2D;
				CommentImage_Trans[0].localScale = new Vector3(313.3f*fIPadSacle,1,170.6f*fIPadSacle);
				// The offset here is counted from the right edge only, without the extra resVec.y
				// term used in step 1.
				CommentImage_Trans[0].localPosition = new Vector3( Screen.width-325*resVec.x-Screen.width/2.0f +313.3f*fIPadSacle*0.5f, -Screen.height + 249*resVec.y+Screen.height/2.0f-170.6f*fIPadSacle*0.5f, 0.8f);
				
				CommentImage_Trans[1].localPosition = new Vector3( 20+10 ,1000+5,  0.8f);
				CommentImage_Trans[2].localPosition = new Vector3( 140-20,1000, 0.8f);
				
				Comment_Trans[0].localPosition = new Vector3( Screen.width-353*resVec.x-Screen.width/2.0f +313.3f*fIPadSacle*0.5f, -Screen.height + 291*resVec.y+Screen.height/2.0f-170.6f*fIPadSacle*0.5f, 0.7f);
				Comment_Text[0].MaxWidthPixels = (int)(240*fIPadSacle);
				Comment_Trans[1].localPosition = new Vector3( 10 ,10000,  0.7f);
				Comment_Trans[2].localPosition = new Vector3( 120,10000, 0.7f);
			}
			break;
		case 4:
			{
				CommentImage_Render[0].material.mainTexture =  Resources.Load("tutorial/image/commentLAttack" , typeof(Texture2D)) as Texture2D;
				CommentImage_Trans[0].localScale = new Vector3(313.3f*fIPadSacle,1,170.6f*fIPadSacle);
				// Same image and scale as step 3, placed 345 design pixels in from the right with
				// its top edge 194 above the bottom.
				CommentImage_Trans[0].localPosition = new Vector3( Screen.width-345*resVec.x-Screen.width/2.0f +313.3f*fIPadSacle*0.5f, -Screen.height + 194*resVec.y+Screen.height/2.0f-170.6f*fIPadSacle*0.5f, 0.8f);
				
				CommentImage_Trans[1].localPosition = new Vector3( 20+10 ,1000+5,  0.8f);
				CommentImage_Trans[2].localPosition = new Vector3( 140-20,1000, 0.8f);
				
				Comment_Trans[0].localPosition = new Vector3( Screen.width-369*resVec.x-Screen.width/2.0f +313.3f*fIPadSacle*0.5f, -Screen.height + 237*resVec.y+Screen.height/2.0f-170.6f*fIPadSacle*0.5f, 0.7f);
				Comment_Text[0].MaxWidthPixels = (int)(240*fIPadSacle);
				Comment_Trans[1].localPosition = new Vector3( 10 ,10000,  0.7f);
				Comment_Trans[2].localPosition = new Vector3( 120,10000, 0.7f);
			}
			break;
		case 5:
			{
				// Step 5 measures y down from the top of the screen by adding Screen.height / 2,
				// rather than up from the bottom. The half-size shift uses 313.3 by 170.6 for both
				// images and both labels.
				CommentImage_Render[0].material.mainTexture =  Resources.Load("tutorial/image/commentGage" , typeof(Texture2D)) as Texture2D;
				CommentImage_Trans[0].localScale = new Vector3(333.3f*fIPadSacle,1,133.3f*fIPadSacle);
				CommentImage_Trans[0].localPosition = new Vector3(154*resVec.x -Screen.width/2.0f +313.3f*fIPadSacle*0.5f, 23*resVec.y+Screen.height/2.0f-170.6f*fIPadSacle*0.5f, 0.8f);
				
				CommentImage_Render[1].material.mainTexture =  Resources.Load("tutorial/image/commentSuerArt" , typeof(Texture2D)) as Texture2D;
				CommentImage_Trans[1].localScale = new Vector3(385*fIPadSacle,1,133.3f*fIPadSacle);
				CommentImage_Trans[1].localPosition = new Vector3( 119*resVec.x-Screen.width/2.0f +313.3f*fIPadSacle*0.5f,  -127*resVec.y+Screen.height/2.0f-170.6f*fIPadSacle*0.5f, 0.8f);
				
				CommentImage_Trans[2].localPosition = new Vector3( 20+100 ,1000, 0.8f);
				
				Comment_Trans[0].localPosition = new Vector3( 184*resVec.x-Screen.width/2.0f +313.3f*fIPadSacle*0.5f, 3*resVec.y+Screen.height/2.0f-170.6f*fIPadSacle*0.5f, 0.7f);
				Comment_Text[0].MaxWidthPixels = (int)(250*fIPadSacle);
			
				Comment_Trans[1].localPosition = new Vector3( 165*resVec.x-Screen.width/2.0f +313.3f*fIPadSacle*0.5f,  -143*resVec.y+Screen.height/2.0f-170.6f*fIPadSacle*0.5f, 0.7f);
				Comment_Text[1].MaxWidthPixels = (int)(280*fIPadSacle);
			
				Comment_Trans[2].localPosition = new Vector3( 20+100,10000, 0.7f);
			}
			break;
			
		case 6:
			{
				// Steps 6 and 7 show only text. The label positions are fixed unscaled values
				// around the centre, and only their wrap widths follow fIPadSacle.
				CommentImage_Trans[0].localPosition = new Vector3( 0 ,10000,  0.8f);
				CommentImage_Trans[1].localPosition = new Vector3( 0 ,10000,  0.8f);
				CommentImage_Trans[2].localPosition = new Vector3( 20+100 ,1000, 0.8f);
				
				Comment_Trans[0].localPosition = new Vector3( 0 ,40,  0.7f);
				Comment_Text[0].MaxWidthPixels = (int)(480*fIPadSacle);
				Comment_Trans[1].localPosition = new Vector3( 0 ,-10,  0.7f);
				Comment_Text[1].MaxWidthPixels = (int)(430*fIPadSacle);
				Comment_Trans[2].localPosition = new Vector3( 0 ,-60, 0.7f);
				Comment_Text[2].MaxWidthPixels = (int)(430*fIPadSacle);
			}
			break;
		case 7:
			{
				CommentImage_Trans[0].localPosition = new Vector3( 0 ,10000,  0.8f);
				CommentImage_Trans[1].localPosition = new Vector3( 0 ,10000,  0.8f);
				CommentImage_Trans[2].localPosition = new Vector3( 20+100 ,1000, 0.8f);
				
				Comment_Trans[0].localPosition = new Vector3( 0 ,0,  0.7f);
				Comment_Text[0].MaxWidthPixels =(int)(400*fIPadSacle);
				// Starts the blink in FixedUpdate, which from now on overrides the first label's
				// position set just above.
				bisSwitch =true;
				Comment_Trans[1].localPosition = new Vector3( 50 ,100000,  0.7f);
				Comment_Trans[2].localPosition = new Vector3( 20+100 ,10000, 0.7f);
			}
			break;
		case 8:
			// Step 8 tears the overlay down; afterwards the arrays refer to destroyed objects, so
			// a further Update_TipIndex would reach them.
			Delete_Object();
			break;
		}
	}
	
	/// <summary>
	/// Pad layout in fixed pixel values, used when bIsPad is set and bisAD is not. Unlike the AD
	/// layout it does not call SetResolution, so steps 1 to 5 come out the same size on every
	/// screen. Steps 6 and 7 still scale text widths by fIPadSacle.
	/// </summary>
	public void Update_IPad_Rendering(int _index )
	{		
		// Wrap width for the step 2 label; the other steps use literal widths.
		float fSacle = 300;
		
		switch(_index)
		{
		case 1:  // IPad 
		{
			// As in the AD layout, only step 1 enables the background and image renderers.
			BlackBG_Render.enabled = true;
			CommentImage_Render[0].material.mainTexture =  Resources.Load("tutorial/image/commentArrow" , typeof(Texture2D)) as Texture2D;
			CommentImage_Trans[0].localScale = new Vector3( 324,1,  338.9f);
			CommentImage_Trans[0].localPosition = new Vector3( -345,-125,0.8f);
			CommentImage_Render[0].enabled = true;
			
			CommentImage_Render[1].material.mainTexture =  Resources.Load("tutorial/image/commentLAttack" , typeof(Texture2D)) as Texture2D;
			CommentImage_Trans[1].localScale = new Vector3(  445,1,  226);
			CommentImage_Trans[1].localPosition = new Vector3( 141.9f,-231,0.8f);
			CommentImage_Render[1].enabled = true;
			
			CommentImage_Render[2].material.mainTexture =  Resources.Load("tutorial/image/commentSpAttack" , typeof(Texture2D)) as Texture2D;
			CommentImage_Trans[2].localScale = new Vector3(  358.9f,1,  293.6f);
			CommentImage_Trans[2].localPosition = new Vector3(  257,-118.5f,0.8f);
			CommentImage_Render[2].enabled = true;
			
			Comment_Trans[0].localPosition = new Vector3(-343.97f,-2.4f,0.7f);
			Comment_Text[0].MaxWidthPixels = 250;
			
			Comment_Trans[1].localPosition = new Vector3(108.7f,-174.8f,0.7f);
			Comment_Text[1].MaxWidthPixels = 300;
			
			Comment_Trans[2].localPosition = new Vector3(260,-39.26f,0.7f);
			Comment_Text[2].MaxWidthPixels = 320;
		}
		break;
		case 2:
		{
			CommentImage_Render[0].material.mainTexture =  Resources.Load("tutorial/image/commentDash" , typeof(Texture2D)) as Texture2D;
			CommentImage_Trans[0].localScale = new Vector3( 329,1,268);
			CommentImage_Trans[0].localPosition = new Vector3( -344.4f,-160.2f,0.8f);
			CommentImage_Trans[1].localPosition = new Vector3( 20+10 ,1000+5,  0.8f);
			CommentImage_Trans[2].localPosition = new Vector3( 140-20,1000, 0.8f);
			
			Comment_Trans[0].localPosition = new Vector3(-336.4f, -97.3f ,0.7f);
			Comment_Text[0].MaxWidthPixels = (int)fSacle;

			Comment_Trans[1].localPosition = new Vector3( 10 ,10000,  0.7f);
			Comment_Trans[2].localPosition = new Vector3( 120,10000, 0.7f);
		}
		break;
		case 3:
		{
			CommentImage_Render[0].material.mainTexture =  Resources.Load("tutorial/image/commentLAttack" , typeof(Texture2D)) as Texture2D;
			CommentImage_Trans[0].localScale = new Vector3( 470 ,1,256);
			CommentImage_Trans[0].localPosition = new Vector3(230,-219.8f,0.8f);
			
			CommentImage_Trans[1].localPosition = new Vector3( 30 ,1000+5,  0.8f);
			CommentImage_Trans[2].localPosition = new Vector3( 140-20,1000, 0.8f);
			
			Comment_Trans[0].localPosition = new Vector3(190,-152.9f,0.7f);
			Comment_Text[0].MaxWidthPixels =  350;
				
			Comment_Trans[1].localPosition = new Vector3( 10 ,10000,  0.7f);
			Comment_Trans[2].localPosition = new Vector3( 120,10000, 0.7f);
		}
		break;
		case 4:
		{
			CommentImage_Render[0].material.mainTexture =  Resources.Load("tutorial/image/commentLAttack" , typeof(Texture2D)) as Texture2D;
			CommentImage_Trans[0].localScale = new Vector3( 470,1,256);
			CommentImage_Trans[0].localPosition = new Vector3( 251,-138.7f,0.8f);
			
			CommentImage_Trans[1].localPosition = new Vector3( 211.1f ,1000,  0.8f);
			CommentImage_Trans[2].localPosition = new Vector3( 140-20,1000, 0.8f);
			
			Comment_Trans[0].localPosition = new Vector3(211.1f,-75,0.7f);
			Comment_Text[0].MaxWidthPixels =  350;
			
			Comment_Trans[1].localPosition = new Vector3( 10 ,10000,  0.7f);
			Comment_Trans[2].localPosition = new Vector3( 120,10000, 0.7f);
		}
		break;
		case 5:
		{
			CommentImage_Render[0].material.mainTexture =  Resources.Load("tutorial/image/commentGage" , typeof(Texture2D)) as Texture2D;
			CommentImage_Trans[0].localScale = new Vector3(571,1,256);
			CommentImage_Trans[0].localPosition = new Vector3( 0,253.9f,0.8f);
			
			CommentImage_Render[1].material.mainTexture =  Resources.Load("tutorial/image/commentSuerArt" , typeof(Texture2D)) as Texture2D;
			CommentImage_Trans[1].localScale = new Vector3(675,1,260);
			CommentImage_Trans[1].localPosition = new Vector3( 24.3f,  -62.7f,0.8f);
			
			CommentImage_Trans[2].localPosition = new Vector3( 20+100 ,1000, 0.8f);
			
			Comment_Trans[0].localPosition = new Vector3( 55 ,215.51f,   0.7f);
			Comment_Text[0].MaxWidthPixels =  430;
			
			Comment_Trans[1].localPosition = new Vector3( 102.7f,  -98.6f,0.7f);
			Comment_Text[1].MaxWidthPixels =  480;
			
			Comment_Trans[2].localPosition = new Vector3( 20+100,10000, 0.7f);
		}
		break;
		case 6:
		{
			CommentImage_Trans[0].localPosition = new Vector3( 0 ,10000,  0.8f);
			CommentImage_Trans[1].localPosition = new Vector3( 0 ,10000,  0.8f);
			CommentImage_Trans[2].localPosition = new Vector3( 120,1000, 0.8f);
			
			Comment_Trans[0].localPosition = new Vector3( 0 ,40,  0.7f);
			Comment_Text[0].MaxWidthPixels = (int)(480*fIPadSacle);
			Comment_Trans[1].localPosition = new Vector3( 0 ,-10,  0.7f);
			Comment_Text[1].MaxWidthPixels = (int)(430*fIPadSacle);
			Comment_Trans[2].localPosition = new Vector3( 0 ,-60, 0.7f);
			Comment_Text[2].MaxWidthPixels = (int)(430*fIPadSacle);
		}
		break;
		case 7:
		{
			CommentImage_Trans[0].localPosition = new Vector3( 0 ,10000,  0.8f);
			CommentImage_Trans[1].localPosition = new Vector3( 0 ,10000,  0.8f);
			CommentImage_Trans[2].localPosition = new Vector3( 120,1000, 0.8f);
			
			Comment_Trans[0].localPosition = new Vector3( 0 ,0,   0.7f);
			Comment_Text[0].MaxWidthPixels = (int)(400*fIPadSacle);
			bisSwitch =true;
			
			Comment_Trans[1].localPosition = new Vector3( 50 ,100000,  0.7f);
			Comment_Trans[2].localPosition = new Vector3( 120,10000, 0.7f);
		}
		break;
		case 8:
			Delete_Object();
			break;
		}

	}
	
	/// <summary>
	/// Phone layout, reached when bIsPad is false. Positions and sizes are design values around the
	/// screen centre multiplied by fIPadSacle, which is at most 1 when the screen is 480 wide or
	/// less. At 480 by 320 the scale is 1, so the step 1 arrow is 229 by 237 and sits at (-120,
	/// -25).
	/// </summary>
	public void Update_IPhone_Rendering(int _index )
	{
		// Fixed wrap width for the step 2 label, not scaled by fIPadSacle.
		float fIphoneSacle = 170;
		
		switch(_index)
		{
		case 1:  // IPhone
		{
			BlackBG_Render.enabled = true;
			CommentImage_Render[0].material.mainTexture =  Resources.Load("tutorial/image/commentArrow" , typeof(Texture2D)) as Texture2D;
			CommentImage_Trans[0].localScale = new Vector3(229*fIPadSacle,1,237*fIPadSacle);
			
			// Unlike the other items, this position scales x and y separately by width/480 and
			// height/320, so it stretches with the screen's aspect ratio.
			CommentImage_Trans[0].localPosition = 
				new Vector3(-120*Screen.width/480.0f,-25*Screen.height/320.0f,0.8f);
			CommentImage_Render[0].enabled = true;
			
			CommentImage_Render[1].material.mainTexture =  Resources.Load("tutorial/image/commentLAttack" , typeof(Texture2D)) as Texture2D;
			CommentImage_Trans[1].localScale = new Vector3( 249*fIPadSacle,1,144*fIPadSacle);			
			
			CommentImage_Trans[1].localPosition = 
				new Vector3( 40 * fIPadSacle
				,(-85) * fIPadSacle,0.8f);
			CommentImage_Render[1].enabled = true;

			CommentImage_Render[2].material.mainTexture =  Resources.Load("tutorial/image/commentSpAttack" , typeof(Texture2D)) as Texture2D;
			CommentImage_Trans[2].localScale = new Vector3( 235*fIPadSacle,1,172*fIPadSacle);			
			
			CommentImage_Trans[2].localPosition = 
				new Vector3( 120 * fIPadSacle
				,(-10) * fIPadSacle
				,0.8f);
			CommentImage_Render[2].enabled = true;
			
			Comment_Trans[0].localPosition = 
				new Vector3((-120) * fIPadSacle,(60) * fIPadSacle,0.7f);
				Comment_Text[0].MaxWidthPixels = (int)(200*fIPadSacle);
			
			// The labels are placed in the order 0, 2, 1; each assignment is independent, so the
			// order has no effect on the result.
			Comment_Trans[2].localPosition = new Vector3( 20 * fIPadSacle
				,(-45) * fIPadSacle,0.7f);
				Comment_Text[2].MaxWidthPixels = (int)(190*fIPadSacle) ;
			
			Comment_Trans[1].localPosition = new Vector3( 120 * fIPadSacle
				,(40) * fIPadSacle,0.7f);
				Comment_Text[1].MaxWidthPixels = (int)(190*fIPadSacle);

		}
		break;
		case 2:
		{
			CommentImage_Render[0].material.mainTexture =  Resources.Load("tutorial/image/commentDash" , typeof(Texture2D)) as Texture2D;
			CommentImage_Trans[0].localScale = new Vector3( 
				193*fIPadSacle,1,157*fIPadSacle);			
			
			CommentImage_Trans[0].localPosition 
					= new Vector3( (-110) * fIPadSacle
				,(-60) * fIPadSacle,0.8f);
			
			CommentImage_Trans[1].localPosition = new Vector3( 20+10 ,1000+5,  0.8f);
			CommentImage_Trans[2].localPosition = new Vector3( 140-20,1000, 0.8f);
			
			Comment_Trans[0].localPosition = new Vector3( 
				(-110) * fIPadSacle
				,(-20) * fIPadSacle,0.7f);
			Comment_Text[0].MaxWidthPixels = (int)fIphoneSacle;
			
			Comment_Trans[1].localPosition = new Vector3( 10 ,10000,  0.7f);
			Comment_Trans[2].localPosition = new Vector3( 120,10000, 0.7f);
		}
		break;        
			case 3:
		{
			// Steps 3 and 4 use the commentSpAttack image here, where both pad layouts use
			// commentLAttack.
			CommentImage_Render[0].material.mainTexture =  Resources.Load("tutorial/image/commentSpAttack" , typeof(Texture2D)) as Texture2D;
			CommentImage_Trans[0].localScale = new Vector3( 274*fIPadSacle,1,183*fIPadSacle);			
			
			CommentImage_Trans[0].localPosition = 
				new Vector3( 20 * fIPadSacle
				,(-24) * fIPadSacle,0.8f);
			
			CommentImage_Trans[1].localPosition = new Vector3( 20+10 ,1000+5,  0.8f);
			CommentImage_Trans[2].localPosition = new Vector3( 140-20,1000, 0.8f);
			
			Comment_Trans[0].localPosition = 
				new Vector3( 20 * fIPadSacle
				,(21) * fIPadSacle,0.7f);
			Comment_Text[0].MaxWidthPixels = (int)(240*fIPadSacle);
			Comment_Trans[1].localPosition = new Vector3( 10 ,10000,  0.7f);
			Comment_Trans[2].localPosition = new Vector3( 120,10000, 0.7f);
		}
		break;
		case 4:
		{
			CommentImage_Render[0].material.mainTexture =  Resources.Load("tutorial/image/commentSpAttack" , typeof(Texture2D)) as Texture2D;
			CommentImage_Trans[0].localScale = new Vector3( 274*fIPadSacle,1,183*fIPadSacle);			
			
			CommentImage_Trans[0].localPosition = 
				new Vector3( (70) * fIPadSacle
				,20 * fIPadSacle,0.8f);
			
			CommentImage_Trans[1].localPosition = new Vector3( 20+10,1000+5,  0.8f);
			CommentImage_Trans[2].localPosition = new Vector3( 140-20,1000, 0.8f);
			
			Comment_Trans[0].localPosition = 
				new Vector3( (70) * fIPadSacle
				,(65) * fIPadSacle,0.7f);
				Comment_Text[0].MaxWidthPixels =(int)(240*fIPadSacle);
			
			Comment_Trans[1].localPosition = new Vector3( 10 ,10000,  0.7f);
			Comment_Trans[2].localPosition = new Vector3( 120,10000, 0.7f);
		}
		break;
		case 5:
		{
			CommentImage_Render[0].material.mainTexture =  Resources.Load("tutorial/image/commentGage" , typeof(Texture2D)) as Texture2D;
			CommentImage_Trans[0].localScale = new Vector3(335*fIPadSacle,1,150*fIPadSacle);			
			
			CommentImage_Trans[0].localPosition = 
				new Vector3( 50*fIPadSacle
				,(90) * fIPadSacle,0.8f);
			
			CommentImage_Render[1].material.mainTexture =  Resources.Load("tutorial/image/commentSuerArt" , typeof(Texture2D)) as Texture2D;
			CommentImage_Trans[1].localScale = new Vector3( 396*fIPadSacle,1,153*fIPadSacle);			
			
			CommentImage_Trans[1].localPosition = 
				new Vector3( 40 * fIPadSacle
				,(-60) * fIPadSacle
				,0.8f);
			CommentImage_Trans[2].localPosition = new Vector3( (20+100) ,(1000),   0.8f);
			
			Comment_Trans[0].localPosition = 
				new Vector3( (80)*fIPadSacle
				,(65)*fIPadSacle,0.7f);
				Comment_Text[0].MaxWidthPixels = (int)(240*fIPadSacle);
			
			Comment_Trans[1].localPosition = new Vector3( (90)*fIPadSacle
				,(-80)*fIPadSacle,0.7f);
				Comment_Text[1].MaxWidthPixels = (int)(250*fIPadSacle);
			
			Comment_Trans[2].localPosition = new Vector3( (20+100),(10000),   0.7f);
		}
		break;
		case 6:
		{
			CommentImage_Trans[0].localPosition = new Vector3( 0 ,10000,  0.8f);
			CommentImage_Trans[1].localPosition = new Vector3( 0 ,10000,  0.8f);
			CommentImage_Trans[2].localPosition = new Vector3( 120,1000, 0.8f);
			
			Comment_Trans[0].localPosition = new Vector3( 0 ,40,  0.7f);
			Comment_Text[0].MaxWidthPixels = (int)(480*fIPadSacle);
				Comment_Trans[1].localPosition = new Vector3( 0 ,-10,  0.7f);
				Comment_Text[1].MaxWidthPixels = (int)(430*fIPadSacle);
				Comment_Trans[2].localPosition = new Vector3( 0 ,-60, 0.7f);
				Comment_Text[2].MaxWidthPixels = (int)(430*fIPadSacle);
		}
		break;
		case 7:
		{
			CommentImage_Trans[0].localPosition = new Vector3( 0 ,10000,  0.8f);
			CommentImage_Trans[1].localPosition = new Vector3( 0 ,10000,  0.8f);
			CommentImage_Trans[2].localPosition = new Vector3( 120,1000, 0.8f);

			bisSwitch =true;
			Comment_Trans[0].localPosition = new Vector3( 0 ,0,  0.7f);
			Comment_Text[0].MaxWidthPixels = (int)(400*fIPadSacle);
			Comment_Trans[1].localPosition = new Vector3( 50 ,100000,  0.7f);
			Comment_Trans[2].localPosition = new Vector3( 120,10000, 0.7f);
		}
		break;
		case 8:
			Delete_Object();
			break;
		}

	}
	
	/// <summary>
	/// Entry point for each tutorial step: it writes the text first, then applies the layout that
	/// matches the flags. It needs Start to have run, because Create_Object builds the arrays that
	/// both methods index. Index 8 has no text case and goes straight to teardown in each layout.
	/// </summary>
	public void Update_TipIndex(int _index )
	{
		Update_Comment(_index);
		if(bIsPad)
		{
			if(bisAD)
				Update_AD_Rendering(_index );
			else
				Update_IPad_Rendering(_index );
		}
		else
		{
			Update_IPhone_Rendering(_index );
		}
	}
	
	/// <summary>
	/// Update_Resolution must run before Create_Object because the label font size is computed from
	/// fIPadSacle. bIsStart is set last, once the objects exist.
	/// </summary>
	public void Start()
	{
		Update_Resolution();
		Create_Object();
		bIsStart = true;
	}
	
	/// <summary>
	/// While bisSwitch is on, this flips bIsStart once per second of level time. The first label
	/// moves between y 1000 and y 0.9, giving a blink with a two-second period. Because it runs
	/// every fixed step, it overrides any other position given to that label. In both phases the
	/// label sits at depth 0.9, the same depth as the background.
	/// </summary>
	public void FixedUpdate()
	{
		if(bisSwitch)
		{
			if(Time.timeSinceLevelLoad > Time_Count)
			{
				// Scheduling from the current time rather than adding 1 to Time_Count means that
				// after a long gap there is one flip, not a burst of catch-up flips.
				Time_Count = Time.timeSinceLevelLoad +1.0f;
				bIsStart = !bIsStart;
			}
		}
		
		if(bisSwitch && bIsStart)
			Comment_Trans[0].localPosition = new Vector3( 0 ,1000,  0.9f);
		else if(bisSwitch)
			Comment_Trans[0].localPosition = new Vector3( 0 ,0.9f,  0.9f);
	}
	
	/// <summary>
	/// Builds the background, three labels and three image quads under this transform on layer 8,
	/// all hidden at first. The background and images are hidden by disabled renderers, the labels
	/// by a y of 100000. The quads use the plane_s mesh scaled on x and z, and the rotation of 90,
	/// 180, 0 turns that flat mesh to face along z.
	/// </summary>
	public void Create_Object()
	{
		MeshFilter Fil = null;
		
		Quaternion pQuaternion = new Quaternion();
		pQuaternion.eulerAngles = new Vector3(90,180,0);
		
		BlackBG = new GameObject();
		BlackBG.name = ("BlackBG");
		BlackBG.layer = 8;
		BlackBG_Trans = BlackBG.transform;
		BlackBG_Trans.parent = transform;
		
		BlackBG.AddComponent(typeof(MeshFilter));
		Fil = (MeshFilter)BlackBG.GetComponent(typeof(MeshFilter));
		Fil.mesh = Resources.Load("plane_s" , typeof(Mesh)) as Mesh;
		
		BlackBG.AddComponent(typeof(MeshRenderer)); 
		BlackBG_Render = (MeshRenderer)BlackBG.GetComponent(typeof(MeshRenderer));
		BlackBG_Render.enabled =false;
		
		// Reading material on a renderer gives it its own material instance, so a texture set on
		// one quad does not change the others.
		BlackBG_Render.material.mainTexture = Resources.Load("tutorial/image/Black_mask_40" , typeof(Texture2D)) as Texture2D;
		BlackBG_Render.material.shader = Shader.Find("Particles/Alpha Blended");
		// Scaled to the full screen in pixels at creation time; this method sets no later update
		// if the screen size changes.
		BlackBG_Trans.localScale = new Vector3(Screen.width,1,Screen.height);
		BlackBG_Trans.localPosition = new Vector3(0,0, 0.9f);
		BlackBG_Trans.localRotation = pQuaternion;
		
		Comment = new GameObject[3];
		Comment_Trans = new Transform[3];
		Comment_Text = new SysFontText[3];
		
		for(int count=0; count<Comment.Length;++count)
		{
			Comment[count] = new GameObject();
			Comment[count].AddComponent("SysFontText");
			Comment_Trans[count] = Comment[count].transform;
			Comment[count].name = "Comment"+count;
			Comment[count].layer = 8;
			Comment_Trans[count].parent = transform;
			Comment_Text[count] = Comment[count].GetComponent("SysFontText") as SysFontText;
			// Font size follows the resolution ratio: at 1024 by 768, 14 * 2.133 truncates to 29.
			Comment_Text[count].FontSize = (int)(14*fIPadSacle);
			Comment_Text[count].Alignment = SysFont.Alignment.Center;
			Comment_Trans[count].localPosition = new Vector3(0,100000,  0.9f);
		}
		
		// Setting bisAD here sends pad-size screens to Update_AD_Rendering rather than
		// Update_IPad_Rendering.
		bisAD = true;
		
		CommentImage = new GameObject[3];
		CommentImage_Trans = new Transform[3];
		CommentImage_Render = new MeshRenderer[3];
		
		for(int count = 0; count<CommentImage.Length; ++count)
		{
			CommentImage[count] = new GameObject();
			CommentImage[count].AddComponent(typeof(MeshFilter));
			CommentImage[count].AddComponent(typeof(MeshRenderer));
			CommentImage[count].layer = 8;
			
			CommentImage[count].name = "CommentImage"+count;
			CommentImage_Trans[count] = CommentImage[count].transform;
			CommentImage_Trans[count].parent = transform;
			Fil = (MeshFilter)CommentImage[count].GetComponent(typeof(MeshFilter));
			Fil.mesh = Resources.Load("plane_s" , typeof(Mesh)) as Mesh;
			CommentImage_Render[count] = (MeshRenderer)CommentImage[count].GetComponent("MeshRenderer");
			CommentImage_Render[count].enabled = false;
			// Initial texture, position and size; each step sets the texture and scale for the
			// images it shows.
			CommentImage_Render[count].material.mainTexture =  Resources.Load("gui/common/yes1" , typeof(Texture2D)) as Texture2D;
			CommentImage_Render[count].material.shader = Shader.Find("Particles/Alpha_Blended2");
			pQuaternion.eulerAngles = new Vector3(90,180,0);
			CommentImage_Trans[count].localRotation = pQuaternion;
			CommentImage_Trans[count].localPosition = new Vector3(53,-31, 0.8f);
			CommentImage_Trans[count].localScale = new Vector3(28,1,28);
		}
		

	}
	/// <summary>
	/// Writes the text for step _index into the three labels. It picks Korean or Japanese only when
	/// the "Language" preference holds exactly "korean" or "japanese", and English for any other
	/// value, including an unset preference. Steps that fill fewer than three labels leave the old
	/// text in the others, and the layouts move those labels out of the way.
	/// </summary>
	public void Update_Comment(int _index )
	{
		if(PlayerPrefs.GetString("Language") == "korean")
		{
			switch(_index)
			{
			case 1:
			Comment_Text[0].Text = "화살표의 방향으로 이동합니다.";
			Comment_Text[1].Text = "이 버튼을 누르면 손과 발을 이용한 공격합니다.";
			Comment_Text[2].Text = "이 버튼을 누르면 권총을 발사합니다.";
			break;
			case 2:
			Comment_Text[0].Text = "피하고자 하는 방향으로 두 번 누르세요.";
			break;
			case 3:
			Comment_Text[0].Text = "샷건을 발사하면 적의 방어를 해제할 수 있습니다. 사용후 재사용 대기시간이 있습니다.";
			break;
			case 4:
			Comment_Text[0].Text = "기관총을 발사하면 다수의 적을 관통을 할 수 있습니다. 사용후 재사용 대기시간이 있습니다.";
			break;
			case 5:
			Comment_Text[0].Text = "적에게 피해를 줄때마다 게이지가 증가합니다. 게이지가 다 차면 특수공격을 사용할 수 있습니다.";
			Comment_Text[1].Text = "해당 방향으로 드래그 하면 특수공격을 사용할 수 있습니다.\n↑ : 특수공격A(전체공격),\n← 또는 → : 특수공격B(집중공격)";
			break;
			case 6:
			Comment_Text[0].Text = "본 스테이지는 시스템 체험을 위해 업그레이드 최종단계로 진행됩니다.";
			Comment_Text[1].Text = "이후 스테이지부터는 정상적인 상태로 진행됩니다.";
			Comment_Text[2].Text = "상점을 이용해 업그레이드 해주시기 바랍니다.";
			break;
			case 7:
			Comment_Text[0].Text = "화면을 누르면 게임을 시작합니다.";
			break;
			}
		}
		else if(PlayerPrefs.GetString("Language") == "japanese")
		{
			switch(_index)
			{
			case 1:
			Comment_Text[0].Text = "矢印の方向に移動します。";
			Comment_Text[1].Text = "このボタンを押すとパンチとキックで攻撃します。";
			Comment_Text[2].Text = "このボタンを押すと拳銃で攻撃します。";
			break;
			case 2:
			Comment_Text[0].Text = "避ける方向に2回押します。";
			break;
			case 3:
			Comment_Text[0].Text = "ショットガンで敵の防御を解除出来ます。 使用後はクールタイムがあります。";
			break;
			case 4:
			Comment_Text[0].Text = "マシンガンで複数の敵を攻撃します。 使用後はクールタイムがあります。";
			break;
			case 5:
			Comment_Text[0].Text = "このゲージは攻撃するたびに上昇します。 ゲージが一杯になると特殊攻撃が出来ます。";
			Comment_Text[1].Text = "特定の方向にドラッグすると、特殊攻撃を開始します。\n↑：特殊攻撃Ａ（全体攻撃,\n ←又は→：特殊攻撃Ｂ（集中攻撃）";
			break;
			case 6:
			Comment_Text[0].Text = "本ステージではチュートリアルのため、アップグレード最終段階を使用します。";
			Comment_Text[1].Text = "チュートリアルが終わると、通常の状態に戻ります。";
			Comment_Text[2].Text = "ショップを利用してアップグレードして下さい。";
			break;
			case 7:
			Comment_Text[0].Text = "画面とタッチするとゲームが開始されます。";
			break;
			}
			
		}
		else
		{
			switch(_index)
			{
			case 1:  
			Comment_Text[0].Text = "Move in to the direction of the arrow.";
			Comment_Text[1].Text = "Pressing the button will launch a punch or kick attack.";
			Comment_Text[2].Text = "Pressing the button will fire the pistol.";
			break;
			case 2:
			Comment_Text[0].Text = "Press two times at the point you want to avoid.";
			break;
			case 3:
			Comment_Text[0].Text = "Fire the shotgun to deactivate the attack. After use, there is idling for reuse.";
			break;
			case 4:
			Comment_Text[0].Text = "Machine gun attack fires through many enemies. After use,  there is idling for reuse.";
			break;
			case 5:
			Comment_Text[0].Text = "The gauge increases every time the enemy takes damage. You can initiate a special attack when the gauge is full.";
			Comment_Text[1].Text = "Drag in the desired direction and use for a special attack. \n↑ : Special Attack A (Full attack)\n ← → : Special Attack B (Converging attack)";
			break;
			case 6:
			Comment_Text[0].Text = "This stage will be progressed at the highest upgrade level.  ";
			Comment_Text[1].Text = "Stages after will be progressed normally. ";
			Comment_Text[2].Text = "Go to Shop to upgrade. ";
			break;
			case 7:
			Comment_Text[0].Text = "To begin the game by pressing.";
			break;
			
			}
		}
	}
	
	/// <summary>
	/// Destroys the background, the labels and images, then this component's own game object.
	/// Destroy takes effect at the end of the frame, so the objects still exist for the rest of
	/// this one. The loop uses Comment.Length for both arrays, which Create_Object makes the same
	/// size of three.
	/// </summary>
	public void Delete_Object()
	{
		int count =0;
		
		Destroy(BlackBG);
		for(count=0; count< Comment.Length; ++count)
		{
			Destroy(Comment[count]);
			Destroy(CommentImage[count]);
		}
			
		// Asks Unity to unload loaded assets that are no longer referenced, such as the tutorial
		// textures.
		Resources.UnloadUnusedAssets();
		Destroy(this.gameObject);
	}
}

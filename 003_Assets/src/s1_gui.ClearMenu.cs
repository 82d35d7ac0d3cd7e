/*
 * Draws a stage-clear screen with Unity's immediate-mode GUI. It has a results list that adds one
 * label per second of claer_time, and a Next/Retry bar that slides in, waits for a tap and slides
 * out. ShowClearMenu_IPad is driven by fMenuTime, bMenuIN and bMenuOut. It resets fMenuTime only
 * when the slide-in ends, and when the slide-out ends it sets bGoStore, zeroes fEffect_Alpha and
 * clears bMainStage_Clear. Both Show_Menu_Ani methods read claer_time, and after eight seconds
 * they set bMainStage_ani, clear clearmenu_ani_check and reset claer_time. GUI.DrawTexture and
 * GUI.Button only work inside OnGUI, so these methods must be called from there on each GUI pass.
 */
using UnityEngine;

public partial class s1_gui : MonoBehaviour
{
	
	/// <summary>
	/// Draws the Retry group on the left and the Next group on the right, then tests two invisible
	/// tap areas. fMenuTime_x is the horizontal offset of the Next group and fMenuTime_y is the
	/// horizontal offset of the Retry group; both scale with fIPadSacle.x. The state is picked from
	/// bMenuIN first and then bMenuOut. This method only reads fMenuTime, except for the reset to 0
	/// at the end of the slide-in.
	/// </summary>
	public virtual void ShowClearMenu_IPad()
	{
		switch (bMenuIN)
		{
		case true:
			{
				float fMenuTime_x = 0;
				float fMenuTime_y = 0;
				
				// The slide-in has three phases: 0 to 0.5 s moves each group past its resting
				// place, 0.5 to 1 s eases it back, and 1 to 4 s holds it still. Mathf.Lerp clamps
				// t to 0..1, so each phase starts and ends exactly on its endpoints.
				switch (fMenuTime < 0.5f)
				{
				case true:
					// Example with screenScale.x 2048, fIPadSacle.x 2 and fMenuTime 0.25: t is
					// 0.5, so x = lerp(2048, 1558, 0.5) = 1803, and the Next group is halfway in
					// from the right edge.
					fMenuTime_x =Mathf.Lerp(screenScale.x, screenScale.x -(245* fIPadSacle.x), fMenuTime/0.5f); 
					// For the same example, y = lerp(-490, -10, 0.5) = -250, so the Retry group
					// comes in from off-screen left at the same rate.
					fMenuTime_y =Mathf.Lerp(-245* fIPadSacle.x, -5* fIPadSacle.x,  fMenuTime/0.5f); 
					break;
				case false:
				{
					switch (fMenuTime < 1)
					{
					case true:
						// Settles back from 245 to 220 scaled units in from the right edge. This
						// is the rest position used by the idle branch and by the tap area.
						fMenuTime_x =Mathf.Lerp(screenScale.x -(245* fIPadSacle.x), screenScale.x -(220* fIPadSacle.x), (fMenuTime-0.5f)/0.5f); 
						// Eases the Retry group from -5 back to -20 scaled units, matching the
						// idle layout below.
						fMenuTime_y =Mathf.Lerp(-5* fIPadSacle.x, -20* fIPadSacle.x,  (fMenuTime-0.5f)/0.5f); 
						break;
					case false:
						
						// Once four seconds have passed, the slide-in is marked done and the timer
						// goes back to 0, so the next slide-out phase starts counting from zero.
						// The offsets keep their initial 0 for this one frame.
						switch (fMenuTime < 4)
						{
						case true:
							fMenuTime_x = screenScale.x -(220* fIPadSacle.x);
							fMenuTime_y = -20* fIPadSacle.x;
							break;
						case false:
							bMenuIN = false;
							fMenuTime = 0;
							break;
						}
						break;
					}
				}
					break;
				}
				
				// All six rects keep the same vertical layout: backgrounds 44 units above the
				// bottom and icons and labels a little lower. Only the horizontal offsets move, so
				// the whole bar slides as a unit.
				GUI.DrawTexture(new Rect(fMenuTime_x+90*fIPadSacle.x, screenScale.y -(44*fIPadSacle.y), 148*fIPadSacle.x, 38*fIPadSacle.y),txMenu_NextBg);
				GUI.DrawTexture(new Rect(fMenuTime_y+0*fIPadSacle.x, screenScale.y -(44*fIPadSacle.y), 148*fIPadSacle.x,38*fIPadSacle.y),txMenu_RetryBg);
				GUI.DrawTexture(new Rect(fMenuTime_y+30*fIPadSacle.x, screenScale.y -(36*fIPadSacle.y), 24*fIPadSacle.x,24*fIPadSacle.y),txMenu_iConRetry);
				GUI.DrawTexture(new Rect(fMenuTime_y+55*fIPadSacle.x, screenScale.y -(31*fIPadSacle.y), 52*fIPadSacle.x,15*fIPadSacle.y),txMenu_Retry);
				GUI.DrawTexture(new Rect(fMenuTime_x+135*fIPadSacle.x, screenScale.y -(31*fIPadSacle.y), 52*fIPadSacle.x,15*fIPadSacle.y),txMenu_Next);
				GUI.DrawTexture(new Rect(fMenuTime_x+185*fIPadSacle.x, screenScale.y -(36*fIPadSacle.y), 24*fIPadSacle.x,24*fIPadSacle.y),txMenu_iConNext);
				
				break;
			}
		case false:
			// With bMenuIN false, bMenuOut picks between the resting bar and the slide-out.
			switch (bMenuOut)
			{
			case false:
			{
				float fMenuTime_x = 0;
				float fMenuTime_y = 0;
				
				// Rest positions. These equal the end values of the slide-in's second phase, so
				// the bar does not jump when the hold ends.
				fMenuTime_x = screenScale.x -(220* fIPadSacle.x);
				fMenuTime_y = -20* fIPadSacle.x;
				
				GUI.DrawTexture(new Rect(fMenuTime_x+0+90*fIPadSacle.x, screenScale.y -(44*fIPadSacle.y), 148*fIPadSacle.x, 38*fIPadSacle.y),txMenu_NextBg);
				GUI.DrawTexture(new Rect(fMenuTime_y+0, screenScale.y -(44*fIPadSacle.y), 148*fIPadSacle.x,38*fIPadSacle.y),txMenu_RetryBg);
				GUI.DrawTexture(new Rect(fMenuTime_y+30*fIPadSacle.x, screenScale.y -(36*fIPadSacle.y), 24*fIPadSacle.x,24*fIPadSacle.y),txMenu_iConRetry);
				GUI.DrawTexture(new Rect(fMenuTime_y+55*fIPadSacle.x, screenScale.y -(31*fIPadSacle.y), 52*fIPadSacle.x,15*fIPadSacle.y),txMenu_Retry);
				GUI.DrawTexture(new Rect(fMenuTime_x+135*fIPadSacle.x, screenScale.y -(31*fIPadSacle.y), 52*fIPadSacle.x,15*fIPadSacle.y),txMenu_Next);
				GUI.DrawTexture(new Rect(fMenuTime_x+185*fIPadSacle.x, screenScale.y -(36*fIPadSacle.y), 24*fIPadSacle.x,24*fIPadSacle.y),txMenu_iConNext);
			}
				break;
			case true:
			{
				float fMenuTime_x = 0;
				float fMenuTime_y = 0;
				// The slide-out first nudges the groups further out for 0.5 s, then moves them
				// off-screen by 1 s. Unlike the slide-in, this branch never resets fMenuTime.
				switch (fMenuTime < 0.5f)
				{
				case true:
					fMenuTime_x =Mathf.Lerp( (screenScale.x -(220* fIPadSacle.x)),  screenScale.x-(240*fIPadSacle.x), fMenuTime/0.5f); 
					// The end value -21.34 is not multiplied by fIPadSacle.x, unlike the other
					// offsets, so this small nudge does not change with scale.
					fMenuTime_y =Mathf.Lerp( ((-20)* fIPadSacle.x), -21.34f,  fMenuTime/0.5f); 
					break;
				case false:
				{
					switch (fMenuTime < 1)
					{
					case true:
						// Example with screenScale.x 2048, fIPadSacle.x 2 and fMenuTime 0.75: t is
						// 0.5, so x = lerp(1568, 2048, 0.5) = 1808, and y = lerp(-21.34, -490,
						// 0.5) = -255.67.
						fMenuTime_x =  Mathf.Lerp(screenScale.x -(240* fIPadSacle.x), screenScale.x, (fMenuTime-0.5f)/0.5f);
						fMenuTime_y =Mathf.Lerp(-21.34f, -245*fIPadSacle.x ,  (fMenuTime-0.5f)/0.5f); 
						break;
					case false:
						// From 1 s on, both groups stay fully off-screen, and the three state
						// changes below are repeated on every call while bMenuOut stays true.
						fMenuTime_x = screenScale.x;
						fMenuTime_y = -245*fIPadSacle.x;
						bGoStore = true;
						fEffect_Alpha = 0;
						bMainStage_Clear =false;
						break;
					}
				}
					break;
				}
				
				
				GUI.DrawTexture(new Rect(fMenuTime_x+0+90*fIPadSacle.x, screenScale.y -(44*fIPadSacle.y), 148*fIPadSacle.x, 38*fIPadSacle.y),txMenu_NextBg);
				GUI.DrawTexture(new Rect(fMenuTime_y+0, screenScale.y -(44*fIPadSacle.y), 148*fIPadSacle.x,38*fIPadSacle.y),txMenu_RetryBg);
				GUI.DrawTexture(new Rect(fMenuTime_y+30*fIPadSacle.x, screenScale.y -(36*fIPadSacle.y), 24*fIPadSacle.x,24*fIPadSacle.y),txMenu_iConRetry);
				GUI.DrawTexture(new Rect(fMenuTime_y+55*fIPadSacle.x, screenScale.y -(31*fIPadSacle.y), 52*fIPadSacle.x,15*fIPadSacle.y),txMenu_Retry);
				GUI.DrawTexture(new Rect(fMenuTime_x+135*fIPadSacle.x, screenScale.y -(31*fIPadSacle.y), 52*fIPadSacle.x,15*fIPadSacle.y),txMenu_Next);
				GUI.DrawTexture(new Rect(fMenuTime_x+185*fIPadSacle.x, screenScale.y -(36*fIPadSacle.y), 24*fIPadSacle.x,24*fIPadSacle.y),txMenu_iConNext);
				
				break;
			}
			}
			break;
		}
		
		// Because of short-circuit evaluation, GUI.Button is only called, and so only drawn and
		// hit-tested, while the bar is at rest. When the AutoMod or AIMod pref equals 1, the
		// condition is true on every call, with no tap and no button at all. The tap area starts
		// at the resting left edge of the Next group.
		if ((BinaryPref.GetInt("AutoMod") == 1 || BinaryPref.GetInt("AIMod") == 1) || (!bMenuIN && !bMenuOut && GUI.Button(new Rect(screenScale.x - 220*fIPadSacle.x, screenScale.y - 60*fIPadSacle.y, 300*fIPadSacle.x, 80*fIPadSacle.y), string.Empty, GUIStyle.none)))
		{
			bMenuOut =true;
			// Update_Sound(false, 1) runs only while bSound_Flag is set, and the flag is cleared
			// right after, so it runs once per flag even if several paths get here.
			playerbase.sound_manager.PlayFxM("click");
			
			if (bSound_Flag) {
				stage_control.Update_Sound(false,1);
				bSound_Flag = false;
			}
			
			// Index 2 is the value set by the right-hand (Next) tap area, and index 1 by the
			// left-hand (Retry) one.
			nNextGo_Index =2;
		}
		
		// This test comes after bMenuOut may have been set above, so if the right-hand branch
		// fired on this call, this one is skipped and nNextGo_Index stays 2.
		if (!bMenuIN && !bMenuOut && GUI.Button(new Rect(0, screenScale.y - 50*fIPadSacle.y, 100*fIPadSacle.x, 50*fIPadSacle.y), string.Empty, GUIStyle.none)) {
			nNextGo_Index=1;
			playerbase.sound_manager.PlayFxM("click");
			
			if (bSound_Flag) {
				stage_control.Update_Sound(false,1);
				bSound_Flag = false;
			}
			bMenuOut =true;
		}
		
		
		
	}
	
	/// <summary>
	/// Shows the clear results one line at a time, with each new label added when claer_time passes
	/// the next whole second. Textures are drawn at fixed pixel positions and their own size. This
	/// method only reads claer_time, except for the reset at the end. For example, at claer_time
	/// 4.5 the bonus score, time, life and combo labels are shown.
	/// </summary>
	public virtual void Show_Menu_Ani() {
		// The int 1 becomes alpha 1.0, so this list is always drawn fully opaque, whatever alpha
		// an earlier caller left in GUI.color.
		int nAlpha = 1;
		Color nAlphacolor = GUI.color;
		nAlphacolor.a = nAlpha;
		GUI.color = nAlphacolor;
		
		switch (claer_time <1f) {
		case true:
			GUI.DrawTexture(new Rect(20, 65, txClear_BounsScore.width, txClear_BounsScore.height),txClear_BounsScore);  
			break;
		case false:
			switch (claer_time <2f)
			{
			case true:
				GUI.DrawTexture(new Rect(20, 65, txClear_BounsScore.width, txClear_BounsScore.height),txClear_BounsScore);  
				GUI.DrawTexture(new Rect(20, 88, txClear_Time.width, txClear_Time.height),txClear_Time);  
				break;
			case false:
				switch (claer_time <3f)
				{
				case true:
					GUI.DrawTexture(new Rect(20, 65, txClear_BounsScore.width, txClear_BounsScore.height),txClear_BounsScore);  
					GUI.DrawTexture(new Rect(20, 88, txClear_Time.width, txClear_Time.height),txClear_Time);  
					GUI.DrawTexture(new Rect(20, 108, txClear_Life.width, txClear_Life.height),txClear_Life);  
					break;
				case false:
					// From 3 s to 4 s nothing new appears, which gives a one-second pause between
					// the life line and the combo line.
					switch (claer_time <4f)
					{
					case true:
						GUI.DrawTexture(new Rect(20, 65, txClear_BounsScore.width, txClear_BounsScore.height),txClear_BounsScore);  
						GUI.DrawTexture(new Rect(20, 88, txClear_Time.width, txClear_Time.height),txClear_Time);  
						GUI.DrawTexture(new Rect(20, 108, txClear_Life.width, txClear_Life.height),txClear_Life);  
						break;
					case false:
						switch (claer_time <5f)
						{
						case true:
							GUI.DrawTexture(new Rect(20, 65, txClear_BounsScore.width, txClear_BounsScore.height),txClear_BounsScore);  
							GUI.DrawTexture(new Rect(20, 88, txClear_Time.width, txClear_Time.height),txClear_Time);  
							GUI.DrawTexture(new Rect(20, 108, txClear_Life.width, txClear_Life.height),txClear_Life);   
							// The combo line sits lower at y 152, leaving a gap after the life
							// line at y 108.
							GUI.DrawTexture(new Rect(20, 152, txClear_Combo.width, txClear_Combo.height),txClear_Combo);   
							break;
						case false:
							switch (claer_time <6f)
							{
							case true:
								GUI.DrawTexture(new Rect(20, 65, txClear_BounsScore.width, txClear_BounsScore.height),txClear_BounsScore); 
								GUI.DrawTexture(new Rect(20, 88, txClear_Time.width, txClear_Time.height),txClear_Time);  
								GUI.DrawTexture(new Rect(20, 108, txClear_Life.width, txClear_Life.height),txClear_Life);   
								GUI.DrawTexture(new Rect(20, 152, txClear_Combo.width, txClear_Combo.height),txClear_Combo);  
								GUI.DrawTexture(new Rect(20, 175, txClear_Maxhit.width, txClear_Maxhit.height),txClear_Maxhit);   
								break;
							case false:
								switch (claer_time <7f)
								{
								case true:
									GUI.DrawTexture(new Rect(20, 65, txClear_BounsScore.width, txClear_BounsScore.height),txClear_BounsScore); 
									GUI.DrawTexture(new Rect(20, 88, txClear_Time.width, txClear_Time.height),txClear_Time);  
									GUI.DrawTexture(new Rect(20, 108, txClear_Life.width, txClear_Life.height),txClear_Life);   
									GUI.DrawTexture(new Rect(20, 152, txClear_Combo.width, txClear_Combo.height),txClear_Combo);   
									GUI.DrawTexture(new Rect(20, 175, txClear_Maxhit.width, txClear_Maxhit.height),txClear_Maxhit);   
									GUI.DrawTexture(new Rect(20, 196, txClear_Total.width, txClear_Total.height),txClear_Total);   
									break;
								case false:
									// From 7 s, the star icon at x 20 and the gold icon at x 140
									// are added on the same row.
									switch (claer_time <8f)
									{
									case true:
										GUI.DrawTexture(new Rect(20, 65, txClear_BounsScore.width, txClear_BounsScore.height),txClear_BounsScore);  
										GUI.DrawTexture(new Rect(20, 88, txClear_Time.width, txClear_Time.height),txClear_Time);   
										GUI.DrawTexture(new Rect(20, 108, txClear_Life.width, txClear_Life.height),txClear_Life);   
										GUI.DrawTexture(new Rect(20, 152, txClear_Combo.width, txClear_Combo.height),txClear_Combo);   
										GUI.DrawTexture(new Rect(20, 175, txClear_Maxhit.width, txClear_Maxhit.height),txClear_Maxhit);   
										GUI.DrawTexture(new Rect(20, 196, txClear_Total.width, txClear_Total.height),txClear_Total);  
										GUI.DrawTexture(new Rect(20, 223, txClear_star_icon.width, txClear_star_icon.height),txClear_star_icon);  
										GUI.DrawTexture(new Rect(140, 223, txClear_gold_icon.width, txClear_gold_icon.height),txClear_gold_icon);  
										break;
									case false:
										// Once claer_time reaches 8, the full list is drawn again
										// on this call so the screen does not go blank, and then
										// the state changes below are made.
										GUI.DrawTexture(new Rect(20, 65, txClear_BounsScore.width, txClear_BounsScore.height),txClear_BounsScore);  
										GUI.DrawTexture(new Rect(20, 88, txClear_Time.width, txClear_Time.height),txClear_Time);   
										GUI.DrawTexture(new Rect(20, 108, txClear_Life.width, txClear_Life.height),txClear_Life);   
										GUI.DrawTexture(new Rect(20, 152, txClear_Combo.width, txClear_Combo.height),txClear_Combo);   
										GUI.DrawTexture(new Rect(20, 175, txClear_Maxhit.width, txClear_Maxhit.height),txClear_Maxhit);   
										GUI.DrawTexture(new Rect(20, 196, txClear_Total.width, txClear_Total.height),txClear_Total);  
										GUI.DrawTexture(new Rect(20, 223, txClear_star_icon.width, txClear_star_icon.height),txClear_star_icon);  
										GUI.DrawTexture(new Rect(140, 223, txClear_gold_icon.width, txClear_gold_icon.height),txClear_gold_icon); 
										
										bMainStage_ani = true;
										
										clearmenu_ani_check = false;
										// Setting claer_time back to 0 means that if this method
										// is called again, the reveal starts over from the first
										// line.
										claer_time = 0;
										break;
									}
									break;
								}
								break;
							}
							break;
						}
						break;
					}
					break;
				}
				break;
			}
			break;
		}
	}
	
	
	/// <summary>
	/// Same timed reveal as Show_Menu_Ani, but positions and sizes come from fixed base values
	/// times fIPadSacle. The texture sizes are not used here, so each label is stretched to its
	/// listed box, for example bonus score at 153 by 18 units. The end-of-sequence state changes
	/// are the same.
	/// </summary>
	public virtual void Show_Menu_Ani_IPad() {
		int nAlpha = 1;
		Color nAlphacolor = GUI.color;
		nAlphacolor.a = nAlpha;
		GUI.color = nAlphacolor;
		
		// This sets alpha to 1.0 for the same reason as in Show_Menu_Ani: the list is always fully
		// opaque.
		switch (claer_time <1f) {
		case true:
			GUI.DrawTexture(new Rect(20*fIPadSacle.x, 65*fIPadSacle.y, 153*fIPadSacle.x, 18*fIPadSacle.y),txClear_BounsScore);  
			break;
		case false:
			switch (claer_time <2f)
			{
			case true:
				GUI.DrawTexture(new Rect(20*fIPadSacle.x, 65*fIPadSacle.y, 153*fIPadSacle.x, 18*fIPadSacle.y),txClear_BounsScore);  
				GUI.DrawTexture(new Rect(20*fIPadSacle.x, 88*fIPadSacle.y, 35*fIPadSacle.x, 14*fIPadSacle.y),txClear_Time);  
				break;
			case false:
				switch (claer_time <3f)
				{
				case true:
					GUI.DrawTexture(new Rect(20*fIPadSacle.x, 65*fIPadSacle.y, 153*fIPadSacle.x, 18*fIPadSacle.y),txClear_BounsScore);  
					GUI.DrawTexture(new Rect(20*fIPadSacle.x, 88*fIPadSacle.y, 35*fIPadSacle.x, 14*fIPadSacle.y),txClear_Time);  
					GUI.DrawTexture(new Rect(20*fIPadSacle.x, 108*fIPadSacle.y, 31*fIPadSacle.x, 15*fIPadSacle.y),txClear_Life);  
					break;
				case false:
					switch (claer_time <4f)
					{
					case true:
						GUI.DrawTexture(new Rect(20*fIPadSacle.x, 65*fIPadSacle.y, 153*fIPadSacle.x, 18*fIPadSacle.y),txClear_BounsScore);  
						GUI.DrawTexture(new Rect(20*fIPadSacle.x, 88*fIPadSacle.y, 35*fIPadSacle.x, 14*fIPadSacle.y),txClear_Time);  
						GUI.DrawTexture(new Rect(20*fIPadSacle.x, 108*fIPadSacle.y, 31*fIPadSacle.x, 15*fIPadSacle.y),txClear_Life);  
						break;
					case false:
						switch (claer_time <5f)
						{
						case true:
							GUI.DrawTexture(new Rect(20*fIPadSacle.x, 65*fIPadSacle.y, 153*fIPadSacle.x, 18*fIPadSacle.y),txClear_BounsScore);  
							GUI.DrawTexture(new Rect(20*fIPadSacle.x, 88*fIPadSacle.y, 35*fIPadSacle.x, 14*fIPadSacle.y),txClear_Time);  
							GUI.DrawTexture(new Rect(20*fIPadSacle.x, 108*fIPadSacle.y, 31*fIPadSacle.x, 15*fIPadSacle.y),txClear_Life);   
							GUI.DrawTexture(new Rect(20*fIPadSacle.x, 152*fIPadSacle.y, 86*fIPadSacle.x, 18*fIPadSacle.y),txClear_Combo);   
							break;
						case false:
							switch (claer_time <6f)
							{
							case true:
								GUI.DrawTexture(new Rect(20*fIPadSacle.x, 65*fIPadSacle.y, 153*fIPadSacle.x, 18*fIPadSacle.y),txClear_BounsScore); 
								GUI.DrawTexture(new Rect(20*fIPadSacle.x, 88*fIPadSacle.y, 35*fIPadSacle.x, 14*fIPadSacle.y),txClear_Time);  
								GUI.DrawTexture(new Rect(20*fIPadSacle.x, 108*fIPadSacle.y, 31*fIPadSacle.x, 15*fIPadSacle.y),txClear_Life);   
								GUI.DrawTexture(new Rect(20*fIPadSacle.x, 152*fIPadSacle.y, 86*fIPadSacle.x, 18*fIPadSacle.y),txClear_Combo);  
								GUI.DrawTexture(new Rect(20*fIPadSacle.x, 175*fIPadSacle.y, 66*fIPadSacle.x, 15*fIPadSacle.y),txClear_Maxhit);   
								break;
							case false:
								switch (claer_time <7f)
								{
								case true:
									GUI.DrawTexture(new Rect(20*fIPadSacle.x, 65*fIPadSacle.y, 153*fIPadSacle.x, 18*fIPadSacle.y),txClear_BounsScore); 
									GUI.DrawTexture(new Rect(20*fIPadSacle.x, 88*fIPadSacle.y, 35*fIPadSacle.x, 14*fIPadSacle.y),txClear_Time);  
									GUI.DrawTexture(new Rect(20*fIPadSacle.x, 108*fIPadSacle.y, 31*fIPadSacle.x, 15*fIPadSacle.y),txClear_Life);   
									GUI.DrawTexture(new Rect(20*fIPadSacle.x, 152*fIPadSacle.y, 86*fIPadSacle.x, 18*fIPadSacle.y),txClear_Combo);   
									GUI.DrawTexture(new Rect(20*fIPadSacle.x, 175*fIPadSacle.y, 66*fIPadSacle.x, 15*fIPadSacle.y),txClear_Maxhit);   
									GUI.DrawTexture(new Rect(20*fIPadSacle.x, 196*fIPadSacle.y, 76*fIPadSacle.x, 18*fIPadSacle.y),txClear_Total);   
									break;
								case false:
									// Unlike Show_Menu_Ani, the 7 s step here draws only the gold
									// icon, at x 20, and no star icon.
									switch (claer_time <8f)
									{
									case true:
										GUI.DrawTexture(new Rect(20*fIPadSacle.x, 65*fIPadSacle.y, 153*fIPadSacle.x, 18*fIPadSacle.y),txClear_BounsScore);  
										GUI.DrawTexture(new Rect(20*fIPadSacle.x, 88*fIPadSacle.y, 35*fIPadSacle.x, 14*fIPadSacle.y),txClear_Time);   
										GUI.DrawTexture(new Rect(20*fIPadSacle.x, 108*fIPadSacle.y, 31*fIPadSacle.x, 15*fIPadSacle.y),txClear_Life);   
										GUI.DrawTexture(new Rect(20*fIPadSacle.x, 152*fIPadSacle.y, 86*fIPadSacle.x, 18*fIPadSacle.y),txClear_Combo);   
										GUI.DrawTexture(new Rect(20*fIPadSacle.x, 175*fIPadSacle.y, 66*fIPadSacle.x, 15*fIPadSacle.y),txClear_Maxhit);   
										GUI.DrawTexture(new Rect(20*fIPadSacle.x, 196*fIPadSacle.y, 76*fIPadSacle.x, 18*fIPadSacle.y),txClear_Total);  
										GUI.DrawTexture(new Rect(20*fIPadSacle.x, 223*fIPadSacle.y, 24*fIPadSacle.x, 25*fIPadSacle.y),txClear_gold_icon);  
										break;
									case false:
										GUI.DrawTexture(new Rect(20*fIPadSacle.x, 65*fIPadSacle.y, 153*fIPadSacle.x, 18*fIPadSacle.y),txClear_BounsScore);  
										GUI.DrawTexture(new Rect(20*fIPadSacle.x, 88*fIPadSacle.y, 35*fIPadSacle.x, 14*fIPadSacle.y),txClear_Time);   
										GUI.DrawTexture(new Rect(20*fIPadSacle.x, 108*fIPadSacle.y, 31*fIPadSacle.x, 15*fIPadSacle.y),txClear_Life);   
										GUI.DrawTexture(new Rect(20*fIPadSacle.x, 152*fIPadSacle.y, 86*fIPadSacle.x, 18*fIPadSacle.y),txClear_Combo);   
										GUI.DrawTexture(new Rect(20*fIPadSacle.x, 175*fIPadSacle.y, 66*fIPadSacle.x, 15*fIPadSacle.y),txClear_Maxhit);   
										GUI.DrawTexture(new Rect(20*fIPadSacle.x, 196*fIPadSacle.y, 76*fIPadSacle.x, 18*fIPadSacle.y),txClear_Total);  
										GUI.DrawTexture(new Rect(20*fIPadSacle.x, 223*fIPadSacle.y, 24*fIPadSacle.x, 25*fIPadSacle.y),txClear_gold_icon); 
										
										// Same end-of-sequence state as Show_Menu_Ani:
										// bMainStage_ani is set, clearmenu_ani_check is cleared,
										// and claer_time restarts at 0.
										bMainStage_ani = true;
										
										clearmenu_ani_check = false;
										claer_time = 0;
										break;
									}
									break;
								}
								break;
							}
							break;
						}
						break;
					}
					break;
				}
				break;
			}
			break;
		}
	}
	
}

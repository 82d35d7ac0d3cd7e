/*
 * Draws the in-game immediate-mode GUI: the pause menu with its confirm-then-fade scene switch,
 * item counters, tooltips, target health bars, the timer with an auto-mode toggle and stage
 * number, and the hit counter. Because it uses the GUI class throughout, it must run inside an
 * OnGUI pass. Most views come in pairs: one multiplied by fIPadSacle (plus Resolution_Pos for
 * centred parts) and one in fixed pixel coordinates. In the pause flow, a quadrant button stores a
 * choice in nSelectScene. Confirming sets bMoveScene and a deadline in fMoveTimeCheck, and later
 * passes through ShowPauseMenu_IPad then go to MoveScene until a level loads.
 */
using UnityEngine;

public partial class s1_gui : MonoBehaviour
{
	public virtual void ShowPauseMenu_IPad()
	{
		// Once confirmed, the fade takes over every pass and no pause buttons are drawn, so the
		// choice cannot be changed mid-fade.
		if( bMoveScene ){		
			MoveScene();	
		}
		else if(!Game_SubMenu.bPauseClosing && !Game_SubMenu.bPauseOpening &&  nSelectScene > 0){
			Game_SubMenu.Update_SelectMenuRenerState(true);
			
			// The confirm button starts a three-second fade window. The alpha is reset to 0 so
			// MoveScene fades in from fully transparent.
			if(GUI.Button(new Rect(258.5f * fIPadSacle.x + Resolution_Pos.x , 158  * fIPadSacle.y + Resolution_Pos.y, 68 * fIPadSacle.x,68 * fIPadSacle.y), string.Empty, GUIStyle.none) ){
				playerbase.sound_manager.PlayFxM("click");
				bMoveScene = true;
				fMoveTimeCheck = Time.timeSinceLevelLoad + 3;
				fEffect_Alpha = 0;
			}
		
			// Cancel is gated by bIsInput. It clears that flag and arms a one-second delay
			// (Input_DelayTime/Input_DelayCheck), which blocks a second tap in the same touch from
			// reaching the buttons again.
			if(bIsInput)
			if(GUI.Button(new Rect(148.5f  * fIPadSacle.x + Resolution_Pos.x, 158 * fIPadSacle.y + Resolution_Pos.y, 68 * fIPadSacle.x, 68 * fIPadSacle.y),string.Empty, GUIStyle.none) ){
				bIsInput = false;
				Input_DelayTime=Time.timeSinceLevelLoad + 1f;
				Input_DelayCheck = true;
    			Game_SubMenu.Update_SelectMenuRenerState(false);
				playerbase.sound_manager.PlayFxM("click");
				// Resetting nSelectScene to 0 drops back to the four-button quadrant menu on the
				// next pass.
				nSelectScene = 0;
			}
		}else{
			// The resume control is the bottom-right quadrant: a 120-unit button centred at 75%
			// width and 75% height. Because || short-circuits, the button is not evaluated on a
			// pass where Escape is held. GetKey stays true while the key is down, so bIsInput is
			// what keeps this from firing every frame.
			if(bIsInput)
			if(!Game_SubMenu.bPauseClosing && !Game_SubMenu.bPauseOpening)
			if(Input.GetKey(KeyCode.Escape) || GUI.Button(new Rect(Screen.width * 0.75f - 60 * fIPadSacle.x, Screen.height * 0.75f  - 60 * fIPadSacle.y, 120  * fIPadSacle.x, 120 * fIPadSacle.y), string.Empty, GUIStyle.none) )	
			{
				// While a popup is active, Escape and the resume button are ignored.
				if(!Game_SubMenu.activePopup) {
					bIsInput = false;
					Input_DelayTime = Time.timeSinceLevelLoad + 1f;
					Input_DelayCheck = true;
				
					// Closing is driven by bPauseClosing and pauseStartTime. Both animating flags
					// also disable every button below until the close finishes.
					Game_SubMenu.bPauseClosing = true;
		            Game_SubMenu.pauseStartTime = Time.timeSinceLevelLoad;
					
					
					playerbase.sound_manager.PlayFxM("click");
					bOutPauseMenu = true;
					fEffect_Time = 0;
					
					nSelectScene = 0;
					Game_SubMenu.Update_Message(nSelectScene);
					
				}//if Game_SubMenu.activePopup
			}
			
			// The three remaining quadrants only record a choice and refresh the message; nothing
			// happens until it is confirmed. Top-left sets 1, bottom-left sets 2 and top-right
			// sets 3. GUI y grows downward, so 0.25 of the height is the upper row.
			if(!Game_SubMenu.bPauseClosing && !Game_SubMenu.bPauseOpening)			
			if(GUI.Button(new Rect(Screen.width * 0.25f - 60 * fIPadSacle.x, Screen.height * 0.25f  - 60 * fIPadSacle.y, 120  * fIPadSacle.x, 120 * fIPadSacle.y), string.Empty, GUIStyle.none) ){
				Game_SubMenu.Update_SelectMenuRenerState(true);
				print("홈으로 이동");
				nSelectScene = 1;
				playerbase.sound_manager.PlayFxM("click");
				Game_SubMenu.Update_Message(nSelectScene);
			}
			if(!Game_SubMenu.bPauseClosing && !Game_SubMenu.bPauseOpening)			
			if(GUI.Button(new Rect(Screen.width * 0.25f - 60* fIPadSacle.x, Screen.height * 0.75f - 60 * fIPadSacle.y, 120  * fIPadSacle.x, 120 * fIPadSacle.y), string.Empty, GUIStyle.none) ){
				Game_SubMenu.Update_SelectMenuRenerState(true);
				print("스테이지 재도전");
				nSelectScene = 2;
				playerbase.sound_manager.PlayFxM("click");
				Game_SubMenu.Update_Message(nSelectScene);
			}
			if(!Game_SubMenu.bPauseClosing && !Game_SubMenu.bPauseOpening)				
			if(GUI.Button(new Rect(Screen.width* 0.75f - 60 * fIPadSacle.x, Screen.height * 0.25f - 60 * fIPadSacle.y, 120  * fIPadSacle.x, 120 * fIPadSacle.y), string.Empty, GUIStyle.none) ){
				Game_SubMenu.Update_SelectMenuRenerState(true);
				print("스테이지 선택");
				nSelectScene = 3;
				playerbase.sound_manager.PlayFxM("click");
				Game_SubMenu.Update_Message(nSelectScene);
			}
		}
	}
	
	/// <summary>
	/// Runs on every pass while bMoveScene is set. The alpha grows by 0.01 per call rather than per
	/// second, so it reaches 1 after 100 calls; how much of the three-second window that takes
	/// depends on how often the GUI pass runs.
	/// </summary>
	public virtual void MoveScene()
	{
		if(fMoveTimeCheck > Time.timeSinceLevelLoad){
				fEffect_Alpha += 0.01f;
				Color temp = GUI.color;
				temp.a = fEffect_Alpha;
				GUI.color = temp;
				GUI.DrawTexture(new Rect(0,0,screenScale.x,screenScale.y), texBlack);
				
			}else{
				// After the deadline, the black texture is drawn at whatever alpha was last set,
				// and a level is loaded by build index. Choice 1 loads index 2, choice 2 loads
				// index 5, and anything else, including 3, loads index 4.
				GUI.DrawTexture(new Rect(0,0,screenScale.x,screenScale.y), texBlack);
				if( nSelectScene == 1)
					Application.LoadLevel(2);
				else if( nSelectScene == 2)
					Application.LoadLevel(5);
				else
					Application.LoadLevel(4);
		}
	}
	
	/// <summary>
	/// Scaled version of Show_Item. Each counter is an icon with up to three 12-unit digits placed
	/// 10 units apart, so neighbouring digits overlap by 2. Index 0 is drawn leftmost.
	/// </summary>
	public virtual void Show_Item_IPad()
	{
		//목숨남은 갯수 
		GUI.DrawTexture(new Rect(5f * fIPadSacle.x, 36  * fIPadSacle.y, 37.5f * fIPadSacle.x, 37.5f * fIPadSacle.y), txLifeTime);
		GUI.DrawTexture(new Rect(27.0f * fIPadSacle.x , 57 * fIPadSacle.y, 12  * fIPadSacle.x, 12 * fIPadSacle.y), txLifeItemNum[2]);
		GUI.DrawTexture(new Rect(17.0f * fIPadSacle.x, 57 * fIPadSacle.y , 12  * fIPadSacle.x, 12 * fIPadSacle.y), txLifeItemNum[1]);
		GUI.DrawTexture(new Rect (7.0f * fIPadSacle.x, 57 * fIPadSacle.y, 12  * fIPadSacle.x, 12 * fIPadSacle.y), txLifeItemNum[0]);

		//시간 아이템 갯수 
		GUI.DrawTexture(new Rect(48 * fIPadSacle.x,36  * fIPadSacle.y, 37.5f * fIPadSacle.x, 37.5f * fIPadSacle.y), txTimeItem);
		GUI.DrawTexture(new Rect(71.0f * fIPadSacle.x ,57 * fIPadSacle.y, 12  * fIPadSacle.x, 12 * fIPadSacle.y), txTimeItemNum[2]);
		GUI.DrawTexture(new Rect(61.0f * fIPadSacle.x,57 * fIPadSacle.y , 12  * fIPadSacle.x, 12 * fIPadSacle.y), txTimeItemNum[1]);
		GUI.DrawTexture(new Rect (51.0f* fIPadSacle.x ,57 * fIPadSacle.y, 12  * fIPadSacle.x, 12 * fIPadSacle.y), txTimeItemNum[0]);
	}
	
	/// <summary>
	/// Same layout as Show_Item_IPad in unscaled pixels: the life counter at x 5–39 and the
	/// time-item counter at x 48–83.
	/// </summary>
	public virtual void Show_Item()
	{
		//목숨남은 갯수 
		GUI.DrawTexture(new Rect(5f,36, 37.5f, 37.5f), txLifeTime);
		GUI.DrawTexture(new Rect(27.0f,57, 12, 12), txLifeItemNum[2]);
		GUI.DrawTexture(new Rect(17.0f,57 , 12, 12), txLifeItemNum[1]);
		GUI.DrawTexture(new Rect (7.0f,57, 12, 12), txLifeItemNum[0]);

		//시간 아이템 갯수 
		GUI.DrawTexture(new Rect(48,36, 37.5f, 37.5f), txTimeItem);
		GUI.DrawTexture(new Rect(71.0f,57, 12, 12), txTimeItemNum[2]);
		GUI.DrawTexture(new Rect(61.0f,57 , 12, 12), txTimeItemNum[1]);
		GUI.DrawTexture(new Rect (51.0f,57, 12, 12), txTimeItemNum[0]);
	}
	
	/// <summary>
	/// Draws two tooltip panels, one above the other. The second uses nTooltip_index + 2, so
	/// txTooltip must hold at least nTooltip_index + 3 entries. Nothing shows unless both flags are
	/// set.
	/// </summary>
	public virtual void TooltioShow()
	{
		 if( bTooltipShow && bSp_Effect_Check ){
             GUI.DrawTexture(new Rect(3 * fIPadSacle.x , 85  * fIPadSacle.y, 121 * fIPadSacle.x, 84 * fIPadSacle.y), txTooltip[nTooltip_index]);
             GUI.DrawTexture(new Rect(3 * fIPadSacle.x, 170 * fIPadSacle.y, 121 * fIPadSacle.x, 84 * fIPadSacle.y), txTooltip[nTooltip_index + 2]);
         }
		
	
	}
	
	
	/// <summary>
	/// Draws up to five bars in rows 9 units apart, starting at y 3. Only entries with fTraget_hp
	/// above 0 are drawn, but each bar keeps its own row. Widths scale by Screen.width / 480
	/// instead of fIPadSacle.x.
	/// </summary>
	public virtual void Show_TargetHp_IPad()
	{
		for(int  i=0; i < 5; ++i)
		{
			if(0 < fTraget_hp[i]){
				GUI.BeginGroup(new Rect(Screen.width -23f * fIPadSacle.x - 177 * Screen.width / 480f ,( 3 + i * 9) * fIPadSacle.y,170 * Screen.width / 480f, 7 * fIPadSacle.y));
				
				GUI.DrawTexture(new Rect(0,0,170 * Screen.width / 480f, 7 * fIPadSacle.y), bar_back);
				      
		        // The inner group clips the fill to vPosTagetHp[i].y scaled units and is anchored
		        // to the bar's right edge. For example, with Screen.width 960 the factor is 2 and
		        // the bar is 340 wide; a y of 85 gives a 170-wide group at x 170, which fills the
		        // right half. The full-width fill texture is drawn at 0, so clipping shows its
		        // left part.
		        GUI.BeginGroup(new Rect(170 * Screen.width / 480f - vPosTagetHp[i].y * Screen.width / 480f, 0,vPosTagetHp[i].y * Screen.width / 480f, 7 * fIPadSacle.y));
				GUI.DrawTexture(new Rect(0,0,170 * Screen.width / 480f, 7 * fIPadSacle.y), bar_Bosshp);
		        GUI.EndGroup();
				GUI.EndGroup();
			}
		}
	}
	
	public virtual void Show_TargetHp()
	{
		for(int  i=0; i < 5; ++i)
		{
			if(0 < fTraget_hp[i]){
				GUI.BeginGroup(new Rect(281,3 + 9 * i, 170, 7));
				GUI.DrawTexture(new Rect(0,0,170,7), bar_back);
		        // Unlike the scaled version, the fill offset comes from vPosTagetHp[i].x instead
		        // of being derived from the width in .y.
		        GUI.BeginGroup(new Rect(vPosTagetHp[i].x,0, vPosTagetHp[i].y, 7));
				GUI.DrawTexture(new Rect(0,0,170,7), bar_Bosshp);
		        GUI.EndGroup();
				GUI.EndGroup();
			}
		}
	}
	
	
	public virtual void Show_Time_IPad()
	{
		// With infinity mode off, only minutes and seconds are drawn. With it on, hours are added,
		// and the digits shrink to 0.8 size and shift left to fit the same background.
		if(!infinityManager.infModeToggle){
			GUI.DrawTexture(new Rect(179 * fIPadSacle.x + Resolution_Pos.x, 3  * fIPadSacle.y, 95 * fIPadSacle.x, 17 * fIPadSacle.y), txTimeBg);
			GUI.DrawTexture(new Rect(195 * fIPadSacle.x + Resolution_Pos.x,4  * fIPadSacle.y, 12 * fIPadSacle.x, 14 * fIPadSacle.y), txGameTime_Min[0]);
			GUI.DrawTexture(new Rect(208 * fIPadSacle.x + Resolution_Pos.x ,4  * fIPadSacle.y, 12 * fIPadSacle.x, 14 * fIPadSacle.y), txGameTime_Min[1]);
			GUI.DrawTexture(new Rect(224 * fIPadSacle.x + Resolution_Pos.x, 6  * fIPadSacle.y, 6 * fIPadSacle.x, 10 * fIPadSacle.y), txGameTime_var);
			GUI.DrawTexture(new Rect(233 * fIPadSacle.x + Resolution_Pos.x, 4  * fIPadSacle.y, 12 * fIPadSacle.x, 14 * fIPadSacle.y), txGameTime_Sec[0]);
			GUI.DrawTexture(new Rect(245 * fIPadSacle.x + Resolution_Pos.x, 4  * fIPadSacle.y, 12 * fIPadSacle.x, 14 * fIPadSacle.y), txGameTime_Sec[1]);
		}else{
			GUI.DrawTexture(new Rect(179 * fIPadSacle.x + Resolution_Pos.x, 3  * fIPadSacle.y, 95 * fIPadSacle.x, 17 * fIPadSacle.y), txTimeBg);
			
			GUI.DrawTexture(new Rect(184 * fIPadSacle.x + Resolution_Pos.x,5  * fIPadSacle.y, 12 * fIPadSacle.x * 0.8f, 14 * fIPadSacle.y * 0.8f), txGameTime_Hour[0]);
			GUI.DrawTexture(new Rect(195 * fIPadSacle.x + Resolution_Pos.x ,5  * fIPadSacle.y, 12 * fIPadSacle.x * 0.8f, 14 * fIPadSacle.y * 0.8f), txGameTime_Hour[1]);
			GUI.DrawTexture(new Rect(207 * fIPadSacle.x + Resolution_Pos.x, 6  * fIPadSacle.y, 6 * fIPadSacle.x * 0.8f, 10 * fIPadSacle.y ), txGameTime_var);
			
			
			GUI.DrawTexture(new Rect(214 * fIPadSacle.x + Resolution_Pos.x,5  * fIPadSacle.y, 12 * fIPadSacle.x * 0.8f, 14 * fIPadSacle.y * 0.8f), txGameTime_Min[0]);
			GUI.DrawTexture(new Rect(225 * fIPadSacle.x + Resolution_Pos.x ,5  * fIPadSacle.y, 12 * fIPadSacle.x * 0.8f, 14 * fIPadSacle.y * 0.8f), txGameTime_Min[1]);
			GUI.DrawTexture(new Rect(237 * fIPadSacle.x + Resolution_Pos.x, 6  * fIPadSacle.y, 6 * fIPadSacle.x * 0.8f, 10 * fIPadSacle.y), txGameTime_var);
			
			GUI.DrawTexture(new Rect(244 * fIPadSacle.x + Resolution_Pos.x, 5  * fIPadSacle.y, 12 * fIPadSacle.x * 0.8f, 14 * fIPadSacle.y * 0.8f), txGameTime_Sec[0]);
			GUI.DrawTexture(new Rect(254 * fIPadSacle.x + Resolution_Pos.x, 5  * fIPadSacle.y, 12 * fIPadSacle.x * 0.8f, 14 * fIPadSacle.y * 0.8f), txGameTime_Sec[1]);
		}


		//오토모드 체크
		if( AutoModCheck ){
			// Toggles between 0 and 1; any stored value other than 1 becomes 1. The playerbase
			// flag is set alongside, and the change is flushed to storage at once.
			if(GUI.Button(new Rect(179 * fIPadSacle.x + Resolution_Pos.x, 35  * fIPadSacle.y, 95 * fIPadSacle.x, 17 * fIPadSacle.y), "AuotoMode")){
				if(BinaryPref.GetInt("AutoMod") == 1){
					BinaryPref.SetInt("AutoMod",0);	playerbase.auto_mode = false;
				}
				else {
					BinaryPref.SetInt("AutoMod",1);playerbase.auto_mode = true;
				}
				BinaryPref.Flush();
			}
		}
		
		//스테이지 넘버 표시
		if( stage_control.nNowStage > 99){
			GUI.DrawTexture(new Rect(155 * fIPadSacle.x + Resolution_Pos.x,Screen.height - 20.5f * fIPadSacle.y, 92.5f * fIPadSacle.x, 20.5f * fIPadSacle.y), txStageLabel);
			GUI.DrawTexture(new Rect(250 * fIPadSacle.x + Resolution_Pos.x,Screen.height - 20.5f * fIPadSacle.y, 17 * fIPadSacle.x, 20.5f * fIPadSacle.y), txStageNum[0]);
			GUI.DrawTexture(new Rect(267 * fIPadSacle.x + Resolution_Pos.x,Screen.height - 20.5f * fIPadSacle.y, 17 * fIPadSacle.x, 20.5f * fIPadSacle.y), txStageNum[1]);
			GUI.DrawTexture(new Rect(284 * fIPadSacle.x + Resolution_Pos.x,Screen.height - 20.5f * fIPadSacle.y, 17 * fIPadSacle.x, 20.5f * fIPadSacle.y), txStageNum[2]);

		}else if(stage_control.nNowStage > 9){
			GUI.DrawTexture(new Rect(205 * fIPadSacle.x + Resolution_Pos.x,Screen.height - 20.5f * fIPadSacle.y, 92.5f * fIPadSacle.x, 20.5f * fIPadSacle.y), txStageLabel);
			GUI.DrawTexture(new Rect(300 * fIPadSacle.x + Resolution_Pos.x,Screen.height - 20.5f * fIPadSacle.y, 17 * fIPadSacle.x, 20.5f * fIPadSacle.y), txStageNum[0]);
			GUI.DrawTexture(new Rect(317 * fIPadSacle.x + Resolution_Pos.x,Screen.height - 20.5f * fIPadSacle.y, 17 * fIPadSacle.x, 20.5f * fIPadSacle.y), txStageNum[1]);
		}else{
			GUI.DrawTexture(new Rect(205 * fIPadSacle.x + Resolution_Pos.x,Screen.height - 30.5f  * fIPadSacle.y, 92.5f * fIPadSacle.x, 20.5f * fIPadSacle.y), txStageLabel);
			GUI.DrawTexture(new Rect(300 * fIPadSacle.x + Resolution_Pos.x,Screen.height - 30.5f  * fIPadSacle.y, 17 * fIPadSacle.x, 20.5f * fIPadSacle.y), txStageNum[0]);
		}
	}


	/// <summary>
	/// Unscaled timer. Sizes come from the textures themselves, and every digit slot uses the size
	/// of txGameTime_Min[0].
	/// </summary>
	public virtual void Show_Time()
	{
		GUI.DrawTexture(new Rect(179, 3, txTimeBg.width, txTimeBg.height), txTimeBg);
		GUI.DrawTexture(new Rect(195, 4, txGameTime_Min[0].width, txGameTime_Min[0].height), txGameTime_Min[0]);
		GUI.DrawTexture(new Rect(208, 4, txGameTime_Min[0].width, txGameTime_Min[0].height), txGameTime_Min[1]);
		GUI.DrawTexture(new Rect(224, 6, txGameTime_var.width, txGameTime_var.height), txGameTime_var);
		GUI.DrawTexture(new Rect(233, 4, txGameTime_Min[0].width, txGameTime_Min[0].height), txGameTime_Sec[0]);
		GUI.DrawTexture(new Rect(245, 4, txGameTime_Min[0].width, txGameTime_Min[0].height), txGameTime_Sec[1]);
	}
	
	public virtual void Show_Hit()
	{
		GUI.DrawTexture(new Rect(410, fHit_PosY[0], texHit_BG.width, texHit_BG.height), texHit_BG);
		
		// Half the pulse scale is subtracted from y while the full scale is added to the height,
		// so digits grow evenly up and down. For example, a scale of 8 moves them up 4 and makes a
		// 24-unit digit 32 tall.
		float fEffect = hitEffect_Scale / 2;
		
		// nHit_Case selects the digit size: 24, 27.5, 31 or 35 units. Any other value draws only
		// the background and label. texHit_Num[0] is always placed rightmost.
		switch(nHit_Case)
		{
			case 0:
				// In case 0, hit_count[4] above 9 draws two digits; otherwise a single
				// texHit_Num[0] is centred at x 432.
				if(hit_count[4] > 9)
				{
					GUI.DrawTexture(new Rect(424, fHit_PosY[1]-fEffect , 24, 24 + hitEffect_Scale), texHit_Num[1]);
					GUI.DrawTexture(new Rect(442, fHit_PosY[1]-fEffect, 24, 24 + hitEffect_Scale), texHit_Num[0]);
				
				}else{
					GUI.DrawTexture(new Rect(432, fHit_PosY[1]-fEffect, 24, 24 + hitEffect_Scale), texHit_Num[0]);
				}
			break;
			
			
			case 1:
				GUI.DrawTexture(new Rect(420, fHit_PosY[2]-fEffect, 27.5f , 27.5f + hitEffect_Scale), texHit_Num[1]);
				GUI.DrawTexture(new Rect(445, fHit_PosY[2]-fEffect, 27.5f, 27.5f + hitEffect_Scale), texHit_Num[0]);
			break;
			
			case 2:
				GUI.DrawTexture(new Rect(419, fHit_PosY[3]-fEffect, 31 , 31 + hitEffect_Scale), texHit_Num[1]);
				GUI.DrawTexture(new Rect(445, fHit_PosY[3]-fEffect, 31, 31 + hitEffect_Scale), texHit_Num[0]);
			break;
			
			case 3:
				// Case 3 sits on row fHit_PosY[0], the background's row, and draws four, three or
				// two digits depending on whether hit_count[4] exceeds 999 or 99.
				if(hit_count[4] > 999){
					GUI.DrawTexture(new Rect(363, fHit_PosY[0]-fEffect , 35, 35 + hitEffect_Scale), texHit_Num[3]);
					GUI.DrawTexture(new Rect(391, fHit_PosY[0]-fEffect, 35, 35 + hitEffect_Scale), texHit_Num[2]);
					GUI.DrawTexture(new Rect(419, fHit_PosY[0]-fEffect, 35, 35 + hitEffect_Scale), texHit_Num[1]);
					GUI.DrawTexture(new Rect(447, fHit_PosY[0]-fEffect, 35, 35 + hitEffect_Scale), texHit_Num[0]);
				}else if(hit_count[4] > 99){
					GUI.DrawTexture(new Rect(393, fHit_PosY[0]-fEffect, 35, 35 + hitEffect_Scale), texHit_Num[2]);
					GUI.DrawTexture(new Rect(419, fHit_PosY[0]-fEffect, 35, 35 + hitEffect_Scale), texHit_Num[1]);
					GUI.DrawTexture(new Rect(447, fHit_PosY[0]-fEffect, 35, 35 + hitEffect_Scale), texHit_Num[0]);
				}else{
					GUI.DrawTexture(new Rect(419, fHit_PosY[0]-fEffect , 35, 35 + hitEffect_Scale), texHit_Num[1]);
					GUI.DrawTexture(new Rect(443, fHit_PosY[0]-fEffect, 35, 35 + hitEffect_Scale), texHit_Num[0]);
					
				}
				
			break;
			
			}
		
		// While the hit effect is active, the label is tinted (1, 0.8, 0). Afterwards the colour
		// is set back to white with its alpha kept, not restored to the colour it had before the
		// tint.
		if(hitEffect_TimeCheck){
			Color hitColor = GUI.color;
			hitColor.r = 1;
			hitColor.g = 0.8f;
			hitColor.b = 0;
			GUI.color = hitColor;
			GUI.DrawTexture(new Rect(430f, fHit_PosY[4], texHit_Count.width, texHit_Count.height), texHit_Count);
			hitColor = GUI.color;
			hitColor.r = 1;
			hitColor.g = 1;
			hitColor.b = 1;
			GUI.color = hitColor;
		}else
		GUI.DrawTexture(new Rect(430, fHit_PosY[4], texHit_Count.width, texHit_Count.height), texHit_Count);
		}
}

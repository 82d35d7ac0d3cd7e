/*
 * Draws a timed stage intro and the player's HP/SP bars with Unity's immediate-mode GUI, so these
 * methods must run inside a GUI pass. Show_WayPoint_Ipad reads fNow_time and uses it to pick one
 * phase of the intro, drawing one frame of that phase per call. It only resets fNow_time, to 0
 * when the intro ends. Its phases share flags with the rest of s1_gui (sound-once flags,
 * boss-visibility flags, alpha fields), and its final phase hands control back by enabling the
 * game timer and player input. The two bar methods clip full-size fill textures with nested GUI
 * groups sized from vPosHitManVar.
 */
using UnityEngine;

public partial class s1_gui : MonoBehaviour {
	
	/// <summary>
	/// Works as a timeline keyed on fNow_time: 0–6.5 s shows the versus banners, 6.5–11 s the
	/// stage-number card, 11–12 s a fade, and anything later runs the teardown.
	/// </summary>
	public virtual void Show_WayPoint_Ipad() {
		
		// When stage_show is false, only the gun-shot overlay at the bottom can draw, because that
		// overlay sits outside this block.
		if (stage_show == true) {
			
			if(fNow_time < 6.5f){
				// isPlayGate makes the gate sound fire once per intro. The teardown below does not
				// clear it, so the sound plays again only if it is cleared before the next intro.
				if (isPlayGate == false) {
					playerbase.sound_manager.PlayFxM("store_gate");
					isPlayGate = true;
				}
				
				// Offsets for the hitman banner (02), boss 0 (nOffset_Eff_Loading), boss 1 (04)
				// and boss 2 (05). Each phase below fills in the ones it moves.
				int nOffset_Eff_Loading = 0;
				int nOffset_Eff_Loading02 = 0;
				int nOffset_Eff_Loading03 = 0;
				
				int nOffset_Eff_Loading04 = 0;
				int nOffset_Eff_Loading05 = 0;
				float fBossSetAlphachanel = 0;
				
			 	Vector4 vEffectTxtureSize = Vector4.zero;
				/////////////////////////////보스 positon 계산
				if (fNow_time < 0.5f) {
					
					bShowVs_GunEffect = false;
					GUI.DrawTexture(new Rect(0, 0, screenScale.x, screenScale.y), texBlack);
					
					// Slides the hitman banner in from the left over the first half second. At
					// fNow_time 0.25 it sits halfway between −235 and +20 scaled units,
					// overshooting so the next phase can bounce it back.
					nOffset_Eff_Loading02 = (int)Mathf.Lerp(-235.0f*fIPadSacle.x, 20.0f*fIPadSacle.y , fNow_time/0.5f  );
					nOffset_Eff_Loading03 = (int)Mathf.Lerp(240.0f* fIPadSacle.x, -20.0f*fIPadSacle.y, fNow_time/0.5f);
					
					// Boss 0 enters from just past the right edge and stops 10 units left of its
					// rest spot, screenScale.x − width[0]. Later phases settle it there.
					nOffset_Eff_Loading = (int)Mathf.Lerp(screenScale.x+ 20.0f*fIPadSacle.x, 
													screenScale.x - ( fSideBossSet_Width[0] + 10.0f*fIPadSacle.x ), fNow_time/0.5f  );
						
													
					// Bosses 1 and 2 are held just off-screen to the right until their own entry
					// times.
					nOffset_Eff_Loading04 = (int)(screenScale.x+ 20.0f*fIPadSacle.x);
					nOffset_Eff_Loading05 = (int)(240.0f* fIPadSacle.x);
					fBossSetAlphachanel = 0;
				}
				else if(fNow_time < 1.0f) {
					GUI.DrawTexture(new Rect(0, 0, screenScale.x, screenScale.y), texBlack);
					
					// Bounces the hitman banner from +20 to −20 across 0.5–1.0 s, and the next
					// phase eases it to 0.
					nOffset_Eff_Loading02 = (int)Mathf.Lerp(20.0f* fIPadSacle.x, -20.0f*fIPadSacle.x, (fNow_time-0.5f) / 0.5f  );
					nOffset_Eff_Loading03 = (int)Mathf.Lerp(-20.0f* fIPadSacle.x, 20.0f*fIPadSacle.x, (fNow_time-0.5f)/0.5f); 
					
					nOffset_Eff_Loading = (int)Mathf.Lerp(
													screenScale.x - ( fSideBossSet_Width[0] + 10.0f*fIPadSacle.x ),
													
											   		screenScale.x -  ( fSideBossSet_Width[0] - 10.0f*fIPadSacle.x),
											   	 (fNow_time-0.5f)/0.5f);
											   
					
					fBossSetAlphachanel = 0;
					// The boss 1 banner becomes drawable from here, and this method never clears
					// the flag.
					bShowVs_Target01 = true;
					// Guards reads of fSideBossSet_Width[1], which only happen when a second boss
					// texture exists. The same Length checks recur below.
					if( txtSideBossSet.Length > 1)
					nOffset_Eff_Loading04 = (int)Mathf.Lerp(
													screenScale.x+ 20.0f*fIPadSacle.x, 
													
													screenScale.x -  (fSideBossSet_Width[1] + 10.0f*fIPadSacle.x),
													
													 (fNow_time-0.5f)/0.5f  );
																			   	 

				}
				else if(fNow_time < 5.0f) {
					// Here t is (fNow_time−1)/0.5, which reaches 1 at 1.5 s. Mathf.Lerp clamps t,
					// so from 1.5 to 5 s the hitman banner holds at 0 and boss 0 at screenScale.x
					// − width[0].
					nOffset_Eff_Loading02 = (int)Mathf.Lerp(-20.0f*fIPadSacle.x, 0.0f, (fNow_time-1.0f)/0.5f);
					nOffset_Eff_Loading03 = (int)Mathf.Lerp(20.0f*fIPadSacle.x, 10.0f*fIPadSacle.x, (fNow_time-1.0f)/0.5f);
					nOffset_Eff_Loading = (int)Mathf.Lerp(screenScale.x - ( fSideBossSet_Width[0] - 10.0f*fIPadSacle.x),
											   		screenScale.x - fSideBossSet_Width[0],
											   	 (fNow_time-1.0f)/0.5f);
											   	 
					if( fNow_time < 1.5f   && txtSideBossSet.Length > 1 )
						nOffset_Eff_Loading04 = (int)Mathf.Lerp(screenScale.x - (fSideBossSet_Width[1] + 10.0f*fIPadSacle.x ),
											   		screenScale.x - (fSideBossSet_Width[1] - 10.0f*fIPadSacle.x),
											   	 (fNow_time-1.0f)/0.50f	);
					else if( fNow_time > 1.5f  && txtSideBossSet.Length > 1 ){
						// Boss 2 repeats boss 1's pattern later: it enters over 1.5–2.0 s and
						// swings from 10 left to 10 right of rest by 2.5 s. From 3 s the clamped
						// t=(fNow_time−1)/0.5 puts it at rest.
						if( fNow_time < 2.0f && txtSideBossSet.Length > 2 ){
							bShowVs_Target02 = true;
							nOffset_Eff_Loading05 = (int)Mathf.Lerp(screenScale.x + 20.0f* fIPadSacle.x, screenScale.x - (fSideBossSet_Width[2] + 10.0f* fIPadSacle.x), (fNow_time-1.5f)/0.5f  );
						}
						else if(fNow_time < 3.0f && txtSideBossSet.Length > 2 )
							nOffset_Eff_Loading05 = (int)Mathf.Lerp(screenScale.x - (fSideBossSet_Width[2] + 10.0f* fIPadSacle.x),screenScale.x -  (fSideBossSet_Width[2] - 10.0f* fIPadSacle.x), (fNow_time-2.0f)/0.5f  );
						else if( fNow_time > 3.0f && txtSideBossSet.Length > 2)
							nOffset_Eff_Loading05 = (int)Mathf.Lerp(screenScale.x - (fSideBossSet_Width[2]- 10.0f* fIPadSacle.x),screenScale.x -  (fSideBossSet_Width[2]),(fNow_time-1)/0.5f  );
						
						// Past 1.5 s, t=(fNow_time−1)/0.5 is at least 1, so the clamp places boss
						// 1 straight at screenScale.x − width[1].
						nOffset_Eff_Loading04 = (int)Mathf.Lerp(screenScale.x -(fSideBossSet_Width[1] - 10.0f* fIPadSacle.x),screenScale.x - (fSideBossSet_Width[1]),(fNow_time-1)/0.5f  );
						
					}
					
					
				
					// Before 3 s, the break sound and the gun overlay stay off.
					if(fNow_time < 3.0f)
						fBossSetAlphachanel = 0;
					else {
						// isPlayBreak limits the break sound to one play per intro.
						if( isPlayBreak == false) {
							isPlayBreak = true;
							playerbase.sound_manager.PlayFxM("break");
						}
						
						Vector4 first;
						Vector4 second;
						
						first = new Vector4(160.0f* fIPadSacle.x , 90.0f* fIPadSacle.y ,175.0f* fIPadSacle.x, 91.0f* fIPadSacle.y);
						second = new Vector4(210.0f* fIPadSacle.x , 132.0f* fIPadSacle.y ,71.0f* fIPadSacle.x, 41.0f* fIPadSacle.y);
						
						vEffectTxtureSize = Vector4.Lerp(first, second, (fNow_time-3.0f)*3);
						
						// The gun overlay below shows shot 0 from 3.8 s and both shots from 4.5 s.
						// The 4.5 s branch never sets bShowVs_GunEffect, so both shots show only
						// if a call landed between 3.8 and 4.5 s.
						if(fNow_time > 4.5)
							nShowVs_GeunEffect_index=1;
						else if(fNow_time > 3.8){
							bShowVs_GunEffect = true;
							nShowVs_GeunEffect_index = 0;
						}
						
						fBossSetAlphachanel = (fNow_time-3.0f)*2;
					}
				}
				else {
					// From 5.0 to 6.5 s every banner shifts 10 units (5.0–5.5), returns (5.5–6.0),
					// then leaves the screen (6.0–6.5). Each step uses (fNow_time − start)*2, so
					// it spans 0.5 s.
					fBossSetAlphachanel = 0;
					if( fNow_time < 5.5f ) {
						nOffset_Eff_Loading = (int)Mathf.Lerp(screenScale.x -fSideBossSet_Width[0] , screenScale.x - (fSideBossSet_Width[0] + 10.0f*fIPadSacle.x) , (fNow_time-5)*2 );
						nOffset_Eff_Loading02 = (int)Mathf.Lerp(0.0f , -20.0f*fIPadSacle.x, (fNow_time-5)*2);
						nOffset_Eff_Loading03 = (int)Mathf.Lerp(10.0f*fIPadSacle.x , 20.0f*fIPadSacle.x, (fNow_time-5)*2);
						
						
						if( txtSideBossSet.Length > 1 )
						nOffset_Eff_Loading04 = (int)Mathf.Lerp(screenScale.x - fSideBossSet_Width[1] , 
														   screenScale.x - (fSideBossSet_Width[1] + 10.0f*fIPadSacle.x) , 
														   (fNow_time-5)*2 );
						if( txtSideBossSet.Length > 2 )
						nOffset_Eff_Loading05 = (int)Mathf.Lerp(screenScale.x - fSideBossSet_Width[2] , 
														   screenScale.x - (fSideBossSet_Width[2] + 10.0f*fIPadSacle.x) , 
														   (fNow_time-5)*2 );
					}
					else if(fNow_time < 6.0){
						// Turns off the gun overlay so it is gone before the banners leave.
						bShowVs_GunEffect = false;
						nOffset_Eff_Loading = (int)Mathf.Lerp(screenScale.x- (fSideBossSet_Width[0] + 10.0f*fIPadSacle.x), 
														  screenScale.x - (fSideBossSet_Width[0]), 
														  (fNow_time-5.5f)*2);
						nOffset_Eff_Loading02 = (int)Mathf.Lerp(-20.0f*fIPadSacle.x, 20.0f*fIPadSacle.x, (fNow_time-5.5f)*2);
						nOffset_Eff_Loading03 = (int)Mathf.Lerp(20.0f*fIPadSacle.x, -20.0f*fIPadSacle.x, (fNow_time-5.5f)*2);
						
						if( txtSideBossSet.Length > 1 )
						nOffset_Eff_Loading04 = (int)Mathf.Lerp(screenScale.x - (fSideBossSet_Width[1] + 10.0f*fIPadSacle.x) , 
														   screenScale.x - fSideBossSet_Width[1] , 
														   (fNow_time-5.5f)*2 );
						if( txtSideBossSet.Length > 2 )
						nOffset_Eff_Loading05 = (int)Mathf.Lerp(screenScale.x - (fSideBossSet_Width[2] + 10.0f*fIPadSacle.x) , 
														   screenScale.x - fSideBossSet_Width[2] , 
														   (fNow_time-5.5f)*2 );
					}
					else {
						// By 6.5 s the hitman banner is back at −235 and every boss banner at
						// screenScale.x+20, the same off-screen spots they started from at 0 s.
						nOffset_Eff_Loading02 = (int)Mathf.Lerp(20.0f*fIPadSacle.x, -235.0f*fIPadSacle.x, (fNow_time-6.0f)*2);
						nOffset_Eff_Loading03 = (int)Mathf.Lerp(-20.0f*fIPadSacle.x, 240.0f*fIPadSacle.x, (fNow_time-6.0f)*2);
						nOffset_Eff_Loading = (int)Mathf.Lerp(screenScale.x - fSideBossSet_Width[0], 
														  screenScale.x+20.0f*fIPadSacle.x, 
														  (fNow_time-6.0f)*2);
						
						if( txtSideBossSet.Length > 1 ) 
						nOffset_Eff_Loading04 = (int)Mathf.Lerp(screenScale.x - fSideBossSet_Width[1], 
														   screenScale.x+20.0f*fIPadSacle.x, 
														  (fNow_time-6.0f)*2);
						if( txtSideBossSet.Length > 2 )	
						nOffset_Eff_Loading05 = (int)Mathf.Lerp(screenScale.x- fSideBossSet_Width[2], 
														   screenScale.x+20.0f*fIPadSacle.x, 
														  (fNow_time-6.0f)*2);
					}
				}
				
				
				// The hitman strip and then its portrait both follow nOffset_Eff_Loading02, and
				// the portrait is drawn second so it sits on top.
				GUI.DrawTexture(new Rect(nOffset_Eff_Loading02-(20.0f*fIPadSacle.x), (32.0f* fIPadSacle.y), screenScale.x, 120.0f* fIPadSacle.y), txtHitmanBackground);
				GUI.DrawTexture(new Rect(nOffset_Eff_Loading02+(9.0f*fIPadSacle.x), (32.0f* fIPadSacle.y), (480.0f*fIPadSacle.x), 120.0f* fIPadSacle.y), txtSideHitman);
				
				int nStartPosZone = nOffset_Eff_Loading;
				// The boss-texture count chooses the layout. A count of 2 or 3 draws overlapping
				// banners, and any other count draws only boss 0. txtSideBossSet,
				// fSideBossSet_Width and bossColorArray therefore need an entry for each boss
				// drawn.
				int tmepaaaa = txtSideBossSet.Length;
				
				if(tmepaaaa == 2) {
					GUI.DrawTexture(new Rect(0.0f, 166.0f* fIPadSacle.y +Resolution_Pos.y, Screen.width, 120.0f * fIPadSacle.y), txtBossBackground);
					if(bShowVs_Target01)
						{
						// GUI.color tints each boss with its bossColorArray entry. Draws go back
						// to front, so boss 0, drawn last, overlaps the rest.
						GUI.color = bossColorArray[1];
						// Boss 1 is pulled left by 65% of boss 0's width so the banners overlap.
						// With width[0]=200 it sits 130 units left of offset04.
						GUI.DrawTexture(new Rect(  (nOffset_Eff_Loading04  - fSideBossSet_Width[0] *0.65f), 167.0f* fIPadSacle.y+Resolution_Pos.y, fSideBossSet_Width[1], 120.0f* fIPadSacle.y), txtSideBossSet[1]);
						}
					
					GUI.color = bossColorArray[0];
					GUI.DrawTexture(new Rect(nStartPosZone, 167.0f* fIPadSacle.y+Resolution_Pos.y, fSideBossSet_Width[0], 120.0f* fIPadSacle.y), txtSideBossSet[0]);
					
					
				}
				else if(tmepaaaa == 3) {
					GUI.DrawTexture(new Rect(0.0f, 166.0f* fIPadSacle.y+Resolution_Pos.y, Screen.width, 120.0f* fIPadSacle.y), txtBossBackground);
					
					GUI.color = bossColorArray[0];
					if(bShowVs_Target02)
						{
						GUI.color = bossColorArray[2];
						// Boss 2 shifts from offset05 by 0.65·width[1] − 0.65·width[0]. Widths 200
						// and 160 give −26 units.
						GUI.DrawTexture(new Rect((nOffset_Eff_Loading05  - fSideBossSet_Width[0] *0.65f + fSideBossSet_Width[1] *0.65f), 167.0f* fIPadSacle.y+Resolution_Pos.y, fSideBossSet_Width[2], 120.0f * fIPadSacle.y), txtSideBossSet[2]);
						}
					if(bShowVs_Target01)
						{
						GUI.color = bossColorArray[1];
						GUI.DrawTexture(new Rect( (nOffset_Eff_Loading04 - fSideBossSet_Width[0] *0.65f), 167.0f* fIPadSacle.y+Resolution_Pos.y, fSideBossSet_Width[1], 120.0f* fIPadSacle.y), txtSideBossSet[1]);
						}
					GUI.color = bossColorArray[0];
					
					GUI.DrawTexture(new Rect(nStartPosZone, 167.0f* fIPadSacle.y+Resolution_Pos.y, fSideBossSet_Width[0] , 120.0f* fIPadSacle.y), txtSideBossSet[0]);
					
				}
				else {
					GUI.DrawTexture(new Rect(0.0f, 166.0f* fIPadSacle.y+Resolution_Pos.y, Screen.width, 120.0f * fIPadSacle.y), txtBossBackground);
					GUI.color = bossColorArray[0];
					GUI.DrawTexture(new Rect(nStartPosZone, 167.0f* fIPadSacle.y+Resolution_Pos.y, fSideBossSet_Width[0], 120.0f * fIPadSacle.y), txtSideBossSet[0]);
				}
				
				
				
				// Resets the tint so the speedline and later draws are not coloured by the last
				// boss colour.
				GUI.color=Color.white;
				Color guiColor = GUI.color;
				guiColor.a = fBossSetAlphachanel;
				GUI.color = guiColor;
				
				guiColor = GUI.color;
				guiColor.a = 1.0f;
				GUI.color = guiColor;
				
				
				
				
				
				// The speedline strip spans the full screen width across the banner area.
				GUI.DrawTexture(new Rect(0.0f, 105.0f* fIPadSacle.y, Screen.width, 70.0f* fIPadSacle.y), txSpeedline);
			}
			else if (fNow_time < 11.0) {
				
				// While paused no stage card is drawn, yet the alpha below is still applied. This
				// if governs the whole three-way digit chain.
				if(bInPauseMenu == false)
				
				if(stage_control.nNowStage >99){				
				
					GUI.DrawTexture(
			
        			new Rect(
			    		(64.5f * fIPadSacle.x) + Resolution_Pos.x, 
			    		(95.5f * fIPadSacle.y) + Resolution_Pos.y, 
			    		(351.0f * fIPadSacle.x), 
						(118.0f * fIPadSacle.y) 
    	 			)
    		, Bg_Texture);
		    
		    
			    	// Label and digits are centred by digit count. The label x is 90.5, 105.5 or
			    	// 120.5 for three, two or one digit, and the first digit always starts 185.5
			    	// units after it (90.5+185.5=276), with digits 33 apart.
			    	GUI.DrawTexture(new Rect((90.5f*fIPadSacle.x) + Resolution_Pos.x, (134.0f* fIPadSacle.y) + Resolution_Pos.y , (185.0f * fIPadSacle.x), (41.0f* fIPadSacle.y)), txStageLabel);
			
			    	GUI.DrawTexture(new Rect((276.0f* fIPadSacle.x) + Resolution_Pos.x, (134.0f* fIPadSacle.y) + Resolution_Pos.y, (34.0f * fIPadSacle.x), (41.0f * fIPadSacle.y)), txStageNum[0]);
			    	GUI.DrawTexture(new Rect((309.0f* fIPadSacle.x) + Resolution_Pos.x, (134.0f* fIPadSacle.y) + Resolution_Pos.y, (34.0f* fIPadSacle.x), (41.0f* fIPadSacle.y)), txStageNum[1]);
			    	GUI.DrawTexture(new Rect((342.0f* fIPadSacle.x) + Resolution_Pos.x, (134.0f* fIPadSacle.y) + Resolution_Pos.y, (34.0f* fIPadSacle.x), (41.0f* fIPadSacle.y)), txStageNum[2]);
			    }
			    else if(stage_control.nNowStage >9){
			    	GUI.DrawTexture(	
			   
					new Rect(
						(64.5f * fIPadSacle.x) + Resolution_Pos.x, 
			    		(95.5f * fIPadSacle.y) + Resolution_Pos.y, 
			    		(351.0f * fIPadSacle.x), 
						(118.0f * fIPadSacle.y) 
    				)
    					, Bg_Texture);
		    
		    		GUI.DrawTexture(new Rect((105.5f* fIPadSacle.x) + Resolution_Pos.x, (134.0f* fIPadSacle.y) + Resolution_Pos.y, (185.0f * fIPadSacle.x), (41.0f* fIPadSacle.y)), txStageLabel);
		    
		    
		    		GUI.DrawTexture(new Rect((291.0f* fIPadSacle.x) + Resolution_Pos.x, (134.0f* fIPadSacle.y) + Resolution_Pos.y, (34.0f * fIPadSacle.x), (41.0f * fIPadSacle.y)), txStageNum[0]);
			    	GUI.DrawTexture(new Rect((324.0f* fIPadSacle.x) + Resolution_Pos.x, (134.0f* fIPadSacle.y) + Resolution_Pos.y, (34.0f * fIPadSacle.x), (41.0f * fIPadSacle.y)), txStageNum[1]);
			    }
			    else {
			    	GUI.DrawTexture(
			    		new Rect(
			    		(64.5f * fIPadSacle.x) + Resolution_Pos.x, 
			    		(95.5f * fIPadSacle.y) + Resolution_Pos.y, 
			    		(351.0f * fIPadSacle.x), 
						(118.0f * fIPadSacle.y) 
    				), Bg_Texture);
		    
				    GUI.DrawTexture(new Rect((120.5f*fIPadSacle.x) + Resolution_Pos.x, (134.0f* fIPadSacle.y) + Resolution_Pos.y, (185.0f * fIPadSacle.x), (41.0f* fIPadSacle.y)), txStageLabel);
			    
				    GUI.DrawTexture(new Rect((306.0f* fIPadSacle.x) + Resolution_Pos.x, (134.0f* fIPadSacle.y) + Resolution_Pos.y, (34.0f * fIPadSacle.x), (41.0f * fIPadSacle.y)), txStageNum[0]);
				}
				  // Sets GUI.color alpha to fEffect_Alpha2 after the card is drawn. That alpha
				  // affects later draws in the same GUI pass, not the card.
				  float fAlpha2 = fEffect_Alpha2;
				 
				Color guiColor = GUI.color;
				guiColor.a = fAlpha2;
				GUI.color = guiColor;
				
				
				
			}
			else if (fNow_time < 12.0) {
				// The crossfade steps 0.03 per call rather than per second, so its speed follows
				// the call rate. The values are not clamped here.
				fEffect_Alpha -= 0.03f;
				fEffect_Alpha2 += 0.03f;
				
				
				
				// fEffect_Alpha is applied before the card is drawn, so the card fades by it.
				// Starting from 1.0, it takes 34 calls to drop below 0.
				float fAlpha = fEffect_Alpha;
				Color guiColor = GUI.color;
				guiColor.a = fAlpha;
				GUI.color = guiColor;


				
				if(bInPauseMenu == false)
				
				
				if(stage_control.nNowStage >99){				
				
					GUI.DrawTexture(
			
        			new Rect(
			    		(64.5f * fIPadSacle.x) + Resolution_Pos.x, 
			    		(95.5f * fIPadSacle.y) + Resolution_Pos.y, 
			    		(351.0f * fIPadSacle.x), 
						(118.0f * fIPadSacle.y) 
    	 			)
    		, Bg_Texture);
		    
		    
			    	GUI.DrawTexture(new Rect((90.5f*fIPadSacle.x) + Resolution_Pos.x, (134.0f* fIPadSacle.y) + Resolution_Pos.y , (185.0f * fIPadSacle.x), (41.0f* fIPadSacle.y)), txStageLabel);
			
			    	GUI.DrawTexture(new Rect((276.0f* fIPadSacle.x) + Resolution_Pos.x, (134.0f* fIPadSacle.y) + Resolution_Pos.y, (34.0f * fIPadSacle.x), (41.0f * fIPadSacle.y)), txStageNum[0]);
			    	GUI.DrawTexture(new Rect((309.0f* fIPadSacle.x) + Resolution_Pos.x, (134.0f* fIPadSacle.y) + Resolution_Pos.y, (34.0f* fIPadSacle.x), (41.0f* fIPadSacle.y)), txStageNum[1]);
			    	GUI.DrawTexture(new Rect((342.0f* fIPadSacle.x) + Resolution_Pos.x, (134.0f* fIPadSacle.y) + Resolution_Pos.y, (34.0f* fIPadSacle.x), (41.0f* fIPadSacle.y)), txStageNum[2]);
			    }
			    else if(stage_control.nNowStage >9){
			    	GUI.DrawTexture(	
			   
					new Rect(
						(64.5f * fIPadSacle.x) + Resolution_Pos.x, 
			    		(95.5f * fIPadSacle.y) + Resolution_Pos.y, 
			    		(351.0f * fIPadSacle.x), 
						(118.0f * fIPadSacle.y) 
    				)
    					, Bg_Texture);
		    
		    		GUI.DrawTexture(new Rect((105.5f* fIPadSacle.x) + Resolution_Pos.x, (134.0f* fIPadSacle.y) + Resolution_Pos.y, (185.0f * fIPadSacle.x), (41.0f* fIPadSacle.y)), txStageLabel);
		    
		    
		    		GUI.DrawTexture(new Rect((291.0f* fIPadSacle.x) + Resolution_Pos.x, (134.0f* fIPadSacle.y) + Resolution_Pos.y, (34.0f * fIPadSacle.x), (41.0f * fIPadSacle.y)), txStageNum[0]);
			    	GUI.DrawTexture(new Rect((324.0f* fIPadSacle.x) + Resolution_Pos.x, (134.0f* fIPadSacle.y) + Resolution_Pos.y, (34.0f * fIPadSacle.x), (41.0f * fIPadSacle.y)), txStageNum[1]);
			    }
			    else {
			    	GUI.DrawTexture(
			    		new Rect(
			    		(64.5f * fIPadSacle.x) + Resolution_Pos.x, 
			    		(95.5f * fIPadSacle.y) + Resolution_Pos.y, 
			    		(351.0f * fIPadSacle.x), 
						(118.0f * fIPadSacle.y) 
    				), Bg_Texture);
		    
				    GUI.DrawTexture(new Rect((120.5f*fIPadSacle.x) + Resolution_Pos.x, (134.0f* fIPadSacle.y) + Resolution_Pos.y, (185.0f * fIPadSacle.x), (41.0f* fIPadSacle.y)), txStageLabel);
			    
				    GUI.DrawTexture(new Rect((306.0f* fIPadSacle.x) + Resolution_Pos.x, (134.0f* fIPadSacle.y) + Resolution_Pos.y, (34.0f * fIPadSacle.x), (41.0f * fIPadSacle.y)), txStageNum[0]);
				}
				
				// As in the previous phase, fEffect_Alpha2 is applied only after the card, for
				// whatever draws next.
				float fAlpha2_1 = fEffect_Alpha2;
				guiColor = GUI.color;
				guiColor.a = fAlpha2_1;
				GUI.color = guiColor;
			}
			else {
				// Restores full alpha so later GUI is not left faded.
				Color guiColor = GUI.color;
				guiColor.a = 1.0f;
				GUI.color = guiColor;
				
				// The game timer is enabled only outside test mode.
				if(stage_control.bIsTestMod == false)
					GameTimeCheck = true;
				//시간 활성화
				
				stage_show = false;
				bWayPoint_Event = false;
				
				bWayPoint_TimeCheck = false;
				
				// Together with stage_show = false, resetting to 0 makes the next intro start from
				// its first phase.
				fNow_time = 0;
				
				//각 스테이지 첫 입장때만 한번씩 툴팁을 보여줌.
				if (  (stage_control.nNowStage==1 && !stage_control.challenge_mode && !infinityManager.infModeToggle) ) {
					// Only stage 1 in normal play (neither challenge nor infinity mode) raises
					// tooltip 1, and the index is passed to Game_ToolTip.
					bIsShowTooltip = true;
					nToolTipIndex = 1;
					Game_ToolTip.Update_TipIndex(nToolTipIndex);
				}
				
				
				// Player input is re-enabled only here, at the end of the intro.
				playerbase.bIs_not_Input = false;
			}
			}
			
			
			// This sits outside the stage_show check, so the overlay appears whenever
			// bShowVs_GunEffect is true. It is centred at x = (Screen.width − 197·scale)/2.
			if(bShowVs_GunEffect == true){
			
			if(nShowVs_GeunEffect_index == 0) {
				// bVS_SoundFlag toggles so each shot sounds once. Index 0 plays and sets it, and
				// index 1 plays and clears it, giving two shots.
				if(bVS_SoundFlag == false) {
					playerbase.sound_manager.PlayFxM("handgun");
					bVS_SoundFlag = true;
				}
				
				GUI.DrawTexture(new Rect((Screen.width  - (197.0f * fIPadSacle.x) )*0.5f, 73.0f* fIPadSacle.y , 197.0f*fIPadSacle.x,174.0f* fIPadSacle.y), txtSideEffect[nShowVs_GeunEffect_index]);
			}
			else {
				if(bVS_SoundFlag == true) {
					playerbase.sound_manager.PlayFxM("handgun");
					bVS_SoundFlag = false;
				}
				
				// Shot textures 0 and 1 are layered in the same rectangle, with 1 on top.
				GUI.DrawTexture(new Rect((Screen.width  - (197.0f*fIPadSacle.x) )*0.5f, 73.0f* fIPadSacle.y , 197.0f * fIPadSacle.x,174.0f * fIPadSacle.y), txtSideEffect[0]);
				GUI.DrawTexture(new Rect((Screen.width  - (197.0f * fIPadSacle.x) )*0.5f, 73.0f* fIPadSacle.y , 197.0f* fIPadSacle.x,174.0f* fIPadSacle.y), txtSideEffect[1]);
			}
			}
		}




	/// <summary>
	/// Draws the HP and SP bars as fixed 170×7 pixel strips. Each fill is drawn full width inside a
	/// group as wide as the current value, so the group clips it. For example, vPosHitManVar.x = 85
	/// shows half the HP bar.
	/// </summary>
	public virtual void Show_HpSP() {
		// Every BeginGroup is paired with one EndGroup. Each SP branch opens exactly one inner
		// group, so the shared EndGroup calls balance.
		GUI.BeginGroup ( new Rect( 2 , 3, 170, 7 ) );
		GUI.DrawTexture(new Rect(0, 0, 170, 7), bar_back);
		GUI.BeginGroup ( new Rect( 0, 0, vPosHitManVar.x , 7 ) );
		GUI.DrawTexture(new Rect(0, 0, 170, 7), bar_hp);
		GUI.EndGroup();
		GUI.EndGroup();
		
		
		GUI.BeginGroup ( new Rect( 2 , 12, 170, 7 ) );
		GUI.DrawTexture(new Rect(0, 0, 170, 7), bar_back);
		
		// While the SP effect is on, bSp_Effect_Check2 picks bar_sp1 or bar_sp2. Either is drawn
		// at its texture size and clipped by the outer 7-pixel group.
		if( bSp_Effect_Check == true) {
			if(bSp_Effect_Check2) {
				GUI.BeginGroup ( new Rect( 0, 0, vPosHitManVar.y , bar_sp1.height ) );
				GUI.DrawTexture(new Rect(0, 0, bar_sp1.width, bar_sp1.height), bar_sp1);
			}
			else {
				GUI.BeginGroup ( new Rect( 0, 0, vPosHitManVar.y , bar_sp2.height ) );
				GUI.DrawTexture(new Rect(0, 0, bar_sp2.width, bar_sp2.height), bar_sp2);
			}
		}
		else {
			GUI.BeginGroup ( new Rect( 0, 0, vPosHitManVar.y , 7 ) );
			GUI.DrawTexture(new Rect(0, 0, 170, 7), bar_sp1);
		}
		GUI.EndGroup();
		GUI.EndGroup();
		
	}
	
	/// <summary>
	/// Scales Show_HpSP's layout: widths by Screen.width/480 (a 960-wide screen gives a 340 bar),
	/// positions and heights by fIPadSacle. vPosHitManVar is used unscaled as the clip width, so it
	/// must already be in screen units.
	/// </summary>
	public virtual void Show_HpSP_IPad() {
		GUI.BeginGroup ( new Rect( 2 * fIPadSacle.x , 3 * fIPadSacle.y, 170 * (UnityEngine.Screen.width/480.0f), 7 * fIPadSacle.y ) );
		GUI.DrawTexture(new Rect(0, 0, 170*(UnityEngine.Screen.width/480.0f), 7 * fIPadSacle.y ), bar_back);
		
		GUI.BeginGroup ( new Rect( 0, 0, vPosHitManVar.x , 7 * fIPadSacle.y ) );
		GUI.DrawTexture(new Rect(0, 0, 170*(UnityEngine.Screen.width/480.0f), 7 * fIPadSacle.y ), bar_hp);
		GUI.EndGroup();
		GUI.EndGroup();
		
		
		GUI.BeginGroup ( new Rect( 2 * fIPadSacle.x, 12 * fIPadSacle.y, 170 * (UnityEngine.Screen.width/480.0f), 7 * fIPadSacle.y) );
		GUI.DrawTexture(new Rect(0, 0, 170*(UnityEngine.Screen.width/480.0f), 7 * fIPadSacle.y), bar_back);
		
		if( bSp_Effect_Check == true) {
			if(bSp_Effect_Check2) {
				// The inner group height uses the unscaled texture height, while the outer group
				// still clips to 7·fIPadSacle.y.
				GUI.BeginGroup ( new Rect( 0, 0, vPosHitManVar.y , bar_sp1.height ) );
				GUI.DrawTexture(new Rect(0, 0, 170*(UnityEngine.Screen.width/480.0f), 7 * fIPadSacle.y), bar_sp1);
			}
			else {
				GUI.BeginGroup ( new Rect( 0, 0, vPosHitManVar.y , bar_sp2.height ) );
				GUI.DrawTexture(new Rect(0, 0, 170*(UnityEngine.Screen.width/480.0f), 7 * fIPadSacle.y), bar_sp2);
			}
		}
		else {
			GUI.BeginGroup ( new Rect( 0, 0, vPosHitManVar.y , 7 * fIPadSacle.y) );
			GUI.DrawTexture(new Rect(0, 0, 170*(UnityEngine.Screen.width/480.0f), 7 * fIPadSacle.y), bar_sp1);
		}
		GUI.EndGroup();
		GUI.EndGroup();
	}
}

/*
 * Runs the per-step logic of the in-stage GUI and loads its textures. FixedUpdate is the hub: it
 * advances step-counted animations (bonus pop-in, hurry-up fade, clear-screen sequence, blinking
 * prompts), expires highlights whose deadlines are stored as Time.timeSinceLevelLoad values, and
 * ticks the game clock once per wall-clock second. Load_GuiImage allocates txTooltip and
 * fHit_PosY, which the tooltip cycle and Update_HitPos_Y index into. Init_SideFace fills the
 * side-face textures and boss colours that Delete_SideFace later drops. OnApplicationPause saves
 * timing state through BinaryPref and opens the pause menu when the app is sent to the background.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

public partial class s1_gui : MonoBehaviour
{
	/// <summary>
	/// Advances the bonus popup by one step per call while bBonusShow is set; FixedUpdate calls it.
	/// Steps 1 to 7 shrink and recentre it, steps 8 to 15 shake it sideways, and the next call
	/// after step 15 hides it.
	/// </summary>
	public virtual void Update_BonusCount()
	{
		if (nBonusIndex < 15)
		{
			nBonusIndex++;
			// Shrink phase: each step takes 15 scaled pixels off both boxes and clamps them at
			// their resting sizes, so a box that starts large settles at 391x145 (background) and
			// 266x56 (title) times fIPadSacle.
			if (nBonusIndex < 8)
			{
				vBonusBG_Scale.x = vBonusBG_Scale.x - 15 * fIPadSacle.x;
				vBonusBG_Scale.y = vBonusBG_Scale.y - 15 * fIPadSacle.y;
				vBonusTitle_Scale.x = vBonusTitle_Scale.x - 15 * fIPadSacle.x;
				vBonusTitle_Scale.y = vBonusTitle_Scale.y - 15 * fIPadSacle.y;
				if (!(vBonusBG_Scale.x >= 391f * fIPadSacle.x))
				{
					vBonusBG_Scale.x = 391f * fIPadSacle.x;
				}
				if (!(vBonusBG_Scale.y >= 145f * fIPadSacle.y))
				{
					vBonusBG_Scale.y = 145f * fIPadSacle.y;
				}
				if (!(vBonusTitle_Scale.x >= 266f * fIPadSacle.x))
				{
					vBonusTitle_Scale.x = 266f * fIPadSacle.x;
				}
				if (!(vBonusTitle_Scale.y >= 56f * fIPadSacle.y))
				{
					vBonusTitle_Scale.y = 56f * fIPadSacle.y;
				}
				// Recentres the background after each resize, 20 pixels above the screen's
				// vertical centre.
				vBonusBG_pos.x = (Screen.width - vBonusBG_Scale.x) / 2;
				vBonusBG_pos.y = (Screen.height - vBonusBG_Scale.y) / 2 - 20;
			}
			else if (!(fBonusBG_xPos <= -1))
			{
				// Shake phase: odd steps push x right by the amplitude and even steps pull it
				// back, then shrink the amplitude by 1, so each pair returns to the start. With an
				// amplitude of 3 the offsets run +3, 0, +2, 0, +1, 0 and so on.
				if (!bBonusFlag)
				{
					bBonusFlag = true;
					vBonusBG_pos.x = vBonusBG_pos.x + fBonusBG_xPos;
				}
				else
				{
					bBonusFlag = false;
					vBonusBG_pos.x = vBonusBG_pos.x - fBonusBG_xPos;
					fBonusBG_xPos -= 1;
				}
			}
		}
		else
		{
			// nBonusIndex is left at 15, so it must be reset before the popup can play again.
			bBonusShow = false;
		}
	}

	/// <summary>
	/// Loads the bonus background, title, plus and gold images, choosing the _pad variants when
	/// bIsPad is set, plus the six digit images big_0 to big_5 into txBonusNum.
	/// </summary>
	public virtual void Load_BonusTexture()
	{
		int index;
		txBonusNum = new Texture2D[6];
		if (bIsPad)
		{
			txBonusBG = Resources.Load(("gui/stage/bonus/bonus_back_pad"), typeof(Texture)) as Texture2D;
			txBonusTitle = Resources.Load(("gui/stage/bonus/bonus_title_pad"), typeof(Texture)) as Texture2D;
			txBig_plus = Resources.Load(("gui/stage/bonus/big_plus_pad"), typeof(Texture)) as Texture2D;
			txBig_glod = Resources.Load(("gui/stage/bonus/big_gold_pad"), typeof(Texture)) as Texture2D;
		}
		else
		{
			txBonusBG = Resources.Load(("gui/stage/bonus/bonus_back"), typeof(Texture)) as Texture2D;
			txBonusTitle = Resources.Load(("gui/stage/bonus/bonus_title"), typeof(Texture)) as Texture2D;
			txBig_plus = Resources.Load(("gui/stage/bonus/big_plus"), typeof(Texture)) as Texture2D;
			txBig_glod = Resources.Load(("gui/stage/bonus/big_gold"), typeof(Texture)) as Texture2D;
		}
		index = 0;
		for (; index < txBonusNum.Length; index++)
		{
			txBonusNum[index] = Resources.Load(("gui/stage/bonus/big_" + index), typeof(Texture)) as Texture2D;
		}
	}

	/// <summary>
	/// Loads the HUD textures and builds the stage-number digit images for stage_control.nNowStage;
	/// call it before FixedUpdate or Update_HitPos_Y touch txTooltip or fHit_PosY, which are
	/// allocated here.
	/// </summary>
	public virtual void Load_GuiImage()
	{
		if (PlayerPrefs.GetInt(("SuperArt")) == 0)
		{
			bTooltip_touch = true;
		}
		int index;
		bar_back = Resources.Load(("gui/stage/icon_new_bar"), typeof(Texture)) as Texture2D;
		bar_hp = Resources.Load(("gui/stage/icon_new_hp"), typeof(Texture)) as Texture2D;
		bar_Bosshp = Resources.Load(("gui/stage/icon_new_hp2"), typeof(Texture)) as Texture2D;
		bar_sp1 = Resources.Load(("gui/stage/icon_new_sp1"), typeof(Texture)) as Texture2D;
		bar_sp2 = Resources.Load(("gui/stage/icon_new_sp2"), typeof(Texture)) as Texture2D;
		icon_left = Resources.Load(("gui/stage/icon_left"), typeof(Texture)) as Texture2D;
		icon_right = Resources.Load(("gui/stage/icon_right"), typeof(Texture)) as Texture2D;
		icon_punch = Resources.Load(("gui/stage/icon_punch"), typeof(Texture)) as Texture2D;
		icon_sgun_black = Resources.Load(("gui/stage/icon_sgun_gray"), typeof(Texture)) as Texture2D;
		icon_sgun_blight = Resources.Load(("gui/stage/icon_sgun_on"), typeof(Texture)) as Texture2D;
		icon_sgun = Resources.Load(("gui/stage/icon_sgun"), typeof(Texture)) as Texture2D;
		icon_mgun_black = Resources.Load(("gui/stage/icon_mgun_gray"), typeof(Texture)) as Texture2D;
		icon_mgun_blight = Resources.Load(("gui/stage/icon_mgun_on"), typeof(Texture)) as Texture2D;
		icon_mgun = Resources.Load(("gui/stage/icon_mgun"), typeof(Texture)) as Texture2D;
		icon_gun = Resources.Load(("gui/stage/icon_gun"), typeof(Texture)) as Texture2D;
		icon_pause = Resources.Load(("gui/stage/icon_pause"), typeof(Texture)) as Texture2D;
		texdollar = Resources.Load(("stage/image/clear_gold_icon"), typeof(Texture)) as Texture2D;
		img_Skin = Resources.Load(("gui/stage/base_skin"), typeof(GUISkin)) as GUISkin;
		Bg_Texture = Resources.Load(("stage/image/stage_bg"), typeof(Texture)) as Texture2D;
		string stageText = null;
		string digitText = null;
		int digit;
		// Splits the stage number into decimal digits and loads one num<digit> image per digit,
		// storing each scaled width and height in fSideNum_WH. Stage 125, for example, gives "1",
		// "2", "5" and loads num1, num2, num5.
		if (stage_control.nNowStage > 99)
		{
			txStageNum = new Texture2D[3];
			fSideNum_WH = new Vector2[3];
			stageText = stage_control.nNowStage.ToString();
			digitText = stageText[0].ToString();
			digit = UnityBuiltins.parseInt(digitText);
			txStageNum[0] = Resources.Load(("stage/image/num" + digit), typeof(Texture)) as Texture2D;
			fSideNum_WH[0].x = txStageNum[0].width * fIPadSacle.x;
			fSideNum_WH[0].y = txStageNum[0].height * fIPadSacle.y;
			digitText = stageText[1].ToString();
			digit = UnityBuiltins.parseInt(digitText);
			txStageNum[1] = Resources.Load(("stage/image/num" + digit), typeof(Texture)) as Texture2D;
			fSideNum_WH[1].x = txStageNum[1].width * fIPadSacle.x;
			fSideNum_WH[1].y = txStageNum[1].height * fIPadSacle.y;
			digitText = stageText[2].ToString();
			digit = UnityBuiltins.parseInt(digitText);
			txStageNum[2] = Resources.Load(("stage/image/num" + digit), typeof(Texture)) as Texture2D;
			fSideNum_WH[2].x = txStageNum[2].width * fIPadSacle.x;
			fSideNum_WH[2].y = txStageNum[2].height * fIPadSacle.y;
		}
		else if (stage_control.nNowStage > 9)
		{
			txStageNum = new Texture2D[2];
			fSideNum_WH = new Vector2[2];
			stageText = stage_control.nNowStage.ToString();
			digitText = stageText[0].ToString();
			digit = UnityBuiltins.parseInt(digitText);
			txStageNum[0] = Resources.Load(("stage/image/num" + digit), typeof(Texture)) as Texture2D;
			fSideNum_WH[0].x = txStageNum[0].width * fIPadSacle.x;
			fSideNum_WH[0].y = txStageNum[0].height * fIPadSacle.y;
			digitText = stageText[1].ToString();
			digit = UnityBuiltins.parseInt(digitText);
			txStageNum[1] = Resources.Load(("stage/image/num" + digit), typeof(Texture)) as Texture2D;
			fSideNum_WH[1].x = txStageNum[1].width * fIPadSacle.x;
			fSideNum_WH[1].y = txStageNum[1].height * fIPadSacle.y;
		}
		else
		{
			// A one-digit stage uses the stage number itself as the image suffix, so no string
			// split is needed.
			txStageNum = new Texture2D[1];
			fSideNum_WH = new Vector2[1];
			txStageNum[0] = Resources.Load(("stage/image/num" + stage_control.nNowStage), typeof(Texture)) as Texture2D;
			fSideNum_WH[0].x = txStageNum[0].width * fIPadSacle.x;
			fSideNum_WH[0].y = txStageNum[0].height * fIPadSacle.y;
		}
		txStageLabel = Resources.Load(("stage/image/stageLabel"), typeof(Texture)) as Texture2D;
		txTimeBg = Resources.Load(("gui/stage/Time_bg"), typeof(Texture)) as Texture2D;
		txGameTime_var = Resources.Load(("gui/stage/Time_dot"), typeof(Texture)) as Texture2D;
		txTarget_L = Resources.Load(("stage/image/target_L"), typeof(Texture)) as Texture2D;
		txTarget_R = Resources.Load(("stage/image/target_R"), typeof(Texture)) as Texture2D;
		txMenu_Next = Resources.Load(("stage/image/menu_next"), typeof(Texture)) as Texture2D;
		txMenu_Retry = Resources.Load(("stage/image/menu_Retry"), typeof(Texture)) as Texture2D;
		txMenu_iConRetry = Resources.Load(("stage/image/menu_Icon_Retry"), typeof(Texture)) as Texture2D;
		txMenu_iConNext = Resources.Load(("stage/image/menu_Icon_next"), typeof(Texture)) as Texture2D;
		txMenu_NextBg = Resources.Load(("stage/image/Result_next_bt"), typeof(Texture)) as Texture2D;
		txMenu_RetryBg = Resources.Load(("stage/image/Result_retry_bt"), typeof(Texture)) as Texture2D;
		texHit_Count = Resources.Load(("gui/stage/hit_HITS"), typeof(Texture)) as Texture2D;
		texHit_BG = Resources.Load(("gui/stage/hit_combo_bg"), typeof(Texture)) as Texture2D;
		// Tooltip frames are drag01 to drag04; the file suffix is index + 1, while the array stays
		// zero-based.
		txTooltip = new Texture2D[4];
		index = 0;
		for (; index < txTooltip.Length; index++)
		{
			txTooltip[index] = Resources.Load(("gui/stage/drag0" + (index + 1)), typeof(Texture)) as Texture2D;
		}
		nTooltip_index = 0;
		bTooltip_touch = true;
		playerbase.press_super_check = true;
		texBlack = Resources.Load(("gui/common/black"), typeof(Texture)) as Texture2D;
		txBlackMask = Resources.Load(("tutorial/image/Black_mask_40"), typeof(Texture2D)) as Texture2D;
		txHurry_Up = Resources.Load(("gui/Loading/image/hurryUp"), typeof(Texture)) as Texture2D;
		// Five slots, one per value written by Update_HitPos_Y.
		fHit_PosY = new float[5];
		DashUI = Resources.Load(("stage/image/Dash_Button"), typeof(Texture)) as Texture2D;
		txDashUI_Bright = Resources.Load(("stage/image/Dash_Button_bright"), typeof(Texture)) as Texture2D;
		txDashUI_Dark = Resources.Load(("stage/image/Dash_Button_dark"), typeof(Texture)) as Texture2D;
	}

	/// <summary>
	/// Picks one of four fixed sets of five y positions by num: above 4, exactly 4, exactly 3, or 2
	/// and below, so any num under 3, zero or negative included, gets the smallest set. fHit_PosY
	/// must already hold at least five slots.
	/// </summary>
	public virtual void Update_HitPos_Y(int num)
	{
		if (num > 4)
		{
			fHit_PosY[0] = 98f;
			fHit_PosY[1] = 108f;
			fHit_PosY[2] = 106f;
			fHit_PosY[3] = 104f;
			fHit_PosY[4] = 136f;
		}
		else if (num > 3)
		{
			fHit_PosY[0] = 84f;
			fHit_PosY[1] = 93f;
			fHit_PosY[2] = 91f;
			fHit_PosY[3] = 89f;
			fHit_PosY[4] = 121f;
		}
		else if (num > 2)
		{
			fHit_PosY[0] = 69f;
			fHit_PosY[1] = 78f;
			fHit_PosY[2] = 76f;
			fHit_PosY[3] = 74f;
			fHit_PosY[4] = 106f;
		}
		else
		{
			fHit_PosY[0] = 56f;
			fHit_PosY[1] = 65f;
			fHit_PosY[2] = 63f;
			fHit_PosY[3] = 62f;
			fHit_PosY[4] = 93f;
		}
	}

	/// <summary>
	/// Releases the references set by Init_SideFace; txtSideEffect must already be allocated or the
	/// indexing throws. txtSideBossSet and bossColorArray are left alone.
	/// </summary>
	public virtual void Delete_SideFace()
	{
		txtSideHitman = null;
		txtVS = null;
		txtBossBackground = null;
		txtHitmanBackground = null;
		txtSideEffect[0] = null;
		txtSideEffect[1] = null;
		txSpeedline = null;
	}

	/// <summary>
	/// Everything here is step-counted, not scaled by Time.deltaTime, so rates follow the fixed
	/// timestep. Nothing runs while infinityManager is in its Load or Ready step.
	/// </summary>
	public virtual void FixedUpdate()
	{
		if (infinityManager.infStep == InfStep.Load ||
			infinityManager.infStep == InfStep.Ready)
		{
			return;
		}
		if (bBonusShow)
		{
			Update_BonusCount();
		}
		int index;
		index = 0;
		for (; index < bWeaponBlight.Length; index++)
		{
			// fWeaponBlight_Time holds an absolute level-time deadline; once it has passed, the
			// highlight is switched off and the slot cleared.
			if (bWeaponBlight[index] && !(fWeaponBlight_Time[index] >= Time.timeSinceLevelLoad))
			{
				bWeaponBlight[index] = false;
				fWeaponBlight_Time[index] = 0;
			}
		}
		if (DashUI_Bright && !(DashUI_BrightTime >= Time.timeSinceLevelLoad))
		{
			DashUI_Bright = false;
			DashUI_BrightTime = 0;
		}
		bool lifeFilled;
		// Life refill waits for the counter to pass 0.5, which takes 14 steps (14 x 0.038 =
		// 0.532), then calls Update_Hp(1) every step until it reports full, and then revives the
		// player. fLifeTimeCount is also used by the level-up refill below.
		if (bDoLifeItem)
		{
			fLifeTimeCount += 0.038f;
			if (!(fLifeTimeCount <= .5f))
			{
				lifeFilled = Update_Hp(1);
				if (lifeFilled)
				{
					bDoLifeItem = false;
					fLifeTimeCount = 0;
					playerbase.hp_now = hp_total;
					Payer_Revival();
				}
			}
		}
		// Re-enables input once the delay deadline passes.
		if (Input_DelayCheck && !(Input_DelayTime >= Time.timeSinceLevelLoad))
		{
			Input_DelayCheck = false;
			bIsInput = true;
		}
		bool levelUpFilled;
		if (bLevelUp_Mod)
		{
			// Same refill timing as the life item, but with Update_Hp(2) and no revival.
			fLifeTimeCount += 0.038f;
			if (!(fLifeTimeCount <= .5f))
			{
				levelUpFilled = Update_Hp(2);
				if (levelUpFilled)
				{
					bLevelUp_Mod = false;
					fLifeTimeCount = 0;
					playerbase.hp_now = hp_total;
				}
			}
		}
		if (bDoTimeItem)
		{
			// Two steps (0.076) pass the 0.05 threshold; the counter is then overwritten with the
			// current level time.
			fTimeItemCount += 0.038f;
			if (!(fTimeItemCount <= .05f))
			{
				fTimeItemCount = Time.timeSinceLevelLoad;
				Update_AddTime();
			}
		}
		if (bIsShowTooltip)
		{
			// Flips the tap-to-start prompt once per second of level time.
			if (!(fTapToStart_TimeCheck >= Time.timeSinceLevelLoad))
			{
				bIsShowTapToStart = !bIsShowTapToStart;
				fTapToStart_TimeCheck = Time.timeSinceLevelLoad + 1.0f;
			}
		}
		// Everything below is frozen while paused, while the tooltip is up, or when the TestMode
		// pref equals 1.
		if (bShowPauseMenu || BinaryPref.GetInt(("TestMode")) == 1 || bIsShowTooltip)
		{
			return;
		}
		if (bSp_Effect_Check)
		{
			// Every 0.65 s toggles the special-effect blink and, if the tooltip is shown, advances
			// its frame.
			if (!(bSp_TimeCheck >= Time.timeSinceLevelLoad))
			{
				bSp_TimeCheck = Time.timeSinceLevelLoad + 0.65f;
				bSp_Effect_Check2 = !bSp_Effect_Check2;
				if (bTooltipShow)
				{
					nTooltip_index++;
					// In touch mode the frame alternates 0 and 1; otherwise it cycles 1 to 3
					// (txTooltip.Length - 1) and wraps back to 1, never to 0.
					if (bTooltip_touch)
					{
						if (nTooltip_index > 1)
						{
							nTooltip_index = 0;
						}
					}
					else if (nTooltip_index > txTooltip.Length - 1)
					{
						nTooltip_index = 1;
					}
				}
			}
		}
		if (bTarget_event)
		{
			if (!(fTarget_Time_Count >= Time.timeSinceLevelLoad))
			{
				fTarget_Time_Count = Time.timeSinceLevelLoad + 0.7f;
				bTarget_event_show = !bTarget_event_show;
			}
		}
		// Keeps the hit effect at scale 5 (times the pad scale on pads) until its deadline passes,
		// then zeroes it and sets the next deadline 0.5 s ahead.
		if (hitEffect_TimeCheck)
		{
			if (bIsPad)
			{
				hitEffect_Scale = 5 * fIPadSacle.x;
			}
			else
			{
				hitEffect_Scale = 5;
			}
			if (!(hitEffect_TimeCount >= Time.timeSinceLevelLoad))
			{
				hitEffect_TimeCount = Time.timeSinceLevelLoad + 0.5f;
				hitEffect_TimeCheck = false;
				hitEffect_Scale = 0;
			}
		}
		if ((GameTimeCheck && !bEnemyToolTip) && playerbase.player_motal != 2)
		{
			// Reads the seconds field (00 to 59) of the wall clock, so Update_Time fires about
			// once per real second whenever that value changes, independent of the timestep.
			nNow_Time = UnityBuiltins.parseInt(DateTime.Now.ToString("ss"));
			if (nBefore_Time != nNow_Time)
			{
				nBefore_Time = nNow_Time;
				Update_Time();
			}
		}
		if (bWayPoint_TimeCheck)
		{
			// The Next_Stage pref picks the mode: 1 blinks next_show indefinitely, 2 blinks
			// go_show until fTotal_time, and any other value does nothing. fNow_time grows 0.035
			// per step and each blink lasts fSpace_time + 1 of those units.
			int nextStage = BinaryPref.GetInt(("Next_Stage"));
			fNow_time += 0.035f;
			int nextMode = nextStage;
			if (nextMode == 1)
			{
				if (!(fNow_time <= fNext_time))
				{
					fNext_time = fNow_time + fSpace_time + 1.0f;
					next_show = !next_show;
				}
			}
			else if (nextMode == 2)
			{
				if (!(fTotal_time <= fNow_time))
				{
					if (!(fNow_time <= fNext_time))
					{
						fNext_time = fNow_time + fSpace_time + 1.0f;
						go_show = !go_show;
					}
				}
				else
				{
					// Ends the waypoint event and writes Next_Stage back to 0, so the next step
					// falls into no mode.
					fNow_time = 0;
					fNext_time = 0.09f;
					go_show = false;
					bWayPoint_Event = false;
					BinaryPref.SetInt("Next_Stage", 0);
				}
			}
		}
		if (bGui_Event)
		{
			// claer_time grows by gra_time while any clear-screen animation or sound wait is
			// active, and is reset to 0 on each frame advance below.
			if ((clearmenu_ani_check || clearrank_ani_check) || bSound_WiatTime)
			{
				claer_time += gra_time;
			}
			if (cleaBg_ani_check)
			{
				// The background animation advances a frame on each step where claer_time is still
				// under 1; after ten frames (clearCount past 9) it resets clearCount and hands
				// over to the menu animation.
				if (!(claer_time >= 1.0f))
				{
					clearCount++;
					claer_time = 0;
					if (clearCount > 9)
					{
						clearCount = 0;
						claer_time = 0;
						cleaBg_ani_check = false;
						clearmenu_ani_check = true;
					}
				}
			}
			if (clearrank_ani_check)
			{
				if (!(claer_time >= 0.5f))
				{
					clearCount++;
					claer_time = 0;
					// The rank animation shares clearCount and holds at 25; on reaching it, it
					// opens the menu and, when a bonus is due, flags the bonus to be set up.
					if (clearCount > 25)
					{
						clearCount = 25;
						bGoStoreCheck = true;
						if (bBonusCheck)
						{
							bBonusInitFlag = true;
						}
						bMenuIN = true;
						clearrank_ani_check = false;
					}
				}
			}
			if (bGameOver || bGoStore || bMainStage_Clear)
			{
				fEffect_Time += 0.035f;
			}
			if (bMainStage_Clear)
			{
				// Starts the clear-background animation while fEffect_Time is between 1.8 and 2.2,
				// about steps 52 to 62 at 0.035 per step.
				if (!(fEffect_Time <= 1.8f))
				{
					if (!(fEffect_Time >= 2.2f))
					{
						cleaBg_ani_check = true;
					}
				}
			}
			if (bSoundTimeCount)
			{
				fSound_TimeCount += 0.038f;
				// Plays "upSound" each time the counter passes fSound_NextTime, then restarts the
				// count.
				if (!(fSound_TimeCount <= fSound_NextTime))
				{
					fSound_TimeCount = 0;
					playerbase.sound_manager.PlayFxM("upSound");
				}
			}
		}
		if (bIsHurry_Up)
		{
			fHurry_up_Time_Count += 0.038f;
			// Every third step (3 x 0.038 = 0.114) the hurry-up alpha moves 0.1 in the current
			// direction, fading up to 1 and back to 0.
			if (!(fHurry_up_Time_Count <= .1f))
			{
				fHurry_up_Time_Count = 0;
				fHurry_up_alpha += 0.1f * nHurry_up_sign;
				if (!(fHurry_up_alpha <= 0.8f))
				{
					// The sound plays once per fade-in, when the rising alpha passes 0.8; the flag
					// is cleared at the bottom of each cycle.
					if (nHurry_up_sign == 1)
					{
						if (!bHurry_up_SoundFlag)
						{
							playerbase.sound_manager.PlayFxM("upSound");
							bHurry_up_SoundFlag = true;
						}
					}
				}
				if (!(fHurry_up_alpha <= 1))
				{
					nHurry_up_sign = -1;
					fHurry_up_alpha = 1;
				}
				if (!(fHurry_up_alpha >= 0))
				{
					nHurry_up_sign = 1;
					fHurry_up_alpha = 0;
					nHurry_up_Count++;
					bHurry_up_SoundFlag = false;
					// Stops after four full fade cycles.
					if (nHurry_up_Count > 3)
					{
						bIsHurry_Up = false;
					}
				}
			}
		}
		if (bMainStage_ani)
		{
			if (bMoneyScore_ani)
			{
				// Counts Testkk up by nAddNumber per step during the money score animation,
				// otherwise by 1.
				Testkk += nAddNumber;
			}
			else
			{
				Testkk++;
			}
		}
		if (bMenuIN || bMenuOut)
		{
			fMenuTime += 0.038f;
		}
	}

	/// <summary>
	/// Unity calls this with pause true when the app loses focus and false when it returns; only
	/// the pause side does anything, and it is skipped during stage clear, tooltips, waypoint
	/// events, enemy tooltips and loading.
	/// </summary>
	public virtual void OnApplicationPause(bool pause)
	{
		Debug.Log(("Pause"));
		if (!pause)
		{
			return;
		}
		if (bMainStage_Clear)
		{
			return;
		}
		if (bIsShowTooltip)
		{
			return;
		}
		if (bWayPoint_Event)
		{
			return;
		}
		if (bEnemyToolTip)
		{
			return;
		}
		if (bLoadingCheck)
		{
			return;
		}
		// Clears MyTime, lets each timed object refresh its own timing, then flushes so the values
		// are written to storage before the app can be suspended.
		BinaryPref.SetInt("MyTime", 0);
		MyTime_Update();
		if (stage_control != null)
		{
			stage_control.MyTime_Update();
		}
		if (playerbase != null)
		{
			playerbase.MyTime_Update();
			// Assumes enemy_all_base has at least ten entries, none of them null.
			for (int index = 0; index < 10; index++)
			{
				playerbase.enemy_all_base[index].MyTime_Update();
			}
		}
		BinaryPref.Flush();
		if (!bIsShowTooltip)
		{
			if (!bWayPoint_Event)
			{
				bShowPauseMenu = true;
				bInPauseMenu = true;
			}
		}
	}

	/// <summary>
	/// Loads the VS-screen textures from sidePath, reads the colour table, then finds the current
	/// stage's line in sideFace to build the boss portraits, widths and colours.
	/// </summary>
	public virtual void Init_SideFace()
	{
		txtSideHitman = Resources.Load((sidePath + "Hitman"),
			typeof(Texture2D)) as Texture2D;
		txtVS = Resources.Load((sidePath + "vs_ipad"), typeof(Texture2D)) as Texture2D;
		txtBossBackground = Resources.Load((sidePath + "Bg_Zombie_ipad"),
			typeof(Texture2D)) as Texture2D;
		txtHitmanBackground = Resources.Load((sidePath + "Bg_Hitman_ipad"),
			typeof(Texture2D)) as Texture2D;
		TextAsset colorAsset =
			Resources.Load((sidePath + "color"), typeof(TextAsset)) as TextAsset;
		// Each colour line must be name=r,g,b,a; Trim on the last value strips a trailing carriage
		// return. A line without '=' or with fewer than four values throws, so the file must not
		// end in a blank line.
		string[] colorLines = colorAsset.text.Split(new[] { "\n"[0] });
		txtSideEffect = new Texture2D[2];
		txtSideEffect[0] = Resources.Load((sidePath + "eff01_ipad"),
			typeof(Texture2D)) as Texture2D;
		txtSideEffect[1] = Resources.Load((sidePath + "eff02_ipad"),
			typeof(Texture2D)) as Texture2D;
		txSpeedline = Resources.Load((sidePath + "speedline_ipad"),
			typeof(Texture2D)) as Texture2D;
		string[] parts;
		foreach (string colorLine in colorLines)
		{
			parts = colorLine.Split(new[] { "="[0] });
			var values = parts[1].Split(new[] { ","[0] });
			colorTable[parts[0]] = new Color(UnityBuiltins.parseFloat(values[0]),
				UnityBuiltins.parseFloat(values[1]), UnityBuiltins.parseFloat(values[2]),
				UnityBuiltins.parseFloat(values[3].Trim()));
		}
		TextAsset sideFaceAsset = Resources.Load((sidePath + "sideFace"), typeof(TextAsset)) as TextAsset;
		string sideFaceText = (sideFaceAsset).text;
		string[] sideFaceLines = sideFaceText.Split(new[] { "\n"[0] });
		// Lines read stage=boss:colour,boss:colour; for example, 3=a:x,b:y on stage 3 loads
		// Zombie_a and Zombie_b tinted with colours x and y. Only the first matching line is used,
		// and if none matches the boss arrays keep their previous contents.
		foreach (string sideFaceLine in sideFaceLines)
		{
			parts = sideFaceLine.Split(new[] { "="[0] });
			var stageNumber = UnityBuiltins.parseInt(parts[0]);
			if (stage_control.nNowStage == stageNumber)
			{
				var bossEntries = parts[1].Split(new[] { ","[0] });
				txtSideBossSet = new Texture2D[bossEntries.Length];
				bossColorArray = new Color[bossEntries.Length];
				fSideBossSet_Width = new float[bossEntries.Length];
				for (var bossIndex = 0; bossIndex < bossEntries.Length; bossIndex++)
				{
					var bossParts = bossEntries[bossIndex].Trim().Split(new[] { ":"[0] });
					var bossName = bossParts[0];
					txtSideBossSet[bossIndex] = Resources.Load((sidePath + "Zombie_" + bossName),
						typeof(Texture2D)) as Texture2D;
					fSideBossSet_Width[bossIndex] =
						(txtSideBossSet[bossIndex]).width * fIPadSacle.x;
					// The colour name after ':' must be a key already read from the colour file.
					bossColorArray[bossIndex] = colorTable[bossParts[1]];
				}
				sideFaceText = null;
				break;
			}
		}
	}
}

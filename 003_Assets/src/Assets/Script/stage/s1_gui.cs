/*
 * Draws the stage-clear results screen and its overlays with Unity's immediate-mode GUI, so every
 * method redraws on each call and keeps its progress in fields of the class. show_MainStageClear
 * and its iPad twin step through a chain of flags, each advanced by a full-screen invisible tap:
 * menu animation, score animation, rank badge, then the bonus panel and ShowClearMenu.
 * Update_BonusTexture fills txBonusNum and bonusNumLen, which the bonus panel reads. When
 * ShowClearMenu's slide-out ends it sets bGoStore and zeroes fEffect_Alpha, which GoStore fades up
 * before calling GameReady_Update on this object, the player and its enemies.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class s1_gui : MonoBehaviour
{
	/// <summary>
	/// Draws the hint icons for the tooltip step in nToolTipIndex; values outside 1 to 5 draw
	/// nothing. Steps 3 and 4 draw the same pair, and step 5 shows the HP/SP panel with two images
	/// from txTooltip, nTooltip_index and nTooltip_index + 2.
	/// </summary>
	public virtual void toolTipUI()
	{
		switch (nToolTipIndex)
		{
		case 1:
		{
			cTempcolor = GUI.color;
			Color tint = GUI.color;
			// GUI.color is a struct property, so each channel is changed on a copy and written
			// back; red, green and blue at 0.8 dim the arrow keys drawn at height vPosKey.
			tint.r = 0.8f;
			GUI.color = tint;
			tint = GUI.color;
			tint.g = 0.8f;
			GUI.color = tint;
			tint = GUI.color;
			tint.b = 0.8f;
			GUI.color = tint;
			GUI.DrawTexture(new Rect(15f, vPosKey, 57f, 54f), icon_left);
			GUI.DrawTexture(new Rect(110f, vPosKey, 57f, 54f), icon_right);
			// After the saved colour is restored, the gun and punch icons are drawn at 70% alpha,
			// and alpha is then put back to 1 so later GUI calls draw opaque.
			GUI.color = cTempcolor;
			tint = GUI.color;
			tint.a = 0.7f;
			GUI.color = tint;
			GUI.DrawTexture(new Rect(360f, 250f, 65f, 65f), icon_gun);
			GUI.DrawTexture(new Rect(415f, 220f, 65f, 65f), icon_punch);
			tint = GUI.color;
			tint.a = 1f;
			GUI.color = tint;
			break;
		}
		case 2:
		{
			cTempcolor = GUI.color;
			Color tint = GUI.color;
			tint.r = 0.8f;
			GUI.color = tint;
			tint = GUI.color;
			tint.g = 0.8f;
			GUI.color = tint;
			tint = GUI.color;
			tint.b = 0.8f;
			GUI.color = tint;
			GUI.DrawTexture(new Rect(15f, vPosKey, 57f, 54f), icon_left);
			GUI.DrawTexture(new Rect(110f, vPosKey, 57f, 54f), icon_right);
			GUI.color = cTempcolor;
			break;
		}
		case 3:
			GUI.DrawTexture(new Rect(300f, 220f, 65f, 65f), icon_sgun);
			GUI.DrawTexture(new Rect(360f, 180f, 65f, 65f), icon_mgun);
			break;
		case 4:
			GUI.DrawTexture(new Rect(300f, 220f, 65f, 65f), icon_sgun);
			GUI.DrawTexture(new Rect(360f, 180f, 65f, 65f), icon_mgun);
			break;
		case 5:
			Show_HpSP_IPad();
			// Rects scale per axis by fIPadSacle; a scale of 2 turns the 121x84 tooltip at y 85
			// into 242x168 at y 170.
			GUI.DrawTexture(new Rect(3f * fIPadSacle.x, 85f * fIPadSacle.y, 121f * fIPadSacle.x, 84f * fIPadSacle.y), txTooltip[nTooltip_index]);
			GUI.DrawTexture(new Rect(3f * fIPadSacle.x, 170f * fIPadSacle.y, 121f * fIPadSacle.x, 84f * fIPadSacle.y), txTooltip[nTooltip_index + 2]);
			break;
		}
	}

	/// <summary>
	/// Until fEffect_Time reaches 3, each call raises fEffect_Alpha by 0.01, so the fade counts
	/// calls, not seconds: 50 calls give alpha 0.5 and 100 give full black. fEffect_Time is read
	/// here but not advanced.
	/// </summary>
	public virtual void GoStore()
	{
		if (fEffect_Time < 3f)
		{
			fEffect_Alpha += 0.01f;
			Color fade = GUI.color;
			fade.a = fEffect_Alpha;
			GUI.color = fade;
			GUI.DrawTexture(new Rect(0f, 0f, screenScale.x, screenScale.y), texBlack);
			return;
		}
		Color full = GUI.color;
		full.a = 1f;
		GUI.color = full;
		GUI.DrawTexture(new Rect(0f, 0f, screenScale.x, screenScale.y), texBlack);
		// Once the fade is over, the black stays opaque, game_ready is stored as 5, and
		// GameReady_Update runs on this object, the player and the first ten entries of
		// enemy_all_base. This block runs again on every later call.
		BinaryPref.SetInt("game_ready", 5);
		GameReady_Update();
		playerbase.GameReady_Update();
		for (int i = 0; i < 10; i++)
		{
			playerbase.enemy_all_base[i].GameReady_Update();
		}
		playerbase.Check_End = true;
	}

	/// <summary>
	/// iPad layout of the clear screen, sized by fIPadSacle and screenScale. The flags
	/// clearmenu_ani_check, bMainStage_ani and clearrank_ani_check are tested in sequence in one
	/// call, so the stage a tap enters is already drawn in that same call; bGoStoreCheck then adds
	/// the bonus panel and menu.
	/// </summary>
	public virtual void show_MainStageClear_Ipad()
	{
		// Elapsed time since fMenu_clickTime drives the opening. vGameClaerBg_Position.x serves as
		// the background rect's height and .y as its top.
		float num = Time.timeSinceLevelLoad - fMenu_clickTime;
		if (num < 0.3f)
		{
			vGameClaerBg_Position.x = 10f * fIPadSacle.x;
			vGameClaerBg_Position.y = 155f * fIPadSacle.y;
		}
		else if (num < 2.3f)
		{
			// Mathf.Lerp clamps its factor to 0..1, so with (num - 0.1) * 2 the growth is at 40%
			// when num is 0.3 and complete by 0.6; num 0.35 gives 0.5, halfway.
			float num2 = (num - 0.1f) * 2f;
			vGameClaerBg_Position.x = Mathf.Lerp(10f * fIPadSacle.x, screenScale.y, num2);
			vGameClaerBg_Position.y = Mathf.Lerp(155f * fIPadSacle.x, 0f, num2);
		}
		else
		{
			vGameClaerBg_Position.x = screenScale.y;
			vGameClaerBg_Position.y = 0f;
		}
		if (txClear_Bg != null)
		{
			GUI.DrawTexture(new Rect(0f, vGameClaerBg_Position.y, screenScale.x, vGameClaerBg_Position.x), txClear_Bg);
		}
		Color opaque = GUI.color;
		opaque.a = 1f;
		GUI.color = opaque;
		int num5;
		if (clearmenu_ani_check)
		{
			Show_Menu_Ani_IPad();
			// A style-less button covering the screen turns any tap into the step to the score
			// animation, and claer_time restarts for it.
			if (GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, GUIStyle.none))
			{
				clearmenu_ani_check = false;
				bMainStage_ani = true;
				claer_time = 0f;
			}
		}
		if (bMainStage_ani)
		{
			Show_Menu_nonAni_IPad();
			Show_Score_Ani_IPad();
			if (GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, GUIStyle.none))
			{
				clearrank_ani_check = true;
				bMainStage_ani = false;
				bSoundTimeCount = false;
				claer_time = 0f;
			}
		}
		if (clearrank_ani_check)
		{
			GUI.DrawTexture(new Rect(0f, 49.5f * fIPadSacle.y, screenScale.x, 221f * fIPadSacle.y), txClear_rank_bg);
			// The badge is centred on 72.5% of the screen width. That x and a 75-unit y are then
			// multiplied by the claerRank_Position entry for clearCount, so here those entries act
			// as factors, not coordinates.
			GUI.DrawTexture(new Rect(((float)Screen.width * 0.725f - claerRank_scale[clearCount].x * fIPadSacle.x * 0.5f) * claerRank_Position[clearCount].x, 75f * fIPadSacle.y * claerRank_Position[clearCount].y, claerRank_scale[clearCount].x * fIPadSacle.x, claerRank_scale[clearCount].y * fIPadSacle.y), txClaer_rank_level);
			Show_Menu_nonAni_IPad();
			Show_Score_nonAni_IPad();
			// rankSound_Flag lets the rank sound play only once, in the first call where
			// clearCount is 7.
			if (!rankSound_Flag && clearCount == 7)
			{
				rankSound_Flag = true;
				playerbase.sound_manager.PlayFxM("rank");
			}
		}
		if (!bGoStoreCheck)
		{
			return;
		}
		GUI.DrawTexture(new Rect(0f, 49.5f * fIPadSacle.y, screenScale.x, 221f * fIPadSacle.y), txClear_rank_bg);
		// Once bGoStoreCheck is set, the badge uses fixed entry 25 of the rank tables instead of
		// clearCount.
		GUI.DrawTexture(new Rect(((float)Screen.width * 0.725f - claerRank_scale[25].x * fIPadSacle.x * 0.5f) * claerRank_Position[25].x, 75f * fIPadSacle.y * claerRank_Position[25].y, claerRank_scale[25].x * fIPadSacle.x, claerRank_scale[25].y * fIPadSacle.y), txClaer_rank_level);
		Show_Menu_nonAni_IPad();
		Show_Score_nonAni_IPad();
		// Update_BonusCount runs once, because bBonusInitFlag is cleared right after. While
		// bBonusShow stays set, only the panel background and title are drawn.
		if (bBonusCheck && bBonusInitFlag)
		{
			bBonusShow = true;
			Update_BonusCount();
			bBonusInitFlag = false;
		}
		if (!bBonusCheck)
		{
			ShowClearMenu_IPad();
			return;
		}
		if (bBonusShow)
		{
			GUI.DrawTexture(new Rect(vBonusBG_pos.x, vBonusBG_pos.y, vBonusBG_Scale.x, vBonusBG_Scale.y), txBonusBG);
			GUI.DrawTexture(new Rect(vBonusBG_pos.x - vBonusTitle_Scale.x / 2f + vBonusBG_Scale.x * 0.5f, vBonusBG_pos.y + vBonusBG_Scale.y * 0.3f - vBonusTitle_Scale.y * 0.5f, vBonusTitle_Scale.x, vBonusTitle_Scale.y), txBonusTitle);
			return;
		}
		// Left margin that centres a row holding the plus sign, the gold icon and bonusNumLen
		// digits, 103 + 40 per digit + 6 units wide before scaling. Width 1024, scale 2 and 3
		// digits give (1024 - 458) / 2 = 283.
		float num6 = ((float)Screen.width - (103f + (float)bonusNumLen * 40f + 6f) * fIPadSacle.x) / 2f;
		GUI.DrawTexture(new Rect(vBonusBG_pos.x, vBonusBG_pos.y, vBonusBG_Scale.x, vBonusBG_Scale.y), txBonusBG);
		GUI.DrawTexture(new Rect(vBonusBG_pos.x - vBonusTitle_Scale.x / 2f + vBonusBG_Scale.x * 0.5f, vBonusBG_pos.y + vBonusBG_Scale.y * 0.3f - vBonusTitle_Scale.y * 0.5f, vBonusTitle_Scale.x, vBonusTitle_Scale.y), txBonusTitle);
		GUI.DrawTexture(new Rect(num6, vBonusBG_pos.y + vBonusBG_Scale.y * 0.7f - 60f * fIPadSacle.y * 0.5f, 36f * fIPadSacle.x, 60f * fIPadSacle.y), txBig_plus);
		GUI.DrawTexture(new Rect(num6 + 42f * fIPadSacle.x, vBonusBG_pos.y + vBonusBG_Scale.y * 0.7f - 55f * fIPadSacle.y * 0.5f, 55f * fIPadSacle.x, 55f * fIPadSacle.y), txBig_glod);
		num5 = bonusNumLen - 1;
		while (num5 >= 0)
		{
			// Digits are placed inward from the right, so index 0, the ones digit, is rightmost.
			// With the numbers above, index 0 lands at 1024 - 283 - 80 = 661 and index 2 at 501.
			GUI.DrawTexture(new Rect((float)Screen.width - num6 - (float)(num5 + 1) * 40f * fIPadSacle.x, vBonusBG_pos.y + vBonusBG_Scale.y * 0.7f - 60f * fIPadSacle.y * 0.5f, 36f * fIPadSacle.x, 60f * fIPadSacle.y), txBonusNum[num5]);
			num5 += -1;
		}
		// Tapping the panel clears bBonusCheck, so the next call shows only the clear menu.
		if (GUI.Button(new Rect(vBonusBG_pos.x, vBonusBG_pos.y, vBonusBG_Scale.x, vBonusBG_Scale.y), string.Empty, GUIStyle.none))
		{
			bBonusCheck = false;
		}
		ShowClearMenu_IPad();
	}

	/// <summary>
	/// Fixed-resolution twin of the iPad version, with the same flag chain. It uses texture pixel
	/// sizes and treats claerRank_Position as absolute coordinates.
	/// </summary>
	public virtual void show_MainStageClear()
	{
		float num = Time.timeSinceLevelLoad - fMenu_clickTime;
		if (num < 0.3f)
		{
			vGameClaerBg_Position.x = 10f;
			vGameClaerBg_Position.y = 155f;
		}
		else if (num < 2.3f)
		{
			float num2 = (num - 0.1f) * 2f;
			vGameClaerBg_Position.x = Mathf.Lerp(10f, (float)txClear_Bg.height, num2);
			vGameClaerBg_Position.y = Mathf.Lerp(155f, 0f, num2);
		}
		else
		{
			vGameClaerBg_Position.x = txClear_Bg.height;
			vGameClaerBg_Position.y = 0f;
		}
		GUI.DrawTexture(new Rect(0f, vGameClaerBg_Position.y, txClear_Bg.width, vGameClaerBg_Position.x), txClear_Bg);
		Color opaque = GUI.color;
		opaque.a = 1f;
		GUI.color = opaque;
		int num5;
		if (clearmenu_ani_check)
		{
			Show_Menu_Ani();
			if (GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, GUIStyle.none))
			{
				clearmenu_ani_check = false;
				bMainStage_ani = true;
				claer_time = 0f;
			}
		}
		if (bMainStage_ani)
		{
			Show_Menu_nonAni();
			Show_Score_Ani();
			if (GUI.Button(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, GUIStyle.none))
			{
				clearrank_ani_check = true;
				bMainStage_ani = false;
				bSoundTimeCount = false;
				claer_time = 0f;
			}
		}
		if (clearrank_ani_check)
		{
			Show_Menu_nonAni();
			Show_Score_nonAni();
			GUI.DrawTexture(new Rect(0f, 49.5f, txClear_rank_bg.width, txClear_rank_bg.height), txClear_rank_bg);
			GUI.DrawTexture(new Rect(claerRank_Position[clearCount].x, claerRank_Position[clearCount].y, claerRank_scale[clearCount].x, claerRank_scale[clearCount].y), txClaer_rank_level);
		}
		if (!bGoStoreCheck)
		{
			return;
		}
		Show_Menu_nonAni();
		Show_Score_nonAni();
		GUI.DrawTexture(new Rect(0f, 49.5f, txClear_rank_bg.width, txClear_rank_bg.height), txClear_rank_bg);
		GUI.DrawTexture(new Rect(claerRank_Position[25].x, claerRank_Position[25].y, claerRank_scale[25].x, claerRank_scale[25].y), txClaer_rank_level);
		if (bBonusCheck && bBonusInitFlag)
		{
			bBonusShow = true;
			Update_BonusCount();
			bBonusInitFlag = false;
		}
		if (!bBonusCheck)
		{
			ShowClearMenu();
			return;
		}
		if (bBonusShow)
		{
			GUI.DrawTexture(new Rect(vBonusBG_pos.x, vBonusBG_pos.y, vBonusBG_Scale.x, vBonusBG_Scale.y), txBonusBG);
			GUI.DrawTexture(new Rect(vBonusBG_pos.x - vBonusTitle_Scale.x / 2f + vBonusBG_Scale.x * 0.5f, vBonusBG_pos.y + 15f, vBonusTitle_Scale.x, vBonusTitle_Scale.y), txBonusTitle);
			return;
		}
		GUI.DrawTexture(new Rect(vBonusBG_pos.x, vBonusBG_pos.y, vBonusBG_Scale.x, vBonusBG_Scale.y), txBonusBG);
		GUI.DrawTexture(new Rect(vBonusBG_pos.x - vBonusTitle_Scale.x / 2f + vBonusBG_Scale.x * 0.5f, vBonusBG_pos.y + 15f, vBonusTitle_Scale.x, vBonusTitle_Scale.y), txBonusTitle);
		GUI.DrawTexture(new Rect(100f, 150f, txBig_plus.width, txBig_plus.height), txBig_plus);
		GUI.DrawTexture(new Rect(140f, 150f, txBig_glod.width, txBig_glod.height), txBig_glod);
		num5 = 5;
		while (num5 >= 0)
		{
			// Slot x is 330 - index * 40: index 0 sits at 330 and index 5 at 130, which keeps the
			// ones digit rightmost.
			GUI.DrawTexture(new Rect(180 - num5 * 40 + 150, 140f, txBonusNum[num5].width, txBonusNum[num5].height), txBonusNum[num5]);
			num5 += -1;
		}
		ShowClearMenu();
	}

	/// <summary>
	/// Splits _nBonus into up to six decimal digits, with array index 0 holding the ones digit, and
	/// loads a digit texture into the matching txBonusNum slot.
	/// </summary>
	public virtual void Update_BonusTexture(int _nBonus)
	{
		int[] array = null;
		int num = 0;
		string text = _nBonus.ToString();
		string text2 = null;
		array = new int[6];
		print("_nBonus : " + _nBonus);
		// nBonus_NumCheck lets only the first threshold met among the top four set nBonus_Num_pos:
		// 0 for six digits, 1 for five, 2 for four, 3 for three. The fallback below gives 3 for
		// shorter values.
		nBonus_NumCheck = true;
		num = 0;
		while (num < txBonusNum.Length)
		{
			array[num] = -1;
			num += 1;
		}
		// num walks the decimal string from its first character, so each threshold passed takes
		// the next most significant digit. For 3450 this gives array[3]=3, [2]=4, [1]=5, [0]=0,
		// and slots 4 and 5 stay -1.
		num = 0;
		if (_nBonus >= 100000)
		{
			if (nBonus_NumCheck)
			{
				print(0);
				nBonus_Num_pos = 0;
				nBonus_NumCheck = false;
			}
			text2 = text[num].ToString();
			array[5] = UnityBuiltins.parseInt(text2);
			num++;
		}
		if (_nBonus >= 10000)
		{
			if (nBonus_NumCheck)
			{
				print(1);
				nBonus_Num_pos = 1;
				nBonus_NumCheck = false;
			}
			text2 = text[num].ToString();
			array[4] = UnityBuiltins.parseInt(text2);
			num++;
		}
		if (_nBonus >= 1000)
		{
			if (nBonus_NumCheck)
			{
				print(2);
				nBonus_Num_pos = 2;
				nBonus_NumCheck = false;
			}
			text2 = text[num].ToString();
			array[3] = UnityBuiltins.parseInt(text2);
			num++;
		}
		if (_nBonus >= 100)
		{
			if (nBonus_NumCheck)
			{
				print(3);
				nBonus_Num_pos = 3;
				nBonus_NumCheck = false;
			}
			text2 = text[num].ToString();
			array[2] = UnityBuiltins.parseInt(text2);
			num++;
		}
		if (_nBonus >= 10)
		{
			text2 = text[num].ToString();
			array[1] = UnityBuiltins.parseInt(text2);
			num++;
		}
		if (_nBonus >= 1)
		{
			text2 = text[num].ToString();
			array[0] = UnityBuiltins.parseInt(text2);
			num++;
		}
		else
		{
			// A value below 1 still shows one 0 in the ones slot.
			array[0] = 0;
		}
		if (nBonus_NumCheck)
		{
			nBonus_Num_pos = 3;
			nBonus_NumCheck = false;
		}
		num = txBonusNum.Length - 1;
		while (num >= 0)
		{
			// Each unused slot gets the SubStage_-1 texture and lowers bonusNumLen by one, so 3450
			// lowers it by 2. bonusNumLen is not reset here, so the result depends on its value
			// before the call.
			if (array[num] == -1)
			{
				txBonusNum[num] = Resources.Load(RuntimeServices.op_Addition("gui/Loading/image/SubStage_", -1), typeof(Texture)) as Texture2D;
				bonusNumLen--;
			}
			else if (bIsPad)
			{
				txBonusNum[num] = Resources.Load(RuntimeServices.op_Addition(RuntimeServices.op_Addition("gui/stage/bonus/big_", array[num]), "_pad"), typeof(Texture)) as Texture2D;
			}
			else
			{
				txBonusNum[num] = Resources.Load(RuntimeServices.op_Addition("gui/stage/bonus/big_", array[num]), typeof(Texture)) as Texture2D;
			}
			num += -1;
		}
		// A nonzero position becomes an offset of 20 per step, so 2 gives 40 and 3 gives 60.
		if (nBonus_Num_pos != 0)
		{
			print(RuntimeServices.op_Addition("nBonus_Num_pos : ", nBonus_Num_pos));
			nBonus_Num_pos = UnityBuiltins.parseInt(40f * (float)nBonus_Num_pos / 2f);
		}
	}

	/// <summary>
	/// Slides the retry bar in from the left and the next bar from the right, holds them, then
	/// slides them out. num is the next bar's offset and num2 the retry bar's; fMenuTime is read
	/// here but not advanced.
	/// </summary>
	public virtual void ShowClearMenu()
	{
		float num = 0f;
		float num2 = 0f;
		if (bMenuIN)
		{
			// Slide-in runs 480→235 and -245→-5 over the first half second, settles to 260 and -20
			// by one second, and holds until four seconds.
			if (fMenuTime < 0.5f)
			{
				num = Mathf.Lerp(480f, 235f, fMenuTime / 0.5f);
				num2 = Mathf.Lerp(-245f, -5f, fMenuTime / 0.5f);
			}
			else if (fMenuTime < 1f)
			{
				num = Mathf.Lerp(235f, 260f, (fMenuTime - 0.5f) / 0.5f);
				num2 = Mathf.Lerp(-5f, -20f, (fMenuTime - 0.5f) / 0.5f);
			}
			else if (fMenuTime < 4f)
			{
				num = 260f;
				num2 = -20f;
			}
			else
			{
				bMenuIN = false;
				fMenuTime = 0f;
			}
			GUI.DrawTexture(new Rect(num + 0f + 90f, 276f, txMenu_NextBg.width, txMenu_NextBg.height), txMenu_NextBg);
			GUI.DrawTexture(new Rect(num2 + 0f, 276f, txMenu_RetryBg.width, txMenu_RetryBg.height), txMenu_RetryBg);
			GUI.DrawTexture(new Rect(num2 + 30f, 284f, txMenu_iConRetry.width, txMenu_iConRetry.height), txMenu_iConRetry);
			GUI.DrawTexture(new Rect(num2 + 55f, 287f, txMenu_Retry.width, txMenu_Retry.height), txMenu_Retry);
			GUI.DrawTexture(new Rect(num + 140f, 287f, txMenu_Next.width, txMenu_Next.height), txMenu_Next);
			GUI.DrawTexture(new Rect(num + 185f, 284f, txMenu_iConNext.width, txMenu_iConNext.height), txMenu_iConNext);
		}
		else if (!bMenuIN && !bMenuOut)
		{
			num = 260f;
			num2 = -20f;
			GUI.DrawTexture(new Rect(num + 0f + 90f, 276f, txMenu_NextBg.width, txMenu_NextBg.height), txMenu_NextBg);
			GUI.DrawTexture(new Rect(num2 + 0f, 276f, txMenu_RetryBg.width, txMenu_RetryBg.height), txMenu_RetryBg);
			GUI.DrawTexture(new Rect(num2 + 30f, 284f, txMenu_iConRetry.width, txMenu_iConRetry.height), txMenu_iConRetry);
			GUI.DrawTexture(new Rect(num2 + 55f, 287f, txMenu_Retry.width, txMenu_Retry.height), txMenu_Retry);
			GUI.DrawTexture(new Rect(num + 140f, 287f, txMenu_Next.width, txMenu_Next.height), txMenu_Next);
			GUI.DrawTexture(new Rect(num + 185f, 284f, txMenu_iConNext.width, txMenu_iConNext.height), txMenu_iConNext);
		}
		else if (!bMenuIN && bMenuOut)
		{
			// Slide-out first eases back slightly (260→240, -20→-10), then moves both bars off to
			// 480 and -245 between 0.5 and 1 second.
			if (fMenuTime < 0.5f)
			{
				num = Mathf.Lerp(260f, 240f, fMenuTime / 0.5f);
				num2 = Mathf.Lerp(-20f, -10f, fMenuTime / 0.5f);
			}
			else if (fMenuTime < 1f)
			{
				num = Mathf.Lerp(240f, 480f, (fMenuTime - 0.5f) / 0.5f);
				num2 = Mathf.Lerp(-10f, -245f, (fMenuTime - 0.5f) / 0.5f);
			}
			else
			{
				num = 480f;
				num2 = -245f;
				// The end of the slide-out sets bGoStore and zeroes fEffect_Alpha, the value
				// GoStore raises, and it clears bMainStage_Clear.
				bGoStore = true;
				fEffect_Alpha = 0f;
				bMainStage_Clear = false;
			}
			GUI.DrawTexture(new Rect(num + 0f + 90f, 276f, txMenu_NextBg.width, txMenu_NextBg.height), txMenu_NextBg);
			GUI.DrawTexture(new Rect(num2 + 0f, 276f, txMenu_RetryBg.width, txMenu_RetryBg.height), txMenu_RetryBg);
			GUI.DrawTexture(new Rect(num2 + 30f, 284f, txMenu_iConRetry.width, txMenu_iConRetry.height), txMenu_iConRetry);
			GUI.DrawTexture(new Rect(num2 + 55f, 287f, txMenu_Retry.width, txMenu_Retry.height), txMenu_Retry);
			GUI.DrawTexture(new Rect(num + 140f, 287f, txMenu_Next.width, txMenu_Next.height), txMenu_Next);
			GUI.DrawTexture(new Rect(num + 185f, 284f, txMenu_iConNext.width, txMenu_iConNext.height), txMenu_iConNext);
		}
		// Next fires from the right-hand button, or with no tap when AutoMod or AIMod is stored as
		// 1; the || short-circuits, so no button is made in those modes. bSound_Flag limits the
		// Update_Sound call to once.
		if (BinaryPref.GetInt("AutoMod") == 1 || BinaryPref.GetInt("AIMod") == 1 || (!bMenuIN && !bMenuOut && GUI.Button(new Rect(380f, 270f, 100f, 50f), string.Empty, GUIStyle.none)))
		{
			bMenuOut = true;
			playerbase.sound_manager.PlayFxM("click");
			if (bSound_Flag)
			{
				stage_control.Update_Sound(false, 1f);
				bSound_Flag = false;
			}
			nNextGo_Index = 2;
		}
		// Retry picks nNextGo_Index 1 and answers only when no slide is running. If Next set
		// bMenuOut earlier in this call, this check is skipped, so only one choice is taken per
		// call.
		if (!bMenuIN && !bMenuOut && GUI.Button(new Rect(0f, 270f, 100f, 50f), string.Empty, GUIStyle.none))
		{
			nNextGo_Index = 1;
			playerbase.sound_manager.PlayFxM("click");
			if (bSound_Flag)
			{
				stage_control.Update_Sound(false, 1f);
				bSound_Flag = false;
			}
			bMenuOut = true;
		}
	}
}

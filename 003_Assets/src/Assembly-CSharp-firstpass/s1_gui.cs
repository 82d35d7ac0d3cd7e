/*
 * Draws the stage intro and the in-game HUD for this partial MonoBehaviour with Unity's
 * immediate-mode GUI. IPhone_OnGUI chooses between them: while bWayPoint_Event is set it calls
 * only Show_WayPoint, otherwise it draws the HUD and pause button once game_ready is 1.
 * Show_WayPoint runs a timeline keyed on fNow_time: versus panels up to 6.5 s, the stage number up
 * to 11 s, a fade up to 12 s, and then it clears its flags and sets fNow_time back to 0. GUI.color
 * is shared by every draw in a pass, so the order in which tint and alpha are changed decides how
 * later textures look. Pausing writes MyTime 0 to BinaryPref before this class, stage_control,
 * playerbase and the enemies re-read it.
 */
using UnityEngine;
using UnityScript.Lang;

public partial class s1_gui : MonoBehaviour
{
    /// <summary>
    /// Draws one GUI pass of the intro timeline, with the branch picked by fNow_time; the
    /// gun-effect block at the end runs whether or not stage_show is set.
    /// </summary>
    public virtual void Show_WayPoint()
    {
        if (stage_show)
        {
            // The first 6.5 s slide a hitman panel in from the left and up to three boss panels in
            // from the right, each overshooting and settling.
            if (fNow_time < 6.5f)
            {
                // isPlayGate keeps the gate sound to one play, even though this runs every GUI
                // pass.
                if (!isPlayGate)
                {
                    playerbase.sound_manager.PlayFxM("store_gate");
                    isPlayGate = true;
                }
                // num is the hitman x, num3/num4/num5 the x of bosses 0/1/2, and num6 an alpha
                // ramp; all are locals reset each pass, so only the branch taken sets them.
                int num = 0;
                int num3 = 0;
                int num4 = 0;
                int num5 = 0;
                float num6 = 0f;
                if (fNow_time < 0.5f)
                {
                    bShowVs_GunEffect = false;
                    GUI.DrawTexture(new Rect(0f, 0f, screenScale.x, screenScale.y), texBlack);
                    // Mathf.Lerp clamps its factor to 0..1 and the int cast truncates; at t=0.25
                    // the factor is 0.5, giving -107.5, stored as -107.
                    num = (int)Mathf.Lerp(-235f, 20f, fNow_time / 0.5f);
                    // With a boss width of 200 this slides from 480 to 270 over the first half
                    // second.
                    num3 = (int)Mathf.Lerp(480f, 480 - (txtSideBossSet[0].width + 10), fNow_time / 0.5f);
                    num4 = 500;
                    num5 = 240;
                    num6 = 0f;
                }
                else if (fNow_time < 1f)
                {
                    GUI.DrawTexture(new Rect(0f, 0f, screenScale.x, screenScale.y), texBlack);
                    // From 0.5 s to 1 s the hitman panel overshoots from 20 to -20, then eases to
                    // 0 by 1.5 s.
                    num = (int)Mathf.Lerp(20f, -20f, (fNow_time - 0.5f) / 0.5f);
                    // With width 200, boss 0 moves from 270 back out to 290 here, then settles at
                    // 280 by 1.5 s.
                    num3 = (int)Mathf.Lerp((float)(480 - (txtSideBossSet[0].width + 10)), (float)(480 - (txtSideBossSet[0].width - 10)), (fNow_time - 0.5f) / 0.5f);
                    num6 = 0f;
                    bShowVs_Target01 = true;
                    // Boss 1 is read only when the array holds more than one texture; it slides in
                    // from x 500.
                    if (Extensions.get_length(txtSideBossSet) > 1)
                    {
                        num4 = (int)Mathf.Lerp(500f, (float)(480 - (txtSideBossSet[1].width + 10)), (fNow_time - 0.5f) / 0.5f);
                    }
                }
                else if ((double)fNow_time < 5.0)
                {
                    // The factor (t-1)/0.5 passes 1 at 1.5 s, so from then until 5 s these stay
                    // clamped at the settled positions (0, and 280 for width 200).
                    num = (int)Mathf.Lerp(-20f, 0f, (fNow_time - 1f) / 0.5f);
                    num3 = (int)Mathf.Lerp((float)(480 - (txtSideBossSet[0].width - 10)), (float)(480 - (txtSideBossSet[0].width + 0)), (fNow_time - 1f) / 0.5f);
                    if (fNow_time < 1.5f)
                    {
                        if (Extensions.get_length(txtSideBossSet) > 1)
                        {
                            num4 = (int)Mathf.Lerp((float)(480 - (txtSideBossSet[1].width + 10)), (float)(480 - (txtSideBossSet[1].width - 10)), (fNow_time - 1f) / 0.5f);
                        }
                    }
                    else if ((double)fNow_time > 1.5 && Extensions.get_length(txtSideBossSet) > 1)
                    {
                        // Boss 2 enters from x 500 between 1.5 s and 2 s, and only when a third
                        // texture exists.
                        if (fNow_time < 2f && Extensions.get_length(txtSideBossSet) > 2)
                        {
                            bShowVs_Target02 = true;
                            num5 = (int)Mathf.Lerp(500f, (float)(480 - (txtSideBossSet[2].width + 10)), (fNow_time - 1.5f) / 0.5f);
                        }
                        else if (fNow_time < 3f && Extensions.get_length(txtSideBossSet) > 2)
                        {
                            num5 = (int)Mathf.Lerp((float)(480 - (txtSideBossSet[2].width + 10)), (float)(480 - (txtSideBossSet[2].width - 10)), (fNow_time - 2f) / 0.5f);
                        }
                        else if ((double)fNow_time > 3.0 && Extensions.get_length(txtSideBossSet) > 2)
                        {
                            // For t above 3 the factor (t-1)/0.5 is above 1, so Lerp pins boss 2
                            // at its settled x.
                            num5 = (int)Mathf.Lerp((float)(480 - (txtSideBossSet[2].width - 10)), (float)(480 - (txtSideBossSet[2].width + 0)), (fNow_time - 1f) / 0.5f);
                        }
                        num4 = (int)Mathf.Lerp((float)(480 - (txtSideBossSet[1].width - 10)), (float)(480 - (txtSideBossSet[1].width + 0)), (fNow_time - 1f) / 0.5f);
                    }
                    // num6 stays 0 until 3 s, then rises as (t-3)*2, reaching 4 at 5 s.
                    if (fNow_time < 3f)
                    {
                        num6 = 0f;
                    }
                    else
                    {
                        // isPlayBreak keeps the break sound to one play once 3 s is passed.
                        if (!isPlayBreak)
                        {
                            isPlayBreak = true;
                            playerbase.sound_manager.PlayFxM("break");
                        }
                        // The gun effect shows frame 0 from just after 3.8 s to 4.5 s and frame 1
                        // after that; bShowVs_GunEffect stays true until the 5.5 s branch clears
                        // it.
                        if ((double)fNow_time > 4.5)
                        {
                            nShowVs_GeunEffect_index = 1;
                        }
                        else if (fNow_time > 3.8f)
                        {
                            bShowVs_GunEffect = true;
                            nShowVs_GeunEffect_index = 0;
                        }
                        num6 = (fNow_time - 3f) * 2f;
                    }
                }
                else
                {
                    num6 = 0f;
                    // (t-5)*2 maps each half second to a 0..1 factor: from 5 s to 5.5 s the panels
                    // nudge 10 px (hitman to -20), and from 5.5 s to 6 s they return.
                    if (fNow_time < 5.5f)
                    {
                        num = (int)Mathf.Lerp(0f, -20f, (fNow_time - 5f) * 2f);
                        num3 = (int)Mathf.Lerp((float)(480 - (txtSideBossSet[0].width + 0)), (float)(480 - (txtSideBossSet[0].width + 10)), (fNow_time - 5f) * 2f);
                        if (Extensions.get_length(txtSideBossSet) > 1)
                        {
                            num4 = (int)Mathf.Lerp((float)(480 - (txtSideBossSet[1].width + 0)), (float)(480 - (txtSideBossSet[1].width + 10)), (fNow_time - 5f) * 2f);
                        }
                        if (Extensions.get_length(txtSideBossSet) > 2)
                        {
                            num5 = (int)Mathf.Lerp((float)(480 - (txtSideBossSet[2].width + 0)), (float)(480 - (txtSideBossSet[2].width + 10)), (fNow_time - 5f) * 2f);
                        }
                    }
                    else if (fNow_time < 6f)
                    {
                        bShowVs_GunEffect = false;
                        num = (int)Mathf.Lerp(-20f, 20f, (fNow_time - 5.5f) * 2f);
                        num3 = (int)Mathf.Lerp((float)(480 - (txtSideBossSet[0].width + 10)), (float)(480 - (txtSideBossSet[0].width + 0)), (fNow_time - 5.5f) * 2f);
                        if (Extensions.get_length(txtSideBossSet) > 1)
                        {
                            num4 = (int)Mathf.Lerp((float)(480 - (txtSideBossSet[1].width + 10)), (float)(480 - (txtSideBossSet[1].width + 0)), (fNow_time - 5.5f) * 2f);
                        }
                        if (Extensions.get_length(txtSideBossSet) > 2)
                        {
                            num5 = (int)Mathf.Lerp((float)(480 - (txtSideBossSet[2].width + 10)), (float)(480 - (txtSideBossSet[2].width + 0)), (fNow_time - 5.5f) * 2f);
                        }
                    }
                    else
                    {
                        // From 6 s to 6.5 s the hitman slides back to -235 and every boss panel to
                        // x 500.
                        num = (int)Mathf.Lerp(20f, -235f, (fNow_time - 6f) * 2f);
                        num3 = (int)Mathf.Lerp((float)(480 - (txtSideBossSet[0].width + 0)), 500f, (fNow_time - 6f) * 2f);
                        if (Extensions.get_length(txtSideBossSet) > 1)
                        {
                            num4 = (int)Mathf.Lerp((float)(480 - (txtSideBossSet[1].width + 0)), 500f, (fNow_time - 6f) * 2f);
                        }
                        if (Extensions.get_length(txtSideBossSet) > 2)
                        {
                            num5 = (int)Mathf.Lerp((float)(480 - (txtSideBossSet[2].width + 0)), 500f, (fNow_time - 6f) * 2f);
                        }
                    }
                }
                // Both hitman textures sit at y 32: the background 20 px left of num and the
                // portrait 9 px right of it, sized to the background height.
                GUI.DrawTexture(new Rect((float)(num - 20), 32f, (float)txtHitmanBackground.width, (float)txtHitmanBackground.height), txtHitmanBackground);
                GUI.DrawTexture(new Rect((float)(num + 9), 32f, (float)txtSideHitman.width, (float)txtHitmanBackground.height), txtSideHitman);
                // Any count other than 2 or 3 draws only boss 0; the array needs at least one
                // entry, since index 0 is read in every branch.
                int length = Extensions.get_length(txtSideBossSet);
                if (length == 2)
                {
                    GUI.DrawTexture(new Rect(0f, 166f, (float)Screen.width, (float)txtBossBackground.height), txtBossBackground);
                    GUI.color = bossColorArray[0];
                    // The tint is set to boss 0's colour, then swapped for boss 1's colour when
                    // boss 1 is drawn.
                    if (bShowVs_Target01)
                    {
                        GUI.color = bossColorArray[1];
                        // Boss 1 sits left of num4 by 65% of boss 0's width (130 px for width
                        // 200), and is drawn before boss 0 so that boss 0 overlaps it.
                        GUI.DrawTexture(new Rect((float)num4 - (float)txtSideBossSet[0].width * 0.65f, 167f, (float)txtSideBossSet[1].width, (float)txtBossBackground.height), txtSideBossSet[1]);
                    }
                    GUI.color = bossColorArray[0];
                    GUI.DrawTexture(new Rect((float)num3, 167f, (float)txtSideBossSet[0].width, (float)txtBossBackground.height), txtSideBossSet[0]);
                }
                else if (length == 3)
                {
                    GUI.DrawTexture(new Rect(0f, 166f, (float)Screen.width, (float)txtBossBackground.height), txtBossBackground);
                    GUI.color = bossColorArray[0];
                    if (bShowVs_Target02)
                    {
                        GUI.color = bossColorArray[2];
                        // Boss 2 is shifted by 65% of both earlier widths and drawn first, so it
                        // lies beneath bosses 1 and 0.
                        GUI.DrawTexture(new Rect((float)num5 - ((float)txtSideBossSet[0].width * 0.65f + (float)txtSideBossSet[1].width * 0.65f), 167f, (float)txtSideBossSet[2].width, (float)txtBossBackground.height), txtSideBossSet[2]);
                    }
                    if (bShowVs_Target01)
                    {
                        GUI.color = bossColorArray[1];
                        GUI.DrawTexture(new Rect((float)num4 - (float)txtSideBossSet[0].width * 0.65f, 167f, (float)txtSideBossSet[1].width, (float)txtBossBackground.height), txtSideBossSet[1]);
                    }
                    GUI.color = bossColorArray[0];
                    GUI.DrawTexture(new Rect((float)num3, 167f, (float)txtSideBossSet[0].width, (float)txtBossBackground.height), txtSideBossSet[0]);
                }
                else
                {
                    GUI.DrawTexture(new Rect(0f, 166f, (float)Screen.width, (float)txtBossBackground.height), txtBossBackground);
                    GUI.color = bossColorArray[0];
                    GUI.DrawTexture(new Rect((float)num3, 167f, (float)txtSideBossSet[0].width, (float)txtBossBackground.height), txtSideBossSet[0]);
                }
                // The tint goes back to white so the boss colours don't carry into the speedline.
                GUI.color = Color.white;
                Color color = GUI.color;
                float a;
                color.a = a = num6;
                GUI.color = color;
                Color color2 = GUI.color;
                // Alpha ends at 1 here, so the speedline strip at y 105 draws fully opaque.
                int num11 = 1;
                float a2;
                color2.a = a2 = num11;
                GUI.color = color2;
                GUI.DrawTexture(new Rect(0f, 105f, (float)txSpeedline.width, (float)txSpeedline.height), txSpeedline);
            }
            else if (fNow_time < 11f)
            {
                // The layout depends on the digit count: digits are 33 px apart, and the whole
                // group shifts 15 px right for each digit fewer. Stage 42 takes the two-digit
                // branch, with the label at 105.5 and digits at 291 and 324. Only positions are
                // set here; which image each txStageNum entry holds is not chosen in this method.
                if (stage_control.nNowStage > 99)
                {
                    GUI.DrawTexture(new Rect(64.5f, 75.5f, (float)Bg_Texture.width, (float)Bg_Texture.height), Bg_Texture);
                    GUI.DrawTexture(new Rect(90.5f, 114f, (float)txStageLabel.width, (float)txStageLabel.height), txStageLabel);
                    GUI.DrawTexture(new Rect(276f, 114f, (float)txStageNum[0].width, (float)txStageNum[0].height), txStageNum[0]);
                    GUI.DrawTexture(new Rect(309f, 114f, (float)txStageNum[1].width, (float)txStageNum[1].height), txStageNum[1]);
                    GUI.DrawTexture(new Rect(342f, 114f, (float)txStageNum[2].width, (float)txStageNum[2].height), txStageNum[2]);
                }
                else if (stage_control.nNowStage > 9)
                {
                    GUI.DrawTexture(new Rect(64.5f, 75.5f, (float)Bg_Texture.width, (float)Bg_Texture.height), Bg_Texture);
                    GUI.DrawTexture(new Rect(105.5f, 114f, (float)txStageLabel.width, (float)txStageLabel.height), txStageLabel);
                    GUI.DrawTexture(new Rect(291f, 114f, (float)txStageNum[0].width, (float)txStageNum[0].height), txStageNum[0]);
                    GUI.DrawTexture(new Rect(324f, 114f, (float)txStageNum[1].width, (float)txStageNum[1].height), txStageNum[1]);
                }
                else
                {
                    GUI.DrawTexture(new Rect(64.5f, 75.5f, (float)Bg_Texture.width, (float)Bg_Texture.height), Bg_Texture);
                    GUI.DrawTexture(new Rect(120.5f, 114f, (float)txStageLabel.width, (float)txStageLabel.height), txStageLabel);
                    GUI.DrawTexture(new Rect(306f, 114f, (float)txStageNum[0].width, (float)txStageNum[0].height), txStageNum[0]);
                }
                // Alpha is set after drawing, so it affects only draws later in this pass, such as
                // the gun effect.
                float num12 = fEffect_Alpha2;
                Color color3 = GUI.color;
                float a3;
                color3.a = a3 = num12;
                GUI.color = color3;
            }
            else if (fNow_time < 12f)
            {
                // The fade moves by a fixed 0.03 per pass, not per second, so a drop of 1 in alpha
                // takes about 34 passes.
                fEffect_Alpha -= 0.03f;
                fEffect_Alpha2 += 0.03f;
                float num13 = fEffect_Alpha;
                Color color4 = GUI.color;
                float a4;
                color4.a = a4 = num13;
                GUI.color = color4;
                if (stage_control.nNowStage > 99)
                {
                    GUI.DrawTexture(new Rect(64.5f, 75.5f, (float)Bg_Texture.width, (float)Bg_Texture.height), Bg_Texture);
                    GUI.DrawTexture(new Rect(90.5f, 114f, (float)txStageLabel.width, (float)txStageLabel.height), txStageLabel);
                    GUI.DrawTexture(new Rect(276f, 114f, (float)txStageNum[0].width, (float)txStageNum[0].height), txStageNum[0]);
                    GUI.DrawTexture(new Rect(309f, 114f, (float)txStageNum[1].width, (float)txStageNum[1].height), txStageNum[1]);
                    GUI.DrawTexture(new Rect(342f, 114f, (float)txStageNum[2].width, (float)txStageNum[2].height), txStageNum[2]);
                }
                else if (stage_control.nNowStage > 9)
                {
                    GUI.DrawTexture(new Rect(64.5f, 75.5f, (float)Bg_Texture.width, (float)Bg_Texture.height), Bg_Texture);
                    GUI.DrawTexture(new Rect(105.5f, 114f, (float)txStageLabel.width, (float)txStageLabel.height), txStageLabel);
                    GUI.DrawTexture(new Rect(291f, 114f, (float)txStageNum[0].width, (float)txStageNum[0].height), txStageNum[0]);
                    GUI.DrawTexture(new Rect(324f, 114f, (float)txStageNum[1].width, (float)txStageNum[1].height), txStageNum[1]);
                }
                else
                {
                    GUI.DrawTexture(new Rect(64.5f, 75.5f, (float)Bg_Texture.width, (float)Bg_Texture.height), Bg_Texture);
                    GUI.DrawTexture(new Rect(120.5f, 114f, (float)txStageLabel.width, (float)txStageLabel.height), txStageLabel);
                    GUI.DrawTexture(new Rect(306f, 114f, (float)txStageNum[0].width, (float)txStageNum[0].height), txStageNum[0]);
                }
                // After the fading label, the tint takes the rising fEffect_Alpha2 for the rest of
                // the pass.
                float num14 = fEffect_Alpha2;
                Color color5 = GUI.color;
                float a5;
                color5.a = a5 = num14;
                GUI.color = color5;
            }
            else
            {
                // At 12 s or later, opacity is restored and the sequence ends.
                int num15 = 1;
                Color color6 = GUI.color;
                float a6;
                color6.a = a6 = num15;
                GUI.color = color6;
                // The game timer check is switched on only outside test mode.
                if (!stage_control.bIsTestMod)
                {
                    GameTimeCheck = true;
                }
                stage_show = false;
                bWayPoint_Event = false;
                bWayPoint_TimeCheck = false;
                // Clearing bWayPoint_Event and setting fNow_time to 0 hands the next IPhone_OnGUI
                // call to the HUD path, and clearing bIs_not_Input gives input back to playerbase.
                fNow_time = 0f;
                playerbase.bIs_not_Input = false;
            }
        }
        // This block runs even after stage_show is cleared, for as long as bShowVs_GunEffect stays
        // set.
        if (!bShowVs_GunEffect)
        {
            return;
        }
        // bVS_SoundFlag makes the shotgun sound play twice in all: once when frame 0 starts, which
        // sets the flag, and once when frame 1 starts, which clears it. Frame 1 is layered over
        // frame 0.
        if (nShowVs_GeunEffect_index == 0)
        {
            if (!bVS_SoundFlag)
            {
                playerbase.sound_manager.PlayFxM("shotgun");
                bVS_SoundFlag = true;
            }
            GUI.DrawTexture(new Rect(141.5f, 73f, (float)txtSideEffect[nShowVs_GeunEffect_index].width, (float)txtSideEffect[nShowVs_GeunEffect_index].height), txtSideEffect[nShowVs_GeunEffect_index]);
        }
        else
        {
            if (bVS_SoundFlag)
            {
                playerbase.sound_manager.PlayFxM("shotgun");
                bVS_SoundFlag = false;
            }
            GUI.DrawTexture(new Rect(141.5f, 73f, (float)txtSideEffect[0].width, (float)txtSideEffect[0].height), txtSideEffect[0]);
            GUI.DrawTexture(new Rect(141.5f, 73f, (float)txtSideEffect[1].width, (float)txtSideEffect[1].height), txtSideEffect[1]);
        }
    }

    /// <summary>
    /// IPhone_OnGUI draws the HUD only when this stored value is 1.
    /// </summary>
    public virtual void GameReady_Update()
    {
        game_ready = BinaryPref.GetInt("game_ready");
    }

    /// <summary>
    /// The pause path writes 0 under this key and then calls this method, so MyTime reads back 0.
    /// </summary>
    public virtual void MyTime_Update()
    {
        MyTime = BinaryPref.GetInt("MyTime");
    }

    /// <summary>
    /// A pending waypoint event replaces the whole HUD for this pass.
    /// </summary>
    public virtual void IPhone_OnGUI()
    {
        if (bWayPoint_Event)
        {
            Show_WayPoint();
        }
        else
        {
            if (game_ready == 1)
            {
                GUI.skin = img_Skin;
                Show_HpSP();
                Show_Item();
                // Camera mode hides the tooltip, the target HP and the gamepad, while HP/SP, items
                // and money are always drawn.
                if (!bIsGUICameraMod)
                {
                    TooltioShow();
                }
                if (!bIsGUICameraMod)
                {
                    Show_TargetHp();
                }
                if (GameTimeShow)
                {
                    Show_Time();
                }
                if (!bIsGUICameraMod)
                {
                    Show_GamePad();
                }
                Show_Money();
                // Color is a struct, so each channel is changed on a copy and written back; r, g
                // and b become 1 and alpha is left as it was.
                Color color = GUI.color;
                float r;
                color.r = r = 1f;
                Color color2 = color;
                GUI.color = color2;
                Color color3 = GUI.color;
                float g;
                color3.g = g = 1f;
                Color color4 = color3;
                GUI.color = color4;
                Color color5 = GUI.color;
                float b;
                color5.b = b = 1f;
                Color color6 = color5;
                GUI.color = color6;
                // Hits are shown only once hit_count[4] is above 5.
                if (hit_count[4] > 5)
                {
                    Show_Hit();
                }
                // cTempcolor stores the colour as Show_Hit left it, before the next reset to
                // white.
                cTempcolor = GUI.color;
                Color color7 = GUI.color;
                float r2;
                color7.r = r2 = 1f;
                Color color8 = color7;
                GUI.color = color8;
                Color color9 = GUI.color;
                float g2;
                color9.g = g2 = 1f;
                Color color10 = color9;
                GUI.color = color10;
                Color color11 = GUI.color;
                float b2;
                color11.b = b2 = 1f;
                Color color12 = color11;
                GUI.color = color12;
                GUI.DrawTexture(new Rect(457f, 3f, (float)icon_pause.width, (float)icon_pause.height), icon_pause);
                // && short-circuits: while a tooltip is showing nothing is checked, and while
                // Escape is held the invisible button over x 450–480 is not created in this pass.
                // An active popup blocks the pause as well.
                if (!bIsShowTooltip && !bEnemyToolTip && (Input.GetKey(KeyCode.Escape) || GUI.Button(new Rect(450f, 0f, 30f, 70f), string.Empty, GUIStyle.none)) && !Game_SubMenu.activePopup)
                {
                    playerbase.sound_manager.PlayFxM("click");
                    GUI.DrawTexture(new Rect(457f, 3f, (float)icon_pause.width, (float)icon_pause.height), icon_pause);
                    // The pref is written before the refresh calls, so each component reads 0; the
                    // loop expects enemy_all_base to hold at least 10 entries.
                    BinaryPref.SetInt("MyTime", 0);
                    MyTime_Update();
                    stage_control.MyTime_Update();
                    playerbase.MyTime_Update();
                    for (int i = 0; i < 10; i++)
                    {
                        playerbase.enemy_all_base[i].MyTime_Update();
                    }
                    bShowPauseMenu = true;
                    bInPauseMenu = true;
                }
                // The hurry-up alpha stays on GUI.color, so it also applies to Show_TargetPosLabel
                // below.
                if (bIsHurry_Up)
                {
                    float num = fHurry_up_alpha;
                    Color color13 = GUI.color;
                    float a;
                    color13.a = a = num;
                    GUI.color = color13;
                    GUI.DrawTexture(new Rect(165f, 128f, (float)txHurry_Up.width, (float)txHurry_Up.height), txHurry_Up);
                }
            }
            // The target position label is drawn whenever no waypoint event is running, even when
            // game_ready is not 1.
            Show_TargetPosLabel();
            cTempcolor = GUI.color;
        }
    }

    public virtual void Enemy_ToolTip()
    {
    }
}

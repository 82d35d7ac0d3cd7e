/*
 * Draws this stage's immediate-mode GUI. OnGUI is the per-event entry point: it checks in turn the
 * infinity-mode loading step, a network-error popup, a spinner shown while the gold sync is
 * pending, test mode, the pause menu and the enemy tooltip, then falls through to IPad_OnGUI for
 * the HUD and to the game-over, store and stage-clear flows. Pausing and ending the tutorial both
 * write the "MyTime" preference, then call MyTime_Update on this object, stage_control, playerbase
 * and enemies 0 to 9, so those steps belong together. NetPop builds the popup's scene objects, and
 * OnGUI later hit-tests the button NetPop places. ShowPauseMenu runs the pause buttons and a
 * confirm step keyed by nSelectScene.
 */
using System;
using UnityEngine;

public partial class s1_gui : MonoBehaviour
{
    /// <summary>
    /// Draws one GUI event of the HUD. It shows the waypoint event, or the tooltip tutorial, or,
    /// once game_ready is 1, the status displays and the pause button. The target label and
    /// hurry-up banner follow whenever the tutorial is not showing.
    /// </summary>
    public virtual void IPad_OnGUI ()
    {
        // Shared loop counter for both enemy MyTime_Update loops below.
        int nCnt = 0;
        if (bWayPoint_Event) {
            Show_WayPoint_Ipad();
        }
        else {
            // The tooltip variant depends on the platform flags. Unlike the gamepad choice further
            // down, !bIsPad wins here even when bIs_AD is also set.
            if (bIsShowTooltip) {
                if (!bIsPad) {
                    toolTipUI();
                }
                else if (bIs_AD) {
                    toolTipUI_AD();
                }
                else {
                    toolTipUI_IPad();
                }
                // An invisible button covering screenScale catches a tap anywhere and advances the
                // tooltip page.
                if (GUI.Button(new Rect(0, 0, screenScale.x, screenScale.y), string.Empty, GUIStyle.none)) {
                    nToolTipIndex++;
                    Game_ToolTip.Update_TipIndex(nToolTipIndex);
                    // The tutorial ends once the index reaches 8, that is, on the eighth tap
                    // counted from 0. It then writes MyTime = 1, which mirrors the 0 written when
                    // pausing. It also refreshes every holder of that value and clears
                    // playerbase.busy.
                    if (nToolTipIndex == 8) {
                        bIsShowTooltip = false;
                        BinaryPref.SetInt("MyTime", 1);
                        MyTime_Update();
                        stage_control.MyTime_Update();
                        playerbase.MyTime_Update();
                        playerbase.busy = false;
                        nCnt = 0;
                        // Indexes enemy_all_base[0..9] directly, so that array must hold at least
                        // ten entries or this throws.
                        while (nCnt < 10) {
                            playerbase.enemy_all_base[nCnt].MyTime_Update();
                            nCnt++;
                        }
                    }
                }
            }
            else {
                // Until game_ready is 1, the whole HUD block is skipped and only the label and
                // banner below are drawn.
                if (game_ready == 1) {
                    GUI.skin = img_Skin;
                    Show_HpSP_IPad();
                    // The bright texture is 4 units larger and starts 2 units further up and left,
                    // so its centre matches the normal one. For example, 3 + 41.5 / 2 = 23.75, the
                    // same as 5 + 37.5 / 2.
                    if (DashUI_Show) {
                        if (DashUI_Bright) {
                            GUI.DrawTexture(new Rect(3 * fIPadSacle.x, 21 * fIPadSacle.y, 41.5f * fIPadSacle.x, 41.5f * fIPadSacle.y), txDashUI_Bright);
                        }
                        else {
                            GUI.DrawTexture(new Rect(5 * fIPadSacle.x, 23 * fIPadSacle.y, 37.5f * fIPadSacle.x, 37.5f * fIPadSacle.y), DashUI);
                        }
                    }
                    else {
                        // While the dash is unavailable, the dark gauge is drawn first and the
                        // normal gauge is then revealed from the bottom up.
                        GUI.DrawTexture(new Rect(5 * fIPadSacle.x, 23 * fIPadSacle.y, 37.5f * fIPadSacle.x, 37.5f * fIPadSacle.y), txDashUI_Dark);
                        // The clip group's bottom edge stays at 60.5 (that is, 23 + 37.5) and its
                        // height is fDashUI_Alpha. For example, 15 gives a group from 45.5 to
                        // 60.5.
                        GUI.BeginGroup(new Rect(5 * fIPadSacle.x, 60.5f * fIPadSacle.y - fDashUI_Alpha * fIPadSacle.y, 37.5f * fIPadSacle.x, fDashUI_Alpha * fIPadSacle.y));
                        // The full texture is shifted up by 37.5 - fDashUI_Alpha units inside the
                        // group, so only its lowest fDashUI_Alpha units are visible.
                        GUI.DrawTexture(new Rect(0, (-37.5f + fDashUI_Alpha) * fIPadSacle.x, 37.5f * fIPadSacle.x, 37.5f * fIPadSacle.y), DashUI);
                        GUI.EndGroup();
                    }
                    // bIsGUICameraMod, which NetPop sets, hides the tooltip, target HP and gamepad
                    // overlays.
                    if (!bIsGUICameraMod) {
                        TooltioShow();
                    }
                    if (!bIsGUICameraMod) {
                        Show_TargetHp_IPad();
                    }
                    if (GameTimeShow) {
                        Show_Time_IPad();
                    }
                    if (!bIsGUICameraMod) {
                        // A non-pad device without bIs_AD gets the plain pad, bIs_AD gets the AD
                        // layout, and every other pad gets the IPad layout.
                        if (!bIsPad && !bIs_AD) {
                            Show_GamePad();
                        }
                        else if (bIs_AD) {
                            Show_GamePad_AD();
                        }
                        else {
                            Show_GamePad_IPad();
                        }
                    }
                    Show_Money_IPad();
                    // Forces GUI.color's red, green and blue to 1 one channel at a time while
                    // keeping its alpha, so the hit counter draws untinted.
                    float fR = 1;
                    Color tempcolor = GUI.color;
                    tempcolor.r = fR;
                    GUI.color = tempcolor;
                    float fG = 1;
                    Color tempcolor2 = GUI.color;
                    tempcolor2.g = fG;
                    GUI.color = tempcolor2;
                    float fB = 1;
                    Color tempcolor3 = GUI.color;
                    tempcolor3.b = fB;
                    GUI.color = tempcolor3;
                    // The hit counter appears only when hit_count[4] is above 5, for example at 6
                    // hits.
                    if (hit_count[4] > 5) {
                        Show_Hit_IPad();
                    }
                    // cTempcolor is captured after the hit display, which may have changed
                    // GUI.color. The RGB channels are then reset again before the pause icon.
                    cTempcolor = GUI.color;
                    float fAlpha_R = 1;
                    Color tempAlphacolor = GUI.color;
                    tempAlphacolor.r = fAlpha_R;
                    GUI.color = tempAlphacolor;
                    float fAlpha_G = 1;
                    Color tempAlphacolor2 = GUI.color;
                    tempAlphacolor2.g = fAlpha_G;
                    GUI.color = tempAlphacolor2;
                    float fAlpha_B = 1;
                    Color tempAlphacolor3 = GUI.color;
                    tempAlphacolor3.b = fAlpha_B;
                    GUI.color = tempAlphacolor3;
                    GUI.DrawTexture(new Rect(Screen.width - 23 * fIPadSacle.x, 3 * fIPadSacle.y, 16 * fIPadSacle.x, 17 * fIPadSacle.y), icon_pause);
                    // Pausing is possible only while input is enabled and neither the tutorial nor
                    // the enemy tooltip is up.
                    if (bIsInput && !bIsShowTooltip && !bEnemyToolTip) {
                        // The hit area is an invisible 30 by 70 unit strip at the right edge.
                        // Input.GetKey stays true while Escape is held, so a held key also
                        // triggers this.
                        if (GUI.Button(new Rect(Screen.width - 30 * fIPadSacle.x, 0, 30 * fIPadSacle.x, 70 * fIPadSacle.y), string.Empty, GUIStyle.none) || Input.GetKey(KeyCode.Escape)) {
                            // A submenu popup that is already open blocks a second pause.
                            if (!Game_SubMenu.activePopup) {
                                // Turns off this trigger and records a deadline one second ahead,
                                // flagged by Input_DelayCheck. For example, a pause at 12.0 s sets
                                // 13.0 s.
                                bIsInput = false;
                                Input_DelayTime = Time.timeSinceLevelLoad + 1;
                                Input_DelayCheck = true;
                                GUI.DrawTexture(new Rect(Screen.width - 23 * fIPadSacle.x, 3 * fIPadSacle.y, 16 * fIPadSacle.x, 17 * fIPadSacle.y), icon_pause);
                                // Writing 0 here, then updating the same objects as the
                                // tutorial-end path, keeps them all in step.
                                BinaryPref.SetInt("MyTime", 0);
                                MyTime_Update();
                                stage_control.MyTime_Update();
                                playerbase.MyTime_Update();
                                nCnt = 0;
                                while (nCnt < 10) {
                                    playerbase.enemy_all_base[nCnt].MyTime_Update();
                                    nCnt++;
                                }
                                // On the next OnGUI call, bShowPauseMenu routes control to the
                                // pause-menu branch instead of here.
                                bShowPauseMenu = true;
                                bInPauseMenu = true;
                            }
                        }
                    }
                }
                Show_TargetPosLabel_IPad();
                // The banner's alpha comes from fHurry_up_alpha, and its position is offset by
                // Resolution_Pos as well as scaled.
                if (bIsHurry_Up) {
                    Color tempcolor6 = GUI.color;
                    tempcolor6.a = fHurry_up_alpha;
                    GUI.color = tempcolor6;
                    GUI.DrawTexture(new Rect((165 * fIPadSacle.x + Resolution_Pos.x), (128 * fIPadSacle.y + Resolution_Pos.y), (150 * fIPadSacle.x), (23 * fIPadSacle.y)), txHurry_Up);
                }
                cTempcolor = GUI.color;
            }
        }
    }
    
    /// <summary>
    /// Unity calls this several times per frame, once per GUI event. Each branch below takes
    /// priority over the ones after it.
    /// </summary>
    public virtual void OnGUI ()
    {
        // During infinity-mode loading or ready steps, nothing is drawn until loadingStep reaches
        // 3.
        if (infinityManager.infStep == InfStep.Load || infinityManager.infStep == InfStep.Ready) {
            if (infinityManager.loadingStep < 3) {
                return;
            }
        }
        // While the network popup is up, its button is the only interactive element drawn in this
        // block.
        if (netPopActive) {
            // Maps NoTrans's local position onto the screen centre and negates y, because GUI y
            // grows downward. For example, at 1024x768 with scale 1 and local position (127, 36),
            // the button spans x 609..669 and y 318..378.
            if (GUI.Button(new Rect((Screen.width / 2f) + NoTrans.localPosition.x - 30 * fIPadSacle.x, (Screen.height / 2f) - NoTrans.localPosition.y - 30 * fIPadSacle.y, 60 * fIPadSacle.x, 60 * fIPadSacle.y), string.Empty)) {
                // Sets up a scene move 3 s ahead with selection 0. netPopClose then makes the main
                // branch call MoveScene on every later event.
                fMoveTimeCheck = Time.timeSinceLevelLoad + 3;
                nSelectScene = 0;
                bMoveScene = true;
                netPopClose = true;
            }
        }
        else {
            // This spinner shows while stage clear waits for the gold sync to finish.
            if (bMainStage_Clear) {
                if (isWait) {
                    // The frame advances once every 2.5 s, and only on Repaint events. Without the
                    // Repaint check, the extra Layout and input events would skip frames.
                    if (Time.timeSinceLevelLoad >= (beforeFrameTime + 2.5f)) {
                        if (Event.current.type == EventType.Repaint) {
                            nowFrame++;
                            beforeFrameTime = Time.timeSinceLevelLoad;
                        }
                        // Wraps after frame 10, so the frames cycle through 0 to 10.
                        if (nowFrame >= 11) {
                            nowFrame = 0;
                        }
                    }
                    // netLoadTexture is a grid 4 cells wide and 3 tall, and each frame selects one
                    // cell by its UV rect, with y measured from the bottom. The cell is drawn
                    // centred at native cell size. Frames 0 to 10 walk the top row from its second
                    // cell, then the middle and bottom rows left to right.
                    if (nowFrame == 0) {
                        GUI.DrawTextureWithTexCoords (new Rect ((Screen.width - netLoadTexture.width * 0.25f) * 0.5f, (Screen.height - netLoadTexture.height * 0.333333f) * 0.5f, netLoadTexture.width * 0.25f, netLoadTexture.height * 0.333333f), netLoadTexture, new Rect (0.25f, 0.666666f, 0.25f, 0.333333f));
                    }
                    else if (nowFrame == 1) {
                        GUI.DrawTextureWithTexCoords (new Rect ((Screen.width - netLoadTexture.width * 0.25f) * 0.5f, (Screen.height - netLoadTexture.height * 0.333333f) * 0.5f, netLoadTexture.width * 0.25f, netLoadTexture.height * 0.333333f), netLoadTexture, new Rect (0.5f, 0.666666f, 0.25f, 0.333333f));
                    }
                    else if (nowFrame == 2) {
                        GUI.DrawTextureWithTexCoords (new Rect ((Screen.width - netLoadTexture.width * 0.25f) * 0.5f, (Screen.height - netLoadTexture.height * 0.333333f) * 0.5f, netLoadTexture.width * 0.25f, netLoadTexture.height * 0.333333f), netLoadTexture, new Rect (0.75f, 0.666666f, 0.25f, 0.333333f));
                    }
                    else if (nowFrame == 3) {
                        GUI.DrawTextureWithTexCoords (new Rect ((Screen.width - netLoadTexture.width * 0.25f) * 0.5f, (Screen.height - netLoadTexture.height * 0.333333f) * 0.5f, netLoadTexture.width * 0.25f, netLoadTexture.height * 0.333333f), netLoadTexture, new Rect (0, 0.333333f, 0.25f, 0.333333f));
                    }
                    else if (nowFrame == 4) {
                        GUI.DrawTextureWithTexCoords (new Rect ((Screen.width - netLoadTexture.width * 0.25f) * 0.5f, (Screen.height - netLoadTexture.height * 0.333333f) * 0.5f, netLoadTexture.width * 0.25f, netLoadTexture.height * 0.333333f), netLoadTexture, new Rect (0.25f, 0.333333f, 0.25f, 0.333333f));
                    }
                    else if (nowFrame == 5) {
                        GUI.DrawTextureWithTexCoords (new Rect ((Screen.width - netLoadTexture.width * 0.25f) * 0.5f, (Screen.height - netLoadTexture.height * 0.333333f) * 0.5f, netLoadTexture.width * 0.25f, netLoadTexture.height * 0.333333f), netLoadTexture, new Rect (0.5f, 0.333333f, 0.25f, 0.333333f));
                    }
                    else if (nowFrame == 6) {
                        GUI.DrawTextureWithTexCoords (new Rect ((Screen.width - netLoadTexture.width * 0.25f) * 0.5f, (Screen.height - netLoadTexture.height * 0.333333f) * 0.5f, netLoadTexture.width * 0.25f, netLoadTexture.height * 0.333333f), netLoadTexture, new Rect (0.75f, 0.333333f, 0.25f, 0.333333f));
                    }
                    else if (nowFrame == 7) {
                        GUI.DrawTextureWithTexCoords (new Rect ((Screen.width - netLoadTexture.width * 0.25f) * 0.5f, (Screen.height - netLoadTexture.height * 0.333333f) * 0.5f, netLoadTexture.width * 0.25f, netLoadTexture.height * 0.333333f), netLoadTexture, new Rect (0, 0, 0.25f, 0.333333f));
                    }
                    else if (nowFrame == 8) {
                        GUI.DrawTextureWithTexCoords (new Rect ((Screen.width - netLoadTexture.width * 0.25f) * 0.5f, (Screen.height - netLoadTexture.height * 0.333333f) * 0.5f, netLoadTexture.width * 0.25f, netLoadTexture.height * 0.333333f), netLoadTexture, new Rect (0.25f, 0, 0.25f, 0.333333f));
                    }
                    else if (nowFrame == 9) {
                        GUI.DrawTextureWithTexCoords (new Rect ((Screen.width - netLoadTexture.width * 0.25f) * 0.5f, (Screen.height - netLoadTexture.height * 0.333333f) * 0.5f, netLoadTexture.width * 0.25f, netLoadTexture.height * 0.333333f), netLoadTexture, new Rect (0.5f, 0, 0.25f, 0.333333f));
                    }
                    else if (nowFrame == 10) {
                        GUI.DrawTextureWithTexCoords (new Rect ((Screen.width - netLoadTexture.width * 0.25f) * 0.5f, (Screen.height - netLoadTexture.height * 0.333333f) * 0.5f, netLoadTexture.width * 0.25f, netLoadTexture.height * 0.333333f), netLoadTexture, new Rect (0.75f, 0, 0.25f, 0.333333f));
                    }
                    else if (nowFrame == 11) {
                        GUI.DrawTextureWithTexCoords (new Rect ((Screen.width - netLoadTexture.width * 0.25f) * 0.5f, (Screen.height - netLoadTexture.height * 0.333333f) * 0.5f, netLoadTexture.width * 0.25f, netLoadTexture.height * 0.333333f), netLoadTexture, new Rect (0, 0.666666f, 0.25f, 0.333333f));
                    }
                }
            }
        }
        // TestMode 1 or bIs_Return stops all drawing below, though the popup and spinner above
        // have already been drawn.
        if (BinaryPref.GetInt("TestMode") == 1 || bIs_Return == true) {
            return;
        }
        if (bShowPauseMenu) {
            // PlaneFlag is a one-shot guard, so the menu render state switches on once per pause
            // and not on every event.
            if (!PlaneFlag) {
                Game_SubMenu.Update_MenuRenderState (true);
                PlaneFlag = true;
            }
            ShowPauseMenu_IPad();
            // When the submenu reports it has closed, the pause ends, PlaneFlag is re-armed and
            // Option_Cancle runs.
            if (Game_SubMenu.bIsSubMenu == false) {
                bShowPauseMenu = false;
                PlaneFlag = false;
                Option_Cancle();
            }
        }
        else if (!bWayPoint_Event && bEnemyToolTip && !(infinityManager.infModeToggle)) {
            if (!PlaneFlag) {
                playerbase.bIs_not_Input = true;
                EnemyTip.Renderer_Update();
                PlaneFlag = true;
            }
            // The close button is 48 by 48 units, offset (153, 61) from the screen centre. For
            // example, at 1024x768 with scale 1 it spans x 665..713 and y 445..493.
            if (PlaneFlag && GUI.Button(new Rect((Screen.width * 0.5f) + (153 * fIPadSacle.x), (Screen.height * 0.5f) + (61 * fIPadSacle.y), (48 * fIPadSacle.x), (48 * fIPadSacle.y)), string.Empty, GUIStyle.none)) {
                print("Delte");
                EnemyTip.Delete_Object();
                PlaneFlag = false;
                bEnemyToolTip = false;
                playerbase.bIs_not_Input = false;
            }
        }
        else {
            // The HUD is hidden once the main stage is cleared, and the spinner or clear screen
            // takes its place.
            if (!bMainStage_Clear) {
                IPad_OnGUI();
            }
            if (netPopClose) {
                MoveScene();
            }
            // With bGui_Event set, the end-of-stage flows go in priority order: game over, store,
            // then main-stage clear outside infinity mode.
            if (bGui_Event) {
                if (bGameOver) {
                    // setDead runs on every GUI event while game over holds.
                    playerbase.setDead();
                    if (bScreenFade) {
                        ScreenFade();
                    }
                    else {
                        Game_Over();
                    }
                }
                else if (bGoStore) {
                    GoStore();
                }
                else if (bMainStage_Clear && !(infinityManager.infModeToggle)) {
                    // Polls goldSync under its monitor. Success ends the wait, so the next event
                    // shows the clear screen.
                    if (isWait) {
                        try {
                            print(goldSync.state);
                            System.Threading.Monitor.Enter(goldSync);
                            if (goldSync.state == ConnectState.Success) {
                                this.isSendGoldSync = false;
                                this.isWait = false;
                            }
                            // On either error state, the popup opens and the state goes back to
                            // Ready. That keeps NetPop from running again on the next event for
                            // the same error.
                            if (goldSync.state == ConnectState.Connect_Error) {
                                this.isSendGoldSync = false;
                                NetPop();
                                goldSync.state = ConnectState.Ready;
                            }
                            if (goldSync.state == ConnectState.Stream_Error) {
                                this.isSendGoldSync = false;
                                NetPop();
                                goldSync.state = ConnectState.Ready;
                            }
                        }
                        catch (Exception) {
                        }
                        finally {
                            System.Threading.Monitor.Exit(goldSync);
                        }
                    }
                    else {
                        show_MainStageClear_Ipad();
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Creates three objects under GUITarget: a background quad, a centred text object and a small
    /// button quad. It sets netPopActive, so OnGUI shows only the popup branch, and sets
    /// bIsGUICameraMod, which hides parts of the HUD.
    /// </summary>
    public virtual void NetPop ()
    {
        this.netPopActive = true;
        this.bIsGUICameraMod = true;
        this.MesgBG = new GameObject();
        this.MesgBG.AddComponent(typeof(MeshFilter));
        this.MesgBG.AddComponent(typeof(MeshRenderer));
        this.MesgBG.name = "NetPopBG";
        this.MesgBG.layer = 8;
        this.MesgBG.transform.parent = this.GUITarget;
        this.TempMeshFilter = (MeshFilter)this.MesgBG.GetComponent(typeof(MeshFilter));
        this.TempMeshFilter.mesh = (Mesh)Resources.Load("plane_s", typeof(Mesh)) as Mesh;
        this.MesgBGTrans = this.MesgBG.transform;
        this.MesgBGRender = (MeshRenderer)this.MesgBG.GetComponent(typeof(MeshRenderer));
        this.MesgBGTrans.renderer.material.mainTexture =  (Texture2D)Resources.Load("gui/common/Popup", typeof(Texture2D)) as Texture2D;
        this.MesgBGTrans.renderer.material.shader = Shader.Find("Baked Vertex Lighting/Baked Vertex Cutout No Culling 2");
        // Both quads get this same rotation applied to the plane_s mesh.
        TempQuaternion.eulerAngles = new Vector3 (90.0f, 180.0f, 0.0f);
        this.MesgBGTrans.localRotation = TempQuaternion;
        // The z depths are 0.9 for the background, 0.8 for the button and 0.7 for the text.
        this.MesgBGTrans.localPosition = new Vector3 (0.0f, 0.0f, 0.9f);
        // The background measures 300 by 120 scaled units, and the text wrap width below is 283 of
        // those units.
        this.MesgBGTrans.localScale = new Vector3 (300 * fIPadSacle.x, 1, 120 * fIPadSacle.y);
        this.Mesg = new GameObject();
        this.Mesg.name = "NetPopText";
        this.Mesg.layer = 8;
        this.Mesg.transform.parent = this.GUITarget;
        this.MesgTrans = this.Mesg.transform;
        this.Mesg.AddComponent("SysFontText");
        this.MesgText = this.Mesg.GetComponent("SysFontText") as SysFontText;
        this.MesgText.Alignment = SysFont.Alignment.Center;
        this.MesgTrans.localPosition = new Vector3 (0.0f, 0.0f, 0.7f);
        // Only english, korean and japanese set a message; any other language leaves Text unset.
        var CurrentLanguage = LanguageTable.GetCurrentLanguage();
        if(CurrentLanguage == "english")
        {
            this.MesgText.Text = "Can't save Gold due to unstable connection.";
        }else if(CurrentLanguage == "korean")
        {
            this.MesgText.Text = "연결이\u00A0원활하지\u00A0않아\u00A0습득한\u00A0골드를\u00A0저장할\u00A0수\u00A0없습니다.";
        } else if (CurrentLanguage == "japanese")
        {
            this.MesgText.Text = "ネットワーク接続が円滑ではないため取得したゴールドをセーブ出来ません。";
        }
        // Pads use font size 28 and other devices 16.
        if (bIsPad) {
            this.MesgText.FontSize = 28;
        }
        else {
            this.MesgText.FontSize = 16;
        }
        this.MesgText.MaxWidthPixels = (int)(283 * fIPadSacle.x);
        this.NoObj = new GameObject();
        this.NoObj.AddComponent(typeof(MeshFilter));
        this.NoObj.AddComponent(typeof(MeshRenderer));
        this.NoObj.name = "NetPopOKBtn";
        this.NoObj.layer = 8;
        this.NoObj.transform.parent = this.GUITarget;
        this.TempMeshFilter = (MeshFilter)this.NoObj.GetComponent(typeof(MeshFilter));
        this.TempMeshFilter.mesh = (Mesh)Resources.Load("plane_s", typeof(Mesh)) as Mesh;
        this.NoTrans = this.NoObj.transform;
        this.NoRender = (MeshRenderer)this.NoObj.GetComponent(typeof(MeshRenderer));
        this.NoRender.material.mainTexture =  (Texture2D)Resources.Load("gui/common/no1", typeof(Texture2D)) as Texture2D;
        this.NoRender.material.shader = Shader.Find("Baked Vertex Lighting/Baked Vertex Cutout No Culling 2");
        TempQuaternion.eulerAngles = new Vector3 (90.0f, 180.0f, 0.0f);
        this.NoTrans.localRotation = TempQuaternion;
        // OnGUI reads this local position to place the clickable area over the button.
        this.NoTrans.localPosition = new Vector3 (127 * fIPadSacle.x, 36 * fIPadSacle.y, 0.8f);
        this.NoTrans.localScale = new Vector3 (28 * fIPadSacle.x, 1, 28 * fIPadSacle.y);
    }
    
    /// <summary>
    /// Draws the pause menu's stage label and its buttons. These use fixed pixel rects, not
    /// fIPadSacle.
    /// </summary>
    public virtual void ShowPauseMenu ()
    {
        if (!Game_SubMenu.bPauseOpening) {
            // The stage label and number are drawn only for stages up to 99, and never while the
            // menu is opening. They sit at the bottom-right, 10 px from the edge.
            if (stage_control.nNowStage <= 99) {
                if (stage_control.nNowStage > 9) {
                    GUI.DrawTexture(new Rect(Screen.width - txStageNum[0].width - txStageLabel.width - 10, Screen.height - txStageLabel.height, txStageLabel.width, txStageLabel.height), txStageLabel);
                    GUI.DrawTexture(new Rect(Screen.width - 10 - txStageNum[0].width, Screen.height - txStageLabel.height, txStageNum[0].width, txStageNum[0].height), txStageNum[0]);
                }
                else {
                    GUI.DrawTexture(new Rect(Screen.width - txStageNum[0].width - txStageLabel.width - 10, Screen.height - txStageLabel.height, txStageLabel.width, txStageLabel.height), txStageLabel);
                    GUI.DrawTexture(new Rect(Screen.width - 10 - txStageNum[0].width, Screen.height - txStageLabel.height, txStageNum[0].width, txStageNum[0].height), txStageNum[0]);
                }
            }
        }
        // Once a move is chosen, MoveScene replaces the menu entirely.
        if (bMoveScene) {
            MoveScene();
        }
        else {
            // A nonzero nSelectScene shows the confirm step, whose message index is nSelectScene -
            // 1 (for example, 2 gives 1). No button responds while the open or close animation
            // runs.
            if (!Game_SubMenu.bPauseClosing && !Game_SubMenu.bPauseOpening && nSelectScene > 0) {
                var strMessage = Localizing.Now_PauseMenu[(nSelectScene - 1)];
                Game_SubMenu.Update_SelectMenuRenerState(true);
                // Yes sets up the scene move 3 s ahead and resets fEffect_Alpha.
                if (GUI.Button(new Rect(258.5f, 158, txYes.width + 40, txYes.height + 40), string.Empty, GUIStyle.none)) {
                    playerbase.sound_manager.PlayFxM("click");
                    bMoveScene = true;
                    fMoveTimeCheck = Time.timeSinceLevelLoad + 3;
                    fEffect_Alpha = 0;
                }
                // No clears the selection, which returns the menu to its four main buttons.
                if (GUI.Button(new Rect(148.5f, 158, txNo.width + 40, txNo.height + 40), string.Empty, GUIStyle.none)) {
                    Game_SubMenu.Update_SelectMenuRenerState(false);
                    playerbase.sound_manager.PlayFxM("click");
                    nSelectScene = 0;
                }
            }
            else {
                // This button starts the closing animation, timed from pauseStartTime, and clears
                // the selection.
                if (!Game_SubMenu.bPauseClosing && !Game_SubMenu.bPauseOpening && GUI.Button(new Rect((290), (170), 120, 120), string.Empty, GUIStyle.none)) {
                    Game_SubMenu.bPauseClosing = true;
                    Game_SubMenu.pauseStartTime = Time.timeSinceLevelLoad;
                    playerbase.sound_manager.PlayFxM("click");
                    bOutPauseMenu = true;
                    fEffect_Time = 0;
                    nSelectScene = 0;
                    Game_SubMenu.Update_Message(nSelectScene);
                }
                // The other three buttons each select 1, 2 or 3 and update the shown message for
                // the confirm step.
                if (!Game_SubMenu.bPauseClosing && !Game_SubMenu.bPauseOpening && GUI.Button(new Rect((60), (20), (120), (120)), string.Empty, GUIStyle.none)) {
                    Game_SubMenu.Update_SelectMenuRenerState(true);
                    playerbase.sound_manager.PlayFxM("click");
                    nSelectScene = 1;
                    Game_SubMenu.Update_Message(nSelectScene);
                }
                if (!Game_SubMenu.bPauseClosing && !Game_SubMenu.bPauseOpening && GUI.Button(new Rect((60), (170), (120), (120)), string.Empty, GUIStyle.none)) {
                    Game_SubMenu.Update_SelectMenuRenerState(true);
                    playerbase.sound_manager.PlayFxM("click");
                    nSelectScene = 2;
                    Game_SubMenu.Update_Message(nSelectScene);
                }
                if (!Game_SubMenu.bPauseClosing && !Game_SubMenu.bPauseOpening && GUI.Button(new Rect((290), (20), (120), (120)), string.Empty, GUIStyle.none)) {
                    Game_SubMenu.Update_SelectMenuRenerState(true);
                    playerbase.sound_manager.PlayFxM("click");
                    nSelectScene = 3;
                    Game_SubMenu.Update_Message(nSelectScene);
                }
            }
        }
    }
}

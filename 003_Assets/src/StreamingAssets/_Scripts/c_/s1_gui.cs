/*
 * Game-screen GUI logic for the stage: it saves stage results to prefs, applies the time setting,
 * fades the screen out and triggers a restart, sets up the HUD counters and the clear-rank
 * animation layout, and drives the weapon and dash icon highlighting. SetSave writes rank, gold
 * and progress to BinaryPref and CommonPref, flushes both, and sends any gold gain through
 * goldSync. Prefs written in Option_Cancle are flushed before the MyTime_Update calls. ScreenFade
 * issues GUI.DrawTexture calls, so it belongs inside an OnGUI pass.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class s1_gui : MonoBehaviour
{
    public virtual void SetSave()
    {
        print("저장");
        int num = 0;
        // In normal play the rank is always overwritten; in challenge mode the stored rank is
        // replaced only when it is greater than the new index, so the smallest index is kept.
        if (BinaryPref.GetInt("ChallengeMod") == 0)
        {
            BinaryPref.SetInt("Rank_s" + stage_control.nNowStage, nRank_index);
        }
        else
        {
            num = BinaryPref.GetInt("Rank_s" + stage_control.nNowStage);
            if (num > nRank_index)
            {
                BinaryPref.SetInt("Rank_s" + stage_control.nNowStage, nRank_index);
            }
        }
        // Both totals are clamped to 0..999999 before being compared, so the synced amount is a
        // gain within that range; for example, stored 1000 and money_num[9] 1000 plus nMoney_Total
        // 250 give num4 = 250, sent as "stage_income".
        int num2 = Mathf.Clamp(BinaryPref.GetInt("gold"), 0, 999999);
        int num3 = Mathf.Clamp(money_num[9] + nMoney_Total, 0, 999999);
        print(nMoney_Total);
        print(nRank_index);
        int num4 = num3 - num2;
        // No gain or a loss means nothing is sent, so isWait is cleared right here instead.
        if (num4 <= 0)
        {
            isWait = false;
        }
        else
        {
            isSendGoldSync = true;
            goldSync.SendCashIncreaseDecrease(num4, "stage_income");
        }
        BinaryPref.SetInt("gold", money_num[9] + nMoney_Total);
        // Progress advances only outside challenge mode; on the last sub-stage AllClear is set and
        // AutoMod switched off instead of moving NowStage past MaxSubStage.
        if (BinaryPref.GetInt("ChallengeMod") != 1)
        {
            if (stage_control.nNowStage == MaxSubStage)
            {
                BinaryPref.SetInt("AllClear", 1);
                BinaryPref.SetInt("AutoMod", 0);
            }
            else
            {
                BinaryPref.SetInt("NowStage", stage_control.nNowStage + 1);
            }
        }
        // CurrentStage is written in every mode, before both stores are flushed.
        CommonPref.SetInt("CurrentStage", stage_control.nNowStage + 1);
        CommonPref.Flush();
        BinaryPref.Flush();
    }

    public virtual void Option_Cancle()
    {
        BinaryPref.SetInt("MyTime", 1);
        BinaryPref.Flush();
        MyTime_Update();
        stage_control.MyTime_Update();
        playerbase.MyTime_Update();
        int num = 0;
        // Assumes enemy_all_base holds at least 10 entries; each one refreshes its time value
        // after the pref is flushed.
        while (num < 10)
        {
            playerbase.enemy_all_base[num].MyTime_Update();
            num++;
        }
    }

    public virtual void ScreenFade()
    {
        // fEffect_Time is not advanced here, so the fade lasts until other code pushes it to 3;
        // alpha rises by 0.01 per GUI call until then.
        if (fEffect_Time < 3f)
        {
            fEffect_Alpha += 0.01f;
            float a = fEffect_Alpha;
            Color color = GUI.color;
            float num = color.a = a;
            Color color2;
            GUI.color = color2 = color;
            GUI.DrawTexture(new Rect(0f, 0f, screenScale.x, screenScale.y), texBlack);
            return;
        }
        GUI.DrawTexture(new Rect(0f, 0f, screenScale.x, screenScale.y), texBlack);
        if (bReStart && reStart_flag)
        {
            // The flag is cleared before re_Start, so repeated GUI calls after the fade trigger
            // the restart only once.
            reStart_flag = false;
            stage_control.re_Start();
        }
    }

    public virtual void Game_Over()
    {
        gameOver.enabled = true;
        gameOver.Update_Rect();
    }

    public virtual void Hit_Init()
    {
        texHit_Num = new Texture2D[4];
        hit_count = new int[5];
        update_HitNum();
    }

    public virtual void Player_Init()
    {
        player_hp = 0f;
        player_sp = 0f;
        // HP and SP are zero here, so both offsets start at 0; the formula scales 170 pixels of a
        // 480-wide layout to the screen, e.g. value 1 at width 960 gives 340.
        vPosHitManVar.x = (player_hp * 170f * Screen.width / 480f);
        vPosHitManVar.y = (player_sp * 170f * Screen.width / 480f);
        before_money = BinaryPref.GetInt("gold");
        MaxMoney = 999999;
        money_num = new int[10];
        money_texture = new Texture2D[10];
        // Gold is read from prefs twice: once as before_money and once to fill the money digit
        // arrays.
        money_Init(BinaryPref.GetInt("gold"));
        Init_HpSp();
        bGameOver = false;
    }

    public virtual void Score_Init()
    {
        txScore = new Texture2D[10];
        timeScore_count = new int[10];
        totalHpScore_count = new int[10];
        maxhitScore_count = new int[10];
        moneyScore_count = new int[10];
        scoreReset();
        bTimeScore_ani = true;
    }

    public virtual void Update_Score_total()
    {
    }

    public virtual void Update_MaxHit(int _tempHit)
    {
        // Keeps the highest combo seen; smaller or equal values are ignored.
        if (_tempHit > nMax_hit)
        {
            nMax_hit = _tempHit;
        }
    }

    public virtual void ClearUISetting(float _position)
    {
        claerRank_Position = new Vector2[26];
        float num = 0.01f;
        for (int i = 0; i < 26; i++)
        {
            // Entries 0..11 drop in at x = 1 with y = 0.28 + 0.08i, capped at 1 from i = 9 on.
            if (i <= 11)
            {
                claerRank_Position[i].x = 1f;
                claerRank_Position[i].y = Mathf.Min(0.28f + i * 0.08f, 1f);
            }
            else
            {
                // From i = 12, x steps by 0.01 and flips sign on each odd index, giving 1.01,
                // 1.00, 0.99, 1.00, 1.01 for a small shake.
                if (i % 2 == 1)
                {
                    num *= -1f;
                }
                claerRank_Position[i].x = claerRank_Position[i - 1].x + num;
                claerRank_Position[i].y = 1f;
            }
        }
        claerRank_scale = new Vector2[26];
        // Scales shrink by 12 from 228 to 120 over the first ten entries, then hold at 120.
        claerRank_scale[0].x = 228f;
        claerRank_scale[0].y = 228f;
        claerRank_scale[1].x = 216f;
        claerRank_scale[1].y = 216f;
        claerRank_scale[2].x = 204f;
        claerRank_scale[2].y = 204f;
        claerRank_scale[3].x = 192f;
        claerRank_scale[3].y = 192f;
        claerRank_scale[4].x = 180f;
        claerRank_scale[4].y = 180f;
        claerRank_scale[5].x = 168f;
        claerRank_scale[5].y = 168f;
        claerRank_scale[6].x = 156f;
        claerRank_scale[6].y = 156f;
        claerRank_scale[7].x = 144f;
        claerRank_scale[7].y = 144f;
        claerRank_scale[8].x = 132f;
        claerRank_scale[8].y = 132f;
        claerRank_scale[9].x = 120f;
        claerRank_scale[9].y = 120f;
        claerRank_scale[10].x = 120f;
        claerRank_scale[10].y = 120f;
        claerRank_scale[11].x = 120f;
        claerRank_scale[11].y = 120f;
        claerRank_scale[12].x = 120f;
        claerRank_scale[12].y = 120f;
        claerRank_scale[13].x = 120f;
        claerRank_scale[13].y = 120f;
        claerRank_scale[14].x = 120f;
        claerRank_scale[14].y = 120f;
        claerRank_scale[15].x = 120f;
        claerRank_scale[15].y = 120f;
        claerRank_scale[16].x = 120f;
        claerRank_scale[16].y = 120f;
        claerRank_scale[17].x = 120f;
        claerRank_scale[17].y = 120f;
        claerRank_scale[18].x = 120f;
        claerRank_scale[18].y = 120f;
        claerRank_scale[19].x = 120f;
        claerRank_scale[19].y = 120f;
        claerRank_scale[20].x = 120f;
        claerRank_scale[20].y = 120f;
        claerRank_scale[21].x = 120f;
        claerRank_scale[21].y = 120f;
        claerRank_scale[22].x = 120f;
        claerRank_scale[22].y = 120f;
        claerRank_scale[23].x = 120f;
        claerRank_scale[23].y = 120f;
        claerRank_scale[24].x = 120f;
        claerRank_scale[24].y = 120f;
        claerRank_scale[25].x = 120f;
        claerRank_scale[25].y = 120f;
    }

    public virtual void Update_CanWeapon(int _nindex, bool _bCheck)
    {
        bCanSpWeapon[_nindex] = _bCheck;
        if (bCanSpWeapon[_nindex])
        {
            bWeaponBlight[_nindex] = true;
            // The icon stays brightened until 0.3 seconds after the call, measured from level
            // load.
            fWeaponBlight_Time[_nindex] = Time.timeSinceLevelLoad + 0.3f;
        }
    }

    public virtual void Update_WeaponAlpha(int _nindex, int _Alpha)
    {
        // An _Alpha of 10 maps to 65; each unit adds 6.5.
        nSpWeapon_Alpha[_nindex] = 65f * (_Alpha * 0.1f);
    }

    public virtual void Update_DashAlpha(int _Alpha)
    {
        // An _Alpha of 10 maps to 37.5; each unit adds 3.75.
        fDashUI_Alpha = 37.5f * (_Alpha * 0.1f);
    }

    public virtual void Update_CanDash(bool _bCheck)
    {
        DashUI_Show = _bCheck;
        if (DashUI_Show)
        {
            DashUI_Bright = true;
            DashUI_BrightTime = Time.timeSinceLevelLoad + 0.3f;
        }
    }

    public virtual void PauseSetting(string str)
    {
        // Only the exact strings "true" and "false" pause or resume; any other value is ignored.
        if (str == "true")
        {
            OnApplicationPause(true);
        }
        else
        {
            if (str == "false")
            {
                OnApplicationPause(false);
            }
        }
    }

    public virtual void Main()
    {
    }
}

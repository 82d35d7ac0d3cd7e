/*
 * Draws part of the in-game HUD with Unity's immediate-mode GUI: a hit counter and two layouts of
 * on-screen buttons. Because it uses GUI.DrawTexture and GUI groups, each method must run during
 * an OnGUI pass. Positions are measured from the screen edges and multiplied by the shared
 * fIPadSacle factors. Colour is passed through the shared GUI.color tint, which each block sets
 * before a draw and resets or restores after it. Button looks are driven by playerbase press
 * flags, bCanSpWeapon, bWeaponBlight and nSpWeapon_Alpha, all set outside these methods.
 */
using UnityEngine;

public partial class s1_gui : MonoBehaviour {
    //----------------------------------------------------
    // 명중수 출력(아이패드)
    //----------------------------------------------------
    public virtual void Show_Hit_IPad() {
        // Half of the pulse growth. The top edge moves up by this much while the height grows by
        // the full hitEffect_Scale, so digits swell evenly around a fixed centre. For example,
        // hitEffect_Scale 6 makes a 20 px digit 26 tall and moves its top up 3, before the
        // fIPadSacle.y multiply.
        float nHit_Scale = hitEffect_Scale / 2f;
        // The background plate is drawn first so the digits land on top of it. It is anchored 70
        // scaled px from the right edge on row fHit_PosY[0].
        GUI.DrawTexture(new Rect(Screen.width - 70.0f * fIPadSacle.x, fHit_PosY[0] * fIPadSacle.y, 74 * fIPadSacle.x, 57 * fIPadSacle.y), texHit_BG);
        // The red tint applies to every digit drawn below. Alpha is copied from the current
        // GUI.color so any outer fade still applies.
        GUI.color = new Color(0.8f, 0.1f, 0.1f, GUI.color.a);
        // nHit_Case picks a size tier: 0 gives 20 px digits on fHit_PosY[1], 1 and 2 give two
        // digits at 23.5 and 27 px, and 3 gives 31 px digits on fHit_PosY[0]. Any other value
        // draws no digits, but the label below is still drawn.
        switch (nHit_Case) {
            case 0:
                // hit_count[4] only decides how many slots appear. The images come from
                // texHit_Num, with index 0 as the rightmost slot and higher indexes stepping left.
                // Above 9 two slots are drawn; otherwise one slot sits at -48, between the
                // two-slot positions.
                if (hit_count[4] > 9) {
                    GUI.DrawTexture(new Rect(Screen.width - 61 * fIPadSacle.x, (fHit_PosY[1] - nHit_Scale) * fIPadSacle.y, 20 * fIPadSacle.x, (20 + hitEffect_Scale) * fIPadSacle.y), texHit_Num[1]);
                    GUI.DrawTexture(new Rect(Screen.width - 38 * fIPadSacle.x, (fHit_PosY[1] - nHit_Scale) * fIPadSacle.y, 20 * fIPadSacle.x, (20 + hitEffect_Scale) * fIPadSacle.y), texHit_Num[0]);
                } else {
                    GUI.DrawTexture(new Rect(Screen.width - 48 * fIPadSacle.x, (fHit_PosY[1] - nHit_Scale) * fIPadSacle.y, 20 * fIPadSacle.x, (20 + hitEffect_Scale) * fIPadSacle.y), texHit_Num[0]);
                }
                break;
            case 1:
                GUI.DrawTexture(new Rect(Screen.width - 62 * fIPadSacle.x, (fHit_PosY[2] - nHit_Scale) * fIPadSacle.y, 23.5f * fIPadSacle.x, (23.5f + hitEffect_Scale) * fIPadSacle.y), texHit_Num[1]);
                GUI.DrawTexture(new Rect(Screen.width - 37 * fIPadSacle.x, (fHit_PosY[2] - nHit_Scale) * fIPadSacle.y, 23.5f * fIPadSacle.x, (23.5f + hitEffect_Scale) * fIPadSacle.y), texHit_Num[0]);
                break;
            case 2:
                GUI.DrawTexture(new Rect(Screen.width - 63 * fIPadSacle.x, (fHit_PosY[3] - nHit_Scale) * fIPadSacle.y, 27 * fIPadSacle.x, (27 + hitEffect_Scale) * fIPadSacle.y), texHit_Num[1]);
                GUI.DrawTexture(new Rect(Screen.width - 37 * fIPadSacle.x, (fHit_PosY[3] - nHit_Scale) * fIPadSacle.y, 27 * fIPadSacle.x, (27 + hitEffect_Scale) * fIPadSacle.y), texHit_Num[0]);
                break;
            case 3:
                // Chooses the slot count by magnitude: above 999 four slots, above 99 three,
                // otherwise two. So a value under 10 still shows two slots in this tier.
                if (hit_count[4] > 999) {
                    GUI.DrawTexture(new Rect(Screen.width - 122 * fIPadSacle.x, (fHit_PosY[0] - nHit_Scale) * fIPadSacle.y, 31 * fIPadSacle.x, (31 + hitEffect_Scale) * fIPadSacle.x), texHit_Num[3]);
                    GUI.DrawTexture(new Rect(Screen.width - 94 * fIPadSacle.x, (fHit_PosY[0] - nHit_Scale) * fIPadSacle.y, 31 * fIPadSacle.x, (31 + hitEffect_Scale) * fIPadSacle.x), texHit_Num[2]);
                    GUI.DrawTexture(new Rect(Screen.width - 66 * fIPadSacle.x, (fHit_PosY[0] - nHit_Scale) * fIPadSacle.y, 31 * fIPadSacle.x, (31 + hitEffect_Scale) * fIPadSacle.x), texHit_Num[1]);
                    GUI.DrawTexture(new Rect(Screen.width - 33 * fIPadSacle.x, (fHit_PosY[0] - nHit_Scale) * fIPadSacle.y, 31 * fIPadSacle.x, (31 + hitEffect_Scale) * fIPadSacle.x), texHit_Num[0]);
                } else if (hit_count[4] > 99) {
                    GUI.DrawTexture(new Rect(Screen.width - 94 * fIPadSacle.x, (fHit_PosY[0] - nHit_Scale) * fIPadSacle.y, 31 * fIPadSacle.x, (31 + hitEffect_Scale) * fIPadSacle.y), texHit_Num[2]);
                    GUI.DrawTexture(new Rect(Screen.width - 66 * fIPadSacle.x, (fHit_PosY[0] - nHit_Scale) * fIPadSacle.y, 31 * fIPadSacle.x, (31 + hitEffect_Scale) * fIPadSacle.y), texHit_Num[1]);
                    GUI.DrawTexture(new Rect(Screen.width - 38 * fIPadSacle.x, (fHit_PosY[0] - nHit_Scale) * fIPadSacle.y, 31 * fIPadSacle.x, (31 + hitEffect_Scale) * fIPadSacle.y), texHit_Num[0]);
                } else {
                    GUI.DrawTexture(new Rect(Screen.width - 66 * fIPadSacle.x, (fHit_PosY[0] - nHit_Scale) * fIPadSacle.y, 31 * fIPadSacle.x, (31 + hitEffect_Scale) * fIPadSacle.y), texHit_Num[1]);
                    GUI.DrawTexture(new Rect(Screen.width - 37 * fIPadSacle.x, (fHit_PosY[0] - nHit_Scale) * fIPadSacle.y, 31 * fIPadSacle.x, (31 + hitEffect_Scale) * fIPadSacle.y), texHit_Num[0]);
                }
                break;
            default:
                break;
        }
        //color 초기화
        GUI.color = new Color(1f, 1f, 1f, GUI.color.a);
        //명중
        if (hitEffect_TimeCheck == true) {
            GUI.color = new Color(1f, 0.8f, 0f, GUI.color.a);
            GUI.DrawTexture(new Rect(Screen.width - 50 * fIPadSacle.x, fHit_PosY[4] * fIPadSacle.y, 29 * fIPadSacle.x, 12 * fIPadSacle.y), texHit_Count);
            GUI.color = new Color(1f, 1f, 1f, GUI.color.a);
        } else {
            GUI.DrawTexture(new Rect(Screen.width - 50 * fIPadSacle.x, fHit_PosY[4] * fIPadSacle.y, 29 * fIPadSacle.x, 12 * fIPadSacle.y), texHit_Count);
        }
    }
    //----------------------------------------------------
    // GamePad SkyNoah 좌우 2개만 쓰는거
    //----------------------------------------------------
    public virtual void Show_GamePad_AD_S() {
        //left
        if (playerbase.press_left) {
            // GUI.color is saved to cTempcolor and restored after the draw, so the tint touches
            // only this icon. A pressed button is drawn full white, an idle one in 0.8 grey, and
            // alpha is kept either way.
            cTempcolor = GUI.color;
            GUI.color = new Color(1f, 1f, 1f, GUI.color.a);
            // The left button's x is a fixed 15 px and is not scaled; only its y and size follow
            // fIPadSacle.
            GUI.DrawTexture(new Rect(15, Screen.height - 65 * fIPadSacle.y, 57 * fIPadSacle.x, 54 * fIPadSacle.y), icon_left);
            GUI.color = cTempcolor;
        }
        else {
            cTempcolor = GUI.color;
            GUI.color = new Color(0.8f, 0.8f, 0.8f, GUI.color.a);
            GUI.DrawTexture(new Rect(15, Screen.height - 65 * fIPadSacle.y, 57 * fIPadSacle.x, 54 * fIPadSacle.y), icon_left);
            GUI.color = cTempcolor;
        }
        //right
        if (playerbase.press_right) {
            cTempcolor = GUI.color;
            GUI.color = new Color(1f, 1f, 1f, GUI.color.a);
            // The right button's x is 110 plus Resolution_Pos.x rather than a value scaled by
            // fIPadSacle.
            GUI.DrawTexture(new Rect(110 + Resolution_Pos.x, Screen.height - 65 * fIPadSacle.y, 57 * fIPadSacle.x, 54 * fIPadSacle.y), icon_right);
            GUI.color = cTempcolor;
        }
        else {
            cTempcolor = GUI.color;
            GUI.color = new Color(0.8f, 0.8f, 0.8f, GUI.color.a);
            GUI.DrawTexture(new Rect(110 + Resolution_Pos.x, Screen.height - 65 * fIPadSacle.y, 57 * fIPadSacle.x, 54 * fIPadSacle.y), icon_right);
            GUI.color = cTempcolor;
        }
        //a 사격버튼
        if (playerbase.press_a)
            GUI.DrawTexture(new Rect(Screen.width - 120 * fIPadSacle.x, Screen.height - 70 * fIPadSacle.y, 65 * fIPadSacle.x, 65 * fIPadSacle.x), icon_gun);
        else {  //반투명 처리.
            // The idle fire button is drawn at 0.7 alpha. Afterwards alpha is set to 1, not back
            // to its earlier value, so later draws see full alpha. The height uses fIPadSacle.x,
            // so the icon stays square.
            GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 0.7f);
            GUI.DrawTexture(new Rect(Screen.width - 120 * fIPadSacle.x, Screen.height - 70 * fIPadSacle.y, 65 * fIPadSacle.x, 65 * fIPadSacle.x), icon_gun);
            GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1f);
        }
        //b 격투 버튼
        if (playerbase.press_b)
            GUI.DrawTexture(new Rect(Screen.width - 65 * fIPadSacle.x, Screen.height - 100 * fIPadSacle.y, 65 * fIPadSacle.x, 65 * fIPadSacle.x), icon_punch);
        else {  //반투명 처리.
            GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 0.7f);
            GUI.DrawTexture(new Rect(Screen.width - 65 * fIPadSacle.x, Screen.height - 100 * fIPadSacle.y, 65 * fIPadSacle.x, 65 * fIPadSacle.x), icon_punch);
            GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1f);
        }
        //특수무기 1버튼
        if (!bCanSpWeapon[0]) {
            // While the weapon is unavailable, the black icon is drawn whole. A clipping group
            // then reveals the coloured icon from the bottom up by nSpWeapon_Alpha[0] scaled px,
            // which acts as a fill gauge.
            GUI.DrawTexture(new Rect(Screen.width - 160 * fIPadSacle.x, Screen.height - 120 * fIPadSacle.y, 65 * fIPadSacle.x, 65 * fIPadSacle.y), icon_sgun_black);

            // The group's bottom edge, Screen.height - 55 * scale, matches the black icon's bottom
            // (120 - 65). With scale 1 and a value of 32.5, the group spans H-87.5 to H-55.
            GUI.BeginGroup(new Rect(Screen.width - 160 * fIPadSacle.x, (Screen.height - 55 * fIPadSacle.x - nSpWeapon_Alpha[0] * fIPadSacle.x), 65 * fIPadSacle.x, (nSpWeapon_Alpha[0] * fIPadSacle.y)));
            // Inside the group, the icon is shifted up by 65.5 minus the value, so only its lowest
            // pixels fall inside the clip. With 32.5 the icon top sits at -33 and roughly its
            // lower half shows; near 65 the whole icon shows.
            GUI.DrawTexture(new Rect(0, (-65.5f + nSpWeapon_Alpha[0]) * fIPadSacle.x, 65 * fIPadSacle.x, 65 * fIPadSacle.y), icon_sgun);
            GUI.EndGroup();
        } else {
            // When the weapon is ready and bWeaponBlight[0] is set, a 90 px highlight replaces the
            // icon. It is offset 18.5 px left and 5.5 px up from the 65 px icon's corner and drawn
            // with GUI.Box, so the current skin's box style applies.
            if (bWeaponBlight[0]) GUI.Box(new Rect(Screen.width - 178.5f * fIPadSacle.x, Screen.height - 125.5f * fIPadSacle.y, 90 * fIPadSacle.x, 90 * fIPadSacle.y), icon_sgun_blight);
            else GUI.DrawTexture(new Rect(Screen.width - 160 * fIPadSacle.x, Screen.height - 120 * fIPadSacle.y, 65 * fIPadSacle.x, 65 * fIPadSacle.y), icon_sgun);
        }
        //특수무기 2 버튼
        if (!bCanSpWeapon[1]) {
            GUI.DrawTexture(new Rect(Screen.width - 100 * fIPadSacle.x, Screen.height - 150 * fIPadSacle.y, 65 * fIPadSacle.x, 65 * fIPadSacle.y), icon_mgun_black);

            // Uses the same bottom-up gauge for the second weapon. Its bottom, Screen.height - 85
            // * scale, matches the black icon's bottom (150 - 65).
            GUI.BeginGroup(new Rect(Screen.width - 100 * fIPadSacle.x, (Screen.height - 85 * fIPadSacle.y - nSpWeapon_Alpha[1] * fIPadSacle.x), 65 * fIPadSacle.x, (nSpWeapon_Alpha[1] * fIPadSacle.y)));
            GUI.DrawTexture(new Rect(0, (-65.5f + nSpWeapon_Alpha[1]) * fIPadSacle.x, 65 * fIPadSacle.x, 65 * fIPadSacle.y), icon_mgun);
            GUI.EndGroup();
        } else {
            if (bWeaponBlight[1]) {
                // The highlight for the second weapon draws the black icon first, then the 90 px
                // glow texture over it.
                GUI.DrawTexture(new Rect(Screen.width - 100 * fIPadSacle.x, Screen.height - 150 * fIPadSacle.y, 65 * fIPadSacle.x, 65 * fIPadSacle.y), icon_mgun_black);
                GUI.DrawTexture(new Rect(Screen.width - 118.5f * fIPadSacle.x, Screen.height - 156 * fIPadSacle.y, 90 * fIPadSacle.x, 90 * fIPadSacle.y), icon_mgun_blight);
            }
            else GUI.DrawTexture(new Rect(Screen.width - 100 * fIPadSacle.x, Screen.height - 150 * fIPadSacle.y, 65 * fIPadSacle.x, 65 * fIPadSacle.y), icon_mgun);
        }
    }
    //----------------------------------------------------
    // 게임패드 AD Large 버튼 6개 소노아 버전
    //----------------------------------------------------
    public virtual void Show_GamePad_AD() {
        //left
        if (playerbase.press_left) {
            // Uses the same save, tint and restore as the two-button layout. Here the arrows are
            // 51.3 by 48.6 (0.9 of 57 by 54), sit 80 px up from the bottom, and the right arrow's
            // x is scaled by fIPadSacle.x.
            cTempcolor = GUI.color;
            GUI.color = new Color(1f, 1f, 1f, GUI.color.a);
            GUI.DrawTexture(new Rect(15, Screen.height - 80 * fIPadSacle.y, 51.3f * fIPadSacle.x, 48.6f * fIPadSacle.y), icon_left);
            GUI.color = cTempcolor;
        }
        else {
            cTempcolor = GUI.color;
            GUI.color = new Color(0.8f, 0.8f, 0.8f, GUI.color.a);
            GUI.DrawTexture(new Rect(15, Screen.height - 80 * fIPadSacle.y, 51.3f * fIPadSacle.x, 48.6f * fIPadSacle.y), icon_left);
            GUI.color = cTempcolor;
        }
        //right
        if (playerbase.press_right) {
            cTempcolor = GUI.color;
            GUI.color = new Color(1f, 1f, 1f, GUI.color.a);
            GUI.DrawTexture(new Rect(100 * fIPadSacle.x, Screen.height - 80 * fIPadSacle.y, 51.3f * fIPadSacle.x, 48.6f * fIPadSacle.y), icon_right);
            GUI.color = cTempcolor;
        }
        else {
            cTempcolor = GUI.color;
            GUI.color = new Color(0.8f, 0.8f, 0.8f, GUI.color.a);
            GUI.DrawTexture(new Rect(100 * fIPadSacle.x, Screen.height - 80 * fIPadSacle.y, 51.3f * fIPadSacle.x, 48.6f * fIPadSacle.y), icon_right);
            GUI.color = cTempcolor;
        }
        //a 사격버튼
        if (playerbase.press_a)
            GUI.DrawTexture(new Rect(Screen.width - 115 * fIPadSacle.x - 10 * fIPadSacle.y, Screen.height - 110.4f * fIPadSacle.y - 20 * fIPadSacle.y, 58.5f * fIPadSacle.x, 58.5f * fIPadSacle.y), icon_gun);
        else {  //반투명 처리.
            // The idle fire button is drawn at 0.7 alpha, then alpha is forced to 1. Its rectangle
            // sits 115 * x + 10 * y from the right edge and 130.4 * y above the bottom.
            GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 0.7f);
            GUI.DrawTexture(new Rect(Screen.width - 115 * fIPadSacle.x - 10 * fIPadSacle.y, Screen.height - 110.4f * fIPadSacle.y - 20 * fIPadSacle.y, 58.5f * fIPadSacle.x, 58.5f * fIPadSacle.y), icon_gun);
            GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1f);
        }
        //b 격투 버튼
        if (playerbase.press_b)
            GUI.DrawTexture(new Rect(Screen.width - 135 * fIPadSacle.x - 10 * fIPadSacle.y, Screen.height - 65.4f * fIPadSacle.y - 10 * fIPadSacle.y, 58.5f * fIPadSacle.x, 58.5f * fIPadSacle.y), icon_punch);
        else {  //반투명 처리.
            // The punch button uses the same 0.7 idle alpha, then alpha is forced to 1. It sits
            // lower and further left than the fire button.
            GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 0.7f);
            GUI.DrawTexture(new Rect(Screen.width - 135 * fIPadSacle.x - 10 * fIPadSacle.y, Screen.height - 65.4f * fIPadSacle.y - 10 * fIPadSacle.y, 58.5f * fIPadSacle.x, 58.5f * fIPadSacle.y), icon_punch);
            GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1f);
        }
        //특수무기 1버튼
        if (!bCanSpWeapon[0]) {
            // The black icon spans from H - 130.4 * s down to H - 71.9 * s, where s is
            // fIPadSacle.y. That lower edge is the gauge's anchor.
            GUI.DrawTexture(new Rect(Screen.width - 60 * fIPadSacle.x, Screen.height - 110.4f * fIPadSacle.y - 20 * fIPadSacle.y, 58.5f * fIPadSacle.x, 58.5f * fIPadSacle.y), icon_sgun_black);

            // Unlike the two-button layout, nSpWeapon_Alpha is used unscaled here. The group top
            // is the icon bottom minus the value, and its height is 1.3 times the value. With s 1
            // and a value of 20, the group spans H-91.9 to H-65.9.
            GUI.BeginGroup(new Rect(Screen.width - 60 * fIPadSacle.x, (Screen.height - (110.4f * fIPadSacle.y + 20 * fIPadSacle.y - 58.5f * fIPadSacle.y) - nSpWeapon_Alpha[0]), 58.5f * fIPadSacle.x, (nSpWeapon_Alpha[0] * 1.3f)));
            // The icon is placed at -58.5 + value inside the group, so its bottom sits at y =
            // value. With 20, the lowest 20 px show and the remaining 6 px of the group stay
            // empty. The icon is full at 58.5.
            GUI.DrawTexture(new Rect(0, (-58.5f * fIPadSacle.x + nSpWeapon_Alpha[0]), 58.5f * fIPadSacle.x, 58.5f * fIPadSacle.y), icon_sgun);
            GUI.EndGroup();
        } else {
            // The ready highlight is 62.5 px, drawn 2 px up and left, so it is 4 px larger and
            // centred on the 58.5 px icon.
            if (bWeaponBlight[0]) GUI.DrawTexture(new Rect(Screen.width - 62 * fIPadSacle.x, Screen.height - 112.4f * fIPadSacle.y - 20 * fIPadSacle.y, 62.5f * fIPadSacle.x, 62.5f * fIPadSacle.y), icon_sgun_blight);
            else GUI.DrawTexture(new Rect(Screen.width - 60 * fIPadSacle.x, Screen.height - 110.4f * fIPadSacle.y - 20 * fIPadSacle.y, 58.5f * fIPadSacle.x, 58.5f * fIPadSacle.y), icon_sgun);
        }
        //특수무기 2 버튼
        if (!bCanSpWeapon[1]) {
            GUI.DrawTexture(new Rect(Screen.width - 80 * fIPadSacle.x, Screen.height - 65.4f * fIPadSacle.x - 10 * fIPadSacle.y, 58.5f * fIPadSacle.x, 58.5f * fIPadSacle.y), icon_mgun_black);

            // Uses the same unscaled bottom-up gauge for the second weapon, anchored to the bottom
            // of its black icon.
            GUI.BeginGroup(new Rect(Screen.width - 80 * fIPadSacle.x, (Screen.height - (65.4f * fIPadSacle.x + 10 * fIPadSacle.y - 58.5f * fIPadSacle.y) - nSpWeapon_Alpha[1]), 58.5f * fIPadSacle.x, (nSpWeapon_Alpha[1] * 1.3f)));
            GUI.DrawTexture(new Rect(0, (-58.5f * fIPadSacle.x + nSpWeapon_Alpha[1]), 58.5f * fIPadSacle.x, 58.5f * fIPadSacle.y), icon_mgun);
            GUI.EndGroup();
        } else {
            if (bWeaponBlight[1]) {
                // This highlight also extends 2 px on each side. Unlike the two-button layout, no
                // black icon is drawn beneath it.
                GUI.DrawTexture(new Rect(Screen.width - 82 * fIPadSacle.x, Screen.height - 67.4f * fIPadSacle.x - 10 * fIPadSacle.y, 62.5f * fIPadSacle.x, 62.5f * fIPadSacle.y), icon_mgun_blight);
            }
            else GUI.DrawTexture(new Rect(Screen.width - 80 * fIPadSacle.x, Screen.height - 65.4f * fIPadSacle.x - 10 * fIPadSacle.y, 58.5f * fIPadSacle.x, 58.5f * fIPadSacle.y), icon_mgun);
        }
    }
}

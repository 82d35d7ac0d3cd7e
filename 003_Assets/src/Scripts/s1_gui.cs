/*
 * Draws the touch-control HUD with Unity's immediate-mode GUI: left and right arrows, fire and
 * punch buttons, two special-weapon buttons with a refill effect, a money counter, and tooltip
 * layouts picked by an index. Each piece has a large-layout variant (DrawTexture at fixed or
 * fIPadSacle-scaled rects) and a small one (GUI.Box at smaller fixed rects, arrows at height
 * vPosKey). Button looks come from the playerbase press flags and from bCanSpWeapon, bWeaponBlight
 * and nSpWeapon_Alpha, which the shown methods only read. cTempcolor is shared scratch storage for
 * saving GUI.color around a tint, and all of these methods must be called from OnGUI.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;
public partial class s1_gui : MonoBehaviour
{
	/// <summary>
	/// Arrows tint by press state, fire and punch fade by press state, and each special weapon is
	/// shown as refilling, highlighted or plain.
	/// </summary>
	public virtual void  Show_GamePad_IPad (){
		if (playerbase.press_left)
		{
			// The three assignments each replace one channel, so a pressed arrow ends up at white
			// (1,1,1) with its alpha kept. GUI.color is saved first and put back after the draw so
			// the tint doesn't spread to later widgets.
			cTempcolor = GUI.color;
			GUI.color = new Color(1.0f, GUI.color.g, GUI.color.b, GUI.color.a);
			GUI.color = new Color(GUI.color.r, 1.0f, GUI.color.b, GUI.color.a);
			GUI.color = new Color(GUI.color.r, GUI.color.g, 1.0f, GUI.color.a);
			GUI.DrawTexture(new Rect(15, 613, 74.1f, 70.2f),icon_left);
			GUI.color = cTempcolor;
		}
		else
		{
			cTempcolor = GUI.color;
			// An unpressed arrow is dimmed to 0.8 grey on all three channels, again keeping alpha.
			GUI.color = new Color(0.8f, GUI.color.g, GUI.color.b, GUI.color.a);
			GUI.color = new Color(GUI.color.r, 0.8f, GUI.color.b, GUI.color.a);
			GUI.color = new Color(GUI.color.r, GUI.color.g, 0.8f, GUI.color.a);
			GUI.DrawTexture(new Rect(15, 613, 74.1f, 70.2f),icon_left);
			GUI.color = cTempcolor;
		}
		if (playerbase.press_right)
		{
			cTempcolor = GUI.color;
			GUI.color = new Color(1.0f, GUI.color.g, GUI.color.b, GUI.color.a);
			GUI.color = new Color(GUI.color.r, 1.0f, GUI.color.b, GUI.color.a);
			GUI.color = new Color(GUI.color.r, GUI.color.g, 1.0f, GUI.color.a);
			GUI.DrawTexture(new Rect( 135, 613, 74.1f, 70.2f), icon_right);
			GUI.color = cTempcolor;
			
		}
		else
		{
			cTempcolor = GUI.color;
			GUI.color = new Color(0.8f, GUI.color.g, GUI.color.b, GUI.color.a);
			GUI.color = new Color(GUI.color.r, 0.8f, GUI.color.b, GUI.color.a);
			GUI.color = new Color(GUI.color.r, GUI.color.g, 0.8f, GUI.color.a);
			GUI.DrawTexture(new Rect( 135, 613, 74.1f, 70.2f), icon_right);
			GUI.color = cTempcolor;
		}
		
		// A pressed button draws at the current color. An unpressed one draws at alpha 0.7, and
		// alpha is then set to 1.0 rather than restored to its earlier value.
		if(playerbase.press_a)GUI.DrawTexture(new Rect(840, 575, 84.5f, 84.5f), icon_gun);
		else{
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 0.7f);
			GUI.DrawTexture(new Rect(840, 575,  84.5f, 84.5f), icon_gun);
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1.0f);
		}
		if(playerbase.press_b)GUI.DrawTexture(new Rect(810, 655, 84.5f, 84.5f), icon_punch);
		else{
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 0.7f);
			GUI.DrawTexture(new Rect(810, 655, 84.5f, 84.5f), icon_punch);
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1.0f);
		}
		// While the weapon can't be used, its black icon is drawn and the colored icon is revealed
		// through a clip group that grows with nSpWeapon_Alpha[0] (a). The texture's screen top is
		// (660 - a) + (-85.15 + a) = 574.85 for any a, so it stays lined up with the black icon
		// while only the visible strip changes. At a = 0 the group has zero height and nothing
		// colored shows.
		if(!bCanSpWeapon[0]){
			GUI.DrawTexture(new Rect(930, 575, 84.5f, 84.5f), icon_sgun_black);
			GUI.BeginGroup(new Rect(930,660-nSpWeapon_Alpha[0],84.5f,nSpWeapon_Alpha[0]*1.3f));
			GUI.DrawTexture(new Rect(0,-85.15f+nSpWeapon_Alpha[0],84.5f,84.5f), icon_sgun);
			GUI.EndGroup();
		}
		else if(bWeaponBlight[0])GUI.DrawTexture(new Rect(930, 575,  84.5f, 84.5f), icon_sgun_blight);
		else GUI.DrawTexture(new Rect(930, 575, 84.5f, 84.5f), icon_sgun); 
		
		// The same refill effect as the first weapon, with a baseline of 739.5. This puts the
		// texture's screen top at 739.5 - 85.15 = 654.35, in line with the black icon at 655.
		if(!bCanSpWeapon[1]){
			GUI.DrawTexture(new Rect(900, 655, 84.5f, 84.5f), icon_mgun_black);
			GUI.BeginGroup(new Rect(900,739.5f-nSpWeapon_Alpha[1],84.5f,nSpWeapon_Alpha[1]*1.3f));
			GUI.DrawTexture(new Rect(0,-85.15f+nSpWeapon_Alpha[1],84.5f,84.5f), icon_mgun);
			GUI.EndGroup();
		}
		else if(bWeaponBlight[1])GUI.DrawTexture(new Rect(900, 655, 84.5f, 84.5f), icon_mgun_blight);
		else GUI.DrawTexture(new Rect(900, 655, 84.5f, 84.5f), icon_mgun);
		
	}
	
	/// <summary>
	/// The counter is drawn only while money_num[9] is below 999999999. Over ten slots, one gets
	/// the dollar sign and nine get money_texture[8] down to [0]. A slot's texture is picked by the
	/// counter num, not by the value stored in money_num.
	/// </summary>
	public virtual void  Show_Money_IPad (){
		int i = 0;
		int num= 8;
		bool check = false;
		if(money_num[9] < 999999999){
			for(i = 0;i<10;i++){
				// The dollar sign goes in the slot where money_num[num] is first not -1, and num
				// is not decremented there. For example, with money_num[8..6] = -1 and
				// money_num[5] = 3, slots 0-2 draw money_texture[8],[7],[6], slot 3 draws the
				// dollar, and slots 4-9 draw [5] to [0].
				if(!check && -1 != money_num[num]){
					check = true;
					// The dollar is shifted 15 left and 4 up from the digit slot and drawn larger
					// than a digit, with both scaled by fIPadSacle.
					GUI.DrawTexture(new Rect(Money_Posotion[i]-15*fIPadSacle.x, TexNumber_postion-4*fIPadSacle.y,24*fIPadSacle.x,25*fIPadSacle.y), texdollar);
				}else{
					GUI.DrawTexture(new Rect(Money_Posotion[i], TexNumber_postion,12*fIPadSacle.x,17*fIPadSacle.y), money_texture[num]);
					num--;
				}
			}
		}
	}
	
	/// <summary>
	/// Uses the same slot logic as Show_Money_IPad, but unscaled, with the dollar drawn at its
	/// texture's own pixel size.
	/// </summary>
	public virtual void  Show_Money (){
		int i = 0;
		int num= 8;
		bool check = false;
		if(money_num[9] < 999999999){
			for(i = 0;i<10;i++){
				if(!check && -1 != money_num[num]){
					check = true;
					GUI.DrawTexture(new Rect(Money_Posotion[i]-15, TexNumber_postion-4, texdollar.width, texdollar.height), texdollar);
				}else{
					GUI.DrawTexture(new Rect(Money_Posotion[i], TexNumber_postion, 12, 17), money_texture[num]);
					num--;
				}
			}
		}
	}
	
	
	/// <summary>
	/// The small-layout counterpart of Show_GamePad_IPad. It uses GUI.Box, 57x54 arrows at height
	/// vPosKey, and 65x65 action buttons.
	/// </summary>
	public virtual void  Show_GamePad (){
		if (playerbase.press_left)
		{
			cTempcolor = GUI.color;
			GUI.color = new Color(1.0f, GUI.color.g, GUI.color.b, GUI.color.a);
			GUI.color = new Color(GUI.color.r, 1.0f, GUI.color.b, GUI.color.a);
			GUI.color = new Color(GUI.color.r, GUI.color.g, 1.0f, GUI.color.a);
			GUI.Box(new Rect(15, vPosKey, 57, 54), icon_left);
			GUI.color = cTempcolor;
		}
		else
		{
			cTempcolor = GUI.color;
			GUI.color = new Color(0.8f, GUI.color.g, GUI.color.b, GUI.color.a);
			GUI.color = new Color(GUI.color.r, 0.8f, GUI.color.b, GUI.color.a);
			GUI.color = new Color(GUI.color.r, GUI.color.g, 0.8f, GUI.color.a);
			GUI.Box(new Rect(15, vPosKey, 57, 54), icon_left);
			GUI.color = cTempcolor;
		}
		if (playerbase.press_right)
		{
			cTempcolor = GUI.color;
			GUI.color = new Color(1.0f, GUI.color.g, GUI.color.b, GUI.color.a);
			GUI.color = new Color(GUI.color.r, 1.0f, GUI.color.b, GUI.color.a);
			GUI.color = new Color(GUI.color.r, GUI.color.g, 1.0f, GUI.color.a);
			GUI.Box(new Rect(110, vPosKey, 57, 54), icon_right);
			GUI.color = cTempcolor;
			
		}
		else
		{
			cTempcolor = GUI.color;
			GUI.color = new Color(0.8f, GUI.color.g, GUI.color.b, GUI.color.a);
			GUI.color = new Color(GUI.color.r, 0.8f, GUI.color.b, GUI.color.a);
			GUI.color = new Color(GUI.color.r, GUI.color.g, 0.8f, GUI.color.a);
			GUI.Box(new Rect(110, vPosKey, 57, 54), icon_right);
			GUI.color = cTempcolor;
		}
		
		if(playerbase.press_a)GUI.Box(new Rect(360, 250, 65, 65), icon_gun);
		else{
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 0.7f);
			GUI.Box(new Rect(360, 250,  65, 65), icon_gun);
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1.0f);
		}
		if(playerbase.press_b)GUI.Box(new Rect(415, 220, 65, 65), icon_punch);
		else{
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 0.7f);
			GUI.Box(new Rect(415, 220, 65, 65), icon_punch);
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1.0f);
		}
		if(!bCanSpWeapon[0]){
			GUI.Box(new Rect(300, 220, 65, 65), icon_sgun_black);
			// Here the group height is a itself (no 1.3 factor), and the icon's screen top stays
			// at 285 - 65.5 = 219.5, next to the black icon at 220.
			GUI.BeginGroup(new Rect(300,285-nSpWeapon_Alpha[0],65,nSpWeapon_Alpha[0]));
			GUI.Box(new Rect(0,-65.5f+nSpWeapon_Alpha[0],65,65), icon_sgun);
			GUI.EndGroup();
		}
		else if(bWeaponBlight[0])GUI.Box(new Rect(300, 220,  65, 65), icon_sgun_blight);
		else GUI.Box(new Rect(300, 220,  65, 65), icon_sgun);
		
		if(!bCanSpWeapon[1]){
			GUI.Box(new Rect(360,180,  65, 65), icon_mgun_black);
			// This group has a baseline of 245, so the icon's screen top stays at 179.5, next to
			// the black icon at 180.
			GUI.BeginGroup(new Rect(360,245-nSpWeapon_Alpha[1],65,nSpWeapon_Alpha[1]));
			GUI.Box(new Rect(0,-65.5f+nSpWeapon_Alpha[1],65,65), icon_mgun);
			GUI.EndGroup();
		}
		else if(bWeaponBlight[1])GUI.Box(new Rect(360, 180, 65, 65), icon_mgun_blight);
		else GUI.Box(new Rect(360, 180, 65, 65), icon_mgun);
		
	}
	/// <summary>
	/// nToolTipIndex picks what to show. Case 1 shows dimmed arrows plus fire and punch at alpha
	/// 0.7, case 2 shows the arrows only, and cases 3 and 4 both show the two weapon icons. Case 5
	/// shows the HP/SP display plus two tooltip images, and any other value draws nothing.
	/// </summary>
	public virtual void  toolTipUI_AD (){
		int temp = nToolTipIndex;
		
		if(temp == 1){
			cTempcolor = GUI.color;
			GUI.color = new Color(0.8f, GUI.color.g, GUI.color.b, GUI.color.a);
			GUI.color = new Color(GUI.color.r, 0.8f, GUI.color.b, GUI.color.a);
			GUI.color = new Color(GUI.color.r, GUI.color.g, 0.8f, GUI.color.a);
			// Positions are measured back from Screen.height and Screen.width, so the icons follow
			// the bottom and right edges for any resolution. The left arrow's x of 15 is the only
			// unscaled offset.
			GUI.DrawTexture(new Rect(15, Screen.height-80*fIPadSacle.y, 51.3f*fIPadSacle.x, 48.6f*fIPadSacle.y), icon_left);
			GUI.DrawTexture(new Rect(100*fIPadSacle.x, Screen.height-80*fIPadSacle.y, 51.3f*fIPadSacle.x, 48.6f*fIPadSacle.y), icon_right);
			GUI.color = cTempcolor;
			
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 0.7f);
			GUI.DrawTexture(new Rect(Screen.width-115*fIPadSacle.x-10*fIPadSacle.y, Screen.height-110.4f*fIPadSacle.y-20*fIPadSacle.y, 58.5f*fIPadSacle.x, 58.5f*fIPadSacle.y), icon_gun);
			GUI.DrawTexture(new Rect(Screen.width-135*fIPadSacle.x-10*fIPadSacle.y, Screen.height-65.4f*fIPadSacle.y-10*fIPadSacle.y, 58.5f*fIPadSacle.x, 58.5f*fIPadSacle.y), icon_punch);
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1.0f);
		} else if(temp == 2){
			cTempcolor = GUI.color;
			GUI.color = new Color(0.8f, GUI.color.g, GUI.color.b, GUI.color.a);
			GUI.color = new Color(GUI.color.r, 0.8f, GUI.color.b, GUI.color.a);
			GUI.color = new Color(GUI.color.r, GUI.color.g, 0.8f, GUI.color.a);
			GUI.DrawTexture(new Rect(15, Screen.height-80*fIPadSacle.y, 51.3f*fIPadSacle.x, 48.6f*fIPadSacle.y), icon_left);
			GUI.DrawTexture(new Rect(100*fIPadSacle.x, Screen.height-80*fIPadSacle.y, 51.3f*fIPadSacle.x, 48.6f*fIPadSacle.y), icon_right);
			GUI.color = cTempcolor;
		}else if(temp == 3){
			GUI.DrawTexture(new Rect(Screen.width-60*fIPadSacle.x, Screen.height-110.4f*fIPadSacle.y-20*fIPadSacle.y, 58.5f*fIPadSacle.x, 58.5f*fIPadSacle.y), icon_sgun);
			GUI.DrawTexture(new Rect(Screen.width-80*fIPadSacle.x, Screen.height-65.4f*fIPadSacle.x-10*fIPadSacle.y, 58.5f*fIPadSacle.x, 58.5f*fIPadSacle.y), icon_mgun);
		}else if(temp == 4){
			GUI.DrawTexture(new Rect(Screen.width-60*fIPadSacle.x, Screen.height-110.4f*fIPadSacle.y-20*fIPadSacle.y, 58.5f*fIPadSacle.x, 58.5f*fIPadSacle.y), icon_sgun);
			GUI.DrawTexture(new Rect(Screen.width-80*fIPadSacle.x, Screen.height-65.4f*fIPadSacle.x-10*fIPadSacle.y, 58.5f*fIPadSacle.x, 58.5f*fIPadSacle.y), icon_mgun);
		}
		else if(temp == 5){
			Show_HpSP_IPad();
			// The two tooltip images are stacked vertically and taken two entries apart, so
			// txTooltip must hold at least nTooltip_index + 3 textures.
			GUI.DrawTexture(new Rect(3*fIPadSacle.x,85*fIPadSacle.y,121*fIPadSacle.x,84*fIPadSacle.y),txTooltip[nTooltip_index]);
			GUI.DrawTexture(new Rect(3*fIPadSacle.x,170*fIPadSacle.y,121*fIPadSacle.x,84*fIPadSacle.y),txTooltip[nTooltip_index+2]);
		}
		
	}
	
	/// <summary>
	/// Uses the same cases as toolTipUI_AD, but at the fixed rects of Show_GamePad_IPad, so each
	/// tooltip sits exactly over the control it points out.
	/// </summary>
	public virtual void  toolTipUI_IPad (){
		int temp = nToolTipIndex;
		if(temp == 1){
			cTempcolor = GUI.color;
			GUI.color = new Color(0.8f, GUI.color.g, GUI.color.b, GUI.color.a);
			GUI.color = new Color(GUI.color.r, 0.8f, GUI.color.b, GUI.color.a);
			GUI.color = new Color(GUI.color.r, GUI.color.g, 0.8f, GUI.color.a);
			GUI.DrawTexture(new Rect(15, 613, 74.1f, 70.2f), icon_left);
			GUI.DrawTexture(new Rect(135, 613, 74.1f, 70.2f), icon_right);
			GUI.color = cTempcolor;
			
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 0.7f);
			GUI.DrawTexture(new Rect(840, 575, 84.5f, 84.5f), icon_gun);
			GUI.DrawTexture(new Rect(810, 655, 84.5f, 84.5f), icon_punch);
			GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, 1.0f);
		} else if(temp == 2){
			cTempcolor = GUI.color;
			GUI.color = new Color(0.8f, GUI.color.g, GUI.color.b, GUI.color.a);
			GUI.color = new Color(GUI.color.r, 0.8f, GUI.color.b, GUI.color.a);
			GUI.color = new Color(GUI.color.r, GUI.color.g, 0.8f, GUI.color.a);
			GUI.DrawTexture(new Rect(15, 613, 74.1f, 70.2f), icon_left);
			GUI.DrawTexture(new Rect(135, 613, 74.1f, 70.2f), icon_right);
			GUI.color = cTempcolor;
		}else if(temp == 3){
			GUI.DrawTexture(new Rect(930, 575, 84.5f, 84.5f), icon_sgun);
			GUI.DrawTexture(new Rect(900, 655, 84.5f, 84.5f), icon_mgun);
		}else if(temp == 4){
			GUI.DrawTexture(new Rect(930, 575, 84.5f, 84.5f), icon_sgun);
			GUI.DrawTexture(new Rect(900, 655, 84.5f, 84.5f), icon_mgun);
		}
		else if(temp == 5){
			// Case 5 is identical to the one in toolTipUI_AD, scaled by fIPadSacle even in this
			// fixed-coordinate layout.
			Show_HpSP_IPad();
			GUI.DrawTexture(new Rect(3*fIPadSacle.x,85*fIPadSacle.y,121*fIPadSacle.x,84*fIPadSacle.y),txTooltip[nTooltip_index]);
			GUI.DrawTexture(new Rect(3*fIPadSacle.x,170*fIPadSacle.y,121*fIPadSacle.x,84*fIPadSacle.y),txTooltip[nTooltip_index+2]);
		}
	}
}

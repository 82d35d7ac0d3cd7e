/*
 * Loads popup textures in Start and picks a smaller or larger pair of font resources by screen
 * width, building white text styles from them. The Display methods draw a shared popup background
 * with close or yes/no buttons, which are GUI draw calls meant for Unity's OnGUI pass. Each button
 * is tested through a TouchRect and the result is stored in yesClicked or noClicked, which callers
 * read afterwards. Start must run first, since it creates the textures and both TouchRect objects
 * the Display methods use.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class GUICommon : MonoBehaviour
{
    public Texture2D popupBackground;
    public Texture2D no_normal;
    public Texture2D no_select;
    public Texture2D yes_normal;
    public Texture2D yes_select;


    public Font smallFont;
    public Font bigFont;

    public GUIStyle bigStyle;
    public GUIStyle bigCenterStyle;
    public GUIStyle bigRightStyle;
    public GUIStyle bigLeftStyle;

    public GUIStyle smallStyle;
    public GUIStyle smallCenterStyle;

    public TouchRect touchRectUpper;
    public TouchRect touchRectDown;

    public bool yesClicked = false;
    public bool noClicked = false;
    public bool okClicked = false;

    public bool isPad = false;

    public float weight;

    public virtual void Start()
    {
        popupBackground = Resources.Load("gui/common/pop_bg01", typeof(Texture2D)) as Texture2D;
        no_normal = Resources.Load("gui/common/no1") as Texture2D;
        no_select = Resources.Load("gui/common/no2") as Texture2D;
        yes_normal = Resources.Load("gui/common/yes1") as Texture2D;
        yes_select = Resources.Load("gui/common/yes2") as Texture2D;

        // These locals hold the chosen fonts, which reach only the styles built below.
        Font smallFont = null;
        Font bigFont = null;

        // Screens narrower than 960 pixels get weight 1.0 and the 13 and 20 fonts; for example,
        // 1024 wide gets weight 1.5 and the 20 and 30 fonts.
        if (Screen.width < 960)
        {
            weight = 1.0f;

            smallFont = Resources.Load("font/bareundotumpro13", typeof(Font)) as Font;
            bigFont = Resources.Load("font/bareundotumpro20", typeof(Font)) as Font;
        }
        else
        {
            weight = 1.5f;
            smallFont = Resources.Load("font/bareundotumpro20", typeof(Font)) as Font;
            bigFont = Resources.Load("font/bareundotumpro30", typeof(Font)) as Font;
        }

        // All six styles use white text and differ only in font and alignment; the Right and Left
        // variants anchor text at the bottom edge.
        bigStyle = new GUIStyle();
        bigStyle.font = bigFont;
        bigStyle.normal.textColor = Color.white;

        bigCenterStyle = new GUIStyle();
        bigCenterStyle.font = bigFont;
        bigCenterStyle.normal.textColor = Color.white;
        bigCenterStyle.alignment = TextAnchor.MiddleCenter;

        bigRightStyle = new GUIStyle();
        bigRightStyle.font = bigFont;
        bigRightStyle.normal.textColor = Color.white;
        bigRightStyle.alignment = TextAnchor.LowerRight;

        bigLeftStyle = new GUIStyle();
        bigLeftStyle.font = bigFont;
        bigLeftStyle.normal.textColor = Color.white;
        bigLeftStyle.alignment = TextAnchor.LowerLeft;
        
        smallStyle = new GUIStyle();
        smallStyle.font = smallFont;
        smallStyle.normal.textColor = Color.white;

        smallCenterStyle = new GUIStyle();
        smallCenterStyle.font = smallFont;
        smallCenterStyle.normal.textColor = Color.white;
        smallCenterStyle.alignment = TextAnchor.MiddleCenter;
        
        touchRectUpper = new TouchRect();
        touchRectDown = new TouchRect();
    }

    /// <summary>
    /// With isInput false the close icon is still drawn, but noClicked keeps whatever value it had
    /// before this call.
    /// </summary>
    public virtual void DisplayAlarmBackgroundOne(bool isInput)
    {

        if (isInput)
        {
            // The 48x48 touch area at (390,30) surrounds the 28x28 icon drawn at (400,40), giving
            // a 10-pixel margin on every side.
            touchRectUpper.Touch(new ARect(390, 30, 48, 48).rect);
            noClicked = touchRectUpper.isGenerated;
            touchRectUpper.TouchLast();
        }
        
        GUI.DrawTexture(new ARect(37, 26, 405, 267).rect, popupBackground);
        // The select texture is shown while isChanged is set and the normal texture otherwise.
        GUI.DrawTexture(new ARect(400, 40, 28, 28).rect, touchRectUpper.isChanged ? no_select : no_normal);
    }

    public virtual void DisplaySmallAlarmBackgroundTwo()
    {
        GUI.DrawTexture(new ARect(98, 98, 283, 124).rect, popupBackground);
        // One touchRectDown serves both buttons, so each flag is copied right after its own Touch
        // call, before the same object is tested again for the next button.
        touchRectDown.Touch(new ARect(170, 170, 48, 48).rect);
        GUI.DrawTexture(new ARect(180, 180, 28, 28).rect, touchRectDown.isChanged ? no_select : no_normal);
        
        // Both flags are reassigned on every call, so they are true only for the call in which
        // isGenerated was set.
        if (touchRectDown.isGenerated)
            noClicked = true;
        else
            noClicked = false;
        
        touchRectDown.Touch(new ARect(270, 170, 48, 48).rect);
        GUI.DrawTexture(new ARect(280, 180, 28, 28).rect, touchRectDown.isChanged ? yes_select : yes_normal);
        
        if (touchRectDown.isGenerated)
            yesClicked = true;
        else
            yesClicked = false;
        
        // TouchLast runs once, after both buttons have been tested.
        touchRectDown.TouchLast();
    }

    public virtual void DisplayAlarmBackgroundOne()
    {
        // The parameterless form always processes input.
        DisplayAlarmBackgroundOne(true);
    }

    /// <summary>
    /// Same button logic as the small popup, drawn over the full-size background with the buttons
    /// 20 pixels lower.
    /// </summary>
    public virtual void DisplayAlarmBackgroundTwo()
    {
        GUI.DrawTexture(new ARect(37, 26, 405, 267).rect, popupBackground);

        touchRectDown.Touch(new ARect(170, 190, 48, 48).rect);
        GUI.DrawTexture(new ARect(180, 200, 28, 28).rect, touchRectDown.isChanged ? no_select : no_normal);

        if (touchRectDown.isGenerated)
            noClicked = true;
        else
            noClicked = false;

        touchRectDown.Touch(new ARect(270, 190, 48, 48).rect);
        GUI.DrawTexture(new Rect(280, 200, 28, 28), touchRectDown.isChanged ? yes_select : yes_normal);

        if (touchRectDown.isGenerated)
            yesClicked = true;
        else
            yesClicked = false;

        touchRectDown.TouchLast();
    }



    /// <summary>
    /// The button order is swapped compared with DisplayAlarmBackgroundTwo: yes sits on the left at
    /// x 170 and no on the right at x 270.
    /// </summary>
    public virtual void DisplayAlarmPurchase()
    {
        //유료 구입
        GUI.DrawTexture(new ARect(37, 26, 405, 267).rect, popupBackground);
        print(37);
        //윗쪽 것을 우선 체크
        touchRectDown.Touch(new ARect(170, 190, 48, 48).rect);
        GUI.DrawTexture(new ARect(180, 200, 28, 28).rect, touchRectDown.isChanged ? yes_select : yes_normal);
        if (touchRectDown.isGenerated)
            yesClicked = true;
        else
            yesClicked = false;

        touchRectDown.Touch(new ARect(270, 190, 48, 48).rect);
        GUI.DrawTexture(new Rect(280, 200, 28, 28), touchRectDown.isChanged ? no_select : no_normal);

        if (touchRectDown.isGenerated)
            noClicked = true;
        else
            noClicked = false;

        touchRectDown.TouchLast();
    }
}

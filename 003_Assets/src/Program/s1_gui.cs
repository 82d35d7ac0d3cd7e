/*
 * Draws a left- or right-side target marker texture for each of five target slots using Unity's
 * immediate-mode GUI, so it must run inside an OnGUI pass. The two methods lay out the same slots
 * two ways: one scales sizes and offsets by fIPadSacle around the screen's vertical center, and
 * the other uses fixed pixel positions. Both draw nothing while bTarget_event_show is set, and
 * both read bTarget_show and bTarget_Left at indices 0 to 4.
 */
using UnityEngine;

public partial class s1_gui : MonoBehaviour
{
    /// <summary>
    /// Each marker is 85 by 14 units scaled by fIPadSacle. Left markers start 5 scaled units from
    /// the left edge, and right markers start 100 scaled units from the right edge, leaving a
    /// 15-unit margin. For example, with Screen.height 768 and fIPadSacle.y 2, slot 0's top is 384
    /// - 54 + Resolution_Pos.y.
    /// </summary>
    public virtual void Show_TargetPosLabel_IPad()
    {        
        if (!bTarget_event_show)
        {
            
            // Each else binds to the inner if, so a slot whose bTarget_show flag is false draws
            // nothing on either side.
            if (bTarget_show[0])
                if (bTarget_Left[0])
                    GUI.DrawTexture(new Rect(5 * fIPadSacle.x, Screen.height / 2 - 27 * fIPadSacle.y + Resolution_Pos.y, 85 * fIPadSacle.x, 14 * fIPadSacle.y), txTarget_L);
                else
                    GUI.DrawTexture(new Rect(Screen.width - 100 * fIPadSacle.x, Screen.height / 2 - 27 * fIPadSacle.y + Resolution_Pos.y, 85 * fIPadSacle.x, 14 * fIPadSacle.y), txTarget_R);
            // The offsets from center are 20 units apart, so the slots stack from top to bottom as
            // 4, 1, 0, 2, 3.
            if (bTarget_show[1])
                if (bTarget_Left[1])
                    GUI.DrawTexture(new Rect(5 * fIPadSacle.x, Screen.height / 2 - 47 * fIPadSacle.y + Resolution_Pos.y, 85 * fIPadSacle.x, 14 * fIPadSacle.y), txTarget_L);
                else
                    GUI.DrawTexture(new Rect(Screen.width - 100 * fIPadSacle.x, Screen.height / 2 - 47 * fIPadSacle.y + Resolution_Pos.y, 85 * fIPadSacle.x, 14 * fIPadSacle.y), txTarget_R);
            if (bTarget_show[2])
                if (bTarget_Left[2])
                    GUI.DrawTexture(new Rect(5 * fIPadSacle.x, Screen.height / 2 - 7 * fIPadSacle.y + Resolution_Pos.y, 85 * fIPadSacle.x, 14 * fIPadSacle.y), txTarget_L);
                else
                    GUI.DrawTexture(new Rect(Screen.width - 100 * fIPadSacle.x, Screen.height / 2 - 7 * fIPadSacle.y + Resolution_Pos.y, 85 * fIPadSacle.x, 14 * fIPadSacle.y), txTarget_R);
            if (bTarget_show[3])
                if (bTarget_Left[3])
                    GUI.DrawTexture(new Rect(5 * fIPadSacle.x, Screen.height / 2 + 13 * fIPadSacle.y + Resolution_Pos.y, 85 * fIPadSacle.x, 14 * fIPadSacle.y), txTarget_L);
                else
                    GUI.DrawTexture(new Rect(Screen.width - 100 * fIPadSacle.x, Screen.height / 2 + 13 * fIPadSacle.y + Resolution_Pos.y, 85 * fIPadSacle.x, 14 * fIPadSacle.y), txTarget_R);
            if (bTarget_show[4])
                if (bTarget_Left[4])
                    GUI.DrawTexture(new Rect(5 * fIPadSacle.x, Screen.height / 2 - 67 * fIPadSacle.y + Resolution_Pos.y, 85 * fIPadSacle.x, 14 * fIPadSacle.y), txTarget_L);
                else
                    GUI.DrawTexture(new Rect(Screen.width - 100 * fIPadSacle.x, Screen.height / 2 - 67 * fIPadSacle.y + Resolution_Pos.y, 85 * fIPadSacle.x, 14 * fIPadSacle.y), txTarget_R);
        }
    }
    /// <summary>
    /// This unscaled layout puts left markers at x 5 and right markers at x 390. Its rows use the
    /// same slot order as the scaled method, running from y 93 to 173.
    /// </summary>
    public virtual void Show_TargetPosLabel()
    {
        if (!bTarget_event_show)
        {
            if (bTarget_show[0])
                if (bTarget_Left[0])
                    GUI.DrawTexture(new Rect(5, 133, txTarget_L.width, txTarget_L.height), txTarget_L);
                else
                    GUI.DrawTexture(new Rect(390, 133, txTarget_R.width, txTarget_L.height), txTarget_R);
            if (bTarget_show[1])
                if (bTarget_Left[1])
                    GUI.DrawTexture(new Rect(5, 113, txTarget_L.width, txTarget_L.height), txTarget_L);
                else
                    GUI.DrawTexture(new Rect(390, 113, txTarget_R.width, txTarget_L.height), txTarget_R);
            if (bTarget_show[2])
                if (bTarget_Left[2])
                    GUI.DrawTexture(new Rect(5, 153, txTarget_L.width, txTarget_L.height), txTarget_L);
                else
                    GUI.DrawTexture(new Rect(390, 153, txTarget_R.width, txTarget_L.height), txTarget_R);
            if (bTarget_show[3])
                if (bTarget_Left[3])
                    GUI.DrawTexture(new Rect(5, 173, txTarget_L.width, txTarget_L.height), txTarget_L);
                else
                    GUI.DrawTexture(new Rect(390, 173, txTarget_R.width, txTarget_L.height), txTarget_R);
            if (bTarget_show[4])
                if (bTarget_Left[4])
                    GUI.DrawTexture(new Rect(5, 93, txTarget_L.width, txTarget_L.height), txTarget_L);
                else
                    GUI.DrawTexture(new Rect(390, 93, txTarget_R.width, txTarget_L.height), txTarget_R);
        }
    }
}

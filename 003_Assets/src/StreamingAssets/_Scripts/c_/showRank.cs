/*
 * Draws a high-score screen with three difficulty tabs, each listing a seven-entry leaderboard of
 * names and scores. Init must run before the first OnGUI. It finds the MainMenu component on the
 * same GameObject, allocates the three score arrays, loads the textures and reads the scores from
 * ScorePref. Each OnGUI pass draws the frame, dims the labels of the two unselected tabs and draws
 * the selected tab's background pair. Clicking an invisible button over a tab plays a click sound
 * and switches nSelect_Level and the tab textures, and the selected level then decides which array
 * Show_Rank lists. All positions are fixed pixel values.
 */
using System;
using UnityEngine;

[Serializable]
public class showRank : MonoBehaviour
{
    /// <summary>
    /// The selected tab is 0 for normal, 1 for hard and 2 for hell. Any other value draws the hell
    /// tab styling but lists no scores.
    /// </summary>
    public int nSelect_Level;

    public Font font;

    /// <summary>
    /// Init replaces this style's font with the font field, and the style then serves every rank
    /// label.
    /// </summary>
    public GUIStyle myStyle;

    /// <summary>
    /// Holds one entry per rank, filled in rank order by Load_ScoreData. Init replaces any array
    /// assigned in the Inspector.
    /// </summary>
    public HIGHSCORE2[] cNoraml_ScoreData;

    public HIGHSCORE2[] cHard_ScoreData;

    public HIGHSCORE2[] cHell_ScoreData;

    /// <summary>
    /// Looked up in Init, and its audioPool plays the tab click sound.
    /// </summary>
    public MainMenu MainMenuBase;

    private Texture2D txHighScore_Label;

    private Texture2D txHighScore_BG;

    private Texture2D txNormal_Button;

    private Texture2D txHard_Button;

    private Texture2D txHell_Button;

    private Texture2D TxBackGround;

    private Texture2D TxBackGround2;

    private Texture2D TxBackGround_outline;

    /// <summary>
    /// Points at one of the three source pairs rather than a copy, so a tab switch only swaps the
    /// reference. Entries 0 and 1 are drawn as two layers.
    /// </summary>
    private Texture2D[] TxTabBackGround;

    private Texture2D[] TxTabBG_Normal_Source;

    private Texture2D[] TxTabBG_Hard_Source;

    private Texture2D[] TxTabBG_Hell_Source;

    private Texture2D[] txTrophy;

    public showRank()
    {
    }

    public virtual void OnGUI()
    {
        Show_HighScore();
    }

    public virtual void Init()
    {
        MainMenuBase = gameObject.GetComponent(typeof (MainMenu)) as MainMenu;
        // The size of 7 matches the loop count in Load_ScoreData, and Show_Rank draws one row per
        // array element.
        cNoraml_ScoreData = new HIGHSCORE2[7];
        cHard_ScoreData = new HIGHSCORE2[7];
        cHell_ScoreData = new HIGHSCORE2[7];
        myStyle.font = font;
        LoadTexture();
        Load_ScoreData();
    }

    public virtual void LoadTexture()
    {
        // Each path is relative to a Resources folder. The as cast yields null when an asset is
        // missing or is not a Texture2D.
        txTrophy = new Texture2D[3];
        txTrophy[0] =
            Resources.Load("gui/main_menu/Highscore/trophy1", typeof (Texture)) as Texture2D;
        txTrophy[1] =
            Resources.Load("gui/main_menu/Highscore/trophy2", typeof (Texture)) as Texture2D;
        txTrophy[2] =
            Resources.Load("gui/main_menu/Highscore/trophy3", typeof (Texture)) as Texture2D;
        txHighScore_Label =
            Resources.Load("gui/main_menu/Highscore/text_highscore", typeof (Texture)) as Texture2D;
        txHighScore_BG =
            Resources.Load("gui/main_menu/Highscore/text_highscore_bg", typeof (Texture)) as Texture2D;
        txNormal_Button = Resources.Load("gui/main_menu/Highscore/text_normal", typeof (Texture)) as Texture2D;
        txHard_Button = Resources.Load("gui/main_menu/Highscore/text_hard", typeof (Texture)) as Texture2D;
        txHell_Button = Resources.Load("gui/main_menu/Highscore/text_hell", typeof (Texture)) as Texture2D;
        TxBackGround = Resources.Load("gui/main_menu/Highscore/highscore_bg", typeof (Texture)) as Texture2D;
        TxBackGround2 = Resources.Load("gui/main_menu/Highscore/gun_bg", typeof (Texture)) as Texture2D;
        TxBackGround_outline =
            Resources.Load("gui/main_menu/Highscore/highscore_Outline", typeof (Texture)) as Texture2D;
        TxTabBackGround = new Texture2D[2];
        TxTabBG_Normal_Source = new Texture2D[2];
        TxTabBG_Hard_Source = new Texture2D[2];
        TxTabBG_Hell_Source = new Texture2D[2];
        TxTabBG_Hard_Source[0] =
            Resources.Load("gui/main_menu/Highscore/tab_2", typeof (Texture)) as Texture2D;
        TxTabBG_Hard_Source[1] =
            Resources.Load("gui/main_menu/Highscore/tab2_2", typeof (Texture)) as Texture2D;
        TxTabBG_Hell_Source[0] =
            Resources.Load("gui/main_menu/Highscore/tab_3", typeof (Texture)) as Texture2D;
        TxTabBG_Hell_Source[1] =
            Resources.Load("gui/main_menu/Highscore/tab2_3", typeof (Texture)) as Texture2D;
        TxTabBG_Normal_Source[0] =
            Resources.Load("gui/main_menu/Highscore/tab_1", typeof (Texture)) as Texture2D;
        TxTabBG_Normal_Source[1] =
            Resources.Load("gui/main_menu/Highscore/tab2_1", typeof (Texture)) as Texture2D;
        // The normal tab's textures are selected to start with, matching nSelect_Level 0.
        TxTabBackGround = TxTabBG_Normal_Source;
    }

    public virtual void Show_Rank(HIGHSCORE2[] _HightScore)
    {
        // Rows start at y 105 and are 23 pixels apart, and the shown rank is the index plus one.
        // For example, index 2 is drawn at y 151 with the label 3.
        for (int num = 0; num < _HightScore.Length; num++)
        {
            GUI.Label(new Rect(70f, 105 + num * 23, 10f, 50f),
                string.Empty + (num + 1), myStyle);
            GUI.Label(new Rect(105f, 105 + num * 23, 100f, 50f), _HightScore[num]._szName, myStyle);
            GUI.Label(new Rect(220f, 105 + num * 23, 200f, 50f),
                string.Empty + _HightScore[num]._nScore, myStyle);
        }
        // The trophies sit at y 105, 128 and 151, the same 23-pixel steps as the first three rows,
        // so they mark ranks 1 to 3 whatever the array length.
        GUI.DrawTexture(new Rect(40f, 105f, txTrophy[0].width, txTrophy[0].height),
            txTrophy[0]);
        GUI.DrawTexture(new Rect(40f, 128f, txTrophy[1].width, txTrophy[1].height),
            txTrophy[1]);
        GUI.DrawTexture(new Rect(40f, 151f, txTrophy[2].width, txTrophy[2].height),
            txTrophy[2]);
    }

    public virtual void Show_HighScore()
    {
        // The drawing order sets the layering: outline, panel, gun art, title strip, then title
        // text, each at its native texture size.
        GUI.DrawTexture(new Rect(14.5f, 12f, TxBackGround_outline.width, TxBackGround_outline.height),
            TxBackGround_outline);
        GUI.DrawTexture(new Rect(15.5f, 13f, TxBackGround.width, TxBackGround.height), TxBackGround);
        GUI.DrawTexture(new Rect(116f, 75.5f, TxBackGround2.width, TxBackGround2.height), TxBackGround2);
        GUI.DrawTexture(new Rect(16.2f, 25f, txHighScore_BG.width, txHighScore_BG.height), txHighScore_BG);
        GUI.DrawTexture(new Rect(51f, 27f, txHighScore_Label.width, txHighScore_Label.height), txHighScore_Label);
        int num;
        // The two unselected difficulty labels are drawn at half alpha. Alpha goes back to 1
        // before the tab background and the selected label are drawn, so the active tab stands
        // out.
        if (nSelect_Level == 0)
        {
            float a = 0.5f;
            Color color = GUI.color;
            float num2 = color.a = a;
            Color color2;
            // Only the alpha of the current GUI.color changes, and its RGB is kept.
            GUI.color = color2 = color;
            GUI.DrawTexture(new Rect(150f, 66f, txHard_Button.width, txHard_Button.height), txHard_Button);
            GUI.DrawTexture(new Rect(250f, 66f, txHell_Button.width, txHell_Button.height), txHell_Button);
            // Alpha is set to 1 here, not to whatever value it had before this method.
            float a2 = 1f;
            Color color3 = GUI.color;
            float num3 = color3.a = a2;
            Color color4;
            GUI.color = color4 = color3;
            GUI.DrawTexture(new Rect(23.5f, 56.5f, TxTabBackGround[0].width, TxTabBackGround[0].height), TxTabBackGround[0]);
            // For the normal tab the second layer is drawn at x 74, while the hard and hell tabs
            // draw it at x 23.5.
            GUI.DrawTexture(new Rect(74f, 57.5f, TxTabBackGround[1].width, TxTabBackGround[1].height), TxTabBackGround[1]);
            GUI.DrawTexture(new Rect(40f, 66f, txNormal_Button.width, txNormal_Button.height), txNormal_Button);
        }
        else
        {
            if (nSelect_Level == 1)
            {
                float a3 = 0.5f;
                Color color5 = GUI.color;
                float num4 = color5.a = a3;
                Color color6;
                GUI.color = color6 = color5;
                GUI.DrawTexture(new Rect(40f, 66f, txNormal_Button.width, txNormal_Button.height), txNormal_Button);
                GUI.DrawTexture(new Rect(250f, 66f, txHell_Button.width, txHell_Button.height), txHell_Button);
                float a4 = 1f;
                Color color7 = GUI.color;
                float num5 = color7.a = a4;
                Color color8;
                GUI.color = color8 = color7;
                GUI.DrawTexture(new Rect(23.5f, 56.5f, TxTabBackGround[0].width, TxTabBackGround[0].height), TxTabBackGround[0]);
                GUI.DrawTexture(new Rect(23.5f, 57.5f, TxTabBackGround[1].width, TxTabBackGround[1].height), TxTabBackGround[1]);
                GUI.DrawTexture(new Rect(150f, 66f, txHard_Button.width, txHard_Button.height), txHard_Button);
            }
            else
            {
                float a5 = 0.5f;
                Color color9 = GUI.color;
                float num6 = color9.a = a5;
                Color color10;
                GUI.color = color10 = color9;
                GUI.DrawTexture(new Rect(40f, 66f, txNormal_Button.width, txNormal_Button.height), txNormal_Button);
                GUI.DrawTexture(new Rect(150f, 66f, txHard_Button.width, txHard_Button.height), txHard_Button);
                float a6 = 1f;
                Color color11 = GUI.color;
                float num7 = color11.a = a6;
                Color color12;
                GUI.color = color12 = color11;
                GUI.DrawTexture(new Rect(23.5f, 57.5f, TxTabBackGround[0].width, TxTabBackGround[0].height), TxTabBackGround[0]);
                GUI.DrawTexture(new Rect(23.5f, 57.5f, TxTabBackGround[1].width, TxTabBackGround[1].height), TxTabBackGround[1]);
                GUI.DrawTexture(new Rect(250f, 66f, txHell_Button.width, txHell_Button.height), txHell_Button);
            }
        }
        // These are invisible buttons, with an empty caption and GUIStyle.none, laid over the
        // three tab areas. A click changes nSelect_Level after this pass's tab visuals are already
        // drawn. The tab styling therefore updates on the next pass, while the list below already
        // uses the new level.
        if (GUI.Button(new Rect(25f, 56f, 100f, 30f), string.Empty, GUIStyle.none))
        {
            MainMenuBase.audioPool.PlayFxM("click");
            nSelect_Level = 0;
            TxTabBackGround = TxTabBG_Normal_Source;
        }
        if (GUI.Button(new Rect(126f, 56f, 100f, 30f), string.Empty, GUIStyle.none))
        {
            MainMenuBase.audioPool.PlayFxM("click");
            nSelect_Level = 1;
            TxTabBackGround = TxTabBG_Hard_Source;
        }
        if (GUI.Button(new Rect(227f, 56f, 100f, 30f), string.Empty, GUIStyle.none))
        {
            MainMenuBase.audioPool.PlayFxM("click");
            nSelect_Level = 2;
            TxTabBackGround = TxTabBG_Hell_Source;
        }
        // This reads the level after the button checks, so a click in this pass already decides
        // which list is drawn.
        num = nSelect_Level;
        if (num == 0)
        {
            Show_Rank(cNoraml_ScoreData);
            return;
        }
        if (num == 1)
        {
            Show_Rank(cHard_ScoreData);
            return;
        }
        // Any level outside 0 to 2 lists nothing.
        if (num != 2)
        {
            return;
        }
        Show_Rank(cHell_ScoreData);
    }

    public virtual void Load_ScoreData()
    {
        // Keys are built from the rank number starting at 1. Rank 3, for example, reads
        // Normal_Rank_3_name and Normal_Rank_3, and the Hard and Hell prefixes follow the same
        // pattern.
        for (int num = 0; num < 7; num++)
        {
            HIGHSCORE2 hightscore = new HIGHSCORE2();
            HIGHSCORE2 hightscore2 = new HIGHSCORE2();
            HIGHSCORE2 hightscore3 = new HIGHSCORE2();
            hightscore._szName = ScorePref.GetString("Normal_Rank_" + (num + 1) + "_name");
            hightscore._nScore = ScorePref.GetInt("Normal_Rank_" + (num + 1));
            cNoraml_ScoreData[num] = hightscore;
            hightscore2._szName = ScorePref.GetString("Hard_Rank_" + (num + 1) + "_name");
            hightscore2._nScore = ScorePref.GetInt("Hard_Rank_" + (num + 1));
            cHard_ScoreData[num] = hightscore2;
            hightscore3._szName = ScorePref.GetString("Hell_Rank_" + (num + 1) + "_name");
            hightscore3._nScore = ScorePref.GetInt("Hell_Rank_" + (num + 1));
            cHell_ScoreData[num] = hightscore3;
        }
    }

    public virtual void Main()
    {
    }
}

/*
 * Shows the end-of-game result panel and then a high-score board with three difficulty tables of
 * seven entries each, kept in ScorePref. Start runs Init, LoadTexture and Load_ScoreData in that
 * order. The first OnGUI pass, with Gui_Index at 2, runs Level_Check. Level_Check picks the table
 * from CURRENT_SELECT_GAME_NODE and decides whether the score makes that table. Gui_Index 0 then
 * animates either a name-entry panel or a plain result panel, and confirming it can insert and
 * save the score. After that, Gui_Index 1 shows the board until the home button closes it and
 * loads scene 2. Both screens share clickTime and nRankScore_index as their animation clock and
 * phase, and each hand-over resets them.
 */
using System;
using System.Text;
using UnityScript.Lang;
using Boo.Lang.Runtime;

/// <summary>
/// The font and myStyle come from the Inspector. Every label uses the one shared myStyle, so each
/// drawing method sets its alignment before drawing, and several reset it afterward.
/// </summary>
[Serializable]
public class ScoreUpdate : UnityEngine.MonoBehaviour
{
    public UnityEngine.Font font;
    public UnityEngine.GUIStyle myStyle;
    public HIGHSCORE2 MyScore;
    /// <summary>
    /// Each difficulty table has seven slots, with index 0 holding the best score. Load_ScoreData
    /// fills the slots from ScorePref, and Write_ScoreData saves them back.
    /// </summary>
    public HIGHSCORE2[] cNoraml_ScoreData;
    public HIGHSCORE2[] cHard_ScoreData;
    public HIGHSCORE2[] cHell_ScoreData;
    /// <summary>
    /// Bound to the name text field in DoMyWindow; Score_Update copies it into the new table entry.
    /// </summary>
    public string szUserName;
    /// <summary>
    /// The tab the board shows: 0, 1 or 2. It starts at the difficulty just played and is changed
    /// by the tab buttons.
    /// </summary>
    private int nSelect_Level;
    /// <summary>
    /// The table Score_Update inserts into. Level_Check sets it once, and the tab buttons never
    /// change it.
    /// </summary>
    private int nUserLevel;
    /// <summary>
    /// The finished game's score, read from the Total_Score key in Init.
    /// </summary>
    private int szUserScore;
    /// <summary>
    /// Screen selector for OnGUI: 2 runs Level_Check once, 0 shows the result panel and 1 shows the
    /// high-score board.
    /// </summary>
    private int Gui_Index;
    /// <summary>
    /// The one-based place the new score will take, shown in the name-entry panel.
    /// </summary>
    private int nNewRank;
    /// <summary>
    /// Animation phase shared by Show_Socere and RankScore: 0 is opening, 1 is shown and
    /// interactive, 2 is closing. It is reset to 0 when the result panel hands over to the board.
    /// </summary>
    private int nRankScore_index;
    /// <summary>
    /// Seconds since level load at which the current phase began; each phase measures its elapsed
    /// time from this value.
    /// </summary>
    private float clickTime;
    /// <summary>
    /// One-shot guard so the confirm actions of the result panels run at most once.
    /// </summary>
    private bool bFlag;
    private bool Update_Cehck;
    private bool bNewScore;
    /// <summary>
    /// Mouse position in GUI coordinates, refreshed in Update and read by RectContains.
    /// </summary>
    private UnityEngine.Vector2 mousePosition;
    private UnityEngine.Texture2D txClear_Bg;
    private UnityEngine.Texture2D txClear_Text;
    private UnityEngine.Texture2D txNew_Bg;
    private UnityEngine.Texture2D txNew_high;
    private UnityEngine.Texture2D txNew_nameBg;
    private UnityEngine.Texture2D txNew_rank;
    private UnityEngine.Texture2D[] txOkCheck;
    private UnityEngine.Texture2D txHighScore_Label;
    private UnityEngine.Texture2D txHighScore_BG;
    private UnityEngine.Texture2D txNormal_Button;
    private UnityEngine.Texture2D txHard_Button;
    private UnityEngine.Texture2D txHell_Button;
    private UnityEngine.Texture2D TxBackGround;
    private UnityEngine.Texture2D TxBackGround2;
    private UnityEngine.Texture2D TxBackGround_outline;
    private UnityEngine.Texture2D[] TxTabBackGround;
    private UnityEngine.Texture2D[] TxTabBG_Normal_Source;
    private UnityEngine.Texture2D[] TxTabBG_Hard_Source;
    private UnityEngine.Texture2D[] TxTabBG_Hell_Source;
    private UnityEngine.Texture2D[] txTrophy;
    private UnityEngine.Texture2D[] txHome;
    private UnityEngine.Texture2D txBlackBG;
    private UnityEngine.Texture2D texCautionLine;
    private AudioPoolManager audiopool;

    public ScoreUpdate()
    {
    }

    public virtual void Awake()
    {
    }

    public virtual void Start()
    {
        // Order matters here. Init allocates the arrays that Load_ScoreData fills, and Init's
        // clickTime is the start time of the first opening animation.
        this.Init();
        this.LoadTexture();
        this.Load_ScoreData();
    }

    public virtual void Update()
    {
        this.mousePosition.x = UnityEngine.Input.mousePosition.x;
        // Input measures y from the bottom, while GUI rects measure from the top. Subtracting from
        // 320 flips the axis as if the screen were 320 pixels tall; a raw y of 300 becomes 20.
        this.mousePosition.y = 320.0f - UnityEngine.Input.mousePosition.y;
    }

    public virtual void FixedUpdate()
    {
    }

    public virtual void OnGUI()
    {
        // Runs the screen chosen by Gui_Index; any other value draws nothing. Unity can call OnGUI
        // several times per frame, so each branch runs repeatedly within one frame.
        var guiIndex = this.Gui_Index;
        if (guiIndex == 0) {
            this.Show_Socere();
        }
        else if (guiIndex == 1) {
            this.RankScore();
        }
        else if (guiIndex == 2) {
            this.Level_Check();
        }
    }

    public virtual void Init()
    {
        this.myStyle.font = this.font;
        this.bFlag = true;
        // A value of 2 makes the first OnGUI pass run Level_Check before any panel is drawn.
        this.Gui_Index = 2;
        this.clickTime = UnityEngine.Time.timeSinceLevelLoad;
        this.nRankScore_index = 0;
        // The score to be ranked. LevelUpdate later sets this same key to 0.
        this.szUserScore = BinaryPref.GetInt("Total_Score");
        this.MyScore = new HIGHSCORE2();
        // Seven slots per difficulty, matching the fixed count of 7 used by Load_ScoreData and
        // Write_ScoreData.
        this.cNoraml_ScoreData = new HIGHSCORE2[7];
        this.cHard_ScoreData = new HIGHSCORE2[7];
        this.cHell_ScoreData = new HIGHSCORE2[7];
        // Requires an object named Main Camera that carries an AudioPoolManager; every sound
        // effect in this class goes through this reference.
        this.audiopool = UnityEngine.GameObject.Find("Main Camera").GetComponent(typeof(AudioPoolManager)) as AudioPoolManager;
        this.audiopool.SetCurrentBGM();
    }

    /// <summary>
    /// Finds the first slot whose stored score is strictly below myScore and records that slot's
    /// one-based rank; a tie does not beat an entry. Example: with a table of 500, 400, 300, … and
    /// a score of 350, the loop stops at i = 2, so nNewRank is 3. If no slot is beaten, bNewScore
    /// keeps its earlier value and nNewRank is unchanged.
    /// </summary>
    public virtual void NewScore_Check(int myScore, HIGHSCORE2[] socreData)
    {
        for (var i = 0; i < socreData.Length; i++) {
            if (myScore > socreData[i]._nScore) {
                this.nNewRank = i + 1;
                this.bNewScore = true;
                break;
            }
        }
    }

    public virtual void LoadTexture()
    {
        // txHome and txOkCheck hold the normal image at index 0 and the image drawn while the
        // mouse is held at index 1. The three trophies mark the first three ranking rows.
        this.txHome = new UnityEngine.Texture2D[2];
        this.txTrophy = new UnityEngine.Texture2D[3];
        this.txOkCheck = new UnityEngine.Texture2D[2];
        this.TxTabBackGround = new UnityEngine.Texture2D[2];
        this.TxTabBG_Normal_Source = new UnityEngine.Texture2D[2];
        this.TxTabBG_Hard_Source = new UnityEngine.Texture2D[2];
        this.TxTabBG_Hell_Source = new UnityEngine.Texture2D[2];
        this.txTrophy[0] = UnityEngine.Resources.Load("gui/main_menu/Highscore/trophy1", typeof(UnityEngine.Texture)) as UnityEngine.Texture2D;
        this.txTrophy[1] = UnityEngine.Resources.Load("gui/main_menu/Highscore/trophy2", typeof(UnityEngine.Texture)) as UnityEngine.Texture2D;
        this.txTrophy[2] = UnityEngine.Resources.Load("gui/main_menu/Highscore/trophy3", typeof(UnityEngine.Texture)) as UnityEngine.Texture2D;
        this.txHighScore_Label = UnityEngine.Resources.Load("gui/main_menu/Highscore/text_highscore", typeof(UnityEngine.Texture)) as UnityEngine.Texture2D;
        this.txHighScore_BG = UnityEngine.Resources.Load("gui/main_menu/Highscore/text_highscore_bg", typeof(UnityEngine.Texture)) as UnityEngine.Texture2D;
        this.txNormal_Button = UnityEngine.Resources.Load("gui/main_menu/Highscore/text_normal", typeof(UnityEngine.Texture)) as UnityEngine.Texture2D;
        this.txHard_Button = UnityEngine.Resources.Load("gui/main_menu/Highscore/text_hard", typeof(UnityEngine.Texture)) as UnityEngine.Texture2D;
        this.txHell_Button = UnityEngine.Resources.Load("gui/main_menu/Highscore/text_hell", typeof(UnityEngine.Texture)) as UnityEngine.Texture2D;
        this.TxBackGround = UnityEngine.Resources.Load("gui/main_menu/Highscore/highscore_bg", typeof(UnityEngine.Texture)) as UnityEngine.Texture2D;
        this.TxBackGround2 = UnityEngine.Resources.Load("gui/main_menu/Highscore/gun_bg", typeof(UnityEngine.Texture)) as UnityEngine.Texture2D;
        this.TxBackGround_outline = UnityEngine.Resources.Load("gui/main_menu/Highscore/highscore_Outline", typeof(UnityEngine.Texture)) as UnityEngine.Texture2D;
        this.TxTabBG_Hard_Source[0] = UnityEngine.Resources.Load("gui/main_menu/Highscore/tab_2", typeof(UnityEngine.Texture)) as UnityEngine.Texture2D;
        this.TxTabBG_Hard_Source[1] = UnityEngine.Resources.Load("gui/main_menu/Highscore/tab2_2", typeof(UnityEngine.Texture)) as UnityEngine.Texture2D;
        this.TxTabBG_Hell_Source[0] = UnityEngine.Resources.Load("gui/main_menu/Highscore/tab_3", typeof(UnityEngine.Texture)) as UnityEngine.Texture2D;
        this.TxTabBG_Hell_Source[1] = UnityEngine.Resources.Load("gui/main_menu/Highscore/tab2_3", typeof(UnityEngine.Texture)) as UnityEngine.Texture2D;
        this.TxTabBG_Normal_Source[0] = UnityEngine.Resources.Load("gui/main_menu/Highscore/tab_1", typeof(UnityEngine.Texture)) as UnityEngine.Texture2D;
        this.TxTabBG_Normal_Source[1] = UnityEngine.Resources.Load("gui/main_menu/Highscore/tab2_1", typeof(UnityEngine.Texture)) as UnityEngine.Texture2D;
        this.txBlackBG = UnityEngine.Resources.Load("gui/Loading/image/black", typeof(UnityEngine.Texture)) as UnityEngine.Texture2D;
        this.txHome[0] = UnityEngine.Resources.Load("gui/main_menu/Option/home1", typeof(UnityEngine.Texture)) as UnityEngine.Texture2D;
        this.txHome[1] = UnityEngine.Resources.Load("gui/main_menu/Option/home2", typeof(UnityEngine.Texture)) as UnityEngine.Texture2D;
        this.txClear_Bg = UnityEngine.Resources.Load("gui/main_menu/Highscore/clear_bg", typeof(UnityEngine.Texture)) as UnityEngine.Texture2D;
        this.txClear_Text = UnityEngine.Resources.Load("gui/main_menu/Highscore/clear_Text", typeof(UnityEngine.Texture)) as UnityEngine.Texture2D;
        this.txNew_Bg = UnityEngine.Resources.Load("gui/main_menu/Highscore/new_bg", typeof(UnityEngine.Texture)) as UnityEngine.Texture2D;
        this.txNew_high = UnityEngine.Resources.Load("gui/main_menu/Highscore/new_high", typeof(UnityEngine.Texture)) as UnityEngine.Texture2D;
        this.txNew_nameBg = UnityEngine.Resources.Load("gui/main_menu/Highscore/new_name_bg", typeof(UnityEngine.Texture)) as UnityEngine.Texture2D;
        this.txNew_rank = UnityEngine.Resources.Load("gui/main_menu/Highscore/new_rank", typeof(UnityEngine.Texture)) as UnityEngine.Texture2D;
        this.texCautionLine = UnityEngine.Resources.Load("gui/main_menu/CautionMenuImage/line", typeof(UnityEngine.Texture)) as UnityEngine.Texture2D;
        this.txOkCheck[0] = UnityEngine.Resources.Load("gui/main_menu/Highscore/check", typeof(UnityEngine.Texture)) as UnityEngine.Texture2D;
        this.txOkCheck[1] = UnityEngine.Resources.Load("gui/main_menu/Highscore/check2", typeof(UnityEngine.Texture)) as UnityEngine.Texture2D;
        // TxTabBackGround starts by referring to the Normal pair. Level_Check and the tab buttons
        // later point it at another pair, sharing that array rather than copying it.
        this.TxTabBackGround = this.TxTabBG_Normal_Source;
    }

    /// <summary>
    /// Draws one row per entry, 23 pixels apart starting at y 105. Each row has the rank number at
    /// x 90, the name at x 125 and the score right-aligned in a 150-wide box at x 270. For example,
    /// index 3 sits at y 105 + 69 = 174. The trophies at y 105, 128 and 151 line up with the first
    /// three rows.
    /// </summary>
    public virtual void Show_Rank(HIGHSCORE2[] _HightScore)
    {
        var row = 0;
        while (row < _HightScore.Length) {
            this.myStyle.alignment = UnityEngine.TextAnchor.UpperLeft;
            UnityEngine.GUI.Label(new UnityEngine.Rect(90.0f, 105 + row * 23.0f, 10.0f, 50.0f), RuntimeServices.op_Addition(string.Empty, (row + 1)), this.myStyle);
            UnityEngine.GUI.Label(new UnityEngine.Rect(125.0f, 105 + row * 23.0f, 150.0f, 50.0f), _HightScore[row]._szName, this.myStyle);
            this.myStyle.alignment = UnityEngine.TextAnchor.UpperRight;
            UnityEngine.GUI.Label(new UnityEngine.Rect(270.0f, 105 + row * 23.0f, 150.0f, 50.0f), RuntimeServices.op_Addition(string.Empty, _HightScore[row]._nScore), this.myStyle);
            ++row;
        }
        // Restores the shared style's alignment after the right-aligned scores.
        this.myStyle.alignment = UnityEngine.TextAnchor.UpperLeft;
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(60.0f, 105.0f, this.txTrophy[0].width, this.txTrophy[0].height), this.txTrophy[0]);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(60.0f, 128.0f, this.txTrophy[1].width, this.txTrophy[1].height), this.txTrophy[1]);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(60.0f, 151.0f, this.txTrophy[2].width, this.txTrophy[2].height), this.txTrophy[2]);
    }

    /// <summary>
    /// Window body shown for a new high score. Coordinates here are local to the window, which
    /// Show_Socere places at (107.5, 102.5).
    /// </summary>
    public virtual void DoMyWindow(int windowID)
    {
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0.0f, 0.0f, this.txNew_Bg.width, this.txNew_Bg.height), this.txNew_Bg);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(54.0f + 1.5f, 10.0f + 3.0f, this.txNew_high.width, this.txNew_high.height), this.txNew_high);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(53.0f + 1.0f, 35.0f + 3.0f, this.txNew_rank.width, this.txNew_rank.height), this.txNew_rank);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(47.0f + 1.0f, 72.0f + 3.0f, this.txNew_nameBg.width, this.txNew_nameBg.height), this.txNew_nameBg);
        this.myStyle.alignment = UnityEngine.TextAnchor.UpperLeft;
        // Tints the rank number orange-yellow and then returns to white. Only RGB is changed, so
        // the current alpha is kept both times.
        var guiColor = UnityEngine.GUI.color;
        guiColor.r = 1.0f;
        guiColor.g = 0.8f;
        guiColor.b = 0.0f;
        UnityEngine.GUI.color = guiColor;
        UnityEngine.GUI.Label(new UnityEngine.Rect(150.0f, 36.0f, 20.0f, 30.0f), RuntimeServices.op_Addition(string.Empty, nNewRank), this.myStyle);
        guiColor = UnityEngine.GUI.color;
        guiColor.r = 1.0f;
        guiColor.g = 1.0f;
        guiColor.b = 1.0f;
        UnityEngine.GUI.color = guiColor;
        this.myStyle.alignment = UnityEngine.TextAnchor.UpperCenter;
        // Limits the name to 10 characters; the edited text is stored back on each pass.
        this.szUserName = UnityEngine.GUI.TextField(new UnityEngine.Rect(55.0f, 80.0f, this.txNew_nameBg.width - 10, this.txNew_nameBg.height), this.szUserName, 10, this.myStyle);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(230.0f, 75.0f, this.txOkCheck[0].width, this.txOkCheck[0].height), this.txOkCheck[0]);
        // mousePosition is in screen coordinates while this window draws in local ones. The hit
        // test therefore uses a screen point near the button's on-screen origin: 107.5 + 230 =
        // 337.5 and 102.5 + 75 = 177.5. RectContains then adds a 10-pixel margin around it.
        if (this.RectContains(340.0f, 182.0f, this.txOkCheck[0])) {
            if (UnityEngine.Input.GetMouseButtonDown(0)) {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(230.0f, 75.0f, this.txOkCheck[1].width, this.txOkCheck[1].height), this.txOkCheck[1]);
            }
            // The mouse release fires the confirm. Input state is the same for every OnGUI pass in
            // a frame, so this branch can run more than once; bFlag limits the insert, save and
            // LevelUpdate to a single run. Score_Update must come before Write_ScoreData so that
            // the new entry gets saved.
            if (UnityEngine.Input.GetMouseButtonUp(0)) {
                if (this.bFlag) {
                    this.bFlag = false;
                    this.Score_Update();
                    this.Write_ScoreData();
                    this.LevelUpdate();
                }
                // Resetting clickTime and moving to phase 2 starts Show_Socere's close animation.
                this.clickTime = UnityEngine.Time.timeSinceLevelLoad;
                this.nRankScore_index = 2;
                this.audiopool.PlayFxM("close");
            }
            // The held-down image is drawn over the normal one for as long as the button stays
            // pressed.
            if (UnityEngine.Input.GetMouseButton(0)) {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(230.0f, 75.0f, this.txOkCheck[1].width, this.txOkCheck[1].height), this.txOkCheck[1]);
            }
        }
    }

    /// <summary>
    /// Tests mousePosition against the texture's rectangle at (x, y), grown by 10 pixels on every
    /// side. Example: a 40×30 texture at (340, 182) accepts x from 330 to 390 and y from 172 to
    /// 222.
    /// </summary>
    public virtual bool RectContains(float x, float y, UnityEngine.Texture2D tex)
    {
        return new UnityEngine.Rect(x - 10, y - 10, tex.width + 20, tex.height + 20).Contains(this.mousePosition);
    }

    /// <summary>
    /// Window body shown when the score made no table: it shows the score and an OK button. Like
    /// DoMyWindow, it uses window-local coordinates.
    /// </summary>
    public virtual void DoMyWindow2(int windowID)
    {
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0.0f, 0.0f, this.txClear_Bg.width, this.txClear_Bg.height), this.txClear_Bg);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(85.0f, 14.0f, this.txClear_Text.width, this.txClear_Text.height), this.txClear_Text);
        this.myStyle.alignment = UnityEngine.TextAnchor.UpperCenter;
        UnityEngine.GUI.Label(new UnityEngine.Rect(82.5f, 57.0f, 100.0f, 30.0f), RuntimeServices.op_Addition(string.Empty, szUserScore), this.myStyle);
        this.myStyle.alignment = UnityEngine.TextAnchor.UpperLeft;
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(230.0f, 55.0f, this.txOkCheck[0].width, this.txOkCheck[0].height), this.txOkCheck[0]);
        // The same screen-versus-local offset applies as in DoMyWindow. This window sits at
        // (107.5, 117), so the button's screen origin is about (337.5, 172).
        if (this.RectContains(340.0f, 174.0f, this.txOkCheck[0])) {
            if (UnityEngine.Input.GetMouseButtonDown(0)) {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(230.0f, 55.0f, this.txOkCheck[1].width, this.txOkCheck[1].height), this.txOkCheck[1]);
            }
            if (UnityEngine.Input.GetMouseButtonUp(0)) {
                // Only LevelUpdate runs here; no table is changed or written without a new high
                // score.
                if (this.bFlag) {
                    this.bFlag = false;
                    this.LevelUpdate();
                }
                this.clickTime = UnityEngine.Time.timeSinceLevelLoad;
                this.nRankScore_index = 2;
                this.audiopool.PlayFxM("close");
            }
            if (UnityEngine.Input.GetMouseButton(0)) {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(230.0f, 55.0f, this.txOkCheck[1].width, this.txOkCheck[1].height), this.txOkCheck[1]);
            }
        }
    }

    /// <summary>
    /// Result panel in three timed phases, keyed by nRankScore_index and measured from clickTime.
    /// The open phase draws a line and then a growing box. The show phase draws a GUI.Window with
    /// DoMyWindow or DoMyWindow2, depending on bNewScore. The close phase draws a shrinking box,
    /// then the line, then pauses before handing over to the board.
    /// </summary>
    public virtual void Show_Socere()
    {
        var windowId = 0;
        var target = new UnityEngine.Vector2();
        // target.x holds the panel's final top edge and target.y its final height, for whichever
        // panel will be shown.
        if (this.bNewScore) {
            target.x = 102.5f;
            target.y = this.txNew_Bg.height;
        }
        else {
            target.x = 117.0f;
            target.y = this.txClear_Bg.height;
        }
        var elapsed = default(float);
        var progress = default(float);
        var boxX = default(float);
        var boxY = default(float);
        var boxWidth = default(float);
        var boxHeight = default(float);
        var boxRect = new UnityEngine.Rect();
        var windowRect = new UnityEngine.Rect();
        var state = this.nRankScore_index;
        if (state == 0) {
            elapsed = UnityEngine.Time.timeSinceLevelLoad - this.clickTime;
            // During the first 0.1 s, the open sound is requested on every pass that lands in that
            // interval, and nothing is drawn.
            if (elapsed < 0.1f) {
                this.audiopool.PlayFxM("open");
            }
            else if (elapsed < 0.3f) {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(173.75f, 144.0f, 132.5f, this.texCautionLine.height), this.texCautionLine);
            }
            else if (elapsed < 1.3f) {
                // Mathf.Lerp clamps its fraction to 0..1. From 0.3 to 0.5 s the box keeps the
                // line's size, it grows until 1.0 s, and it holds the panel's size until 1.3 s.
                // Example: at 0.75 s progress is 0.5, so boxX is halfway, at 140.625.
                progress = (elapsed - 0.5f) * 2;
                boxX = UnityEngine.Mathf.Lerp(173.75f, 107.5f, progress);
                boxY = UnityEngine.Mathf.Lerp(144.0f, target.x, progress);
                boxWidth = UnityEngine.Mathf.Lerp(132.5f, this.txNew_Bg.width, progress);
                boxHeight = UnityEngine.Mathf.Lerp(this.texCautionLine.height, target.y, progress);
                UnityEngine.GUI.Box(new UnityEngine.Rect(boxX, boxY, boxWidth, boxHeight), string.Empty);
            }
            else if (elapsed < 1.6f) {
                // The switch to the interactive panel happens only on a pass that falls between
                // 1.3 and 1.6 s.
                this.nRankScore_index = 1;
            }
        }
        else if (state == 1) {
            if (this.bNewScore) {
                windowRect = new UnityEngine.Rect(107.5f, 102.5f, this.txNew_Bg.width, this.txNew_Bg.height);
                UnityEngine.GUI.Window(windowId, windowRect, this.DoMyWindow, string.Empty, UnityEngine.GUIStyle.none);
            }
            else {
                windowRect = new UnityEngine.Rect(107.5f, 117.0f, this.txClear_Bg.width, this.txClear_Bg.height);
                UnityEngine.GUI.Window(windowId, windowRect, this.DoMyWindow2, string.Empty, UnityEngine.GUIStyle.none);
            }
        }
        else if (state == 2) {
            elapsed = UnityEngine.Time.timeSinceLevelLoad - this.clickTime;
            // For the first 0.3 s of closing the panel is still drawn. The box below is also drawn
            // over it, because the next test is not an else.
            if (elapsed < 0.3f) {
                if (this.bNewScore) {
                    windowRect = new UnityEngine.Rect(107.5f, 102.5f, this.txNew_Bg.width, this.txNew_Bg.height);
                    UnityEngine.GUI.Window(windowId, windowRect, this.DoMyWindow, string.Empty, UnityEngine.GUIStyle.none);
                }
                else {
                    windowRect = new UnityEngine.Rect(107.5f, 117.0f, this.txClear_Bg.width, this.txClear_Bg.height);
                    UnityEngine.GUI.Window(windowId, windowRect, this.DoMyWindow2, string.Empty, UnityEngine.GUIStyle.none);
                }
            }
            if (elapsed < 1.3f) {
                // With a factor of 3, the box holds the panel's size until 0.5 s and shrinks to
                // the line by about 0.83 s. For example, at 0.7 s progress is 0.6.
                progress = (elapsed - 0.5f) * 3;
                boxX = UnityEngine.Mathf.Lerp(107.5f, 173.75f, progress);
                boxY = UnityEngine.Mathf.Lerp(target.x, 144.0f, progress);
                boxWidth = UnityEngine.Mathf.Lerp(this.txNew_Bg.width, 132.5f, progress);
                boxHeight = UnityEngine.Mathf.Lerp(target.y, this.texCautionLine.height, progress);
                boxRect = new UnityEngine.Rect(boxX, boxY, boxWidth, boxHeight);
                UnityEngine.GUI.Box(boxRect, string.Empty);
            }
            else if (elapsed < 1.6f) {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(173.75f, 144.0f, 132.5f, this.texCautionLine.height), this.texCautionLine);
            }
            else if (elapsed >= 2.6f) {
                this.Gui_Index = 1;
                this.clickTime = UnityEngine.Time.timeSinceLevelLoad;
                this.nRankScore_index = 0;
            }
        }
    }

    /// <summary>
    /// Maps CURRENT_SELECT_GAME_NODE to a difficulty: 1 is Normal, 2 is Hard, and any other value,
    /// including 3, is Hell. It sets both the table to insert into and the starting tab, then
    /// checks for a new high score against that table. Setting Gui_Index to 0 makes it run on a
    /// single OnGUI pass, after Start has loaded the tables.
    /// </summary>
    public virtual void Level_Check()
    {
        // Writes the raw node value to the console log.
        UnityEngine.MonoBehaviour.print(RuntimeServices.op_Addition("Level", BinaryPref.GetInt("CURRENT_SELECT_GAME_NODE")));
        if (BinaryPref.GetInt("CURRENT_SELECT_GAME_NODE") == 1) {
            this.nUserLevel = 0;
            this.nSelect_Level = 0;
            this.TxTabBackGround = this.TxTabBG_Normal_Source;
            this.NewScore_Check(this.szUserScore, this.cNoraml_ScoreData);
        }
        else if (BinaryPref.GetInt("CURRENT_SELECT_GAME_NODE") == 2) {
            this.nUserLevel = 1;
            this.nSelect_Level = 1;
            this.TxTabBackGround = this.TxTabBG_Hard_Source;
            this.NewScore_Check(this.szUserScore, this.cHard_ScoreData);
        }
        else {
            this.nUserLevel = 2;
            this.nSelect_Level = 2;
            this.TxTabBackGround = this.TxTabBG_Hell_Source;
            this.NewScore_Check(this.szUserScore, this.cHell_ScoreData);
        }
        this.Gui_Index = 0;
    }

    /// <summary>
    /// Inserts the player's name and score into the nUserLevel table, at the first slot the score
    /// beats. It uses the same strict comparison as NewScore_Check, so the slot matches the rank
    /// already shown. Entries from that slot down move one place and the last entry is dropped.
    /// Example with seven slots and a new score at index 2: index 5 moves to 6, 4 to 5, 3 to 4 and
    /// 2 to 3, then index 2 receives the new entry.
    /// </summary>
    public virtual void Score_Update()
    {
        var index = default(int);
        var scores = default(HIGHSCORE2[]);
        var rankScore = default(int);
        var insertIndex = default(int);
        var userLevel = this.nUserLevel;
        if (userLevel == 0) {
            scores = this.cNoraml_ScoreData;
        }
        else if (userLevel == 1) {
            scores = this.cHard_ScoreData;
        }
        else if (userLevel == 2) {
            scores = this.cHell_ScoreData;
        }
        index = 0;
        while (index < scores.Length) {
            // Update_Cehck ends true only when the loop breaks on a beaten slot, because each slot
            // that is not beaten sets it to false first.
            rankScore = UnityBuiltins.parseInt(scores[index]._nScore);
            if (this.szUserScore > rankScore) {
                insertIndex = index;
                this.Update_Cehck = true;
                break;
            }
            this.Update_Cehck = false;
            ++index;
        }
        if (this.Update_Cehck) {
            // Starting at Length − 2 keeps the write to index + 1 inside the array; the old last
            // entry is overwritten.
            index = scores.Length - 2;
            while (index >= insertIndex) {
                var moved = new HIGHSCORE2();
                moved = scores[index];
                scores[index + 1] = moved;
                --index;
            }
            // A fresh entry is built from the typed name and the game's score.
            var entry = new HIGHSCORE2();
            entry._szName = this.szUserName;
            entry._nScore = this.szUserScore;
            scores[insertIndex] = entry;
        }
        var level = this.nUserLevel;
        if (level == 0) {
            this.cNoraml_ScoreData = scores;
        }
        else if (level == 1) {
            this.cHard_ScoreData = scores;
        }
        else if (level == 2) {
            this.cHell_ScoreData = scores;
        }
    }

    /// <summary>
    /// High-score board with the same three phases as Show_Socere. Here the box grows to the
    /// board's outline at (14.5, 12), 449 wide and 294 tall, and the close phase ends by leaving
    /// the scene.
    /// </summary>
    public virtual void RankScore()
    {
        var elapsed = default(float);
        var progress = default(float);
        var boxX = default(float);
        var boxY = default(float);
        var boxWidth = default(float);
        var boxHeight = default(float);
        var boxRect = new UnityEngine.Rect();
        var state = this.nRankScore_index;
        if (state == 0) {
            elapsed = UnityEngine.Time.timeSinceLevelLoad - this.clickTime;
            if (elapsed < 0.1f) {
                this.audiopool.PlayFxM("open");
            }
            // Unlike in Show_Socere, this is a separate if, so the line is also drawn during the
            // first 0.1 s while the open sound is requested.
            if (elapsed < 0.3f) {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(173.75f, 144.0f, 132.5f, this.texCautionLine.height), this.texCautionLine);
            }
            else if (elapsed < 1.3f) {
                progress = (elapsed - 0.5f) * 2;
                boxX = UnityEngine.Mathf.Lerp(173.75f, 14.5f, progress);
                boxY = UnityEngine.Mathf.Lerp(144.0f, 12.0f, progress);
                boxWidth = UnityEngine.Mathf.Lerp(132.5f, 449.0f, progress);
                boxHeight = UnityEngine.Mathf.Lerp(this.texCautionLine.height, 294.0f, progress);
                UnityEngine.GUI.Box(new UnityEngine.Rect(boxX, boxY, boxWidth, boxHeight), string.Empty);
            }
            else if (elapsed < 1.6f) {
                // The close sound is requested on the pass that enters phase 1.
                this.nRankScore_index = 1;
                this.audiopool.PlayFxM("close");
            }
        }
        else if (state == 1) {
            this.Show_HighScore();
        }
        else if (state == 2) {
            // The home button's release sets clickTime and phase 2.
            elapsed = UnityEngine.Time.timeSinceLevelLoad - this.clickTime;
            if (elapsed < 0.3f) {
                this.Show_HighScore();
            }
            if (elapsed < 1.3f) {
                progress = (elapsed - 0.5f) * 3;
                boxX = UnityEngine.Mathf.Lerp(14.5f, 173.75f, progress);
                boxY = UnityEngine.Mathf.Lerp(12.0f, 144.0f, progress);
                boxWidth = UnityEngine.Mathf.Lerp(449.0f, 132.5f, progress);
                boxHeight = UnityEngine.Mathf.Lerp(294.0f, this.texCautionLine.height, progress);
                boxRect = new UnityEngine.Rect(boxX, boxY, boxWidth, boxHeight);
                UnityEngine.GUI.Box(boxRect, string.Empty);
            }
            else if (elapsed < 1.6f) {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(173.75f, 144.0f, 132.5f, this.texCautionLine.height), this.texCautionLine);
            }
            else {
                // From 1.6 s onward, pending BinaryPref changes are flushed and scene index 2 is
                // loaded. This branch runs on every pass until the scene changes.
                BinaryPref.Flush();
                UnityEngine.Application.LoadLevel(2);
            }
        }
    }

    /// <summary>
    /// Draws the board, the three difficulty tabs, the selected table and the home button.
    /// Unselected tab labels are drawn at half alpha. Alpha is restored to 1 before the selected
    /// tab is drawn, so everything drawn afterward is opaque.
    /// </summary>
    public virtual void Show_HighScore()
    {
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(14.5f, 12.0f, this.TxBackGround_outline.width, this.TxBackGround_outline.height), this.TxBackGround_outline);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(15.5f, 13.0f, this.TxBackGround.width, this.TxBackGround.height), this.TxBackGround);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(116.0f, 75.5f, this.TxBackGround2.width, this.TxBackGround2.height), this.TxBackGround2);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(16.2f, 25.0f, this.txHighScore_BG.width, this.txHighScore_BG.height), this.txHighScore_BG);
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(51.0f, 27.0f, this.txHighScore_Label.width, this.txHighScore_Label.height), this.txHighScore_Label);
        var selectedLevel = default(int);
        var guiColor = new UnityEngine.Color();
        if (this.nSelect_Level == 0) {
            guiColor = UnityEngine.GUI.color;
            guiColor.a = 0.5f;
            UnityEngine.GUI.color = guiColor;
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(150.0f, 66.0f, this.txHard_Button.width, this.txHard_Button.height), this.txHard_Button);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(250.0f, 66.0f, this.txHell_Button.width, this.txHell_Button.height), this.txHell_Button);
            guiColor = UnityEngine.GUI.color;
            guiColor.a = 1.0f;
            UnityEngine.GUI.color = guiColor;
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(23.5f, 56.5f, this.TxTabBackGround[0].width, this.TxTabBackGround[0].height), this.TxTabBackGround[0]);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(74.0f, 57.5f, this.TxTabBackGround[1].width, this.TxTabBackGround[1].height), this.TxTabBackGround[1]);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(40.0f, 66.0f, this.txNormal_Button.width, this.txNormal_Button.height), this.txNormal_Button);
        }
        else if (this.nSelect_Level == 1) {
            guiColor = UnityEngine.GUI.color;
            guiColor.a = 0.5f;
            UnityEngine.GUI.color = guiColor;
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(40.0f, 66.0f, this.txNormal_Button.width, this.txNormal_Button.height), this.txNormal_Button);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(250.0f, 66.0f, this.txHell_Button.width, this.txHell_Button.height), this.txHell_Button);
            guiColor = UnityEngine.GUI.color;
            guiColor.a = 1.0f;
            UnityEngine.GUI.color = guiColor;
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(23.5f, 56.5f, this.TxTabBackGround[0].width, this.TxTabBackGround[0].height), this.TxTabBackGround[0]);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(23.5f, 57.5f, this.TxTabBackGround[1].width, this.TxTabBackGround[1].height), this.TxTabBackGround[1]);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(150.0f, 66.0f, this.txHard_Button.width, this.txHard_Button.height), this.txHard_Button);
        }
        else {
            guiColor = UnityEngine.GUI.color;
            guiColor.a = 0.5f;
            UnityEngine.GUI.color = guiColor;
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(40.0f, 66.0f, this.txNormal_Button.width, this.txNormal_Button.height), this.txNormal_Button);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(150.0f, 66.0f, this.txHard_Button.width, this.txHard_Button.height), this.txHard_Button);
            guiColor = UnityEngine.GUI.color;
            guiColor.a = 1.0f;
            UnityEngine.GUI.color = guiColor;
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(23.5f, 57.5f, this.TxTabBackGround[0].width, this.TxTabBackGround[0].height), this.TxTabBackGround[0]);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(23.5f, 57.5f, this.TxTabBackGround[1].width, this.TxTabBackGround[1].height), this.TxTabBackGround[1]);
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(250.0f, 66.0f, this.txHell_Button.width, this.txHell_Button.height), this.txHell_Button);
        }
        // Invisible 100×30 buttons over the three tab labels change nSelect_Level and the tab
        // images. The tab art above is already drawn in this pass, so the new tab appears from the
        // next pass, while the table below switches in this one.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(25.0f, 56.0f, 100.0f, 30.0f), string.Empty, UnityEngine.GUIStyle.none)) {
            this.audiopool.PlayFxM("click");
            this.nSelect_Level = 0;
            this.TxTabBackGround = this.TxTabBG_Normal_Source;
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(126.0f, 56.0f, 100.0f, 30.0f), string.Empty, UnityEngine.GUIStyle.none)) {
            this.audiopool.PlayFxM("click");
            this.nSelect_Level = 1;
            this.TxTabBackGround = this.TxTabBG_Hard_Source;
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(227.0f, 56.0f, 100.0f, 30.0f), string.Empty, UnityEngine.GUIStyle.none)) {
            this.audiopool.PlayFxM("click");
            this.nSelect_Level = 2;
            this.TxTabBackGround = this.TxTabBG_Hell_Source;
        }
        selectedLevel = this.nSelect_Level;
        if (selectedLevel == 0) {
            this.Show_Rank(this.cNoraml_ScoreData);
        }
        else if (selectedLevel == 1) {
            this.Show_Rank(this.cHard_ScoreData);
        }
        else if (selectedLevel == 2) {
            this.Show_Rank(this.cHell_ScoreData);
        }
        // The home button is not inside a window, so RectContains receives the same screen
        // coordinates the texture is drawn at.
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(430.0f, 275.0f, this.txHome[0].width, this.txHome[0].height), this.txHome[0]);
        if (this.RectContains(430.0f, 275.0f, this.txHome[0])) {
            if (UnityEngine.Input.GetMouseButtonDown(0)) {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(430.0f, 275.0f, this.txHome[1].width, this.txHome[1].height), this.txHome[1]);
            }
            // Releasing over the button starts the board's close phase, which ends by loading
            // scene 2.
            if (UnityEngine.Input.GetMouseButtonUp(0)) {
                this.audiopool.PlayFxM("close");
                this.nRankScore_index = 2;
                this.clickTime = UnityEngine.Time.timeSinceLevelLoad;
            }
            if (UnityEngine.Input.GetMouseButton(0)) {
                UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(430.0f, 275.0f, this.txHome[1].width, this.txHome[1].height), this.txHome[1]);
            }
        }
    }

    /// <summary>
    /// Reads seven entries per difficulty, and slot index i uses rank i + 1 in its keys. For
    /// example, index 0 reads "Normal_Rank_1" for the score and "Normal_Rank_1_name" for the name.
    /// The arrays must already exist, which Init guarantees because Start calls it first.
    /// </summary>
    public virtual void Load_ScoreData()
    {
        var index = 0;
        while (index < 7) {
            var normalEntry = new HIGHSCORE2();
            var hardEntry = new HIGHSCORE2();
            var hellEntry = new HIGHSCORE2();
            // RuntimeServices.op_Addition joins a string and a number as text, which builds the
            // key.
            normalEntry._szName = ScorePref.GetString(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Normal_Rank_", index + 1), "_name"));
            normalEntry._nScore = ScorePref.GetInt(RuntimeServices.op_Addition("Normal_Rank_", (index + 1)));
            this.cNoraml_ScoreData[index] = normalEntry;
            hardEntry._szName = ScorePref.GetString(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Hard_Rank_", (index + 1)), "_name"));
            hardEntry._nScore = ScorePref.GetInt(RuntimeServices.op_Addition("Hard_Rank_", (index + 1)));
            this.cHard_ScoreData[index] = hardEntry;
            hellEntry._szName = ScorePref.GetString(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Hell_Rank_", (index + 1)), "_name"));
            hellEntry._nScore = ScorePref.GetInt(RuntimeServices.op_Addition("Hell_Rank_", (index + 1)));
            this.cHell_ScoreData[index] = hellEntry;
            ++index;
        }
    }

    /// <summary>
    /// Writes all three tables under the keys Load_ScoreData reads, so tables that were not changed
    /// are rewritten as they are. ScorePref is flushed once, at the end.
    /// </summary>
    public virtual void Write_ScoreData()
    {
        var index = 0;
        while (index < 7) {
            ScorePref.SetString(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Normal_Rank_", index + 1), "_name"), this.cNoraml_ScoreData[index]._szName);
            ScorePref.SetString(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Hard_Rank_", index + 1), "_name"), this.cHard_ScoreData[index]._szName);
            ScorePref.SetString(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Hell_Rank_", index + 1), "_name"), this.cHell_ScoreData[index]._szName);
            ScorePref.SetInt(RuntimeServices.op_Addition("Normal_Rank_", index + 1), this.cNoraml_ScoreData[index]._nScore);
            ScorePref.SetInt(RuntimeServices.op_Addition("Hard_Rank_", index + 1), this.cHard_ScoreData[index]._nScore);
            ScorePref.SetInt(RuntimeServices.op_Addition("Hell_Rank_", index + 1), this.cHell_ScoreData[index]._nScore);
            ++index;
        }
        ScorePref.Flush();
    }

    /// <summary>
    /// Updates progress flags after the result is confirmed, then zeroes Total_Score, the value
    /// Init reads as szUserScore. Each change is flushed right after it is set.
    /// </summary>
    public virtual void LevelUpdate()
    {
        BinaryPref.SetInt("Contiune_Level_Show", 1);
        BinaryPref.Flush();
        // Node 3 is checked first. It clears SaveGame and the Contiune_Level_Show flag set just
        // above, and the LIMITED_GAME_MODE steps are skipped for it.
        if (BinaryPref.GetInt("CURRENT_SELECT_GAME_NODE") == 3) {
            BinaryPref.SetInt("SaveGame", 0);
            BinaryPref.SetInt("Contiune_Level_Show", 0);
            BinaryPref.Flush();
        }
        else if (BinaryPref.GetInt("LIMITED_GAME_MODE") == 1) {
            BinaryPref.SetInt("LIMITED_GAME_MODE", 2);
            BinaryPref.Flush();
        }
        else if (BinaryPref.GetInt("LIMITED_GAME_MODE") == 2 && BinaryPref.GetInt("CURRENT_SELECT_GAME_NODE") == 2) {
            BinaryPref.SetInt("LIMITED_GAME_MODE", 3);
            BinaryPref.Flush();
        }
        BinaryPref.SetInt("Total_Score", 0);
        BinaryPref.Flush();
    }
}

/*
 * Builds and animates a pause overlay of four icons, four tint panels and a yes/no popup, all as
 * flat textured quads parented to this object. Start points the GUI camera at pixel units, picks a
 * scale and letterbox margin from the screen size, works out off-screen start and quarter-point
 * end positions for the icons, then creates every quad hidden. Update_MenuRenderState(true) shows
 * the icons and panels, raises Time.timeScale and stamps pauseStartTime, after which FixedUpdate
 * slides each icon and its panel in from a corner. Raising bPauseClosing slides them back, then
 * hides them and restores the time scale. The popup is shown separately by
 * Update_SelectMenuRenerState, with its text set by Update_Message.
 */
using System;
using UnityEngine;

[Serializable]
public class GameSubMenu : MonoBehaviour
{
    public GameObject HomeIcon;

    public GameObject MenuIcon;

    public GameObject RetryIcon;

    public GameObject PlayIcon;

    public GameObject HomeBG;

    public GameObject MenuBG;

    public GameObject RetryBG;

    public GameObject PlayBG;

    public GameObject YesObj;

    public GameObject NoObj;

    public Transform HomeIconTrans;

    public Transform HomeBGTrans;

    public Transform MenuIconTrans;

    public Transform RetryIconTrans;

    public Transform PlayIconTrans;

    public Transform MenuBGTrans;

    public Transform RetryBGTrans;

    public Transform PlayBGTrans;

    public Transform YesTrans;

    public Transform NoTrans;

    public MeshRenderer HomeIconRender;

    public MeshRenderer MenuIconRender;

    public MeshRenderer RetryIconRender;

    public MeshRenderer PlayIconRender;

    public MeshRenderer HomeBGRender;

    public MeshRenderer MenuBGRender;

    public MeshRenderer RetryBGRender;

    public MeshRenderer PlayBGRender;

    public MeshRenderer YesRender;

    public MeshRenderer NoRender;

    public GameObject MesgBG;

    public Transform MesgBGTrans;

    public MeshRenderer MesgBGRender;

    public GameObject Mesg;

    public Transform MesgTrans;

    public SysFontText MesgText;

    public Vector2 Offset;

    public Vector2 Tilling;

    public Vector3 Scale;

    public Vector3 Pos;

    /// <summary>
    /// Current animated icon positions; during a slide FixedUpdate rewrites them each step and
    /// copies each one onto both the icon and its tint panel transform.
    /// </summary>
    public Vector3 HomeIcon_Pos;

    public Vector3 MenuIcon_Pos;

    public Vector3 RetryIcon_Pos;

    public Vector3 PlayIcon_Pos;

    /// <summary>
    /// Tint panel positions; Init_Pos copies them from the icon positions, and the one-shot
    /// relayout in FixedUpdate places the Retry and Play quads from them.
    /// </summary>
    public Vector3 HomeBG_Pos;

    public Vector3 MenuBG_Pos;

    public Vector3 RetryBG_Pos;

    public Vector3 PlayBG_Pos;

    /// <summary>
    /// Slide flags polled by FixedUpdate. Opening is raised by Update_MenuRenderState(true), and
    /// FixedUpdate clears both flags when their slide ends.
    /// </summary>
    public bool bPauseOpening;

    public bool bPauseClosing;

    /// <summary>
    /// Both slides wait until Time.timeSinceLevelLoad passes this value; left at its default of 0
    /// they start as soon as their flag is set.
    /// </summary>
    public float PauseTimeCount;

    /// <summary>
    /// Horizontal offsets from Init_Pos, measured from the left screen edge in camera units and
    /// shifted by the letterbox margin.
    /// </summary>
    public float Temp1;

    public float Temp2;

    /// <summary>
    /// Set in Start to (16, 8), or on a wide screen to those numbers scaled per axis against 480 by
    /// 320.
    /// </summary>
    public Vector2 TempV;

    /// <summary>
    /// True from the moment the overlay is switched on until the closing slide has finished.
    /// </summary>
    public bool bIsSubMenu;

    public int nSelectScene;

    /// <summary>
    /// Units per point of a 480 by 320 reference layout, chosen by Update_Resolution so that the
    /// whole layout fits on screen; every quad size and popup offset is multiplied by it.
    /// </summary>
    public float fIPadSacle;

    /// <summary>
    /// Letterbox margin on one side of the fitted 480 by 320 area; only one of x or y is non-zero.
    /// </summary>
    public Vector2 Resolution_Pos;

    /// <summary>
    /// Becomes true when the screen is wider than 480 pixels and is never set back to false in this
    /// class.
    /// </summary>
    public bool bIsPad;

    /// <summary>
    /// Time scale saved when the overlay opens and put back when it is switched off.
    /// </summary>
    public float TempTimeScale;

    public float pauseAniPlayTime;

    /// <summary>
    /// Slide targets at the centres of the four screen quadrants, in camera units with the origin
    /// at screen centre.
    /// </summary>
    public Vector3 HomeIcon_EndPos;

    public Vector3 MenuIcon_EndPos;

    public Vector3 RetryIcon_EndPos;

    public Vector3 PlayIcon_EndPos;

    /// <summary>
    /// Slide origins just outside the four screen corners.
    /// </summary>
    public Vector3 HomeIcon_StartPos;

    public Vector3 MenuIcon_StartPos;

    public Vector3 RetryIcon_StartPos;

    public Vector3 PlayIcon_StartPos;

    /// <summary>
    /// Scaled level time at which the overlay was switched on; both slide formulas measure elapsed
    /// time from it.
    /// </summary>
    public float pauseStartTime;

    /// <summary>
    /// Mirrors the popup's visibility as last set by Update_SelectMenuRenerState.
    /// </summary>
    public bool activePopup;

    /// <summary>
    /// One-shot request, consumed in FixedUpdate, to recompute the layout and snap the quads to it.
    /// </summary>
    public bool tempflag;

    public bool siwtchTemp;

    public GameSubMenu()
    {
        // Default slide time; Unity applies serialized inspector values after construction, so a
        // saved value replaces this.
        this.pauseAniPlayTime = 0.5f;
        return;
    }

    public virtual void Start()
    {
        // The camera and resolution must be set first, because Init_Pos and Create_Object read
        // fIPadSacle and Resolution_Pos.
        this.Update_Camera();
        this.Update_Resolution();
        // bIsPad is only known after Update_Resolution, so this choice has to follow it.
        if (!this.bIsPad)
        {
            this.TempV = new Vector2(((float)16), ((float)8));
        }
        else
        {
            this.TempV = new Vector2(16 * Screen.width / 480.0f, 8 * Screen.height / 320.0f);
        }
        this.Init_Pos();
        this.Create_Object();
        return;
    }

    public virtual void Update_Camera()
    {
        Camera nowCamera = null;
        // Needs a scene object named GUI_Camera that has a Camera component; if Find returns null,
        // the next line throws.
        nowCamera = GameObject.Find("GUI_Camera").GetComponent("Camera") as Camera;
        nowCamera.orthographic = true;
        // With the orthographic size at half the screen height, one world unit equals one pixel
        // and the origin sits at screen centre. Integer division drops the half pixel, so a
        // 641-pixel height also gives 320.
        int cameraSize = (int)Screen.height / 2;
        nowCamera.orthographicSize = (float)cameraSize;
        return;
    }

    public virtual void Delete_object()
    {
        // Only the eight icon and panel quads and the Yes and No quads are destroyed here; MesgBG
        // and Mesg stay as children of this object.
        UnityEngine.Object.Destroy(this.HomeIcon);
        UnityEngine.Object.Destroy(this.MenuIcon);
        UnityEngine.Object.Destroy(this.RetryIcon);
        UnityEngine.Object.Destroy(this.PlayIcon);
        UnityEngine.Object.Destroy(this.HomeBG);
        UnityEngine.Object.Destroy(this.MenuBG);
        UnityEngine.Object.Destroy(this.RetryBG);
        UnityEngine.Object.Destroy(this.PlayBG);
        UnityEngine.Object.Destroy(this.YesObj);
        UnityEngine.Object.Destroy(this.NoObj);
        return;
    }

    public virtual void Init_Pos()
    {
        // Per-axis ratios against 480 by 320, so the off-screen margins below stretch with each
        // axis separately.
        var icon_base_size_x = (Screen.width / 480.0f);
        var icon_base_size_y = (Screen.height / 320.0f);
        // On 480 by 320, both ratios are 1 and Home starts at (-320, 200, 1): 80 units beyond the
        // left edge and 40 above the top. The other corners mirror this by sign.
        this.HomeIcon_StartPos = new Vector3(((Screen.width * (-0.5f)) - (80 * icon_base_size_x)), ((Screen.height * 0.5f) + (40 * icon_base_size_y)), 1f);
        this.MenuIcon_StartPos = new Vector3((Screen.width * 0.5f) + (80 * icon_base_size_x), (Screen.height * 0.5f) + (40 * icon_base_size_y), 1f);
        this.RetryIcon_StartPos = new Vector3(((Screen.width * (-0.5f)) - (80 * icon_base_size_x)), (Screen.height * (-0.5f)) - (40 * icon_base_size_y), 1f);
        this.PlayIcon_StartPos = new Vector3((Screen.width * 0.5f) + (80 * icon_base_size_x), (Screen.height * (-0.5f)) - (40 * icon_base_size_y), 1f);
        // On 480 by 320, Home ends at (-120, 80, 1), the centre of the upper-left quadrant.
        this.HomeIcon_EndPos = new Vector3(Screen.width * (-0.25f), Screen.height * 0.25f, 1f);
        this.MenuIcon_EndPos = new Vector3(Screen.width * 0.25f, Screen.height * 0.25f, 1f);
        this.RetryIcon_EndPos = new Vector3(Screen.width * (-0.25f), Screen.height * (-0.25f), 1f);
        this.PlayIcon_EndPos = new Vector3(Screen.width * 0.25f, -Screen.height * 0.25f, 1f);
        // With a scale of 1 and no margin, Temp1 = -(480 - 240) / 2 = -120 and Temp2 = -(480 - 80)
        // / 2 - 96 = -296.
        this.Temp1 = (((Screen.width - (240 * this.fIPadSacle)) / 2) * (-1)) + this.Resolution_Pos.x;
        this.Temp2 = ((((Screen.width - (80 * this.fIPadSacle)) / 2) * (-1)) - (96 * this.fIPadSacle)) + this.Resolution_Pos.x;
        // Panels take the icons' current animated positions, not the start or end points, because
        // the icons and their panels move together.
        this.HomeBG_Pos = new Vector3(this.HomeIcon_Pos.x, this.HomeIcon_Pos.y, this.HomeIcon_Pos.z);
        this.MenuBG_Pos = new Vector3(this.MenuIcon_Pos.x, this.MenuIcon_Pos.y, this.MenuIcon_Pos.z);
        this.RetryBG_Pos = new Vector3(this.RetryIcon_Pos.x, this.RetryIcon_Pos.y, this.RetryIcon_Pos.z);
        this.PlayBG_Pos = new Vector3(this.PlayIcon_Pos.x, this.PlayIcon_Pos.y, this.PlayIcon_Pos.z);
        return;
    }

    public virtual void Update_Resolution()
    {
        // This platform switch only sets the local variable; bIsPad comes from the width test
        // below.
        bool IsPad = false;
        switch(Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
            case RuntimePlatform.Android:
            {
                IsPad = false;
                break;
            }
            default:
            {
                IsPad = true;
                break;
            }
        }
        float nowWidth = 0;
        if (Screen.width > 480)
        {
            this.bIsPad = true;
        }
        // The scale is first fitted to the width. If the 480 by 320 area at that scale would be
        // taller than the screen, it is refitted to the height and the leftover width becomes side
        // margins.
        this.fIPadSacle = ((float)(int)Screen.width) / 480.0f;
        nowWidth = 320 * this.fIPadSacle;
        // Example 1136 by 640: the width gives 2.367 and a height of 757, which is over 640, so
        // the scale becomes 2, the fitted width 960 and the margin x = (1136 - 960) / 2 = 88.
        if (nowWidth > (float)(int)Screen.height)
        {
            this.fIPadSacle = ((float)Screen.height) / 320.0f;
            nowWidth = 480.0f * this.fIPadSacle;
            this.Resolution_Pos.x = (((float)(int)Screen.width) - nowWidth) / 2;
            this.Resolution_Pos.y = 0f;
        }
        else
        {
            // Example 1024 by 768: the width gives 2.133 and a height of 682.7, which fits, so the
            // margin y = (768 - 682.7) / 2 = 42.67 and x = 0.
            this.Resolution_Pos.y = (Screen.height - nowWidth) / 2;
            this.Resolution_Pos.x = 0f;
        }
        return;
    }

    public virtual void Update_Message(int _Select)
    {
        // The language strings must match exactly. Selections 1 to 3 each have a message, and any
        // other selection or language leaves the previous text in place.
        if (LanguageTable.GetCurrentLanguage() == "english")
        {
            switch(_Select)
            {
                case 1:
                {
                    this.MesgText.Text = "Return to the main menu, please?";
                    MonoBehaviour.print("Return to the main menu, please");
                    break;
                }
                case 2:
                {
                    this.MesgText.Text = "Would you like to run again stage?";
                    break;
                }
                case 3:
                {
                    this.MesgText.Text = "Would you like to return to the stage selection menu?";
                    break;
                }
            }
        }
        else
        {
            if (LanguageTable.GetCurrentLanguage() == "korean")
            {
                switch(_Select)
                {
                    case 1:
                    {
                        this.MesgText.Text = "메인 메뉴로 돌아겠습니까?";
                        break;
                    }
                    case 2:
                    {
                        this.MesgText.Text = "스테이지를 재도전 하시겠습니까?";
                        break;
                    }
                    case 3:
                    {
                        this.MesgText.Text = "스테이지 선택 메뉴로 돌아겠습니까?";
                        break;
                    }
                }
            }
            else
            {
                if (LanguageTable.GetCurrentLanguage() == "japanese")
                {
                    switch(_Select)
                    {
                        case 1:
                        {
                            this.MesgText.Text = "メインメニューに戻りますか?";
                            break;
                        }
                        case 2:
                        {
                            this.MesgText.Text = "ステージを再挑戦しますか?";
                            break;
                        }
                        case 3:
                        {
                            this.MesgText.Text = "ステージ選択画面に戻りますか?";
                            break;
                        }
                    }
                }
            }
        }
        return;
    }

    public virtual void FixedUpdate()
    {
        // The slide parameter is twice the elapsed scaled time. Vector3.Lerp clamps it to 1, so
        // the icons arrive 0.5 scaled seconds after pauseStartTime, but the flag stays up until
        // the parameter reaches 2, one second in.
        if (this.bPauseOpening && (Time.timeSinceLevelLoad > this.PauseTimeCount))
        {
            this.HomeIcon_Pos = Vector3.Lerp(this.HomeIcon_StartPos, this.HomeIcon_EndPos, (Time.timeSinceLevelLoad - this.pauseStartTime) * 2f);
            this.MenuIcon_Pos = Vector3.Lerp(this.MenuIcon_StartPos, this.MenuIcon_EndPos, (Time.timeSinceLevelLoad - this.pauseStartTime) * 2f);
            this.RetryIcon_Pos = Vector3.Lerp(this.RetryIcon_StartPos, this.RetryIcon_EndPos, (Time.timeSinceLevelLoad - this.pauseStartTime) * 2f);
            this.PlayIcon_Pos = Vector3.Lerp(this.PlayIcon_StartPos, this.PlayIcon_EndPos, (Time.timeSinceLevelLoad - this.pauseStartTime) * 2f);
            // Each panel follows its icon. The Retry panel field stores the end point, but its
            // transform below is set from the animated Retry position.
            this.HomeBG_Pos = this.HomeIcon_Pos;
            this.MenuBG_Pos = this.MenuIcon_Pos;
            this.RetryBG_Pos = this.RetryIcon_EndPos;
            this.PlayBG_Pos = this.PlayIcon_Pos;
            this.HomeIconTrans.localPosition = this.HomeIcon_Pos;
            this.HomeBGTrans.localPosition = this.HomeIcon_Pos;
            this.MenuIconTrans.localPosition = this.MenuIcon_Pos;
            this.MenuBGTrans.localPosition = this.MenuIcon_Pos;
            this.RetryIconTrans.localPosition = this.RetryIcon_Pos;
            this.RetryBGTrans.localPosition = this.RetryIcon_Pos;
            this.PlayIconTrans.localPosition = this.PlayIcon_Pos;
            this.PlayBGTrans.localPosition = this.PlayIcon_Pos;
            // Until this clears, the icons are written at their end points every step.
            if ((((Time.timeSinceLevelLoad - this.pauseStartTime) * 2f) >= 2f))
            {
                this.bPauseOpening = false;
            }
        }
        if (this.bPauseClosing && (Time.timeSinceLevelLoad > this.PauseTimeCount))
        {
            // The same parameter runs from end to start. Because pauseStartTime is only set when
            // the overlay opens, the closing slide measures from that stamp unless something else
            // updates it.
            this.HomeIcon_Pos = Vector3.Lerp(this.HomeIcon_EndPos, this.HomeIcon_StartPos, (Time.timeSinceLevelLoad - this.pauseStartTime) * 2f);
            this.MenuIcon_Pos = Vector3.Lerp(this.MenuIcon_EndPos, this.MenuIcon_StartPos, (Time.timeSinceLevelLoad - this.pauseStartTime) * 2f);
            this.RetryIcon_Pos = Vector3.Lerp(this.RetryIcon_EndPos, this.RetryIcon_StartPos, (Time.timeSinceLevelLoad - this.pauseStartTime) * 2f);
            this.PlayIcon_Pos = Vector3.Lerp(this.PlayIcon_EndPos, this.PlayIcon_StartPos, (Time.timeSinceLevelLoad - this.pauseStartTime) * 2f);
            this.HomeBG_Pos = this.HomeIcon_Pos;
            this.MenuBG_Pos = this.MenuIcon_Pos;
            this.RetryBG_Pos = this.RetryIcon_EndPos;
            this.PlayBG_Pos = this.PlayIcon_Pos;
            this.HomeIconTrans.localPosition = this.HomeIcon_Pos;
            this.HomeBGTrans.localPosition = this.HomeIcon_Pos;
            this.MenuIconTrans.localPosition = this.MenuIcon_Pos;
            this.MenuBGTrans.localPosition = this.MenuIcon_Pos;
            this.RetryIconTrans.localPosition = this.RetryIcon_Pos;
            this.RetryBGTrans.localPosition = this.RetryIcon_Pos;
            this.PlayIconTrans.localPosition = this.PlayIcon_Pos;
            this.PlayBGTrans.localPosition = this.PlayIcon_Pos;
            // This is true once the parameter reaches 1, that is 0.5 scaled seconds after
            // pauseStartTime, the point where the clamped lerp has reached the start corners.
            if ((1 - ((Time.timeSinceLevelLoad - this.pauseStartTime) * 2f)) <= 0)
            {
                this.bPauseClosing = false;
                // Hides the icons and panels and puts back the saved time scale; bPauseClosing is
                // cleared first so the hidden quads are not moved again.
                this.Update_MenuRenderState(false);
                this.bIsSubMenu = false;
            }
        }
        // Init_Pos recomputes the start and end points and recopies the panel positions, but it
        // does not change the animated icon positions. The quads therefore stay where they are,
        // now with panels matched to them.
        if (this.tempflag)
        {
            this.tempflag = false;
            this.Init_Pos();
            this.HomeIconTrans.localPosition = this.HomeIcon_Pos;
            this.HomeBGTrans.localPosition = this.HomeIcon_Pos;
            this.MenuIconTrans.localPosition = this.MenuIcon_Pos;
            this.MenuBGTrans.localPosition = this.MenuIcon_Pos;
            this.RetryIconTrans.localPosition = this.RetryBG_Pos;
            this.RetryBGTrans.localPosition = this.RetryBG_Pos;
            this.PlayIconTrans.localPosition = this.PlayBG_Pos;
            this.PlayBGTrans.localPosition = this.PlayBG_Pos;
        }
        return;
    }

    public virtual bool GetbPauseOpening()
    {
        return this.bPauseOpening;
    }

    /// <summary>
    /// Shows or hides the four icons and four panels together; the popup quads are left untouched.
    /// </summary>
    public virtual bool Update_MenuRenderState(bool _Switch)
    {
        this.HomeIconRender.enabled = _Switch;
        this.MenuIconRender.enabled = _Switch;
        this.RetryIconRender.enabled = _Switch;
        this.PlayIconRender.enabled = _Switch;
        this.HomeBGRender.enabled = _Switch;
        this.MenuBGRender.enabled = _Switch;
        this.RetryBGRender.enabled = _Switch;
        this.PlayBGRender.enabled = _Switch;
        if (_Switch)
        {
            // The current scale is saved before being raised to 2.5. Calling this with true twice
            // in a row therefore saves 2.5 as the value to restore.
            this.TempTimeScale = Time.timeScale;
            Time.timeScale = 2.5f;
            this.bPauseOpening = true;
            this.bIsSubMenu = true;
            // Stamping the start time here makes the opening slide begin from the start corners;
            // pauseStartTime is in scaled time, which now runs at 2.5.
            this.pauseStartTime = Time.timeSinceLevelLoad;
        }
        else
        {
            Time.timeScale = this.TempTimeScale;
        }
        // The result is false on both branches.
        return false;
    }

    public virtual bool Update_SelectMenuRenerState(bool _Switch)
    {
        // Toggles the popup panel and the Yes and No quads. The message text has no renderer here,
        // so it is shown by moving it into view and hidden by moving it far up.
        this.MesgBGRender.enabled = _Switch;
        this.YesRender.enabled = _Switch;
        this.NoRender.enabled = _Switch;
        this.activePopup = _Switch;
        if (_Switch)
        {
            // The text sits 15 units above centre at z 0.7, against 0.8 for the buttons and 0.9
            // for the popup panel, so the popup layers keep separate depths.
            this.MesgTrans.localPosition = new Vector3(((float)0), ((float)15), (float)0.7f);
        }
        else
        {
            this.MesgTrans.localPosition = new Vector3(((float)0), ((float)10000), (float)0.7f);
        }
        return false;
    }

    public virtual void Create_Object()
    {
        // Each quad below follows the same steps: a new object with a mesh filter and renderer on
        // layer 8, parented here, given the plane_s mesh, hidden, textured, rotated by (90, 180,
        // 0), then positioned and sized on its local x and z while y stays 1.
        MeshFilter HomeIcon_Filer = null;
        Mesh HomeIcon_Mesh = null;
        this.HomeIcon = new GameObject();
        this.HomeIcon.AddComponent(typeof(MeshFilter));
        this.HomeIcon.AddComponent(typeof(MeshRenderer));
        this.HomeIcon.name = "HomeIcon";
        this.HomeIcon.layer = 8;
        this.HomeIcon.transform.parent = this.transform;
        HomeIcon_Filer = (MeshFilter)this.HomeIcon.GetComponent(typeof(MeshFilter));
        // Resources.Load returns null when the path is missing, and the "as Mesh" cast then leaves
        // the filter without a mesh.
        HomeIcon_Filer.mesh = Resources.Load("plane_s", typeof(Mesh)) as Mesh;
        this.HomeIconRender = (MeshRenderer)this.HomeIcon.GetComponent(typeof(MeshRenderer));
        // The quads are created hidden and only appear once Update_MenuRenderState(true) is
        // called.
        this.HomeIconRender.renderer.enabled = false;
        this.HomeIconRender.renderer.material.mainTexture = (Texture2D)Resources.Load("gui/stage/icon_Home", typeof(Texture2D));
        this.HomeIconRender.renderer.material.shader = Shader.Find("Baked Vertex Lighting/Baked Vertex Cutout No Culling 2");
        Transform HomeIcon_Trans = this.HomeIcon.transform;
        this.HomeIconTrans = this.HomeIcon.transform;
        Quaternion q = new Quaternion();
        q.eulerAngles = new Vector3(((float)90), ((float)180), ((float)0));
        HomeIcon_Trans.localRotation = q;
        // Start does not set the animated icon positions, so each icon is placed wherever that
        // field already stands until the opening slide moves it.
        HomeIcon_Trans.localPosition = this.HomeIcon_Pos;
        // An 80-point icon, for example 160 by 160 units at a scale of 2.
        HomeIcon_Trans.localScale = new Vector3(80 * this.fIPadSacle, ((float)1), 80 * this.fIPadSacle);
        MeshFilter MenuIcon_Filter = null;
        Mesh MenuIcon_Mesh = null;
        this.MenuIcon = new GameObject();
        this.MenuIcon.AddComponent(typeof(MeshFilter));
        this.MenuIcon.AddComponent(typeof(MeshRenderer));
        this.MenuIcon.name = "MenuIcon";
        this.MenuIcon.layer = 8;
        this.MenuIcon.transform.parent = this.transform;
        MenuIcon_Filter = (MeshFilter)this.MenuIcon.GetComponent(typeof(MeshFilter));
        MenuIcon_Filter.mesh = Resources.Load("plane_s", typeof(Mesh)) as Mesh;
        this.MenuIconRender = (MeshRenderer)this.MenuIcon.GetComponent(typeof(MeshRenderer));
        this.MenuIconRender.renderer.enabled = false;
        this.MenuIconRender.renderer.material.mainTexture = (Texture2D)Resources.Load("gui/stage/icon_Select", typeof(Texture2D));
        this.MenuIconRender.renderer.material.shader = Shader.Find("Baked Vertex Lighting/Baked Vertex Cutout No Culling 2");
        Transform MenuIcon_Trans = this.MenuIcon.transform;
        this.MenuIconTrans = this.MenuIcon.transform;
        Quaternion q2 = new Quaternion();
        q2.eulerAngles = new Vector3(((float)90), ((float)180), ((float)0));
        MenuIcon_Trans.localRotation = q2;
        MenuIcon_Trans.localPosition = this.MenuIcon_Pos;
        MenuIcon_Trans.localScale = new Vector3(80 * this.fIPadSacle, ((float)1), 80 * this.fIPadSacle);
        MeshFilter RetryIcon_Filter = null;
        Mesh RetryIcon_Mesh = null;
        this.RetryIcon = new GameObject();
        this.RetryIcon.AddComponent(typeof(MeshFilter));
        this.RetryIcon.AddComponent(typeof(MeshRenderer));
        this.RetryIcon.name = "RetryIcon";
        this.RetryIcon.layer = 8;
        this.RetryIcon.transform.parent = this.transform;
        RetryIcon_Filter = (MeshFilter)this.RetryIcon.GetComponent(typeof(MeshFilter));
        RetryIcon_Filter.mesh = Resources.Load("plane_s", typeof(Mesh)) as Mesh;
        this.RetryIconRender = (MeshRenderer)this.RetryIcon.GetComponent(typeof(MeshRenderer));
        this.RetryIconRender.renderer.enabled = false;
        this.RetryIconRender.renderer.material.mainTexture = (Texture2D)Resources.Load("gui/stage/icon_Retry", typeof(Texture2D));
        this.RetryIconRender.renderer.material.shader = Shader.Find("Baked Vertex Lighting/Baked Vertex Cutout No Culling 2");
        Transform RetryIcon_Trans = this.RetryIcon.transform;
        this.RetryIconTrans = this.RetryIcon.transform;
        Quaternion q3 = new Quaternion();
        q3.eulerAngles = new Vector3(((float)90), ((float)180), ((float)0));
        RetryIcon_Trans.localRotation = q3;
        RetryIcon_Trans.localPosition = this.RetryIcon_Pos;
        RetryIcon_Trans.localScale = new Vector3(80 * this.fIPadSacle, ((float)1), 80 * this.fIPadSacle);
        MeshFilter PlayIcon_Filter = null;
        Mesh PlayIcon_Mesh = null;
        this.PlayIcon = new GameObject();
        this.PlayIcon.AddComponent(typeof(MeshFilter));
        this.PlayIcon.AddComponent(typeof(MeshRenderer));
        this.PlayIcon.name = "PlayIcon";
        this.PlayIcon.layer = 8;
        this.PlayIcon.transform.parent = this.transform;
        PlayIcon_Filter = (MeshFilter)this.PlayIcon.GetComponent(typeof(MeshFilter));
        PlayIcon_Filter.mesh = Resources.Load("plane_s", typeof(Mesh)) as Mesh;
        this.PlayIconRender = (MeshRenderer)this.PlayIcon.GetComponent(typeof(MeshRenderer));
        this.PlayIconRender.renderer.enabled = false;
        this.PlayIconRender.renderer.material.mainTexture = (Texture2D)Resources.Load("gui/stage/icon_Cancle", typeof(Texture2D));
        this.PlayIconRender.renderer.material.shader = Shader.Find("Baked Vertex Lighting/Baked Vertex Cutout No Culling 2");
        Transform PlayIcon_Trans = this.PlayIcon.transform;
        this.PlayIconTrans = this.PlayIcon.transform;
        Quaternion q4 = new Quaternion();
        q4.eulerAngles = new Vector3(((float)90), ((float)180), ((float)0));
        PlayIcon_Trans.localRotation = q4;
        PlayIcon_Trans.localPosition = this.PlayIcon_Pos;
        PlayIcon_Trans.localScale = new Vector3(80 * this.fIPadSacle, ((float)1), 80 * this.fIPadSacle);
        MeshFilter HomeBG_Filer = null;
        Mesh HomeBG_Mesh = null;
        this.HomeBG = new GameObject();
        this.HomeBG.AddComponent(typeof(MeshFilter));
        this.HomeBG.AddComponent(typeof(MeshRenderer));
        this.HomeBG.name = "HomeBG";
        this.HomeBG.layer = 8;
        this.HomeBG.transform.parent = this.transform;
        HomeBG_Filer = (MeshFilter)this.HomeBG.GetComponent(typeof(MeshFilter));
        HomeBG_Filer.mesh = Resources.Load("plane_s", typeof(Mesh)) as Mesh;
        this.HomeBGRender = (MeshRenderer)this.HomeBG.GetComponent(typeof(MeshRenderer));
        this.HomeBGRender.renderer.enabled = false;
        this.HomeBGRender.renderer.material.mainTexture = (Texture2D)Resources.Load("tutorial/image/Black_mask_40", typeof(Texture2D));
        this.HomeBGRender.renderer.material.shader = Shader.Find("Baked Vertex Lighting/Baked Vertex Cutout No Culling 2");
        Transform HomeBG_Trans = this.HomeBG.transform;
        this.HomeBGTrans = this.HomeBG.transform;
        Quaternion q5 = new Quaternion();
        q5.eulerAngles = new Vector3(((float)90), ((float)180), ((float)0));
        HomeBG_Trans.localRotation = q5;
        HomeBG_Trans.localPosition = this.HomeBG_Pos;
        // Each panel covers a quarter of the screen including its letterbox margin. At 1136 by 640
        // it is 240 × 2 + 88 = 568 by 160 × 2 + 0 = 320, exactly half of each axis; at 1024 by 768
        // it is 512 by 341.3 + 42.67 = 384.
        HomeBG_Trans.localScale = new Vector3(240 * this.fIPadSacle + this.Resolution_Pos.x, ((float)1), 160 * this.fIPadSacle + this.Resolution_Pos.y);
        MeshFilter MenuBG_Filer = null;
        Mesh MenuBG_Mesh = null;
        this.MenuBG = new GameObject();
        this.MenuBG.AddComponent(typeof(MeshFilter));
        this.MenuBG.AddComponent(typeof(MeshRenderer));
        this.MenuBG.name = "MenuBG";
        this.MenuBG.layer = 8;
        this.MenuBG.transform.parent = this.transform;
        MenuBG_Filer = (MeshFilter)this.MenuBG.GetComponent(typeof(MeshFilter));
        MenuBG_Filer.mesh = Resources.Load("plane_s", typeof(Mesh)) as Mesh;
        this.MenuBGRender = (MeshRenderer)this.MenuBG.GetComponent(typeof(MeshRenderer));
        this.MenuBGRender.renderer.enabled = false;
        this.MenuBGRender.renderer.material.mainTexture = (Texture2D)Resources.Load("tutorial/image/Black_mask_40", typeof(Texture2D));
        this.MenuBGRender.renderer.material.shader = Shader.Find("Baked Vertex Lighting/Baked Vertex Cutout No Culling 2");
        Transform MenuBG_Trans = this.MenuBG.transform;
        this.MenuBGTrans = this.MenuBG.transform;
        Quaternion q6 = new Quaternion();
        q6.eulerAngles = new Vector3(((float)90), ((float)180), ((float)0));
        MenuBG_Trans.localRotation = q6;
        MenuBG_Trans.localPosition = this.MenuBG_Pos;
        MenuBG_Trans.localScale = new Vector3(240 * this.fIPadSacle + this.Resolution_Pos.x, ((float)1), 160 * this.fIPadSacle + this.Resolution_Pos.y);
        MeshFilter RetryBG_Filer = null;
        Mesh RetryBG_Mesh = null;
        this.RetryBG = new GameObject();
        this.RetryBG.AddComponent(typeof(MeshFilter));
        this.RetryBG.AddComponent(typeof(MeshRenderer));
        this.RetryBG.name = "RetryBG";
        this.RetryBG.layer = 8;
        this.RetryBG.transform.parent = this.transform;
        RetryBG_Filer = (MeshFilter)this.RetryBG.GetComponent(typeof(MeshFilter));
        RetryBG_Filer.mesh = Resources.Load("plane_s", typeof(Mesh)) as Mesh;
        this.RetryBGRender = (MeshRenderer)this.RetryBG.GetComponent(typeof(MeshRenderer));
        this.RetryBGRender.renderer.enabled = false;
        this.RetryBGRender.renderer.material.mainTexture = (Texture2D)Resources.Load("tutorial/image/Black_mask_40", typeof(Texture2D));
        this.RetryBGRender.renderer.material.shader = Shader.Find("Baked Vertex Lighting/Baked Vertex Cutout No Culling 2");
        Transform RetryBG_Trans = this.RetryBG.transform;
        this.RetryBGTrans = this.RetryBG.transform;
        Quaternion q7 = new Quaternion();
        q7.eulerAngles = new Vector3(((float)90), ((float)180), ((float)0));
        RetryBG_Trans.localRotation = q7;
        RetryBG_Trans.localPosition = this.RetryBG_Pos;
        RetryBG_Trans.localScale = new Vector3(240 * this.fIPadSacle + this.Resolution_Pos.x, ((float)1), 160 * this.fIPadSacle + this.Resolution_Pos.y);
        MeshFilter PlayBG_Filer = null;
        Mesh PlayBG_Mesh = null;
        this.PlayBG = new GameObject();
        this.PlayBG.AddComponent(typeof(MeshFilter));
        this.PlayBG.AddComponent(typeof(MeshRenderer));
        this.PlayBG.name = "PlayBG";
        this.PlayBG.layer = 8;
        this.PlayBG.transform.parent = this.transform;
        PlayBG_Filer = (MeshFilter)this.PlayBG.GetComponent(typeof(MeshFilter));
        PlayBG_Filer.mesh = Resources.Load("plane_s", typeof(Mesh)) as Mesh;
        this.PlayBGRender = (MeshRenderer)this.PlayBG.GetComponent(typeof(MeshRenderer));
        this.PlayBGRender.renderer.enabled = false;
        this.PlayBGRender.renderer.material.mainTexture = (Texture2D)Resources.Load("tutorial/image/Black_mask_40", typeof(Texture2D));
        this.PlayBGRender.renderer.material.shader = Shader.Find("Baked Vertex Lighting/Baked Vertex Cutout No Culling 2");
        Transform PlayBG_Trans = this.PlayBG.transform;
        this.PlayBGTrans = this.PlayBG.transform;
        Quaternion q8 = new Quaternion();
        q8.eulerAngles = new Vector3(((float)90), ((float)180), ((float)0));
        // Unlike the quads above, this one is set up through the cached field, which holds the
        // same transform.
        this.PlayBGTrans.localRotation = q8;
        this.PlayBGTrans.localPosition = this.PlayBG_Pos;
        this.PlayBGTrans.localScale = new Vector3(240 * this.fIPadSacle + this.Resolution_Pos.x, ((float)1), 160 * this.fIPadSacle + this.Resolution_Pos.y);
        MeshFilter MesgBG_Filter = null;
        Mesh MesgBG_Mesh = null;
        this.MesgBG = new GameObject();
        this.MesgBG.AddComponent(typeof(MeshFilter));
        this.MesgBG.AddComponent(typeof(MeshRenderer));
        this.MesgBG.name = "MesgBG";
        this.MesgBG.layer = 8;
        this.MesgBG.transform.parent = this.transform;
        MesgBG_Filter = (MeshFilter)this.MesgBG.GetComponent(typeof(MeshFilter));
        MesgBG_Filter.mesh = Resources.Load("plane_s", typeof(Mesh)) as Mesh;
        this.MesgBGTrans = this.MesgBG.transform;
        this.MesgBGRender = (MeshRenderer)this.MesgBG.GetComponent(typeof(MeshRenderer));
        this.MesgBGTrans.renderer.enabled = false;
        this.MesgBGTrans.renderer.material.mainTexture = (Texture2D)Resources.Load("gui/common/Popup", typeof(Texture2D));
        this.MesgBGTrans.renderer.material.shader = Shader.Find("Baked Vertex Lighting/Baked Vertex Cutout No Culling 2");
        Quaternion q9 = new Quaternion();
        q9.eulerAngles = new Vector3(((float)90), ((float)180), ((float)0));
        this.MesgBGTrans.localRotation = q9;
        // The popup panel is centred at z 0.9 and sized 300 by 120 points.
        this.MesgBGTrans.localPosition = new Vector3(((float)0), ((float)0), (float)0.9f);
        this.MesgBGTrans.localScale = new Vector3(300 * this.fIPadSacle, ((float)1), 120 * this.fIPadSacle);
        MeshFilter YesObj_Filter = null;
        Mesh YesObj_Mesh = null;
        this.YesObj = new GameObject();
        this.YesObj.AddComponent(typeof(MeshFilter));
        this.YesObj.AddComponent(typeof(MeshRenderer));
        this.YesObj.name = "YesObj";
        this.YesObj.layer = 8;
        this.YesObj.transform.parent = this.transform;
        YesObj_Filter = (MeshFilter)this.YesObj.GetComponent(typeof(MeshFilter));
        YesObj_Filter.mesh = Resources.Load("plane_s", typeof(Mesh)) as Mesh;
        this.YesTrans = this.YesObj.transform;
        this.YesRender = (MeshRenderer)this.YesObj.GetComponent(typeof(MeshRenderer));
        this.YesRender.enabled = false;
        this.YesRender.material.mainTexture = (Texture2D)Resources.Load("gui/common/yes1", typeof(Texture2D));
        this.YesRender.material.shader = Shader.Find("Baked Vertex Lighting/Baked Vertex Cutout No Culling 2");
        Quaternion q10 = new Quaternion();
        q10.eulerAngles = new Vector3(((float)90), ((float)180), ((float)0));
        this.YesTrans.localRotation = q10;
        // Yes sits 53 points right of and 31 points below the popup centre, and No sits 58 points
        // left at the same height; at a scale of 2 these are x = 106 and x = -116 at y = -62.
        this.YesTrans.localPosition = new Vector3(53 * this.fIPadSacle, (-31) * this.fIPadSacle, (float)0.8f);
        this.YesTrans.localScale = new Vector3(28 * this.fIPadSacle, ((float)1), 28 * this.fIPadSacle);
        MeshFilter NoObj_Filter = null;
        Mesh NoObj_Mesh = null;
        this.NoObj = new GameObject();
        this.NoObj.AddComponent(typeof(MeshFilter));
        this.NoObj.AddComponent(typeof(MeshRenderer));
        this.NoObj.name = "NoObj";
        this.NoObj.layer = 8;
        this.NoObj.transform.parent = this.transform;
        NoObj_Filter = (MeshFilter)this.NoObj.GetComponent(typeof(MeshFilter));
        NoObj_Filter.mesh = Resources.Load("plane_s", typeof(Mesh)) as Mesh;
        this.NoTrans = this.NoObj.transform;
        this.NoRender = (MeshRenderer)this.NoObj.GetComponent(typeof(MeshRenderer));
        this.NoRender.enabled = false;
        this.NoRender.material.mainTexture = (Texture2D)Resources.Load("gui/common/no1", typeof(Texture2D));
        this.NoRender.material.shader = Shader.Find("Baked Vertex Lighting/Baked Vertex Cutout No Culling 2");
        Quaternion q11 = new Quaternion();
        q11.eulerAngles = new Vector3(((float)90), ((float)180), ((float)0));
        this.NoTrans.localRotation = q11;
        this.NoTrans.localPosition = new Vector3((-58) * this.fIPadSacle, (-31) * this.fIPadSacle, (float)0.8f);
        this.NoTrans.localScale = new Vector3(28 * this.fIPadSacle, ((float)1), 28 * this.fIPadSacle);
        this.Mesg = new GameObject();
        this.Mesg.name = "Mesg";
        this.Mesg.layer = 8;
        this.Mesg.transform.parent = this.transform;
        this.MesgTrans = this.Mesg.transform;
        // The text component is added and fetched by its type name, so the SysFontText type must
        // exist under exactly that name.
        this.Mesg.AddComponent("SysFontText");
        this.MesgText = this.Mesg.GetComponent("SysFontText") as SysFontText;
        this.MesgText.Alignment = SysFont.Alignment.Center;
        // The text starts far above the screen and stays there until the popup is shown.
        this.MesgTrans.localPosition = new Vector3(((float)0), ((float)100000), (float)0.7f);
        // The float-to-int casts truncate, so at a scale of 2.133 the font size is 34 and the
        // width limit is 603 pixels.
        this.MesgText.FontSize = (int)(((float)(16 * this.fIPadSacle)));
        this.MesgText.MaxWidthPixels = (int)((283 * this.fIPadSacle));
        // Sets the initial text; this needs MesgText, so it must come after the text component is
        // created.
        this.Update_Message(1);
        return;
    }
}

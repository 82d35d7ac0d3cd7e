/*
 * Builds a warning panel for stages 9 through 12 that describes one special enemy, with text in
 * the chosen language. Start sizes the layout from the screen, reads the current stage, and for
 * those four stages fills the enemy sprite settings, builds child quads and SysFontText labels,
 * then writes their text; any other stage disables the component. The quads are built with
 * renderers off and the labels parked far off at y 100000, so the panel stays hidden until
 * Renderer_Update reveals it. Delete_Object tears everything down.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityScript.Lang;
using Object = UnityEngine.Object;

[Serializable]
public class enemyTip : MonoBehaviour
{
    /// <summary>
    /// The four quad fields are replaced by new GameObjects in CreateO_bject, so inspector values
    /// do not survive Start for stages 9 to 12.
    /// </summary>
    public GameObject CautionBar;

    public GameObject CautionBg;

    public GameObject EnemyTx;

    public GameObject Cancle;

    /// <summary>
    /// Offset and Tilling become the EnemyTx material's texture offset and scale, which pick one
    /// sub-rectangle of the sprite texture.
    /// </summary>
    public Vector2 Offset;

    public Vector2 Tilling;

    /// <summary>
    /// Scale and Pos are EnemyTx's local scale and position, with fIPadSacle already applied by
    /// EnemyData_Update.
    /// </summary>
    public Vector3 Scale;

    public Vector3 Pos;

    public stageControl stage_control;

    public int nNowStage;

    public GameObject Msg_Title;

    public Transform Msg_TitleTrans;

    public SysFontText Msg_Title_Text;

    public GameObject Msg_SubTitle;

    public Transform Msg_SubTitleTrans;

    public SysFontText Msg_SubTitle_Text;

    public GameObject Msg_Content;

    public Transform Msg_ContentTrans;

    public SysFontText Msg_Content_Text;

    /// <summary>
    /// Multiplier from the 480x320 layout units used throughout to screen pixels; every size and
    /// position below depends on it, so Update_Resolution must run before anything is built.
    /// </summary>
    public float fIPadSacle;

    /// <summary>
    /// Margin in pixels that centers the scaled 480x320 area on screen; only one of x or y is ever
    /// non-zero.
    /// </summary>
    public Vector2 Resolution_Pos;

    /// <summary>
    /// Set to true when the screen is wider than 480 pixels; nothing here sets it back to false.
    /// </summary>
    public bool bIsPad;

    /// <summary>
    /// The stage bounds are exclusive, so only 9, 10, 11 and 12 get a panel. EnemyData_Update must
    /// come before CreateO_bject, which reads Pos and Scale, and Update_Text must come last because
    /// it writes into the labels CreateO_bject creates.
    /// </summary>
    public virtual void Start()
    {
        Update_Resolution();
        Stage_Update();
        if (nNowStage > 8 && nNowStage < 13)
        {
            EnemyData_Update();
            CreateO_bject();
            Update_Text();
        }
        else
            ((Behaviour)this).enabled = false;
    }

    /// <summary>
    /// Fits a 480x320 layout to the screen while keeping its aspect ratio. It first scales by
    /// width; if the scaled height fits, the spare height is split top and bottom. Otherwise it
    /// scales by height and splits the spare width. Example: 1024x768 gives 2.133, height 682.7
    /// fits, y margin 42.7. For 1136x640: 2.367 gives height 757 &gt; 640, so the scale becomes 2,
    /// width 960, x margin 88.
    /// </summary>
    public virtual void Update_Resolution()
    {
        float num;
        num = default(float);
        if (Screen.width > 480)
            bIsPad = true;
        fIPadSacle = UnityBuiltins.parseInt(Screen.width) / 480f;
        num = 320 * fIPadSacle;
        if (num <= UnityBuiltins.parseInt(Screen.height))
        {
            Resolution_Pos.y = (Screen.height - num) / 2;
            Resolution_Pos.x = 0;
        }
        else
        {
            // Height is the limiting side here, so the width-based scale is replaced before the
            // side margins are computed.
            fIPadSacle = Screen.height / 320f;
            num = 480f * fIPadSacle;
            Resolution_Pos.x = (UnityBuiltins.parseInt(Screen.width) - num) / 2f;
            Resolution_Pos.y = 0;
        }
    }

    /// <summary>
    /// ChallengeMod equal to 0 takes the stage from NowStage; any other value takes it from
    /// ChallengeStage.
    /// </summary>
    public virtual void Stage_Update()
    {
        if (BinaryPref.GetInt("ChallengeMod") == 0)
            nNowStage = BinaryPref.GetInt("NowStage");
        else
            nNowStage = BinaryPref.GetInt("ChallengeStage");
    }

    /// <summary>
    /// Only stages 9 to 12 are matched, and any other stage leaves the four fields untouched. Scale
    /// keeps y at 1 and sizes through x and z, like every quad in CreateO_bject. Example at scale 2
    /// for stage 9: Scale (200, 1, 320), Pos (-260, -18, 0.9).
    /// </summary>
    public virtual void EnemyData_Update()
    {
        if (nNowStage == 9)
        {
            Offset = new Vector2(0, 0.83f);
            Tilling = new Vector2(0.1f, 0.166f);
            Scale = new Vector3(100 * fIPadSacle, 1, 160 * fIPadSacle);
            Pos = new Vector3(-130 * fIPadSacle, -9 * fIPadSacle, 0.9f);
        }
        else if (nNowStage == 10)
        {
            // Stages 10 and 11 share this offset but differ in tiling width and quad size, and
            // stage 10 reads a different texture in CreateO_bject.
            Offset = new Vector2(0.6f, 0.33f);
            Tilling = new Vector2(0.14f, 0.166f);
            Scale = new Vector3(150 * fIPadSacle, 1, 120 * fIPadSacle);
            Pos = new Vector3(-120 * fIPadSacle, -20 * fIPadSacle, 0.9f);
        }
        else if (nNowStage == 11)
        {
            Offset = new Vector2(0.6f, 0.33f);
            Tilling = new Vector2(0.1f, 0.166f);
            Scale = new Vector3(100 * fIPadSacle, 1, 160 * fIPadSacle);
            Pos = new Vector3(-110 * fIPadSacle, -20 * fIPadSacle, 0.9f);
        }
        else if (nNowStage == 12)
        {
            Offset = new Vector2(0.5f, 0.83f);
            Tilling = new Vector2(0.1f, 0.166f);
            Scale = new Vector3(100 * fIPadSacle, 1, 160 * fIPadSacle);
            Pos = new Vector3(-110 * fIPadSacle, -22 * fIPadSacle, 0.9f);
        }
    }

    /// <summary>
    /// The Language preference picks one branch. An unknown language sets no text at all. A known
    /// language with a stage outside 9 to 12 sets only the title.
    /// </summary>
    public virtual void Update_Text()
    {
        if (PlayerPrefs.GetString("Language") == "english")
        {
            Msg_Title_Text.Text = "WARNING";
            // Subtitle and body depend on the stage; each body text says which attacks can hurt,
            // or how to handle, that enemy.
            int num = nNowStage;
            if (num == 9)
            {
                Msg_SubTitle_Text.Text = "Zombie Dog";
                Msg_Content_Text.Text =
                    "Damage can be inflicted only by\n \"melee attack (punch, kick)\" and  \"a special attack\".";
            }
            else if (num == 10)
            {
                Msg_SubTitle_Text.Text = "Zombie Bird";
                Msg_Content_Text.Text =
                    "Damage can be inflicted only bylong-distance attack(gun, shotgun, machine gun) and a special attack.";
            }
            else if (num == 11)
            {
                Msg_SubTitle_Text.Text = "Shield Zombie";
                Msg_Content_Text.Text = "Enemy\'s guard can be deactivated by \"shotgun\".";
            }
            else if (num == 12)
            {
                Msg_SubTitle_Text.Text = "Bomb Zombie";
                Msg_Content_Text.Text =
                    "Zombies attempt a suicide bomb attack upon death. Attack and eliminate from a long distance.";
            }
        }
        else if (PlayerPrefs.GetString("Language") == "korean")
        {
            // Korean branch, with the same stage-to-text mapping as the English one.
            Msg_Title_Text.Text = "   경    고";
            int num2 = nNowStage;
            if (num2 == 9)
            {
                Msg_SubTitle_Text.Text = "좀 비 견";
                Msg_Content_Text.Text =
                    "\"근접공격(펀치, 킥)\"과 \"특수공격\"을 통해서만 피해를 줄 수 있습니다";
            }
            else if (num2 == 10)
            {
                Msg_SubTitle_Text.Text = "좀 비 새";
                Msg_Content_Text.Text =
                    "\"원거리공격(권총,샷건,기관총)\"과  \"특수공격\"를 통해서만피해를 줄 수 있습니다.";
            }
            else if (num2 == 11)
            {
                Msg_SubTitle_Text.Text = "방 패 좀 비";
                Msg_Content_Text.Text = "\"샷건\"으로 적의 방어를 해제할 수 있습니다.";
            }
            else if (num2 == 12)
            {
                Msg_SubTitle_Text.Text = "폭 탄 좀 비";
                Msg_Content_Text.Text =
                    "죽을때 자폭공격을 합니다 멀리서 원거리 공격으로 제거하세요.";
            }
        }
        else if (PlayerPrefs.GetString("Language") == "japanese")
        {
            // Japanese branch, with the same stage-to-text mapping.
            Msg_Title_Text.Text = "   警     告";
            int num3 = nNowStage;
            if (num3 == 9)
            {
                Msg_SubTitle_Text.Text = "ゾンビ犬";
                Msg_Content_Text.Text =
                    "接近攻撃（パンチ、キック）と特殊攻撃のみで、ダメージを与えることが出来ます。";
            }
            else if (num3 == 10)
            {
                Msg_SubTitle_Text.Text = "ゾンビ鳥";
                Msg_Content_Text.Text =
                    "遠距離攻撃(拳銃、ショットガン、マシンガン)と特殊攻撃のみで、ダメージを与えることが出来ます";
            }
            else if (num3 == 11)
            {
                Msg_SubTitle_Text.Text = "盾ゾンビ";
                Msg_Content_Text.Text = "ショットガンで敵の防御を解除出来ます。";
            }
            else if (num3 == 12)
            {
                Msg_SubTitle_Text.Text = "爆弾ゾンビcc";
                Msg_Content_Text.Text = "死ぬ時に自爆攻撃をします。離れて攻撃して下さい。";
            }
        }
    }

    /// <summary>
    /// Reveals the panel by turning on the four quad renderers that CreateO_bject left off. It also
    /// moves the labels from their parking spot into place, so it only works after CreateO_bject
    /// has run.
    /// </summary>
    public virtual void Renderer_Update()
    {
        MeshRenderer meshRenderer;
        meshRenderer = null;
        meshRenderer = (MeshRenderer)
            CautionBar.GetComponent(typeof(MeshRenderer));
        ((Component)meshRenderer).renderer.enabled = true;
        meshRenderer = (MeshRenderer)
            CautionBg.GetComponent(typeof(MeshRenderer));
        ((Component)meshRenderer).renderer.enabled = true;
        meshRenderer = (MeshRenderer)
            EnemyTx.GetComponent(typeof(MeshRenderer));
        ((Component)meshRenderer).renderer.enabled = true;
        meshRenderer = (MeshRenderer)
            Cancle.GetComponent(typeof(MeshRenderer));
        ((Component)meshRenderer).renderer.enabled = true;
        // Example at scale 2: title at (0, 140), subtitle at (140, 60), content at (140, -60), all
        // at z 0.9.
        Msg_TitleTrans.localPosition = new Vector3(0, 70 * fIPadSacle, 0.9f);
        Msg_SubTitleTrans.localPosition = new Vector3(70 * fIPadSacle, 30 * fIPadSacle, 0.9f);
        Msg_ContentTrans.localPosition = new Vector3(70 * fIPadSacle, -30 * fIPadSacle, 0.9f);
    }

    /// <summary>
    /// Builds four quads from the plane_s mesh and three SysFontText labels. All are children of
    /// this object on layer 8, and all are sized by fIPadSacle. Every quad uses rotation (90, 180,
    /// 0) and the Particles/Alpha Blended shader, and starts with its renderer disabled.
    /// </summary>
    public virtual void CreateO_bject()
    {
        MeshFilter meshFilter;
        meshFilter = null;
        MeshRenderer meshRenderer;
        meshRenderer = null;
        Transform transform;
        transform = null;
        Quaternion quaternion;
        quaternion = default(Quaternion);
        CautionBar = new GameObject();
        ((Object)CautionBar).name = "CautionBar";
        CautionBar.layer = 8;
        // Parenting comes first so the local position, rotation and scale set below are relative
        // to this object.
        CautionBar.transform.parent = ((Component)this).transform;
        CautionBar.AddComponent(typeof(MeshFilter));
        CautionBar.AddComponent(typeof(MeshRenderer));
        meshFilter = (MeshFilter)
            CautionBar.GetComponent(typeof(MeshFilter));
        meshFilter.mesh = (object)(Mesh)
            Resources.Load("plane_s", typeof(Mesh)) as Mesh;
        meshRenderer = (MeshRenderer)
            CautionBar.GetComponent(typeof(MeshRenderer));
        ((Component)meshRenderer).renderer.enabled = false;
        ((Component)meshRenderer).renderer.material.mainTexture = (Texture)(object)
            Resources.Load("tutorial/image/caution_bar",
                typeof(Texture2D)) as Texture2D;
        ((Component)meshRenderer).renderer.material.shader = Shader.Find("Particles/Alpha Blended");
        transform = CautionBar.transform;
        // The same quaternion variable is reused for each quad; setting eulerAngles again gives
        // the same rotation every time.
        quaternion.eulerAngles = new Vector3(90, 180, 0);
        transform.localRotation = quaternion;
        // The bar sits at z 1, while the enemy, button and labels use 0.9 or 0.7, which separates
        // their depths along z.
        transform.localPosition = new Vector3(0, 70 * fIPadSacle, 1);
        transform.localScale = new Vector3(396 * fIPadSacle, 1, 25 * fIPadSacle);
        CautionBg = new GameObject();
        ((Object)CautionBg).name = "CautionBg";
        CautionBg.transform.parent = ((Component)this).transform;
        CautionBg.layer = 8;
        CautionBg.AddComponent(typeof(MeshFilter));
        CautionBg.AddComponent(typeof(MeshRenderer));
        meshFilter = (MeshFilter)
            CautionBg.GetComponent(typeof(MeshFilter));
        meshFilter.mesh = (object)(Mesh)
            Resources.Load("plane_s", typeof(Mesh)) as Mesh;
        meshRenderer = (MeshRenderer)
            CautionBg.GetComponent(typeof(MeshRenderer));
        ((Component)meshRenderer).renderer.enabled = false;
        ((Component)meshRenderer).renderer.material.mainTexture = (Texture)(object)
            Resources.Load("tutorial/image/caution_bg", typeof(Texture2D)) as Texture2D;
        ((Component)meshRenderer).renderer.material.shader = Shader.Find("Particles/Alpha Blended");
        transform = CautionBg.transform;
        quaternion.eulerAngles = new Vector3(90, 180, 0);
        transform.localRotation = quaternion;
        transform.localPosition = new Vector3(0, 0, 1);
        // Background spans 401x214 layout units centered on this object; at scale 2 that is
        // 802x428.
        transform.localScale = new Vector3(401 * fIPadSacle, 1, 214 * fIPadSacle);
        EnemyTx = new GameObject();
        ((Object)EnemyTx).name = "EnemyTx";
        EnemyTx.transform.parent = ((Component)this).transform;
        EnemyTx.layer = 8;
        EnemyTx.AddComponent(typeof(MeshFilter));
        EnemyTx.AddComponent(typeof(MeshRenderer));
        meshFilter = (MeshFilter)
            EnemyTx.GetComponent(typeof(MeshFilter));
        meshFilter.mesh = (object)(Mesh)
            Resources.Load("plane_s", typeof(Mesh)) as Mesh;
        meshRenderer = (MeshRenderer)
            EnemyTx.GetComponent(typeof(MeshRenderer));
        ((Component)meshRenderer).renderer.enabled = false;
        // Stage 10 loads sprite1_1, and stages 9, 11 and 12 load sprite1_2. The Offset and Tilling
        // values from EnemyData_Update index into whichever sheet is loaded.
        if (nNowStage == 10)
            ((Component)meshRenderer).renderer.material.mainTexture = (Texture)(object)
                Resources.Load("enemy/zombie/16bit_zombie_sprite1_1", typeof(Texture2D)) as Texture2D;
        else
            ((Component)meshRenderer).renderer.material.mainTexture = (Texture)(object)
                Resources.Load("enemy/zombie/16bit_zombie_sprite1_2", typeof(Texture2D)) as Texture2D;
        ((Component)meshRenderer).renderer.material.shader = Shader.Find("Particles/Alpha Blended");
        transform = EnemyTx.transform;
        quaternion.eulerAngles = new Vector3(90, 180, 0);
        transform.localRotation = quaternion;
        // Uses the stage values from EnemyData_Update; if it did not run, the default or inspector
        // values are used instead.
        transform.localPosition = Pos;
        transform.localScale = Scale;
        ((Component)meshRenderer).renderer.material.mainTextureOffset = Offset;
        ((Component)meshRenderer).renderer.material.mainTextureScale = Tilling;
        // Small square, 28 units per side, placed toward the lower right of the background at
        // (177, -85).
        Cancle = new GameObject();
        ((Object)Cancle).name = "Cancle";
        Cancle.transform.parent = ((Component)this).transform;
        Cancle.layer = 8;
        Cancle.AddComponent(typeof(MeshFilter));
        Cancle.AddComponent(typeof(MeshRenderer));
        meshFilter = (MeshFilter)
            Cancle.GetComponent(typeof(MeshFilter));
        meshFilter.mesh = (object)(Mesh)
            Resources.Load("plane_s", typeof(Mesh)) as Mesh;
        meshRenderer = (MeshRenderer)
            Cancle.GetComponent(typeof(MeshRenderer));
        ((Component)meshRenderer).renderer.enabled = false;
        ((Component)meshRenderer).renderer.material.mainTexture = (Texture)(object)
            Resources.Load("GUI/common/no1", typeof(Texture2D)) as Texture2D;
        ((Component)meshRenderer).renderer.material.shader = Shader.Find("Particles/Alpha Blended");
        transform = Cancle.transform;
        quaternion.eulerAngles = new Vector3(90, 180, 0);
        transform.localRotation = quaternion;
        transform.localPosition = new Vector3(177 * fIPadSacle, -85 * fIPadSacle, 0.9f);
        transform.localScale = new Vector3(28 * fIPadSacle, 1, 28 * fIPadSacle);
        // Each label is added by type name and fetched with as, so a missing SysFontText type
        // would leave the field null. Its y of 100000 keeps it off the layout until
        // Renderer_Update moves it.
        Msg_Title = new GameObject();
        ((Object)Msg_Title).name = "Msg_Title";
        Msg_Title.layer = 8;
        Msg_Title.transform.parent = ((Component)this).transform;
        Msg_TitleTrans = Msg_Title.transform;
        Msg_Title.AddComponent("SysFontText");
        Msg_Title_Text = Msg_Title.GetComponent("SysFontText") as SysFontText;
        Msg_TitleTrans.localPosition = new Vector3(0, 100000, 0.7f);
        // The cast truncates, so at scale 2.133 the size becomes 22 * 2.133 = 46.9, which
        // truncates to 46.
        Msg_Title_Text.FontSize = (int) (22 * fIPadSacle);
        Msg_Title_Text.MaxWidthPixels = (int) (200 * fIPadSacle);
        Msg_Title_Text.FontColor = Color.black;
        Msg_Title_Text.IsBold = true;
        Msg_SubTitle = new GameObject();
        ((Object)Msg_SubTitle).name = "Msg_SubTitle";
        Msg_SubTitle.layer = 8;
        Msg_SubTitle.transform.parent = ((Component)this).transform;
        Msg_SubTitleTrans = Msg_SubTitle.transform;
        Msg_SubTitle.AddComponent("SysFontText");
        Msg_SubTitle_Text = Msg_SubTitle.GetComponent("SysFontText") as SysFontText;
        Msg_SubTitleTrans.localPosition = new Vector3(0, 100000, 0.9f);
        Msg_SubTitle_Text.FontSize = (int) (22 * fIPadSacle);
        // Subtitle gets the widest wrap width, 283 units, and keeps the default color, unlike the
        // black title.
        Msg_SubTitle_Text.MaxWidthPixels = (int) (283 * fIPadSacle);
        Msg_SubTitle_Text.IsBold = true;
        Msg_Content = new GameObject();
        ((Object)Msg_Content).name = "Msg_Content";
        Msg_Content.layer = 8;
        Msg_Content.transform.parent = ((Component)this).transform;
        Msg_ContentTrans = Msg_Content.transform;
        Msg_Content.AddComponent("SysFontText");
        Msg_Content_Text = Msg_Content.GetComponent("SysFontText") as SysFontText;
        Msg_ContentTrans.localPosition = new Vector3(0, 100000, 0.9f);
        Msg_Content_Text.FontSize = (int) (16 * fIPadSacle);
        Msg_Content_Text.MaxWidthPixels = (int) (200 * fIPadSacle);
        // Only the body text is centered; the title and subtitle keep the component's default
        // alignment.
        Msg_Content_Text.Alignment = SysFont.Alignment.Center;
    }

    /// <summary>
    /// Destroys the four quads and then this GameObject. The labels are not destroyed one by one;
    /// they are children of this object and go with it. Unity's Destroy takes effect at the end of
    /// the frame, so the fields still refer to the objects until then.
    /// </summary>
    public virtual void Delete_Object()
    {
        Object.Destroy(CautionBar);
        Object.Destroy(CautionBg);
        Object.Destroy(EnemyTx);
        Object.Destroy(Cancle);
        Object.Destroy(((Component)this).gameObject);
    }

    public virtual void Update()
    {
    }
}

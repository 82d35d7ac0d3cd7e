/*
 * Plays a sprite-sheet animation of the hitman textures on a scene plane, with two gun quads posed
 * beside it. The constructor finds the plane and gun objects by scene path and caches their
 * transforms, renderers and materials. Update builds the list of AnimationCombo sequences from
 * file names and totals their sizes. Init picks the gun texture from the saved gun level and
 * rewinds playback. Play advances by elapsed level time, so it only makes progress when called
 * repeatedly: it pulses the tint while isMotal is set and, once the current frame's delay has
 * passed, applies that frame's scale, texture cell, position, time-scale effect and gun pose
 * through PlayEffect and gun_changer.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Combo
{
    #region properties
    [NonSerialized] private const string comboName = "gui/main_menu/option/combo/name/";
    [NonSerialized] private const float clock = 0.035f;

    /// <summary>
    /// Fetched from the main camera in the constructor; it stays null when that camera has no
    /// AudioPoolManager component.
    /// </summary>
    private AudioPoolManager audioPool;

    /// <summary>
    /// Level time after which Play may step the tint pulse again; starting at 0 makes the first
    /// step happen on the first Play call with isMotal set.
    /// </summary>
    private float dodgeTime = 0f;
    /// <summary>
    /// Four grey tints ordered light to dark (0.35, 0.2, 0.05, black), indexed by the dodgeIndex
    /// pulse in Play.
    /// </summary>
    private Color[] dodgeColorArray;


    /// <summary>
    /// One sequence per file name, built by Update; while it is null, Play only updates the tint
    /// and returns.
    /// </summary>
    public AnimationCombo[] animationComboArray = null;

    /// <summary>
    /// Level time of the last frame change, from which Play measures the next frame's delay. Init
    /// does not reset it, so after Init the first frame is timed from the previous change, or from
    /// level load when it is still 0.
    /// </summary>
    private float beforeTime = 0;
    /// <summary>
    /// Sum of every sequence's size, recomputed by Update; currentFullIndex wraps at it.
    /// </summary>
    public int size = 0;
    /// <summary>
    /// Seconds since the last frame change, refreshed on each Play call that gets past the null
    /// check.
    /// </summary>
    public float now;
    /// <summary>
    /// Frame position inside the current sequence.
    /// </summary>
    public int index;
    /// <summary>
    /// Frame position counted across all sequences, wrapped to 0 at size.
    /// </summary>
    public int currentFullIndex;
    /// <summary>
    /// Entry of animationComboArray being played; wrapped to 0 when it reaches the array length.
    /// </summary>
    public int currentArrayIndex;
    /// <summary>
    /// Gun texture suffix chosen by Init, from "n01" to "n30".
    /// </summary>
    public string my_gun_name;
    public Transform hitmanTransform;
    public Transform hitman_plan_Transform;
    public Renderer hitmanRenderer;
    public Material hitmanMaterial;
    /// <summary>
    /// Sheet textures; each frame's hitmanIndexArray entry picks one of them.
    /// </summary>
    public Texture2D[] hitman;
    /// <summary>
    /// Step of the tint pulse in Play: 0 to 3 walk down dodgeColorArray, 4 and 5 walk back up, and
    /// then it jumps to 1.
    /// </summary>
    public int dodgeIndex;
    /// <summary>
    /// When true, Play pulses the tint through dodgeColorArray; when false, it writes a flat 0.5
    /// grey on every call.
    /// </summary>
    public bool isMotal = false;

    /// <summary>
    /// Each gun has a mover that gun_changer positions and rotates, and an inner transform whose
    /// scale sizes and mirrors the quad.
    /// </summary>
    public Transform my_gun1, my_gun1_mover;
    public Material my_gun1_Material;
    public Renderer my_gun1_Renderer;

    public Transform my_gun2, my_gun2_mover;
    public Material my_gun2_Material;
    public Renderer my_gun2_Renderer;

    /// <summary>
    /// Gun tier derived by Init from the saved level, four levels per tier.
    /// </summary>
    public int gun_lv_int;
    /// <summary>
    /// Loaded by Init and assigned to both gun materials by every gun_changer pose.
    /// </summary>
    public Texture2D my_gun_img;
    /// <summary>
    /// Identity rotation; gun_changer resets each mover to it before a pose applies its own Rotate.
    /// </summary>
    public Quaternion rot_n = Quaternion.identity;
    public Quaternion rot_r = new Quaternion(-3.09081998847979e-008f, 0.707106828689575f, -0.707106888294220f, -3.09086210590559e-008f);
    public Quaternion rot_l = new Quaternion(-0.707106888294220f, -6.18172421181118e-008f, 6.18172512085108e-008f, -0.707106828689575f);
    #endregion

    /// <summary>
    /// The objects at these paths must exist when a Combo is created: GameObject.Find returns null
    /// for a path it cannot find, and the following .transform or .renderer access then throws.
    /// </summary>
    public Combo(Transform hitmanTransform, Texture2D[] hitman)
    {
        this.hitmanTransform = hitmanTransform;
        this.hitman = hitman;

        // Places and sizes the object two levels above hitmanTransform, so that transform must
        // have both a parent and a grandparent.
        hitmanTransform.parent.parent.position = new Vector3(-30, -120, -8f);
        hitmanTransform.parent.parent.localScale = new Vector3(200, 200, 1);

        audioPool = Camera.main.gameObject.GetComponent(typeof(AudioPoolManager)) as AudioPoolManager;

        hitman_plan_Transform = GameObject.Find("HitmanPanel/Rotation/base/Plane").transform;
        // In the scene named "stores" the plane goes on layer 11, so cameras and physics queries
        // that filter by layer treat it differently there.
        if (Application.loadedLevelName == "stores")
            hitman_plan_Transform.gameObject.layer = 11;



        // Same object as above, looked up again for its renderer; the renderer starts disabled,
        // and this material is the one Play retints and retextures.
        hitmanRenderer = GameObject.Find("HitmanPanel/Rotation/base/Plane").renderer;
        hitmanMaterial = hitmanRenderer.material;
        hitmanRenderer.enabled = false;


        dodgeColorArray = new Color[4];
        this.dodgeColorArray[0] = new Color(0.35f, 0.35f, 0.35f, 1);
        this.dodgeColorArray[1] = new Color(0.2f, 0.2f, 0.2f, 1);
        this.dodgeColorArray[2] = new Color(0.05f, 0.05f, 0.05f, 1);
        this.dodgeColorArray[3] = new Color(0, 0, 0, 1);

        // gun_changer moves the mover and scales the inner gun, so each gun's pose is composed
        // from both transforms cached here.
        my_gun1 = GameObject.Find("HitmanPanel/Rotation/base/gun1_mover/gun1").transform;
        my_gun1_mover = GameObject.Find("HitmanPanel/Rotation/base/gun1_mover").transform;
        my_gun1_Material = my_gun1.renderer.material;
        my_gun1_Renderer = my_gun1.renderer;
        my_gun2 = GameObject.Find("HitmanPanel/Rotation/base/gun2_mover/gun2").transform;
        my_gun2_mover = GameObject.Find("HitmanPanel/Rotation/base/gun2_mover").transform;
        my_gun2_Material = my_gun2.renderer.material;
        my_gun2_Renderer = my_gun2.renderer;
    }

    /// <summary>
    /// Rebuilds the sequence list from scratch; size is zeroed first so repeated calls do not add
    /// to an old total. For example, sequences of size 5 and 7 give size 12. Playback counters are
    /// not touched here, so calling Init afterwards rewinds to the first frame.
    /// </summary>
    public virtual void Update(string[] filenames)
    {
        size = 0;

        // The array length follows the file count, so an empty list gives a zero-length array and
        // size 0.
        animationComboArray = new AnimationCombo[filenames.Length];
        for (int i = 0; i < filenames.Length; i++)
        {
            // Each AnimationCombo is built from one file name and reports its own size, which is
            // added to the running total.
            AnimationCombo animationCombo = new AnimationCombo(filenames[i]);
            size += animationCombo.size;
            animationComboArray[i] = animationCombo;
        }
    }

    /// <summary>
    /// Only slow_ts0 (0.27), slow_x (2.5) and slow_t5 (1.2) change Time.timeScale; every other
    /// name, listed or not, does nothing. The new scale stays in force until something sets it
    /// again. Play times frames and the tint pulse with Time.timeSinceLevelLoad, which runs at the
    /// scaled rate, so the new scale also stretches or compresses that timing.
    /// </summary>
    public virtual void PlayEffect(string effect)
    {
        switch (effect)
        {
            case "slow_ts0": Time.timeScale = 0.27f; break;
            case "slow_ts2": break;
            case "slow_x": Time.timeScale = 2.5f; break;
            case "sb": break;
            case "mp": break;
            case "sbr": break;
            case "slow_ts25": break;
            case "slow_ts22": break;
            case "sbu": break;
            case "b": break;
            case "wb": break;
            case "k": break;
            case "slow_t3": break;
            case "slow_ts1_2": break;
            case "slow_t5": Time.timeScale = 1.2f; break;
            case "dps": break;
            default: break;
        }
    }

    /// <summary>
    /// Picks the gun texture from the saved level and rewinds the frame counters; dodgeIndex and
    /// beforeTime are left as they are.
    /// </summary>
    public virtual void Init()
    {
        // Integer division groups levels four to a tier: levels 1-4 give 1, 5-8 give 2 and 37-40
        // give 10. C# truncates toward zero, so level 0 gives (-1)/4 + 1 = 1.
        gun_lv_int = (BinaryPref.GetInt("current_gun_level") - 1) / 4 + 1;
        // Tiers 1-9 get a leading zero ("n07"), and 10-30 are written as they are. Tiers at or
        // below 0 are clamped to "n01" and tiers above 30 to "n30"; level 125, for example, gives
        // tier 124/4 + 1 = 32 and "n30".
        if (gun_lv_int < 10 && gun_lv_int > 0) my_gun_name = "n0" + gun_lv_int;
        else if (gun_lv_int <= 0) my_gun_name = "n01";
        else if (gun_lv_int > 30) my_gun_name = "n30";
        else my_gun_name = "n" + gun_lv_int;

        // Resources.Load returns null when no asset matches, and the as-cast also gives null for
        // an asset that is not a Texture2D; gun_changer would then assign no texture to the guns.
        my_gun_img = Resources.Load("player/hitman/weapon/handgun/handgun_" + my_gun_name, typeof(Texture)) as Texture2D;

        // Rewinding these lets Play restart from the first frame of the first sequence.
        now = 0;
        index = 0;
        currentFullIndex = 0;
        currentArrayIndex = 0;
    }

    /// <summary>
    /// Does one step per call: it updates the tint, then shows at most one new frame if that
    /// frame's delay has passed. A long gap between calls therefore never skips frames; it only
    /// shows the next one late.
    /// </summary>
    public virtual void Play()
    {
        // isMotal chooses between the pulsing tint and a flat 0.5 grey written on every call, so
        // clearing it restores the grey on the next call.
        if (isMotal)
        {
            // The pulse steps at most once per 0.1 s of level time, however often Play is called.
            if (dodgeTime < Time.timeSinceLevelLoad)
            {
                // Traced from 0: tints 0.35, 0.2, 0.05, 0 at indices 0-3, then 0.05 at 4, then 0.2
                // at 5, which jumps back to 1. From then on it cycles 0.2, 0.05, 0, 0.05, 0.2, so
                // 0.2 shows twice in a row where the cycle restarts. Any value outside 0-5 shows
                // the lightest tint and restarts at 1.
                switch (dodgeIndex)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3: hitmanMaterial.SetColor("_Color", dodgeColorArray[dodgeIndex]);
                            dodgeIndex++;
                            break;
                    case 4: hitmanMaterial.SetColor("_Color", dodgeColorArray[2]);
                            dodgeIndex++;
                            break;
                    case 5: hitmanMaterial.SetColor("_Color", dodgeColorArray[1]);
                            dodgeIndex = 1;
                            break;
                    default: hitmanMaterial.SetColor("_Color", dodgeColorArray[0]);
                            dodgeIndex = 1;
                            break;
                }

                dodgeTime = Time.timeSinceLevelLoad + 0.1f;
            }
        }else
            hitmanMaterial.SetColor("_Color", new Color(0.5f, 0.5f, 0.5f, 1f));

        // Until Update has built the sequences, there is nothing to play.
        if (animationComboArray == null) return;

        // Wraps to the first sequence once the last one is done, so the whole list loops.
        if (currentArrayIndex == animationComboArray.Length) currentArrayIndex = 0;
        AnimationCombo animationCombo = animationComboArray[currentArrayIndex];
        // beforeTime only moves when a frame is shown, so this value keeps growing until the next
        // frame is due. On the very first call beforeTime is 0, so now equals the level time and
        // the first frame is normally shown at once.
        now = Time.timeSinceLevelLoad - beforeTime;
        // A null sequence, or an index past its timeArray, restarts at frame 0 without showing
        // anything this call. Otherwise a frame is shown once the wait exceeds 1.5 times its
        // stored time: a stored 0.1 means a change after more than 0.15 s.
        if (animationCombo == null || animationCombo.timeArray.Length <= index) index = 0;
        else if (now > animationCombo.timeArray[index] * 1.5f)
        {
            // Each frame sets the plane's scale, picks a sheet texture and selects a cell of it
            // through tiling and offset. For example, tiling (0.25, 0.5) with offset (0.5, 0.5)
            // shows the third quarter of the top half.
            hitman_plan_Transform.localScale = animationCombo.scaleArray[index];
            hitmanMaterial.mainTexture = hitman[animationCombo.hitmanIndexArray[index]];
            hitmanMaterial.mainTextureScale = animationCombo.tilingArray[index];

            hitmanMaterial.mainTextureOffset = animationCombo.offsetArray[index];
            // The frame's effect may change Time.timeScale, which alters how fast level time runs
            // for the delays that follow.
            PlayEffect(animationCombo.effect[index]);

            // x and y are written one at a time, each keeping the other components, so
            // hitmanTransform's local z is never changed here.
            float x = animationCombo.positionArray[index].x;
            Vector3 position = hitmanTransform.localPosition;
            position.x = x;
            hitmanTransform.localPosition = position;

            float y = animationCombo.positionArray[index].y;
            position = hitmanTransform.localPosition;
            position.y = y;
            hitmanTransform.localPosition = position;

            // A gun entry of "n" hides both gun quads. Any other entry goes to gun_changer, which
            // shows both guns for a known pose and does nothing for an unknown name.
            if (animationCombo.gunArray[index] != "n")
                gun_changer(animationCombo.gunArray[index]);
            else
            {
                // Disabling only while one gun is still visible avoids rewriting the renderer
                // flags on every gunless frame.
                if (my_gun1_Renderer.enabled || my_gun2_Renderer.enabled)
                {
                    my_gun1_Renderer.enabled = false;
                    my_gun2_Renderer.enabled = false;
                }
            }

            // Restarting the wait here makes each delay count from when the previous frame was
            // actually shown, not from when it was due.
            beforeTime = Time.timeSinceLevelLoad;
            currentFullIndex++;
            index++;
            // currentFullIndex counts frames across all sequences and wraps at size, independently
            // of index and currentArrayIndex.
            if (currentFullIndex >= size) currentFullIndex = 0;
            // After its size frames the sequence hands over to the next one; currentArrayIndex is
            // wrapped at the top of the next call.
            if (index >= animationCombo.size)
            {
                index = 0;
                currentArrayIndex++;
            }
        }
    }

    /// <summary>
    /// Applies a fixed two-gun pose by name; a name that matches no case leaves both guns as they
    /// were. Every pose follows one pattern: both materials show my_gun_img, each mover is placed
    /// and then reset and rotated about local z, the inner quad is sized, a texture cell is chosen,
    /// and both renderers are enabled.
    /// </summary>
    public virtual void gun_changer(string mode)
    {
        // Tiny local z offsets that give the two gun quads slightly different depths. The
        // gun1-gun3 poses and gun4_0 give gun1 +0.0001 and gun2 -0.0001; the other gun4 poses give
        // both guns the same offset.
        float second_gun_inc;
        float second_gun_dec;

        second_gun_inc = 0.0001f;
        second_gun_dec = -0.0001f;

        switch (mode)
        {
            #region n1
            case "gun1_1":
                // The texture is only reassigned when either material differs from my_gun_img, so
                // after Init changes the gun level, the next pose picks up the new texture.
                if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
                {
                    my_gun1_Material.mainTexture = my_gun_img;
                    my_gun2_Material.mainTexture = my_gun_img;
                }
                // rot_n clears any rotation left by an earlier pose before this pose's own angle,
                // if any, is applied.
                my_gun1_mover.localPosition = new Vector3(-0.09185487f, 0.07568774f, second_gun_inc);
                my_gun1_mover.localRotation = rot_n;
                // A width of 0.056 with tiling 0.5 shows a half-width cell, here the left half of
                // the top row (offset 0, 0.5). Narrow poses use width 0.028 with tiling 0.25. In
                // this pose gun2 is 0.054 wide against gun1's 0.056.
                my_gun1.localScale = new Vector3(0.056f, 1, 0.028f);
                my_gun1_Material.mainTextureScale = new Vector2(0.5f, 0.5f);
                my_gun1_Material.mainTextureOffset = new Vector2(0, 0.5f);

                my_gun2_mover.localPosition = new Vector3(-0.2022393f, 0.06993735f, second_gun_dec);
                my_gun2_mover.localRotation = rot_n;
                my_gun2.localScale = new Vector3(0.054f, 1, 0.027f);
                my_gun2_Material.mainTextureScale = new Vector2(0.5f, 0.5f);
                my_gun2_Material.mainTextureOffset = new Vector2(0, 0.5f);

                // Play hides both renderers again when a later frame's gun entry is "n".
                my_gun1_Renderer.enabled = true;
                my_gun2_Renderer.enabled = true;
                break;
            // Same placement as gun1_1, but with narrow quads showing the third quarter of the top
            // row (tiling 0.25, offset 0.5, 0.5).
            case "gun1_2":
                if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
                {
                    my_gun1_Material.mainTexture = my_gun_img;
                    my_gun2_Material.mainTexture = my_gun_img;
                }
                my_gun1_mover.localPosition = new Vector3(-0.09185487f, 0.07568774f, second_gun_inc);
                my_gun1_mover.localRotation = rot_n;
                my_gun1.localScale = new Vector3(0.028f, 1, 0.028f);
                my_gun1_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun1_Material.mainTextureOffset = new Vector2(0.5f, 0.5f);

                my_gun2_mover.localPosition = new Vector3(-0.2022393f, 0.06993735f, second_gun_dec);
                my_gun2_mover.localRotation = rot_n;
                my_gun2.localScale = new Vector3(0.027f, 1, 0.027f);
                my_gun2_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun2_Material.mainTextureOffset = new Vector2(0.5f, 0.5f);

                my_gun1_Renderer.enabled = true;
                my_gun2_Renderer.enabled = true;
                break;
            case "gun1_3":
                if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
                {
                    my_gun1_Material.mainTexture = my_gun_img;
                    my_gun2_Material.mainTexture = my_gun_img;
                }
                my_gun1_mover.localPosition = new Vector3(-0.08762258f, 0.002965063f, second_gun_inc);
                my_gun1_mover.localRotation = rot_n;
                // Rotate is relative, so the rot_n reset just above makes this a fixed 10-degree
                // tilt about local z rather than an addition to whatever angle the previous pose
                // left.
                my_gun1_mover.Rotate(0, 0, 10);
                my_gun1.localScale = new Vector3(0.028f, 1, 0.028f);
                my_gun1_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun1_Material.mainTextureOffset = new Vector2(0.5f, 0.5f);

                my_gun2_mover.localPosition = new Vector3(-0.2103247f, 0.01525128f, second_gun_dec);
                my_gun2_mover.localRotation = rot_n;
                my_gun2_mover.Rotate(0, 0, 10);
                my_gun2.localScale = new Vector3(0.027f, 1, 0.027f);
                my_gun2_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun2_Material.mainTextureOffset = new Vector2(0.5f, 0.5f);

                my_gun1_Renderer.enabled = true;
                my_gun2_Renderer.enabled = true;
                break;
            case "gun1_4":
                if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
                {
                    my_gun1_Material.mainTexture = my_gun_img;
                    my_gun2_Material.mainTexture = my_gun_img;
                }
                // From gun1_4 to gun1_8, gun1's tilt grows (30, 40, 55, 60, 77 degrees) while its
                // mover moves toward larger x and smaller y. gun2 tilts less in each pose (10, 15,
                // 30, 40, 40).
                my_gun1_mover.localPosition = new Vector3(-0.07975239f, -0.05722407f, second_gun_inc);
                my_gun1_mover.localRotation = rot_n;
                my_gun1_mover.Rotate(0, 0, 30);
                my_gun1.localScale = new Vector3(0.028f, 1, 0.028f);
                my_gun1_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun1_Material.mainTextureOffset = new Vector2(0.5f, 0.5f);

                my_gun2_mover.localPosition = new Vector3(-0.2095956f, -0.005494922f, second_gun_dec);
                my_gun2_mover.localRotation = rot_n;
                my_gun2_mover.Rotate(0, 0, 10);
                my_gun2.localScale = new Vector3(0.027f, 1, 0.027f);
                my_gun2_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun2_Material.mainTextureOffset = new Vector2(0.5f, 0.5f);

                my_gun1_Renderer.enabled = true;
                my_gun2_Renderer.enabled = true;
                break;
            case "gun1_5":
                if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
                {
                    my_gun1_Material.mainTexture = my_gun_img;
                    my_gun2_Material.mainTexture = my_gun_img;
                }
                my_gun1_mover.localPosition = new Vector3(-0.06387275f, -0.09847498f, second_gun_inc);
                my_gun1_mover.localRotation = rot_n;
                my_gun1_mover.Rotate(0, 0, 40);
                my_gun1.localScale = new Vector3(0.028f, 1, 0.028f);
                my_gun1_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun1_Material.mainTextureOffset = new Vector2(0.5f, 0.5f);

                my_gun2_mover.localPosition = new Vector3(-0.2049431f, -0.02721789f, second_gun_dec);
                my_gun2_mover.localRotation = rot_n;
                my_gun2_mover.Rotate(0, 0, 15);
                my_gun2.localScale = new Vector3(0.027f, 1, 0.027f);
                my_gun2_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun2_Material.mainTextureOffset = new Vector2(0.5f, 0.5f);

                my_gun1_Renderer.enabled = true;
                my_gun2_Renderer.enabled = true;
                break;
            case "gun1_6":
                if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
                {
                    my_gun1_Material.mainTexture = my_gun_img;
                    my_gun2_Material.mainTexture = my_gun_img;
                }
                my_gun1_mover.localPosition = new Vector3(-0.04599804f, -0.1526811f, second_gun_inc);
                my_gun1_mover.localRotation = rot_n;
                my_gun1_mover.Rotate(0, 0, 55);
                my_gun1.localScale = new Vector3(0.028f, 1, 0.028f);
                my_gun1_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun1_Material.mainTextureOffset = new Vector2(0.5f, 0.5f);

                my_gun2_mover.localPosition = new Vector3(-0.2159342f, -0.07680669f, second_gun_dec);
                my_gun2_mover.localRotation = rot_n;
                my_gun2_mover.Rotate(0, 0, 30);
                my_gun2.localScale = new Vector3(0.027f, 1, 0.027f);
                my_gun2_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun2_Material.mainTextureOffset = new Vector2(0.5f, 0.5f);

                my_gun1_Renderer.enabled = true;
                my_gun2_Renderer.enabled = true;
                break;
            case "gun1_7":
                if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
                {
                    my_gun1_Material.mainTexture = my_gun_img;
                    my_gun2_Material.mainTexture = my_gun_img;
                }
                my_gun1_mover.localPosition = new Vector3(-0.01833958f, -0.1736844f, second_gun_inc);
                my_gun1_mover.localRotation = rot_n;
                my_gun1_mover.Rotate(0, 0, 60);
                my_gun1.localScale = new Vector3(0.028f, 1, 0.028f);
                my_gun1_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun1_Material.mainTextureOffset = new Vector2(0.5f, 0.5f);

                my_gun2_mover.localPosition = new Vector3(-0.2034602f, -0.1020765f, second_gun_dec);
                my_gun2_mover.localRotation = rot_n;
                my_gun2_mover.Rotate(0, 0, 40);
                my_gun2.localScale = new Vector3(0.027f, 1, 0.027f);
                my_gun2_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun2_Material.mainTextureOffset = new Vector2(0.5f, 0.5f);

                my_gun1_Renderer.enabled = true;
                my_gun2_Renderer.enabled = true;
                break;
            case "gun1_8":
                if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
                {
                    my_gun1_Material.mainTexture = my_gun_img;
                    my_gun2_Material.mainTexture = my_gun_img;
                }
                my_gun1_mover.localPosition = new Vector3(0.0303021f, -0.2109576f, second_gun_inc);
                my_gun1_mover.localRotation = rot_n;
                my_gun1_mover.Rotate(0, 0, 77);
                my_gun1.localScale = new Vector3(0.028f, 1, 0.028f);
                my_gun1_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun1_Material.mainTextureOffset = new Vector2(0.5f, 0.5f);

                my_gun2_mover.localPosition = new Vector3(-0.1926655f, -0.1270617f, second_gun_dec);
                my_gun2_mover.localRotation = rot_n;
                my_gun2_mover.Rotate(0, 0, 40);
                my_gun2.localScale = new Vector3(0.027f, 1, 0.027f);
                my_gun2_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun2_Material.mainTextureOffset = new Vector2(0.5f, 0.5f);

                my_gun1_Renderer.enabled = true;
                my_gun2_Renderer.enabled = true;
                break;
            #endregion
            #region n2
            // In the gun2 poses, gun2_1 uses narrow cells for both guns. gun2_2 widens gun1 and
            // gun2_3 widens gun2, and each wide quad shows the left half of the bottom row (offset
            // 0, 0).
            case "gun2_1":
                if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
                {
                    my_gun1_Material.mainTexture = my_gun_img;
                    my_gun2_Material.mainTexture = my_gun_img;
                }
                my_gun1_mover.localPosition = new Vector3(-0.0889978f, -0.06429946f, second_gun_inc);
                my_gun1_mover.localRotation = rot_n;
                my_gun1_mover.Rotate(0, 0, 35);
                my_gun1.localScale = new Vector3(0.028f, 1, 0.028f);
                my_gun1_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun1_Material.mainTextureOffset = new Vector2(0.5f, 0.5f);

                my_gun2_mover.localPosition = new Vector3(-0.215105f, -0.03140229f, second_gun_dec);
                my_gun2_mover.localRotation = rot_n;
                my_gun2_mover.Rotate(0, 0, 33);
                my_gun2.localScale = new Vector3(0.027f, 1, 0.027f);
                my_gun2_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun2_Material.mainTextureOffset = new Vector2(0.5f, 0.5f);

                my_gun1_Renderer.enabled = true;
                my_gun2_Renderer.enabled = true;
                break;
            case "gun2_2":
                if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
                {
                    my_gun1_Material.mainTexture = my_gun_img;
                    my_gun2_Material.mainTexture = my_gun_img;
                }
                my_gun1_mover.localPosition = new Vector3(-0.1745405f, -0.1076534f, second_gun_inc);
                my_gun1_mover.localRotation = rot_n;
                my_gun1_mover.Rotate(0, 0, 30);
                my_gun1.localScale = new Vector3(0.056f, 1, 0.028f);
                my_gun1_Material.mainTextureScale = new Vector2(0.5f, 0.5f);
                my_gun1_Material.mainTextureOffset = new Vector2(0, 0);

                my_gun2_mover.localPosition = new Vector3(-0.1761279f, -0.0223667f, second_gun_dec);
                my_gun2_mover.localRotation = rot_n;
                my_gun2_mover.Rotate(0, 0, 20);
                my_gun2.localScale = new Vector3(0.027f, 1, 0.027f);
                my_gun2_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun2_Material.mainTextureOffset = new Vector2(0.5f, 0.5f);

                my_gun1_Renderer.enabled = true;
                my_gun2_Renderer.enabled = true;
                break;
            case "gun2_3":
                if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
                {
                    my_gun1_Material.mainTexture = my_gun_img;
                    my_gun2_Material.mainTexture = my_gun_img;
                }
                my_gun1_mover.localPosition = new Vector3(-0.07202717f, -0.07235426f, second_gun_inc);
                my_gun1_mover.localRotation = rot_n;
                my_gun1_mover.Rotate(0, 0, 35);
                my_gun1.localScale = new Vector3(0.028f, 1, 0.028f);
                my_gun1_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun1_Material.mainTextureOffset = new Vector2(0.5f, 0.5f);

                my_gun2_mover.localPosition = new Vector3(-0.2672324f, -0.06418949f, second_gun_dec);
                my_gun2_mover.localRotation = rot_n;
                my_gun2_mover.Rotate(0, 0, 28);
                my_gun2.localScale = new Vector3(0.054f, 1, 0.027f);
                my_gun2_Material.mainTextureScale = new Vector2(0.5f, 0.5f);
                my_gun2_Material.mainTextureOffset = new Vector2(0, 0);

                my_gun1_Renderer.enabled = true;
                my_gun2_Renderer.enabled = true;
                break;
            #endregion
            #region n3
            // gun3_1 and gun3_2 leave gun2 at the same spot with no tilt. gun3_3 puts gun1 back
            // where gun3_1 had it and widens and tilts gun2 instead.
            case "gun3_1":
                if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
                {
                    my_gun1_Material.mainTexture = my_gun_img;
                    my_gun2_Material.mainTexture = my_gun_img;
                }
                my_gun1_mover.localPosition = new Vector3(-0.1418977f, -0.1461899f, second_gun_inc);
                my_gun1_mover.localRotation = rot_n;
                my_gun1_mover.Rotate(0, 0, 7);
                my_gun1.localScale = new Vector3(0.028f, 1, 0.028f);
                my_gun1_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun1_Material.mainTextureOffset = new Vector2(0.5f, 0.5f);

                // No Rotate follows this rot_n reset, so gun2 keeps the identity rotation in this
                // pose.
                my_gun2_mover.localPosition = new Vector3(-0.1984572f, 0.01625052f, second_gun_dec);
                my_gun2_mover.localRotation = rot_n;
                my_gun2.localScale = new Vector3(0.027f, 1, 0.027f);
                my_gun2_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun2_Material.mainTextureOffset = new Vector2(0.5f, 0.5f);

                my_gun1_Renderer.enabled = true;
                my_gun2_Renderer.enabled = true;
                break;
            case "gun3_2":
                if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
                {
                    my_gun1_Material.mainTexture = my_gun_img;
                    my_gun2_Material.mainTexture = my_gun_img;
                }
                // gun3_2 replaces gun1 with the wide bottom-row cell and gives it no tilt.
                my_gun1_mover.localPosition = new Vector3(-0.2602611f, -0.1006272f, second_gun_inc);
                my_gun1_mover.localRotation = rot_n;
                my_gun1.localScale = new Vector3(0.056f, 1, 0.028f);
                my_gun1_Material.mainTextureScale = new Vector2(0.5f, 0.5f);
                my_gun1_Material.mainTextureOffset = new Vector2(0, 0);

                my_gun2_mover.localPosition = new Vector3(-0.1984572f, 0.01625052f, second_gun_dec);
                my_gun2_mover.localRotation = rot_n;
                my_gun2.localScale = new Vector3(0.027f, 1, 0.027f);
                my_gun2_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun2_Material.mainTextureOffset = new Vector2(0.5f, 0.5f);

                my_gun1_Renderer.enabled = true;
                my_gun2_Renderer.enabled = true;
                break;
            case "gun3_3":
                if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
                {
                    my_gun1_Material.mainTexture = my_gun_img;
                    my_gun2_Material.mainTexture = my_gun_img;
                }
                my_gun1_mover.localPosition = new Vector3(-0.1418977f, -0.1461899f, second_gun_inc);
                my_gun1_mover.localRotation = rot_n;
                my_gun1_mover.Rotate(0, 0, 7);
                my_gun1.localScale = new Vector3(0.028f, 1, 0.028f);
                my_gun1_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun1_Material.mainTextureOffset = new Vector2(0.5f, 0.5f);

                my_gun2_mover.localPosition = new Vector3(-0.2731991f, 0.06879672f, second_gun_dec);
                my_gun2_mover.localRotation = rot_n;
                my_gun2_mover.Rotate(0, 0, -10);
                my_gun2.localScale = new Vector3(0.054f, 1, 0.027f);
                my_gun2_Material.mainTextureScale = new Vector2(0.5f, 0.5f);
                my_gun2_Material.mainTextureOffset = new Vector2(0, 0);

                my_gun1_Renderer.enabled = true;
                my_gun2_Renderer.enabled = true;
                break;
            #endregion
            #region n4
            // Close to gun1_8's pose, with slightly different mover positions and angles (75 and
            // 45 degrees).
            case "gun4_0":
                if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
                {
                    my_gun1_Material.mainTexture = my_gun_img;
                    my_gun2_Material.mainTexture = my_gun_img;
                }
                my_gun1_mover.localPosition = new Vector3(0.02414471f, -0.2072081f, second_gun_inc);
                my_gun1_mover.localRotation = rot_n;
                my_gun1_mover.Rotate(0, 0, 75);
                my_gun1.localScale = new Vector3(0.028f, 1, 0.028f);
                my_gun1_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun1_Material.mainTextureOffset = new Vector2(0.5f, 0.5f);

                my_gun2_mover.localPosition = new Vector3(-0.1914605f, -0.1259813f, second_gun_dec);
                my_gun2_mover.localRotation = rot_n;
                my_gun2_mover.Rotate(0, 0, 45);
                my_gun2.localScale = new Vector3(0.027f, 1, 0.027f);
                my_gun2_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun2_Material.mainTextureOffset = new Vector2(0.5f, 0.5f);


                my_gun1_Renderer.enabled = true;
                my_gun2_Renderer.enabled = true;
                break;
            // Both guns use the +0.0001 depth offset here. gun1 is scaled negative on x only,
            // while gun2 is negative on x and z, and the movers turn by 240 and 280 degrees.
            case "gun4_00":
                if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
                {
                    my_gun1_Material.mainTexture = my_gun_img;
                    my_gun2_Material.mainTexture = my_gun_img;
                }
                my_gun1_mover.localPosition = new Vector3(-0.13995f, -0.191945f, second_gun_inc);
                my_gun1_mover.localRotation = rot_n;
                my_gun1_mover.Rotate(0, 0, 240);
                my_gun1.localScale = new Vector3(-0.028f, 1, 0.028f);
                my_gun1_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun1_Material.mainTextureOffset = new Vector2(0.5f, 0.5f);

                my_gun2_mover.localPosition = new Vector3(0.1134241f, -0.1968716f, second_gun_inc);
                my_gun2_mover.localRotation = rot_n;
                my_gun2_mover.Rotate(0, 0, 280);
                my_gun2.localScale = new Vector3(-0.028f, 1, -0.028f);
                my_gun2_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun2_Material.mainTextureOffset = new Vector2(0.5f, 0.5f);


                my_gun1_Renderer.enabled = true;
                my_gun2_Renderer.enabled = true;
                break;
            // Both guns take the -0.0001 offset and no rotation; gun2 sits at positive x with
            // negative x and z scale.
            case "gun4_1":
                if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
                {
                    my_gun1_Material.mainTexture = my_gun_img;
                    my_gun2_Material.mainTexture = my_gun_img;
                }
                my_gun1_mover.localPosition = new Vector3(-0.09562559f, -0.08469763f, second_gun_dec);
                my_gun1_mover.localRotation = rot_n;
                my_gun1.localScale = new Vector3(0.027f, 1, 0.027f);
                my_gun1_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun1_Material.mainTextureOffset = new Vector2(0.5f, 0.5f);

                my_gun2_mover.localPosition = new Vector3(0.1467607f, 0.08256358f, second_gun_dec);
                my_gun2_mover.localRotation = rot_n;
                my_gun2.localScale = new Vector3(-0.027f, 1, -0.027f);
                my_gun2_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun2_Material.mainTextureOffset = new Vector2(0.5f, 0.5f);

                my_gun1_Renderer.enabled = true;
                my_gun2_Renderer.enabled = true;
                break;
            // Wide counterpart of gun4_1: both quads are doubled in width with half-width tiling
            // showing the left half of the top row, and both movers are pushed further out on x.
            case "gun4_2":
                if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
                {
                    my_gun1_Material.mainTexture = my_gun_img;
                    my_gun2_Material.mainTexture = my_gun_img;
                }
                my_gun1_mover.localPosition = new Vector3(-0.2028963f, -0.08469763f, second_gun_dec);
                my_gun1_mover.localRotation = rot_n;
                my_gun1.localScale = new Vector3(0.054f, 1, 0.027f);
                my_gun1_Material.mainTextureScale = new Vector2(0.5f, 0.5f);
                my_gun1_Material.mainTextureOffset = new Vector2(0, 0.5f);

                my_gun2_mover.localPosition = new Vector3(0.2325776f, 0.08256358f, second_gun_dec);
                my_gun2_mover.localRotation = rot_n;
                my_gun2.localScale = new Vector3(-0.054f, 1, -0.027f);
                my_gun2_Material.mainTextureScale = new Vector2(0.5f, 0.5f);
                my_gun2_Material.mainTextureOffset = new Vector2(0, 0.5f);

                my_gun1_Renderer.enabled = true;
                my_gun2_Renderer.enabled = true;
                break;
            // Shows the fourth quarter of the top row (offset 0.75, 0.5), a cell that no gun1-gun3
            // pose uses.
            case "gun4_3":
                if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
                {
                    my_gun1_Material.mainTexture = my_gun_img;
                    my_gun2_Material.mainTexture = my_gun_img;
                }
                my_gun1_mover.localPosition = new Vector3(-0.1465718f, -0.02743796f, second_gun_inc);
                my_gun1_mover.localRotation = rot_n;
                my_gun1_mover.Rotate(0, 0, 17);
                my_gun1.localScale = new Vector3(0.028f, 1, 0.028f);
                my_gun1_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun1_Material.mainTextureOffset = new Vector2(0.75f, 0.5f);

                my_gun2_mover.localPosition = new Vector3(0.1717484f, 0.133466f, second_gun_inc);
                my_gun2_mover.localRotation = rot_n;
                my_gun2_mover.Rotate(0, 0, 24);
                my_gun2.localScale = new Vector3(-0.028f, 1, -0.028f);
                my_gun2_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun2_Material.mainTextureOffset = new Vector2(0.75f, 0.5f);

                my_gun1_Renderer.enabled = true;
                my_gun2_Renderer.enabled = true;
                break;
            // Wide counterpart of gun4_3, at the same angles, showing the right half of the bottom
            // row (offset 0.5, 0).
            case "gun4_4":
                if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
                {
                    my_gun1_Material.mainTexture = my_gun_img;
                    my_gun2_Material.mainTexture = my_gun_img;
                }
                my_gun1_mover.localPosition = new Vector3(-0.238249f, -0.05546653f, second_gun_inc);
                my_gun1_mover.localRotation = rot_n;
                my_gun1_mover.Rotate(0, 0, 17);
                my_gun1.localScale = new Vector3(0.056f, 1, 0.028f);
                my_gun1_Material.mainTextureScale = new Vector2(0.5f, 0.5f);
                my_gun1_Material.mainTextureOffset = new Vector2(0.5f, 0);

                my_gun2_mover.localPosition = new Vector3(0.2063997f, 0.1488937f, second_gun_inc);
                my_gun2_mover.localRotation = rot_n;
                my_gun2_mover.Rotate(0, 0, 24);
                my_gun2.localScale = new Vector3(-0.056f, 1, -0.028f);
                my_gun2_Material.mainTextureScale = new Vector2(0.5f, 0.5f);
                my_gun2_Material.mainTextureOffset = new Vector2(0.5f, 0);

                my_gun1_Renderer.enabled = true;
                my_gun2_Renderer.enabled = true;
                break;
            // Negative Rotate angles tilt both guns the opposite way from gun4_3; gun1 moves to
            // positive y and gun2 to negative y.
            case "gun4_5":
                if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
                {
                    my_gun1_Material.mainTexture = my_gun_img;
                    my_gun2_Material.mainTexture = my_gun_img;
                }
                my_gun1_mover.localPosition = new Vector3(-0.1524775f, 0.1516577f, second_gun_inc);
                my_gun1_mover.localRotation = rot_n;
                my_gun1_mover.Rotate(0, 0, -24);
                my_gun1.localScale = new Vector3(0.028f, 1, 0.028f);
                my_gun1_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun1_Material.mainTextureOffset = new Vector2(0.75f, 0.5f);

                my_gun2_mover.localPosition = new Vector3(0.1476496f, -0.04802653f, second_gun_inc);
                my_gun2_mover.localRotation = rot_n;
                my_gun2_mover.Rotate(0, 0, -17);
                my_gun2.localScale = new Vector3(-0.028f, 1, -0.028f);
                my_gun2_Material.mainTextureScale = new Vector2(0.25f, 0.5f);
                my_gun2_Material.mainTextureOffset = new Vector2(0.75f, 0.5f);

                my_gun1_Renderer.enabled = true;
                my_gun2_Renderer.enabled = true;
                break;
            // Wide counterpart of gun4_5, keeping its angles and using gun4_4's right-half
            // bottom-row cell.
            case "gun4_6":
                if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
                {
                    my_gun1_Material.mainTexture = my_gun_img;
                    my_gun2_Material.mainTexture = my_gun_img;
                }
                my_gun1_mover.localPosition = new Vector3(-0.2263934f, 0.1695555f, second_gun_inc);
                my_gun1_mover.localRotation = rot_n;
                my_gun1_mover.Rotate(0, 0, -24);
                my_gun1.localScale = new Vector3(0.056f, 1, 0.028f);
                my_gun1_Material.mainTextureScale = new Vector2(0.5f, 0.5f);
                my_gun1_Material.mainTextureOffset = new Vector2(0.5f, 0);

                my_gun2_mover.localPosition = new Vector3(0.207557f, -0.08921853f, second_gun_inc);
                my_gun2_mover.localRotation = rot_n;
                my_gun2_mover.Rotate(0, 0, -17);
                my_gun2.localScale = new Vector3(-0.056f, 1, -0.028f);
                my_gun2_Material.mainTextureScale = new Vector2(0.5f, 0.5f);
                my_gun2_Material.mainTextureOffset = new Vector2(0.5f, 0);

                my_gun1_Renderer.enabled = true;
                my_gun2_Renderer.enabled = true;
                break;
                #endregion
        }
    }
}

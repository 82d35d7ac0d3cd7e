/*
 * Plays a sprite-sheet effect by stepping a material's texture scale and offset through frames
 * held in a sibling auto_eff component, and loads those frames from text resources. Start caches
 * the transform, auto_eff and material, and may swap in blood frame data depending on the
 * GORE_MODE pref. Each FixedUpdate, while im_work is set and playerbase.MyTime is nonzero, the
 * first tick only enables the follower and arms playback; later ticks call ani_play. skill_reader
 * fills ani_name, ani_roop, ani_total, ani_frame_time, ani_frame_data, ani_type and next_action,
 * which ani_play then reads.
 */
using System;
using System.Globalization;
using UnityEngine;

[System.Serializable]
public class ani_effect : MonoBehaviour
{
    public string[] sound_name;
    public bool ani_start;
    public float playtime;
    public float decreaseFactor = 1f;
    public float before_time;
    public float next_time;
    /// <summary>
    /// Playback starts at index 1, so entry 0 of the frame data is never applied.
    /// </summary>
    public int now_number = 1;
    public bool change;
    public string now_ani_name = "null";
    public string before_ani_name = "idle";
    public Transform status_me;
    public int Sound_Lavel;
    public player_base playerbase;
    public follow_eff follow;
    public bool im_work;
    public bool im_ready;
    public bool zombie;
    public auto_eff ani_script;
    public Material myMaterial;
    public bool bImBlood = false;
    public string[] Blood_ani_data;

    public virtual void Start()
    {
        status_me = transform;
        ani_script = gameObject.GetComponent(typeof(auto_eff)) as auto_eff;
        // Reading renderer.material gives this renderer its own material instance, so offset
        // changes here affect only this object.
        myMaterial = status_me.renderer.material;
        Blood_ani_data = new string[4];
        // With GORE_MODE 0, entries 1 to 3 of the existing array are overwritten with a y offset
        // of 0.75. Otherwise the whole array is replaced with the 0.798 variant.
        if (bImBlood && PlayerPrefs.GetInt("GORE_MODE") == 0)
        {
            Blood_ani_data = new string[4];
            ani_script.ani_frame_data[0] = "null";
            ani_script.ani_frame_data[1] = "n,0.05,0.05,0.3,0.75";
            ani_script.ani_frame_data[2] = "n,0.05,0.05,0.35,0.75";
            ani_script.ani_frame_data[3] = "n,0.05,0.05,0.4,0.75";
        }
        else if (bImBlood)
        {
            Blood_ani_data[0] = "null";
            Blood_ani_data[1] = "n,0.05,0.05,0.3,0.798";
            Blood_ani_data[2] = "n,0.05,0.05,0.35,0.798";
            Blood_ani_data[3] = "n,0.05,0.05,0.4,0.798";
            ani_script.ani_frame_data = Blood_ani_data;
        }
    }

    public virtual void FixedUpdate()
    {
        // A MyTime of zero freezes the effect without resetting its frame position.
        if (!im_work || playerbase.MyTime == 0) return;

        if (!im_ready)
        {
            if (follow) follow.im_work = true;
            im_ready = true;
            ani_start = false;
        }
        else
            ani_play();
    }

    public virtual void ani_play()
    {
        string[] sr_s = null;
        float frame_time;
        int total = ani_script.ani_total;
        bool roop = ani_script.ani_roop;

        now_ani_name = ani_script.ani_name;
        // Zeroing next_time makes frame 1 fire on the very next check.
        if (!ani_start)
        {
            ani_start = true;
            now_number = 1;
            before_time = 0;
            next_time = 0;
            playtime = 0;
        }

        if (now_number <= total)
        {
            playtime = Time.timeSinceLevelLoad;
            if (playtime >= next_time)
            {
                // Each entry reads tag,scaleX,scaleY,offsetX,offsetY. For example,
                // "s0,0.05,0.05,0.3,0.75" sets scale (0.05,0.05) and offset (0.3,0.75), then plays
                // a sound.
                sr_s = ani_script.ani_frame_data[now_number].Split(","[0]);
                // The entry at index total is only counted past, never shown. With total 3, frames
                // 1 and 2 are displayed. Once frame 2's delay ends, now_number becomes 4, and the
                // following tick takes the end branch.
                if (now_number < total)
                {
                    frame_time = ani_script.ani_frame_time[now_number];
                    // Zombie effects run 0.05 s slower per frame.
                    if (zombie) next_time = playtime + frame_time + 0.05f;
                    else next_time = playtime + frame_time;
                    myMaterial.mainTextureScale = new Vector2(float.Parse(sr_s[1], CultureInfo.InvariantCulture), float.Parse(sr_s[2], CultureInfo.InvariantCulture));
                    myMaterial.mainTextureOffset = new Vector2(float.Parse(sr_s[3], CultureInfo.InvariantCulture), float.Parse(sr_s[4], CultureInfo.InvariantCulture));
                    if (sr_s[0] == "s0")
                    {
                        if (zombie) playerbase.sound_manager.PlayFxM("angry");
                        else playerbase.sound_manager.PlayFxM("zetwind");
                    }
                    else if (sr_s[0] == "s1")
                    {
                        if (zombie) playerbase.sound_manager.PlayFxM("angry");
                        else playerbase.sound_manager.PlayFxM("superarts");
                    }
                }
                now_number++;
            }
        }
        else
        {
            // Looping clears ani_start, so the next call restarts at frame 1 with fresh timers.
            if (roop)
                ani_start = false;
            else
            {
                if (follow) follow.im_work = false;
                im_work = false;
                im_ready = false;
                // After stopping, the object is parked at z = 100.
                status_me.position = new Vector3(0, 0, 100);
            }
        }
    }

    public virtual void skill_reader(string skill_name)
    {
        // Reloading is skipped when the requested skill is already loaded.
        if (ani_script.ani_name == skill_name) return;
        TextAsset t = null;
        string str_total_text = null;
        string[] total_txt_line = null;

        t = Resources.Load("other/effect/eff_txt/" + skill_name) as TextAsset;
        str_total_text = t.text;
        total_txt_line = str_total_text.Split("\n"[0]);

        int txt_line_length = total_txt_line.Length;
        int data_length = 0;
        string im_mode = "base";
        int base_check = 3;

        // The file is read as a line-driven state machine. The layout is: name, roop flag, frame
        // total, one skipped line, time count, times, one separator line, data count, data
        // entries, one separator line, type, one skipped line, next flag.
        for (int i = 0; i < txt_line_length; i++)
        {
            if (im_mode == "base")
            {
                if (base_check == 3)
                {
                    if (ani_script.ani_name == total_txt_line[i]) break;
                    ani_script.ani_name = total_txt_line[i];
                    base_check--;
                }
                else if (base_check == 2)
                {
                    if (total_txt_line[i] == "roop_true") ani_script.ani_roop = true;
                    else ani_script.ani_roop = false;
                    base_check--;
                }
                else if (base_check == 1)
                {
                    ani_script.ani_total = (int)float.Parse(total_txt_line[i], CultureInfo.InvariantCulture);
                    im_mode = "frame_time";
                    base_check = -1;
                }
            }
            else if (im_mode == "frame_time")
            {
                // The first line of this section is consumed without being read.
                if (base_check == -1) base_check--;
                else if (base_check == -2)
                {
                    ani_script.ani_frame_time = new float[(int)float.Parse(total_txt_line[i], CultureInfo.InvariantCulture)];
                    data_length = (int)float.Parse(total_txt_line[i], CultureInfo.InvariantCulture);
                    base_check = 0;
                }
                else if (base_check >= 0)
                {
                    // When the count is reached, the current line is used up as the separator and
                    // not stored.
                    if (base_check != data_length)
                    {
                        ani_script.ani_frame_time[base_check] = float.Parse(total_txt_line[i], CultureInfo.InvariantCulture);
                        base_check++;
                    }
                    else
                    {
                        im_mode = "frame_data";
                        base_check = -1;
                    }
                }
            }
            else if (im_mode == "frame_data")
            {
                if (base_check == -1)
                {
                    ani_script.ani_frame_data = new string[(int)float.Parse(total_txt_line[i], CultureInfo.InvariantCulture)];
                    data_length = (int)float.Parse(total_txt_line[i], CultureInfo.InvariantCulture);
                    base_check = 0;
                }
                else if (base_check >= 0)
                {
                    if (base_check != data_length)
                    {
                        ani_script.ani_frame_data[base_check] = total_txt_line[i];
                        base_check++;
                    }
                    else
                    {
                        im_mode = "end";
                        base_check = 0;
                    }
                }
            }
            else if (im_mode == "end")
            {
                if (base_check == 0)
                {
                    ani_script.ani_type = total_txt_line[i];
                    base_check++;
                }
                else if (base_check == 1)
                    base_check++;
                else if (base_check == 2)
                {
                    // Reading stops here, so any lines after the next flag are ignored.
                    if (total_txt_line[i] == "next_true") ani_script.next_action = true;
                    else ani_script.next_action = false;
                    break;
                }
            }
        }
        // The stored name ends up as the requested skill name, whatever name line the file held.
        ani_script.ani_name = skill_name;
    }
}

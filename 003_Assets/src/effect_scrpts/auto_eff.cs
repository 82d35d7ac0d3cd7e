/*
 * Holds inspector settings for an effect animation, with no logic of its own.
 */
using System;
using UnityEngine;

[System.Serializable]
public class auto_eff : MonoBehaviour
{
    public string c_type1 = "other";
    public string c_type2 = "effect";
    public string ani_name = "hit_bullet";
    public bool ani_roop;
    public int ani_total = 3;
    public float[] ani_frame_time;
    public string[] ani_frame_data;
    public string ani_type = "null";
    public bool next_action;
}

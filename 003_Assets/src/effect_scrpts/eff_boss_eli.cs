/*
 * Sets up a thrown boss or elite attack. this_work scales the object and picks a ground height by
 * the boss flag. It then hands the attack power and ground to the bottle or trap component and
 * copies live_time to the drop_sound. Other im_type values only rescale.
 */
using System;
using UnityEngine;

[System.Serializable]
public class eff_boss_eli : MonoBehaviour
{
    public string im_type = "none";
    public Vector3 size_boss;
    public Vector3 size_eli;
    public float dam_boss;
    public float dam_eli;
    public float ground_boss;
    public float ground_eli;
    public float live_time = 2f;
    public string ex_data = "none";
    public drop_sound drop;
    public Transform my_transform;
    public bottle_Effect bottle;
    public trap_effect trap;
    public float attack_power;

    public virtual void this_work(bool boss, int type)
    {
        float ai_ground;
        if (boss)
        {
            my_transform.localScale = size_boss;
            ai_ground = ground_boss;
        }
        else
        {
            my_transform.localScale = size_eli;
            ai_ground = ground_eli;
        }

        if (im_type == "bottle")
        {
            bottle.attack_power = attack_power;
            bottle.attack_ground = ai_ground;
            bottle.im_work = true;
            drop.live_time = live_time;
            // Type 2 turns bombing on and any other type turns it off, so a reused bottle does not
            // keep an old setting.
            if (type == 2) bottle.bomber = true;
            else bottle.bomber = false;
        }
        else if (im_type == "trap")
        {
            trap.power = attack_power;
            trap.attack_ground = ai_ground;
            // The trap's timer ends 4.5 seconds from now.
            trap.my_time = Time.timeSinceLevelLoad + 4.5f;
            trap.im_work = true;
            drop.live_time = live_time;
        }
    }
}

/*
 * Keeps an effect on its target each physics tick while im_work is set, adding fixed offsets.
 * Facing comes from the player's showright, or from zombie_right for zombies, and sets the sign of
 * the x offset. Damage and critical popups climb 0.005 per tick through fUpPos, which nothing here
 * resets. Boss mode takes y and z from a second target.
 */
using System;
using UnityEngine;

[System.Serializable]
public class follow_eff : MonoBehaviour
{
    public float eff_p_z;
    public float eff_p_y;
    public float eff_p_x;
    public Transform whotarget;
    public Transform my_transform;
    public player_base base_script;
    public bool im_work;
    public Vector3 eff_p;
    public bool zombie;
    public bool zombie_right;
    public bool jin_boss_mode;
    public Transform whotarget2;
    public bool bIsCrital;
    public float fUpPos;
    public bool bIsDamage;

    public virtual void Start() { my_transform = transform; }

    public virtual void FixedUpdate()
    {
        if (!im_work) return;

        if (whotarget)
        {
            bool r;
            if (!zombie) r = base_script.showright;
            else r = zombie_right;

            if (jin_boss_mode)
                eff_p = new Vector3(whotarget.position.x, whotarget2.position.y, whotarget2.position.z);
            else if (bIsDamage)
            {
                // Damage popups start 0.2 above the target, while critical ones start at its
                // height.
                eff_p = new Vector3(whotarget.position.x, whotarget.position.y + 0.2f + fUpPos, whotarget.position.z);
                fUpPos += 0.005f;
            }
            else if (bIsCrital)
            {
                eff_p = new Vector3(whotarget.position.x, whotarget.position.y + fUpPos, whotarget.position.z);
                fUpPos += 0.005f;
            }
            else
                eff_p = whotarget.position;

            eff_p.z = eff_p.z + eff_p_z;
            eff_p.y = eff_p.y + eff_p_y;
            // Facing right adds eff_p_x and facing left subtracts it, so the effect keeps the same
            // side relative to facing.
            if (r) eff_p.x = eff_p.x + eff_p_x;
            else eff_p.x = eff_p.x - eff_p_x;
            my_transform.localPosition = eff_p;
        }
    }
}

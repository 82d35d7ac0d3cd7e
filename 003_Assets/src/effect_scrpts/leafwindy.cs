/*
 * Gusts a particle animator's wind along z. After a 1.2 second delay, every 0.8 seconds it draws a
 * force from -40 to 19 and limits the change from the last force to 10.
 */
using System;
using UnityEngine;

[System.Serializable]
public class leafwindy : MonoBehaviour
{
    public ParticleAnimator my_ani;
    public float check_time;
    public int now_force;
    public int before_force = -20;

    public virtual void Start()
    {
        my_ani = transform.GetComponent(typeof(ParticleAnimator)) as ParticleAnimator;
        check_time = Time.time + 1.2f;
    }

    public virtual void FixedUpdate()
    {
        if (check_time >= Time.time) return;
        int i;
        Vector3 vector;
        now_force = UnityEngine.Random.Range(-40, 20);
        if (before_force < now_force)
        {
            // From -20, a draw of 5 is capped to -10, and a draw of -35 falls under the lower
            // check and becomes -30.
            if (now_force - before_force >= 10) now_force = before_force + 10;
        }
        else if (now_force - before_force <= -10) now_force = before_force - 10;
        i = now_force;
        vector = my_ani.force;
        vector.z = i;
        Vector3 force = my_ani.force = vector;
        before_force = now_force;
        check_time = Time.time + 0.8f;
    }
}

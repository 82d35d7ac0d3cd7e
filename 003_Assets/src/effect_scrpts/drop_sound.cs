/*
 * Flies an object along a short arc once im_work is set. On the first tick it picks a random
 * launch push by bullet type, mirrored by facing. Then do_up nudges it every 0.07 seconds while
 * the upward push shrinks until it lands at y 0. After live_time it is parked at z 100 and its
 * flags are reset for reuse. Landing below p_y on a stone or trap throw shakes the camera.
 */
using System;
using UnityEngine;

[System.Serializable]
public class drop_sound : MonoBehaviour
{
    public string drop_sound_name;
    public float live_time = 3f;
    public float vol = 0.8f;
    public float p_y = 0.02f;
    public Transform my_transform;
    public GameObject sh_camera;
    public shake_camera sh_camera_script;
    public float force1_1;
    public float force1_2;
    public float force1_3;
    public float Sound_Lavel;
    public float up_back_power_check_time;
    public player_base playerbase;
    public string im_bullet_type;
    public string bullet_type;
    public Material my_Material;
    public bool im_work;
    public bool im_ready;
    public float live_timing;
    public bool drop_sound_on;
    public bool enemy_attack;
    public bool drop;
    public float now_time;
    public bool showright;

    public virtual void Start()
    {
        my_transform = transform;
        my_Material = my_transform.renderer.material;
    }

    /// <summary>
    /// Rolls sideways, upward and spin pushes for player bullet types. An unknown type keeps the
    /// previous pushes, and showright then negates the sideways push. The integer Range used for
    /// spin gives -50 to 49.
    /// </summary>
    public virtual void Hitman_force(string _bullet_type)
    {
        bullet_type = _bullet_type;
        if (bullet_type == "two_autogun")
        {
            force1_1 = UnityEngine.Random.Range(0.5f, 1.45f);
            force1_2 = UnityEngine.Random.Range(1.8f, 2.65f);
            force1_3 = UnityEngine.Random.Range(-50, 50);
        }

        if (bullet_type == "one_autogun")
        {
            force1_1 = UnityEngine.Random.Range(0.5f, 1.45f);
            force1_2 = UnityEngine.Random.Range(1.8f, 2.65f);
            force1_3 = UnityEngine.Random.Range(-50, 50);
        }

        if (bullet_type == "shotgun1")
        {
            force1_1 = UnityEngine.Random.Range(0.5f, 1.45f);
            force1_2 = UnityEngine.Random.Range(0.05f, 0.9f);
            force1_3 = UnityEngine.Random.Range(-50, 50);
        }

        if (bullet_type == "meat")
        {
            force1_1 = UnityEngine.Random.Range(-2.5f, 2.5f);
            force1_2 = UnityEngine.Random.Range(1.9f, 2.5f);
            force1_3 = 0;
        }

        if (showright) force1_1 = -force1_1;
    }

    /// <summary>
    /// Rolls the same pushes for enemy throws. The mirroring is the reverse of Hitman_force: the
    /// push is negated when showright is false, and stone is exempt.
    /// </summary>
    public virtual void enemy_force(string _bullet_type)
    {
        bullet_type = _bullet_type;
        if (bullet_type == "bottle")
        {
            force1_1 = UnityEngine.Random.Range(1f, 2.2f);
            force1_2 = UnityEngine.Random.Range(3.6f, 4.5f);
            force1_3 = UnityEngine.Random.Range(-50, 50);
        }
        else if (bullet_type == "stone")
        {
            force1_1 = UnityEngine.Random.Range(0, 0);
            force1_2 = UnityEngine.Random.Range(0, 0);
            force1_3 = UnityEngine.Random.Range(0, 0);
        }
        else if (bullet_type == "trap")
        {
            force1_1 = UnityEngine.Random.Range(1f, 2.2f);
            force1_2 = UnityEngine.Random.Range(3.6f, 4.5f);
            force1_3 = UnityEngine.Random.Range(-50, 50);
        }

        if (bullet_type == "knife")
        {
            force1_1 = UnityEngine.Random.Range(1.2f, 2.4f);
            force1_2 = UnityEngine.Random.Range(3f, 4f);
            force1_3 = UnityEngine.Random.Range(50, 0);
        }
        if (!showright && bullet_type != "stone") force1_1 = -force1_1;
    }

    public virtual void FixedUpdate()
    {
        // A MyTime of zero freezes everything, including the lifetime check and movement.
        if (!im_work || playerbase.MyTime == 0) return;
        // Runs once per flight: it records the start time and rolls the pushes.
        if (im_work && !im_ready)
        {
            im_ready = true;
            now_time = Time.timeSinceLevelLoad;
            if (!enemy_attack) Hitman_force(im_bullet_type);
            else enemy_force(im_bullet_type);
        }
        else if (im_work && Time.timeSinceLevelLoad > now_time + live_time)
        {
            im_work = false;
            im_ready = false;
            if (drop) drop = false;
            my_transform.position = new Vector3(0, 0, 100);
        }

        // drop stays true until the reset, so the shake fires at most once per flight.
        if (!drop)
        {
            if (my_transform.position.y < p_y)
            {
                if (bullet_type == "stone" || bullet_type == "trap")
                    sh_camera_script.small_shaketime = 0.25f;
                drop = true;
            }
        }

        do_up();
    }

    /// <summary>
    /// Runs at most one step per 0.07 seconds, but each step moves by push times deltaTime, not by
    /// the elapsed 0.07. Each step lowers force1_2 by 0.5, so from 2.0 the object rises for four
    /// steps (2.0, 1.5, 1.0, 0.5) and then falls. Once it goes below 0 it is snapped to 0, and the
    /// y != 0 test stops further steps.
    /// </summary>
    public virtual void do_up()
    {
        int i2;
        float f;
        float f2;
        if (up_back_power_check_time < Time.timeSinceLevelLoad)
        {
            if (my_transform.position.y != 0)
            {
                if (my_transform.position.y < 0)
                {
                    i2 = 0;
                    Vector3 vector = my_transform.position;
                    vector.y = i2;
                    Vector3 position = my_transform.position = vector;
                    force1_2 = 0;
                }
                else
                {
                    f = my_transform.position.y + force1_2 * Time.deltaTime;
                    Vector3 vector2 = my_transform.position;
                    vector2.y = f;
                    Vector3 position2 = my_transform.position = vector2;
                    f2 = my_transform.position.x + force1_1 * Time.deltaTime;
                    Vector3 vector3 = my_transform.position;
                    vector3.x = f2;
                    Vector3 position3 = my_transform.position = vector3;
                    my_transform.Rotate(0, force1_3, 0);
                }
                force1_2 -= 0.5f;
                up_back_power_check_time = Time.timeSinceLevelLoad + 0.07f;
            }
        }
    }
}

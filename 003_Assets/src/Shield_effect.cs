/*
 * Runs a short-lived shield hazard that is switched on by setting im_work and advances only on
 * fixed ticks while playerbase.MyTime is non-zero. Each active tick moves a flipbook on
 * target_material, grows the object's scale, and about every 0.5 s tests the player and ten enemy
 * slots from playerbase against the attack_ground radius. A player in range loses HP scaled by the
 * Armor value read in Start and gets playerbase's shared blood effect plus a camera shake.
 * Ordinary enemies in range are flagged and hit instead. On expiry the object is parked at x = 100
 * and its flags are cleared, so the next activation starts over.
 */
using UnityEngine;

[System.Serializable]
public class Shield_effect : MonoBehaviour 
{
	public float scale;
	public GameObject whoplayer;
	public int check_motal;
	public Transform p_blood;
	public bool check_right;
	public drop_sound Drop_Sound;
	public float attack_ground = 0.3f;
	public s1_gui stage_gui;
    public player_base playerbase;
	/// <summary>
	/// Damage multiplier loaded in Start; each player hit costs attack_power times this value.
	/// </summary>
	public float player_armor;
	public shake_camera sh_camera_script;
	public Transform trans;
	public Transform eff;
	public ani_effect eff_ani;
	public float dam_time;
	public float check_time = 0.5f;
    public float end_time = 1.2f;
    public bool im_work;
    public bool im_ready;
    public float TimeCheck;
    public float next_time;
    public Material target_material;
    public int now_frame = 1;

	public Transform MyTransform;
	public Transform WhoTransform;
	public float attack_power;
	
	public virtual void Init()
	{
		dam_time = Time.timeSinceLevelLoad;
		scale = 0;
	}
	
	public virtual void Start ()
	{
        // Start must run before the first active tick, because WhoTransform is read there and
        // whoplayer has to be assigned for this to work.
        player_armor = BinaryPref.GetFloat("Armor");
		MyTransform = transform;
		WhoTransform = whoplayer.transform;
	}

	public virtual void FixedUpdate () 
	{
		if(im_work && playerbase.MyTime != 0)
        {
            // The first active tick resets per-activation state. Setting dam_time to 0 makes a hit
            // check run on this same tick.
            if(!im_ready)
            {
                im_ready = true;
                next_time = Time.timeSinceLevelLoad;
                scale = 0;
                TimeCheck = 0;
                dam_time = 0;
            }
            else
            {
				// Lifetime counts fixed ticks, not seconds. At 0.038 per tick, TimeCheck passes
				// end_time 1.2 after 32 additions (0.038 × 32 = 1.216), which is the 33rd active
				// tick.
				TimeCheck += 0.038f;
            }

            if(target_material)
            {
                // Each frame shows a 0.1 by 0.1 region of the texture at its own offset. Frame 1
                // switches at once, and frames 2 to 6 each wait 0.15 s after the previous switch.
                if(now_frame == 1)
                {
                    if(Time.timeSinceLevelLoad >= next_time + 0)
                    {
                        target_material.mainTextureScale = new Vector2(0.1f, 0.1f);
                        target_material.mainTextureOffset = new Vector2(0.898f, 0.65f);
                        now_frame++;
                        next_time = Time.timeSinceLevelLoad;
                    }
                }
                else if(now_frame == 2)
                {
                    if (Time.timeSinceLevelLoad >= next_time + 0.15f)
                    {
                        target_material.mainTextureScale = new Vector2(0.1f, 0.1f);
                        target_material.mainTextureOffset = new Vector2(0.501f, 0.65f);
                        now_frame++;
                        next_time = Time.timeSinceLevelLoad;
                    }
                }
                else if(now_frame == 3)
                {
                    if (Time.timeSinceLevelLoad >= next_time + 0.15f)
                    {
                        target_material.mainTextureScale = new Vector2(0.1f, 0.1f);
                        target_material.mainTextureOffset = new Vector2(0.601f, 0.65f);
                        now_frame++;
                        next_time = Time.timeSinceLevelLoad;
                    }
                }
                else if (now_frame == 4)
                {
                    if (Time.timeSinceLevelLoad >= next_time + 0.15f)
                    {
                        target_material.mainTextureScale = new Vector2(0.1f, 0.1f);
                        target_material.mainTextureOffset = new Vector2(0.701f, 0.65f);
                        now_frame++;
                        next_time = Time.timeSinceLevelLoad;
                    }
                }
                else if (now_frame == 5)
                {
                    if (Time.timeSinceLevelLoad >= next_time + 0.15f)
                    {
                        target_material.mainTextureScale = new Vector2(0.1f, 0.1f);
                        target_material.mainTextureOffset = new Vector2(0.801f, 0.65f);
                        now_frame++;
                        next_time = Time.timeSinceLevelLoad;
                    }
                }
                else if (now_frame == 6)
                {
                    if (Time.timeSinceLevelLoad >= next_time + 0.15f)
                    {
                        target_material.mainTextureScale = new Vector2(0.1f, 0.1f);
                        target_material.mainTextureOffset = new Vector2(0.898f, 0.65f);
                        // Frame 6 leaves next_time unchanged, so frame 1 fires on the next tick
                        // and reapplies the same offset before the 0.15 s spacing resumes.
                        now_frame = 1;
                    }
                }
            }

            // Expiry happens mid-tick: the scale and hit code below still runs once at the parked
            // position.
            if(TimeCheck > end_time)
            {
                TimeCheck = 0;
                im_work = false;
                im_ready = false;

                Vector3 position = trans.position;
                position.x = 100;
                trans.position = position;

                now_frame = 1;
            }

			// Scale grows 0.01 per tick. Whenever it reaches 0.15 the shown scale snaps to 0.12,
			// and growth stops once it passes 0.15, so the object settles at 0.12.
			if(scale <= 0.15f)
			{
				scale += 0.01f;
				trans.localScale = new Vector3(scale, scale, scale);

				if(0.15f <= scale)
				{
					trans.localScale = new Vector3(0.12f, 0.12f, 0.12f);
				}
			}

			check_motal = playerbase.player_motal;

			// Both the player check and the enemy loop share this 0.5 s gate, which is pushed
			// forward only after both have run.
			if(dam_time <= Time.timeSinceLevelLoad)
			{
				if(check_motal == 0)
				{
						if(Vector3.Distance(WhoTransform.position, trans.position) < attack_ground)
						{
							Vector3 p_pos = new Vector3 ();
							Quaternion p_rot = new Quaternion ();

							// For example, attack_power 10 with player_armor 0.8 subtracts 8 HP.
							stage_gui.Update_Hp(-(attack_power * player_armor));
							playerbase.hurt_little();
							playerbase.some_power("shield");

							// With trans at (1, 0, 0) and check_right set, the spot is (1.15, 0.4,
							// -0.01) before the random jitter of ±0.04 on x and -0.08 to 0.15 on
							// y.
							p_pos = trans.position;
							p_pos.y = trans.position.y + 0.4f;
							if(check_right)
							{
								p_pos.x = trans.position.x + 0.15f;
							}
							else
							{
								p_pos.x = trans.position.x - 0.15f;
							}
							p_pos.z = trans.position.z - 0.010f;
							
							p_pos.x = p_pos.x + Random.Range(-0.04f, 0.04f);
							p_pos.y = p_pos.y + Random.Range(-0.08f, 0.15f);
							
							p_rot = trans.rotation;
							
							eff = playerbase.blood_effect;
							
							eff.position = p_pos;
							eff.rotation = p_rot;
							
							eff_ani = playerbase.blood_effect_ani;
							
							eff_ani.im_ready = false;
							eff_ani.im_work = true;
							
							sh_camera_script.small_shaketime = 0.25f;
						}
				}

				// Walks slots 9 down to 0, so enemy_all and enemy_all_base need at least ten
				// entries paired by index. Empty slots, bosses, elites and this object itself are
				// skipped.
				for(int i = 9; -1 < i; i--)
				{
					Transform e_trans = playerbase.enemy_all[i];
					enemy_base E_base = playerbase.enemy_all_base[i];
					
					if(e_trans)
					{
						if(!E_base.meBoss && !E_base.meElite && e_trans != trans)
						{	
							if(Vector3.Distance(e_trans.position, trans.position) < attack_ground)
							{
								// An enemy already flagged im_turn is not hit again by this check.
								if(!E_base.im_turn)
								{
									E_base.im_turn = true;
									E_base.hurt_enemy(0);
									E_base.some_power("kick_summer4");
								}
							}
						}
					}
				}
				
				dam_time = Time.timeSinceLevelLoad + 0.5f;
			}
		}
	}

	public virtual void Main ()
	{
	}
}

/*
 * Runs a short-lived enemy bullet. While im_work is set and MyTime is nonzero, it animates
 * target_material through a five-frame texture cycle, expires after a fixed number of steps, and
 * damages the player at most once per launch. Setting im_work true with im_ready false restarts
 * it, because the first step then resets the frame, the timer and the hit flag.
 */
using UnityEngine;
 

[System.Serializable]
public class bullet_Effect : MonoBehaviour 
{
	public GameObject	whoplayer ;
	public int			check_motal ;
	public float		attack_power ;
	public bool			check_right ;
	public float		attack_ground = 0.3f;
	public s1_gui		stage_gui ; 
	public player_base	playerbase ;
	public shake_camera	sh_camera_script ; 
	public Transform	blood;
	public ani_effect	blood_ani;
	public 		Vector3 			eff_p1;
	public 		Quaternion			eff_ro;
	public bool			im_work ;
	public bool			im_ready ;
	public float		TimeCheck ;
	public float		next_time ;
	public Material		target_material;
	public int			now_frame = 1 ;
	public bool			hit ;
	
	void FixedUpdate () 
	{  
		if((im_work ==false)||playerbase.MyTime == 0)
			return;

		if(im_ready == false)
		{
			im_ready = true ;
			now_frame = 1;
			TimeCheck = 0;
			next_time = Time.timeSinceLevelLoad;	
			hit = false;
		}
		else
		{
	    	// TimeCheck grows 0.038 per step after the first, so it passes 0.5 after 14
	    	// increments, ending the bullet on its 15th working step.
	    	TimeCheck = TimeCheck +0.038f ;	
		}
				
		check_motal = playerbase.player_motal ;
			
		if(target_material)
		{
			// Frame 1 is shown at once; each later frame waits 0.1 seconds of level time after the
			// previous change, and frame 5 returns to 1. Frames 4 and 5 reuse frame 1's offset.
			if(now_frame == 1 && Time.timeSinceLevelLoad >= next_time +0)
			{
				target_material.mainTextureScale = new Vector2(0.1f,0.1f);
				target_material.mainTextureOffset = new Vector2(0.701f,0.75f);
				now_frame = now_frame + 1;
				next_time = Time.timeSinceLevelLoad;
			}
			else if(now_frame == 2 && Time.timeSinceLevelLoad >= next_time +0.1f)
			{
				target_material.mainTextureScale = new Vector2(0.1f,0.1f);
				target_material.mainTextureOffset = new Vector2(0.801f,0.75f);
				now_frame = now_frame + 1;
				next_time = Time.timeSinceLevelLoad;
			}
			else if(now_frame == 3 && Time.timeSinceLevelLoad >= next_time +0.1f)
			{
				target_material.mainTextureScale = new Vector2(0.1f,0.1f);
				target_material.mainTextureOffset = new Vector2(0.898f,0.75f);
				now_frame = now_frame + 1;
				next_time = Time.timeSinceLevelLoad;
			}
			else if(now_frame == 4 && Time.timeSinceLevelLoad >= next_time +0.1f)
			{
				target_material.mainTextureScale = new Vector2(0.1f,0.1f);
				target_material.mainTextureOffset = new Vector2(0.701f,0.75f);
				now_frame = now_frame + 1;
				next_time = Time.timeSinceLevelLoad;
			}
			else if(now_frame == 5 && Time.timeSinceLevelLoad >= next_time +0.1f)
			{
				target_material.mainTextureScale = new Vector2(0.1f,0.1f);
				target_material.mainTextureOffset = new Vector2(0.701f,0.75f);
				now_frame = 1;
				next_time = Time.timeSinceLevelLoad;
			}
		}
		
		if(TimeCheck > 0.5f)
		{	
			TimeCheck = 0 ;
			// Expiry parks the bullet at x 100 and clears its state, so the next launch starts
			// from frame 1.
			int i = 100;
			Vector3 pos = transform.position;
			pos.x = i;
			transform.position = pos;
			im_work = false ;
			hit = false;
			now_frame = 1 ;
		}

		
	
		if(check_motal == 0)
		{
			// Damage applies only while player_motal is 0 and the player is within attack_ground;
			// hit blocks repeat damage until the bullet expires or relaunches. A hit also calls
			// some_power with "attack" and shakes the camera.
			if(Vector3.Distance(whoplayer.transform.position, transform.position) < attack_ground)
			if(hit == false)
			{
			stage_gui.Update_Hp (-attack_power) ;
			playerbase.hurt_little() ;
			playerbase.some_power("attack");

			eff_p1 = transform.position;
			eff_p1.y = eff_p1.y + 0.4f;
			if(check_right == true)
				eff_p1.x =eff_p1.x +0.15f;
			else
				eff_p1.x =eff_p1.x -0.15f;
			eff_p1.z = eff_p1.z -0.01f;
			eff_p1.x = eff_p1.x + Random.Range(-0.04f,0.04f);
			eff_p1.y = eff_p1.y + Random.Range(-0.08f,0.15f);
			eff_ro =transform.rotation;
			blood =playerbase.blood_effect ; 
			blood.position =eff_p1;
			blood.rotation =eff_ro;
			blood_ani =playerbase.blood_effect_ani ;
			blood_ani.im_ready =false;
			blood_ani.im_work =true;
			sh_camera_script.shaketime =0.1f;
			sh_camera_script.small_shaketime =0.25f;		
		
			hit = true;
			}
		}				
	
	}
	public void Main() {}
}

/*
 * Runs one laser or breath attack per activation. The type, 1 or 2, picks the scale, hit count,
 * hit radius, tint and animation. Each fixed step then animates target_material, slides the object
 * sideways (and down when down_attack is set), fades type 2 out, and tests for a hit on whoplayer.
 * A hit takes attack_power HP through stage_gui, calls Player_base.hurt_little, places and
 * restarts the player's shared blood effect, plays a sound and starts a short camera shake. The
 * run ends once TimeCheck passes 3, which moves trans to x = 100 and clears im_work and im_ready.
 */
using UnityEngine;

[System.Serializable]
public class laser_effect : MonoBehaviour {
	
	public int check_motal;
	public float attack_ground = 0.3f;
	public bool check_right;
	public bool down_attack;
	public Transform eff;
	public GameObject whoplayer;
	
	public Transform status_me;
	public s1_gui stage_gui;
	public player_base Player_base;
	public shake_player shake_player_script;
	public shake_camera sh_camera_script;
	public Vector3 eff_p1;
	public Quaternion eff_ro;
	public ani_effect eff_ani;
	
	public Transform trans;
	public bool im_work;
	public bool im_ready;
	public int dam_count;
	
	
	public float TimeCheck;
	public float next_time;
	
	public Material target_material;
	public int now_frame = 1;
	
	public int type = 1;
	private int alpha_lev;
	
	public bool bHitCheck;
	
	public float attack_power;
	
	public bool bImLaser;
	
	
	public virtual void FixedUpdate(){
		if(im_work == false || Player_base.MyTime == 0) return;
	
		// Setup runs once per activation, on the first step after im_work is set. A type other
		// than 1 or 2 still marks itself ready but keeps the old scale, dam_count and
		// attack_ground.
		if(!im_ready){			
			if(type == 1){
				status_me.localScale = new Vector3(1.5f, 1, 0.2f);
				
				dam_count = 2;
				
				// The hit radius is 0.58 when the beam also falls and 0.5 otherwise; the
				// Vector3.Distance test below compares against it.
				if(down_attack)
					attack_ground = 0.58f;
				else attack_ground = 0.5f;
				
				target_material.SetColor("_TintColor", new Color(1, 0, 0, 0.5f));
				TimeCheck = 0;
			}
			else if(type == 2){
				status_me.localScale = new Vector3(2, 1, 2);
				
				dam_count = 4;
				
				attack_ground = 0.55f;
				TimeCheck = 0;
				alpha_lev = 0;
				target_material.SetColor("_TintColor", new Color(0.804f, 1, 0, 0.5f));
			}
			
			im_ready = true;
			// Animation timing uses Time.timeSinceLevelLoad, while lifetime and fading use
			// TimeCheck, which grows 0.038 per step.
			next_time = Time.timeSinceLevelLoad;
			now_frame = 1;
			
		} else {
			TimeCheck += 0.038f;
		}//if
	
		
		if(target_material){	
			switch(type){
				case 1:
				// Type 1 steps through six offsets 0.15 s apart. Frame 6 returns to frame 1
				// without restamping next_time, so the cycle restarts on the next step.
				switch(now_frame){
					case 1:
					if(Time.timeSinceLevelLoad < next_time + 0)
						break;
					target_material.mainTextureScale = new Vector2(0.1f, 0.1f);
					target_material.mainTextureOffset = new Vector2(0.898f, 0.65f);
					
					now_frame++;
					next_time = Time.timeSinceLevelLoad;				
					break;
					
					case 2:
					if(Time.timeSinceLevelLoad < next_time + 0.15f)
						break;
					target_material.mainTextureScale = new Vector2(0.1f, 0.1f);
					target_material.mainTextureOffset = new Vector2(0.501f, 0.65f);
					
					now_frame++;
					next_time = Time.timeSinceLevelLoad;				
					break;
					
					case 3:
					if(Time.timeSinceLevelLoad < next_time + 0.15f)
						break;
					target_material.mainTextureScale = new Vector2(0.1f, 0.1f);
					target_material.mainTextureOffset = new Vector2(0.601f, 0.65f);
					
					now_frame++;
					next_time = Time.timeSinceLevelLoad;				
					break;
					
					
					case 4:
					if(Time.timeSinceLevelLoad < next_time + 0.15f)
						break;
					target_material.mainTextureScale = new Vector2(0.1f, 0.1f);
					target_material.mainTextureOffset = new Vector2(0.701f, 0.65f);
					
					now_frame++;
					next_time = Time.timeSinceLevelLoad;				
					break;
					
					case 5:
					if(Time.timeSinceLevelLoad < next_time + 0.15f)
						break;
					target_material.mainTextureScale = new Vector2(0.1f, 0.1f);
					target_material.mainTextureOffset = new Vector2(0.801f, 0.65f);
					
					now_frame++;
					next_time = Time.timeSinceLevelLoad;				
					break;
					
					case 6:
					if(Time.timeSinceLevelLoad < next_time + 0.15f)
						break;
					target_material.mainTextureScale = new Vector2(0.1f, 0.1f);
					target_material.mainTextureOffset = new Vector2(0.898f, 0.65f);
					
					now_frame = 1;
					break;
					
				}//switch
				break;
				
				case 2:
				// Type 2 steps through four offsets 0.25 s apart. Frame 5 changes nothing and only
				// waits before looping, so the fourth offset stays up for an extra 0.25 s.
				switch(now_frame){
					case 1:
					if(Time.timeSinceLevelLoad < next_time + 0)
						break;
					target_material.mainTextureScale = new Vector2(0.1f, 0.1f);
					target_material.mainTextureOffset = new Vector2(0.801f, 0.55f);
					
					now_frame++;
					next_time = Time.timeSinceLevelLoad;				
					break;
					
					case 2:
					if(Time.timeSinceLevelLoad < next_time + 0.25f)
						break;
					target_material.mainTextureScale = new Vector2(0.1f, 0.1f);
					target_material.mainTextureOffset = new Vector2(0.701f, 0.55f);
					
					now_frame++;
					next_time = Time.timeSinceLevelLoad;				
					break;
					
					
					case 3:
					if(Time.timeSinceLevelLoad < next_time + 0.25f)
						break;
					target_material.mainTextureScale = new Vector2(0.1f, 0.1f);
					target_material.mainTextureOffset = new Vector2(0.601f, 0.55f);
					
					now_frame++;
					next_time = Time.timeSinceLevelLoad;				
					break;
					
					
					case 4:
					if(Time.timeSinceLevelLoad < next_time + 0.25f)
						break;
					target_material.mainTextureScale = new Vector2(0.1f, 0.1f);
					target_material.mainTextureOffset = new Vector2(0.701f, 0.55f);
					
					now_frame++;
					next_time = Time.timeSinceLevelLoad;				
					break;
					
					
					case 5:
					if(Time.timeSinceLevelLoad < next_time + 0.25f)
						break;
					
					now_frame = 1;
					break;
				}
				
				break;
			}
			
		}
		
		// The sideways drift per fixed step is 0.05 for type 1 and 0.01 for type 2, toward
		// positive x when check_right is set.
		if(type == 1){
			if(check_right){
				transform.position = new Vector3(transform.position.x + 0.05f, transform.position.y, transform.position.z);
			}
			else{			
				transform.position = new Vector3(transform.position.x - 0.05f, transform.position.y, transform.position.z);
			}
		}		
		else if(type == 2){
			
			if(check_right){
				transform.position = new Vector3(transform.position.x + 0.01f, transform.position.y, transform.position.z);
			}
			else{			
				transform.position = new Vector3(transform.position.x - 0.01f, transform.position.y, transform.position.z);
			}
			
			// alpha_lev lets each fade level apply only once. The windows are 0.2 wide and
			// TimeCheck moves 0.038 per step, so no window is skipped. For example, the 58th
			// increment gives TimeCheck ≈ 2.204, which drops alpha from 0.5 to 0.4. From 2.8 on,
			// alpha stays 0.1 until the run ends.
			switch(alpha_lev){
				case 0:
				if(2.2f <= TimeCheck && TimeCheck < 2.4f){
					alpha_lev = 1;
					target_material.SetColor("_TintColor", new Color(0.804f, 1, 0, 0.4f));
				}
				break;
				
				
				case 1:
				if(2.4f <= TimeCheck && TimeCheck < 2.6f){
					alpha_lev = 2;
					target_material.SetColor("_TintColor", new Color(0.804f, 1, 0, 0.3f));
				}
				break;
				
				
				case 2:
				if(2.6f <= TimeCheck && TimeCheck < 2.8f){
					alpha_lev = 3;
					target_material.SetColor("_TintColor", new Color(0.804f, 1, 0, 0.2f));
				}
				break;
				
				
				case 3:
				if(2.8f <= TimeCheck && TimeCheck < 3){
					alpha_lev = 4;
					target_material.SetColor("_TintColor", new Color(0.804f, 1, 0, 0.1f));
				}
				break;
			}
			
		}
		
		if(down_attack){
			transform.position = new Vector3(transform.position.x, transform.position.y - 0.03f, transform.position.z);
		}
		
		check_motal = Player_base.player_motal;
		
		// 3 / 0.038 ≈ 78.9, so the run ends on the 79th increment. This check comes before the hit
		// test, so a hit can still land on the ending step.
		if(TimeCheck > 3){
			TimeCheck = 0;
			
			im_work = false;
			im_ready = false;
			
			int temp = 100;
			Vector3 temp_P = trans.position;
			temp_P.x = temp;
			trans.position = temp_P;	
			
		}
		
		// A hit needs player_motal at 0, bHitCheck false, the player within attack_ground of
		// trans, and trans above y = 0.2.
		if(check_motal == 0 && bHitCheck == false && Vector3.Distance(whoplayer.transform.position,trans.position) < attack_ground){
			if(trans.position.y <= 0.2f){} 
			else {
				if(dam_count <= 0)
					return;
				
				dam_count--;
				// Nothing in this class clears bHitCheck, so after one hit no further hit lands
				// from this script until other code resets it, even though dam_count allows 2 or
				// 4.
				bHitCheck = true;
				stage_gui.Update_Hp(-attack_power);
				Player_base.hurt_little();
				
				// The blood effect is placed 0.4 above the beam and 0.01 toward negative z, with
				// random jitter of ±0.04 in x and -0.08 to 0.15 in y.
				eff_p1 = trans.position;
				eff_p1.y += 0.4f;
				eff_p1.z -= 0.01f;
				eff_p1.x += Random.Range(-0.04f, 0.04f);
				eff_p1.y += Random.Range(-0.08f, 0.15f);
				eff_ro = trans.rotation;
				
				eff = Player_base.blood_effect;
				eff.position = eff_p1;
				eff.rotation = eff_ro;
				
				eff_ani = Player_base.blood_effect_ani;
				
				eff_ani.im_ready = false;
				eff_ani.im_work = true;
				
				if(type == 1)
					Player_base.sound_manager.PlayFxM("boss5_laser_hit");
				else if(type == 2)
					Player_base.sound_manager.PlayFxM("boss3_breath_hit");
				sh_camera_script.small_shaketime = 0.25f;
			}
			
		}
		
	}
}

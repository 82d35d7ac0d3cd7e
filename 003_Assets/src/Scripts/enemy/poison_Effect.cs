/*
 * Plays a short poison cloud once per activation. The first active step calls Init;
 * target_material then steps through five texture regions 0.15 s apart, and the sixth step hides
 * it, clears im_work and im_ready and moves it to x = 100. While the damage window is open and
 * player_motal is 0, the cloud creeps along x. It damages whoplayer when within attack_ground,
 * using the same HP, sound, blood-effect and camera-shake calls as the laser hit. Start must run
 * first, because it caches MyTransform and WhoTransform.
 */
using UnityEngine;

[System.Serializable]
public class poison_Effect : MonoBehaviour {
	
	public ani_effect eff_ani;	
	
	public float dam_time;
	public float check_time = 0.5f;
	
	public float next_time;
	public float end_time = 1.2f;
	
	public s1_gui stage_gui;
	public player_base playerbase;
	public shake_player shake_player_script;
	public shake_camera sh_camera_script;
	
	public int check_motal;
	
	public float power = 1;
	public float attack_ground = 0.3f;
	
	public Vector3 eff_p1;
	public Quaternion eff_ro;
	
	public GameObject whoplayer;
	public Transform eff;
	public Transform p_blood;
	
	public bool check_right;
	public bool im_work;
	public bool im_ready;
	public int dam_count = 2;
	
	public Material target_material;
	public int now_frame = 1;
	
	public Transform MyTransform;
	public Transform WhoTransform;
	
	public virtual void Start(){
		MyTransform = transform;
		WhoTransform = whoplayer.transform;
		target_material.SetColor("_TintColor", new Color(0.55f, 1, 0, 0.5f));
	}
	
	/// <summary>
	/// Restamps the clocks for a fresh activation and refills dam_count to 2.
	/// </summary>
	public virtual void Init(){
		dam_time = Time.timeSinceLevelLoad;
		next_time = Time.timeSinceLevelLoad;
		end_time = Time.timeSinceLevelLoad + 2;
		dam_count = 2;
	}	
	
	public virtual void FixedUpdate(){
		if(im_work == false || playerbase.MyTime == 0) return;
	
		if(!im_ready){			
			im_ready = true;
			
			Init();
		}
		
		if(target_material){	
			switch(now_frame){
				case 1:
				if(Time.timeSinceLevelLoad < next_time + 0)
					break;
				target_material.mainTextureScale = new Vector2(0.1f, 0.1f);
				target_material.mainTextureOffset = new Vector2(0.501f, 0.55f);
				
				now_frame++;
				next_time = Time.timeSinceLevelLoad;				
				break;
				
				case 2:
				if(Time.timeSinceLevelLoad < next_time + 0.15f)
					break;
				target_material.mainTextureScale = new Vector2(0.1f, 0.1f);
				target_material.mainTextureOffset = new Vector2(0.601f, 0.55f);
				
				now_frame++;
				next_time = Time.timeSinceLevelLoad;				
				break;
				
				
				case 3:
				if(Time.timeSinceLevelLoad < next_time + 0.15f)
					break;
				target_material.mainTextureScale = new Vector2(0.1f, 0.1f);
				target_material.mainTextureOffset = new Vector2(0.701f, 0.55f);
				
				now_frame++;
				next_time = Time.timeSinceLevelLoad;				
				break;
				
				
				case 4:
				if(Time.timeSinceLevelLoad < next_time + 0.15f)
					break;
				target_material.mainTextureScale = new Vector2(0.1f, 0.1f);
				target_material.mainTextureOffset = new Vector2(0.801f, 0.55f);
				
				now_frame++;
				next_time = Time.timeSinceLevelLoad;				
				break;
				
				case 5:
				if(Time.timeSinceLevelLoad < next_time + 0.15f)
					break;
				target_material.mainTextureScale = new Vector2(0.1f, 0.1f);
				target_material.mainTextureOffset = new Vector2(0.898f, 0.55f);
				
				now_frame++;
				next_time = Time.timeSinceLevelLoad;				
				break;
				
				case 6:
				// Frame 1 fires at once and frames 2 to 6 each wait 0.15 s, so the cloud ends
				// about 0.75 s after activation. The return skips the damage code on that step.
				if(Time.timeSinceLevelLoad < next_time + 0.15f)
					break;
					
				target_material.mainTextureScale = new Vector2(0, 0);
				
				im_work = false;
				im_ready = false;
				
				int temp = 100;
				
				Vector3 temp_P = transform.position;
				
				temp_P.x = temp;
				
				transform.position = temp_P;
				
				now_frame = 1;
				
				return;
			}
			
		}
		
		// Drift and damage stop 0.5 s (check_time) after activation or the last hit. Each hit
		// moves dam_time forward and reopens the window.
		if(Time.timeSinceLevelLoad > dam_time + check_time)
			return;
		
		float attack_power = power;
		
		check_motal = playerbase.player_motal;
		
		if(check_motal == 0){	
			// The cloud moves 0.001 per step toward positive x when showright is false, and toward
			// negative x otherwise.
			if(playerbase.showright == false){
				transform.position = new Vector3(transform.position.x + 0.001f, transform.position.y, transform.position.z);
				
			}
			else{			
				transform.position = new Vector3(transform.position.x - 0.001f, transform.position.y, transform.position.z);
			}
		}
		
		if(check_motal == 0 && Vector3.Distance(WhoTransform.position, MyTransform.position) < attack_ground){	
			// There is no time gap between hits, so both hits can land on consecutive steps while
			// the player stays in range.
			if(dam_count <= 0)
				return;
			
			dam_count--;
			stage_gui.Update_Hp(-attack_power);
			
			playerbase.sound_manager.PlayFxM("boss3_breath_hit");
			playerbase.hurt_little();
			
			eff_p1 = MyTransform.position;
			eff_p1.y += 0.4f;
			eff_p1.z -= 0.01f;
			eff_p1.x += Random.Range(-0.04f, 0.04f);
			eff_p1.y += Random.Range(-0.08f, 0.15f);
			eff_ro = MyTransform.rotation;
			
			eff = playerbase.blood_effect;
			eff.position = eff_p1;
			eff.rotation = eff_ro;
			
			eff_ani = playerbase.blood_effect_ani;
			
			eff_ani.im_ready = false;
			eff_ani.im_work = true;
			
			sh_camera_script.small_shaketime = 0.25f;
			
			dam_time = Time.timeSinceLevelLoad;
		}
		
	}
}

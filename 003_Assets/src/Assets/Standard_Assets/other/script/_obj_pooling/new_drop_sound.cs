/*
 * Drives a pooled drop effect that is launched, flies up and falls back to the ground. Setting
 * im_work starts it: the first FixedUpdate records the start time and picks launch forces with
 * Hitman_force or enemy_force, depending on enemy_attack. After that, each tick moves the object
 * through do_up. Once live_time seconds have passed, it asks playerbase to end the pool slot
 * selected by my_type and my_num. Nothing runs while playerbase.MyTime is 0.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class new_drop_sound : MonoBehaviour
{

	//sound
	public float force1_1; //x
	public float force1_2; //y
	public float force1_3; //z
	public float Sound_Lavel=0;
	
	public float live_time=3;
	public float now_time;
	public float vol=0.8f;
	
	
	public string drop_sound_name;
	
	public string im_bullet_type;
	public string bullet_type;
	public bool im_work=false;
	public bool im_ready=false;
	public bool drop_sound_on=false;
	public bool enemy_attack=false;
	public bool drop = false;
	public bool showright = false;
	
	public Transform my_transform;
	
	//shake
	public GameObject sh_camera;
	public shake_camera sh_camera_script;
	
	public player_base playerbase;
	
	public Material my_Material; //0-1
	public int my_type=0;
	public int my_num=0;
	
	//=============================
	//physics
	public float p_y=0.02f;
	public float up_back_power_check_time;
	public bool bIsDamage = false;
	
	public virtual void Start () 
	{
		my_transform = transform;
		
		// Damage variants skip fetching the renderer material, so my_Material keeps whatever was
		// assigned.
		if(!bIsDamage)
			my_Material = my_transform.renderer.material;
	}
	
	
	//not on nomal;
	public virtual void Hitman_force (string _bullet_type)
	{
		bullet_type = _bullet_type;
		
		if(bullet_type=="two_autogun")
		{
			force1_1=UnityEngine.Random.Range(0.5f,1.45f);
			force1_2=UnityEngine.Random.Range(1.8f,2.65f);
			// This is the integer Range overload, so the spin per step is a whole number of
			// degrees from -50 to 49.
			force1_3=UnityEngine.Random.Range(-50,50);
		}
		
		if(bullet_type=="one_autogun")
		{
			force1_1=UnityEngine.Random.Range(0.5f,1.45f);
			force1_2=UnityEngine.Random.Range(1.8f,2.65f);
			force1_3=UnityEngine.Random.Range(-50,50);
		}
		
		if(bullet_type=="shotgun1")
		{
			force1_1=UnityEngine.Random.Range(0.5f,1.45f);
			force1_2=UnityEngine.Random.Range(0.05f,0.9f);
			force1_3=UnityEngine.Random.Range(-50,50);
		}
		
		if(bullet_type=="meat")
		{
			force1_1=UnityEngine.Random.Range(-2.5f,2.5f);
			force1_2=UnityEngine.Random.Range(1.9f,2.5f);
			force1_3=0;
		}
		
		// Mirrors the horizontal launch when showright is true; for example, 1.0 becomes -1.0.
		if(showright == true)
		{   
			force1_1 = -force1_1;
		}
	}

  public virtual void enemy_force (string _bullet_type)
	{
		bullet_type = _bullet_type;
		
		if(bullet_type=="bottle")
		{
			force1_1=UnityEngine.Random.Range(1.0f,2.2f);
			force1_2=UnityEngine.Random.Range(3.6f,4.5f);
			force1_3=UnityEngine.Random.Range(-50,50);
		}
		else if(bullet_type=="stone")
		{
			force1_1=UnityEngine.Random.Range(0,0);
			force1_2=UnityEngine.Random.Range(0,0);
			force1_3=UnityEngine.Random.Range(0,0);
		}
		else if(bullet_type=="trap")
		{
			force1_1=UnityEngine.Random.Range(1.0f,2.2f);
			force1_2=UnityEngine.Random.Range(3.6f,4.5f);
			force1_3=UnityEngine.Random.Range(-50,50);
		}	
		
		
		if(bullet_type=="knife")
		{
			force1_1=UnityEngine.Random.Range(1.2f,2.4f);
			force1_2=UnityEngine.Random.Range(3.0f,4f);
			force1_3=UnityEngine.Random.Range(50,0);
		}
		
		// This is the opposite of Hitman_force: enemy drops flip x when showright is false. Stone
		// is never flipped.
		if(showright == false)
		{
			if (bullet_type != "stone")
				force1_1 = -force1_1;  
		}	
	}

  public virtual void FixedUpdate ()
	{
		if(im_work==false || playerbase.MyTime== 0)
			return;
		
		// On the first active tick only, it records the start time and picks forces from
		// im_bullet_type.
		if(im_ready==false)
		{
			im_ready = true;
			now_time = Time.timeSinceLevelLoad;
			
			if(enemy_attack == false)
			{
				Hitman_force(im_bullet_type);
			}
			else
				enemy_force(im_bullet_type);
		}else
		{	
			// Past expiry, end_work is called on every tick for as long as im_work stays true.
			if(Time.timeSinceLevelLoad > now_time + live_time)
			{
				if(my_type==0)
					playerbase.new_eff0_ani[my_num].end_work();
				else if(my_type==1)
					playerbase.new_eff1_ani[my_num].end_work();
			}
		}
		
		//on ground
		if(drop==false)
		{
			// drop is never cleared here, so the landing check runs once. A stone or trap landing
			// sets a short camera shake.
			if(my_transform.position.y < p_y)
			{
				if(bullet_type=="stone")
					sh_camera_script.small_shaketime=0.25f;
				else if(bullet_type=="trap")
					sh_camera_script.small_shaketime=0.25f;
				
				drop = true;
			}	
		}
		
		//when drop drop!!	
		do_up();
	}
	
	
	//physics
	public virtual void do_up ()
	{
		// Movement steps only every 0.07 s rather than every physics tick, so each step's force is
		// scaled by deltaTime once.
		if(up_back_power_check_time < Time.timeSinceLevelLoad)
        {
            // At exactly y 0 the object is at rest and stops moving.
            if(my_transform.position.y != 0) // have a force!!
            {
                Vector3 pos;
                if (my_transform.position.y >= 0)
                {
					//force _y
					pos = my_transform.position;
					pos.y = my_transform.position.y + (force1_2*Time.deltaTime);
					my_transform.position = pos;
					//force _x
					pos = my_transform.position;
					pos.x = my_transform.position.x+(force1_1*Time.deltaTime);
					my_transform.position = pos;
					
					//rotate;
					my_transform.Rotate(0,force1_3,0);
                }else
				{
					// Below ground, the object snaps to y 0 and its vertical force is zeroed. The
					// subtraction below then leaves -0.5, and the next step sees y 0 and does
					// nothing.
					pos = my_transform.position;
					pos.y=0;
					my_transform.position = pos;
					force1_2 = 0;	
				}
               // Acts as gravity: for example, a force1_2 of 2.0 reaches 0 after four steps (0.28
               // s) and points downward after that.
               force1_2 = force1_2 - 0.5f;
				
				
			   up_back_power_check_time = Time.timeSinceLevelLoad+0.07f; 
            }
        }
	}
}

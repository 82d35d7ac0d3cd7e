/*
 * Plays a short full-screen tint flash. Frame count, loop flag, animation name and per-frame times
 * come from the auto_eff component on the same object, while the colours come from Blood_ani_data.
 * restart moves the object into view and starts playback. When a non-looping run ends, FixedUpdate
 * stops and the object goes back to z=100.
 */
using System;
using System.Globalization;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class screen_effect : MonoBehaviour
{
	//=============
	public bool ani_start;
	public float playtime = 0.0f;
	public float decreaseFactor = 1.0f;
	public float before_time=0.0f;
	public float next_time=0.0f;
	public int now_number=1;
	public bool change=false;
	public string now_ani_name="null";
	public string before_ani_name="idle";
	public bool ani_restart=false;
	
	public AudioClip[] eff_sound;

	public Transform my_transform;
	
	public auto_eff ani_script;
	
	public string[] Blood_ani_data;
	
	//===
	public Material my_mat;
	
	//===
	
	public virtual void Start () 
	{
		my_transform = transform;
		
		ani_script = GetComponent(typeof(auto_eff)) as auto_eff;
		
		// Frames are numbered from 1, so index 0 stays empty and entries 1-4 hold "sound, r, g, b,
		// alpha". GORE_MODE 1 uses a grey tint, any other value black, and alpha fades 0.5, 0.3,
		// 0.1, 0.1.
		Blood_ani_data=new string[5];
		Blood_ani_data[0]=null;
		
		if(PlayerPrefs.GetInt("GORE_MODE")==1)
		{
			Blood_ani_data[1]="n,0.2,0.2,0.2,0.5";
			Blood_ani_data[2]="n,0.2,0.2,0.2,0.3";
			Blood_ani_data[3]="n,0.2,0.2,0.2,0.1";
			Blood_ani_data[4]="n,0.2,0.2,0.2,0.1";
		}
		else
		{
			Blood_ani_data[1]="n,0.0,0.0,0.0,0.5";
			Blood_ani_data[2]="n,0.0,0.0,0.0,0.3";
			Blood_ani_data[3]="n,0.0,0.0,0.0,0.1";
			Blood_ani_data[4]="n,0.0,0.0,0.0,0.1";
		}
		
		my_mat= my_transform.renderer.material;
		
		//we first need texture
		my_mat.mainTexture= 
			Resources.Load ("other/effect/effect_sprite1_1",typeof(Texture)) as Texture2D;
	}
	
	
	public virtual void FixedUpdate ()
	{
		if(ani_restart==true)
			ani_play();
	}
	
	
	//============================
	public virtual void ani_play()
	{
		string[] split = null;
		float time;
		
		//ani
		int ani_total= ani_script.ani_total;
		
		bool ani_roop = ani_script.ani_roop;
		
		//name 
		now_ani_name = ani_script.ani_name;
		
		
		// A change of animation name in auto_eff restarts the sequence from frame 1.
		if(now_ani_name != before_ani_name)
		{
			before_ani_name = now_ani_name;
			
			ani_start=false;
		}
		
		
		
		if(ani_start==false)
		{
			ani_start = true;
			now_number = 1;
			before_time=0.0f;
			next_time=0.0f;
			playtime = 0.0f;
			
		}
		
		
		if(now_number<=ani_total)
		{
			playtime = Time.time;
			
			if(playtime >= next_time)
			{
				split=Blood_ani_data[now_number].Split(","[0]);
				
				if(now_number < ani_total)
				{
					time = ani_script.ani_frame_time[now_number];
					
					next_time=playtime+time;
					
					//===
					my_transform.renderer.material.SetColor("_TintColor",
                                         new Color(float.Parse(split[1], CultureInfo.InvariantCulture),float.Parse(split[2], CultureInfo.InvariantCulture),
                                                     float.Parse(split[3], CultureInfo.InvariantCulture),float.Parse(split[4], CultureInfo.InvariantCulture)));
					
					//sound
					if(split[0]=="s0")
						AudioSource.PlayClipAtPoint(eff_sound[0], my_transform.position,1);
					
					// The sound tags s0 and s1 select eff_sound[0] or eff_sound[1]; the entries
					// set in Start all use "n".
					if(split[0]=="s1")
						AudioSource.PlayClipAtPoint(eff_sound[1], my_transform.position,1);
				}
				
				now_number++;
			}
		}else
		{
			if(ani_roop==true)
				ani_start = false;
			else
			{
				// Sets before_ani_name back to "idle" so that the next restart is treated as a new
				// animation.
				ani_restart = false;
				before_ani_name="idle";
				
				//off
				my_transform.localPosition= new Vector3(0,0,100);
			}
		}
	}
	
	//at 0 postion
	public virtual void restart ()
	{   
		my_transform.localPosition= new Vector3(0,0,0.5f);
		ani_restart = true;
	}
}

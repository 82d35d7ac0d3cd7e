/*
 * Holds one animation definition from the inspector and passes it to the ani_player component on
 * the same GameObject, which does the actual playback.
 */
using UnityEngine;
using System;

[System.Serializable]
public class nansa : MonoBehaviour
{
	public string ani_name = "idle";
	public bool ani_roop = true;
	public int ani_total = 18;
	public float[] ani_frame_time;
	public string[] ani_frame_data;
	public string ani_type = "null";
	public string bullet_type = "null";
	public bool next_action;
	
	
	bool ani_start = false;
	float playtime = 0.0f;
	float before_time = 0;
	float next_time = 0;
	int now_number = 1;
	int combo = 0;
	bool change = false;
	float clone_z = 0.001f;
	bool clone_select = false;
	
	public virtual void ani_play (string an_mode)
	{
		ani_player back_ani = ((ani_player)gameObject.GetComponent (typeof(ani_player)));


		
		// Name alone decides the copy: if the player already has this name, its own frames and
		// loop setting stay even when these fields differ.
		if (ani_name != back_ani.ani_name) {
			
			back_ani.ani_name = ani_name;
			back_ani.ani_roop = ani_roop;
			back_ani.ani_total = ani_total;
			back_ani.ani_frame_time = ani_frame_time;
			back_ani.ani_frame_data = ani_frame_data;
			back_ani.ani_type = ani_type;
			back_ani.bullet_type = bullet_type;
			back_ani.next_action = next_action;
			
		}
		
		
		
		// Runs on every call, copied or not; the an_mode argument is not passed on.
		back_ani.ani_play ("nomal");
		

	}


	public virtual void Main ()
	{
	}

}

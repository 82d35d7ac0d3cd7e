/*
 * Passes this object's animation settings to the ani_enemy component on the same GameObject and
 * tells that component to play.
 */
using UnityEngine;

[System.Serializable]
public class enemy_turn1 : MonoBehaviour {

	public string ani_name;
	public bool ani_roop = false;
	public int ani_total;
	public float[] ani_frame_time;
	public string[] ani_frame_data;
	public string ani_type = "null";
	public string bullet_type =  "null";
	public bool next_action;
	
	
	
	
	
	bool ani_start;
	float playtime;
	float before_time;
	float next_time;
	int now_number=1;
	int combo;
	bool change;
	public virtual void ani_play(string an_mode) {
	
		ani_enemy target =(ani_enemy)gameObject.GetComponent(typeof(ani_enemy));
		// Settings are copied only when ani_name differs from the one already set. The arrays are
		// copied by reference, so both components then share them. ani_play is called either way.
		if(ani_name!=target.ani_name){
			target.ani_name = ani_name;
			target.ani_roop =  ani_roop;
			target.ani_total = ani_total;
			target.ani_frame_time = ani_frame_time;
			target.ani_frame_data =  ani_frame_data;
			target.ani_type =  ani_type;
			target.bullet_type = bullet_type;
			target.next_action = next_action;
		}
		
		target.ani_play("nomal");
		
	}
}

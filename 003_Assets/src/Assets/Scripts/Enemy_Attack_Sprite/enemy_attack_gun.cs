/*
 * Holds one animation definition and hands it to the ani_enemy component on the same object when
 * played.
 */
using UnityEngine;
 
[System.Serializable]
public class enemy_attack_gun : MonoBehaviour 
{
	public string	ani_name ;
	public bool		ani_roop ;
	public int		ani_total;
	public float[] ani_frame_time;
	public string[] ani_frame_data;
	public string	ani_type ;
	public string	bullet_type ;
	public bool		next_action ;
	private bool	ani_start;
	private float	playtime;
	private float	before_time ;
	private float	next_time;
	private int		now_number ;
	private int		combo = 0 ;
	private bool	change = false;
	/// <summary>
	/// The defaults set ani_type and bullet_type to the string "null", not to a null reference.
	/// </summary>
	public enemy_attack_gun() : base() {
		
		ani_type = "null";
		bullet_type = "null";
		now_number = 1 ;
	}
	public void ani_play(string an_mode) 
	{
		ani_enemy	script = (ani_enemy)gameObject.GetComponent(typeof(ani_enemy));
		// Settings are copied only when ani_name differs from the name ani_enemy already holds, so
		// replaying the same name copies nothing; ani_play is still always called, with "nomal".
		if(ani_name != script.ani_name)
		{
			script.ani_name = ani_name ;
			script.ani_roop = ani_roop  ;
			script.ani_total = ani_total ;
			script.ani_frame_time = ani_frame_time ;
			script.ani_frame_data = ani_frame_data ;
			script.ani_type = ani_type  ;
			script.bullet_type = bullet_type ;
			script.next_action = next_action  ;
		}
		script.ani_play("nomal");						
	}
	public void Main() {}
}

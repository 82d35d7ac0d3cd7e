/*
 * Holds one animation clip definition for the ani_player on the same GameObject, and ani_play
 * copies that definition across and starts playback there.
 */
using UnityEngine;

[System.Serializable]
public class kick_summer1 : MonoBehaviour
{
//----------------------//
	public string ani_name = "idle";//再生アニメ名
	public bool ani_roop = true;//trueでループ、falseでループ無し
	public int ani_total = 18;//アニメーションのコマ数
	public float[] ani_frame_time;//アニメ１コマの表示時間
	public string[] ani_frame_data;//アニメーションのコマの名前と再生時間
	public string ani_type = "null";
	public string bullet_type = "null";
	public bool next_action;

	//main variable
	private bool ani_start ;//アニメ再生フラグ
	private float playtime;//アニメ１コマ１ループ時間
	private float before_time;
	private float next_time;//次コマの再生時間、ループ時間
	private int now_number = 1;//アニメの現在のコマ数（設定用
	private int combo;
	private bool change;
	private bool clone_select;
	private float clone_z = 0.001f;

	public virtual void ani_play(string an_mode)
	{
		ani_player msm = (ani_player)this.gameObject.GetComponent(typeof(ani_player));
		
		// The copy happens only when the player's current name differs, so replaying the same clip
		// leaves its settings alone; the two arrays are shared by reference, not copied.
		if(ani_name != msm.ani_name)
		{
			msm.ani_name = ani_name;
			msm.ani_roop = ani_roop;
			msm.ani_total = ani_total;
			msm.ani_frame_time = ani_frame_time;
			msm.ani_frame_data = ani_frame_data;
			msm.ani_type = ani_type;
			msm.bullet_type = bullet_type;
			msm.next_action = next_action;
		}
		
		// Playback always goes through ani_player with the mode "nomal", whatever an_mode holds.
		msm.ani_play("nomal");
	}

	public virtual void Main () {
		
	}
}

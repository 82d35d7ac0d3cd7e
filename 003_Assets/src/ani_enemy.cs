/*
 * Plays an enemy's sprite animation from comma-separated frame records and turns the keywords in
 * those records into attacks, movement flags, sounds and visual effects. ani_play must be called
 * repeatedly. On the first call after an action change it resets playback and computes
 * fAttack_power from the frame-0 header. After that it shows at most one frame per call, once the
 * frame's delay has passed, and hands the frame's action keyword to make_skill_work. That
 * dispatcher calls the attack and effect methods, which take slots from pools held by player_base
 * and advance shared ring indices, so slots are reused when an index wraps. Some methods work in
 * pairs through fields: aim methods set gun_attack_position and clear_stone for the shot and stone
 * methods, and laser ready methods record laser_position and laser_direct for the laser fire
 * methods.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
/// <summary>
/// Component that animates one enemy; it keeps no pools of its own and writes into player_base's
/// shared pools and into its enemy_base's flags.
/// </summary>
[System.Serializable]
public class ani_enemy : MonoBehaviour
{
	/// <summary>
	/// The enemy_base this animator drives. ani_play compares its nowaction with before_action to
	/// detect a new action, and frames call change_img, the movement flags, SetDefence, SetSuper
	/// and the action_finish/enemy_motal outputs on it.
	/// </summary>
	public enemy_base main_script;
	/// <summary>
	/// Shared owner of every pooled effect array and ring index used here (new_eff0, new_eff2,
	/// new_eff4, thrown, laser1, bossGun, shield, poison, the blood effect), plus the sound manager
	/// and the player's hurt and facing calls.
	/// </summary>
	public player_base playerbase;
	public GameObject sh_camera;
	/// <summary>
	/// Camera shake controller: shaketime is set for a strong shake and small_shaketime for a light
	/// one; make_meat also calls blood_screen on it.
	/// </summary>
	public shake_camera sh_camera_script;
	/// <summary>
	/// Player HP is lowered through Update_Hp with the negated fAttack_power on melee and charge
	/// hits.
	/// </summary>
	public s1_gui stage_gui;
	/// <summary>
	/// Root transform of the enemy, used for range checks, as the anchor for follow effects and as
	/// the origin of most spawn points.
	/// </summary>
	public Transform my_transform;
	/// <summary>
	/// Body quad whose local position, scale and texture tiling and offset are rewritten from each
	/// animation frame. Its world position and rotation are reused for projectiles, afterimages and
	/// markers.
	/// </summary>
	public Transform status_me;
	public GameObject whoplayer;
	/// <summary>
	/// Player transform used for range and side tests and for fixing the aim point of volleys.
	/// </summary>
	public Transform whoplayer_transform;
	public stageControl stage_control;
	public GameObject arrow;
	public Transform blood;
	public ani_effect blood_ani;
	/// <summary>
	/// Damage for the current animation. It is computed once when playback starts (see ani_play)
	/// and copied into every projectile, shield, laser and trap spawned while that animation runs.
	/// </summary>
	public float fAttack_power;
	/// <summary>
	/// Base attack stored by Attack_Update and scaled by the frame-0 multipliers.
	/// </summary>
	public float fAttack;
	/// <summary>
	/// Set to true by awake_me so the wake-up sound plays only once for this component.
	/// </summary>
	public bool awake;
	/// <summary>
	/// Step within a three-shot volley. Each step moves the landing point 0.4 further forward, and
	/// the value returns to 0 once it passes 2.
	/// </summary>
	public int gun_Effect_count;
	/// <summary>
	/// True while an aim point is held in gun_attack_position. The aim methods sample the player
	/// only when it is false.
	/// </summary>
	public bool Player_Position_Check;
	/// <summary>
	/// World x of the fixed target, shared between the marker methods and the matching shot and
	/// stone methods.
	/// </summary>
	public float gun_attack_position;
	/// <summary>
	/// Index of the lane left empty in a stone volley. attackReady_arrow2/_2 choose it and
	/// attack_stone2/_2 skip the same index, so the gap in the markers matches the gap in the
	/// stones.
	/// </summary>
	public int clear_stone;
	/// <summary>
	/// Scratch value for random sound choices.
	/// </summary>
	public int walk_sound;
	/// <summary>
	/// rot_n is the identity. rot_r and rot_l are fixed orientations that effects take when the
	/// enemy faces right or left.
	/// </summary>
	public Quaternion rot_n;
	public Quaternion rot_r;
	public Quaternion rot_l;
	/// <summary>
	/// Read from BinaryPref "Armor" in Awake.
	/// </summary>
	public float player_armor;
	/// <summary>
	/// Base vertex tint, a mid gray. change_color doubles it, and 'my'-colored skill effects take
	/// it as set_color.
	/// </summary>
	public Color nomal_color;
	public Material myMaterial;
	/// <summary>
	/// Point where the last charge-up effect was placed and the facing at that moment. attack_laser
	/// and attack_laser2 fire from these, so a ready call has to come first.
	/// </summary>
	public Vector3 laser_position;
	public bool laser_direct;
	/// <summary>
	/// Name of the current animation; here it only appears in the debug print.
	/// </summary>
	public  string ani_name;
	/// <summary>
	/// When true, reaching the end in 'nomal' mode restarts the animation. When false, the end
	/// marks the action finished.
	/// </summary>
	public bool ani_roop;
	/// <summary>
	/// Index of the last frame. Frames 1..ani_total are played and index 0 holds the damage header,
	/// so both frame arrays need ani_total + 1 entries (19 with the default 18).
	/// </summary>
	public int ani_total;
	/// <summary>
	/// Delay after each frame, indexed like ani_frame_data; element 0 only appears in the debug
	/// print.
	/// </summary>
	public float[] ani_frame_time;
	/// <summary>
	/// Frame records split on commas: [0] image letter a-h, [1] action keyword or 'n', [2-3] body
	/// local x and y, [4-5] scale x and z, [6-7] texture scale, [8-9] texture offset, [10]
	/// skill-effect key, [12] sound name, [13] afterimage flag. 'n' means none. Element 0 instead
	/// holds two damage multipliers or 'null'.
	/// </summary>
	public string[] ani_frame_data;
	public  string ani_type;
	/// <summary>
	/// The value 'turn' turns on the extra rotation pass at the end of make_skill_work.
	/// </summary>
	public  string bullet_type;
	public bool next_action;
	/// <summary>
	/// False until the next ani_play call resets playback; it is cleared when the action changes or
	/// a looping animation ends.
	/// </summary>
	private bool ani_start;
	/// <summary>
	/// Time.timeSinceLevelLoad read on the latest call that had frames left.
	/// </summary>
	private float playtime;
	/// <summary>
	/// Time.timeSinceLevelLoad at which the next frame may be shown.
	/// </summary>
	private float next_time;
	/// <summary>
	/// Next frame index to show, starting at 1. It moves past ani_total once the last frame has
	/// been handled.
	/// </summary>
	private int now_number;
	/// <summary>
	/// Counts the action keywords fired in 'nomal' mode since playback started; passed to
	/// make_skill_work.
	/// </summary>
	private int combo;
	/// <summary>
	/// Set to 0 on frames whose record has no skill-effect field; this class only writes it.
	/// </summary>
	public float fSkill_Dam;
	/// <summary>
	/// Z offset for the next afterimage. It is reset to 0.1 at playback start and lowered by 0.001
	/// after each afterimage, so each new one sits at a slightly lower z than the previous one.
	/// </summary>
	public float shadow_z;
	public Mesh my_mesh;
	/// <summary>
	/// Number of vertex colors mesh_color writes; my_mesh_colors must hold at least this many.
	/// </summary>
	public int my_mesh_vertices;
	public Color[] my_mesh_colors;
	/// <summary>
	/// Defaults before Awake. now_number starts at 1 because frame 0 is the damage header, not a
	/// picture.
	/// </summary>
	public ani_enemy()
	{
		ani_name = "nothing";
		ani_roop = true;
		ani_total = 18;
		ani_type = "null";
		bullet_type = "null";
		now_number = 1;
		shadow_z = 0.01f;
	}
	/// <summary>
	/// Sets the tint and facing orientations, reads the armor value, and finds the scene object
	/// named "stage" for its stageControl. That object must exist, or the GetComponent call has
	/// nothing to call on.
	/// </summary>
	public virtual void Awake()
	{
		nomal_color = new Color(0.5f, 0.5f, 0.5f, (float)1);
		rot_n = Quaternion.identity;
		rot_r = new Quaternion(-3.09082E-08f, 0.7071068f, -0.7071069f, -3.090862E-08f);
		rot_l = new Quaternion(-0.7071069f, -6.181724E-08f, 6.181725E-08f, -0.7071068f);
		player_armor = BinaryPref.GetFloat("Armor");
		Player_Position_Check = false;
		GameObject gameObject = GameObject.Find("stage");
		stage_control = gameObject.GetComponent(typeof(stageControl)) as stageControl;
	}
	/// <summary>
	/// Only stores the value. It affects damage from the next playback start, because fAttack_power
	/// is computed only there.
	/// </summary>
	public virtual void Attack_Update(float _attack)
	{
		fAttack = _attack;
	}
	/// <summary>
	/// Advances the current animation by at most one frame per call. In 'nomal' mode it waits each
	/// frame's delay and fires action keywords. Any other mode plays frames 0.005 apart, runs no
	/// action keywords, and finishes at the end instead of looping.
	/// </summary>
	public virtual void ani_play(string an_mode)
	{
		float num = 0f;
		string[] array = null;
		string[] array2 = null;
		// A new action on main_script forces a reset within this same call, before any frame is
		// shown.
		if (main_script.before_action != main_script.nowaction)
		{
			main_script.before_action = main_script.nowaction;
			ani_start = false;
		}
		// The loop setting is read once per call and decides the end branches below.
		bool roop = ani_roop;
		if (!ani_start)
		{
			ani_start = true;
			now_number = 1;
			next_time = 0f;
			playtime = 0f;
			combo = 0;
			// Playback starts from the normal tint and a fresh afterimage depth, whatever the
			// previous animation left.
			change_color("nomal");
			shadow_z = 0.1f;
			// Frame 0 is the damage header: two multipliers or 'null'.
			array2 = ani_frame_data[0].Split(new char[]
			{
				','
			});
			// Example: fAttack 100, header '1.5,2' and fHitman_Defence 50 give 100 * 1.5 * 2 / 50
			// = 6. A 'null' header, or one with fewer than two fields, uses multipliers of 1,
			// giving 100 / 50 = 2.
			if (ani_frame_data[0] != "null" && array2.Length >= 2)
			{
				fAttack_power = (fAttack * (float)UnityBuiltins.parseFloat(array2[0]) * (float)UnityBuiltins.parseFloat(array2[1]) / (float)playerbase.fHitman_Defence);
				// Debug trace of the damage formula, printed only when the player's mon_data_check
				// flag is on.
				if (playerbase.mon_data_check)
				{
					print(main_script.id_Name + " | " + this.ani_name + " = " + ani_frame_data[0] + " = " + fAttack + " * " + array2[0] + " * " + array2[1] + " = " + (fAttack * (float)UnityBuiltins.parseFloat(array2[0]) * (float)UnityBuiltins.parseFloat(array2[1])) + " -> " + fAttack_power + " 타수 " + ani_frame_time[0]);
				}
			}
			else
			{
				fAttack_power = (fAttack * 1f * 1f / (float)playerbase.fHitman_Defence);
				if (playerbase.mon_data_check)
				{
					print(main_script.id_Name + " | " + this.ani_name + " = " + ani_frame_data[0] + " = " + fAttack + " * " + 1 + " * " + 1 + " = " + (fAttack * 1f * 1f) + " -> " + fAttack_power + " 타수 " + ani_frame_time[0]);
				}
			}
			// Faces the body: identity when facing left, identity plus a 180 degree yaw when
			// facing right.
			if (main_script.showright)
			{
				main_script.body_total.rotation = rot_n;
				main_script.body_total.Rotate(0f, 180f, 0f);
			}
			else
			{
				main_script.body_total.rotation = rot_n;
			}
		}
		// Frames 1..ani_total are played. Once now_number passes ani_total, the else branches
		// decide between looping and finishing.
		if (now_number <= ani_total)
		{
			playtime = Time.timeSinceLevelLoad;
			// Only one frame is shown per call, even if several delays have passed since the last
			// call.
			if (playtime >= next_time)
			{
				array = ani_frame_data[now_number].Split(new char[]
				{
					','
				});
				// Fields 10 and 12 are optional. A record with 10 or fewer fields skips them and
				// sets fSkill_Dam to 0.
				if (array.Length > 10)
				{
					if (array[10] != "n")
					{
						new_skill_effect(array[10]);
					}
					if (array.Length > 12 && array[12] != "n")
					{
						playerbase.sound_manager.PlayFxM(array[12]);
					}
				}
				else
				{
					fSkill_Dam = 0f;
				}
				// The last frame (now_number == ani_total) only runs its effect and sound fields.
				// Image, placement, afterimage and action apply only to earlier frames.
				if (now_number < ani_total)
				{
					// Example in 'nomal' mode: at playtime 3.0 with a delay of 0.1, the next frame
					// is due at 3.1.
					if (an_mode == "nomal")
					{
						num = ani_frame_time[now_number];
						next_time = playtime + num;
					}
					else
					{
						num = 0.005f;
						next_time = playtime + num;
					}
					// Letters a-g select body images; any other value falls back to 'h'.
					if (array[0] == "a")
					{
						main_script.change_img("a");
					}
					else if (array[0] == "b")
					{
						main_script.change_img("b");
					}
					else if (array[0] == "c")
					{
						main_script.change_img("c");
					}
					else if (array[0] == "d")
					{
						main_script.change_img("d");
					}
					else if (array[0] == "e")
					{
						main_script.change_img("e");
					}
					else if (array[0] == "f")
					{
						main_script.change_img("f");
					}
					else if (array[0] == "g")
					{
						main_script.change_img("g");
					}
					else
					{
						main_script.change_img("h");
					}
					// Fields 2-9 are parsed with no length check, so every non-final frame needs
					// at least ten fields. Position keeps the current z, and scale keeps y at 1.
					status_me.localPosition = new Vector3((float)UnityBuiltins.parseFloat(array[2]), (float)UnityBuiltins.parseFloat(array[3]), status_me.localPosition.z);
					status_me.localScale = new Vector3((float)UnityBuiltins.parseFloat(array[4]), 1f, (float)UnityBuiltins.parseFloat(array[5]));
					status_me.renderer.material.mainTextureScale = new Vector2((float)UnityBuiltins.parseFloat(array[6]), (float)UnityBuiltins.parseFloat(array[7]));
					status_me.renderer.material.mainTextureOffset = new Vector2((float)UnityBuiltins.parseFloat(array[8]), (float)UnityBuiltins.parseFloat(array[9]));
					// Afterimage: copies the current pose, texture and UVs into a free new_eff0
					// slot.
					if (array.Length > 13 && array[13] != "n")
					{
						// Steps past locked slots; the loop ends only when some slot is unlocked.
						while (playerbase.new_eff0_lock[playerbase.new_eff0_num])
						{
							if (playerbase.new_eff0_num == playerbase.new_eff0_max - 1)
							{
								playerbase.new_eff0_num = 0;
							}
							else
							{
								playerbase.new_eff0_num = playerbase.new_eff0_num + 1;
							}
						}
						// A slot whose animation, follow or drop part is still working is stopped
						// before it is reused.
						if (playerbase.new_eff0_ani[playerbase.new_eff0_num].im_work || playerbase.new_eff0_flw[playerbase.new_eff0_num].im_work || playerbase.new_eff0_drop[playerbase.new_eff0_num].im_work)
						{
							playerbase.new_eff0_ani[playerbase.new_eff0_num].end_work();
						}
						// Same letter mapping as change_img, using txMyBody_Texture indices 0-7.
						if (array[0] == "a")
						{
							playerbase.new_eff0_ani[playerbase.new_eff0_num].myMaterial.mainTexture = (Texture)main_script.txMyBody_Texture[0];
						}
						else if (array[0] == "b")
						{
							playerbase.new_eff0_ani[playerbase.new_eff0_num].myMaterial.mainTexture = (Texture)main_script.txMyBody_Texture[1];
						}
						else if (array[0] == "c")
						{
							playerbase.new_eff0_ani[playerbase.new_eff0_num].myMaterial.mainTexture = (Texture)main_script.txMyBody_Texture[2];
						}
						else if (array[0] == "d")
						{
							playerbase.new_eff0_ani[playerbase.new_eff0_num].myMaterial.mainTexture = (Texture)main_script.txMyBody_Texture[3];
						}
						else if (array[0] == "e")
						{
							playerbase.new_eff0_ani[playerbase.new_eff0_num].myMaterial.mainTexture = (Texture)main_script.txMyBody_Texture[4];
						}
						else if (array[0] == "f")
						{
							playerbase.new_eff0_ani[playerbase.new_eff0_num].myMaterial.mainTexture = (Texture)main_script.txMyBody_Texture[5];
						}
						else if (array[0] == "g")
						{
							playerbase.new_eff0_ani[playerbase.new_eff0_num].myMaterial.mainTexture = (Texture)main_script.txMyBody_Texture[6];
						}
						else
						{
							playerbase.new_eff0_ani[playerbase.new_eff0_num].myMaterial.mainTexture = (Texture)main_script.txMyBody_Texture[7];
						}
						playerbase.new_eff0_ani[playerbase.new_eff0_num].now_tex = "none";
						// 'sh_d' tints the afterimage dark gray; other values leave the slot's
						// current color.
						if (array[13] == "sh_d")
						{
							playerbase.new_eff0_ani[playerbase.new_eff0_num].myMaterial.SetColor("_Color", new Color((float)0.1f, (float)0.1f, (float)0.1f, (float)1f));
						}
						playerbase.new_eff0_ani[playerbase.new_eff0_num].status_me.rotation = status_me.rotation;
						// Placed at the body's world position shifted by shadow_z in z. lossyScale
						// carries the body's world size onto the copy.
						playerbase.new_eff0_ani[playerbase.new_eff0_num].status_me.position = new Vector3(status_me.position.x, status_me.position.y, status_me.position.z + shadow_z);
						playerbase.new_eff0_ani[playerbase.new_eff0_num].status_me.localScale = status_me.lossyScale;
						playerbase.new_eff0_ani[playerbase.new_eff0_num].myMaterial.mainTextureScale = new Vector2((float)UnityBuiltins.parseFloat(array[6]), (float)UnityBuiltins.parseFloat(array[7]));
						playerbase.new_eff0_ani[playerbase.new_eff0_num].myMaterial.mainTextureOffset = new Vector2((float)UnityBuiltins.parseFloat(array[8]), (float)UnityBuiltins.parseFloat(array[9]));
						playerbase.new_eff0_ani[playerbase.new_eff0_num].now_ani_name = "eff_none";
						playerbase.new_eff0_ani[playerbase.new_eff0_num].set_limit = 0.15f;
						playerbase.new_eff0_ani[playerbase.new_eff0_num].im_ready = false;
						playerbase.new_eff0_ani[playerbase.new_eff0_num].im_work = true;
						playerbase.new_eff0_ani[playerbase.new_eff0_num].my_rend.enabled = true;
						// Advances the ring index with wrap-around; with new_eff0_max 10, index 9
						// goes to 0.
						if (playerbase.new_eff0_num == playerbase.new_eff0_max - 1)
						{
							playerbase.new_eff0_num = 0;
						}
						else
						{
							playerbase.new_eff0_num = playerbase.new_eff0_num + 1;
						}
						// Example: the first afterimage sits at +0.1 and the next at +0.099.
						shadow_z -= 0.001f;
					}
					// Action keywords run only in 'nomal' mode, and 'n' means no action.
					if (an_mode == "nomal" && array[1] != "n")
					{
						combo++;
						string ani_data = array[1];
						bool showright = main_script.showright;
						string bullet_type = this.bullet_type;
						make_skill_work(ani_data, bullet_type, showright, combo);
					}
				}
				// Advances even after the final frame, so the next call reaches the end branch
				// without waiting another delay.
				now_number++;
			}
		}
		else if (roop)
		{
			// Looping restart: clearing ani_start makes the next call reset to frame 1 and
			// recompute damage.
			if (an_mode == "nomal")
			{
				ani_start = false;
				main_script.action_finish = false;
			}
			else
			{
				// Non-'nomal' playback never loops: it reports completion and clears enemy_motal.
				main_script.action_finish = true;
				main_script.enemy_motal = 0;
			}
		}
		else
		{
			// A non-looping animation reports completion and clears enemy_motal in either mode.
			main_script.action_finish = true;
			main_script.enemy_motal = 0;
		}
	}
	/// <summary>
	/// Runs one action keyword from a frame record. The first if-chain runs at most one branch, and
	/// unknown keywords do nothing there. Then, if bullet_type is 'turn', a second chain can rotate
	/// the body.
	/// </summary>
	public virtual void make_skill_work(string ani_data, string bullet_type, bool showright, int combo)
	{
		int y = default(int);
		int num = default(int);
		// defence_off also restores the normal tint.
		if (ani_data == "defence_on")
		{
			main_script.SetDefence(true);
		}
		else if (ani_data == "defence_off")
		{
			main_script.SetDefence(false);
			change_color("nomal");
		}
		else if (ani_data == "jump")
		{
			walk_me();
		}
		else if (ani_data == "dead")
		{
			// The death sound depends on type. Boss5 and Boss10 have fixed sounds; other bosses
			// and regular enemies each pick one of two sounds, since Random.Range(1, 3) returns 1
			// or 2.
			if (main_script.Enemy_Type == ENEMYTYPE.Boss5)
			{
				playerbase.sound_manager.PlayFxM("boss5_dead");
			}
			else if (main_script.Enemy_Type == ENEMYTYPE.Boss10)
			{
				playerbase.sound_manager.PlayFxM("last_dead");
			}
			else if (main_script.meBoss)
			{
				walk_sound = UnityEngine.Random.Range(1, 3);
				if (walk_sound == 1)
				{
					playerbase.sound_manager.PlayFxM("zdead3");
				}
				else
				{
					playerbase.sound_manager.PlayFxM("zdead4");
				}
			}
			else
			{
				walk_sound = UnityEngine.Random.Range(1, 3);
				if (walk_sound == 1)
				{
					playerbase.sound_manager.PlayFxM("zdead1");
				}
				else
				{
					playerbase.sound_manager.PlayFxM("zdead2");
				}
			}
			// Death re-faces the body, then make_meat adds the shake, blood screen and sounds.
			if (showright)
			{
				main_script.body_total.rotation = rot_n;
				main_script.body_total.Rotate(0f, 180f, 0f);
			}
			else
			{
				main_script.body_total.rotation = rot_n;
			}
			make_meat(showright);
		}
		else if (ani_data == "x")
		{
			// 'x' clears the three movement flags like 'ms', and also re-faces the body.
			if (showright)
			{
				main_script.body_total.rotation = rot_n;
				main_script.body_total.Rotate(0f, 180f, 0f);
			}
			else
			{
				main_script.body_total.rotation = rot_n;
			}
			main_script.set_mg_speed = false;
			main_script.attack_move_check = false;
			main_script.back_move_check = false;
		}
		else if (ani_data == "awake")
		{
			awake_me();
		}
		else if (ani_data == "walk")
		{
			walk_me();
		}
		else if (ani_data == "attack")
		{
			attack_me(showright);
		}
		else if (ani_data == "gun")
		{
			attack_gun(showright, 1);
		}
		else if (ani_data == "reset_gun")
		{
			// reset_gun starts a volley at step 0, and reset_gun1 starts it one step (0.4) further
			// forward. Both release the aim point so the next aim call samples the player again.
			Player_Position_Check = false;
			gun_Effect_count = 0;
		}
		else if (ani_data == "reset_gun1")
		{
			Player_Position_Check = false;
			gun_Effect_count = 1;
		}
		else if (ani_data == "arrow")
		{
			attackReady_arrow(showright);
		}
		else if (ani_data == "recall")
		{
			recall(showright);
		}
		else if (ani_data == "recallw")
		{
			recall_W(main_script.showright, main_script.fWall_Pos);
		}
		else if (ani_data == "randomrecall")
		{
			// Recall with a 20% chance: values 0-19 out of 0-99.
			int num2 = UnityEngine.Random.Range(0, 100);
			if (num2 < 20)
			{
				recall(showright);
			}
		}
		else if (ani_data == "bottle")
		{
			drop_bullet(ani_data, showright);
		}
		else if (ani_data == "fire_bottle")
		{
			drop_bullet("fire_bottle", showright);
		}
		else if (ani_data == "knife")
		{
			drop_bullet(ani_data, showright);
		}
		else if (ani_data == "poison")
		{
			attack_poison(showright);
		}
		else if (ani_data == "shield")
		{
			attack_shield();
		}
		else if (ani_data == "laser_ready")
		{
			attackReady_laser(showright);
		}
		else if (ani_data == "laser_ready2")
		{
			attackReady_laser2(showright);
		}
		else if (ani_data == "normal_gun")
		{
			attack_noramlGun(showright);
		}
		else if (ani_data == "laser")
		{
			attack_laser(showright);
		}
		else if (ani_data == "laser2")
		{
			attack_laser2(showright);
		}
		else if (ani_data == "arrow2")
		{
			// The stone-lane markers always take a fresh aim on the player.
			Player_Position_Check = false;
			attackReady_arrow2(showright);
		}
		else if (ani_data == "stone2")
		{
			attack_stone2(showright);
		}
		else if (ani_data == "arrow2_2")
		{
			Player_Position_Check = false;
			attackReady_arrow2_2(showright);
		}
		else if (ani_data == "stone2_2")
		{
			attack_stone2_2(showright);
		}
		else if (ani_data == "trap")
		{
			drop_bullet(ani_data, showright);
		}
		else if (ani_data == "shake")
		{
			Shake(1);
		}
		else if (ani_data == "shake2")
		{
			Shake(2);
		}
		else if (ani_data == "charge")
		{
			charge(showright, 3);
		}
		else if (ani_data == "charge_short")
		{
			charge_short(showright, 3);
		}
		else if (ani_data == "shield_charge")
		{
			shield_charge(showright);
		}
		else if (ani_data == "ms")
		{
			// 'ms' switches off fixed speed, forward movement and back movement.
			main_script.set_mg_speed = false;
			main_script.attack_move_check = false;
			main_script.back_move_check = false;
		}
		else if (ani_data == "mg")
		{
			// 'mg' turns on forward movement without a fixed speed.
			main_script.set_mg_speed = false;
			main_script.attack_move_check = true;
			main_script.back_move_check = false;
		}
		else if (ani_data == "mg005")
		{
			// 'mg' codes with digits set a fixed speed. Two digits mean tenths (mg15 = 1.5) and
			// three mean hundredths (mg005 = 0.05).
			main_script.mg_speed = 0.05f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = false;
		}
		else if (ani_data == "mg01")
		{
			main_script.mg_speed = 0.1f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = false;
		}
		else if (ani_data == "mg03")
		{
			main_script.mg_speed = 0.3f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = false;
		}
		else if (ani_data == "mg05")
		{
			main_script.mg_speed = 0.5f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = false;
		}
		else if (ani_data == "mg07")
		{
			main_script.mg_speed = 0.7f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = false;
		}
		else if (ani_data == "mg10")
		{
			main_script.mg_speed = 1f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = false;
		}
		else if (ani_data == "mg15")
		{
			main_script.mg_speed = 1.5f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = false;
		}
		else if (ani_data == "mg20")
		{
			main_script.mg_speed = 2f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = false;
		}
		else if (ani_data == "mg25")
		{
			main_script.mg_speed = 2.5f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = false;
		}
		else if (ani_data == "mg30")
		{
			main_script.mg_speed = 3f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = false;
		}
		else if (ani_data == "mg35")
		{
			main_script.mg_speed = 3.5f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = false;
		}
		else if (ani_data == "mg40")
		{
			main_script.mg_speed = 4f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = false;
		}
		else if (ani_data == "mg50")
		{
			main_script.mg_speed = 5f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = false;
		}
		else if (ani_data == "mg60")
		{
			main_script.mg_speed = 6f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = false;
		}
		else if (ani_data == "mg70")
		{
			main_script.mg_speed = 7f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = false;
		}
		else if (ani_data == "mg80")
		{
			main_script.mg_speed = 8f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = false;
		}
		else if (ani_data == "mg90")
		{
			main_script.mg_speed = 9f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = false;
		}
		else if (ani_data == "bmg005")
		{
			// 'bmg' codes use the same scale with negative speed. back_move_check is true only for
			// bmg005 through bmg07 and plain 'bmg'; from bmg10 up it stays false.
			main_script.mg_speed = -0.05f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = true;
		}
		else if (ani_data == "bmg01")
		{
			main_script.mg_speed = -0.1f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = true;
		}
		else if (ani_data == "bmg03")
		{
			main_script.mg_speed = -0.3f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = true;
		}
		else if (ani_data == "bmg05")
		{
			main_script.mg_speed = -0.5f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = true;
		}
		else if (ani_data == "bmg07")
		{
			main_script.mg_speed = -0.7f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = true;
		}
		else if (ani_data == "bmg10")
		{
			main_script.mg_speed = -1f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = false;
		}
		else if (ani_data == "bmg15")
		{
			main_script.mg_speed = -1.5f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = false;
		}
		else if (ani_data == "bmg20")
		{
			main_script.mg_speed = -2f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = false;
		}
		else if (ani_data == "bmg25")
		{
			main_script.mg_speed = -2.5f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = false;
		}
		else if (ani_data == "bmg30")
		{
			main_script.mg_speed = -3f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = false;
		}
		else if (ani_data == "bmg35")
		{
			main_script.mg_speed = -3.5f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = false;
		}
		else if (ani_data == "bmg40")
		{
			main_script.mg_speed = -4f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = false;
		}
		else if (ani_data == "bmg50")
		{
			main_script.mg_speed = -5f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = false;
		}
		else if (ani_data == "bmg60")
		{
			main_script.mg_speed = -6f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = false;
		}
		else if (ani_data == "bmg70")
		{
			main_script.mg_speed = -7f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = false;
		}
		else if (ani_data == "bmg80")
		{
			main_script.mg_speed = -8f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = false;
		}
		else if (ani_data == "bmg90")
		{
			main_script.mg_speed = -9f;
			main_script.set_mg_speed = true;
			main_script.attack_move_check = true;
			main_script.back_move_check = false;
		}
		else if (ani_data == "bmg")
		{
			// Plain 'bmg' sets both direction flags and leaves mg_speed and set_mg_speed as they
			// were.
			main_script.attack_move_check = true;
			main_script.back_move_check = true;
		}
		else if (ani_data == "enemy_throw")
		{
			enemy_throw(showright);
		}
		else if (ani_data == "fly_on")
		{
			// Toggles flying mode on main_script.
			main_script.fly_mod_check = true;
		}
		else if (ani_data == "fly_off")
		{
			main_script.fly_mod_check = false;
		}
		else if (ani_data == "color_blue")
		{
			change_color("blue");
		}
		else if (ani_data == "color_red")
		{
			change_color("red");
		}
		else if (ani_data == "color_nomal")
		{
			change_color("nomal");
		}
		else if (ani_data == "t1")
		{
			// t1 and t1_1 shake the camera and play hit sounds here. y keeps its default of 0, so
			// this Rotate adds no turn; the 'turn' pass below can set the pose.
			main_script.body_total.Rotate(0f, (float)y, 0f);
			sh_camera_script.shaketime = 0.25f;
			playerbase.sound_manager.PlayFxM("zhit1");
			playerbase.sound_manager.PlayFxM("zmb1");
		}
		else if (ani_data == "t1_1")
		{
			main_script.body_total.Rotate(0f, (float)y, 0f);
			sh_camera_script.shaketime = 0.25f;
			playerbase.sound_manager.PlayFxM("zhit1");
			playerbase.sound_manager.PlayFxM("zmb1");
		}
		else if (ani_data == "drink")
		{
			playerbase.sound_manager.PlayFxM("boss3_drink");
		}
		else if (ani_data == "grog")
		{
			playerbase.sound_manager.PlayFxM("boss3_breath");
		}
		else if (ani_data == "grog2")
		{
			// Picks atk1 or atk2 with equal odds.
			num = UnityEngine.Random.Range(1, 3);
			if (num == 1)
			{
				playerbase.sound_manager.PlayFxM("atk1");
			}
			else
			{
				playerbase.sound_manager.PlayFxM("atk2");
			}
		}
		else if (ani_data == "l_grog1")
		{
			// Random.Range(1, 4) returns 1, 2 or 3, one growl each.
			num = UnityEngine.Random.Range(1, 4);
			if (num == 1)
			{
				playerbase.sound_manager.PlayFxM("last_growls1");
			}
			else if (num == 2)
			{
				playerbase.sound_manager.PlayFxM("last_growls2");
			}
			else if (num == 3)
			{
				playerbase.sound_manager.PlayFxM("last_growls3");
			}
		}
		else if (ani_data == "l_grog2")
		{
			playerbase.sound_manager.PlayFxM("last_growls4");
		}
		else if (ani_data == "l_grog3")
		{
			playerbase.sound_manager.PlayFxM("last_growls5");
		}
		else if (ani_data == "d_grog")
		{
			playerbase.sound_manager.PlayFxM("boss5_laugh");
		}
		else if (ani_data == "hurt")
		{
			playerbase.sound_manager.PlayFxM("boss5_hurt");
		}
		else if (ani_data == "guitar")
		{
			playerbase.sound_manager.PlayFxM("boss8_guitar");
		}
		else if (ani_data == "guitarL")
		{
			playerbase.sound_manager.PlayFxM("boos8_guitar_loop");
		}
		else if (ani_data == "air_wave")
		{
			playerbase.sound_manager.PlayFxM("boss8_air_wave");
		}
		else if (ani_data == "boss8_fire")
		{
			playerbase.sound_manager.PlayFxM("boss8_fire");
		}
		else if (ani_data == "song1")
		{
			playerbase.sound_manager.PlayFxM("boss8_song1");
		}
		else if (ani_data == "song2")
		{
			playerbase.sound_manager.PlayFxM("boss8_song2");
		}
		else if (ani_data == "song")
		{
			num = UnityEngine.Random.Range(1, 3);
			if (num == 1)
			{
				playerbase.sound_manager.PlayFxM("boss8_song1");
			}
			else
			{
				playerbase.sound_manager.PlayFxM("boss8_song2");
			}
		}
		else if (ani_data == "music")
		{
			// Random.Range(1, 4) picks one of three guitar sounds.
			num = UnityEngine.Random.Range(1, 4);
			if (num == 1)
			{
				playerbase.sound_manager.PlayFxM("boss8_guitar1");
			}
			else if (num == 2)
			{
				playerbase.sound_manager.PlayFxM("boss8_guitar2");
			}
			else if (num == 3)
			{
				playerbase.sound_manager.PlayFxM("boss8_guitar3");
			}
		}
		else if (ani_data == "jump_sound")
		{
			playerbase.sound_manager.PlayFxM("boss9_jump");
		}
		else if (ani_data == "laugh")
		{
			// Laugh sounds exist only for Boss5, Boss9 and Boss10; other types stay silent.
			if (main_script.Enemy_Type == ENEMYTYPE.Boss5)
			{
				playerbase.sound_manager.PlayFxM("boss5_laugh");
			}
			else if (main_script.Enemy_Type == ENEMYTYPE.Boss9)
			{
				playerbase.sound_manager.PlayFxM("boss9_laugh");
			}
			else if (main_script.Enemy_Type == ENEMYTYPE.Boss10)
			{
				playerbase.sound_manager.PlayFxM("last_growls1");
			}
		}
		else if (ani_data == "last_wind")
		{
			playerbase.sound_manager.PlayFxM("last_wind");
		}
		else if (ani_data == "last_dash")
		{
			playerbase.sound_manager.PlayFxM("last_dash");
		}
		else if (ani_data == "last_saw")
		{
			playerbase.sound_manager.PlayFxM("last_saw");
		}
		else if (ani_data == "last_walk")
		{
			playerbase.sound_manager.PlayFxM("bound");
		}
		else if (ani_data == "super_on")
		{
			main_script.SetSuper(true);
		}
		else if (ani_data == "super_off")
		{
			// super_off also restores the normal tint.
			main_script.SetSuper(false);
			change_color("nomal");
		}
		else if (ani_data == "boss_attack_ready_1")
		{
			// These keywords pass numeric presets to skill_eff, which holds the offsets and effect
			// names.
			skill_eff(1, showright);
		}
		else if (ani_data == "boss_attack_ready_2")
		{
			skill_eff(2, showright);
		}
		else if (ani_data == "boss_attack_ready_3")
		{
			skill_eff(3, showright);
		}
		else if (ani_data == "boss_attack_ready_4")
		{
			skill_eff(4, showright);
		}
		else if (ani_data == "boss_attack_ready_5")
		{
			skill_eff(5, showright);
		}
		else if (ani_data == "boss_attack_ready_1001")
		{
			skill_eff(1001, showright);
		}
		else if (ani_data == "boss_attack_ready_2001")
		{
			skill_eff(2001, showright);
		}
		else if (ani_data == "boss_attack_ready_6001")
		{
			skill_eff(6001, showright);
		}
		else if (ani_data == "s_zombie_skill_4001")
		{
			skill_eff(4001, showright);
		}
		else if (ani_data == "boss_speed_1")
		{
			skill_eff(21, showright);
		}
		else if (ani_data == "boss_speed_2")
		{
			skill_eff(22, showright);
		}
		else if (ani_data == "boss_turn_back")
		{
			// Turn and facing checks are handled by enemy_base.
			main_script.backshow();
		}
		else if (ani_data == "checkshow")
		{
			main_script.Checkshow();
		}
		else if (ani_data == "charge_a")
		{
			// The '_a' variants use mode 4 and the others mode 3; the mode only changes the
			// reaction sent to the player on a hit.
			charge(showright, 4);
		}
		else if (ani_data == "charge_short_a")
		{
			charge_short(showright, 4);
		}
		else if (ani_data == "charge_e")
		{
			charge(showright, 3);
		}
		else if (ani_data == "charge_short_e")
		{
			charge_short(showright, 3);
		}
		else if (ani_data == "charge_a_e")
		{
			charge(showright, 4);
		}
		else if (ani_data == "charge_short_a_e")
		{
			charge_short(showright, 4);
		}
		else if (ani_data == "poison_ball")
		{
			poison_ball(showright);
		}
		else if (ani_data == "ground_ball")
		{
			// ground_ball reuses the gun shot with type 2, which only changes the sound.
			attack_gun(showright, 2);
		}
		else if (ani_data == "gun_sound")
		{
			playerbase.sound_manager.PlayFxM("boss2_gun");
		}
		else if (ani_data == "escape_on")
		{
			// enemy_motal is set to 1 on escape_on and back to 0 on escape_off; ani_play also
			// clears it when an action finishes.
			main_script.enemy_motal = 1;
		}
		else if (ani_data == "escape_off")
		{
			main_script.enemy_motal = 0;
		}
		else if (ani_data == "new_eff1_1")
		{
			// 101 is the stun marker and 102 the critical marker; new_eff1 holds their placement.
			new_eff1(0, 101, 10f, "eff_stun", showright);
		}
		else if (ani_data == "set_jin")
		{
			main_script.set_jin_boss("boss1");
		}
		else if (ani_data == "new_critical")
		{
			new_eff1(0, 102, 5f, "eff_critical", showright);
		}
		// Second pass for 'turn' animations: yaw 180 when facing right, 0 when facing left.
		if (bullet_type == "turn")
		{
			int num2;
			if (showright)
			{
				num2 = 180;
			}
			else
			{
				num2 = 0;
			}
			// t1 lands upright with a light shake and two sounds, t1_1 lands rolled 90 degrees,
			// and t2 lands with one sound. Each reports 'turn_end' to main_script.
			if (ani_data == "t1")
			{
				main_script.body_total.rotation = rot_n;
				main_script.body_total.Rotate(0f, (float)num2, 0f);
				sh_camera_script.small_shaketime = 0.1f;
				playerbase.sound_manager.PlayFxM("bound");
				playerbase.sound_manager.PlayFxM("zmb1");
				main_script.some_power("turn_end");
			}
			else if (ani_data == "t1_1")
			{
				main_script.body_total.rotation = rot_n;
				main_script.body_total.Rotate(0f, (float)num2, 90f);
				sh_camera_script.small_shaketime = 0.1f;
				playerbase.sound_manager.PlayFxM("bound");
				playerbase.sound_manager.PlayFxM("zmb1");
				main_script.some_power("turn_end");
			}
			else if (ani_data == "t2")
			{
				main_script.body_total.rotation = rot_n;
				main_script.body_total.Rotate(0f, (float)num2, 0f);
				sh_camera_script.small_shaketime = 0.1f;
				playerbase.sound_manager.PlayFxM("bound");
				main_script.some_power("turn_end");
			}
			else
			{
				// Keywords in this list are not angles and end here without any rotation.
				if (ani_data == "mg")
				{
					return;
				}
				if (ani_data == "mg005")
				{
					return;
				}
				if (ani_data == "mg01")
				{
					return;
				}
				if (ani_data == "mg03")
				{
					return;
				}
				if (ani_data == "mg05")
				{
					return;
				}
				if (ani_data == "mg07")
				{
					return;
				}
				if (ani_data == "mg10")
				{
					return;
				}
				if (ani_data == "mg15")
				{
					return;
				}
				if (ani_data == "mg20")
				{
					return;
				}
				if (ani_data == "mg25")
				{
					return;
				}
				if (ani_data == "mg30")
				{
					return;
				}
				if (ani_data == "mg35")
				{
					return;
				}
				if (ani_data == "mg40")
				{
					return;
				}
				if (ani_data == "mg50")
				{
					return;
				}
				if (ani_data == "mg60")
				{
					return;
				}
				if (ani_data == "mg70")
				{
					return;
				}
				if (ani_data == "mg80")
				{
					return;
				}
				if (ani_data == "mg90")
				{
					return;
				}
				if (ani_data == "ms")
				{
					return;
				}
				if (ani_data == "attack")
				{
					return;
				}
				if (ani_data == "enemy_throw")
				{
					return;
				}
				if (ani_data == "defence_on")
				{
					return;
				}
				if (ani_data == "defence_off")
				{
					return;
				}
				if (ani_data == "super_on")
				{
					return;
				}
				if (ani_data == "super_off")
				{
					return;
				}
				if (ani_data == "x")
				{
					return;
				}
				if (ani_data == "n")
				{
					return;
				}
				if (ani_data == "grog")
				{
					return;
				}
				if (ani_data == "grog2")
				{
					return;
				}
				if (ani_data == "dead")
				{
					return;
				}
				if (ani_data == "s_zombie_skill_4001")
				{
					return;
				}
				// Any other keyword is read as a roll angle. Example: with showright true and
				// ani_data '45', the body goes from identity to yaw 180 and roll 45.
				main_script.body_total.rotation = rot_n;
				float num3 = (float)UnityBuiltins.parseFloat(ani_data);
				main_script.body_total.Rotate(0f, (float)num2, num3);
			}
		}
	}
	/// <summary>
	/// Places the next of two shield slots 0.5 below the body and arms it with the current damage.
	/// shield_num alternates 0, 1, 0.
	/// </summary>
	public virtual void attack_shield()
	{
		int num = playerbase.shield_num;
		Vector3 position = status_me.position;
		position.y -= 0.5f;
		playerbase.shield[num].position = position;
		playerbase.shield_effect[num].im_ready = false;
		playerbase.shield_effect[num].attack_power = fAttack_power;
		// Init runs after attack_power is set and before im_work switches the shield on.
		playerbase.shield_effect[num].Init();
		playerbase.shield_effect[num].im_work = true;
		playerbase.shield_num++;
		if (playerbase.shield_num > 1)
		{
			playerbase.shield_num = 0;
		}
	}
	/// <summary>
	/// Tints every body vertex. Each preset is doubled, so 'nomal' (0.5, 0.5, 0.5, 1) becomes (1,
	/// 1, 1, 2). Unrecognised names change nothing.
	/// </summary>
	public virtual void change_color(string col_data)
	{
		if (col_data == "blue")
		{
			mesh_color(new Color((float)0.05f, (float)0.05f, (float)0.65f, (float)1f) * (float)2f);
		}
		else if (col_data == "red")
		{
			mesh_color(new Color((float)1f, (float)0f, (float)0f, (float)1f) * (float)2f);
		}
		else if (col_data == "black")
		{
			mesh_color(new Color((float)0.1f, (float)0.1f, (float)0.1f, (float)1f) * (float)2f);
		}
		else if (col_data == "nomal")
		{
			mesh_color(nomal_color * (float)2f);
		}
	}
	/// <summary>
	/// Moves the single shared blood effect to a jittered point beside the body and restarts it,
	/// with player shake, hit sound and light camera shake. A second call moves the same effect.
	/// </summary>
	public virtual void show_blood(bool check_right)
	{
		Vector3 position = default(Vector3);
		Quaternion rotation = default(Quaternion);
		position = my_transform.position;
		// Offset: 0.4 up, 0.15 toward the facing side and 0.01 lower in z, then random x in
		// [-0.04, 0.04] and y in [-0.08, 0.15].
		position.y += 0.4f;
		if (check_right)
		{
			position.x += 0.15f;
		}
		else
		{
			position.x -= 0.15f;
		}
		position.z -= 0.01f;
		position.x += UnityEngine.Random.Range(-0.04f, 0.04f);
		position.y += UnityEngine.Random.Range(-0.08f, 0.15f);
		rotation = status_me.rotation;
		blood = playerbase.blood_effect;
		blood.position = position;
		blood.rotation = rotation;
		blood_ani = playerbase.blood_effect_ani;
		blood_ani.im_ready = false;
		blood_ani.im_work = true;
		playerbase.shake_player_script.shaketime = 0.1f;
		playerbase.sound_manager.PlayFxM("zhit1");
		sh_camera_script.small_shaketime = 0.25f;
	}
	/// <summary>
	/// Shield bash. It hits a player whose player_motal is 0 or 1, who is inside attack_ground and
	/// strictly ahead on the facing side. It deals no HP damage: it only plays the knock reaction,
	/// blood, shake and a defence sound.
	/// </summary>
	public virtual void shield_charge(bool check_right)
	{
		int num = 0;
		Vector3 position = default(Vector3);
		Quaternion rotation = default(Quaternion);
		float attack_ground = main_script.attack_ground;
		num = playerbase.player_motal;
		bool flag = false;
		if (num == 0 || num == 1)
		{
			// Range is measured in 3D between the two root transforms.
			if (Vector3.Distance(whoplayer_transform.position, my_transform.position) < attack_ground)
			{
				if (check_right)
				{
					if (whoplayer_transform.position.x > my_transform.position.x)
					{
						playerbase.Checkshow("left");
						flag = true;
					}
				}
				else if (whoplayer_transform.position.x < my_transform.position.x)
				{
					playerbase.Checkshow("right");
					flag = true;
				}
				if (flag)
				{
					playerbase.hurt_little();
					playerbase.some_power("attack");
					position = my_transform.position;
					position.y += 0.4f;
					if (check_right)
					{
						position.x += 0.15f;
					}
					else
					{
						position.x -= 0.15f;
					}
					position.z -= 0.01f;
					position.x += UnityEngine.Random.Range(-0.04f, 0.04f);
					position.y += UnityEngine.Random.Range(-0.08f, 0.15f);
					rotation = status_me.rotation;
					blood = playerbase.blood_effect;
					blood.position = position;
					blood.rotation = rotation;
					blood_ani = playerbase.blood_effect_ani;
					blood_ani.im_ready = false;
					blood_ani.im_work = true;
					playerbase.shake_player_script.shaketime = 0.1f;
					playerbase.sound_manager.PlayFxM("boss4_gun_defence");
					sh_camera_script.small_shaketime = 0.25f;
				}
			}
		}
	}
	/// <summary>
	/// Charge hit on the player, followed by knocking away nearby enemies. The sound plays whether
	/// or not anything is hit.
	/// </summary>
	public virtual void charge(bool check_right, int mode)
	{
		int num = default(int);
		Vector3 position = default(Vector3);
		Quaternion rotation = default(Quaternion);
		// Boss10 growls with one of three sounds; other enemies play atk1 or atk2.
		if (main_script.Enemy_Type == ENEMYTYPE.Boss10)
		{
			num = UnityEngine.Random.Range(1, 4);
			if (num == 1)
			{
				playerbase.sound_manager.PlayFxM("last_growls1");
			}
			else if (num == 2)
			{
				playerbase.sound_manager.PlayFxM("last_growls2");
			}
			else if (num == 3)
			{
				playerbase.sound_manager.PlayFxM("last_growls3");
			}
		}
		else
		{
			num = UnityEngine.Random.Range(1, 3);
			if (num == 1)
			{
				playerbase.sound_manager.PlayFxM("atk1");
			}
			else if (num == 2)
			{
				playerbase.sound_manager.PlayFxM("atk2");
			}
		}
		float attack_ground = main_script.attack_ground;
		num = playerbase.player_motal;
		bool flag = false;
		// Only player_motal 0 can be hit. The player must also be inside attack_ground and
		// strictly ahead on the facing side, so an equal x misses.
		if (num == 0)
		{
			if (Vector3.Distance(whoplayer_transform.position, my_transform.position) < attack_ground)
			{
				if (check_right)
				{
					if (whoplayer_transform.position.x > my_transform.position.x)
					{
						// HP drops first, then the player gets a facing of 'left' when the enemy
						// faces right and 'right' when it faces left.
						stage_gui.Update_Hp(-fAttack_power);
						playerbase.Checkshow("left");
						flag = true;
					}
				}
				else if (whoplayer_transform.position.x < my_transform.position.x)
				{
					stage_gui.Update_Hp(-fAttack_power);
					playerbase.Checkshow("right");
					flag = true;
				}
				if (flag)
				{
					playerbase.hurt_little();
					// Modes 1 and 3 send 'charge', modes 2 and 4 send 'attack', and any other mode
					// sends 'charge'.
					if (mode == 1 || mode == 3)
					{
						playerbase.some_power("charge");
					}
					else if (mode == 2 || mode == 4)
					{
						playerbase.some_power("attack");
					}
					else
					{
						playerbase.some_power("charge");
					}
					// charge_reduce is set to 7 only when the player was hit.
					main_script.charge_reduce = 7;
					position = my_transform.position;
					position.y += 0.4f;
					if (check_right)
					{
						position.x += 0.15f;
					}
					else
					{
						position.x -= 0.15f;
					}
					position.z -= 0.01f;
					position.x += UnityEngine.Random.Range(-0.04f, 0.04f);
					position.y += UnityEngine.Random.Range(-0.08f, 0.15f);
					rotation = status_me.rotation;
					blood = playerbase.blood_effect;
					blood.position = position;
					blood.rotation = rotation;
					blood_ani = playerbase.blood_effect_ani;
					blood_ani.im_ready = false;
					blood_ani.im_work = true;
					playerbase.shake_player_script.shaketime = 0.1f;
					playerbase.sound_manager.PlayFxM("zhit1");
					sh_camera_script.small_shaketime = 0.25f;
				}
			}
		}
		int num2 = default(int);
		Transform transform = null;
		enemy_base enemy_base = null;
		// Scans enemy slots 9 down to 0, so enemy_all and enemy_all_base need at least ten
		// entries. An enemy is affected only if it is present, not this enemy, not dead,
		// throwable, not turn-blocked, inside attack_ground and not already turning. im_turn is
		// set first, so later scans skip it while it stays true.
		if (main_script.meBoss)
		{
			// A boss sends 'fly_attack' and sets turn_attack; a regular enemy sends
			// 'kick_summer4'.
			num2 = 9;
			while (num2 > -1)
			{
				transform = playerbase.enemy_all[num2];
				enemy_base = playerbase.enemy_all_base[num2];
				if (transform && transform != my_transform && !enemy_base.dead && enemy_base.bCanThrow && !enemy_base.bTturn_off_check && Vector3.Distance(transform.position, my_transform.position) < attack_ground && !enemy_base.im_turn)
				{
					enemy_base.im_turn = true;
					enemy_base.hurt_enemy(0f);
					enemy_base.some_power("fly_attack");
					enemy_base.turn_attack = true;
				}
				num2--;
			}
		}
		else
		{
			num2 = 9;
			while (num2 > -1)
			{
				transform = playerbase.enemy_all[num2];
				enemy_base = playerbase.enemy_all_base[num2];
				if (transform && transform != my_transform && !enemy_base.dead && enemy_base.bCanThrow && !enemy_base.bTturn_off_check && Vector3.Distance(transform.position, my_transform.position) < attack_ground && !enemy_base.im_turn)
				{
					enemy_base.im_turn = true;
					enemy_base.hurt_enemy(0f);
					enemy_base.some_power("kick_summer4");
				}
				num2--;
			}
		}
	}
	/// <summary>
	/// Same as charge, but the player must be within 0.65 of attack_ground: with attack_ground 1.0,
	/// only a player closer than 0.65 is hit. The enemy scan still uses the full range.
	/// </summary>
	public virtual void charge_short(bool check_right, int mode)
	{
		int num = default(int);
		Vector3 position = default(Vector3);
		Quaternion rotation = default(Quaternion);
		if (main_script.Enemy_Type == ENEMYTYPE.Boss10)
		{
			num = UnityEngine.Random.Range(1, 4);
			if (num == 1)
			{
				playerbase.sound_manager.PlayFxM("last_growls1");
			}
			else if (num == 2)
			{
				playerbase.sound_manager.PlayFxM("last_growls2");
			}
			else if (num == 3)
			{
				playerbase.sound_manager.PlayFxM("last_growls3");
			}
		}
		else
		{
			num = UnityEngine.Random.Range(1, 3);
			if (num == 1)
			{
				playerbase.sound_manager.PlayFxM("atk1");
			}
			else if (num == 2)
			{
				playerbase.sound_manager.PlayFxM("atk2");
			}
		}
		float attack_ground = main_script.attack_ground;
		num = playerbase.player_motal;
		bool flag = false;
		if (num == 0)
		{
			// The 0.65 factor applies only to this player check.
			if (Vector3.Distance(whoplayer_transform.position, my_transform.position) < attack_ground * 0.65f)
			{
				if (check_right)
				{
					if (whoplayer_transform.position.x > my_transform.position.x)
					{
						stage_gui.Update_Hp(-fAttack_power);
						playerbase.Checkshow("left");
						flag = true;
					}
				}
				else if (whoplayer_transform.position.x < my_transform.position.x)
				{
					stage_gui.Update_Hp(-fAttack_power);
					playerbase.Checkshow("right");
					flag = true;
				}
				if (flag)
				{
					playerbase.hurt_little();
					if (mode == 1 || mode == 3)
					{
						playerbase.some_power("charge");
					}
					else if (mode == 2 || mode == 4)
					{
						playerbase.some_power("attack");
					}
					else
					{
						playerbase.some_power("charge");
					}
					main_script.charge_reduce = 7;
					position = my_transform.position;
					position.y += 0.4f;
					if (check_right)
					{
						position.x += 0.15f;
					}
					else
					{
						position.x -= 0.15f;
					}
					position.z -= 0.01f;
					position.x += UnityEngine.Random.Range(-0.04f, 0.04f);
					position.y += UnityEngine.Random.Range(-0.08f, 0.15f);
					rotation = status_me.rotation;
					blood = playerbase.blood_effect;
					blood.position = position;
					blood.rotation = rotation;
					blood_ani = playerbase.blood_effect_ani;
					blood_ani.im_ready = false;
					blood_ani.im_work = true;
					playerbase.shake_player_script.shaketime = 0.1f;
					playerbase.sound_manager.PlayFxM("zhit1");
					sh_camera_script.small_shaketime = 0.25f;
				}
			}
		}
		int num2 = default(int);
		Transform transform = null;
		enemy_base enemy_base = null;
		if (main_script.meBoss)
		{
			num2 = 9;
			while (num2 > -1)
			{
				transform = playerbase.enemy_all[num2];
				enemy_base = playerbase.enemy_all_base[num2];
				if (transform && transform != my_transform && !enemy_base.dead && enemy_base.bCanThrow && !enemy_base.bTturn_off_check && Vector3.Distance(transform.position, my_transform.position) < attack_ground && !enemy_base.im_turn)
				{
					enemy_base.im_turn = true;
					enemy_base.hurt_enemy(0f);
					enemy_base.some_power("fly_attack");
					enemy_base.turn_attack = true;
				}
				num2--;
			}
		}
		else
		{
			num2 = 9;
			while (num2 > -1)
			{
				transform = playerbase.enemy_all[num2];
				enemy_base = playerbase.enemy_all_base[num2];
				if (transform && transform != my_transform && !enemy_base.dead && enemy_base.bCanThrow && !enemy_base.bTturn_off_check && Vector3.Distance(transform.position, my_transform.position) < attack_ground && !enemy_base.im_turn)
				{
					enemy_base.im_turn = true;
					enemy_base.hurt_enemy(0f);
					enemy_base.some_power("kick_summer4");
				}
				num2--;
			}
		}
	}
	/// <summary>
	/// Throws nearby enemies with the same filter as charge, always with 'fly_attack' and
	/// turn_attack. It never checks or hurts the player.
	/// </summary>
	public virtual void enemy_throw(bool check_right)
	{
		int num = UnityEngine.Random.Range(1, 3);
		Vector3 position = default(Vector3);
		Quaternion rotation = default(Quaternion);
		if (num == 1)
		{
			playerbase.sound_manager.PlayFxM("atk1");
		}
		else if (num == 2)
		{
			playerbase.sound_manager.PlayFxM("atk2");
		}
		float attack_ground = main_script.attack_ground;
		int num2 = 9;
		while (num2 > -1)
		{
			Transform transform = playerbase.enemy_all[num2];
			enemy_base enemy_base = playerbase.enemy_all_base[num2];
			if (transform && transform != my_transform && !enemy_base.dead && enemy_base.bCanThrow && !enemy_base.bTturn_off_check && Vector3.Distance(transform.position, my_transform.position) < attack_ground && !enemy_base.im_turn)
			{
				enemy_base.im_turn = true;
				enemy_base.hurt_enemy(0f);
				enemy_base.some_power("fly_attack");
				enemy_base.turn_attack = true;
			}
			num2--;
		}
	}
	/// <summary>
	/// Type 1 sets small_shaketime to 0.25; any other value sets shaketime to 0.25.
	/// </summary>
	public virtual void Shake(int sh_type)
	{
		if (sh_type == 1)
		{
			sh_camera_script.small_shaketime = 0.25f;
		}
		else
		{
			sh_camera_script.shaketime = 0.25f;
		}
	}
	/// <summary>
	/// Ignores its argument and always calls stageControl.Recall(true, 5, 3).
	/// </summary>
	public virtual void recall(bool _IsSkill)
	{
		stage_control.Recall(true, 5, 3);
	}
	/// <summary>
	/// The caller passes main_script.showright and main_script.fWall_Pos straight through.
	/// </summary>
	public virtual void recall_W(bool _showright, Vector3 _pos)
	{
		stage_control.Recall_W(_showright, _pos);
	}
	/// <summary>
	/// Death feedback: strong shake, a blood screen on the facing side, and two sounds.
	/// </summary>
	public virtual void make_meat(bool check_right)
	{
		sh_camera_script.shaketime = 0.2f;
		if (check_right)
		{
			sh_camera_script.blood_screen("right");
		}
		else
		{
			sh_camera_script.blood_screen("left");
		}
		playerbase.sound_manager.PlayFxM("zhit1");
		playerbase.sound_manager.PlayFxM("zdead");
	}
	/// <summary>
	/// Plays the wake-up sound on the first call only.
	/// </summary>
	public virtual void awake_me()
	{
		if (!awake)
		{
			playerbase.sound_manager.PlayFxM("zmb2");
			awake = true;
		}
	}
	/// <summary>
	/// Random.Range(1, 18) returns 1-17, so a groan plays on roughly 2 of every 17 calls.
	/// </summary>
	public virtual void walk_me()
	{
		walk_sound = UnityEngine.Random.Range(1, 18);
		if (walk_sound == 1)
		{
			playerbase.sound_manager.PlayFxM("zmb1");
		}
		else if (walk_sound == 2)
		{
			playerbase.sound_manager.PlayFxM("zmb2");
		}
	}
	/// <summary>
	/// Places one target marker of a gun volley. If no aim is held, it fixes one first. When the
	/// player is less than 1 unit ahead, or behind, the point is 1 unit ahead of the enemy;
	/// otherwise it is the player's x.
	/// </summary>
	public virtual void attackReady_arrow(bool check_right)
	{
		int num = 0;
		// Uses the current ring index as it is, without skipping locked slots.
		int new_eff0_num = playerbase.new_eff0_num;
		if (!Player_Position_Check)
		{
			if (check_right && my_transform.position.x + 1f >= whoplayer_transform.position.x)
			{
				gun_attack_position = my_transform.position.x + 1f;
			}
			else if (!check_right && my_transform.position.x - 1f <= whoplayer_transform.position.x)
			{
				gun_attack_position = my_transform.position.x - 1f;
			}
			else
			{
				gun_attack_position = whoplayer_transform.position.x;
			}
			Player_Position_Check = true;
		}
		// num is -1 facing right and 1 facing left, so -num points forward.
		if (check_right)
		{
			num = -1;
		}
		else
		{
			num = 1;
		}
		playerbase.new_eff0_ani[new_eff0_num].end_work();
		// Marker x is the target minus 0.5 forward, plus 0.4 forward per volley step. Facing right
		// with target 5: step 0 gives 4.5, step 1 gives 4.9 and step 2 gives 5.3, at height 0.156.
		playerbase.new_eff0[new_eff0_num].position = new Vector3(gun_attack_position + 0.5f * num, 0.156f, 0.01f);
		float x = playerbase.new_eff0[new_eff0_num].position.x + 0.4f * gun_Effect_count * (-1 * num);
		Vector3 position = playerbase.new_eff0[new_eff0_num].position;
		position.x = x;
		playerbase.new_eff0[new_eff0_num].position = position;
		playerbase.new_eff0[new_eff0_num].rotation = rot_r;
		playerbase.new_eff0_ani[new_eff0_num].now_ani_name = "eff_arrow";
		playerbase.new_eff0_ani[new_eff0_num].set_limit = 2f;
		playerbase.new_eff0_ani[new_eff0_num].im_ready = false;
		playerbase.new_eff0_ani[new_eff0_num].im_work = true;
		// Elite enemies keep the step unchanged, so all their markers land on the same spot.
		if (!main_script.meElite)
		{
			gun_Effect_count++;
		}
		if (playerbase.new_eff0_num == playerbase.new_eff0_max - 1)
		{
			playerbase.new_eff0_num = 0;
		}
		else
		{
			playerbase.new_eff0_num = playerbase.new_eff0_num + 1;
		}
		// After the third step the counter returns to 0. The aim stays held until attack_gun's
		// third shot or a reset keyword releases it.
		if (2 < gun_Effect_count)
		{
			gun_Effect_count = 0;
		}
	}
	/// <summary>
	/// Fires a boss gun shell at height 0.156 and z 0.01, using the same x formula as
	/// attackReady_arrow. It carries the current damage; type 1 and type 2 only choose the sound.
	/// </summary>
	public virtual void attack_gun(bool check_right, int type)
	{
		int num = default(int);
		if (check_right)
		{
			num = -1;
		}
		else
		{
			num = 1;
		}
		// The slot is read before the index advances. bossGun_num wraps after 4, giving five
		// slots.
		int bossGun_num = playerbase.bossGun_num;
		float z = 0.01f;
		Vector3 position = playerbase.bossGun[bossGun_num].position;
		position.z = z;
		playerbase.bossGun[bossGun_num].position = position;
		float y = 0.156f;
		position = playerbase.bossGun[bossGun_num].position;
		position.y = y;
		playerbase.bossGun[bossGun_num].position = position;
		float x = gun_attack_position + 0.5f * num;
		position = playerbase.bossGun[bossGun_num].position;
		position.x = x;
		playerbase.bossGun[bossGun_num].position = position;
		// Example: facing right, target 5, step 2 gives 5 - 0.5 + 0.8 = 5.3.
		float x2 = playerbase.bossGun[bossGun_num].position.x + 0.4f * gun_Effect_count * (-1 * num);
		position = playerbase.bossGun[bossGun_num].position;
		position.x = x2;
		playerbase.bossGun[bossGun_num].position = position;
		playerbase.bossGun_effect[bossGun_num].attack_power = fAttack_power;
		playerbase.bossGun_effect[bossGun_num].im_work = true;
		playerbase.bossGun_effect[bossGun_num].im_ready = false;
		gun_Effect_count++;
		if (type == 1)
		{
			playerbase.sound_manager.PlayFxM("boss2_gun");
		}
		else if (type == 2)
		{
			playerbase.sound_manager.PlayFxM("boss8_fire");
		}
		playerbase.bossGun_num = playerbase.bossGun_num + 1;
		if (playerbase.bossGun_num > 4)
		{
			playerbase.bossGun_num = 0;
		}
		// The third shot ends the volley: the step returns to 0 and the aim is released, so the
		// next volley samples the player again.
		if (2 < gun_Effect_count)
		{
			gun_Effect_count = 0;
			Player_Position_Check = false;
		}
	}
	/// <summary>
	/// Marks three stone lanes and leaves one empty. The aim is taken at the player's x with no
	/// minimum distance.
	/// </summary>
	public virtual void attackReady_arrow2(bool check_right)
	{
		// Random.Range(0, 3) picks lane 0, 1 or 2 to leave empty.
		clear_stone = UnityEngine.Random.Range(0, 3);
		int num = 0;
		int num2 = default(int);
		if (!Player_Position_Check)
		{
			gun_attack_position = whoplayer_transform.position.x;
			Player_Position_Check = true;
		}
		if (check_right)
		{
			num2 = -1;
		}
		else
		{
			num2 = 1;
		}
		num = 0;
		while (num < 3)
		{
			if (num != clear_stone)
			{
				playerbase.new_eff0_ani[playerbase.new_eff0_num].end_work();
				// Lane i sits at the target minus 0.75 forward plus 0.8 * i forward. Facing right
				// with target 5, the lanes are at 4.25, 5.05 and 5.85.
				playerbase.new_eff0[playerbase.new_eff0_num].position = new Vector3(gun_attack_position + 0.75f * num2, 0.156f, 0.01f);
				float x = playerbase.new_eff0[playerbase.new_eff0_num].position.x + 0.8f * num * (-1 * num2);
				Vector3 position = playerbase.new_eff0[playerbase.new_eff0_num].position;
				position.x = x;
				playerbase.new_eff0[playerbase.new_eff0_num].position = position;
				playerbase.new_eff0[playerbase.new_eff0_num].rotation = rot_r;
				playerbase.new_eff0_ani[playerbase.new_eff0_num].now_ani_name = "eff_arrow";
				playerbase.new_eff0_ani[playerbase.new_eff0_num].set_limit = 2f;
				playerbase.new_eff0_ani[playerbase.new_eff0_num].im_ready = false;
				playerbase.new_eff0_ani[playerbase.new_eff0_num].im_work = true;
				if (playerbase.new_eff0_num == playerbase.new_eff0_max - 1)
				{
					playerbase.new_eff0_num = 0;
				}
				else
				{
					playerbase.new_eff0_num = playerbase.new_eff0_num + 1;
				}
			}
			num++;
		}
	}
	/// <summary>
	/// Two-lane version of attackReady_arrow2. clear_stone is 0 or 1, so exactly one marker appears
	/// at either the first or the second lane position.
	/// </summary>
	public virtual void attackReady_arrow2_2(bool check_right)
	{
		clear_stone = UnityEngine.Random.Range(0, 2);
		int num = 0;
		int num2 = default(int);
		if (!Player_Position_Check)
		{
			gun_attack_position = whoplayer_transform.position.x;
			Player_Position_Check = true;
		}
		if (check_right)
		{
			num2 = -1;
		}
		else
		{
			num2 = 1;
		}
		num = 0;
		while (num < 2)
		{
			if (num != clear_stone)
			{
				playerbase.new_eff0_ani[playerbase.new_eff0_num].end_work();
				playerbase.new_eff0[playerbase.new_eff0_num].position = new Vector3(gun_attack_position + 0.75f * num2, 0.156f, 0.01f);
				float x = playerbase.new_eff0[playerbase.new_eff0_num].position.x + 0.8f * num * (-1 * num2);
				Vector3 position = playerbase.new_eff0[playerbase.new_eff0_num].position;
				position.x = x;
				playerbase.new_eff0[playerbase.new_eff0_num].position = position;
				playerbase.new_eff0[playerbase.new_eff0_num].rotation = rot_r;
				playerbase.new_eff0_ani[playerbase.new_eff0_num].now_ani_name = "eff_arrow";
				playerbase.new_eff0_ani[playerbase.new_eff0_num].set_limit = 2f;
				playerbase.new_eff0_ani[playerbase.new_eff0_num].im_ready = false;
				playerbase.new_eff0_ani[playerbase.new_eff0_num].im_work = true;
				if (playerbase.new_eff0_num == playerbase.new_eff0_max - 1)
				{
					playerbase.new_eff0_num = 0;
				}
				else
				{
					playerbase.new_eff0_num = playerbase.new_eff0_num + 1;
				}
			}
			num++;
		}
	}
	/// <summary>
	/// Drops stones into the lanes marked by attackReady_arrow2, skipping the same clear_stone
	/// lane, then releases the aim. clear_stone and gun_attack_position must be unchanged since the
	/// markers were placed for stones and markers to line up.
	/// </summary>
	public virtual void attack_stone2(bool check_right)
	{
		Vector3 position = status_me.position;
		Quaternion rotation = status_me.rotation;
		int num = 0;
		int y = default(int);
		Transform transform = null;
		drop_sound drop_sound = null;
		eff_boss_eli eff_boss_eli = null;
		int thrown_num = 0;
		if (check_right)
		{
			y = -1;
		}
		else
		{
			y = 1;
		}
		// Start heights: each stone that is dropped starts 0.7 higher than the one before, so two
		// stones start at 1.4 and 2.1.
		position.y = 0.7f;
		num = 0;
		while (num < 3)
		{
			if (num != clear_stone)
			{
				position.y = position.y + 0.7f;
				// Same lane formula as the markers: target minus 0.75 forward plus 0.8 * lane
				// forward.
				position.x = gun_attack_position + 0.75f * y;
				position.x = position.x + 0.8f * num * (-1 * y);
				// thrown_num advances before use, unlike the effect pools, so the slot used is the
				// one after the previous value.
				if (playerbase.thrown_num == playerbase.thrown_max - 1)
				{
					playerbase.thrown_num = 0;
				}
				else
				{
					playerbase.thrown_num = playerbase.thrown_num + 1;
				}
				thrown_num = playerbase.thrown_num;
				transform = playerbase.thrown[thrown_num];
				drop_sound = playerbase.thrown_drop[thrown_num];
				eff_boss_eli = playerbase.thrown_data[thrown_num];
				eff_boss_eli.attack_power = fAttack_power;
				drop_sound.drop = false;
				drop_sound.live_time = 2.3f;
				drop_sound.im_bullet_type = "stone";
				drop_sound.bullet_type = "stone";
				// The texture is reassigned only when the slot last held another type.
				if (playerbase.thrown_type[thrown_num] != 1)
				{
					playerbase.thrown_type[thrown_num] = 1;
					playerbase.thrown_mat[thrown_num].mainTexture = (Texture)playerbase.eff_img[0];
				}
				// The shared thrown_uv array is filled with the stone cell of eff_img[0] and then
				// assigned to this slot's mesh.
				playerbase.thrown_uv[0] = new Vector2(0.3f, 0.65f);
				playerbase.thrown_uv[1] = new Vector2(0.4f, 0.65f);
				playerbase.thrown_uv[2] = new Vector2(0.3f, 0.75f);
				playerbase.thrown_uv[3] = new Vector2(0.4f, 0.75f);
				playerbase.thrown_mesh[thrown_num].uv = playerbase.thrown_uv;
				playerbase.thrown_effect[thrown_num].knife = false;
				playerbase.thrown_effect[thrown_num].stone = true;
				playerbase.thrown_effect[thrown_num].bHitCheck = false;
				playerbase.thrown_effect[thrown_num].attack_power = fAttack_power;
				eff_boss_eli.live_time = 2.3f;
				eff_boss_eli.size_boss = new Vector3(0.04f, 0.04f, 0.04f);
				eff_boss_eli.size_eli = new Vector3(0.04f, 0.04f, 0.04f);
				transform.position = position;
				transform.rotation = rotation;
				// this_work gets the boss flag and mode 1; drop_sound is fully set before im_work
				// switches it on.
				eff_boss_eli.this_work(main_script.meBoss, 1);
				drop_sound.enemy_attack = true;
				drop_sound.showright = check_right;
				drop_sound.im_ready = false;
				drop_sound.im_work = true;
			}
			num++;
		}
		Player_Position_Check = false;
	}
	/// <summary>
	/// Two-lane version of attack_stone2, matching attackReady_arrow2_2.
	/// </summary>
	public virtual void attack_stone2_2(bool check_right)
	{
		Vector3 position = status_me.position;
		Quaternion rotation = status_me.rotation;
		int num = 0;
		int y = default(int);
		Transform transform = null;
		drop_sound drop_sound = null;
		eff_boss_eli eff_boss_eli = null;
		int thrown_num = 0;
		if (check_right)
		{
			y = -1;
		}
		else
		{
			y = 1;
		}
		position.y = 0.7f;
		num = 0;
		while (num < 2)
		{
			if (num != clear_stone)
			{
				position.y = position.y + 0.7f;
				position.x = gun_attack_position + 0.75f * y;
				position.x = position.x + 0.8f * num * (-1 * y);
				if (playerbase.thrown_num == playerbase.thrown_max - 1)
				{
					playerbase.thrown_num = 0;
				}
				else
				{
					playerbase.thrown_num = playerbase.thrown_num + 1;
				}
				thrown_num = playerbase.thrown_num;
				transform = playerbase.thrown[thrown_num];
				drop_sound = playerbase.thrown_drop[thrown_num];
				eff_boss_eli = playerbase.thrown_data[thrown_num];
				eff_boss_eli.attack_power = fAttack_power;
				drop_sound.drop = false;
				drop_sound.live_time = 2.3f;
				drop_sound.im_bullet_type = "stone";
				drop_sound.bullet_type = "stone";
				if (playerbase.thrown_type[thrown_num] != 1)
				{
					playerbase.thrown_type[thrown_num] = 1;
					playerbase.thrown_mat[thrown_num].mainTexture = (Texture)playerbase.eff_img[0];
				}
				playerbase.thrown_uv[0] = new Vector2(0.3f, 0.65f);
				playerbase.thrown_uv[1] = new Vector2(0.4f, 0.65f);
				playerbase.thrown_uv[2] = new Vector2(0.3f, 0.75f);
				playerbase.thrown_uv[3] = new Vector2(0.4f, 0.75f);
				playerbase.thrown_mesh[thrown_num].uv = playerbase.thrown_uv;
				playerbase.thrown_effect[thrown_num].knife = false;
				playerbase.thrown_effect[thrown_num].stone = true;
				playerbase.thrown_effect[thrown_num].bHitCheck = false;
				playerbase.thrown_effect[thrown_num].attack_power = fAttack_power;
				eff_boss_eli.live_time = 2.3f;
				eff_boss_eli.size_boss = new Vector3(0.04f, 0.04f, 0.04f);
				eff_boss_eli.size_eli = new Vector3(0.04f, 0.04f, 0.04f);
				transform.position = position;
				transform.rotation = rotation;
				eff_boss_eli.this_work(main_script.meBoss, 1);
				drop_sound.enemy_attack = true;
				drop_sound.showright = check_right;
				drop_sound.im_ready = false;
				drop_sound.im_work = true;
			}
			num++;
		}
		Player_Position_Check = false;
	}
	/// <summary>
	/// Melee hit. Boss10 growls and other enemies play atk1 or atk2. The player is hit only with
	/// player_motal 0, inside attack_ground and on the facing side, where an equal x counts as a
	/// hit.
	/// </summary>
	public virtual void attack_me(bool check_right)
	{
		int num = 0;
		Vector3 position = default(Vector3);
		Quaternion rotation = default(Quaternion);
		if (main_script.Enemy_Type == ENEMYTYPE.Boss10)
		{
			num = UnityEngine.Random.Range(1, 4);
			if (num == 1)
			{
				playerbase.sound_manager.PlayFxM("last_growls1");
			}
			else if (num == 2)
			{
				playerbase.sound_manager.PlayFxM("last_growls2");
			}
			else if (num == 3)
			{
				playerbase.sound_manager.PlayFxM("last_growls3");
			}
		}
		else
		{
			num = UnityEngine.Random.Range(1, 3);
			if (num == 1)
			{
				playerbase.sound_manager.PlayFxM("atk1");
			}
			else if (num == 2)
			{
				playerbase.sound_manager.PlayFxM("atk2");
			}
		}
		float attack_ground = main_script.attack_ground;
		num = playerbase.player_motal;
		if (num == 0 && Vector3.Distance(whoplayer_transform.position, my_transform.position) < attack_ground)
		{
			if (check_right)
			{
				if (whoplayer_transform.position.x >= my_transform.position.x)
				{
					// Damage, hit reaction, blood at the usual offset, hit sound and light shake.
					// Unlike show_blood, the player is not shaken.
					stage_gui.Update_Hp(-fAttack_power);
					playerbase.hurt_little();
					playerbase.some_power("attack");
					position = my_transform.position;
					position.y += 0.4f;
					if (check_right)
					{
						position.x += 0.15f;
					}
					else
					{
						position.x -= 0.15f;
					}
					position.z -= 0.01f;
					position.x += UnityEngine.Random.Range(-0.04f, 0.04f);
					position.y += UnityEngine.Random.Range(-0.08f, 0.15f);
					rotation = status_me.rotation;
					blood = playerbase.blood_effect;
					blood.position = position;
					blood.rotation = rotation;
					blood_ani = playerbase.blood_effect_ani;
					blood_ani.im_ready = false;
					blood_ani.im_work = true;
					playerbase.sound_manager.PlayFxM("zhit1");
					sh_camera_script.small_shaketime = 0.25f;
				}
			}
			else if (whoplayer_transform.position.x <= my_transform.position.x)
			{
				stage_gui.Update_Hp(-fAttack_power);
				playerbase.hurt_little();
				playerbase.some_power("attack");
				position = my_transform.position;
				position.y += 0.4f;
				if (check_right)
				{
					position.x += 0.15f;
				}
				else
				{
					position.x -= 0.15f;
				}
				position.z -= 0.01f;
				position.x += UnityEngine.Random.Range(-0.04f, 0.04f);
				position.y += UnityEngine.Random.Range(-0.08f, 0.15f);
				rotation = status_me.rotation;
				blood = playerbase.blood_effect;
				blood.position = position;
				blood.rotation = rotation;
				blood_ani = playerbase.blood_effect_ani;
				blood_ani.im_ready = false;
				blood_ani.im_work = true;
				playerbase.sound_manager.PlayFxM("zhit1");
				sh_camera_script.small_shaketime = 0.25f;
			}
		}
	}
	/// <summary>
	/// Spawns a poison cloud in the current poison slot, 0.5 toward the facing side at z -0.01,
	/// oriented with rot_r or rot_l. It carries the current damage and plays the breath sound.
	/// </summary>
	public virtual void attack_poison(bool _showRight)
	{
		Vector3 position = status_me.position;
		int poison_num = playerbase.poison_num;
		if (!main_script.meElite)
		{
			if (_showRight)
			{
				position.x += 0.5f;
				playerbase.poison[poison_num].rotation = rot_r;
			}
			else
			{
				position.x -= 0.5f;
				playerbase.poison[poison_num].rotation = rot_l;
			}
		}
		else if (_showRight)
		{
			position.x += 0.5f;
			playerbase.poison[poison_num].rotation = rot_r;
		}
		else
		{
			position.x -= 0.5f;
			playerbase.poison[poison_num].rotation = rot_l;
		}
		position.z = -0.01f;
		playerbase.poison[poison_num].position = position;
		playerbase.poison_effect[poison_num].power = fAttack_power;
		// Init runs after power is set and before im_work switches the cloud on.
		playerbase.poison_effect[poison_num].Init();
		playerbase.poison_effect[poison_num].im_work = true;
		if (playerbase.poison_num > playerbase.poison_max - 1)
		{
			playerbase.poison_num = 0;
		}
		playerbase.sound_manager.PlayFxM("boss3_breath");
	}
	/// <summary>
	/// Shows the charge-up effect 0.5 ahead of the enemy at height 0.38 and z 0, and records that
	/// point and the facing for attack_laser.
	/// </summary>
	public virtual void attackReady_laser(bool check_right)
	{
		int num = 0;
		Quaternion rotation = default(Quaternion);
		if (check_right)
		{
			num = -1;
			rotation = rot_r;
		}
		else
		{
			num = 1;
			rotation = rot_l;
		}
		playerbase.sound_manager.PlayFxM("boss5_laser_charge");
		Vector3 vector = default(Vector3);
		Transform transform = null;
		new_ani_effect new_ani_effect = null;
		Vector3 position = my_transform.position;
		vector = new Vector3(position.x + -0.5f * num, 0.38f, 0f);
		transform = null;
		new_ani_effect = null;
		// Steps past locked new_eff2 slots; at least one slot has to be unlocked for the loop to
		// end.
		while (playerbase.new_eff2_lock[playerbase.new_eff2_num])
		{
			if (playerbase.new_eff2_num == playerbase.new_eff2_max - 1)
			{
				playerbase.new_eff2_num = 0;
			}
			else
			{
				playerbase.new_eff2_num = playerbase.new_eff2_num + 1;
			}
		}
		playerbase.new_eff2_ani[playerbase.new_eff2_num].end_work();
		transform = playerbase.new_eff2[playerbase.new_eff2_num];
		transform.position = vector;
		transform.rotation = rotation;
		new_ani_effect = playerbase.new_eff2_ani[playerbase.new_eff2_num];
		// attack_laser fires from this stored point, not from the enemy's position at fire time.
		laser_position = vector;
		laser_direct = check_right;
		new_ani_effect.now_ani_name = "eff_laser_ready";
		new_ani_effect.set_limit = 1f;
		new_ani_effect.now_color = "zombie";
		new_ani_effect.im_ready = false;
		new_ani_effect.im_work = true;
		if (playerbase.new_eff2_num == playerbase.new_eff2_max - 1)
		{
			playerbase.new_eff2_num = 0;
		}
		else
		{
			playerbase.new_eff2_num = playerbase.new_eff2_num + 1;
		}
	}
	/// <summary>
	/// Same as attackReady_laser, but 0.55 ahead at height 0.85, for attack_laser2.
	/// </summary>
	public virtual void attackReady_laser2(bool check_right)
	{
		int num = 0;
		Quaternion rotation = default(Quaternion);
		if (check_right)
		{
			num = -1;
			rotation = rot_r;
		}
		else
		{
			num = 1;
			rotation = rot_l;
		}
		playerbase.sound_manager.PlayFxM("boss5_laser_charge");
		Vector3 vector = default(Vector3);
		Transform transform = null;
		new_ani_effect new_ani_effect = null;
		Vector3 position = my_transform.position;
		vector = new Vector3(position.x + -0.55f * num, 0.85f, 0f);
		transform = null;
		new_ani_effect = null;
		while (playerbase.new_eff2_lock[playerbase.new_eff2_num])
		{
			if (playerbase.new_eff2_num == playerbase.new_eff2_max - 1)
			{
				playerbase.new_eff2_num = 0;
			}
			else
			{
				playerbase.new_eff2_num = playerbase.new_eff2_num + 1;
			}
		}
		playerbase.new_eff2_ani[playerbase.new_eff2_num].end_work();
		transform = playerbase.new_eff2[playerbase.new_eff2_num];
		transform.position = vector;
		transform.rotation = rotation;
		new_ani_effect = playerbase.new_eff2_ani[playerbase.new_eff2_num];
		laser_position = vector;
		laser_direct = check_right;
		new_ani_effect.now_ani_name = "eff_laser_ready";
		new_ani_effect.set_limit = 1f;
		new_ani_effect.now_color = "zombie";
		new_ani_effect.im_ready = false;
		new_ani_effect.im_work = true;
		if (playerbase.new_eff2_num == playerbase.new_eff2_max - 1)
		{
			playerbase.new_eff2_num = 0;
		}
		else
		{
			playerbase.new_eff2_num = playerbase.new_eff2_num + 1;
		}
	}
	/// <summary>
	/// Fires a laser1 slot of type 1 from laser_position in the laser_direct direction. The shot
	/// follows the last ready call even if the enemy has moved or turned since. The ring wraps at
	/// laser1_max.
	/// </summary>
	public virtual void attack_laser(bool _showRight)
	{
		int laser1_num = playerbase.laser1_num;
		Vector3 position = status_me.position;
		Quaternion rotation = status_me.rotation;
		if (_showRight)
		{
			position.x += 0.3f;
		}
		else
		{
			position.x -= 0.3f;
		}
		playerbase.sound_manager.PlayFxM("boss5_laser_shot");
		playerbase.laser1[laser1_num].position = laser_position;
		playerbase.laser1_effect[laser1_num].check_right = laser_direct;
		playerbase.laser1_effect[laser1_num].type = 1;
		playerbase.laser1_effect[laser1_num].attack_power = fAttack_power;
		playerbase.laser1_effect[laser1_num].bHitCheck = false;
		playerbase.laser1_effect[laser1_num].im_ready = false;
		playerbase.laser1_effect[laser1_num].im_work = true;
		playerbase.laser1_num = playerbase.laser1_num + 1;
		if (playerbase.laser1_num > playerbase.laser1_max - 1)
		{
			playerbase.laser1_num = 0;
		}
	}
	/// <summary>
	/// Fires a laser1 slot of type 1 from 0.1 ahead of the enemy at height 0.38, keeping the slot's
	/// previous z, in the current facing. No ready call is needed.
	/// </summary>
	public virtual void attack_noramlGun(bool _showRight)
	{
		int laser1_num = playerbase.laser1_num;
		Vector3 position = status_me.position;
		Quaternion rotation = status_me.rotation;
		int num = default(int);
		if (_showRight)
		{
			position = default(Vector3) + new Vector3(position.x + 0.3f, position.y, position.z);
			num = -1;
		}
		else
		{
			position = default(Vector3) + new Vector3(position.x - 0.3f, position.y, position.z);
			num = 1;
		}
		playerbase.sound_manager.PlayFxM("boss5_laser_shot");
		float x = my_transform.position.x + -0.1f * num;
		Vector3 position2 = playerbase.laser1[laser1_num].position;
		// The slot keeps its own y and z until y is set to 0.38 below.
		position2 = default(Vector3) + new Vector3(x, position2.y, position2.z);
		playerbase.laser1[laser1_num].position = position2;
		float y = 0.38f;
		playerbase.laser1[laser1_num].position = default(Vector3) + new Vector3(position2.x, y, position2.z);
		playerbase.laser1_effect[laser1_num].check_right = _showRight;
		playerbase.laser1_effect[laser1_num].type = 1;
		playerbase.laser1_effect[laser1_num].attack_power = fAttack_power;
		playerbase.laser1_effect[laser1_num].bHitCheck = false;
		playerbase.laser1_effect[laser1_num].im_ready = false;
		playerbase.laser1_effect[laser1_num].im_work = true;
		playerbase.laser1_num = playerbase.laser1_num + 1;
		if (playerbase.laser1_num > playerbase.laser1_max - 1)
		{
			playerbase.laser1_num = 0;
		}
	}
	/// <summary>
	/// Fires the single laser2 object from laser_position in the laser_direct direction, with the
	/// body's rotation, so attackReady_laser2 has to come first. A second call restarts the same
	/// object.
	/// </summary>
	public virtual void attack_laser2(bool _showRight)
	{
		Vector3 position = status_me.position;
		Quaternion rotation = status_me.rotation;
		playerbase.laser2.rotation = rotation;
		if (_showRight)
		{
			position.x += 0.3f;
		}
		else
		{
			position.x -= 0.3f;
		}
		position.y += 0.15f;
		playerbase.laser2.position = laser_position;
		playerbase.laser2_effect.bHitCheck = false;
		playerbase.laser2_effect.check_right = laser_direct;
		playerbase.laser2_effect.attack_power = fAttack_power;
		playerbase.laser2_effect.im_ready = false;
		playerbase.laser2_effect.im_work = true;
		playerbase.sound_manager.PlayFxM("boss5_laser_shot");
	}
	/// <summary>
	/// Fires a laser1 slot of type 2 from 0.4 ahead of the enemy at height 0.5, in the current
	/// facing, with the breath sound.
	/// </summary>
	public virtual void poison_ball(bool _showRight)
	{
		int laser1_num = playerbase.laser1_num;
		Vector3 position = status_me.position;
		Quaternion rotation = status_me.rotation;
		int num = default(int);
		if (_showRight)
		{
			position = default(Vector3) + new Vector3(position.x + 0.3f, position.y, position.z);
			num = -1;
		}
		else
		{
			position = default(Vector3) + new Vector3(position.x - 0.3f, position.y, position.z);
			num = 1;
		}
		playerbase.sound_manager.PlayFxM("boss3_breath");
		float x = my_transform.position.x + -0.4f * num;
		Vector3 position2 = playerbase.laser1[laser1_num].position;
		position2 = default(Vector3) + new Vector3(x, position2.y, position2.z);
		playerbase.laser1[laser1_num].position = position2;
		float y = 0.5f;
		playerbase.laser1[laser1_num].position = default(Vector3) + new Vector3(position2.x, y, position2.z);
		playerbase.laser1_effect[laser1_num].check_right = _showRight;
		playerbase.laser1_effect[laser1_num].type = 2;
		playerbase.laser1_effect[laser1_num].attack_power = fAttack_power;
		playerbase.laser1_effect[laser1_num].bHitCheck = false;
		playerbase.laser1_effect[laser1_num].im_ready = false;
		playerbase.laser1_effect[laser1_num].im_work = true;
		playerbase.laser1_num = playerbase.laser1_num + 1;
		if (playerbase.laser1_num > playerbase.laser1_max - 1)
		{
			playerbase.laser1_num = 0;
		}
	}
	/// <summary>
	/// Launches one thrown object of the given type from the shared thrown pool. Each recognised
	/// type advances thrown_num first, then sets drop behaviour, live_time, the UV cell in
	/// eff_img[0], hit flags and sizes. The shared tail places the object 0.15 toward the facing
	/// side and 0.15 higher in z, arms it with the current damage and starts it.
	/// </summary>
	public virtual void drop_bullet(string bullet_type, bool showright)
	{
		Transform transform = null;
		drop_sound drop_sound = null;
		eff_boss_eli eff_boss_eli = null;
		Vector3 vector = default(Vector3);
		Vector3 vector2 = default(Vector3);
		Quaternion rotation = default(Quaternion);
		int thrown_num = 0;
		// Mode passed to this_work: 2 for fire_bottle, 1 for the other types.
		int num = 1;
		float x = default(float);
		float y = default(float);
		float z = default(float);
		float z2 = default(float);
		if (bullet_type == "bottle")
		{
			if (playerbase.thrown_num == playerbase.thrown_max - 1)
			{
				playerbase.thrown_num = 0;
			}
			else
			{
				playerbase.thrown_num = playerbase.thrown_num + 1;
			}
			thrown_num = playerbase.thrown_num;
			x = 0.15f;
			y = 0f;
			z = 0.15f;
			z2 = -0.15f;
			transform = playerbase.thrown[thrown_num];
			drop_sound = playerbase.thrown_drop[thrown_num];
			eff_boss_eli = playerbase.thrown_data[thrown_num];
			// Bottle: dropped, live_time 2.3, size 0.035 for bosses and 0.032 otherwise.
			drop_sound.drop = true;
			drop_sound.live_time = 2.3f;
			drop_sound.im_bullet_type = "bottle";
			drop_sound.bullet_type = "bottle";
			if (playerbase.thrown_type[thrown_num] != 1)
			{
				playerbase.thrown_type[thrown_num] = 1;
				playerbase.thrown_mat[thrown_num].mainTexture = (Texture)playerbase.eff_img[0];
			}
			playerbase.thrown_uv[0] = new Vector2(0.2f, 0.65f);
			playerbase.thrown_uv[1] = new Vector2(0.3f, 0.65f);
			playerbase.thrown_uv[2] = new Vector2(0.2f, 0.75f);
			playerbase.thrown_uv[3] = new Vector2(0.3f, 0.75f);
			playerbase.thrown_mesh[thrown_num].uv = playerbase.thrown_uv;
			playerbase.thrown_effect[thrown_num].knife = false;
			playerbase.thrown_effect[thrown_num].stone = false;
			playerbase.thrown_effect[thrown_num].bHitCheck = false;
			playerbase.thrown_effect[thrown_num].attack_power = fAttack_power;
			eff_boss_eli.live_time = 2.3f;
			eff_boss_eli.size_boss = new Vector3(0.035f, 0.035f, 0.035f);
			eff_boss_eli.size_eli = new Vector3(0.032f, 0.032f, 0.032f);
		}
		else if (bullet_type == "fire_bottle")
		{
			if (playerbase.thrown_num == playerbase.thrown_max - 1)
			{
				playerbase.thrown_num = 0;
			}
			else
			{
				playerbase.thrown_num = playerbase.thrown_num + 1;
			}
			thrown_num = playerbase.thrown_num;
			x = 0.15f;
			y = 0f;
			z = 0.15f;
			z2 = -0.15f;
			transform = playerbase.thrown[thrown_num];
			drop_sound = playerbase.thrown_drop[thrown_num];
			eff_boss_eli = playerbase.thrown_data[thrown_num];
			// fire_bottle matches bottle, including the 'bottle' type names, and differs only in
			// mode 2.
			num = 2;
			drop_sound.drop = true;
			drop_sound.live_time = 2.3f;
			drop_sound.im_bullet_type = "bottle";
			drop_sound.bullet_type = "bottle";
			if (playerbase.thrown_type[thrown_num] != 1)
			{
				playerbase.thrown_type[thrown_num] = 1;
				playerbase.thrown_mat[thrown_num].mainTexture = (Texture)playerbase.eff_img[0];
			}
			playerbase.thrown_uv[0] = new Vector2(0.2f, 0.65f);
			playerbase.thrown_uv[1] = new Vector2(0.3f, 0.65f);
			playerbase.thrown_uv[2] = new Vector2(0.2f, 0.75f);
			playerbase.thrown_uv[3] = new Vector2(0.3f, 0.75f);
			playerbase.thrown_mesh[thrown_num].uv = playerbase.thrown_uv;
			playerbase.thrown_effect[thrown_num].knife = false;
			playerbase.thrown_effect[thrown_num].stone = false;
			playerbase.thrown_effect[thrown_num].bHitCheck = false;
			playerbase.thrown_effect[thrown_num].attack_power = fAttack_power;
			eff_boss_eli.live_time = 2.3f;
			eff_boss_eli.size_boss = new Vector3(0.035f, 0.035f, 0.035f);
			eff_boss_eli.size_eli = new Vector3(0.032f, 0.032f, 0.032f);
		}
		else if (bullet_type == "trap")
		{
			if (playerbase.thrown_num == playerbase.thrown_max - 1)
			{
				playerbase.thrown_num = 0;
			}
			else
			{
				playerbase.thrown_num = playerbase.thrown_num + 1;
			}
			thrown_num = playerbase.thrown_num;
			x = 0.15f;
			y = 0f;
			z = 0.15f;
			z2 = -0.15f;
			transform = playerbase.thrown[thrown_num];
			drop_sound = playerbase.thrown_drop[thrown_num];
			eff_boss_eli = playerbase.thrown_data[thrown_num];
			// Trap: not dropped, live_time 3, stone flag set, and the UV cell one row below the
			// bottle's.
			drop_sound.drop = false;
			drop_sound.live_time = 3f;
			drop_sound.im_bullet_type = "trap";
			drop_sound.bullet_type = "trap";
			if (playerbase.thrown_type[thrown_num] != 1)
			{
				playerbase.thrown_type[thrown_num] = 1;
				playerbase.thrown_mat[thrown_num].mainTexture = (Texture)playerbase.eff_img[0];
			}
			playerbase.thrown_uv[0] = new Vector2(0.2f, 0.55f);
			playerbase.thrown_uv[1] = new Vector2(0.3f, 0.55f);
			playerbase.thrown_uv[2] = new Vector2(0.2f, 0.65f);
			playerbase.thrown_uv[3] = new Vector2(0.3f, 0.65f);
			playerbase.thrown_mesh[thrown_num].uv = playerbase.thrown_uv;
			playerbase.thrown_effect[thrown_num].knife = false;
			playerbase.thrown_effect[thrown_num].stone = true;
			playerbase.thrown_effect[thrown_num].bHitCheck = false;
			playerbase.thrown_effect[thrown_num].attack_power = fAttack_power;
			eff_boss_eli.live_time = 3f;
			eff_boss_eli.size_boss = new Vector3(0.04f, 0.04f, 0.04f);
			eff_boss_eli.size_eli = new Vector3(0.04f, 0.04f, 0.04f);
		}
		else if (bullet_type == "knife")
		{
			if (playerbase.thrown_num == playerbase.thrown_max - 1)
			{
				playerbase.thrown_num = 0;
			}
			else
			{
				playerbase.thrown_num = playerbase.thrown_num + 1;
			}
			thrown_num = playerbase.thrown_num;
			x = 0.15f;
			y = 0f;
			z = 0.15f;
			z2 = -0.15f;
			transform = playerbase.thrown[thrown_num];
			drop_sound = playerbase.thrown_drop[thrown_num];
			eff_boss_eli = playerbase.thrown_data[thrown_num];
			// Knife: dropped, knife flag set, size 0.043 for bosses and 0.038 otherwise.
			drop_sound.drop = true;
			drop_sound.live_time = 2.3f;
			drop_sound.im_bullet_type = "knife";
			drop_sound.bullet_type = "knife";
			if (playerbase.thrown_type[thrown_num] != 1)
			{
				playerbase.thrown_type[thrown_num] = 1;
				playerbase.thrown_mat[thrown_num].mainTexture = (Texture)playerbase.eff_img[0];
			}
			playerbase.thrown_uv[0] = new Vector2(0.3f, 0.56f);
			playerbase.thrown_uv[1] = new Vector2(0.4f, 0.55f);
			playerbase.thrown_uv[2] = new Vector2(0.3f, 0.65f);
			playerbase.thrown_uv[3] = new Vector2(0.4f, 0.65f);
			playerbase.thrown_mesh[thrown_num].uv = playerbase.thrown_uv;
			playerbase.thrown_effect[thrown_num].knife = true;
			playerbase.thrown_effect[thrown_num].stone = false;
			playerbase.thrown_effect[thrown_num].bHitCheck = false;
			playerbase.thrown_effect[thrown_num].attack_power = fAttack_power;
			eff_boss_eli.live_time = 2.3f;
			eff_boss_eli.size_boss = new Vector3(0.043f, 0.043f, 0.043f);
			eff_boss_eli.size_eli = new Vector3(0.038f, 0.038f, 0.038f);
		}
		vector = status_me.position;
		// Facing right adds x and facing left subtracts it; z always gains 0.15.
		vector = ((!showright) ? default(Vector3) + new Vector3(vector.x - x, vector.y, vector.z + z) : default(Vector3) + new Vector3(vector.x + x, vector.y, vector.z + z));
		vector2 = default(Vector3) + new Vector3(status_me.position.x + y, status_me.position.y, status_me.position.z + z2);
		rotation = status_me.rotation;
		transform.position = vector;
		transform.rotation = rotation;
		eff_boss_eli.attack_power = fAttack_power;
		eff_boss_eli.this_work(main_script.meBoss, num);
		drop_sound.enemy_attack = true;
		drop_sound.showright = showright;
		drop_sound.im_ready = false;
		drop_sound.im_work = true;
	}
	/// <summary>
	/// Maps a numeric preset to skill_eff_play arguments. Codes 1-5 attach a 'type1' follow effect
	/// tinted like the enemy with set_limit 4. 21 and 22 place a short speed burst behind and
	/// above. 1001 and 2001 follow in 'zombie' color. 6001 and 4001 place effects that carry
	/// fAttack_power. Any other code does nothing.
	/// </summary>
	public virtual void skill_eff(int num, bool right)
	{
		Vector3 ani_pos = my_transform.position;
		Quaternion ani_rot = default(Quaternion);
		Transform transform = null;
		follow_eff follow_eff = null;
		ani_effect ani_effect = null;
		particle_onoff particle_onoff = null;
		if (right)
		{
			ani_rot = rot_r;
		}
		else
		{
			ani_rot = rot_l;
		}
		int num2 = num;
		if (num2 == 1)
		{
			// Arguments after the position are the follow offsets x, y, z, then set_limit,
			// rotation, effect name, color key, lock flag and damage.
			skill_eff_play("type1", right, ani_pos, 0.3f, 0.3f, -0.05f, 4f, ani_rot, "eff_skill_effect0_1", "my", true, (float)0);
		}
		else if (num2 == 2)
		{
			skill_eff_play("type1", right, ani_pos, 0.1f, 0.4f, -0.05f, 4f, ani_rot, "eff_skill_effect0_1", "my", true, (float)0);
		}
		else if (num2 == 3)
		{
			skill_eff_play("type1", right, ani_pos, (float)0, 0.5f, -0.05f, 4f, ani_rot, "eff_skill_effect0_1", "my", true, (float)0);
		}
		else if (num2 == 4)
		{
			skill_eff_play("type1", right, ani_pos, (float)0, 0.5f, -0.05f, 4f, ani_rot, "eff_skill_effect0_4", "my", true, (float)0);
		}
		else if (num2 == 5)
		{
			skill_eff_play("type1", right, ani_pos, 0.2f, 0.3f, -0.05f, 4f, ani_rot, "eff_skill_effect0_4", "my", true, (float)0);
		}
		else if (num2 == 21)
		{
			if (right)
			{
				// Behind the enemy: x goes down by 0.15 when facing right and up when facing left,
				// then 0.35 up and 0.01 lower z.
				ani_pos = default(Vector3) + new Vector3(ani_pos.x - 0.15f, ani_pos.y, ani_pos.z);
			}
			else
			{
				ani_pos = default(Vector3) + new Vector3(ani_pos.x + 0.15f, ani_pos.y, ani_pos.z);
			}
			ani_pos = default(Vector3) + new Vector3(ani_pos.x, ani_pos.y + 0.35f, ani_pos.z);
			ani_pos = default(Vector3) + new Vector3(ani_pos.x, ani_pos.y, ani_pos.z - 0.01f);
			skill_eff_play("type2", right, ani_pos, (float)0, (float)0, (float)0, 0.2f, ani_rot, "eff_speed_boom", "my", false, (float)0);
		}
		else if (num2 == 22)
		{
			if (right)
			{
				ani_pos = default(Vector3) + new Vector3(ani_pos.x - 0.15f, ani_pos.y, ani_pos.z);
			}
			else
			{
				ani_pos = default(Vector3) + new Vector3(ani_pos.x + 0.15f, ani_pos.y, ani_pos.z);
			}
			ani_pos = default(Vector3) + new Vector3(ani_pos.x, ani_pos.y + 0.35f, ani_pos.z);
			ani_pos = default(Vector3) + new Vector3(ani_pos.x, ani_pos.y, ani_pos.z - 0.01f);
			// 22 ignores facing and uses the identity turned by (0, 90, 90) in skill_eff_play.
			skill_eff_play("type2", right, ani_pos, 0f, 90f, 90f, 0.2f, rot_n, "eff_speed_boom", "my", false, (float)0);
		}
		else if (num2 == 1001)
		{
			skill_eff_play("type1", right, ani_pos, 0.3f, 0.6f, -0.05f, 2f, ani_rot, "eff_skill_effect100_1", "zombie", true, (float)0);
		}
		else if (num2 == 2001)
		{
			skill_eff_play("type1", right, ani_pos, 0.3f, 0.6f, -0.05f, 2f, ani_rot, "eff_skill_effect0_3", "zombie", true, (float)0);
		}
		else if (num2 == 6001)
		{
			if (right)
			{
				// 6001 sits 0.5 ahead at the root's height, 0.01 lower in z.
				ani_pos = default(Vector3) + new Vector3(ani_pos.x + 0.5f, ani_pos.y, ani_pos.z);
			}
			else
			{
				ani_pos = default(Vector3) + new Vector3(ani_pos.x - 0.5f, ani_pos.y, ani_pos.z);
			}
			ani_pos = default(Vector3) + new Vector3(ani_pos.x, ani_pos.y + 0f, ani_pos.z);
			ani_pos = default(Vector3) + new Vector3(ani_pos.x, ani_pos.y, ani_pos.z - 0.01f);
			skill_eff_play("type2", right, ani_pos, 0f, 0f, 0f, 2f, ani_rot, "eff_skill_effect600_1", "zombie", true, fAttack_power);
		}
		else if (num2 == 4001)
		{
			// 4001 takes the body quad's height instead of the root's.
			ani_pos = default(Vector3) + new Vector3(ani_pos.x, status_me.position.y, ani_pos.z);
			ani_pos = default(Vector3) + new Vector3(ani_pos.x, ani_pos.y, ani_pos.z - 0.01f);
			skill_eff_play("type2", right, ani_pos, 0f, 0f, 0f, 2f, ani_rot, "eff_skill_effect400_1", "z_orange", true, fAttack_power);
		}
	}
	/// <summary>
	/// Starts an effect in the next unlocked new_eff2 slot and then advances the ring. 'type1'
	/// makes the effect follow my_transform with offsets flw_x/y/z and marks it as zombie. 'type2'
	/// places it once and uses the same three floats as an extra Euler rotation. Other type strings
	/// do nothing.
	/// </summary>
	public virtual void skill_eff_play(string type, bool right, Vector3 ani_pos, float flw_x, float flw_y, float flw_z, float ani_time, Quaternion ani_rot, string ani_name, string ani_color, bool @lock, float damage)
	{
		Transform transform = null;
		follow_eff follow_eff = null;
		ani_effect ani_effect = null;
		if (type == "type1")
		{
			while (playerbase.new_eff2_lock[playerbase.new_eff2_num])
			{
				if (playerbase.new_eff2_num == playerbase.new_eff2_max - 1)
				{
					playerbase.new_eff2_num = 0;
				}
				else
				{
					playerbase.new_eff2_num = playerbase.new_eff2_num + 1;
				}
			}
			playerbase.new_eff2_ani[playerbase.new_eff2_num].end_work();
			playerbase.new_eff2[playerbase.new_eff2_num].position = ani_pos;
			playerbase.new_eff2[playerbase.new_eff2_num].rotation = ani_rot;
			playerbase.new_eff2_flw[playerbase.new_eff2_num].zombie_right = right;
			playerbase.new_eff2_flw[playerbase.new_eff2_num].whotarget = my_transform;
			playerbase.new_eff2_flw[playerbase.new_eff2_num].eff_p_z = flw_z;
			playerbase.new_eff2_flw[playerbase.new_eff2_num].eff_p_y = flw_y;
			playerbase.new_eff2_flw[playerbase.new_eff2_num].eff_p_x = flw_x;
			playerbase.new_eff2_ani[playerbase.new_eff2_num].now_ani_name = ani_name;
			playerbase.new_eff2_ani[playerbase.new_eff2_num].set_limit = ani_time;
			// 'my' copies the enemy's tint and builds the color key from id_Name + "_color"; any
			// other value is used as the color key directly.
			if (ani_color == "my")
			{
				playerbase.new_eff2_ani[playerbase.new_eff2_num].set_color = nomal_color;
				playerbase.new_eff2_ani[playerbase.new_eff2_num].now_color = main_script.id_Name + "_color";
			}
			else
			{
				playerbase.new_eff2_ani[playerbase.new_eff2_num].now_color = ani_color;
			}
			playerbase.new_eff2_ani[playerbase.new_eff2_num].zombie = true;
			playerbase.new_eff2_ani[playerbase.new_eff2_num].im_ready = false;
			playerbase.new_eff2_ani[playerbase.new_eff2_num].im_work = true;
			if (playerbase.new_eff2_num == playerbase.new_eff2_max - 1)
			{
				playerbase.new_eff2_num = 0;
			}
			else
			{
				playerbase.new_eff2_num = playerbase.new_eff2_num + 1;
			}
		}
		else if (type == "type2")
		{
			while (playerbase.new_eff2_lock[playerbase.new_eff2_num])
			{
				if (playerbase.new_eff2_num == playerbase.new_eff2_max - 1)
				{
					playerbase.new_eff2_num = 0;
				}
				else
				{
					playerbase.new_eff2_num = playerbase.new_eff2_num + 1;
				}
			}
			playerbase.new_eff2_ani[playerbase.new_eff2_num].end_work();
			playerbase.new_eff2[playerbase.new_eff2_num].position = ani_pos;
			playerbase.new_eff2[playerbase.new_eff2_num].rotation = ani_rot;
			// Example: preset 22 passes (0, 90, 90), turning the identity rotation by those Euler
			// angles.
			playerbase.new_eff2[playerbase.new_eff2_num].Rotate(flw_x, flw_y, flw_z);
			playerbase.new_eff2_ani[playerbase.new_eff2_num].now_ani_name = ani_name;
			playerbase.new_eff2_ani[playerbase.new_eff2_num].set_limit = ani_time;
			if (ani_color == "my")
			{
				playerbase.new_eff2_ani[playerbase.new_eff2_num].set_color = nomal_color;
				playerbase.new_eff2_ani[playerbase.new_eff2_num].now_color = main_script.id_Name + "_color";
			}
			else
			{
				playerbase.new_eff2_ani[playerbase.new_eff2_num].now_color = ani_color;
			}
			// Damage overwrites attack_power only when positive, so 0 leaves whatever value the
			// slot last held.
			if (!(damage <= 0f))
			{
				playerbase.new_eff2_ani[playerbase.new_eff2_num].attack_power = damage;
			}
			playerbase.new_eff2_ani[playerbase.new_eff2_num].im_ready = false;
			playerbase.new_eff2_ani[playerbase.new_eff2_num].im_work = true;
			if (playerbase.new_eff2_num == playerbase.new_eff2_max - 1)
			{
				playerbase.new_eff2_num = 0;
			}
			else
			{
				playerbase.new_eff2_num = playerbase.new_eff2_num + 1;
			}
		}
	}
	/// <summary>
	/// Attaches a status marker that follows this enemy. 101 is a stun marker in new_eff0 with a
	/// head offset per enemy type, set_limit fixed at 10 whatever time says, and my_buff_type
	/// 'stun'. 102 is a critical marker in new_eff0 with height jitter. 103 shows nMyDamage as a
	/// number in the new_eff4 pool.
	/// </summary>
	public virtual void new_eff1(int type, int num, float time, string e_name, bool right)
	{
		Vector3 position = status_me.position;
		Quaternion rotation = default(Quaternion);
		Transform transform = null;
		follow_eff follow_eff = null;
		new_ani_effect new_ani_effect = null;
		if (right)
		{
			rotation = rot_r;
		}
		else
		{
			rotation = rot_l;
		}
		// Only type 0 steps past locked new_eff0 slots; other types use the current index as it
		// is.
		if (type == 0)
		{
			while (playerbase.new_eff0_lock[playerbase.new_eff0_num])
			{
				if (playerbase.new_eff0_num == playerbase.new_eff0_max - 1)
				{
					playerbase.new_eff0_num = 0;
				}
				else
				{
					playerbase.new_eff0_num = playerbase.new_eff0_num + 1;
				}
			}
		}
		int num2 = num;
		if (num2 == 101)
		{
			playerbase.new_eff0_ani[playerbase.new_eff0_num].end_work();
			follow_eff = playerbase.new_eff0_flw[playerbase.new_eff0_num];
			follow_eff.whotarget = my_transform;
			follow_eff.zombie_right = right;
			// Offsets are checked in order: specific boss types, then the enemy named 'boss_d_up',
			// then Bird and Dog, then the general boss and regular defaults.
			if (main_script.Enemy_Type == ENEMYTYPE.Boss1)
			{
				follow_eff.eff_p_z = -0.05f;
				follow_eff.eff_p_y = 0.8f;
				follow_eff.eff_p_x = 0f;
			}
			else if (main_script.Enemy_Type == ENEMYTYPE.Boss2)
			{
				follow_eff.eff_p_z = -0.05f;
				follow_eff.eff_p_y = 1.07f;
				follow_eff.eff_p_x = 0.08f;
			}
			else if (main_script.Enemy_Type == ENEMYTYPE.Boss3)
			{
				follow_eff.eff_p_z = -0.05f;
				follow_eff.eff_p_y = 0.82f;
				follow_eff.eff_p_x = 0.08f;
			}
			else if (main_script.Enemy_Type == ENEMYTYPE.Boss4)
			{
				follow_eff.eff_p_z = -0.05f;
				follow_eff.eff_p_y = 0.95f;
				follow_eff.eff_p_x = 0f;
			}
			else if (main_script.Enemy_Type == ENEMYTYPE.Boss5)
			{
				follow_eff.eff_p_z = -0.05f;
				follow_eff.eff_p_y = 0.6f;
				follow_eff.eff_p_x = 0.04f;
			}
			else if (main_script.Enemy_Type == ENEMYTYPE.Boss7)
			{
				follow_eff.eff_p_z = -0.05f;
				follow_eff.eff_p_y = 1.02f;
				follow_eff.eff_p_x = 0f;
			}
			else if (main_script.enemy_Name == "boss_d_up")
			{
				follow_eff.eff_p_z = -0.05f;
				follow_eff.eff_p_y = 0.55f;
				follow_eff.eff_p_x = 0.15f;
			}
			else if (main_script.Enemy_Type == ENEMYTYPE.Bird)
			{
				follow_eff.eff_p_z = -0.05f;
				follow_eff.eff_p_y = 0.85f;
				follow_eff.eff_p_x = 0.15f;
			}
			else if (main_script.Enemy_Type == ENEMYTYPE.Dog)
			{
				follow_eff.eff_p_z = -0.05f;
				follow_eff.eff_p_y = 0.45f;
				follow_eff.eff_p_x = 0.08f;
			}
			else if (main_script.meBoss)
			{
				follow_eff.eff_p_z = -0.05f;
				follow_eff.eff_p_y = 0.8f;
				follow_eff.eff_p_x = 0f;
			}
			else
			{
				follow_eff.eff_p_z = -0.05f;
				follow_eff.eff_p_y = 0.7f;
				follow_eff.eff_p_x = 0f;
			}
			transform = playerbase.new_eff0[playerbase.new_eff0_num];
			// The marker starts at the body position plus the same offsets the follower keeps.
			transform.position = position + new Vector3(follow_eff.eff_p_x, follow_eff.eff_p_y, follow_eff.eff_p_z);
			transform.rotation = rotation;
			new_ani_effect = playerbase.new_eff0_ani[playerbase.new_eff0_num];
			new_ani_effect.now_ani_name = e_name;
			new_ani_effect.set_limit = 10f;
			new_ani_effect.now_color = "white";
			new_ani_effect.zombie = true;
			new_ani_effect.im_ready = false;
			new_ani_effect.im_work = true;
			main_script.my_buff_type = "stun";
			if (playerbase.new_eff0_num == playerbase.new_eff0_max - 1)
			{
				playerbase.new_eff0_num = 0;
			}
			else
			{
				playerbase.new_eff0_num = playerbase.new_eff0_num + 1;
			}
			return;
		}
		if (num2 == 102)
		{
			playerbase.new_eff0_ani[playerbase.new_eff0_num].end_work();
			follow_eff = playerbase.new_eff0_flw[playerbase.new_eff0_num];
			follow_eff.whotarget = my_transform;
			follow_eff.zombie_right = right;
			float num3 = 0f;
			if (main_script.meBoss)
			{
				follow_eff.eff_p_y = 0.5f;
			}
			else
			{
				follow_eff.eff_p_y = 0.4f;
			}
			// Random jitter of ±0.03: a regular enemy's 0.4 becomes anything from 0.37 to 0.43.
			num3 = UnityEngine.Random.Range(-0.03f, 0.03f);
			follow_eff.eff_p_y = follow_eff.eff_p_y + num3;
			follow_eff.eff_p_z = -0.15f;
			follow_eff.eff_p_x = 0f;
			follow_eff.bIsCrital = true;
			transform = playerbase.new_eff0[playerbase.new_eff0_num];
			transform.position = position + new Vector3(follow_eff.eff_p_x, follow_eff.eff_p_y, follow_eff.eff_p_z);
			transform.rotation = rotation;
			new_ani_effect = playerbase.new_eff0_ani[playerbase.new_eff0_num];
			new_ani_effect.now_ani_name = e_name;
			new_ani_effect.set_limit = time;
			new_ani_effect.now_color = "white";
			new_ani_effect.zombie = true;
			new_ani_effect.im_ready = false;
			new_ani_effect.im_work = true;
			if (playerbase.new_eff0_num == playerbase.new_eff0_max - 1)
			{
				playerbase.new_eff0_num = 0;
			}
			else
			{
				playerbase.new_eff0_num = playerbase.new_eff0_num + 1;
			}
			return;
		}
		if (num2 == 103)
		{
			playerbase.new_eff4_ani[playerbase.new_eff4_num].end_work();
			// The damage pool shows main_script.nMyDamage and uses the new_eff4 ring, not
			// new_eff0.
			playerbase.new_eff4_Damage[playerbase.new_eff4_num].Update_Num(main_script.nMyDamage);
			follow_eff = playerbase.new_eff4_flw[playerbase.new_eff4_num];
			follow_eff.whotarget = my_transform;
			follow_eff.zombie_right = right;
			float num4 = 0f;
			if (main_script.meBoss)
			{
				follow_eff.eff_p_y = 0.5f;
			}
			else
			{
				follow_eff.eff_p_y = 0.4f;
			}
			num4 = UnityEngine.Random.Range(-0.03f, 0.03f);
			follow_eff.eff_p_y = follow_eff.eff_p_y + num4;
			follow_eff.eff_p_z = -0.15f;
			follow_eff.eff_p_x = 0f;
			follow_eff.bIsDamage = true;
			transform = playerbase.new_eff4[playerbase.new_eff4_num];
			transform.position = position + new Vector3(follow_eff.eff_p_x, follow_eff.eff_p_y, follow_eff.eff_p_z);
			transform.rotation = rotation;
			new_ani_effect = playerbase.new_eff4_ani[playerbase.new_eff4_num];
			new_ani_effect.now_ani_name = e_name;
			new_ani_effect.set_limit = time;
			new_ani_effect.now_color = "white";
			new_ani_effect.zombie = true;
			new_ani_effect.im_ready = false;
			new_ani_effect.im_work = true;
			if (playerbase.new_eff4_num == playerbase.new_eff4_max - 1)
			{
				playerbase.new_eff4_num = 0;
			}
			else
			{
				playerbase.new_eff4_num = playerbase.new_eff4_num + 1;
			}
		}
	}
	/// <summary>
	/// Plays the block effect named by a frame's field 10. Only two keys are recognised, choosing
	/// eff_def_block_1 or _2 with their offsets; any other key leaves text null, so nothing is
	/// spawned.
	/// </summary>
	public virtual void new_skill_effect(string type)
	{
		Vector3 position = my_transform.position + new Vector3((float)0, (float)0, (float)0);
		Quaternion rotation = default(Quaternion);
		Transform transform = null;
		follow_eff follow_eff = null;
		new_ani_effect new_ani_effect = null;
		new_drop_sound new_drop_sound = null;
		if (main_script.showright)
		{
			rotation = rot_r;
		}
		else
		{
			rotation = rot_l;
		}
		string text = null;
		string text2 = null;
		string text3 = null;
		float x = default(float);
		float y = default(float);
		float z = default(float);
		string text4 = null;
		string text5 = null;
		float length = 0f;
		string text6 = type;
		// Both keys use set_limit 4 in 'zombie' color and differ only in offsets and effect name.
		if (text6 == "s1000_1@s1@1_red")
		{
			text = "s1000";
			text2 = "1@s1@1";
			text3 = "red";
			z = -0.05f;
			y = 0.45f;
			x = 0.15f;
			text4 = "eff_def_block_1";
			text5 = "zombie";
			length = 4f;
		}
		else if (text6 == "s1000_1@j1@1_red")
		{
			text = "s1000";
			text2 = "1@j1@1";
			text3 = "red";
			z = -0.05f;
			y = 0.5f;
			x = 0.2f;
			text4 = "eff_def_block_2";
			text5 = "zombie";
			length = 4f;
		}
		string text7 = text;
		if (text7 == "s1000")
		{
			while (playerbase.new_eff2_lock[playerbase.new_eff2_num])
			{
				if (playerbase.new_eff2_num == playerbase.new_eff2_max - 1)
				{
					playerbase.new_eff2_num = 0;
				}
				else
				{
					playerbase.new_eff2_num = playerbase.new_eff2_num + 1;
				}
			}
			transform = playerbase.new_eff2[playerbase.new_eff2_num];
			follow_eff = playerbase.new_eff2_flw[playerbase.new_eff2_num];
			new_ani_effect = playerbase.new_eff2_ani[playerbase.new_eff2_num];
			new_drop_sound = playerbase.new_eff2_drop[playerbase.new_eff2_num];
			// The slot is stopped if any of its three parts is still working.
			if (new_ani_effect.im_work || follow_eff.im_work || new_drop_sound.im_work)
			{
				new_ani_effect.end_work();
			}
			transform.position = position;
			transform.rotation = rotation;
			// The effect follows my_transform with the chosen offsets and the current facing.
			follow_eff.zombie_right = main_script.showright;
			follow_eff.whotarget = my_transform;
			follow_eff.eff_p_z = z;
			follow_eff.eff_p_y = y;
			follow_eff.eff_p_x = x;
			new_ani_effect.now_ani_name = text4;
			new_ani_effect.set_limit = length;
			new_ani_effect.now_color = text5;
			new_ani_effect.zombie = true;
			new_ani_effect.im_ready = false;
			new_ani_effect.im_work = true;
			if (playerbase.new_eff2_num == playerbase.new_eff2_max - 1)
			{
				playerbase.new_eff2_num = 0;
			}
			else
			{
				playerbase.new_eff2_num = playerbase.new_eff2_num + 1;
			}
		}
	}
	/// <summary>
	/// Writes one color into the first my_mesh_vertices entries, then assigns the array back to the
	/// mesh so the new colors show.
	/// </summary>
	public virtual void mesh_color(Color col)
	{
		int num = default(int);
		num = 0;
		while (num < my_mesh_vertices)
		{
			my_mesh_colors[num] = col;
			num++;
		}
		my_mesh.colors = my_mesh_colors;
	}
}

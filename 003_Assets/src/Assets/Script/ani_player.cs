/*
 * Drives the player character's frame-by-frame sprite animation and the attacks, effects and
 * colour changes those frames trigger. A caller invokes ani_play again and again. Each call reads
 * comma-separated frame strings from ani_frame_data, timed by ani_frame_time, to move and
 * retexture the body, pose the two guns through gun_changer, place afterimage clones and hand each
 * frame's action code to make_skill_work. That dispatcher fires guns, shotguns, punches and kicks.
 * Their helpers scan the ten enemy slots held by main_script, apply damage, misses and reactions,
 * and take hit and skill effects from pools. Shared state lives on main_script: enemy arrays,
 * attack stats, the sound manager, facing and action bookkeeping, and ring-buffer pools whose
 * next-slot indexes these methods advance.
 */
using UnityEngine; using System; using System.Collections; using System.Collections.Generic; using Boo.Lang.Runtime; using UnityScript.Lang;
/// <summary>
/// Component that reads and writes a player_base through main_script on nearly every path. Apart
/// from the colour tables, which Init_Var builds, the public references here are not created in
/// this class and must be assigned before the first ani_play call.
/// </summary>
[Serializable]
public class ani_player : MonoBehaviour
{
	/// <summary>
	/// Source of the shared state used here: enemy_all and enemy_all_base, AttackInfor stats,
	/// sound_manager, facing (showright), action bookkeeping, and the shell and effect pools with
	/// their index and max counters.
	/// </summary>
	public player_base main_script;
	/// <summary>
	/// Root position used as the attack origin for reach and height checks, gun range, skill
	/// effects and the boss case of find_all_enemy_around.
	/// </summary>
	public Transform my_transform;
	/// <summary>
	/// Body node whose localScale takes frame fields 4 and 5. Its world position seeds afterimage
	/// clones, dropped shells and the non-boss radius check in find_all_enemy_around.
	/// </summary>
	public Transform status_me;
	/// <summary>
	/// Node that "turn" animations rotate in make_skill_work. When left unassigned it is looked up
	/// by name under my_transform on first use.
	/// </summary>
	public Transform turn_me;
	/// <summary>
	/// Offset node whose local x and y come from frame fields 2 and 3, with z held at 0.
	/// </summary>
	public Transform status_me_mover;
	/// <summary>
	/// Each gun has a mover node that gun_changer places and rotates, a quad that it scales, and a
	/// material whose texture scale and offset select a cell of my_gun_img. ani_play toggles both
	/// renderers frame by frame.
	/// </summary>
	public Transform my_gun1;
	public Transform my_gun1_mover;
	public Material my_gun1_Material;
	public Renderer my_gun1_Renderer;
	public Transform my_gun2;
	public Transform my_gun2_mover;
	public Material my_gun2_Material;
	public Renderer my_gun2_Renderer;
	/// <summary>
	/// Shared sprite sheet for both guns; gun_changer assigns it to a gun material only when that
	/// material shows a different texture.
	/// </summary>
	public Texture2D my_gun_img;
	public GameObject ch_camera;
	public camera_follow ch_camera_follow;
	/// <summary>
	/// Camera shake component. shotgun sets its small_shaketime, and drop_bullet passes it to each
	/// shell's drop_sound script.
	/// </summary>
	public shake_camera sh_camera_script;
	/// <summary>
	/// Two afterimage bodies used in turn during super and dash animations. Each has its own
	/// transform, material and change_copy image switcher, and both are parked at (0,0,100)
	/// whenever an animation starts or ends.
	/// </summary>
	public GameObject body_clone1;
	public GameObject body_clone2;
	public change_copy change_copy1;
	public change_copy change_copy2;
	public Transform clone1_transform;
	public Transform clone2_transform;
	public Material clone1_Material;
	public Material clone2_Material;
	public Transform auto_bullet;
	public Transform shotgun_bullet;
	public Transform[] enemy_attack;
	public Transform[] some_effect;
	/// <summary>
	/// skill_eff instantiates element 4 of this array for effect 27, so the array needs at least
	/// five entries when that code runs.
	/// </summary>
	public Transform[] skill_effect;
	public Transform blood_effect;
	public Transform[] new_effect;
	/// <summary>
	/// Five-entry colour ramps per power level, filled by Init_Var. In every ramp the alpha runs
	/// 0.584, 0.706, 1, 0.706, 0.584. From level 5 upward the middle entry is a lighter tint than
	/// the outer four.
	/// </summary>
	public Color[] power_color_lv1;
	public Color[] power_color_lv2;
	public Color[] power_color_lv3;
	public Color[] power_color_lv4;
	public Color[] power_color_lv5;
	public Color[] power_color_lv6;
	public Color[] power_color_lv7;
	public Color[] power_color_lv8;
	public Color[] power_color_lv9;
	/// <summary>
	/// Afterimage tints that Init_Var chooses from pow_LV. ani_play paints clones with shadow_color
	/// when player_motal is 1 or less and with clone_super_color above that; my_super_color is set
	/// alongside them.
	/// </summary>
	Color shadow_color;
	Color my_super_color;
	Color clone_super_color;
	/// <summary>
	/// Animation name, used here only in the debug log line of ani_play.
	/// </summary>
	public string ani_name = "idle";
	/// <summary>
	/// When true and ani_play runs in "nomal" mode, passing the last frame restarts the animation
	/// instead of reporting it finished.
	/// </summary>
	public bool ani_roop = true;
	/// <summary>
	/// Index of the last frame. ani_frame_data needs entries 0 through ani_total, and in "nomal"
	/// mode ani_frame_time is read at indexes 1 through ani_total-1.
	/// </summary>
	public int ani_total = 18;
	/// <summary>
	/// Hold time in seconds for each frame, read at that frame's own index; entry 0 only appears in
	/// the debug log.
	/// </summary>
	public float[] ani_frame_time;
	/// <summary>
	/// Entry 0 holds two damage factors such as "1.5,2", or "null". Entries 1 and up are frame
	/// strings whose comma-separated fields ani_play reads by position.
	/// </summary>
	public string[] ani_frame_data;
	/// <summary>
	/// "dash" always enables afterimage clones; "super" enables them only while pow_LV is above 3.
	/// </summary>
	public string ani_type = "null";
	/// <summary>
	/// Weapon variant that make_skill_work uses to refine the codes b, bb, sb and k. The value
	/// "turn" also makes numeric frame codes rotate turn_me.
	/// </summary>
	public string bullet_type = "null";
	public bool next_action;
	//액션 끝나고 다음 액션 준비를 위한 변수
	public bool ani_start;
	/// <summary>
	/// playtime holds the level time sampled on each ani_play call; next_time, on the following
	/// line, is the level time at which the next frame becomes due and is 0 after a reset, so the
	/// first frame runs on the first call.
	/// </summary>
	float playtime;
	//애니 실행에서 기본적으로 필요한 변수들------------	
	float next_time;
	/// <summary>
	/// Current frame index into ani_frame_data. It starts at 1 because entry 0 carries the damage
	/// factors.
	/// </summary>
	int now_number = 1;
	/// <summary>
	/// Counts frames whose action field is not "n" since the last reset. make_skill_work uses it to
	/// pick kicks and the shotgun2 reload: in a kick_down animation, the fourth such frame fires
	/// kick_down1.
	/// </summary>
	int combo;
	/// <summary>
	/// Damage for the current attack. It is recomputed only on frames with at least 12 fields whose
	/// field 11 is not "n"; otherwise the previous value carries into later make_bullet, shotgun,
	/// punch and kick calls.
	/// </summary>
	public float skill_dam;
	/// <summary>
	/// Depth offset for the next afterimage. It starts at 0.1, shrinks per clone and wraps back to
	/// 0.1.
	/// </summary>
	float clone_z = 0.1f;
	/// <summary>
	/// Chooses which clone the next afterimage uses, flipping on every afterimage frame.
	/// </summary>
	bool clone_select;
	/// <summary>
	/// rot_r and rot_l orient shells and effects for right and left facing. rot_n is the neutral
	/// pose that gun_changer and several effects start from before adding Rotate calls.
	/// </summary>
	public Quaternion rot_n;
	public Quaternion rot_r;
	public Quaternion rot_l;
	/// <summary>
	/// Its position doubles as a state marker. slow_ts2 moves it to (0,0,100), back_x moves it to
	/// the origin, and slow_ts0 checks which of the two holds.
	/// </summary>
	public Transform stage_total;
	/// <summary>
	/// Loaded from stored prefs by Init_Var. pow_LV, declared just below, is set to 9 there and
	/// drives every level check in this class unless changed afterwards.
	/// </summary>
	public float powerLevel;		
	//스킬파워레벨
	public int pow_LV;	
	//스킬파워레벨	
	public Material myMaterial;
	/// <summary>
	/// Starts true in Init_Var. The "dead" code plays the death sound only while it is true and
	/// then clears it, so the sound plays once per initialisation.
	/// </summary>
	public bool bDeadFlag;
	//플레이어 사망효과음
	public float fLevelPower;
	/// <summary>
	/// Miss flags that each attack helper presets and then clears with a one-in-three roll. While
	/// bCheckDog holds, Dog enemies and the enemy named boss_d_up get miss_enemy instead of damage;
	/// bChecfBird does the same for Bird enemies. Neither applies when player_motal is 2.
	/// </summary>
	public bool bCheckDog;
	public bool bChecfBird;
	/// <summary>
	/// Product of the two factors in ani_frame_data[0], multiplied into every frame's skill_dam. It
	/// is 1 when entry 0 is "null" or has fewer than two fields.
	/// </summary>
	public float dam_float = 1;
	//몸통(매쉬) 컬러변경			//---------------------------------------------플레이어 캐릭터---------------
	public Mesh my_mesh;
	/// <summary>
	/// Vertex colour buffers. mesh_color writes my_mesh_vertices entries into my_mesh_colors or
	/// clone_mesh_colors and assigns the array to the body mesh or to both clone meshes.
	/// </summary>
	public int my_mesh_vertices;
	public Color[] my_mesh_colors;
	public Mesh clone_mesh1;
	public Mesh clone_mesh2;
	public Color[] clone_mesh_colors;

	/// <summary>
	/// Runs Init_Var once when the component loads, so the colour tables, pow_LV and the
	/// death-sound flag are ready before any animation plays.
	/// </summary>
	public virtual void Awake () {
		Init_Var();
	}

	/// <summary>
	/// Resets the death-sound flag, fixes pow_LV at 9, reads the stored power level, builds the
	/// nine colour ramps and then picks the three afterimage tints by pow_LV. Because pow_LV is
	/// assigned 9 just before the tints are picked, the final else branch is the one taken on this
	/// path.
	/// </summary>
	public virtual void Init_Var () {
		//사망사운드
		bDeadFlag = true;
		//파워레벨
		pow_LV = 9;
		// The stored value is kept in powerLevel, while the tint choice below follows pow_LV.
		powerLevel = BinaryPref.GetFloat("Power_Level");
		//1 - 없음
		power_color_lv1 = new Color[5];
		// The layout every level repeats: indexes 0 and 4 share alpha 0.584, indexes 1 and 3 share
		// 0.706, and index 2 is fully opaque.
		power_color_lv1[0] = new Color(0.00f, 0.00f, 0.00f, 0.584f);
		power_color_lv1[1] = new Color(0.00f, 0.00f, 0.00f, 0.706f);
		power_color_lv1[2] = new Color(0.00f, 0.00f, 0.00f, 1.000f);
		power_color_lv1[3] = new Color(0.00f, 0.00f, 0.00f, 0.706f);
		power_color_lv1[4] = new Color(0.00f, 0.00f, 0.00f, 0.584f);
		//2 - 품질(성능)
		power_color_lv2 = new Color[5];
		power_color_lv2[0] = new Color(0.345f, 0.345f, 0.345f, 0.584f);
		power_color_lv2[1] = new Color(0.345f, 0.345f, 0.345f, 0.706f);
		power_color_lv2[2] = new Color(0.345f, 0.345f, 0.345f, 1.000f);
		power_color_lv2[3] = new Color(0.345f, 0.345f, 0.345f, 0.706f);
		power_color_lv2[4] = new Color(0.345f, 0.345f, 0.345f, 0.584f);
		//3 - 고급(잡옷)
		power_color_lv3 = new Color[5];
		power_color_lv3[0] = new Color(0.500f, 0.500f, 0.500f, 0.584f);
		power_color_lv3[1] = new Color(0.500f, 0.500f, 0.500f, 0.706f);
		power_color_lv3[2] = new Color(0.500f, 0.500f, 0.500f, 1.000f);
		power_color_lv3[3] = new Color(0.500f, 0.500f, 0.500f, 0.706f);
		power_color_lv3[4] = new Color(0.500f, 0.500f, 0.500f, 0.584f);
		//4 - 초월(연꽃)
		power_color_lv4 = new Color[5];
		power_color_lv4[0] = new Color(0.561f, 0.561f, 0.561f, 0.584f);
		power_color_lv4[1] = new Color(0.561f, 0.561f, 0.561f, 0.706f);
		power_color_lv4[2] = new Color(0.561f, 0.561f, 0.561f, 1.000f);
		power_color_lv4[3] = new Color(0.561f, 0.561f, 0.561f, 0.706f);
		power_color_lv4[4] = new Color(0.561f, 0.561f, 0.561f, 0.584f);
		//5 - 기적(푸른색)
		power_color_lv5 = new Color[5];
		// From this level up, the middle entry uses a lighter colour than the other four, so the
		// centre of the ramp stands out.
		power_color_lv5[0] = new Color(0.231f, 0.451f, 1.000f, 0.584f);
		power_color_lv5[1] = new Color(0.231f, 0.451f, 1.000f, 0.706f);
		power_color_lv5[2] = new Color(0.529f, 0.922f, 1.000f, 1.000f);
		power_color_lv5[3] = new Color(0.231f, 0.451f, 1.000f, 0.706f);
		power_color_lv5[4] = new Color(0.231f, 0.451f, 1.000f, 0.584f);
		//6 - 신(물색)
		power_color_lv6 = new Color[5];
		power_color_lv6[0] = new Color(0.404f, 0.776f, 1.000f, 0.584f);
		power_color_lv6[1] = new Color(0.404f, 0.776f, 1.000f, 0.706f);
		power_color_lv6[2] = new Color(0.694f, 1.000f, 1.000f, 1.000f);
		power_color_lv6[3] = new Color(0.404f, 0.776f, 1.000f, 0.706f);
		power_color_lv6[4] = new Color(0.404f, 0.776f, 1.000f, 0.584f);
		//7 - 천상(보라색)
		power_color_lv7 = new Color[5];
		power_color_lv7[0] = new Color(0.451f, 0.282f, 0.612f, 0.584f);
		power_color_lv7[1] = new Color(0.451f, 0.282f, 0.612f, 0.706f);
		power_color_lv7[2] = new Color(0.812f, 0.612f, 1.000f, 1.000f);
		power_color_lv7[3] = new Color(0.451f, 0.282f, 0.612f, 0.706f);
		power_color_lv7[4] = new Color(0.451f, 0.282f, 0.612f, 0.584f);
		//8 - 불꽃(붉은색)
		power_color_lv8 = new Color[5];
		power_color_lv8[0] = new Color(1.000f, 0.329f, 0.329f, 0.584f);
		power_color_lv8[1] = new Color(1.000f, 0.329f, 0.329f, 0.706f);
		power_color_lv8[2] = new Color(1.000f, 0.529f, 0.529f, 1.000f);
		power_color_lv8[3] = new Color(1.000f, 0.329f, 0.329f, 0.706f);
		power_color_lv8[4] = new Color(1.000f, 0.329f, 0.329f, 0.584f);
		//9 - 진화(주황색)
		power_color_lv9 = new Color[5];
		power_color_lv9[0] = new Color(1.000f, 0.463f, 0.216f, 0.584f);
		power_color_lv9[1] = new Color(1.000f, 0.463f, 0.216f, 0.706f);
		power_color_lv9[2] = new Color(1.000f, 0.686f, 0.545f, 1.000f);
		power_color_lv9[3] = new Color(1.000f, 0.463f, 0.216f, 0.706f);
		power_color_lv9[4] = new Color(1.000f, 0.463f, 0.216f, 0.584f);
		//<파워레벨 색상>-------------
		if(pow_LV <= 4)
		{
			// Levels up to 4 share these grey tints, levels 5 to 8 each get their own hues, and
			// anything above 8 falls to the doubled set at the end.
			shadow_color = new Color(0.100f, 0.100f, 0.100f, 1.000f);
			my_super_color = new Color(0.500f, 0.500f, 0.500f, 1.000f);
			clone_super_color = new Color(0.300f, 0.300f, 0.300f, 1.000f);
		}
		else if(pow_LV == 5)
		{
			shadow_color = new Color(0.100f, 0.100f, 0.100f, 1.000f);
			my_super_color = new Color(0.231f, 0.451f, 1.000f, 1.000f);
			clone_super_color = new Color(0.231f, 0.451f, 1.000f, 1.000f);
		}
		else if(pow_LV == 6)
		{
			shadow_color = new Color(0.100f, 0.100f, 0.100f, 1.000f);
			my_super_color = new Color(0.412f, 0.757f, 1.000f, 1.000f);
			clone_super_color = new Color(0.220f, 0.404f, 0.514f, 1.000f);
		}
		else if(pow_LV == 7)
		{
			shadow_color = new Color(0.100f, 0.100f, 0.100f, 1.000f);
			my_super_color = new Color(0.529f, 0.694f, 1.000f, 1.000f);
			clone_super_color = new Color(0.275f, 0.365f, 0.588f, 1.000f);
		}
		else if(pow_LV == 8)
		{
			shadow_color = new Color(0.100f, 0.100f, 0.100f, 1.000f);
			my_super_color = new Color(1.000f, 0.529f, 0.529f, 1.000f);
			clone_super_color = new Color(0.463f, 0.373f, 0.718f, 1.000f);
		}
		else
		{
			// Multiplying a Color by 2 scales every channel including alpha, so (0.1,0.1,0.1,1)*2
			// becomes (0.2,0.2,0.2,2); the struct keeps values above 1 without clamping them here.
			shadow_color = new Color(0.100f, 0.100f, 0.100f, 1.000f) * 2;
			my_super_color = new Color(1.000f, 0.463f, 0.000f, 1.000f) * 2;
			clone_super_color = new Color(0.380f, 0.208f, 0.047f, 1.000f) * 2;
		}
	}

	/// <summary>
	/// Advances the current animation by at most one frame per call, so callers repeat it until
	/// main_script.action_finish turns true. Mode "nomal" uses the per-frame times and fires frame
	/// actions and afterimages. Any other mode steps every 0.005 s and only updates damage, sound,
	/// body images, transforms and gun poses. A processed frame first sets damage and sound from
	/// its tail fields, then its visuals, then increments now_number. Past ani_total it parks
	/// clones and either restarts or reports the finish.
	/// </summary>
	public virtual void ani_play (string an_mode) {
		// A change in main_script.nowaction since the previous call restarts the animation at
		// frame 1, even in the middle of a sequence.
		if(main_script.before_action != main_script.nowaction)
		{
			main_script.before_action = main_script.nowaction;
			ani_start = false;
		}
		bool ani_roop_1;
		ani_roop_1 = ani_roop;
		//<-------------------------------------------------------------------------------->
		//<ani_start-----------------------------------------------------------------------
		//애니 실행을 위해서 처음에 한번 실행하는 곳
		//--------------------------------------------------------------------------------->
		if (ani_start == false)
		{
			// One reset per animation: counters go back to their start values, the afterimage
			// state rewinds, and both clones are parked at (0,0,100) so no earlier afterimage
			// remains where the player is.
			ani_start = true;
			now_number = 1;
			next_time = 0;
			playtime = 0;
			combo = 0;
			clone_z = 0.1f;
			clone_select = false;
			clone1_transform.position = new Vector3( 0,0,100 );
			clone2_transform.position = new Vector3( 0,0,100 );
			//공격 데미지 타수 확인용
			string[] dani_data;
			// Entry 0 carries the damage factors; splitting "1.5,2" on the comma character gives
			// ["1.5", "2"].
			dani_data = ani_frame_data[0].Split(","[0]);
			// The "null" marker or a single value falls back to dam_float 1. Example: "1.5,2"
			// gives dam_float 3, so a later punch frame with fShort_Attack 10 sets skill_dam to
			// 30.
			if (ani_frame_data[0] != "null" && dani_data.Length >= 2)
			{
				dam_float = UnityBuiltins.parseFloat(dani_data[0]) * UnityBuiltins.parseFloat(dani_data[1]);
				// player_data_check only gates a debug log of the attack stats and factors; no
				// value changes here.
				if(main_script.player_data_check)
					UnityEngine.Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("주인공기술 | ", ani_name), " = "), ani_frame_data[0]), " = "), "근:"), main_script.AttackInfor.fShort_Attack), "/원:"), main_script.AttackInfor.fLong_Attack), " * "), dani_data[0]), " * "), dani_data[1]), " | 타수 "), ani_frame_time[0]));
			}
			else
			{
				dam_float = 1;
				if(main_script.player_data_check)
					UnityEngine.Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("주인공기술 | ", ani_name), " = "), ani_frame_data[0]), " = "), "근:"), main_script.AttackInfor.fShort_Attack), "/원:"), main_script.AttackInfor.fLong_Attack), " * "), 1), " * "), 1), " | 타수 "), ani_frame_time[0]));
			}
		}
		//</ani_start------------------------------------------------------------------------>
		//<--------------------------------------------------------------------------------- ani_total
		if (now_number <= ani_total)
		{
			// Level time follows Time.timeScale, so the slow_ codes in make_skill_work stretch or
			// compress frame timing as well.
			playtime = Time.timeSinceLevelLoad;
			// Calls made before next_time return without changing anything; this is how each frame
			// is held for its duration.
			if (playtime >= next_time)
			{
				//특별한 변수 처리 시작					
				//보너스 공격
				string[] b_data;
				// Frame fields by position: 0 body image key (a, b, anything else means c), 1
				// action code or "n", 2-3 mover x and y, 4-5 body scale x and z, 6-7 texture
				// scale, 8-9 texture offset, 10 attack kind, 11 damage marker, 12 sound name, 13
				// gun pose. Fields 10 onward are optional; fields 0 to 9 must be present on every
				// frame below ani_total.
				b_data = ani_frame_data[now_number].Split(","[0]);
				if (b_data.Length >= 12)
				{	
					// Any value other than "n" in field 11 recomputes skill_dam from field 10.
					// Example with fLong_Attack 20, dam_float 1.5 and nShotgun_Pow 5: "shotgun"
					// gives 20*1.5+5 = 35, "mgun" adds nMgun_Pow instead, and any kind other than
					// punch, kick, shotgun or mgun gives 30 with no bonus.
					if(b_data[11] != "n")
					{
						if(b_data[10] == "punch" || b_data[10] == "kick")
							skill_dam = main_script.AttackInfor.fShort_Attack * dam_float;
						else if(b_data[10] == "shotgun")
							skill_dam = (main_script.AttackInfor.fLong_Attack * dam_float) + main_script.AttackInfor.nShotgun_Pow;
						else if(b_data[10] == "mgun")
							skill_dam = (main_script.AttackInfor.fLong_Attack * dam_float) + main_script.AttackInfor.nMgun_Pow;
						else
							skill_dam = (main_script.AttackInfor.fLong_Attack * dam_float);

						main_script.fHitman_attack = skill_dam;						
					}
					
				}
				// Field 12 names a sound effect for this frame, and "n" means none. This step also
				// runs on the frame numbered ani_total, which skips the visual update below.
				if (b_data.Length >= 13 && b_data[12] != "n")
				
					main_script.sound_manager.PlayFxM(b_data[12]);
				
				//특별한 변수 처리 끝
				if (now_number < ani_total)
				{
					// Only frames below ani_total get timing and visuals. The frame numbered
					// ani_total does not advance next_time, so the next call goes straight to the
					// finishing branch.
					float time_data;
					// Outside "nomal" mode the step is fixed at 0.005 s, so frames advance about
					// once per call whenever calls are further apart than that.
					if (an_mode == "nomal")
					{
						time_data = ani_frame_time[now_number];
						next_time = playtime + time_data;
					}
					else
					{
						time_data = 0.005f;
						next_time = playtime + time_data;
					}					
					// change_img always receives a, b or c; any value in field 0 other than a or b
					// is treated as c.
					if (b_data[0] == "a")
					{
						main_script.change_img("a");
					}
					else if (b_data[0] == "b")
					{
						main_script.change_img("b");
					}
					else
					{
						main_script.change_img("c");
					}
					// A gun pose in field 13 shows both guns through gun_changer. "n", or a frame
					// too short to have the field, hides them, and the renderers are only touched
					// when one of them is currently on.
					if (b_data.Length >= 14)
					{
						if (b_data[13] != "n")
						{
							gun_changer(b_data[13]);
						}
						else if (my_gun1_Renderer.enabled || my_gun2_Renderer.enabled)
						{
							my_gun1_Renderer.enabled = false;
							my_gun2_Renderer.enabled = false;
						}
					}
					else if (my_gun1_Renderer.enabled || my_gun2_Renderer.enabled)
					{
						my_gun1_Renderer.enabled = false;
						my_gun2_Renderer.enabled = false;
					}
					// Fields 2 to 9 are parsed as floats on every processed frame; the body keeps
					// a y scale of 1.
					status_me_mover.localPosition = new Vector3(UnityBuiltins.parseFloat(b_data[2]), UnityBuiltins.parseFloat(b_data[3]), (float)0);
					status_me.localScale = new Vector3(UnityBuiltins.parseFloat(b_data[4]), (float)1, UnityBuiltins.parseFloat(b_data[5]));
					myMaterial.mainTextureScale = new Vector2(UnityBuiltins.parseFloat(b_data[6]), UnityBuiltins.parseFloat(b_data[7]));
					myMaterial.mainTextureOffset = new Vector2(UnityBuiltins.parseFloat(b_data[8]), UnityBuiltins.parseFloat(b_data[9]));
					// Frame actions, combo counting and afterimages only happen in "nomal" mode.
					if (an_mode == "nomal")
					{
						if (b_data[1] != "n")
						{
							// combo increases before make_skill_work runs, so the first action
							// frame of an animation sees combo 1.
							combo = combo + 1;
							bool showright;
							showright = main_script.showright;
							string ani_data;
							ani_data = b_data[1];
							make_skill_work(ani_data, bullet_type, showright, combo);
						}
						// With the pow_LV of 9 set by Init_Var, every super animation gets
						// afterimages, just as dash animations always do.
						if ((ani_type == "super" && pow_LV > 3) || ani_type == "dash")
						{
							// mesh_color mode 2 writes the same tint to both clone meshes on every
							// afterimage frame, so the colour choice follows player_motal as it is
							// at that moment.
							if(main_script.player_motal > 1)
								mesh_color(2, clone_super_color);
							else
								mesh_color(2, shadow_color);

							GameObject body;
							Transform clone_body;
							Material clone_body_Material;
							change_copy ch_copy;
							// clone_select is false after a reset, so the first afterimage uses
							// clone2, the next clone1, and so on; each clone stays one afterimage
							// behind the other.
							if(clone_select)
							{
								body = body_clone1;
								clone_body = clone1_transform;
								clone_body_Material = clone1_Material;
								clone_select = false;
								ch_copy = change_copy1;
							}
							else
							{
								body = body_clone2;
								clone_body = clone2_transform;
								clone_body_Material = clone2_Material;
								clone_select = true;
								ch_copy = change_copy2;
							}
							// The depth offset shrinks by 0.005 per afterimage and wraps to 0.1
							// once it reaches 0 or below: 0.1, 0.095, and so on down to about
							// 0.005, then back to 0.1, which is about twenty steps per cycle.
							clone_z -= 0.005f;
							if(clone_z <= 0)
								clone_z = 0.1f;

							// The clone takes status_me's world position and rotation, offset only
							// in z. It then gets the same image key, scale and texture window as
							// the body on this frame, so it freezes the current pose.
							Vector3 clone_p;
							clone_p = status_me.position;
							clone_p.z += clone_z;
							clone_body.position = clone_p;
							clone_body.rotation = status_me.rotation;
							if (b_data[0] == "a")
							{
								ch_copy.change_img("a");
							}
							else if (b_data[0] == "b")
							{
								ch_copy.change_img("b");
							}
							else
							{
								ch_copy.change_img("c");
							}							
							clone_body.localScale = new Vector3(UnityBuiltins.parseFloat(b_data[4]), (float)1, UnityBuiltins.parseFloat(b_data[5]));
							clone_body_Material.mainTextureScale = new Vector2(UnityBuiltins.parseFloat(b_data[6]), UnityBuiltins.parseFloat(b_data[7]));
							clone_body_Material.mainTextureOffset = new Vector2(UnityBuiltins.parseFloat(b_data[8]), UnityBuiltins.parseFloat(b_data[9]));
						}						
					}
				}
				// Advances after the frame's work. On the frame numbered ani_total this pushes
				// now_number past the end, and the next call finishes the animation.
				now_number = now_number + 1;
			}
		}
		else
		{
			// Afterimage animations park both clones again at (0,0,100) once the frames run out.
			if ((ani_type == "super" && pow_LV > 3) || ani_type == "dash")
			{
				clone1_transform.position = new Vector3( 0,0,100 );
				clone2_transform.position = new Vector3( 0,0,100 );
			}
			// Looping "nomal" animations clear ani_start, so the next call restarts at frame 1,
			// and they keep action_finish false. Non-looping animations, and every non-"nomal"
			// mode, set action_finish true and stay in this branch on later calls until a change
			// of nowaction clears ani_start.
			if (ani_roop_1)
			{
				if (an_mode == "nomal")
				{
					ani_start = false;
					main_script.action_finish = false;
				}
				else
				{
					main_script.action_finish = true;
				}
			}
			else
			{
				main_script.action_finish = true;
			}
		}
	}

	/// <summary>
	/// Maps a frame's action code to what it does: gun, shotgun, punch and kick helpers, movement
	/// flags and facing on main_script, time scale and stage moves, colour changes and sounds.
	/// Codes with no case do nothing in the switch. bullet_type refines the codes b, bb, sb and k,
	/// and combo chooses the hit inside multi-kick animations. For "turn" animations the code is
	/// also read as a rotation angle unless it is on a fixed list of named codes.
	/// </summary>
	public virtual void make_skill_work (string ani_data, string bullet_type, bool showright, int combo) {
		// Used only by the "hurt" case, to choose between two sounds.
		int rNum;
		switch (ani_data)
		{
			case "b":	
				// With bullet_type "turn", "b" fires turn_autogun. Otherwise bullet_type itself
				// names the shot and must be a name make_bullet handles for anything to be hit;
				// unhandled names still drop shells there.
				if(bullet_type == "turn")
					make_bullet("turn_autogun", showright);
				else
					make_bullet(bullet_type, showright);
				break;
			case "wb":
				make_bullet("week_one_autogun", showright);
				break;
			// Fires one shot to each side regardless of the current facing.
			case "ob":
				make_bullet("one_autogun", true);
				make_bullet("one_autogun", false);
				break;
			case "bb":	
				// m_gun fires forward only. nansa fires nansa to the right and nansa2 to the left.
				// Every other bullet_type fires the same shot to both sides.
				if(bullet_type == "m_gun")
					make_bullet(bullet_type, showright);
				else if(bullet_type == "nansa")
				{
					make_bullet(bullet_type, true);
					make_bullet("nansa2", false);
				}
				else
				{
					make_bullet(bullet_type, true);
					make_bullet(bullet_type, false);
				}				
				break;
			// Jump shots use the nearest-target gun path; the jin variant switches to machine-gun
			// mode on both sides inside make_bullet.
			case "db":	
				make_bullet("jump_autogun", showright);
				break;
			case "jdb":
				make_bullet("jin_jump_autogun", showright);
				break;
			case "pbb":	
				// Fires power_autogun both ways, which in FindClosestEnemy hits the nearest target
				// on each side with the shotgun_up reaction.
				make_bullet("power_autogun", true);
				make_bullet("power_autogun", false);
				break;
			case "mbst":
				make_bullet("m_gun_stun", showright);
				break;
			case "nb":	
				make_bullet("nansa", true);
				make_bullet("nansa2", false);
				break;	
			case "jnb":	
				make_bullet("jin_nansa", true);
				make_bullet("jin_nansa2", false);
				break;	
			case "sbu":
				shotgun("shotgun_up_week", showright);
				break;
			case "sbu2":
				shotgun("shotgun_up_week2", showright);
				break;
			case "sb":	
				// For shotgun2, the fifth action frame also plays the reload sound and drops a
				// shell before firing shotgun1. shotgun1 and shotgun_up fire their own blast; any
				// other bullet_type fires nothing here.
				if(bullet_type == "shotgun2")
				{
					if(combo == 5)
						shotgun_reload("shotgun1", showright);

					shotgun("shotgun1", showright);
				}
				else if(bullet_type == "shotgun1")
				{
					shotgun(bullet_type, showright);
				}
				else if(bullet_type == "shotgun_up")
				{
					shotgun(bullet_type, showright);
				}
				break;
			case "sbn":	
				shotgun("shotgun1", showright);
				break;
			case "sbp":	
				shotgun("shotgun1_power", showright);
				break;
			// Reload only plays a sound and drops a shotgun shell unless main_script.qualityLow is
			// set; nothing is hit.
			case "sbr":	
				shotgun_reload("shotgun1", showright);
				break;
			case "pp":		
				make_punch("power_punch", showright);
				break;
			case "pps":		
				make_punch("power_punch_strong", showright);
				break;
			case "ppss":		
				make_punch("power_punch_strong_strong", showright);
				break;
			case "ppw":		
				make_punch("power_punch_week", showright);
				break;
			case "ppn":		
				make_punch("power_punch_nomal", showright);
				break;
			case "dps":	
				make_punch("dragon_punch_start", showright);
				break;
			case "dp":		
				make_punch("dragon_punch", showright);
				break;
			case "mp":		
				make_punch("muhan_punch", showright);
				break;
			case "nm":		
				make_punch("nanmu", showright);
				break;
			case "dk":	
				make_kick("kick_down", showright);
				break;
			case "kd1":
				make_kick("kick_down1", showright);
				break;	
			case "kd2":
				make_kick("kick_down2", showright);
				break;	
			case "kd3":
				make_kick("kick_down3", showright);
				break;	
			case "kd4":
				make_kick("kick_down4", showright);
				break;
			case "ks1":
				make_kick("kick_summer1", showright);
				break;
			case "ks2":
				make_kick("kick_summer2", showright);
				break;
			case "ks3":
				make_kick("kick_summer3", showright);
				break;
			case "ks4":
				make_kick("kick_summer4", showright);
				break;
			case "k":
				// Kicks chosen by combo count. A kick_three animation fires kick_three1 to
				// kick_three3 on its 3rd, 5th and 6th action frames, and kick_down fires
				// kick_down1 to kick_down4 on its 4th to 7th. kick_summer fires kick_summer1 on
				// both the 4th and 5th, then kick_summer2 to kick_summer4. Other counts fire
				// nothing, and fast_kick fires on every action frame.
				if(bullet_type == "kick_three")
				{
					if(combo == 3)
						make_kick("kick_three1", showright);
					else if(combo == 5)
						make_kick("kick_three2", showright);
					else if(combo == 6)
						make_kick("kick_three3", showright);
				}
				else if(bullet_type == "kick_down")
				{
					if(combo == 4)
						make_kick("kick_down1", showright);
					else if(combo == 5)
						make_kick("kick_down2", showright);
					else if(combo == 6)
						make_kick("kick_down3", showright);
					else if(combo == 7)
						make_kick("kick_down4", showright);
				}
				else if(bullet_type == "kick_summer")
				{
					if(combo == 4)
						make_kick("kick_summer1", showright);
					else if(combo == 5)
						make_kick("kick_summer1", showright);
					else if(combo == 6)
						make_kick("kick_summer2", showright);
					else if(combo == 7)
						make_kick("kick_summer3", showright);
					else if(combo == 8)
						make_kick("kick_summer4", showright);
				}
				else if(bullet_type == "fast_kick")
				{
					make_kick(bullet_type, showright);
				}
				break;
			case "kt1":
				make_kick("kick_three1", showright);
				break;
			case "kt1-2":
				make_kick("kick_three1-2", showright);
				break;
			case "kt2":
				make_kick("kick_three2", showright);
				break;
			case "kt3":
				make_kick("kick_three3", showright);
				break;		
			// Movement codes only set flags on main_script: ms clears attack_move_check and
			// attack_backmove_check, mg sets only the move flag, and mb sets both.
			case "ms":
				main_script.attack_move_check = false;
				main_script.attack_backmove_check = false;
				break;
			case "mg":
				main_script.attack_move_check = true;
				main_script.attack_backmove_check = false;
				break;
			// Flips facing through Checkshow, to the opposite of the current showright.
			case "mt":
				if(main_script.showright)
					main_script.Checkshow("left");
				else
					main_script.Checkshow("right");
				break;
			case "mb":	
				main_script.attack_move_check = true;
				main_script.attack_backmove_check = true;
				break;			
			// slow_t1 to slow_t5 set Time.timeScale to 1.2 and show skill effects 1 to 5; slow_t6
			// uses effect 10. The scale stays until another code changes it.
			case "slow_t1":
				Time.timeScale = 1.2f;
				skill_eff(1, showright);
				break;
			case "slow_t2":
				Time.timeScale = 1.2f;
				skill_eff(2, showright);
				break;
			case "slow_t3":
				Time.timeScale = 1.2f;
				skill_eff(3, showright);
				break;
			case "slow_t4":
				Time.timeScale = 1.2f;
				skill_eff(4, showright);
				break;	
			case "slow_t5":
				Time.timeScale = 1.2f;
				skill_eff(5, showright);
				break;
			case "slow_t6":
				Time.timeScale = 1.2f;
				skill_eff(10, showright);
				break;
			// Drops the time scale to 0.27 and shows effect 21. When stage_total is not yet at
			// (0,0,100) and pow_LV is at least 5, it also switches on the aura from set_jin_eff.
			case "slow_ts0":
				if(stage_total.position == new Vector3( 0, 0, 100 ))
				{	
					Time.timeScale = 0.27f;
					skill_eff(21, showright);
				}
				else
				{
					Time.timeScale = 0.27f;
					if (pow_LV >= 5)
						set_jin_eff("a100_on");

					skill_eff(21, showright);
				}	
				break;
			case "slow_ts01":
				// Sets the time scale to 0.8 with no effect.
				Time.timeScale = 0.8f;
				break;
			case "slow_ts1":
				skill_eff(28, showright);
				break;
			case "slow_ts1_2":
				skill_eff(29, showright);
				break;
			// Moves stage_total to (0,0,100) when pow_LV is above 4. back_x later returns it to
			// the origin and switches the aura off, but only if the stage had been moved.
			case "slow_ts2":
				if(pow_LV > 4)
				{
					if (stage_total.position != new Vector3( 0, 0, 100 ))
						stage_total.position = new Vector3( 0, 0, 100 );
				}
				break;
			case "slow_ts22":
				skill_eff(22, showright);
				break;
			case "slow_ts221":
				skill_eff(221, showright);
				break;
			case "slow_ts222":
				skill_eff(222, showright);
				break;
			case "slow_ts23":
				skill_eff(23, showright);
				break;
			case "slow_ts24":
				skill_eff(24, showright);
				break;
			case "slow_ts25":
				skill_eff(25, showright);
				break;
			case "slow_ts251":
				skill_eff(251, showright);
				break;
			case "slow_ts26":
				skill_eff(26, showright);
				break;
			case "slow_ts261":
				skill_eff(261, showright);
				break;
			case "slow_ts262":
				skill_eff(262, showright);
				break;
			case "slow_ts263":
				skill_eff(263, showright);
				break;
			// Speeds time up to 2.5 until another code sets a new scale.
			case "slow_x":
				Time.timeScale = 2.5f;
				break;
			case "back_x":
				if(pow_LV > 4)
				{
					if (stage_total.position != new Vector3( 0, 0, 0 ))
					{
						stage_total.position = new Vector3( 0, 0, 0 );
						set_jin_eff("a100_off");
					}
				}
				break;
			// bDeadFlag limits the death sound to once per Init_Var.
			case "dead":
				if(bDeadFlag)
				{
					main_script.sound_manager.PlayFxM("dead");
					bDeadFlag = false;
				}
				break;
			// Tints the body red or back to the neutral 0.5 grey through change_color.
			case "color_red":
				change_color("red");
				break;			
			case "color_nomal":
				change_color("nomal");
				break;
			case "hurt":
				// Random.Range with integer bounds excludes the upper bound, so this gives 1 or 2
				// with equal odds.
				rNum = UnityEngine.Random.Range(1, 3);
				if(rNum == 1)
					main_script.sound_manager.PlayFxM("hurt1");
				else
					main_script.sound_manager.PlayFxM("hurt2");
				break;
		}
		// In turn animations, any code outside this list is parsed as a float and used as a z
		// angle. Example: code "45" with showright true resets turn_me to rot_n, then rotates 180
		// degrees about y and 45 about z; facing left uses 0 about y.
		if (bullet_type == "turn")
		{
			string get_ddd_data;
			get_ddd_data = ani_data;
			if (get_ddd_data == "slow_t1" || get_ddd_data == "b" || get_ddd_data == "wb" || get_ddd_data == "slow_x" || get_ddd_data == "slow_ts0" || get_ddd_data == "slow_ts1" || get_ddd_data == "slow_ts1_2" || get_ddd_data == "slow_ts2" || get_ddd_data == "slow_ts26" || get_ddd_data == "n" || get_ddd_data == "ms" || get_ddd_data == "mg" || get_ddd_data == "color_red" || get_ddd_data == "color_nomal" || get_ddd_data == "hurt")
			{
			}
			else
			{
				float rot_number;
				if (showright)
				{
					rot_number = 180;
				}
				else
				{
					rot_number = 0;
				}
				// turn_me is looked up under my_transform as "body_total" the first time it is
				// needed and kept afterwards.
				if(!turn_me)
					turn_me = my_transform.Find("body_total");
				turn_me.rotation = rot_n;
				float get_ddd_data1;
				get_ddd_data1 = UnityBuiltins.parseFloat(ani_data);
				turn_me.Rotate(0, rot_number, get_ddd_data1);
			}
		}
	}

	/// <summary>
	/// Resolves a gun shot against the ten enemy slots. Non-machine-gun shots pick the single
	/// nearest live enemy in front of the player, inside the height band between low_y and limit_y
	/// and within reach, then apply num_bullet hits to it after the scan. m_gun and m_gun_stun
	/// instead hit every qualifying enemy during the scan itself. m_gun_up also requires the target
	/// to lie between 10 and 60 degrees off horizontal and never uses the nearest-target step.
	/// Several incoming names are rewritten to nomal_autogun after their mode flags are set.
	/// </summary>
	public virtual void FindClosestEnemy (string bullet_type, bool right, float low_y, float limit_y, float dam, int num_bullet) {
		// falsed is true; comparing an enemy's dead flag with it skips enemies already marked
		// dead.
		bool falsed = true;
		int i;
		Transform closestEnemy = null;
		// 100 means no target has been chosen yet. Any index chosen later is between 0 and 9,
		// which the check after the loop relies on.
		int closestNumber = 100;
		enemy_base get_close_enemy = null;
		float distance2;
		distance2 = Mathf.Infinity;
		Vector3 position;
		position = my_transform.position;
		bool twohit_gun;
		twohit_gun = false;
		bool m_gun;
		m_gun = false;
		bool week_gun;
		week_gun = false;
		bool power_one;
		power_one = false;
		float _limit_dis;
		// Default reach is 1.5. It widens to 3 for nansa and power_autogun and to 4 for the
		// machine-gun types.
		_limit_dis = 1.5f;
		bool jin_m_gun;
		jin_m_gun = false;
		bool stun_mgun;
		stun_mgun = false;
		// nansa stays in nearest-target mode, since m_gun remains false, and only gains jin_m_gun
		// and a reach of 3.
		if (bullet_type == "nansa")
		{
			bCheckDog = true;
			bChecfBird = false;
			bullet_type = "nomal_autogun";
			jin_m_gun = true;
			_limit_dis = 3f;
		}
		else if (bullet_type == "week_autogun")
		{
			bCheckDog = true;
			bChecfBird = false;
			bullet_type = "nomal_autogun";
			week_gun = true;
		}
		else if (bullet_type == "m_gun" || bullet_type == "m_gun_up")
		{
			bCheckDog = true;
			bChecfBird = false;
			if(bullet_type == "m_gun_up")
				twohit_gun = true;
			m_gun = true;
			bullet_type = "nomal_autogun";
			_limit_dis = 4f;
		}
		else if (bullet_type == "m_gun_stun")
		{
			bCheckDog = true;
			bChecfBird = false;			
			m_gun = true;
			stun_mgun = true;
			bullet_type = "nomal_autogun";
			_limit_dis = 4f;
		}
		if (bullet_type == "power_autogun")
		{
			bCheckDog = true;
			bChecfBird = false;
			bullet_type = "nomal_autogun";
			power_one = true;
			_limit_dis = 3f;
		}
		// Random.Range(1, 100) on ints returns 1 to 99, so values 1 to 33 clear bCheckDog, 33
		// chances in 99 or one in three. When the flag survives, Dog enemies and boss_d_up dodge
		// this shot unless player_motal is 2.
		if(bCheckDog)
		{
			int randomNum;
            randomNum = UnityEngine.Random.Range(1, 100);
			if(randomNum <= 33)
				bCheckDog = false;
		}
		// Scans slots 9 down to 0, so enemy_all and enemy_all_base need at least ten entries;
		// empty slots are skipped. The loop never breaks, so i is -1 once it ends.
		for (i = 9; i > -1; i--)
		{
			Transform enemy = main_script.enemy_all[i];			
			if (enemy)
			{
			if(main_script.enemy_all_base[i].dead == falsed)
			{
				continue;
			}
				enemy_base e_target = main_script.enemy_all_base[i];
				float distance1;
				distance1 = Vector3.Distance(enemy.position, position);
				Transform rend_enemy = null;
				Vector3 targetDir;
				targetDir = new Vector3( 0, 0, 0 );
				Vector3 targetDir2;
				targetDir2 = new Vector3( 0, 0, 0 );
				Vector3 zero_y;
				zero_y = position;
				// The aim origin sits 0.1 below the player and is used for the machine-gun angle
				// test.
				zero_y.y -= 0.1f;
				// The height band excludes both ends: with -0.05 and 0.5, an enemy at y 0.5 is
				// rejected and one at 0.49 passes.
				if (enemy.position.y <= low_y)
				{
					continue;
				}
				if (enemy.position.y >= limit_y)
				{
					continue;
				}
				// distance2 only shrinks on the nearest-target path, so this keeps the closest
				// enemy seen so far. For machine guns it stays infinite and never rejects anyone.
				if (distance1 >= distance2)
				{
					continue;
				}
				if (distance1 >= _limit_dis)
				{
					continue;
				}
				// Facing right needs the enemy strictly to the right of the player; facing left
				// needs it strictly to the left.
				if (right)
				{
					bool flag;
					flag = position.x >= enemy.position.x;
					if (!flag)
					{
						if (m_gun)
						{
							targetDir2 = new Vector3( 1, 0, 0 );
							targetDir = enemy.position - zero_y;
							if (twohit_gun)
							{							
								// m_gun_up rejects targets within 10 degrees of the horizontal aim
								// line and those 60 degrees or more away from it, so only a raised
								// or lowered band is hit.
								if (Vector3.Angle(targetDir, targetDir2) <= 10f)
								{
									continue;
								}
								if (Vector3.Angle(targetDir, targetDir2) >= 60f)
								{
									continue;
								}
								rend_enemy = enemy;
							}
							else
							{
								rend_enemy = enemy;
							}
						}
						else
						{
							closestNumber = i;
							distance2 = distance1;
						}
					}
				}
				else
				{
					bool flag_1;
					flag_1 = enemy.position.x >= position.x;
					if (!flag_1)
					{
						if (m_gun)
						{
							targetDir2 = new Vector3( -1, 0, 0 );
							targetDir = enemy.position - zero_y;
							if (twohit_gun)
							{
								if (Vector3.Angle(targetDir, targetDir2) <= 10f)
								{
									continue;
								}
								if (Vector3.Angle(targetDir, targetDir2) >= 60f)
								{
									continue;
								}
								rend_enemy = enemy;
							}
							else
							{
								rend_enemy = enemy;
							}
						}
						else
						{
							closestNumber = i;
							distance2 = distance1;
						}
					}
				}
				// Machine-gun hits happen here inside the scan, once for each enemy that passed
				// the checks.
				if (m_gun)
				{
					if (rend_enemy)
					{
						// The hit spark sits 0.4 above the enemy origin, at the player's depth
						// minus 0.01 and 0.18 toward the player, with small random jitter in x and
						// y.
						Vector3 hit_position;
						hit_position = rend_enemy.position;
						hit_position.y += 0.4f;
						hit_position.z = my_transform.position.z;
						if (right == false)
						{
							hit_position.x += 0.18f;
						}
						else
						{
							hit_position.x -= 0.18f;
						}
						hit_position.z -= 0.01f;
						hit_position.x += UnityEngine.Random.Range(-0.005f, 0.005f);
						hit_position.y += UnityEngine.Random.Range(-0.08f, 0.15f);
						Quaternion get_rot = default(Quaternion);
						// While bCheckDog holds, a Dog or boss_d_up target shows no spark unless
						// player_motal is 2, in step with the miss applied below.
						if (bCheckDog)
						{
							if((e_target.Enemy_Type == ENEMYTYPE.Dog || e_target.enemy_Name == "boss_d_up") && main_script.player_motal != 2)
							{
							}
							else
							{
								hit_eff("hit_gun", right, hit_position, get_rot);
							}
						}
						else
						{
							hit_eff("hit_gun", right, hit_position, get_rot);
						}						
						// Targets with fly_mod_check take damage and a some_power reaction in
						// either gun mode, bypassing the wall, dog and stun rules.
						if (e_target.fly_mod_check)
						{
							if (twohit_gun || jin_m_gun)
							{
								e_target.hurt_enemy(dam);
								e_target.some_power(bullet_type);
							}
							else
							{
								e_target.hurt_enemy(dam);
								e_target.some_power(bullet_type);
							}
						}
						else
						{
							// For the stun variant against a target that is neither super nor
							// defending: walls and NormalShield take 0 unless player_motal is 2,
							// dodging dogs miss, and others take damage. Except for walls, those
							// others then roll 1 to 99 against fMgun_StunChance plus nExtra_MS; a
							// chance of 20 with extra 5 stuns on rolls 1 to 24. Super or defending
							// targets fall to the normal rules below.
							if(stun_mgun && !e_target.im_super && !e_target.defence)
							{
								if((e_target.Enemy_Type == ENEMYTYPE.Wall || e_target.Enemy_Type == ENEMYTYPE.NormalShield) && main_script.player_motal != 2)
								{
									e_target.hurt_enemy(0);
								}
								else if(bCheckDog && (e_target.Enemy_Type == ENEMYTYPE.Dog || e_target.enemy_Name == "boss_d_up") && main_script.player_motal != 2)
								{
									e_target.miss_enemy();
								}
								else
								{
									e_target.hurt_enemy(dam);
									if(e_target.Enemy_Type != ENEMYTYPE.Wall)
									{
										int chanceNum;
										chanceNum = UnityEngine.Random.Range(1, 100);
										if(chanceNum < (main_script.fMgun_StunChance + main_script.AttackInfor.nExtra_MS))
										{
											e_target.Update_Stun(true, main_script.fMgun_StunTime);
										}										
									}
									e_target.some_power(bullet_type);
								}
							}
							else
							{
								if ((e_target.Enemy_Type == ENEMYTYPE.Wall || e_target.Enemy_Type == ENEMYTYPE.NormalShield) && main_script.player_motal != 2)
								{
									e_target.hurt_enemy(0);
									e_target.some_power(bullet_type);
								}
								else if(bCheckDog && (e_target.Enemy_Type == ENEMYTYPE.Dog || e_target.enemy_Name == "boss_d_up") && main_script.player_motal != 2)
								{
									e_target.miss_enemy();
								}
								else
								{
									e_target.hurt_enemy(dam);
									e_target.some_power(bullet_type);
								}
							}
							// On this path the defence sound plays for walls, shields, Boss10 and
							// defending targets whatever player_motal is.
							if ((e_target.Enemy_Type == ENEMYTYPE.Wall || e_target.defence == true) || (e_target.Enemy_Type == ENEMYTYPE.NormalShield || e_target.Enemy_Type == ENEMYTYPE.Boss10))
							{
								main_script.sound_manager.PlayFxM("boss4_gun_defence");
							}
						}
					}
				}
			}
		}
		int rNum;
		// Since i is -1 here, this runs only when a nearest target was found and the shot is not
		// m_gun_up. Machine-gun shots never set closestNumber, so they never reach this block.
		if (!(closestNumber >= 10 || twohit_gun || i >= 0))
		{
			closestEnemy = main_script.enemy_all[closestNumber];
			get_close_enemy = main_script.enemy_all_base[closestNumber];
			// Each of the num_bullet rounds spawns a freshly jittered spark and applies the hit
			// again; two_autogun and week_autogun pass 2.
			for (rNum = 0; rNum < num_bullet; rNum++)
			{
				//hit_eff 순서
				Vector3 hit_position;
				hit_position = closestEnemy.position;
				hit_position.y += 0.4f;
				hit_position.z = my_transform.position.z;
				if (right == false)
				{
					hit_position.x += 0.18f;
				}
				else
				{
					hit_position.x -= 0.18f;
				}
				hit_position.z -= 0.01f;
				hit_position.x += UnityEngine.Random.Range(-0.005f, 0.005f);
				hit_position.y += UnityEngine.Random.Range(-0.08f, 0.15f);
				Quaternion get_rot = default(Quaternion);
				if (bCheckDog)
				{
					if((get_close_enemy.Enemy_Type == ENEMYTYPE.Dog || get_close_enemy.enemy_Name == "boss_d_up") && main_script.player_motal != 2)
					{
					}
					else
					{
						hit_eff("hit_gun", right, hit_position, get_rot);
					}
				}
				else
				{
					hit_eff("hit_gun", right, hit_position, get_rot);
				}				
				// far_defence targets block the shot by switching to "defence_ducking" unless they
				// are in one of the three hurt_turn states, in which case they take the hit.
				if (get_close_enemy.far_defence)
				{
					if (get_close_enemy.nowaction != "hurt_turn1" && get_close_enemy.nowaction != "hurt_turn2" && get_close_enemy.nowaction != "hurt_turn_end")
					{
						get_close_enemy.nowaction = "defence_ducking";
					}
					else
					{
						get_close_enemy.hurt_enemy(dam);
						get_close_enemy.some_power(bullet_type);
					}
				}
				else if (get_close_enemy.fly_mod_check)
				{
					if (twohit_gun || jin_m_gun)
					{
						get_close_enemy.hurt_enemy(dam);
						get_close_enemy.some_power(bullet_type);
					}
					else
					{
						get_close_enemy.hurt_enemy(dam);
						get_close_enemy.some_power(bullet_type);
					}
				}
				else
				{
					// The damage call depends on the mode. week_gun and the plain nomal_autogun
					// use hurt_enemy_week. power_autogun uses hurt_enemy plus turn_on and the
					// shotgun_up reaction. In each mode walls and NormalShield take 0 unless
					// player_motal is 2, and dodging dogs get miss_enemy.
					if (week_gun == true)
					{
						if ((get_close_enemy.Enemy_Type == ENEMYTYPE.Wall || get_close_enemy.Enemy_Type == ENEMYTYPE.NormalShield) && main_script.player_motal != 2)
						{
							get_close_enemy.hurt_enemy_week(0);
							get_close_enemy.some_power(bullet_type);
						}
						else if(bCheckDog && (get_close_enemy.Enemy_Type == ENEMYTYPE.Dog || get_close_enemy.enemy_Name == "boss_d_up") && main_script.player_motal != 2)
						{
							get_close_enemy.miss_enemy();
						}
						else
						{
							get_close_enemy.hurt_enemy_week(dam);
							get_close_enemy.some_power(bullet_type);
						}
					}
					else if(power_one)
					{
						if ((get_close_enemy.Enemy_Type == ENEMYTYPE.Wall || get_close_enemy.Enemy_Type == ENEMYTYPE.NormalShield) && main_script.player_motal != 2)
						{
							get_close_enemy.hurt_enemy(0);
							get_close_enemy.some_power("shotgun_up");
						}
						else if(bCheckDog && (get_close_enemy.Enemy_Type == ENEMYTYPE.Dog || get_close_enemy.enemy_Name == "boss_d_up") && main_script.player_motal != 2)
						{
							get_close_enemy.miss_enemy();
						}
						else
						{
							get_close_enemy.hurt_enemy(dam);
							get_close_enemy.turn_on();
							get_close_enemy.some_power("shotgun_up");
						}
					}
					else
					{
						if ((get_close_enemy.Enemy_Type == ENEMYTYPE.Wall || get_close_enemy.Enemy_Type == ENEMYTYPE.NormalShield) && main_script.player_motal != 2)
						{
							get_close_enemy.hurt_enemy(0);
							get_close_enemy.some_power(bullet_type);
						}
						else if(bCheckDog && (get_close_enemy.Enemy_Type == ENEMYTYPE.Dog || get_close_enemy.enemy_Name == "boss_d_up") && main_script.player_motal != 2)
						{
							get_close_enemy.miss_enemy();
						}
						else
						{
							get_close_enemy.hurt_enemy_week(dam);
							get_close_enemy.some_power(bullet_type);
						}
					}
					// On this nearest-target path the defence sound is suppressed when
					// player_motal is 2.
					if (get_close_enemy.Enemy_Type == ENEMYTYPE.Wall || get_close_enemy.defence || get_close_enemy.Enemy_Type == ENEMYTYPE.NormalShield || get_close_enemy.Enemy_Type == ENEMYTYPE.Boss10)
					{
						if(main_script.player_motal != 2)
							main_script.sound_manager.PlayFxM("boss4_gun_defence");
					}
				}
			}
		}
	}

	/// <summary>
	/// Turns a shot name into a handgun sound and one or more FindClosestEnemy calls with the
	/// matching mode, height band and damage. It then drops shells unless main_script.qualityLow is
	/// set. bCheckDog is preset true here and rolled inside FindClosestEnemy. Unrecognised names
	/// hit nothing but still drop shells.
	/// </summary>
	public virtual void make_bullet (string bullet_type, bool showright) {
		int num_bullet;
		num_bullet = 1;
		bCheckDog = true;
		bChecfBird = false;
		if (bullet_type == "two_autogun")
		{
			main_script.sound_manager.PlayFxM("handgun");
			// two_autogun and week_autogun land two hits on the nearest target; the other names
			// land one.
			num_bullet = 2;
			FindClosestEnemy("nomal_autogun", showright, -0.05f, 0.5f, skill_dam, num_bullet);
		}
		else if (bullet_type == "week_autogun")
		{
			main_script.sound_manager.PlayFxM("handgun");
			num_bullet = 2;
			FindClosestEnemy("week_autogun", showright, -0.05f, 0.5f, skill_dam, num_bullet);
		}
		else if (bullet_type == "week_one_autogun")
		{
			main_script.sound_manager.PlayFxM("handgun");
			FindClosestEnemy("week_autogun", showright, -0.05f, 0.5f, skill_dam, num_bullet);
		}
		else if (bullet_type == "one_autogun")
		{
			main_script.sound_manager.PlayFxM("handgun");
			FindClosestEnemy("nomal_autogun", showright, -0.05f, 0.5f, skill_dam, num_bullet);
		}
		else if (bullet_type == "jump_autogun")
		{
			main_script.sound_manager.PlayFxM("handgun");
			FindClosestEnemy("nomal_autogun", showright, -0.05f, 0.5f, skill_dam, num_bullet);
		}
		else if (bullet_type == "jin_jump_autogun")
		{
			main_script.sound_manager.PlayFxM("handgun");
			bullet_type = "jump_autogun";
			// The jin variants use machine-gun mode with a taller band reaching 1, and jin_jump
			// fires to both sides at once.
			FindClosestEnemy("m_gun", true, -0.05f, 1f, skill_dam, num_bullet);
			FindClosestEnemy("m_gun", false, -0.05f, 1f, skill_dam, num_bullet);
		}
		else if (bullet_type == "nan_autogun")
		{
			main_script.sound_manager.PlayFxM("handgun");
			FindClosestEnemy("nomal_autogun", showright, -0.05f, 0.5f, skill_dam, num_bullet);
		}
		else if (bullet_type == "turn_autogun")
		{
			main_script.sound_manager.PlayFxM("handgun");
			FindClosestEnemy("nomal_autogun", showright, -0.05f, 0.5f, skill_dam, num_bullet);
		}
		else if (bullet_type == "m_gun")
		{
			main_script.sound_manager.PlayFxM("handgun");
			// Machine-gun shots add fExtra_MD to skill_dam; the other shots use skill_dam as it
			// stands.
			FindClosestEnemy(bullet_type, showright, -0.05f, 0.5f, skill_dam + main_script.AttackInfor.fExtra_MD, num_bullet);
		}
		else if (bullet_type == "m_gun_stun")
		{
			main_script.sound_manager.PlayFxM("handgun");
			FindClosestEnemy(bullet_type, showright, -0.05f, 0.5f, skill_dam + main_script.AttackInfor.fExtra_MD, num_bullet);
		}
		else if (bullet_type == "nansa")
		{
			main_script.sound_manager.PlayFxM("handgun");
			FindClosestEnemy("nansa", showright, -0.05f, 0.5f, skill_dam, num_bullet);
		}
		else if (bullet_type == "nansa2")
		{
			// nansa2 is the second half of a nansa pair and plays no sound of its own; the first
			// shot's handgun sound covers both.
			bullet_type = "nansa";
			FindClosestEnemy("nansa", showright, -0.05f, 0.5f, skill_dam, num_bullet);
		}
		else if (bullet_type == "jin_nansa")
		{
			main_script.sound_manager.PlayFxM("handgun");
			bullet_type = "nansa";
			FindClosestEnemy("m_gun", showright, -0.05f, 1f, skill_dam, num_bullet);
		}
		else if (bullet_type == "jin_nansa2")
		{
			bullet_type = "nansa";
			FindClosestEnemy("m_gun", showright, -0.05f, 1f, skill_dam, num_bullet);
		}
		else if (bullet_type == "power_autogun")
		{
			bullet_type = "power_autogun";
			FindClosestEnemy("power_autogun", showright, -0.05f, 0.5f, skill_dam, num_bullet);
		}
		// The shell kind is fixed at two_autogun whatever was fired, so each call drops two
		// auto-gun shells.
		if (!main_script.qualityLow)
		{
			drop_bullet("two_autogun", showright);
		}
	}

	/// <summary>
	/// Sets up a shotgun blast. The five known variants each play a sound, shake the camera and set
	/// the damage flag. The reach then becomes an absolute x limit, and enemy_dam resolves a
	/// shotgun_type hit with skill_dam plus fExtra_SD. bullet_sound is passed as enemy_dam's height
	/// limit: 0.6 for plain blasts, and 1.2 for the up variants, which also turn on its angle
	/// filter.
	/// </summary>
	public virtual void shotgun (string bullet_type, bool showright) {
		bool give_dam;
		give_dam = false;
		bool up_bool;
		up_bool = false;
		bCheckDog = true;
		bChecfBird = false;
		float bullet_sound;
		bullet_sound = 0;
		float i_distance;
		i_distance = 0;
		if (bullet_type == "shotgun1")
		{
			main_script.sound_manager.PlayFxM("shotgun");
			sh_camera_script.small_shaketime = 0.25f;
			give_dam = true;
			i_distance = 1.2f;
			bullet_sound = 0.6f;
		}
		else if (bullet_type == "shotgun1_power")
		{
			main_script.sound_manager.PlayFxM("shotgun");
			sh_camera_script.small_shaketime = 0.25f;
			give_dam = true;
			i_distance = 1.2f;
			bullet_sound = 0.6f;
		}
		else if (bullet_type == "shotgun_up")
		{
			main_script.sound_manager.PlayFxM("shotgun");
			sh_camera_script.small_shaketime = 0.25f;
			// Up variants set up_bool, which makes enemy_dam accept only targets 10 to 70 degrees
			// off horizontal.
			up_bool = true;
			give_dam = true;
			i_distance = 1.2f;
			bullet_sound = 1.2f;
		}
		else if (bullet_type == "shotgun_up_week")
		{
			main_script.sound_manager.PlayFxM("shotgun");
			sh_camera_script.small_shaketime = 0.25f;
			up_bool = true;
			give_dam = true;
			i_distance = 1.2f;
			bullet_sound = 1.2f;
		}
		else if (bullet_type == "shotgun_up_week2")
		{
			main_script.sound_manager.PlayFxM("shotgun");
			sh_camera_script.small_shaketime = 0.25f;
			up_bool = true;
			give_dam = true;
			i_distance = 1.2f;
			bullet_sound = 1.2f;
		}
		// Example: a player at x 2.0 facing right gives a limit of 3.2, so enemies with 2.0 < x <
		// 3.2 are hit; facing left gives 0.8 < x < 2.0. An unknown variant keeps reach 0, which
		// leaves an empty range, so nothing is hit.
		if (showright)
		{
			i_distance = my_transform.position.x + i_distance;
		}
		else
		{
			i_distance = my_transform.position.x + (0 - i_distance);
		}
		// Logs the shotgun bonus and total damage on every blast, whatever player_data_check
		// holds.
		UnityEngine.Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("샷건 데미지 증가 : ", main_script.AttackInfor.fExtra_SD), ",  총 샷건 데미지 : "), (skill_dam + main_script.AttackInfor.fExtra_SD)));
		enemy_dam("shotgun_type", bullet_type, skill_dam + main_script.AttackInfor.fExtra_SD, showright, i_distance, bullet_sound, give_dam, up_bool);
	}

	/// <summary>
	/// Plays the reload sound and drops one shell of the given kind unless main_script.qualityLow
	/// is set; no damage is dealt.
	/// </summary>
	public virtual void shotgun_reload (string bullet_type, bool showright) {
		main_script.sound_manager.PlayFxM("shotgun_reload");
		if (!main_script.qualityLow)
		{
			drop_bullet(bullet_type, showright);
		}
	}

	/// <summary>
	/// Places spent shells from main_script's shell pools next to the body, according to facing,
	/// and marks their drop_sound scripts as working. Pool indexes advance round-robin, wrapping
	/// from max-1 to 0. A two_autogun call takes two consecutive slots.
	/// </summary>
	public virtual void drop_bullet (string bullet_type, bool showright) {
		string b_type = null;
		float drop_x;
		drop_x = 0;
		float drop_y;
		drop_y = 0;
		float drop_z;
		drop_z = 0;
		int bullet_num;
		bullet_num = 1;
		float drop_z1;
		drop_z1 = 0;
		// drop_x moves the first shell along x toward the facing side and drop_y moves it along z.
		// The second shell uses drop_z1 in x and drop_z in z, so two_autogun places its shells at
		// z +0.15 and z -0.15. An unrecognised kind leaves every offset at 0 and b_type null,
		// which routes it to the shotgun pool.
		if (bullet_type == "two_autogun")
		{
			bullet_num = 2;
			drop_x = 0.15f;
			drop_z1 = 0;
			drop_y = 0.15f;
			drop_z = -0.15f;
			b_type = "auto_bullet";
		}
		else if (bullet_type == "one_autogun")
		{
			bullet_num = 1;
			drop_x = 0.15f;
			drop_z1 = 0;
			drop_y = -0.15f;
			drop_z = -0.15f;
			b_type = "auto_bullet";
		}
		else if (bullet_type == "m_gun")
		{
			bullet_num = 1;
			drop_x = -0.14f;
			drop_z1 = 0;
			drop_y = -0.15f;
			drop_z = -0.15f;
			b_type = "auto_bullet";
		}
		else if (bullet_type == "m_gun_up")
		{
			bullet_num = 1;
			drop_x = -0.14f;
			drop_z1 = 0;
			drop_y = -0.15f;
			drop_z = -0.15f;
			b_type = "auto_bullet";
		}
		else if (bullet_type == "nansa")
		{
			bullet_num = 1;
			drop_x = 0.15f;
			drop_z1 = 0;
			drop_y = -0.15f;
			drop_z = -0.15f;
			b_type = "auto_bullet";
		}
		else if (bullet_type == "shotgun1")
		{
			bullet_num = 1;
			drop_x = 0;
			drop_z1 = 0;
			drop_y = -0.15f;
			drop_z = -0.15f;
			b_type = "shotgun_bullet";
		}
		Vector3 set_position;
		set_position = status_me.position;
		if (showright)
		{
			set_position.x += drop_x;
		}
		else
		{
			set_position.x -= drop_x;
		}
		set_position.z += drop_y;
		// The second position ignores facing; only the first shell is shifted toward the facing
		// side.
		Vector3 set_position1;
		set_position1 = status_me.position;
		set_position1.x += drop_z1;
		set_position1.z += drop_z;
		Quaternion set_rot;
		set_rot = new Quaternion( 0, 0, 0, 0 );
		if (showright)
		{
			set_rot = rot_r;
		}
		else
		{
			set_rot = rot_l;
		}		
		// The slot at the current index is reconfigured directly, without checking its state.
		Transform enemy_target = null;
		drop_sound enemy_script = null;
		if (b_type == "auto_bullet")
		{
			enemy_target = main_script.auto_bullet[main_script.auto_bullet_num];
			enemy_script = main_script.auto_drop[main_script.auto_bullet_num];
		}
		else
		{
			enemy_target = main_script.shotgun_bullet[main_script.shot_bullet_num];
			enemy_script = main_script.shotgun_drop[main_script.shot_bullet_num];
		}
		// Each shell script receives facing and the camera references before its working flag is
		// set, so it starts with current data.
		enemy_script.showright = showright;
		enemy_script.sh_camera = main_script.ch_camera;
		enemy_script.sh_camera_script = sh_camera_script;
		enemy_target.position = set_position;
		enemy_target.rotation = set_rot;
		enemy_script.im_ready = false;
		enemy_script.im_work = true;
		// Example: with auto_bullet_max 10 and auto_bullet_num 9 the index wraps to 0; otherwise
		// it steps by one.
		if (b_type == "auto_bullet")
		{
			if (main_script.auto_bullet_num == main_script.auto_bullet_max - 1)
			{
				main_script.auto_bullet_num = 0;
			}
			else
			{
				main_script.auto_bullet_num = main_script.auto_bullet_num + 1;
			}
		}
		else if (main_script.shot_bullet_num == main_script.shot_bullet_max - 1)
		{	
			main_script.shot_bullet_num = 0;
		}
		else
		{
			main_script.shot_bullet_num = main_script.shot_bullet_num + 1;
		}
		// The second shell repeats the same steps at set_position1 using the next slot.
		if (bullet_num == 2)
		{
			if (b_type == "auto_bullet")
			{
				enemy_target = main_script.auto_bullet[main_script.auto_bullet_num];
				enemy_script = main_script.auto_drop[main_script.auto_bullet_num];
			}
			else
			{
				enemy_target = main_script.shotgun_bullet[main_script.shot_bullet_num];
				enemy_script = main_script.shotgun_drop[main_script.shot_bullet_num];
			}
			enemy_script.showright = showright;
			enemy_script.sh_camera = main_script.ch_camera;
			enemy_script.sh_camera_script = sh_camera_script;
			enemy_target.position = set_position1;
			enemy_target.rotation = set_rot;
			enemy_script.im_ready = false;
			enemy_script.im_work = true;
			if (b_type == "auto_bullet")
			{
				if (main_script.auto_bullet_num == main_script.auto_bullet_max - 1)
				{
					main_script.auto_bullet_num = 0;
				}
				else
				{
					main_script.auto_bullet_num = main_script.auto_bullet_num + 1;
				}
			}
			else if (main_script.shot_bullet_num == main_script.shot_bullet_max - 1)
			{
				main_script.shot_bullet_num = 0;
			}
			else
			{
				main_script.shot_bullet_num = main_script.shot_bullet_num + 1;
			}
		}
	}

	/// <summary>
	/// Same shell placement as drop_bullet, but each shell comes from the new_eff0 effect pool. It
	/// skips locked slots, stops the chosen slot's running animation, resets its colour to 0.5 grey
	/// and its texture window to the full image, then gives it the shell texture, size and a 2
	/// second lifetime. The index wraps the same way after each shell.
	/// </summary>
	public virtual void drop_bullet1 (string bullet_type, bool showright) {
		string b_type = null;
		float drop_x;
		drop_x = 0;
		float drop_y;
		drop_y = 0;
		float drop_z;
		drop_z = 0;
		int bullet_num;
		bullet_num = 1;
		float drop_z1;
		drop_z1 = 0;
		if (bullet_type == "two_autogun")
		{
			bullet_num = 2;
			drop_x = 0.15f;
			drop_z1 = 0;
			drop_y = 0.15f;
			drop_z = -0.15f;
			b_type = "auto_bullet";
		}
		else if (bullet_type == "one_autogun")
		{
			bullet_num = 1;
			drop_x = 0.15f;
			drop_z1 = 0;
			drop_y = -0.15f;
			drop_z = -0.15f;
			b_type = "auto_bullet";
		}
		else if (bullet_type == "m_gun")
		{
			bullet_num = 1;
			drop_x = -0.14f;
			drop_z1 = 0;
			drop_y = -0.15f;
			drop_z = -0.15f;
			b_type = "auto_bullet";
		}
		else if (bullet_type == "m_gun_up")
		{
			bullet_num = 1;
			drop_x = -0.14f;
			drop_z1 = 0;
			drop_y = -0.15f;
			drop_z = -0.15f;
			b_type = "auto_bullet";
		}
		else if (bullet_type == "nansa")
		{
			bullet_num = 1;
			drop_x = 0.15f;
			drop_z1 = 0;
			drop_y = -0.15f;
			drop_z = -0.15f;
			b_type = "auto_bullet";
		}
		else if (bullet_type == "shotgun1")
		{
			bullet_num = 1;
			drop_x = 0;
			drop_z1 = 0;
			drop_y = -0.15f;
			drop_z = -0.15f;
			b_type = "shotgun_bullet";
		}
		Vector3 set_position;
		set_position = status_me.position;
		if (showright)
		{
			set_position.x += drop_x;
		}
		else
		{
			set_position.x -= drop_x;
		}
		set_position.z += drop_y;
		Vector3 set_position1;
		set_position1 = status_me.position;
		set_position1.x += drop_z1;
		set_position1.z += drop_z;
		Quaternion set_rot;
		set_rot = new Quaternion( 0, 0, 0, 0 );
		if (showright)
		{
			set_rot = rot_r;
		}
		else
		{
			set_rot = rot_l;
		}
		Transform enemy_target = null;
		new_drop_sound enemy_script = null;
		// Skips slots whose lock flag is set, wrapping from the last index to 0, and stops on the
		// first unlocked one.
		while (main_script.new_eff0_lock[main_script.new_eff0_num])
		{	
			if (main_script.new_eff0_num == main_script.new_eff0_max - 1)
			{
				main_script.new_eff0_num = 0;
				continue;
			}
			main_script.new_eff0_num = main_script.new_eff0_num + 1;
		}
		// end_work is called before reconfiguring, so an animation still running in the slot does
		// not continue onto the shell.
		main_script.new_eff0_ani[main_script.new_eff0_num].end_work();
		enemy_target = main_script.new_eff0[main_script.new_eff0_num];
		enemy_script = main_script.new_eff0_drop[main_script.new_eff0_num];
		main_script.new_eff0_ani[main_script.new_eff0_num].now_tex = "none";
		main_script.new_eff0_ani[main_script.new_eff0_num].myMaterial.SetColor("_Color", new Color( 0.5f, 0.5f, 0.5f, 1 ));
		main_script.new_eff0_ani[main_script.new_eff0_num].myMaterial.mainTextureScale = new Vector2( 1f, 1f );
		main_script.new_eff0_ani[main_script.new_eff0_num].myMaterial.mainTextureOffset = new Vector2( 0f, 0f );
		// Auto-gun shells get bullet_img[0] at scale (0.005, 1, 0.0025). Every other kind,
		// unrecognised ones included, gets bullet_img[1] at (0.0065, 1, 0.0035).
		if (b_type == "auto_bullet")
		{
			main_script.new_eff0_ani[main_script.new_eff0_num].myMaterial.mainTexture = main_script.bullet_img[0];
			main_script.new_eff0_ani[main_script.new_eff0_num].status_me.localScale = new Vector3( 0.005f, 1, 0.0025f );
			enemy_script.im_bullet_type = "two_autogun";
			enemy_script.live_time = 2f;
		}
		else
		{
			main_script.new_eff0_ani[main_script.new_eff0_num].myMaterial.mainTexture = main_script.bullet_img[1];
			main_script.new_eff0_ani[main_script.new_eff0_num].status_me.localScale = new Vector3( 0.0065f, 1, 0.0035f );
			enemy_script.im_bullet_type = "shotgun1";
			enemy_script.live_time = 2f;
		}
		main_script.new_eff0_ani[main_script.new_eff0_num].my_rend.enabled = true;
		enemy_script.showright = showright;
		enemy_target.position = set_position;
		enemy_target.rotation = set_rot;
		enemy_script.im_ready = false;
		enemy_script.im_work = true;	
		if (main_script.new_eff0_num == main_script.new_eff0_max - 1)
		{
			main_script.new_eff0_num = 0;
		}
		else
		{
			main_script.new_eff0_num = main_script.new_eff0_num + 1;
		}
		// A two_autogun call repeats the lock scan from the advanced index for the second shell.
		if (bullet_num == 2)
		{
			while (main_script.new_eff0_lock[main_script.new_eff0_num])
			{
				if (main_script.new_eff0_num == main_script.new_eff0_max - 1)
				{
					main_script.new_eff0_num = 0;
					continue;
				}
				main_script.new_eff0_num = main_script.new_eff0_num + 1;
			}
			main_script.new_eff0_ani[main_script.new_eff0_num].end_work();
			enemy_target = main_script.new_eff0[main_script.new_eff0_num];
			enemy_script = main_script.new_eff0_drop[main_script.new_eff0_num];
			main_script.new_eff0_ani[main_script.new_eff0_num].now_tex = "none";
			main_script.new_eff0_ani[main_script.new_eff0_num].myMaterial.SetColor("_Color", new Color( 0.5f, 0.5f, 0.5f, 1 ));
			main_script.new_eff0_ani[main_script.new_eff0_num].myMaterial.mainTextureScale = new Vector2( 1f, 1f );
			main_script.new_eff0_ani[main_script.new_eff0_num].myMaterial.mainTextureOffset = new Vector2( 0f, 0f );
			if (b_type == "auto_bullet")
			{
				main_script.new_eff0_ani[main_script.new_eff0_num].myMaterial.mainTexture = main_script.bullet_img[0];
				main_script.new_eff0_ani[main_script.new_eff0_num].status_me.localScale = new Vector3( 0.005f, 1, 0.0025f );
				enemy_script.im_bullet_type = "two_autogun";
				enemy_script.live_time = 2f;
			}
			else
			{
				main_script.new_eff0_ani[main_script.new_eff0_num].myMaterial.mainTexture = main_script.bullet_img[1];
				main_script.new_eff0_ani[main_script.new_eff0_num].status_me.localScale = new Vector3( 0.0065f, 1, 0.0035f );
				enemy_script.im_bullet_type = "shotgun1";
				enemy_script.live_time = 2f;
			}
			main_script.new_eff0_ani[main_script.new_eff0_num].my_rend.enabled = true;
			enemy_script.showright = showright;
			enemy_target.position = set_position1;
			enemy_target.rotation = set_rot;
			enemy_script.im_ready = false;
			enemy_script.im_work = true;
			if (main_script.new_eff0_num == main_script.new_eff0_max - 1)
			{
				main_script.new_eff0_num = 0;
			}
			else
			{
				main_script.new_eff0_num = main_script.new_eff0_num + 1;
			}
		}
	}

	/// <summary>
	/// Punches use the bird-miss rule instead of the dog one, choose reach and height limit per
	/// type, and pass skill_dam to enemy_dam as punch_type. Only power_punch_nomal and muhan_punch
	/// set the flag that makes enemy_dam call turn_on. enemy_dam sends dragon_punch and
	/// dragon_punch_start to find_all_enemy_around, where the 0.5 height limit becomes a squared
	/// radius.
	/// </summary>
	public virtual void make_punch (string bullet_type, bool showright) {
		bool give_dam;
		give_dam = false;
		float i_distance;
		i_distance = 0;
		float bullet_sound;
		bullet_sound = 0;
		bool up_bool;
		up_bool = false;
		bCheckDog = false;
		bChecfBird = true;
		if (bullet_type == "power_punch")
		{
			main_script.sound_manager.PlayFxM("fastwind");
			i_distance = 1f;
			bullet_sound = 0.6f;
		}
		else if (bullet_type == "power_punch_strong_strong")
		{
			main_script.sound_manager.PlayFxM("fastwind");
			i_distance = 1f;
			bullet_sound = 0.6f;
		}
		else if (bullet_type == "power_punch_strong")
		{
			main_script.sound_manager.PlayFxM("fastwind");
			i_distance = 1f;
			bullet_sound = 0.6f;
		}
		else if (bullet_type == "power_punch_week")
		{
			main_script.sound_manager.PlayFxM("fastwind");
			i_distance = 1f;
			bullet_sound = 0.6f;
		}
		else if (bullet_type == "power_punch_nomal")
		{
			main_script.sound_manager.PlayFxM("fastwind");
			give_dam = true;
			i_distance = 1f;
			bullet_sound = 0.6f;
		}
		else if (bullet_type == "dragon_punch_start")
		{
			main_script.sound_manager.PlayFxM("fastwind");
			i_distance = 0.7f;
			bullet_sound = 0.5f;
		}
		else if (bullet_type == "dragon_punch")
		{
			i_distance = 0.7f;
			bullet_sound = 0.5f;
		}
		else if (bullet_type == "nanmu")
		{
			i_distance = 0.7f;
			bullet_sound = 0.5f;
		}
		else if (bullet_type == "muhan_punch")
		{
			main_script.sound_manager.PlayFxM("fastwind");
			give_dam = true;
			i_distance = 0.7f;
			bullet_sound = 0.6f;
		}
		// Reach is 1 for power punches and 0.7 for the rest, subtracted when facing left. Unknown
		// types keep reach 0 and so hit nothing.
		if (showright)
		{
			i_distance = my_transform.position.x + i_distance;
		}
		else
		{
			i_distance = my_transform.position.x - i_distance;
		}
		enemy_dam("punch_type", bullet_type, skill_dam, showright, i_distance, bullet_sound, give_dam, up_bool);
	}

	/// <summary>
	/// Kicks always reach 0.8 in front and use a height limit of 0.6. The type only decides the
	/// wind sound and whether enemy_dam calls turn_on: kick_down, kick_down4, kick_summer4,
	/// kick_two1 and kick_two2 do. Like punches, kicks use the bird-miss rule.
	/// </summary>
	public virtual void make_kick (string bullet_type, bool showright) {
		bool push_b;
		push_b = false;
		bool up_bool;
		up_bool = false;
		float i_distance;
		i_distance = 0;
		float bullet_sound;
		bCheckDog = false;
		bChecfBird = true;
		if (bullet_type == "fast_kick")
		{
			main_script.sound_manager.PlayFxM("fastwind");
		}
		else if (bullet_type == "kick_three1" || bullet_type == "kick_three1-2" || bullet_type == "kick_three2" || bullet_type == "kick_three3")
		{
			main_script.sound_manager.PlayFxM("fastwind");
		}
		else if (bullet_type == "kick_down2")
		{
			main_script.sound_manager.PlayFxM("fastwind");
		}
		else if (bullet_type == "kick_down4")
		{
			push_b = true;
		}
		else if (bullet_type == "kick_summer2")
		{
			main_script.sound_manager.PlayFxM("fastwind");
		}
		else if (bullet_type == "kick_summer4")
		{
			push_b = true;
		}
		else if (bullet_type == "kick_two1")
		{
			push_b = true;
		}
		else if (bullet_type == "kick_two2")
		{
			push_b = true;
		}
		else if (bullet_type == "kick_down")
		{
			push_b = true;
		}
		bullet_sound = 0.6f;
		if (showright)
		{
			i_distance = my_transform.position.x + 0.8f;
		}
		else
		{
			i_distance = my_transform.position.x - 0.8f;
		}
		enemy_dam("kick_type", bullet_type, skill_dam, showright, i_distance, bullet_sound, push_b, up_bool);
	}

	/// <summary>
	/// Shared resolver for punches, kicks and shotguns. It rolls the miss flags, then either passes
	/// dragon punches to find_all_enemy_around or scans slots 9 to 0 for live enemies below limit_y
	/// and strictly between the player's x and limit_x. Each accepted enemy can get a spark, a
	/// guard break, a turn, damage or a miss, a some_power reaction and a defence sound. push_enemy
	/// counts enemies that took a damage call, and if any did, one impact effect appears beside the
	/// player.
	/// </summary>
	public virtual void enemy_dam (string kind, string bullet_type, float mydamage, bool showright, float limit_x, float limit_y, bool turn, bool Up) {
		int push_enemy = 0;
		// Holds true so that comparing an enemy's dead flag with it skips dead enemies.
		bool falsed = true;
		Quaternion get_rot;
		get_rot = new Quaternion( 0, 0, 0, 0 );
		int ra_num = 0;
		if (showright)
		{
			get_rot = rot_r;
		}
		else
		{
			get_rot = rot_l;
		}
		// A roll of 1 to 33 out of 1 to 99, one time in three, clears both miss flags for the
		// whole attack.
		if (bCheckDog || bChecfBird)
		{
			ra_num = UnityEngine.Random.Range(1, 100);
			if(ra_num <= 33)
			{
				bCheckDog = false;
				bChecfBird = false;
			}
		}
		if (bullet_type == "dragon_punch" || bullet_type == "dragon_punch_start")
		{
			// limit_y is reused as the squared search radius there.
			find_all_enemy_around(bullet_type, mydamage, limit_y);
		}
		else
		{
			Vector3 position;
			position = my_transform.position;
			enemy_base give_dam_to_enemy;
			give_dam_to_enemy = null;
			float get_dam;
			get_dam = 0;
			Vector3 targetDir;
			Vector3 targetDir2;
			targetDir2 = new Vector3( 0, 0, 0 );
			Vector3 zero_y;
			zero_y = position;
			zero_y.y -= 0.1f;
			for (int i = 9; i > -1; i += -1)
			{
				Transform enemy = main_script.enemy_all[i];
				bool normal_enemy;
				normal_enemy = false;
				if (enemy)
				{
					if(main_script.enemy_all_base[i].dead == falsed)
					{
						continue;
					}
					// Height is only capped from above here; unlike FindClosestEnemy, there is no
					// lower bound.
					if (enemy.position.y >= limit_y)
					{
						continue;
					}
					if (showright)
					{
						bool flag;
						flag = enemy.position.x > position.x;
						if (flag)
						{
							bool flag_1;
							flag_1 = enemy.position.x < limit_x;
							if (flag_1)
							{
								// Up variants need the enemy between 10 and 70 degrees off
								// horizontal, measured from 0.1 below the player.
								if (Up)
								{
									targetDir = enemy.position - zero_y;
									targetDir2 = new Vector3( 1, 0, 0 );
									if (Vector3.Angle(targetDir, targetDir2) <= 10f || Vector3.Angle(targetDir, targetDir2) >= 70f)
									{
										continue;
									}
								}
								give_dam_to_enemy = main_script.enemy_all_base[i];
								// Every accepted enemy has its guard broken by a shotgun. The
								// spark only appears while push_enemy is still 0, which means
								// until an enemy earlier in the scan has taken damage.
								if (kind == "shotgun_type")
								{
									get_dam = mydamage;
									if (push_enemy == 0)
									{
										hit_eff( bullet_type, showright, enemy.position, get_rot);
									}
									give_dam_to_enemy.guard_break = true;
								}
								else
								{
									get_dam = mydamage;
								}
								// A flying target hit by anything outside this list ends the whole
								// scan at once, since this is a break and not a continue, so
								// enemies in lower slots are not reached. The impact effect after
								// the loop still depends on hits made earlier in the scan.
								if (give_dam_to_enemy.fly_mod_check && bullet_type != "shotgun1" && bullet_type != "shotgun2" && bullet_type != "shotgun_up_week" && bullet_type != "shotgun_up_week2" && bullet_type != "shotgun_up" && bullet_type != "kick_summer1" && bullet_type != "kick_summer2" && bullet_type != "kick_summer3" && bullet_type != "kick_summer4" && bullet_type != "kick_down" && bullet_type != "kick_down1" && bullet_type != "kick_down2" && bullet_type != "kick_down3" && bullet_type != "kick_down4" && bullet_type != "kick_two1" && bullet_type != "kick_two2" && bullet_type != "kick_three1" && bullet_type != "kick_three2" && bullet_type != "kick_three3" && bullet_type != "muhan_punch" && bullet_type != "nanmu" && bullet_type != "dragon_punch_start" && bullet_type != "dragon_punch")
								{
									break;
								}
								// turn carries the caller's give_dam or push_b flag. Shotguns skip
								// turn_on for a dog that is dodging.
								if (turn)
								{
									if (!(kind == "shotgun_type" && bCheckDog && (give_dam_to_enemy.Enemy_Type == ENEMYTYPE.Dog || give_dam_to_enemy.enemy_Name == "boss_d_up") && main_script.player_motal != 2))
									{
										give_dam_to_enemy.turn_on();
									}
								}
								// Shotgun blasts against walls and NormalShield multiply damage by
								// 10000, so 35 becomes 350000. Other attacks deal 0 to them unless
								// player_motal is 2.
								if (kind == "shotgun_type" && (give_dam_to_enemy.Enemy_Type == ENEMYTYPE.NormalShield || give_dam_to_enemy.Enemy_Type == ENEMYTYPE.Wall))
								{
									give_dam_to_enemy.hurt_enemy(get_dam * 10000);
									normal_enemy = true;
								}
								else if ((give_dam_to_enemy.Enemy_Type == ENEMYTYPE.Wall || give_dam_to_enemy.Enemy_Type == ENEMYTYPE.NormalShield) && main_script.player_motal != 2)
								{
									give_dam_to_enemy.hurt_enemy(0);
									normal_enemy = true;
								}
								else if ((bCheckDog && (give_dam_to_enemy.Enemy_Type == ENEMYTYPE.Dog || give_dam_to_enemy.enemy_Name == "boss_d_up") && main_script.player_motal != 2) || (bChecfBird && give_dam_to_enemy.Enemy_Type == ENEMYTYPE.Bird && main_script.player_motal != 2))
								{
									give_dam_to_enemy.miss_enemy();
								}
								else
								{
									give_dam_to_enemy.hurt_enemy(get_dam);
									normal_enemy = true;
								}
								// Against a boss, shotgun_up picks the shotgun_up_week reaction
								// one time in three, because Random.Range(1, 4) returns 1, 2 or 3.
								if (bullet_type == "shotgun_up" && give_dam_to_enemy.meBoss)
								{
									int randomNum;
									randomNum = UnityEngine.Random.Range(1, 4);
									if(randomNum == 1)
										give_dam_to_enemy.some_power("shotgun_up_week");
									else
										give_dam_to_enemy.some_power(bullet_type);
								}
								else if (bullet_type == "shotgun1_power")
								{
									// shotgun1_power rolls 1 to 99 against fShotgun_UPChance plus
									// nExtra_SF: a hit gives the power_punch_week reaction,
									// otherwise shotgun1. A dog dodging under bCheckDog gets
									// neither. Example: 30 plus 10 gives power_punch_week on rolls
									// 1 to 39.
									if(kind == "shotgun_type" && bCheckDog)
									{
										if((give_dam_to_enemy.Enemy_Type == ENEMYTYPE.Dog || give_dam_to_enemy.enemy_Name == "boss_d_up") && main_script.player_motal != 2)
										{
											
										}
										else
										{
											float kick_num;
											kick_num = UnityEngine.Random.Range(1, 100);
											if (kick_num < main_script.fShotgun_UPChance + main_script.AttackInfor.nExtra_SF)
											{
												give_dam_to_enemy.some_power("power_punch_week");
											}
											else
											{
												give_dam_to_enemy.some_power("shotgun1");
											}
										}
									}
									else
									{
										float kick_num;
										kick_num = UnityEngine.Random.Range(1, 100);
										if (kick_num < main_script.fShotgun_UPChance + main_script.AttackInfor.nExtra_SF)
										{
											give_dam_to_enemy.some_power("power_punch_week");
										}
										else
										{
											give_dam_to_enemy.some_power("shotgun1");
										}
									}
									
								}
								else
								{
									// Every other type passes its own name to some_power, except
									// when a bird is dodging under bChecfBird.
									if(!(bChecfBird && give_dam_to_enemy.Enemy_Type == ENEMYTYPE.Bird && main_script.player_motal != 2))
									{
										give_dam_to_enemy.some_power(bullet_type);
									}
								}
								// The defence sound is suppressed when player_motal is 2.
								if ((give_dam_to_enemy.defence || give_dam_to_enemy.Enemy_Type == ENEMYTYPE.NormalShield) || give_dam_to_enemy.Enemy_Type == ENEMYTYPE.Wall)
								{
									if(main_script.player_motal != 2)
										main_script.sound_manager.PlayFxM("boss4_hit_defence");
								}
								// On this side, every hurt_enemy call above sets normal_enemy and
								// misses never do, so an attack that only misses shows no impact
								// effect.
								if (normal_enemy)
								{
									push_enemy = push_enemy + 1;
								}
							}
						}
					}
					else if (!(enemy.position.x >= position.x))
					{
						// Facing left mirrors the right-hand rules: the enemy must be strictly
						// left of the player and strictly right of limit_x.
						if (!(enemy.position.x <= limit_x))
						{
							if (Up)
							{
								targetDir = enemy.position - zero_y;
								targetDir2 = new Vector3( -1, 0, 0 );
								if (Vector3.Angle(targetDir, targetDir2) <= 10f || Vector3.Angle(targetDir, targetDir2) >= 70f)
								{
									continue;
								}
							}
							give_dam_to_enemy = main_script.enemy_all_base[i];
							if (kind == "shotgun_type")
							{
								get_dam = mydamage;
								if (push_enemy == 0)
								{
									hit_eff( bullet_type, showright, enemy.position, get_rot);
								}
								give_dam_to_enemy.guard_break = true;
							}
							else
							{
								get_dam = mydamage;
							}
							if (give_dam_to_enemy.fly_mod_check && bullet_type != "shotgun1" && bullet_type != "shotgun2" && bullet_type != "shotgun_up_week" && bullet_type != "shotgun_up_week2" && bullet_type != "shotgun_up" && bullet_type != "kick_summer1" && bullet_type != "kick_summer2" && bullet_type != "kick_summer3" && bullet_type != "kick_summer4" && bullet_type != "kick_down" && bullet_type != "kick_down1" && bullet_type != "kick_down2" && bullet_type != "kick_down3" && bullet_type != "kick_down4" && bullet_type != "kick_two1" && bullet_type != "kick_two2" && bullet_type != "kick_three1" && bullet_type != "kick_three2" && bullet_type != "kick_three3" && bullet_type != "muhan_punch" && bullet_type != "nanmu" && bullet_type != "dragon_punch_start" && bullet_type != "dragon_punch")
							{
								break;
							}
							if (turn)
							{
								if (!(kind == "shotgun_type" && bCheckDog && (give_dam_to_enemy.Enemy_Type == ENEMYTYPE.Dog || give_dam_to_enemy.enemy_Name == "boss_d_up") && main_script.player_motal != 2))
								{
									give_dam_to_enemy.turn_on();
								}
							}
							// On this side, a shotgun hit on a wall or NormalShield leaves
							// normal_enemy unset, so it does not by itself count toward
							// push_enemy.
							if (kind == "shotgun_type" && (give_dam_to_enemy.Enemy_Type == ENEMYTYPE.NormalShield || give_dam_to_enemy.Enemy_Type == ENEMYTYPE.Wall))
							{
								give_dam_to_enemy.hurt_enemy(get_dam * 10000);
							}
							else if ((give_dam_to_enemy.Enemy_Type == ENEMYTYPE.NormalShield || give_dam_to_enemy.Enemy_Type == ENEMYTYPE.Wall) && main_script.player_motal != 2)
							{
								give_dam_to_enemy.hurt_enemy(0);
								normal_enemy = true;
							}
							else if ((bCheckDog && (give_dam_to_enemy.Enemy_Type == ENEMYTYPE.Dog || give_dam_to_enemy.enemy_Name == "boss_d_up") && main_script.player_motal != 2) || (bChecfBird && give_dam_to_enemy.Enemy_Type == ENEMYTYPE.Bird && main_script.player_motal != 2))
							{
								give_dam_to_enemy.miss_enemy();
							}
							else
							{
								give_dam_to_enemy.hurt_enemy(get_dam);
								normal_enemy = true;
							}
							if (bullet_type == "shotgun_up" && give_dam_to_enemy.meBoss)
							{
								int randomNum;
								randomNum = UnityEngine.Random.Range(1, 4);
								if(randomNum == 1)
									give_dam_to_enemy.some_power("shotgun_up_week");
								else
									give_dam_to_enemy.some_power(bullet_type);			
							}
							else if (bullet_type == "shotgun1_power")
							{						
								if(bCheckDog)
								{
									if((give_dam_to_enemy.Enemy_Type == ENEMYTYPE.Dog || give_dam_to_enemy.enemy_Name == "boss_d_up") && main_script.player_motal != 2)
									{										
									}
									else
									{
										float kick_num;
										kick_num = UnityEngine.Random.Range(1, 100);
										if (kick_num < main_script.fShotgun_UPChance + main_script.AttackInfor.nExtra_SF)
										{
											give_dam_to_enemy.some_power("power_punch_week");
										}
										else
										{
											give_dam_to_enemy.some_power("shotgun1");
										}
									}
								}
								else
								{
									float kick_num;
									kick_num = UnityEngine.Random.Range(1, 100);
									if (kick_num < main_script.fShotgun_UPChance + main_script.AttackInfor.nExtra_SF)
									{
										give_dam_to_enemy.some_power("power_punch_week");
									}
									else
									{
										give_dam_to_enemy.some_power("shotgun1");
									}
								}
								
							}
							else
							{
								if(!(bChecfBird && give_dam_to_enemy.Enemy_Type == ENEMYTYPE.Bird && main_script.player_motal != 2))
								{
									give_dam_to_enemy.some_power(bullet_type);
								}
							}
							if ((give_dam_to_enemy.defence || give_dam_to_enemy.Enemy_Type == ENEMYTYPE.NormalShield) || give_dam_to_enemy.Enemy_Type == ENEMYTYPE.Wall)
							{
								if(main_script.player_motal != 2)
									main_script.sound_manager.PlayFxM("boss4_hit_defence");
							}
							if (normal_enemy)
							{
								push_enemy = push_enemy + 1;
							}
						}
					}
				}
			}
		}
		// One impact effect per attack, 0.5 toward the facing side and 0.3 up from the player,
		// 0.01 lower in z. For kick_down4 it drops to y 0 and uses the kick-down effect, which
		// hit_eff turns 90 degrees about y.
		if (push_enemy > 0)
		{		
			Vector3 position;
			position = my_transform.position;
			position.z -= 0.01f;
			position.y += 0.3f;
			if (showright)
			{
				position.x += 0.5f;
			}
			else
			{
				position.x -= 0.5f;
			}
			if (bullet_type == "kick_down4")
			{
				position.y = 0;
				hit_eff("hit_kick_down", showright, position, get_rot);
			}
			else
			{
				hit_eff("hit_kick", showright, position, get_rot);
			}
		}
	}

	/// <summary>
	/// Area hit for dragon punches. Every live enemy whose squared distance is under dis takes the
	/// punch, a turn_on and a reaction, and only the first one gets a spark. Boss9 and Boss10 are
	/// measured from my_transform with 0.2 taken off the squared distance and react with
	/// muhan_punch. All others are measured from status_me and react with bullet_type.
	/// </summary>
	public virtual void find_all_enemy_around (string bullet_type, float mydamage, float dis) {
		int i;
		// Holds true so that the dead-flag comparison skips dead enemies.
		bool falsed = true;
		int up_plus = 0;
		Vector3 position;
		position = status_me.position;
		Vector3 position1;
		position1 = my_transform.position;
		for (i = 9; i > -1; i += -1)
		{
			Transform enemy = main_script.enemy_all[i];
			if (enemy)
			{
				if(main_script.enemy_all_base[i].dead == falsed)
				{
					continue;
				}
				Vector3 distance;
				float distance2;
				bool cic;
				// Example with dis 0.5: a normal enemy 0.7 away gives 0.49 and is hit. A boss 0.8
				// away gives 0.64 - 0.2 = 0.44 and is hit too, so bosses are reached out to about
				// 0.84.
				if (main_script.enemy_all_base[i].Enemy_Type == ENEMYTYPE.Boss9 || main_script.enemy_all_base[i].Enemy_Type == ENEMYTYPE.Boss10)
				{
					distance = enemy.position - position1;
					distance2 = distance.sqrMagnitude - 0.2f;
					cic = true;
				}
				else
				{
					distance = enemy.position - position;
					distance2 = distance.sqrMagnitude;
					cic = false;
				}
				// Enemies at or beyond the squared radius are skipped; there is no facing or
				// height test, so targets on both sides are hit.
				if (distance2 >= dis)
				{
					continue;
				}
				enemy_base e_target = main_script.enemy_all_base[i];
				float get_dam = mydamage;
				Quaternion get_rot = default(Quaternion);
				Vector3 hit_position;
				hit_position = enemy.position;
				// Only the first enemy hit gets a spark, 0.3 above it and 0.01 lower in z, facing
				// right when the enemy lies right of status_me. A dodging bird gets none.
				if (up_plus == 0)
				{
					hit_position.z -= 0.01f;
					hit_position.y += 0.3f;
					if(!(bChecfBird && e_target.Enemy_Type == ENEMYTYPE.Bird && main_script.player_motal != 2))
					{
						if (enemy.position.x > position.x)
						{
							hit_eff("hit_kick", true, hit_position, get_rot);
						}
						else
						{
							hit_eff("hit_kick", false, hit_position, get_rot);
						}
					}
				}
				// Walls and shields take 0 unless player_motal is 2, and birds dodge under
				// bChecfBird. There is no dog rule here because make_punch clears bCheckDog.
				if ((e_target.Enemy_Type == ENEMYTYPE.Wall || e_target.Enemy_Type == ENEMYTYPE.NormalShield) && main_script.player_motal != 2)
				{
					e_target.hurt_enemy(0);
				}
				else if(bChecfBird && e_target.Enemy_Type == ENEMYTYPE.Bird && main_script.player_motal != 2)
				{
					e_target.miss_enemy();
				}
				else
				{
					e_target.hurt_enemy(get_dam);					
				}
				if ((e_target.defence || e_target.Enemy_Type == ENEMYTYPE.NormalShield) || e_target.Enemy_Type == ENEMYTYPE.Wall)
				{
					if(main_script.player_motal != 2)
						main_script.sound_manager.PlayFxM("boss4_hit_defence");
				}
				// Bosses always turn and get the muhan_punch reaction, even when a bird rule would
				// apply; others skip both while dodging as birds.
				if (cic)
				{
					e_target.turn_on();
					e_target.some_power("muhan_punch");
				}
				else if(!(bChecfBird && e_target.Enemy_Type == ENEMYTYPE.Bird && main_script.player_motal != 2))
				{
					e_target.turn_on();
					e_target.some_power(bullet_type);
				}
				// Counts every enemy processed, including misses, so that later ones in the same
				// call get no spark.
				up_plus++;
			}
		}
	}

	/// <summary>
	/// Spawns a hit effect from main_script's new_eff2 pool at get_p, oriented by rot_r or rot_l
	/// according to right. Every kind runs with set_limit 2 and the "hitman" colour. shotgun1 and
	/// shotgun_up repeat the spawn steps three times with random scatter; any kind not named falls
	/// back to the gun spark. The pool index advances once, at the end.
	/// </summary>
	public virtual void hit_eff (string kind, bool right, Vector3 get_p, Quaternion get_r) {
		Vector3 position;
		position = get_p;
		Quaternion rotation1;
		rotation1 = new Quaternion( 0, 0, 0, 0 );
		Transform eff_target = null;
		new_ani_effect ani_data = null;
		float up_y;
		float slow_z;
		float up_y1;
		float slow_x;
		float slow_z1;
		if (right)
		{
			rotation1 = rot_r;
		}
		else
		{
			rotation1 = rot_l;
		}
		if (kind == "shotgun1" || kind == "shotgun_up")
		{
			// Each pass moves the position 0.05 toward the facing side plus up to ±0.04 in x, 0.4
			// plus between -0.4 and 0.3 in y, and 0.01 to 0.0199 lower in z. Afterwards the x and
			// y offsets are undone, but z is reduced a second time, so each pass starts lower in z
			// than the last.
			for (int i = 0; i < 3; i++)
			{
				if (right)
				{
					slow_x = 0.05f;
				}
				else
				{
					slow_x = -0.05f;
				}
				up_y = 0.4f;
				slow_z1 = UnityEngine.Random.Range(-0.04f, 0.04f);
				up_y1 = UnityEngine.Random.Range(-0.4f, 0.3f);
				slow_z = UnityEngine.Random.Range(0.01f, 0.0199f);
				position.x += slow_x;
				position.y += up_y;
				position.x += slow_z1;
				position.y += up_y1;
				position.z -= slow_z;
				// Skips locked slots, wrapping to 0 after the last index, and takes the first
				// unlocked one.
				while (main_script.new_eff2_lock[main_script.new_eff2_num])
				{
					if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
					{
						main_script.new_eff2_num = 0;
						continue;
					}
					main_script.new_eff2_num = main_script.new_eff2_num + 1;
				}
				// Stops whatever the slot was playing before it is repositioned and renamed.
				main_script.new_eff2_ani[main_script.new_eff2_num].end_work();
				eff_target = main_script.new_eff2[main_script.new_eff2_num];
				eff_target.position = position;
				eff_target.rotation = rotation1;
				ani_data = main_script.new_eff2_ani[main_script.new_eff2_num];
				ani_data.now_ani_name = "eff_hit_gun";
				ani_data.set_limit = 2f;
				ani_data.now_color = "hitman";
				// The two state flags are set last, after the slot is positioned and its
				// animation, limit and colour are assigned.
				ani_data.im_ready = false;
				ani_data.im_work = true;
				position.x -= slow_x;
				position.y -= up_y;
				position.x -= slow_z1;
				position.y -= up_y1;
				position.z -= slow_z;
			}
		}
		else if (kind == "hit_kick")
		{
			while (main_script.new_eff2_lock[main_script.new_eff2_num])
			{
				if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
				{
					main_script.new_eff2_num = 0;
					continue;
				}
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
			main_script.new_eff2_ani[main_script.new_eff2_num].end_work();
			eff_target = main_script.new_eff2[main_script.new_eff2_num];
			eff_target.position = position;
			eff_target.rotation = rotation1;
			ani_data = main_script.new_eff2_ani[main_script.new_eff2_num];
			ani_data.now_ani_name = "eff_hit_kick";
			ani_data.set_limit = 2f;
			ani_data.now_color = "hitman";
			ani_data.im_ready = false;
			ani_data.im_work = true;
		}
		else if (kind == "hit_kick_down")
		{
			while (main_script.new_eff2_lock[main_script.new_eff2_num])
			{	
				if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
				{
					main_script.new_eff2_num = 0;
					continue;
				}
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
			main_script.new_eff2_ani[main_script.new_eff2_num].end_work();
			eff_target = main_script.new_eff2[main_script.new_eff2_num];
			eff_target.position = position;
			eff_target.rotation = rotation1;
			// The kick-down impact is turned 90 degrees about y on top of the facing rotation.
			eff_target.Rotate(0, 90, 0);
			ani_data = main_script.new_eff2_ani[main_script.new_eff2_num];
			ani_data.now_ani_name = "eff_hit_kick_down";
			ani_data.set_limit = 2f;
			ani_data.now_color = "hitman";
			ani_data.im_ready = false;
			ani_data.im_work = true;
		}
		else
		{
			// Any other kind, including hit_gun and the non-listed shotgun names that enemy_dam
			// passes, gets the single gun spark.
			while (main_script.new_eff2_lock[main_script.new_eff2_num])
			{
				if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
				{
					main_script.new_eff2_num = 0;
					continue;
				}
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
			main_script.new_eff2_ani[main_script.new_eff2_num].end_work();
			eff_target = main_script.new_eff2[main_script.new_eff2_num];
			eff_target.position = position;
			eff_target.rotation = rotation1;
			ani_data = main_script.new_eff2_ani[main_script.new_eff2_num];
			ani_data.now_ani_name = "eff_hit_gun";
			ani_data.set_limit = 2f;
			ani_data.now_color = "hitman";
			ani_data.im_ready = false;
			ani_data.im_work = true;
		}
		// Advances the shared pool index past the slot just used, wrapping from max-1 to 0.
		if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
		{
			main_script.new_eff2_num = 0;
		}
		else
		{
			main_script.new_eff2_num = main_script.new_eff2_num + 1;
		}
	}

	//공격 주인공 효과------------------>
	public virtual void skill_eff (int num, bool right) {
		// Shows one of a fixed set of skill effects at the player. Most codes take a new_eff2
		// slot, tie it to my_transform through new_eff2_flw with x, y and z offsets, name the
		// animation and give it set_limit 4. Codes 23 to 263 start from rot_n with extra
		// rotations, and some randomise their height. 27 instantiates a prefab, 28 and 29 are
		// short untied bursts, and 501 uses the new_eff3 pool. Any other number shows nothing.
		Vector3 position;
		position = my_transform.position;
		Quaternion rotation1;
		rotation1 = new Quaternion( 0, 0, 0, 0 );
		if (right)
		{
			rotation1 = rot_r;
		}
		else
		{
			rotation1 = rot_l;
		}
		// Effects 1 to 5 differ only in the offsets and animation name; 9 and 10 share the same
		// settings.
		int eff_num = num;
		if (eff_num == 1)
		{
			while (main_script.new_eff2_lock[main_script.new_eff2_num])
			{
				if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
				{
					main_script.new_eff2_num = 0;
					continue;
				}
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
			main_script.new_eff2_ani[main_script.new_eff2_num].end_work();
			main_script.new_eff2[main_script.new_eff2_num].position = position;
			main_script.new_eff2[main_script.new_eff2_num].rotation = rotation1;
			// The follow settings tie the slot to my_transform with these offsets; the position
			// assigned above is only its starting point.
			main_script.new_eff2_flw[main_script.new_eff2_num].whotarget = my_transform;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_z = -0.05f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_y = 0.17f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_x = 0.17f;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_ani_name = "eff_skill_effect0_1";
			main_script.new_eff2_ani[main_script.new_eff2_num].set_limit = 4f;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_color = "hitman";
			main_script.new_eff2_ani[main_script.new_eff2_num].im_ready = false;
			main_script.new_eff2_ani[main_script.new_eff2_num].im_work = true;
			if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
			{
				main_script.new_eff2_num = 0;
			}
			else
			{
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
		}
		else if (eff_num == 2)
		{
			while (main_script.new_eff2_lock[main_script.new_eff2_num])
			{
				if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
				{
					main_script.new_eff2_num = 0;
					continue;
				}
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
			main_script.new_eff2_ani[main_script.new_eff2_num].end_work();
			main_script.new_eff2[main_script.new_eff2_num].position = position;
			main_script.new_eff2[main_script.new_eff2_num].rotation = rotation1;
			main_script.new_eff2_flw[main_script.new_eff2_num].whotarget = my_transform;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_z = -0.05f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_y = 0.34f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_x = 0.32f;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_ani_name = "eff_skill_effect0_1";
			main_script.new_eff2_ani[main_script.new_eff2_num].set_limit = 4f;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_color = "hitman";
			main_script.new_eff2_ani[main_script.new_eff2_num].im_ready = false;
			main_script.new_eff2_ani[main_script.new_eff2_num].im_work = true;
			if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
			{
				main_script.new_eff2_num = 0;
			}
			else
			{
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
		}
		else if (eff_num == 3)
		{
			while (main_script.new_eff2_lock[main_script.new_eff2_num])
			{
				if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
				{
					main_script.new_eff2_num = 0;
					continue;
				}
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
			main_script.new_eff2_ani[main_script.new_eff2_num].end_work();
			main_script.new_eff2[main_script.new_eff2_num].position = position;
			main_script.new_eff2[main_script.new_eff2_num].rotation = rotation1;
			main_script.new_eff2_flw[main_script.new_eff2_num].whotarget = my_transform;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_z = -0.05f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_y = 0.03f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_x = 0.05f;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_ani_name = "eff_skill_effect0_2";
			main_script.new_eff2_ani[main_script.new_eff2_num].set_limit = 4f;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_color = "hitman";
			main_script.new_eff2_ani[main_script.new_eff2_num].im_ready = false;
			main_script.new_eff2_ani[main_script.new_eff2_num].im_work = true;
			if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
			{
				main_script.new_eff2_num = 0;
			}
			else
			{
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
		}
		else if (eff_num == 4)
		{
			while (main_script.new_eff2_lock[main_script.new_eff2_num])
			{
				if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
				{
					main_script.new_eff2_num = 0;
					continue;
				}
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
			main_script.new_eff2_ani[main_script.new_eff2_num].end_work();
			main_script.new_eff2[main_script.new_eff2_num].position = position;
			main_script.new_eff2[main_script.new_eff2_num].rotation = rotation1;
			main_script.new_eff2_flw[main_script.new_eff2_num].whotarget = my_transform;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_z = -0.05f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_y = 0.1f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_x = -0.08f;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_ani_name = "eff_skill_effect0_1";
			main_script.new_eff2_ani[main_script.new_eff2_num].set_limit = 4f;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_color = "hitman";
			main_script.new_eff2_ani[main_script.new_eff2_num].im_ready = false;
			main_script.new_eff2_ani[main_script.new_eff2_num].im_work = true;
			if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
			{
				main_script.new_eff2_num = 0;
			}
			else
			{
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
		}
		else if (eff_num == 5)
		{
			while (main_script.new_eff2_lock[main_script.new_eff2_num])
			{
				if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
				{
					main_script.new_eff2_num = 0;
					continue;
				}
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
			main_script.new_eff2_ani[main_script.new_eff2_num].end_work();
			main_script.new_eff2[main_script.new_eff2_num].position = position;
			main_script.new_eff2[main_script.new_eff2_num].rotation = rotation1;
			main_script.new_eff2_flw[main_script.new_eff2_num].whotarget = my_transform;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_z = -0.05f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_y = 0.05f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_x = 0.05f;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_ani_name = "eff_skill_effect0_1";
			main_script.new_eff2_ani[main_script.new_eff2_num].set_limit = 4f;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_color = "hitman";
			main_script.new_eff2_ani[main_script.new_eff2_num].im_ready = false;
			main_script.new_eff2_ani[main_script.new_eff2_num].im_work = true;
			if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
			{
				main_script.new_eff2_num = 0;
			}
			else
			{
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
		}
		else if (eff_num == 9)
		{
			while (main_script.new_eff2_lock[main_script.new_eff2_num])
			{
				if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
				{
					main_script.new_eff2_num = 0;
					continue;
				}
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
			main_script.new_eff2_ani[main_script.new_eff2_num].end_work();
			main_script.new_eff2_flw[main_script.new_eff2_num].whotarget = my_transform;
			main_script.new_eff2[main_script.new_eff2_num].position = position;
			main_script.new_eff2[main_script.new_eff2_num].rotation = rotation1;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_z = -0.05f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_y = 0.4f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_x = 0;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_ani_name = "eff_skill_effect0_3";
			main_script.new_eff2_ani[main_script.new_eff2_num].set_limit = 4f;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_color = "hitman";
			main_script.new_eff2_ani[main_script.new_eff2_num].im_ready = false;
			main_script.new_eff2_ani[main_script.new_eff2_num].im_work = true;
			if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
			{
				main_script.new_eff2_num = 0;
			}
			else
			{
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
		}
		else if (eff_num == 10)
		{
			while (main_script.new_eff2_lock[main_script.new_eff2_num])
			{
				if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
				{
					main_script.new_eff2_num = 0;
					continue;
				}
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
			main_script.new_eff2_ani[main_script.new_eff2_num].end_work();
			main_script.new_eff2[main_script.new_eff2_num].position = position;
			main_script.new_eff2[main_script.new_eff2_num].rotation = rotation1;
			main_script.new_eff2_flw[main_script.new_eff2_num].whotarget = my_transform;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_z = -0.05f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_y = 0.4f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_x = 0;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_ani_name = "eff_skill_effect0_3";
			main_script.new_eff2_ani[main_script.new_eff2_num].set_limit = 4f;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_color = "hitman";
			main_script.new_eff2_ani[main_script.new_eff2_num].im_ready = false;
			main_script.new_eff2_ani[main_script.new_eff2_num].im_work = true;
			if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
			{
				main_script.new_eff2_num = 0;
			}
			else
			{
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
		}
		else if (eff_num == 21)
		{
			while (main_script.new_eff2_lock[main_script.new_eff2_num])
			{
				if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
				{
					main_script.new_eff2_num = 0;
					continue;
				}
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
			main_script.new_eff2_ani[main_script.new_eff2_num].end_work();
			main_script.new_eff2[main_script.new_eff2_num].position = position;
			main_script.new_eff2[main_script.new_eff2_num].rotation = rotation1;
			main_script.new_eff2_flw[main_script.new_eff2_num].whotarget = my_transform;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_z = 0.05f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_y = 0.4f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_x = 0;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_ani_name = "eff_skill_effect1_1";
			main_script.new_eff2_ani[main_script.new_eff2_num].set_limit = 4f;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_color = "hitman";
			main_script.new_eff2_ani[main_script.new_eff2_num].im_ready = false;
			main_script.new_eff2_ani[main_script.new_eff2_num].im_work = true;
			if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
			{
				main_script.new_eff2_num = 0;
			}
			else
			{
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
		}
		else if (eff_num == 22)
		{
			while (main_script.new_eff2_lock[main_script.new_eff2_num])
			{
				if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
				{
					main_script.new_eff2_num = 0;
					continue;
				}
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
			main_script.new_eff2_ani[main_script.new_eff2_num].end_work();
			main_script.new_eff2[main_script.new_eff2_num].position = position;
			main_script.new_eff2[main_script.new_eff2_num].rotation = rotation1;
			main_script.new_eff2_flw[main_script.new_eff2_num].whotarget = my_transform;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_z = 0.05f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_y = 0.4f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_x = 0;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_ani_name = "eff_skill_effect2_1";
			main_script.new_eff2_ani[main_script.new_eff2_num].set_limit = 4f;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_color = "hitman";
			main_script.new_eff2_ani[main_script.new_eff2_num].im_ready = false;
			main_script.new_eff2_ani[main_script.new_eff2_num].im_work = true;
			if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
			{
				main_script.new_eff2_num = 0;
			}
			else
			{
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
		}
		else if (eff_num == 221)
		{
			while (main_script.new_eff2_lock[main_script.new_eff2_num])
			{
				if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
				{
					main_script.new_eff2_num = 0;
					continue;
				}
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
			main_script.new_eff2_ani[main_script.new_eff2_num].end_work();
			main_script.new_eff2[main_script.new_eff2_num].position = position;
			main_script.new_eff2[main_script.new_eff2_num].rotation = rotation1;
			main_script.new_eff2_flw[main_script.new_eff2_num].whotarget = my_transform;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_z = 0.05f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_y = 0.4f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_x = 0;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_ani_name = "eff_skill_effect2_2";
			main_script.new_eff2_ani[main_script.new_eff2_num].set_limit = 4f;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_color = "hitman";
			main_script.new_eff2_ani[main_script.new_eff2_num].im_ready = false;
			main_script.new_eff2_ani[main_script.new_eff2_num].im_work = true;
			if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
			{
				main_script.new_eff2_num = 0;
			}
			else
			{
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
		}
		else if (eff_num == 222)
		{
			while (main_script.new_eff2_lock[main_script.new_eff2_num])
			{
				if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
				{
					main_script.new_eff2_num = 0;
					continue;
				}
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
			main_script.new_eff2_ani[main_script.new_eff2_num].end_work();
			main_script.new_eff2[main_script.new_eff2_num].position = position;
			main_script.new_eff2[main_script.new_eff2_num].rotation = rotation1;
			main_script.new_eff2_flw[main_script.new_eff2_num].whotarget = my_transform;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_z = 0.05f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_y = 0.4f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_x = 0;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_ani_name = "eff_skill_effect2_3";
			main_script.new_eff2_ani[main_script.new_eff2_num].set_limit = 4f;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_color = "hitman";
			main_script.new_eff2_ani[main_script.new_eff2_num].im_ready = false;
			main_script.new_eff2_ani[main_script.new_eff2_num].im_work = true;
			if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
			{
				main_script.new_eff2_num = 0;
			}
			else
			{
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
		}
		else if (eff_num == 23)
		{
			while (main_script.new_eff2_lock[main_script.new_eff2_num])
			{
				if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
				{
					main_script.new_eff2_num = 0;
					continue;
				}
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
			main_script.new_eff2_ani[main_script.new_eff2_num].end_work();
			main_script.new_eff2[main_script.new_eff2_num].position = position;
			// The 23-series starts from the neutral rotation and turns 90 degrees about y and z,
			// so it ignores the facing rotation computed above.
			main_script.new_eff2[main_script.new_eff2_num].rotation = rot_n;
			main_script.new_eff2[main_script.new_eff2_num].Rotate(0, 90, 90);
			main_script.new_eff2_flw[main_script.new_eff2_num].whotarget = my_transform;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_z = 0.05f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_y = 0.35f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_x = 0;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_ani_name = "eff_skill_effect3_1";
			main_script.new_eff2_ani[main_script.new_eff2_num].set_limit = 4f;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_color = "hitman";
			main_script.new_eff2_ani[main_script.new_eff2_num].im_ready = false;
			main_script.new_eff2_ani[main_script.new_eff2_num].im_work = true;
			if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
			{
				main_script.new_eff2_num = 0;
			}
			else
			{
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
		}
		else if (eff_num == 24)
		{
			while (main_script.new_eff2_lock[main_script.new_eff2_num])
			{
				if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
				{
					main_script.new_eff2_num = 0;
					continue;
				}
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
			main_script.new_eff2_ani[main_script.new_eff2_num].end_work();
			main_script.new_eff2[main_script.new_eff2_num].position = position;
			// Integer Range(0, 360) gives 0 to 359 degrees of random tilt before the fixed 90, 90
			// turn.
			int yNum;
			yNum = UnityEngine.Random.Range(0, 360);
			main_script.new_eff2[main_script.new_eff2_num].rotation = rot_n;
			main_script.new_eff2[main_script.new_eff2_num].Rotate(yNum, 90, 90);
			main_script.new_eff2_flw[main_script.new_eff2_num].whotarget = my_transform;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_z = 0.05f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_y = 0.35f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_x = 0;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_ani_name = "eff_skill_effect3_2";
			main_script.new_eff2_ani[main_script.new_eff2_num].set_limit = 4f;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_color = "hitman";
			main_script.new_eff2_ani[main_script.new_eff2_num].im_ready = false;
			main_script.new_eff2_ani[main_script.new_eff2_num].im_work = true;
			if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
			{
				main_script.new_eff2_num = 0;
			}
			else
			{
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
		}
		else if (eff_num == 25)
		{
			while (main_script.new_eff2_lock[main_script.new_eff2_num])
			{
				if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
				{
					main_script.new_eff2_num = 0;
					continue;
				}
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
			main_script.new_eff2_ani[main_script.new_eff2_num].end_work();
			main_script.new_eff2[main_script.new_eff2_num].position = position;
			int yNum;
			// The tilt is +45 or -45 by facing; the height is random between 0.9 and 1.15, since
			// float bounds are inclusive.
			if (right)
			{
				yNum = 45;
			}
			else
			{
				yNum = -45;
			}
			main_script.new_eff2[main_script.new_eff2_num].rotation = rot_n;
			main_script.new_eff2[main_script.new_eff2_num].Rotate(yNum, 90, 90);
			main_script.new_eff2_flw[main_script.new_eff2_num].whotarget = my_transform;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_z = 0.05f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_y = UnityEngine.Random.Range(0.9f, 1.15f);
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_x = 0;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_ani_name = "eff_skill_effect3_2";
			main_script.new_eff2_ani[main_script.new_eff2_num].set_limit = 4f;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_color = "hitman";
			main_script.new_eff2_ani[main_script.new_eff2_num].im_ready = false;
			main_script.new_eff2_ani[main_script.new_eff2_num].im_work = true;
			if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
			{
				main_script.new_eff2_num = 0;
			}
			else
			{
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
		}
		else if (eff_num == 251)
		{
			while (main_script.new_eff2_lock[main_script.new_eff2_num])
			{
				if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
				{
					main_script.new_eff2_num = 0;
					continue;
				}
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
			main_script.new_eff2_ani[main_script.new_eff2_num].end_work();
			main_script.new_eff2[main_script.new_eff2_num].position = position;
			int yNum;
			if (right)
			{
				yNum = 45;
			}
			else
			{
				yNum = -45;
			}
			main_script.new_eff2[main_script.new_eff2_num].rotation = rot_n;
			main_script.new_eff2[main_script.new_eff2_num].Rotate(yNum, 90, 90);
			main_script.new_eff2_flw[main_script.new_eff2_num].whotarget = my_transform;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_z = 0.05f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_y = UnityEngine.Random.Range(0.7f, 0.95f);
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_x = 0;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_ani_name = "eff_skill_effect3_2";
			main_script.new_eff2_ani[main_script.new_eff2_num].set_limit = 4f;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_color = "hitman";
			main_script.new_eff2_ani[main_script.new_eff2_num].im_ready = false;
			main_script.new_eff2_ani[main_script.new_eff2_num].im_work = true;
			if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
			{
				main_script.new_eff2_num = 0;
			}
			else
			{
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
		}
		else if (eff_num == 26)
		{
			while (main_script.new_eff2_lock[main_script.new_eff2_num])
			{
				if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
				{
					main_script.new_eff2_num = 0;
					continue;
				}
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
			main_script.new_eff2_ani[main_script.new_eff2_num].end_work();
			main_script.new_eff2[main_script.new_eff2_num].position = position;
			int yNum;
			// Integer Range(-2, 2) returns -2 to 1, a tilt of a degree or two either way.
			yNum = UnityEngine.Random.Range(-2, 2);
			main_script.new_eff2[main_script.new_eff2_num].rotation = rot_n;
			main_script.new_eff2[main_script.new_eff2_num].Rotate(yNum, 90, 90);
			main_script.new_eff2_flw[main_script.new_eff2_num].whotarget = my_transform;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_z = 0.05f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_y = UnityEngine.Random.Range(0.11f, 0.53f);
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_x = 0;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_ani_name = "eff_skill_effect3_3";
			main_script.new_eff2_ani[main_script.new_eff2_num].set_limit = 4f;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_color = "hitman";
			main_script.new_eff2_ani[main_script.new_eff2_num].im_ready = false;
			main_script.new_eff2_ani[main_script.new_eff2_num].im_work = true;
			if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
			{
				main_script.new_eff2_num = 0;
			}
			else
			{
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
		}
		else if (eff_num == 261)
		{
			while (main_script.new_eff2_lock[main_script.new_eff2_num])
			{
				if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
				{
					main_script.new_eff2_num = 0;
					continue;
				}
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
			main_script.new_eff2_ani[main_script.new_eff2_num].end_work();
			main_script.new_eff2[main_script.new_eff2_num].position = position;
			int yNum;
			// Integer Range(-1, 1) returns -1 or 0.
			yNum = UnityEngine.Random.Range(-1, 1);
			main_script.new_eff2[main_script.new_eff2_num].rotation = rot_n;
			main_script.new_eff2[main_script.new_eff2_num].Rotate(yNum, 90, 90);
			main_script.new_eff2_flw[main_script.new_eff2_num].whotarget = my_transform;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_z = 0.05f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_y = UnityEngine.Random.Range(0.36f, 0.41f);
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_x = 0;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_ani_name = "eff_skill_effect3_3";
			main_script.new_eff2_ani[main_script.new_eff2_num].set_limit = 4f;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_color = "hitman";
			main_script.new_eff2_ani[main_script.new_eff2_num].im_ready = false;
			main_script.new_eff2_ani[main_script.new_eff2_num].im_work = true;
			if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
			{
				main_script.new_eff2_num = 0;
			}
			else
			{
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
		}
		else if (eff_num == 262)
		{
			while (main_script.new_eff2_lock[main_script.new_eff2_num])
			{
				if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
				{
					main_script.new_eff2_num = 0;
					continue;
				}
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
			main_script.new_eff2_ani[main_script.new_eff2_num].end_work();
			main_script.new_eff2[main_script.new_eff2_num].position = position;
			int yNum;
			yNum = UnityEngine.Random.Range(-1, 1);
			main_script.new_eff2[main_script.new_eff2_num].rotation = rot_n;
			main_script.new_eff2[main_script.new_eff2_num].Rotate(yNum, 90, 90);
			main_script.new_eff2_flw[main_script.new_eff2_num].whotarget = my_transform;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_z = 0.05f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_y = UnityEngine.Random.Range(0.35f, 0.37f);
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_x = 0;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_ani_name = "eff_skill_effect3_3";
			main_script.new_eff2_ani[main_script.new_eff2_num].set_limit = 4f;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_color = "hitman";
			main_script.new_eff2_ani[main_script.new_eff2_num].im_ready = false;
			main_script.new_eff2_ani[main_script.new_eff2_num].im_work = true;
			if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
			{
				main_script.new_eff2_num = 0;
			}
			else
			{
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
		}
		else if (eff_num == 263)
		{
			while (main_script.new_eff2_lock[main_script.new_eff2_num])
			{
				if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
				{
					main_script.new_eff2_num = 0;
					continue;
				}
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
			main_script.new_eff2_ani[main_script.new_eff2_num].end_work();
			main_script.new_eff2[main_script.new_eff2_num].position = position;
			main_script.new_eff2[main_script.new_eff2_num].rotation = rot_n;
			main_script.new_eff2[main_script.new_eff2_num].Rotate(0, 90, 90);
			main_script.new_eff2_flw[main_script.new_eff2_num].whotarget = my_transform;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_z = 0.05f;
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_y = UnityEngine.Random.Range(0.26f, 0.51f);
			main_script.new_eff2_flw[main_script.new_eff2_num].eff_p_x = 0;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_ani_name = "eff_skill_effect3_2";
			main_script.new_eff2_ani[main_script.new_eff2_num].set_limit = 4f;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_color = "hitman";
			main_script.new_eff2_ani[main_script.new_eff2_num].im_ready = false;
			main_script.new_eff2_ani[main_script.new_eff2_num].im_work = true;
			if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
			{
				main_script.new_eff2_num = 0;
			}
			else
			{
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
		}
		else if (eff_num == 27)
		{
			// Only above level 4: a new skill_effect[4] instance 0.05 further in z, created with
			// Instantiate instead of taken from a pool.
			if (pow_LV > 4)
			{
				position.z += 0.05f;
				Transform eff4;
				eff4 = Instantiate(skill_effect[4], position, rotation1) as Transform;
			}
		}
		else if (eff_num == 28)
		{
			// 28 and 29 sit 0.35 up and 0.01 lower in z with set_limit 0.2 and no follow target,
			// so they stay where they appear.
			position.y += 0.35f;
			position.z -= 0.01f;
			while (main_script.new_eff2_lock[main_script.new_eff2_num])
			{
				if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
				{
					main_script.new_eff2_num = 0;
					continue;
				}
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
			main_script.new_eff2_ani[main_script.new_eff2_num].end_work();
			main_script.new_eff2[main_script.new_eff2_num].position = position;
			main_script.new_eff2[main_script.new_eff2_num].rotation = rotation1;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_ani_name = "eff_speed_boom";
			main_script.new_eff2_ani[main_script.new_eff2_num].set_limit = 0.2f;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_color = "hitman";
			main_script.new_eff2_ani[main_script.new_eff2_num].im_ready = false;
			main_script.new_eff2_ani[main_script.new_eff2_num].im_work = true;
			if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
			{
				main_script.new_eff2_num = 0;
			}
			else
			{
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
		}
		else if (eff_num == 29)
		{
			position.y += 0.35f;
			position.z -= 0.01f;
			while (main_script.new_eff2_lock[main_script.new_eff2_num])
			{
				if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
				{
					main_script.new_eff2_num = 0;
					continue;
				}
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
			main_script.new_eff2_ani[main_script.new_eff2_num].end_work();
			main_script.new_eff2[main_script.new_eff2_num].position = position;
			// 29 uses the 23-series rotation instead of the facing one.
			main_script.new_eff2[main_script.new_eff2_num].rotation = rot_n;
			main_script.new_eff2[main_script.new_eff2_num].Rotate(0, 90, 90);
			main_script.new_eff2_ani[main_script.new_eff2_num].now_ani_name = "eff_speed_boom";
			main_script.new_eff2_ani[main_script.new_eff2_num].set_limit = 0.2f;
			main_script.new_eff2_ani[main_script.new_eff2_num].now_color = "hitman";
			main_script.new_eff2_ani[main_script.new_eff2_num].im_ready = false;
			main_script.new_eff2_ani[main_script.new_eff2_num].im_work = true;
			if (main_script.new_eff2_num == main_script.new_eff2_max - 1)
			{
				main_script.new_eff2_num = 0;
			}
			else
			{
				main_script.new_eff2_num = main_script.new_eff2_num + 1;
			}
		}
		else if (eff_num == 501)
		{
			// 501 is the only code using new_eff3; its slot stays 0.8 above the player through the
			// follow settings.
			while (main_script.new_eff3_lock[main_script.new_eff3_num])
			{
				if (main_script.new_eff3_num == main_script.new_eff3_max - 1)
				{
					main_script.new_eff3_num = 0;
					continue;
				}
				main_script.new_eff3_num = main_script.new_eff3_num + 1;
			}
			main_script.new_eff3_ani[main_script.new_eff3_num].end_work();
			main_script.new_eff3[main_script.new_eff3_num].position = position;
			main_script.new_eff3[main_script.new_eff3_num].rotation = rotation1;
			main_script.new_eff3_flw[main_script.new_eff3_num].whotarget = my_transform;
			main_script.new_eff3_flw[main_script.new_eff3_num].eff_p_z = -0.05f;
			main_script.new_eff3_flw[main_script.new_eff3_num].eff_p_y = 0.8f;
			main_script.new_eff3_flw[main_script.new_eff3_num].eff_p_x = 0;
			main_script.new_eff3_ani[main_script.new_eff3_num].now_ani_name = "eff_levalup";
			main_script.new_eff3_ani[main_script.new_eff3_num].set_limit = 4f;
			main_script.new_eff3_ani[main_script.new_eff3_num].now_color = "hitman";
			main_script.new_eff3_ani[main_script.new_eff3_num].im_ready = false;
			main_script.new_eff3_ani[main_script.new_eff3_num].im_work = true;
			if (main_script.new_eff3_num == main_script.new_eff3_max - 1)
			{
				main_script.new_eff3_num = 0;
			}
			else
			{
				main_script.new_eff3_num = main_script.new_eff3_num + 1;
			}
		}
	}

	//색상 변경 함수들-------------------------------------------------------------------------------------------------------------
	public virtual void change_color (string col_data) {
		// Sets the body material's _Color to a named tint; unknown names leave it unchanged.
		// "nomal" is the same 0.5 grey that drop_bullet1 uses when resetting a pooled material.
		if (col_data == "blue")
		{	
			myMaterial.SetColor("_Color", new Color( 0, 0.373f, 1, 1 ));
		}
		else if (col_data == "red")
		{
			myMaterial.SetColor("_Color", new Color( 1, 0.05f, 0.05f, 1 ));
		}
		else if (col_data == "dark1")
		{
			myMaterial.SetColor("_Color", new Color( 0.35f, 0.35f, 0.35f, 1 ));
		}
		else if (col_data == "dark2")
		{
			myMaterial.SetColor("_Color", new Color( 0.2f, 0.2f, 0.2f, 1 ));
		}
		else if (col_data == "dark3")
		{
			myMaterial.SetColor("_Color", new Color( 0.05f, 0.05f, 0.05f, 1 ));
		}
		else if (col_data == "dark4")
		{
			myMaterial.SetColor("_Color", new Color( 0f, 0f, 0f, 1 ));
		}
		else if (col_data == "nomal")
		{
			myMaterial.SetColor("_Color", new Color( 0.5f, 0.5f, 0.5f, 1 ));
		}
	}
	/// <summary>
	/// Poses the two gun sprites for a named pose. It makes sure both materials use my_gun_img,
	/// places each mover at a fixed local offset and angle starting from rot_n, sets the quad scale
	/// and texture window, and enables both renderers. Unknown modes change nothing, so the
	/// previous pose and visibility remain.
	/// </summary>
	public virtual void gun_changer (string mode) {
		float spt;
		float spt2;
		// spt and spt2 put the guns 0.01 apart on opposite sides in z and swap when facing
		// changes.
		if (main_script.showright)
		{
			spt = 0.01f;
			spt2 = -0.01f;
		}
		else
		{
			spt = -0.01f;
			spt2 = 0.01f;
		}
		switch (mode)
		{
			case "gun1_1":
				// A texture is assigned only when either gun currently shows something other than
				// my_gun_img.
				if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
				{
					my_gun1_Material.mainTexture = my_gun_img;
					my_gun2_Material.mainTexture = my_gun_img;
				}
				my_gun1_mover.localPosition = new Vector3( -0.09185487f, 0.07568774f, spt );
				my_gun1_mover.localRotation = rot_n;
				my_gun1.localScale = new Vector3( 0.056f, 1, 0.028f );
				// Texture windows on my_gun_img: scale (0.5, 0.5) with offset (0, 0.5) shows the
				// top-left quarter, while (0.25, 0.5) with (0.5, 0.5) shows a top cell one quarter
				// wide. The quad's x scale doubles, 0.056 against 0.028, when the window is twice
				// as wide, which keeps the aspect.
				my_gun1_Material.mainTextureScale = new Vector2( 0.5f, 0.5f );
				my_gun1_Material.mainTextureOffset = new Vector2( 0f, 0.5f );
				my_gun2_mover.localPosition = new Vector3( -0.2022393f, 0.06993735f, spt2 );
				my_gun2_mover.localRotation = rot_n;
				my_gun2.localScale = new Vector3( 0.054f, 1, 0.027f );
				my_gun2_Material.mainTextureScale = new Vector2( 0.5f, 0.5f );
				my_gun2_Material.mainTextureOffset = new Vector2( 0f, 0.5f );
				my_gun1_Renderer.enabled = true;
				my_gun2_Renderer.enabled = true;
				break;
			case "gun1_2":
				if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
				{
					my_gun1_Material.mainTexture = my_gun_img;
					my_gun2_Material.mainTexture = my_gun_img;
				}
				my_gun1_mover.localPosition = new Vector3( -0.09185487f, 0.07568774f, spt );
				my_gun1_mover.localRotation = rot_n;
				my_gun1.localScale = new Vector3( 0.028f, 1, 0.028f );
				my_gun1_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun1_Material.mainTextureOffset = new Vector2( 0.5f, 0.5f );
				my_gun2_mover.localPosition = new Vector3( -0.2022393f, 0.06993735f, spt2 );
				my_gun2_mover.localRotation = rot_n;
				my_gun2.localScale = new Vector3( 0.027f, 1, 0.027f);
				my_gun2_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun2_Material.mainTextureOffset = new Vector2( 0.5f, 0.5f );
				my_gun1_Renderer.enabled = true;
				my_gun2_Renderer.enabled = true;
				break;
			case "gun1_3":
				if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
				{
					my_gun1_Material.mainTexture = my_gun_img;
					my_gun2_Material.mainTexture = my_gun_img;
				}
				my_gun1_mover.localPosition = new Vector3( -0.08762258f, 0.002965063f, spt );
				my_gun1_mover.localRotation = rot_n;
				// The extra z rotation is added after resetting to rot_n, so poses never
				// accumulate angles from earlier frames.
				my_gun1_mover.Rotate(0, 0, 10);
				my_gun1.localScale = new Vector3( 0.028f, 1, 0.028f );
				my_gun1_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun1_Material.mainTextureOffset = new Vector2( 0.5f, 0.5f );
				my_gun2_mover.localPosition = new Vector3( -0.2103247f, 0.01525128f, spt2 );
				my_gun2_mover.localRotation = rot_n;
				my_gun2_mover.Rotate(0, 0, 10);
				my_gun2.localScale = new Vector3( 0.027f, 1, 0.027f );
				my_gun2_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun2_Material.mainTextureOffset = new Vector2( 0.5f, 0.5f );
				my_gun1_Renderer.enabled = true;
				my_gun2_Renderer.enabled = true;
				break;
			case "gun1_4":
				if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
				{
					my_gun1_Material.mainTexture = my_gun_img;
					my_gun2_Material.mainTexture = my_gun_img;
				}
				my_gun1_mover.localPosition = new Vector3( -0.07975239f, -0.05722407f, spt );
				my_gun1_mover.localRotation = rot_n;
				my_gun1_mover.Rotate(0, 0, 30);
				my_gun1.localScale = new Vector3( 0.028f, 1, 0.028f );
				my_gun1_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun1_Material.mainTextureOffset = new Vector2( 0.5f, 0.5f );
				my_gun2_mover.localPosition = new Vector3( -0.2095956f, -0.005494922f, spt2 );
				my_gun2_mover.localRotation = rot_n;
				my_gun2_mover.Rotate(0, 0, 10);
				my_gun2.localScale = new Vector3( 0.027f, 1, 0.027f );
				my_gun2_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun2_Material.mainTextureOffset = new Vector2( 0.5f, 0.5f );
				my_gun1_Renderer.enabled = true;
				my_gun2_Renderer.enabled = true;
				break;
			case "gun1_5":
				if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
				{
					my_gun1_Material.mainTexture = my_gun_img;
					my_gun2_Material.mainTexture = my_gun_img;
				}
				my_gun1_mover.localPosition = new Vector3( -0.06387275f, -0.09847498f, spt );
				my_gun1_mover.localRotation = rot_n;
				my_gun1_mover.Rotate(0, 0, 40);
				my_gun1.localScale = new Vector3( 0.028f, 1, 0.028f );
				my_gun1_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun1_Material.mainTextureOffset = new Vector2( 0.5f, 0.5f );
				my_gun2_mover.localPosition = new Vector3( -0.2049431f, -0.02721789f, spt2 );
				my_gun2_mover.localRotation = rot_n;
				my_gun2_mover.Rotate(0, 0, 15);
				my_gun2.localScale = new Vector3( 0.027f, 1, 0.027f );
				my_gun2_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun2_Material.mainTextureOffset = new Vector2( 0.5f, 0.5f );
				my_gun1_Renderer.enabled = true;
				my_gun2_Renderer.enabled = true;
				break;
			case "gun1_6":
				if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
				{
					my_gun1_Material.mainTexture = my_gun_img;
					my_gun2_Material.mainTexture = my_gun_img;
				}
				my_gun1_mover.localPosition = new Vector3( -0.04599804f, -0.1526811f, spt );
				my_gun1_mover.localRotation = rot_n;
				my_gun1_mover.Rotate(0, 0, 55);
				my_gun1.localScale = new Vector3( 0.028f, 1, 0.028f );
				my_gun1_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun1_Material.mainTextureOffset = new Vector2( 0.5f, 0.5f );
				my_gun2_mover.localPosition = new Vector3( -0.2159342f, -0.07680669f, spt2 );
				my_gun2_mover.localRotation = rot_n;
				my_gun2_mover.Rotate(0, 0, 30);
				my_gun2.localScale = new Vector3( 0.027f, 1, 0.027f );
				my_gun2_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun2_Material.mainTextureOffset = new Vector2( 0.5f, 0.5f );
				my_gun1_Renderer.enabled = true;
				my_gun2_Renderer.enabled = true;
				break;
			case "gun1_7":
				if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
				{
					my_gun1_Material.mainTexture = my_gun_img;
					my_gun2_Material.mainTexture = my_gun_img;
				}
				my_gun1_mover.localPosition = new Vector3( -0.01833958f, -0.1736844f, spt );
				my_gun1_mover.localRotation = rot_n;
				my_gun1_mover.Rotate(0, 0, 60);
				my_gun1.localScale = new Vector3( 0.028f, 1, 0.028f );
				my_gun1_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun1_Material.mainTextureOffset = new Vector2( 0.5f, 0.5f );
				my_gun2_mover.localPosition = new Vector3( -0.2034602f, -0.1020765f, spt2 );
				my_gun2_mover.localRotation = rot_n;
				my_gun2_mover.Rotate(0, 0, 40);
				my_gun2.localScale = new Vector3( 0.027f, 1, 0.027f );
				my_gun2_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun2_Material.mainTextureOffset = new Vector2( 0.5f, 0.5f );
				my_gun1_Renderer.enabled = true;
				my_gun2_Renderer.enabled = true;
				break;
			case "gun1_8":
				if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
				{
					my_gun1_Material.mainTexture = my_gun_img;
					my_gun2_Material.mainTexture = my_gun_img;
				}
				my_gun1_mover.localPosition = new Vector3( 0.0303021f, -0.2109576f, spt );
				my_gun1_mover.localRotation = rot_n;
				my_gun1_mover.Rotate(0, 0, 77);
				my_gun1.localScale = new Vector3( 0.028f, 1, 0.028f );
				my_gun1_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun1_Material.mainTextureOffset = new Vector2( 0.5f, 0.5f );
				my_gun2_mover.localPosition = new Vector3( -0.1926655f, -0.1270617f, spt2 );
				my_gun2_mover.localRotation = rot_n;
				my_gun2_mover.Rotate(0, 0, 40);
				my_gun2.localScale = new Vector3( 0.027f, 1, 0.027f );
				my_gun2_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun2_Material.mainTextureOffset = new Vector2( 0.5f, 0.5f );
				my_gun1_Renderer.enabled = true;
				my_gun2_Renderer.enabled = true;
				break;
			case "gun2_1":
				if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
				{
					my_gun1_Material.mainTexture = my_gun_img;
					my_gun2_Material.mainTexture = my_gun_img;
				}
				my_gun1_mover.localPosition = new Vector3( -0.0889978f, -0.06429946f, spt );
				my_gun1_mover.localRotation = rot_n;
				my_gun1_mover.Rotate(0, 0, 35);
				my_gun1.localScale = new Vector3( 0.028f, 1, 0.028f);
				my_gun1_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun1_Material.mainTextureOffset = new Vector2( 0.5f, 0.5f );
				my_gun2_mover.localPosition = new Vector3( -0.215105f, -0.03140229f, spt2 );
				my_gun2_mover.localRotation = rot_n;
				my_gun2_mover.Rotate(0, 0, 33);
				my_gun2.localScale = new Vector3( 0.027f, 1, 0.027f);
				my_gun2_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun2_Material.mainTextureOffset = new Vector2( 0.5f, 0.5f );
				my_gun1_Renderer.enabled = true;
				my_gun2_Renderer.enabled = true;
				break;
			case "gun2_2":
				if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
				{
					my_gun1_Material.mainTexture = my_gun_img;
					my_gun2_Material.mainTexture = my_gun_img;
				}
				my_gun1_mover.localPosition = new Vector3( -0.1745405f, -0.1076534f, spt );
				my_gun1_mover.localRotation = rot_n;
				my_gun1_mover.Rotate(0, 0, 30);
				my_gun1.localScale = new Vector3( 0.056f, 1, 0.028f );
				my_gun1_Material.mainTextureScale = new Vector2( 0.5f, 0.5f );
				my_gun1_Material.mainTextureOffset = new Vector2( 0f, 0f );
				my_gun2_mover.localPosition = new Vector3( -0.1761279f, -0.0223667f, spt2 );
				my_gun2_mover.localRotation = rot_n;
				my_gun2_mover.Rotate(0, 0, 20);
				my_gun2.localScale = new Vector3( 0.027f, 1, 0.027f);
				my_gun2_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun2_Material.mainTextureOffset = new Vector2( 0.5f, 0.5f );
				my_gun1_Renderer.enabled = true;
				my_gun2_Renderer.enabled = true;
				break;
			case "gun2_3":
				if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
				{
					my_gun1_Material.mainTexture = my_gun_img;
					my_gun2_Material.mainTexture = my_gun_img;
				}
				my_gun1_mover.localPosition = new Vector3( -0.07202717f, -0.07235426f, spt );
				my_gun1_mover.localRotation = rot_n;
				my_gun1_mover.Rotate(0, 0, 35);
				my_gun1.localScale = new Vector3( 0.028f, 1, 0.028f );
				my_gun1_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun1_Material.mainTextureOffset = new Vector2( 0.5f, 0.5f );
				my_gun2_mover.localPosition = new Vector3( -0.2672324f, -0.06418949f, spt2 );
				my_gun2_mover.localRotation = rot_n;
				my_gun2_mover.Rotate(0, 0, 28);
				my_gun2.localScale = new Vector3( 0.054f, 1, 0.027f );
				my_gun2_Material.mainTextureScale = new Vector2( 0.5f, 0.5f );
				my_gun2_Material.mainTextureOffset = new Vector2( 0f, 0f );
				my_gun1_Renderer.enabled = true;
				my_gun2_Renderer.enabled = true;
				break;
			case "gun3_1":
				if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
				{
					my_gun1_Material.mainTexture = my_gun_img;
					my_gun2_Material.mainTexture = my_gun_img;
				}
				my_gun1_mover.localPosition = new Vector3( -0.1418977f, -0.1461899f, spt );
				my_gun1_mover.localRotation = rot_n;
				my_gun1_mover.Rotate(0, 0, 7);
				my_gun1.localScale = new Vector3( 0.028f, 1, 0.028f );
				my_gun1_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun1_Material.mainTextureOffset = new Vector2( 0.5f, 0.5f );
				my_gun2_mover.localPosition = new Vector3( -0.1984572f, 0.01625052f, spt2 );
				my_gun2_mover.localRotation = rot_n;
				my_gun2.localScale = new Vector3( 0.027f, 1, 0.027f );
				my_gun2_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun2_Material.mainTextureOffset = new Vector2( 0.5f, 0.5f );
				my_gun1_Renderer.enabled = true;
				my_gun2_Renderer.enabled = true;
				break;
			case "gun3_2":
				if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
				{
					my_gun1_Material.mainTexture = my_gun_img;
					my_gun2_Material.mainTexture = my_gun_img;
				}
				my_gun1_mover.localPosition = new Vector3( -0.2602611f, -0.1006272f, spt );
				my_gun1_mover.localRotation = rot_n;
				my_gun1.localScale = new Vector3( 0.056f, 1, 0.028f );
				my_gun1_Material.mainTextureScale = new Vector2( 0.5f, 0.5f );
				my_gun1_Material.mainTextureOffset = new Vector2( 0f, 0f );
				my_gun2_mover.localPosition = new Vector3( -0.1984572f, 0.01625052f, spt2 );
				my_gun2_mover.localRotation = rot_n;
				my_gun2.localScale = new Vector3( 0.027f, 1, 0.027f );
				my_gun2_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun2_Material.mainTextureOffset = new Vector2( 0.5f, 0.5f );
				my_gun1_Renderer.enabled = true;
				my_gun2_Renderer.enabled = true;
				break;
			case "gun3_3":
				if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
				{
					my_gun1_Material.mainTexture = my_gun_img;
					my_gun2_Material.mainTexture = my_gun_img;
				}
				my_gun1_mover.localPosition = new Vector3( -0.1418977f, -0.1461899f, spt );
				my_gun1_mover.localRotation = rot_n;
				my_gun1_mover.Rotate(0, 0, 7);
				my_gun1.localScale = new Vector3( 0.028f, 1, 0.028f );
				my_gun1_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun1_Material.mainTextureOffset = new Vector2( 0.5f, 0.5f );
				my_gun2_mover.localPosition = new Vector3( -0.2731991f, 0.06879672f, spt2 );
				my_gun2_mover.localRotation = rot_n;
				my_gun2_mover.Rotate(0, 0, -10);
				my_gun2.localScale = new Vector3( 0.054f, 1, 0.027f );
				my_gun2_Material.mainTextureScale = new Vector2( 0.5f, 0.5f );
				my_gun2_Material.mainTextureOffset = new Vector2( 0, 0 );
				my_gun1_Renderer.enabled = true;
				my_gun2_Renderer.enabled = true;
				break;
			case "gun4_0":
				if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
				{
					my_gun1_Material.mainTexture = my_gun_img;
					my_gun2_Material.mainTexture = my_gun_img;
				}
				my_gun1_mover.localPosition = new Vector3( 0.02414471f, -0.2072081f, spt );
				my_gun1_mover.localRotation = rot_n;
				my_gun1_mover.Rotate(0, 0, 75);
				my_gun1.localScale = new Vector3( 0.028f, 1, 0.028f );
				my_gun1_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun1_Material.mainTextureOffset = new Vector2( 0.5f, 0.5f );
				my_gun2_mover.localPosition = new Vector3( -0.1914605f, -0.1259813f, spt2 );
				my_gun2_mover.localRotation = rot_n;
				my_gun2_mover.Rotate(0, 0, 45);
				my_gun2.localScale = new Vector3( 0.027f, 1, 0.027f );
				my_gun2_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun2_Material.mainTextureOffset = new Vector2( 0.5f, 0.5f );
				my_gun1_Renderer.enabled = true;
				my_gun2_Renderer.enabled = true;
				break;
			case "gun4_00":
				if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
				{
					my_gun1_Material.mainTexture = my_gun_img;
					my_gun2_Material.mainTexture = my_gun_img;
				}
				my_gun1_mover.localPosition = new Vector3( -0.13995f, -0.191945f, spt );
				my_gun1_mover.localRotation = rot_n;
				my_gun1_mover.Rotate(0, 0, 240 );
				// Negative x scale mirrors the sprite horizontally; gun2's negative x and z flip
				// it on both axes. In this pose both movers use spt, so the two guns share one
				// depth.
				my_gun1.localScale = new Vector3( -0.028f, 1, 0.028f );
				my_gun1_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun1_Material.mainTextureOffset = new Vector2( 0.5f, 0.5f );
				my_gun2_mover.localPosition = new Vector3( 0.1134241f, -0.1968716f, spt );
				my_gun2_mover.localRotation = rot_n;
				my_gun2_mover.Rotate(0, 0, 280);
				my_gun2.localScale = new Vector3( -0.028f, 1, -0.028f );
				my_gun2_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun2_Material.mainTextureOffset = new Vector2( 0.5f, 0.5f );
				my_gun1_Renderer.enabled = true;
				my_gun2_Renderer.enabled = true;
				break;
			case "gun4_1":
				if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
				{
					my_gun1_Material.mainTexture = my_gun_img;
					my_gun2_Material.mainTexture = my_gun_img;
				}
				// gun4_1 and gun4_2 place both guns on the spt2 side in z.
				my_gun1_mover.localPosition = new Vector3( -0.09562559f, -0.08469763f, spt2 );
				my_gun1_mover.localRotation = rot_n;
				my_gun1.localScale = new Vector3( 0.027f, 1, 0.027f );
				my_gun1_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun1_Material.mainTextureOffset = new Vector2( 0.5f, 0.5f );
				my_gun2_mover.localPosition = new Vector3( 0.1467607f, 0.08256358f, spt2 );
				my_gun2_mover.localRotation = rot_n;
				my_gun2.localScale = new Vector3( -0.027f, 1, -0.027f );
				my_gun2_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun2_Material.mainTextureOffset = new Vector2( 0.5f, 0.5f );
				my_gun1_Renderer.enabled = true;
				my_gun2_Renderer.enabled = true;
				break;
			case "gun4_2":
				if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
				{
					my_gun1_Material.mainTexture = my_gun_img;
					my_gun2_Material.mainTexture = my_gun_img;
				}
				my_gun1_mover.localPosition = new Vector3( -0.2028963f, -0.08469763f, spt2 );
				my_gun1_mover.localRotation = rot_n;
				my_gun1.localScale = new Vector3( 0.054f, 1, 0.027f );
				my_gun1_Material.mainTextureScale = new Vector2( 0.5f, 0.5f );
				my_gun1_Material.mainTextureOffset = new Vector2( 0, 0.5f );
				my_gun2_mover.localPosition = new Vector3( 0.2325776f, 0.08256358f, spt2 );
				my_gun2_mover.localRotation = rot_n;
				my_gun2.localScale = new Vector3( -0.054f, 1, -0.027f );
				my_gun2_Material.mainTextureScale = new Vector2( 0.5f, 0.5f );
				my_gun2_Material.mainTextureOffset = new Vector2( 0, 0.5f );
				my_gun1_Renderer.enabled = true;
				my_gun2_Renderer.enabled = true;
				break;
			case "gun4_3":
				if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
				{
					my_gun1_Material.mainTexture = my_gun_img;
					my_gun2_Material.mainTexture = my_gun_img;
				}
				my_gun1_mover.localPosition = new Vector3( -0.1465718f, -0.02743796f, spt );
				my_gun1_mover.localRotation = rot_n;
				my_gun1_mover.Rotate(0, 0, 17);
				my_gun1.localScale = new Vector3( 0.028f, 1, 0.028f );
				my_gun1_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun1_Material.mainTextureOffset = new Vector2( 0.75f, 0.5f );
				my_gun2_mover.localPosition = new Vector3( 0.1717484f, 0.133466f, spt );
				my_gun2_mover.localRotation = rot_n;
				my_gun2_mover.Rotate(0, 0, 24);
				my_gun2.localScale = new Vector3( -0.028f, 1, -0.028f);
				my_gun2_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun2_Material.mainTextureOffset = new Vector2( 0.75f, 0.5f );
				my_gun1_Renderer.enabled = true;
				my_gun2_Renderer.enabled = true;
				break;
			case "gun4_4":
				if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
				{
					my_gun1_Material.mainTexture = my_gun_img;
					my_gun2_Material.mainTexture = my_gun_img;
				}
				my_gun1_mover.localPosition = new Vector3( -0.238249f, -0.05546653f, spt );
				my_gun1_mover.localRotation = rot_n;
				my_gun1_mover.Rotate(0, 0, 17);
				my_gun1.localScale = new Vector3( 0.056f, 1, 0.028f );
				my_gun1_Material.mainTextureScale = new Vector2( 0.5f, 0.5f );
				my_gun1_Material.mainTextureOffset = new Vector2( 0.5f, 0f );
				my_gun2_mover.localPosition = new Vector3( 0.2063997f, 0.1488937f, spt );
				my_gun2_mover.localRotation = rot_n;
				my_gun2_mover.Rotate(0, 0, 24);
				my_gun2.localScale = new Vector3( -0.056f, 1, -0.028f);
				my_gun2_Material.mainTextureScale = new Vector2( 0.5f, 0.5f );
				my_gun2_Material.mainTextureOffset = new Vector2( 0.5f, 0f );
				my_gun1_Renderer.enabled = true;
				my_gun2_Renderer.enabled = true;
				break;
			case "gun4_5":
				if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
				{
					my_gun1_Material.mainTexture = my_gun_img;
					my_gun2_Material.mainTexture = my_gun_img;
				}
				my_gun1_mover.localPosition = new Vector3( -0.1524775f, 0.1516577f, spt );
				my_gun1_mover.localRotation = rot_n;
				my_gun1_mover.Rotate(0, 0, -24);
				my_gun1.localScale = new Vector3( 0.028f, 1, 0.028f );
				my_gun1_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun1_Material.mainTextureOffset = new Vector2( 0.75f, 0.5f );
				my_gun2_mover.localPosition = new Vector3( 0.1476496f, -0.04802653f, spt );
				my_gun2_mover.localRotation = rot_n;
				my_gun2_mover.Rotate(0, 0, -17);
				my_gun2.localScale = new Vector3( -0.028f, 1, -0.028f );
				my_gun2_Material.mainTextureScale = new Vector2( 0.25f, 0.5f );
				my_gun2_Material.mainTextureOffset = new Vector2( 0.75f, 0.5f );
				my_gun1_Renderer.enabled = true;
				my_gun2_Renderer.enabled = true;
				break;
			case "gun4_6":
				if (my_gun1_Material.mainTexture != my_gun_img || my_gun2_Material.mainTexture != my_gun_img)
				{
					my_gun1_Material.mainTexture = my_gun_img;
					my_gun2_Material.mainTexture = my_gun_img;
				}
				my_gun1_mover.localPosition = new Vector3( -0.2263934f, 0.1695555f, spt );
				my_gun1_mover.localRotation = rot_n;
				my_gun1_mover.Rotate(0, 0, -24);
				my_gun1.localScale = new Vector3( 0.056f, 1, 0.028f );
				my_gun1_Material.mainTextureScale = new Vector2( 0.5f, 0.5f );
				my_gun1_Material.mainTextureOffset = new Vector2( 0.5f, 0f );
				my_gun2_mover.localPosition = new Vector3( 0.207557f, -0.08921853f, spt );
				my_gun2_mover.localRotation = rot_n;
				my_gun2_mover.Rotate(0, 0, -17);
				my_gun2.localScale = new Vector3( -0.056f, 1, -0.028f );
				my_gun2_Material.mainTextureScale = new Vector2( 0.5f, 0.5f );
				my_gun2_Material.mainTextureOffset = new Vector2( 0.5f, 0f );
				my_gun1_Renderer.enabled = true;
				my_gun2_Renderer.enabled = true;
				break;
		}
	}

	//몸통(매쉬) 컬러변경---------------------------------------------------------------------------------------------------------
	public virtual void mesh_color (int mode, Color me_col) {
		// Fills a vertex colour buffer with one colour and assigns it. Mode 1 writes to the main
		// body mesh; mode 2 writes both clone meshes from a single shared array. Both modes loop
		// to my_mesh_vertices, so each array needs at least that many entries, and Unity accepts
		// mesh colours only when the array length matches the mesh's vertex count. Other modes do
		// nothing.
		int vertex_i;
		vertex_i = 0;
		while (vertex_i < my_mesh_vertices)
		{
			if (mode == 1)
			{
				my_mesh_colors[vertex_i] = me_col;
			}
			else if (mode == 2)
			{
				clone_mesh_colors[vertex_i] = me_col;
			}
			vertex_i++;
		}
		if (mode == 1)
		{
			my_mesh.colors = my_mesh_colors;
		}
		else if (mode == 2)
		{
			// Both clones share clone_mesh_colors, so they always carry the same tint.
			clone_mesh1.colors = clone_mesh_colors;
			clone_mesh2.colors = clone_mesh_colors;
		}
	}

	//진 보스 기운--------------------------------------------------------------------------------------------------------------
	public virtual void set_jin_eff (string type) {
		// Switches a long-running aura on or off using slot 0 of the new_eff3 pool. "a100_on"
		// stops that slot if any of its components is working, sets new_eff1_lock[0], ties the
		// follow component to my_transform and status_me with the current facing, and starts
		// "eff_jin_aura" with never_stop set. "a100_off" calls end_work on the same slot. Other
		// types do nothing.
		Vector3 position;
		position = my_transform.position;
		Quaternion rotation1;
		rotation1 = new Quaternion( 0, 0, 0, 0 );
		Transform eff_target = null;
		follow_eff f_ani = null;
		new_ani_effect new_ani = null;
		new_drop_sound n_drop = null;
		if (main_script.showright)
		{
			rotation1 = rot_r;
		}
		else
		{
			rotation1 = rot_l;
		}
		switch (type)
		{
			case "a100_on":
				eff_target = main_script.new_eff3[0];
				f_ani = main_script.new_eff3_flw[0];
				new_ani = main_script.new_eff3_ani[0];
				n_drop = main_script.new_eff3_drop[0];
				// end_work runs first only when the animation, follow or drop component of slot 0
				// is busy, so any earlier use of that slot stops before it is reconfigured.
				if (new_ani.im_work || f_ani.im_work || n_drop.im_work)
				{
					new_ani.end_work();
				}
				// The lock is set in the new_eff1_lock array at index 0 while the effect itself
				// uses new_eff3 slot 0.
				main_script.new_eff1_lock[0] = true;
				eff_target.position = position;
				eff_target.rotation = rotation1;
				f_ani.zombie_right = main_script.showright;
				f_ani.jin_boss_mode = true;
				f_ani.whotarget = my_transform;
				f_ani.whotarget2 = status_me;
				f_ani.eff_p_z = -0.01f;
				f_ani.eff_p_y = 0;
				f_ani.eff_p_x = 0;
				new_ani.now_ani_name = "eff_jin_aura";
				// never_stop is set here together with the 4 second limit; "a100_off" is the call
				// in this class that ends the slot.
				new_ani.never_stop = true;
				new_ani.set_limit = 4f;
				new_ani.now_color = "hitman_2";
				new_ani.im_ready = false;
				new_ani.im_work = true;
				break;
			case "a100_off":
				new_ani = main_script.new_eff3_ani[0];
				new_ani.end_work();
				break;
		}
	}
}

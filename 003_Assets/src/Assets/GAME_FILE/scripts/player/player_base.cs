/*
 * Sets up the player on Start and runs its automatic and AI-driven actions. Start runs three setup
 * calls and then Create_GameData, which loads textures and picks the handgun skin from saved
 * prefs. Create_GameData also builds every pooled object the player needs once, parents each one
 * under basic_ob and gives it references back to main_script, the camera scripts and stage_gui.
 * Auoto_play and AI_Attack_Select drive motion and attacks by writing the action string nowaction,
 * the busy flag, the queued actions readyaction1/readyaction2 and the fire flags, which other
 * parts of this partial class read. The two AI_Target methods record which of the first ten
 * enemies are bosses, and both use AI_Target_count.
 */
using UnityEngine;

public partial class player_base :MonoBehaviour {
	
	/// <summary>
	/// Loads the shared effect and bullet textures, sets the gun skin, and fills each object pool.
	/// Pools are filled only here, so each max field and each prefab slot it reads must be set
	/// before this runs.
	/// </summary>
	public  virtual void Create_GameData(){
		int gunlevel = BinaryPref.GetInt("pow_LV");
		int gunlevel_num = 0;
		//로딩된 소환 텍스쳐를 프리팹에 넣기 (이펙트)
		eff_img = new Texture2D[2];
		// eff_img[0] becomes the mainTexture of every pooled effect material created below.
		eff_img[0]= Resources.Load("other/effect/effect_sprite1_1", typeof(Texture)) as Texture2D;   //이펙트 텍스쳐
		eff_img[1]= Resources.Load("other/effect/effect_sprite1_2", typeof(Texture)) as Texture2D;   //이펙트 텍스쳐

			//로딩된 소환 텍스쳐를 프리팹에 넣기 (총알)
		bullet_img = new Texture2D[2];
		bullet_img[0]= Resources.Load("other/bullet/autogun", typeof(Texture)) as Texture2D;    //총알중 일반탄 텍스쳐
		bullet_img[1]= Resources.Load("other/bullet/shotgun", typeof(Texture)) as Texture2D;    //총알중 샷건탄 텍스쳐
		
		
			//플레이어 무기변경
		if(FirstPlayMod)
		{
			print("firstplaymod");
			// First-play mode ignores the saved gun level and always shows skin "n10".
			gunlevel_num = 10;
		}
		else
			gunlevel_num = (BinaryPref.GetInt("current_gun_level")-1)/4+1;
		
		// Every four saved levels share one skin. Level 1 gives (0)/4+1 = 1, so "n01"; level 9
		// gives 8/4+1 = 3, so "n03"; level 40 gives 10, so "n10". Results above 30 are clamped to
		// "n30", and results of 0 or below fall back to "n01".
		if(gunlevel_num<10 && gunlevel_num>0) my_gun_name = "n0"+gunlevel_num;
		else if(gunlevel_num <=0) my_gun_name = "n01";
		else if(gunlevel_num >30) my_gun_name = "n30";
		else my_gun_name = "n"+gunlevel_num;//주인공 손에 넣을 총의 이펙트 리소스에 불러오기 
		
		// The number string picked above goes straight into the resource path. If no texture has
		// that name, the cast yields null.
		ani_payer_script. my_gun_img =  Resources.Load("player/hitman/weapon/handgun/handgun_" + my_gun_name, typeof(Texture)) as Texture2D;
		
		

		// In low-quality mode the casing pools are skipped, and this method leaves their arrays
		// unassigned.
		if(!qualityLow){


			//총알 표시 (탄창)
			auto_bullet = new Transform[25];
			auto_drop = new drop_sound[25]; 			//총알 나타나면서 내려가다가 바닥에 부딫치면 소리
			
			shotgun_bullet = new Transform[4];
			shotgun_drop = new drop_sound[4];
			
			// auto_bullet holds only 25 slots, so auto_bullet_max must be 25 or less or this loop
			// throws.
			for(int i = 0;i<auto_bullet_max;i++)
			{
				auto_bullet[i] = Instantiate(ani_payer_script.auto_bullet, new Vector3(0,0,100),  rot_n) as Transform; 	//일반탄 공장
				auto_drop[i] = auto_bullet[i].GetComponent(typeof(drop_sound)) as drop_sound ;
				auto_bullet[i].parent = basic_ob;							//플레이어 이펙트도 플레이어에 종속
				// Each casing's drop_sound gets the player script and both camera references, so
				// it can report back when it lands.
				auto_drop[i].playerbase = main_script;
				auto_drop[i].sh_camera = ch_camera;
				auto_drop[i].sh_camera_script = ani_payer_script.sh_camera_script;
			}
			// shotgun_bullet holds only 4 slots, so shot_bullet_max must be 4 or less.
			for(int i = 0;i<shot_bullet_max;i++)
			{
				shotgun_bullet[i] = Instantiate(ani_payer_script.shotgun_bullet,new Vector3(0,0,100), rot_n) as Transform; 	//샷건탄 공장
				shotgun_drop[i] = shotgun_bullet[i].GetComponent(typeof(drop_sound)) as drop_sound ;
				shotgun_bullet[i].parent = basic_ob;
				shotgun_drop[i].playerbase = main_script;
				shotgun_drop[i].sh_camera = ch_camera;
				shotgun_drop[i].sh_camera_script = ani_payer_script.sh_camera_script;
			}
		}
		//힛
		blood_effect = Instantiate(ani_payer_script.blood_effect,new Vector3(0,0,100), rot_n) as Transform; 
		blood_effect_ani = blood_effect.GetComponent(typeof(ani_effect)) as ani_effect ;    // 공격받을때 
		blood_effect_ani.playerbase = main_script;
		blood_effect.parent = basic_ob;
		// Reading renderer.material gives this instance its own material copy, so the texture
		// change below affects only the hit effect and not the prefab's shared material.
		blood_effect_ani.myMaterial = blood_effect.renderer.material;
		blood_effect_ani.myMaterial.mainTexture = eff_img[0];
		
		//수류탄
		bottle_Effect bottle_script = null;
		
		
		// All thrown_* arrays are parallel: index i in each one refers to the same pooled instance
		// of enemy_attack[0].
		thrown = new Transform[thrown_max];
		thrown_drop = new drop_sound[thrown_max];
		thrown_data = new eff_boss_eli[thrown_max];
		thrown_effect = new bottle_Effect[thrown_max];
		thrown_mat = new Material[thrown_max];
		thrown_type = new int[thrown_max];
		thrown_mesh = new Mesh[thrown_max];
		// thrown_uv is only sized to four entries here; this method writes no values into it.
		thrown_uv = new Vector2[4];		
		for(int i = 0;i<thrown_max;i++)
		{
			thrown[i] = Instantiate(ani_payer_script.enemy_attack[0],new Vector3(0,0,100), rot_n) as Transform; 
			thrown_drop[i] = thrown[i].GetComponent(typeof(drop_sound)) as drop_sound ;
			thrown_data[i] = thrown[i].GetComponent(typeof(eff_boss_eli)) as eff_boss_eli ;
			thrown_effect[i] = thrown[i].GetComponent(typeof(bottle_Effect)) as bottle_Effect ;
			thrown[i].parent = basic_ob;
			thrown_data[i].my_transform = thrown[i];
			thrown_mat[i] = thrown[i].renderer.material;
			thrown_mat[i].mainTexture = eff_img[0];
			// This is the same bottle_Effect component already stored in thrown_effect[i]; the
			// local is only used for the wiring lines that follow.
			bottle_script = thrown[i].GetComponent(typeof(bottle_Effect)) as bottle_Effect ;
			bottle_script.whoplayer = gameObject;
			bottle_script.playerbase = main_script;
			thrown_drop[i].playerbase = main_script;
			bottle_script.stage_gui = stage_gui;
			bottle_script.sh_camera_script = ani_payer_script.sh_camera_script;
			thrown_drop[i].sh_camera_script = ani_payer_script.sh_camera_script;
			bottle_script.trans = thrown[i];
			
			// MeshFilter.mesh returns a mesh owned by this instance, so later edits to it do not
			// touch other copies.
			thrown_mesh[i] = (thrown[i].GetComponent(typeof(MeshFilter)) as MeshFilter).mesh;
			
		}
		//보스무기
		bossGun = new Transform[bossGun_max];
		bossGun_effect = new bullet_Effect[bossGun_max];
		Transform bullet_effect = null;
		// Boss gun pool from enemy_attack[4], with one bullet_Effect per copy.
		for(int i=0;i<bossGun_max;i++)
		{
			// These copies are created without a position and are then placed at (100,0,0), where
			// they wait until used.
			bossGun[i] = Instantiate(ani_payer_script.enemy_attack[4]) as Transform;
			bossGun[i].position = new Vector3(100,0,0);
			bossGun_effect[i] = bossGun[i].GetComponent(typeof(bullet_Effect)) as bullet_Effect ;
			bossGun[i].parent = basic_ob;
			bossGun_effect[i].whoplayer = gameObject;
			bossGun_effect[i].playerbase = main_script;
			bossGun_effect[i].stage_gui = stage_gui;
			bossGun_effect[i].sh_camera_script = ani_payer_script.sh_camera_script;
			// Transform.Find looks up a direct child by name. A prefab without an "effect" child
			// returns null here and throws on the next line.
			bullet_effect = bossGun[i].Find("effect").transform;					//Material 강제 로딩
			bossGun_effect[i].target_material = bullet_effect.renderer.material;
			bossGun_effect[i].target_material.mainTexture = eff_img[0];
		}
		//실드
		shield = new Transform[shield_max];
		shield_effect = new Shield_effect[shield_max];

		Transform shield_oneeffect = null;
		for(int i=0;i<shield_max;i++)
		{
			// Shield pool from enemy_attack[6]. It is wired like the boss gun pool, and each
			// Shield_effect also gets its own transform.
			shield[i] = Instantiate(ani_payer_script.enemy_attack[6]) as Transform;
			shield[i].position = new Vector3(100,0,0);
			shield_effect[i] = shield[i].GetComponent(typeof(Shield_effect)) as Shield_effect ;
			shield[i].parent = basic_ob;
			shield_effect[i].whoplayer = gameObject;
			shield_effect[i].playerbase = main_script;
			shield_effect[i].stage_gui = stage_gui;
			shield_effect[i].sh_camera_script = ani_payer_script.sh_camera_script;
			shield_oneeffect = shield[i].Find("effect").transform;					//Material 강제 로딩
			shield_effect[i].target_material = shield_oneeffect.renderer.material;
			shield_effect[i].trans = shield[i];
			shield_effect[i].target_material.mainTexture = eff_img[0];
		}
		//중독가스
		poison = new Transform[poison_max];
		poison_effect = new poison_Effect[poison_max];	
		Transform poison_oneeffect = null;
		for(int i=0;i<poison_max;i++)
		{
			// Poison pool from enemy_attack[7]. It is wired like the boss gun pool but gets no
			// transform reference.
			poison[i] = Instantiate(ani_payer_script.enemy_attack[7]) as Transform;
			poison[i].position = new Vector3(100,0,0);
			poison_effect[i] = poison[i].GetComponent(typeof(poison_Effect)) as poison_Effect ;
			poison[i].parent = basic_ob;
			poison_effect[i].whoplayer = gameObject;
			poison_effect[i].playerbase = main_script;
			poison_effect[i].stage_gui = stage_gui;
			poison_effect[i].sh_camera_script = ani_payer_script.sh_camera_script;
			poison_oneeffect = poison[i].Find("effect").transform;					//Material 강제 로딩
			poison_effect[i].target_material = poison_oneeffect.renderer.material;
			poison_effect[i].target_material.mainTexture = eff_img[0];
		}
		//레이저
		laser1 = new Transform[laser1_max];
		laser1_effect = new laser_effect[laser1_max];
		Transform bomb_effect = null;
		for(int i=0;i<laser1_max;i++)
		{
			// Laser pool from enemy_attack[9]. Its material comes from a child named "laser", not
			// "effect".
			laser1[i] = Instantiate(ani_payer_script.enemy_attack[9]) as Transform;
			laser1[i].position = new Vector3(100,0,0);
			laser1_effect[i] = laser1[i].GetComponent(typeof(laser_effect)) as laser_effect ;
			laser1[i].parent = basic_ob;
			laser1_effect[i].whoplayer = gameObject;
			laser1_effect[i].Player_base = main_script;
			laser1_effect[i].stage_gui = stage_gui;
			laser1_effect[i].sh_camera_script = ani_payer_script.sh_camera_script;
			laser1_effect[i].trans = laser1[i];
			bomb_effect = laser1[i].Find("laser").transform;					//Material 강제 로딩
			laser1_effect[i].target_material = bomb_effect.renderer.material;
			// status_me keeps the "laser" child transform itself as well as its material.
			laser1_effect[i].status_me = bomb_effect;
			laser1_effect[i].target_material.mainTexture = eff_img[0];
		}
		// The second laser type is a single instance from enemy_attack[10], not a pool. It reuses
		// the bomb_effect local from the loop above.
		laser2 = Instantiate(ani_payer_script.enemy_attack[10]) as Transform;
		laser2.position = new Vector3(100,0,0);
		laser2_effect = laser2.GetComponent(typeof(laser_effect)) as laser_effect ;
		laser2.parent = basic_ob;
		laser2_effect.whoplayer = gameObject;
		laser2_effect.Player_base = main_script;
		laser2_effect.stage_gui = stage_gui;
		laser2_effect.sh_camera_script = ani_payer_script.sh_camera_script;
		laser2_effect.trans = laser2;
		bomb_effect = laser2.Find("laser").transform;					//Material 강제 로딩
		laser2_effect.target_material = bomb_effect.renderer.material;
		laser2_effect.status_me = bomb_effect;
		laser2_effect.target_material.mainTexture = eff_img[0];
		
		
		//힐팩
		new_eff0 = new Transform[new_eff0_max];
		new_eff0_obj = new GameObject[new_eff0_max];
		new_eff0_ani = new new_ani_effect[new_eff0_max];
		new_eff0_flw = new follow_eff[new_eff0_max];
		new_eff0_drop = new new_drop_sound[new_eff0_max];
		new_eff0_lock = new bool[new_eff0_max];
		// Pickup effects come in five groups, new_eff0 to new_eff4. Each group has parallel arrays
		// of transform, GameObject, animation, follow and drop-sound components, plus a lock flag.
		for(int i=0;i<new_eff0_max;i++)
		{
			new_eff0[i] = Instantiate(ani_payer_script.new_effect[0],new Vector3(0,0,100), rot_n) as Transform; 
			new_eff0_obj[i] = new_eff0[i].gameObject ;
			new_eff0_ani[i] = new_eff0[i].GetComponent(typeof(new_ani_effect)) as new_ani_effect ;
			new_eff0_ani[i].player_base = main_script;
			// my_num is the slot index and my_type the group number, here 0. Both are given to the
			// animation and to the drop-sound component so they can identify their pool entry to
			// main_script.
			new_eff0_ani[i].my_num = i;
			new_eff0_ani[i].my_type = 0;
			new_eff0_flw[i] = new_eff0[i].GetComponent(typeof(follow_eff)) as follow_eff ;	
			// Every pickup effect follows the player's own transform.
			new_eff0_flw[i].whotarget = my_transform;
			new_eff0_flw[i].my_transform = new_eff0[i];
			new_eff0_flw[i].base_script = main_script;
			new_eff0_drop[i] = new_eff0[i].GetComponent(typeof(new_drop_sound)) as new_drop_sound ;
			new_eff0_drop[i].my_transform = new_eff0[i];
			new_eff0_drop[i].playerbase = main_script;
			new_eff0_drop[i].sh_camera = ch_camera;
			new_eff0_drop[i].sh_camera_script = ani_payer_script.sh_camera_script;
			new_eff0_drop[i].my_num = i;
			new_eff0_drop[i].my_type =0;
			// Every slot starts with its lock flag false.
			new_eff0_lock[i] = false;
			new_eff0[i].parent = basic_ob;
		}
		
		//파워 레벨업
		new_eff1 = new Transform[new_eff1_max];
		new_eff1_obj = new GameObject[new_eff1_max];
		new_eff1_ani = new new_ani_effect[new_eff1_max];
		new_eff1_flw = new follow_eff[new_eff1_max];
		new_eff1_drop = new new_drop_sound[new_eff1_max];
		new_eff1_lock = new bool[new_eff1_max];
		for(int i=0;i<new_eff1_max;i++)
		{
			// This group uses the same prefab, new_effect[0], as group 0; only my_type 1 tells
			// them apart.
			new_eff1[i] = Instantiate(ani_payer_script.new_effect[0],new Vector3(0,0,100), rot_n) as Transform; 
			new_eff1_obj[i] = new_eff1[i].gameObject ;
			new_eff1_ani[i] = new_eff1[i].GetComponent(typeof(new_ani_effect)) as new_ani_effect ;
			new_eff1_ani[i].player_base = main_script;
			new_eff1_ani[i].my_num = i;
			new_eff1_ani[i].my_type = 1;
			new_eff1_flw[i] = new_eff1[i].GetComponent(typeof(follow_eff)) as follow_eff ;	
			new_eff1_flw[i].whotarget = my_transform;
			new_eff1_flw[i].my_transform = new_eff1[i];
			new_eff1_flw[i].base_script = main_script;
			new_eff1_drop[i] = new_eff1[i].GetComponent(typeof(new_drop_sound)) as new_drop_sound ;
			new_eff1_drop[i].my_transform = new_eff1[i];
			new_eff1_drop[i].playerbase = main_script;
			new_eff1_drop[i].sh_camera = ch_camera;
			new_eff1_drop[i].sh_camera_script = ani_payer_script.sh_camera_script;
			new_eff1_drop[i].my_num = i;
			new_eff1_drop[i].my_type =1;
			new_eff1_lock[i] = false;
			new_eff1[i].parent = basic_ob;
		}
		
		//보스소환
		new_eff2 = new Transform[new_eff2_max];
		new_eff2_obj = new GameObject[new_eff2_max];
		new_eff2_ani = new new_ani_effect[new_eff2_max];
		new_eff2_flw = new follow_eff[new_eff2_max];
		new_eff2_drop = new new_drop_sound[new_eff2_max];
		new_eff2_lock = new bool[new_eff2_max];
		for(int i=0;i<new_eff2_max;i++)
		{
			// Groups 2 and 3 share prefab new_effect[1].
			new_eff2[i] = Instantiate(ani_payer_script.new_effect[1],new Vector3(0,0,100), rot_n) as Transform; 
			new_eff2_obj[i] = new_eff2[i].gameObject ;
			new_eff2_ani[i] = new_eff2[i].GetComponent(typeof(new_ani_effect)) as new_ani_effect ;	
			new_eff2_ani[i].player_base = main_script;
			new_eff2_ani[i].my_num = i;
			new_eff2_ani[i].my_type = 2;
			new_eff2_flw[i] = new_eff2[i].GetComponent(typeof(follow_eff)) as follow_eff ;	
			new_eff2_flw[i].whotarget = my_transform;
			new_eff2_flw[i].my_transform = new_eff2[i];
			new_eff2_flw[i].base_script = main_script;
			new_eff2_drop[i] = new_eff2[i].GetComponent(typeof(new_drop_sound)) as new_drop_sound ;
			new_eff2_drop[i].my_transform = new_eff2[i];
			new_eff2_drop[i].playerbase = main_script;
			new_eff2_drop[i].sh_camera = ch_camera;
			new_eff2_drop[i].sh_camera_script = ani_payer_script.sh_camera_script;
			new_eff2_drop[i].my_num = i;
			new_eff2_drop[i].my_type =2;
			new_eff2_lock[i] = false;
			new_eff2[i].parent = basic_ob;
		}
		
		//폭격
		new_eff3 = new Transform[new_eff3_max];
		new_eff3_obj = new GameObject[new_eff3_max];
		new_eff3_ani = new new_ani_effect[new_eff3_max];
		new_eff3_flw = new follow_eff[new_eff3_max];
		new_eff3_drop = new new_drop_sound[new_eff3_max];
		new_eff3_lock = new bool[new_eff3_max];
		for(int i=0;i<new_eff3_max;i++)
		{
			new_eff3[i] = Instantiate(ani_payer_script.new_effect[1],new Vector3(0,0,100), rot_n) as Transform; 
			new_eff3_obj[i] = new_eff3[i].gameObject ;
			new_eff3_ani[i] = new_eff3[i].GetComponent(typeof(new_ani_effect)) as new_ani_effect ;	
			new_eff3_ani[i].player_base = main_script;
			new_eff3_ani[i].my_num = i;
			new_eff3_ani[i].my_type = 3;
			new_eff3_flw[i] = new_eff3[i].GetComponent(typeof(follow_eff)) as follow_eff ;	
			new_eff3_flw[i].whotarget = my_transform;
			new_eff3_flw[i].my_transform = new_eff3[i];
			new_eff3_flw[i].base_script = main_script;
			new_eff3_drop[i] = new_eff3[i].GetComponent(typeof(new_drop_sound)) as new_drop_sound ;
			new_eff3_drop[i].my_transform = new_eff3[i];
			new_eff3_drop[i].playerbase = main_script;
			new_eff3_drop[i].sh_camera = ch_camera;
			new_eff3_drop[i].sh_camera_script = ani_payer_script.sh_camera_script;
			new_eff3_drop[i].my_num = i;
			new_eff3_drop[i].my_type =3;
			new_eff3_lock[i] = false;
			new_eff3[i].parent = basic_ob;
		}
		
		//시간지연
		new_eff4 = new Transform[new_eff4_max];
		new_eff4_obj = new GameObject[new_eff4_max];
		new_eff4_ani = new new_ani_effect[new_eff4_max];
		new_eff4_flw = new follow_eff[new_eff4_max];
		new_eff4_drop = new new_drop_sound[new_eff4_max];
		new_eff4_lock = new bool[new_eff4_max];
		new_eff4_Damage = new DamageShow[new_eff4_max];
		
		for(int i=0;i<new_eff4_max;i++)
		{
			// Group 4 uses new_effect[2].
			new_eff4[i] = Instantiate(ani_payer_script.new_effect[2],new Vector3(0,0,100), rot_n) as Transform; 
			new_eff4_obj[i] = new_eff4[i].gameObject ;
			new_eff4_ani[i] = new_eff4[i].GetComponent(typeof(new_ani_effect)) as new_ani_effect ;	
			new_eff4_ani[i].player_base = main_script;
			new_eff4_ani[i].my_num = i;
			new_eff4_ani[i].my_type = 4;
			new_eff4_flw[i] = new_eff4[i].GetComponent(typeof(follow_eff)) as follow_eff ;	
			new_eff4_flw[i].whotarget = my_transform;
			new_eff4_flw[i].my_transform = new_eff4[i];
			new_eff4_flw[i].base_script = main_script;
			new_eff4_drop[i] = new_eff4[i].GetComponent(typeof(new_drop_sound)) as new_drop_sound ;
			new_eff4_drop[i].my_transform = new_eff4[i];
			new_eff4_drop[i].playerbase = main_script;
			new_eff4_drop[i].sh_camera = ch_camera;
			new_eff4_drop[i].sh_camera_script = ani_payer_script.sh_camera_script;
			new_eff4_drop[i].my_num = i;
			new_eff4_drop[i].my_type = 4;
			new_eff4_lock[i] = false;
			// Group 4 is the only group whose DamageShow component is cached.
			new_eff4_Damage[i] = new_eff4[i].GetComponent(typeof(DamageShow)) as DamageShow ;
			new_eff4[i].parent = basic_ob;
		}
		
	}
	
	/// <summary>
	/// Create_GameData runs last, after the other three setup calls. All four are virtual, so a
	/// subclass override changes this sequence.
	/// </summary>
	public  virtual void Start(){
		GameMod_Update();
		Init_Var();
		GameReady_Update();
		Create_GameData();
	}
	
	/// <summary>
	/// Copies saved gold and sp_total from BinaryPref, zeroes sp_now and nSS_GageNum, then saves
	/// the run's starting values under the "temp" keys.
	/// </summary>
	public virtual void Set_PlayerInit(){
		int tmoney = BinaryPref.GetInt("gold");
		sp_total = BinaryPref.GetFloat("sp_total");
		sp_now = 0;
		nSS_GageNum = 0;
		BinaryPref.SetInt("tempMoney",(int)tmoney); 
		BinaryPref.SetFloat("tempHp",hp_now ); 
		// Because sp_now was just reset, tempSp is always saved as 0. tempHp takes whatever hp_now
		// holds at this moment.
		BinaryPref.SetFloat("tempSp",sp_now ); 
	}
	/// <summary>
	/// Called repeatedly to move the player without input. Each call steps right by
	/// fSpeed*Time.deltaTime, so speed does not depend on frame rate. For example, fSpeed 3 at 0.02
	/// s per frame moves 0.06 units per call.
	/// </summary>
	public virtual void Auoto_play(){
		//자동으로 가기 시작 
		if(BinaryPref.GetInt("Next_Stage") == 1)
		{
			busy = true;
			nowaction = "move";
			float sp = fSpeed *Time.deltaTime;
			float new_x = my_transform.position.x + sp;
			Vector3 pos = my_transform.position;
			pos.x  = new_x;
			my_transform.position = pos;
			return;
		}
		// When not moving to the next stage, walking stops once x reaches -5.3; only from there on
		// can auto attacks start.
		if(my_transform.position.x < -5.3f)		// <<< 자동으로 멈춰야되는 위치
		{
			busy = true;
			nowaction = "move";
			float sp = fSpeed *Time.deltaTime;
			float new_x = my_transform.position.x + sp;
			Vector3 pos = my_transform.position;
			pos.x  = new_x;
			my_transform.position = pos;
			return;
		}
		else
		{
			// atuo_attack flips on every call past the stop point, so an attack can start on at
			// most every other call, and only when nowaction is "idle".
			atuo_attack = !atuo_attack;
			if(atuo_attack && nowaction == "idle")
			{
				busy = true;
				player_motal = 2;
				nowaction = "mgun1_2";
				
				// The three jin_eff_updown effects spawn 1 unit below and 0.6 units beyond the
				// camera-follow target, each as a new object and not from a pool.
				Vector3 auto_pos = ch_camera_follow.my_transform.position ;
				auto_pos = new Vector3 (auto_pos.x, auto_pos.y-1, auto_pos.z+0.6f) ;		
				jin_eff_type = "none";
				//이미지 고정해논다.
				Instantiate(jin_eff_updown[0],auto_pos, rot_n) ;
				Instantiate(jin_eff_updown[1],auto_pos, rot_n) ;
				Instantiate(jin_eff_updown[2],auto_pos, rot_n) ; 
			}
		}	
		
		
	}
	/// <summary>
	/// Turns an AI attack code into action state using four blocks in order, and later blocks can
	/// overwrite nowaction. Code 0 presses and holds the first attack. Code 1 taps it: from "idle"
	/// with nothing queued, the first call sets "f1_s" and marks readyaction1 "fast_attack". The
	/// next call clears that mark and queues "f1_s", and the call after plays the queued "f1_s" and
	/// queues it again, as long as nothing else changes nowaction. Codes 2 to 6 do the same for the
	/// second attack, and codes 7 and 8 set fire5.
	/// </summary>
	public virtual void AI_Attack_Select(int AI_attack){
		// Code 0 on an idle or moving player starts "f1_s" and records "fast_attack". In any other
		// action it switches to the hold action "f1_h" and sets fire1.
		if(AI_attack == 0)
		{
			if(nowaction == "idle" ||nowaction == "move" )
			{
				if((readyaction1 != "fast_attack") && !fire1)
				{
					nowaction = "f1_s";
					busy = true;
					readyaction1 = "fast_attack";
					press_fire1_time = 0;
				}
			}
			else if(!fire1)
			{
				if(readyaction1 != "fast_attack")
				{
					nowaction = "f1_h";
					readyaction1 = "null";
					busy = true;
					fire1 = true;
				}
				else
				{
					nowaction = "f1_h";
					busy = true;
					fire1 = true;	
				}
			}
		}
		else
		{
			// Any non-zero code releases the first attack. A queued action plays now; otherwise
			// the hold flag or the "fast_attack" mark is cleared.
			if(readyaction1 != "null" && readyaction1 != "fast_attack")
			{
				nowaction = readyaction1; 
				busy = true;
				readyaction1 = "null";
				press_fire1_time = 0;
			}
			else if(fire1)
			{
				fire1 = false;
				readyaction1 = "null";
				press_fire1_time = 0;
			}
			else if(readyaction1 == "fast_attack")
			{
				fire1 = false;
				readyaction1 = "null";
				press_fire1_time = 0;
			}
		}
		// This block's release branch is skipped for code 0 so that it does not undo the hold set
		// above.
		if(AI_attack == 1)
		{
			if(nowaction == "idle" ||nowaction == "move" )
			{
				if((readyaction1 != "fast_attack") && !fire1)
				{
					nowaction = "f1_s";
					busy = true;
					readyaction1 = "fast_attack";
					press_fire1_time = 0;
				}
			}
			else if(!fire1 &&  readyaction1 != "fast_attack")
				readyaction1 = "f1_s";
		}
		else if(AI_attack != 0)
		{
			if(readyaction1 != "null" && readyaction1 != "fast_attack")
			{
				nowaction = readyaction1; 
				busy = true;
				readyaction1 = "null";
				press_fire1_time = 0;



			}
			else if(fire1)
			{
				fire1 = false;
				readyaction1 = "null";
				press_fire1_time = 0;
			}
			else if(readyaction1 == "fast_attack")
			{
				fire1 = false;
				readyaction1 = "null";
				press_fire1_time = 0;
			}
		}
		
		// Same press/hold and release pattern as the first block, applied to readyaction2, fire2
		// and press_fire2_time for code 2.
		if(AI_attack == 2)
		{
			if(nowaction == "idle" ||nowaction == "move" )
			{
				if((readyaction2 != "fast_attack") && !fire2)
				{
					nowaction = "f2_s";
					busy = true;
					readyaction2 = "fast_attack";
					press_fire2_time = 0;
				}
			}
			else if(!fire2)
			{
				if(readyaction2 != "fast_attack")
				{
					nowaction = "f2_h";
					readyaction2 = "null";
					busy = true;
					fire2 = true;
				}
				else
				{
					nowaction = "f2_h";
					busy = true;
					fire2 = true;	 				
				}
			}
		}
		else
		{
			if(readyaction2 != "null" && readyaction2 != "fast_attack")
			{
				nowaction = readyaction2; 
				busy = true;
				readyaction2 = "null";
				press_fire2_time = 0;
			}
			else if(fire2)
			{
				fire2 = false;
				readyaction2 = "null";
				press_fire2_time = 0;
			}
			else if(readyaction2 == "fast_attack")
			{
				fire2 = false;
				readyaction2 = "null";
				press_fire2_time = 0;
			}
		}

		// Codes 3 to 6 all take the tap path of the second attack. Release here is skipped for
		// code 2, so the hold set just above survives.
		if(AI_attack == 3 ||AI_attack == 6 ||AI_attack == 4 ||AI_attack == 5 ) 
		{
			if(nowaction == "idle" ||nowaction == "move" )
			{
				if((readyaction2 != "fast_attack") && !fire2)
				{
					nowaction = "f2_s";
					busy = true;
					readyaction2 = "fast_attack";
					press_fire2_time = 0;
				}
			}
			else if(readyaction1 != "fast_attack") 	
				readyaction1 = "f2_s";
		}
		else if(AI_attack != 2)
		{
			if(readyaction2 != "null" && readyaction2 != "fast_attack")
			{
				nowaction = readyaction2; 
				busy = true;
				readyaction2 = "null";
				press_fire2_time = 0;
			}
			else if(fire2)
			{
				fire2 = false;
				readyaction2 = "null";
				press_fire2_time = 0;
			}
			else if(readyaction2 == "fast_attack")
			{
				fire2 = false;
				readyaction2 = "null";
				press_fire2_time = 0;
			}
			
		}
		
		// Runs last, so for codes 7 and 8 "f5_s" overrides any nowaction the release branches set
		// earlier in this call. Every other code clears fire5.
		if(AI_attack == 7 ||AI_attack == 8 )
		{
			nowaction = "f5_s";
			busy = true;
			fire5 = true;
		}
		else
			fire5 = false;
	}
	/// <summary>
	/// Resizes AI_Target_Index to Target_num and fills it with the indexes of boss enemies. For
	/// example, bosses at 2 and 7 give [2, 7].
	/// </summary>
	public virtual void AI_Target_Num_Update(int Target_num){
		AI_Target_Num = Target_num; 
		//배열생성
		AI_Target_Index = new int[AI_Target_Num];
		// Only the first ten entries of enemy_all_base are checked, so it must hold at least ten.
		// AI_Target_count serves as the write cursor: it must be 0 on entry, and the number of
		// bosses found must not exceed Target_num.
		for(int i=0;i<10;i++)
		{
			if(enemy_all_base[i].meBoss)
			{
				AI_Target_Index[AI_Target_count] = i;
				AI_Target_count++;
			}
		}
		// Resetting the cursor lets the next call start writing from slot 0 again.
		AI_Target_count = 0;  //리셋
	}
	
	/// <summary>
	/// Leaves AI_Target_count at the highest boss index among the first ten enemies; for bosses at
	/// 2 and 7 that gives 7. If none is a boss, the field stays unchanged. The field also serves as
	/// AI_Target_Num_Update's cursor, so it must be reset to 0 before that method runs.
	/// </summary>
	public virtual void AI_Target_Index_Update(){
		for(int i=0;i<10;i++)
		{
			if(enemy_all_base[i].meBoss)
				AI_Target_count = i;
		}
	}	
}

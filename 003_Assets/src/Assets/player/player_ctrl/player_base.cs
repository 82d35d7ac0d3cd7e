/*
 * Prepares the player for a stage and later refreshes or restores its stats. Init_Var resets the
 * game-wide preference flags, loads effect prefabs and textures, and spawns two body clones. It
 * then hands the shared transforms, materials, meshes and clones to the ani_player and
 * shake_player components and reads combat stats from BinaryPref, or uses fixed values when
 * FirstPlayMod is set. Update_HitmanLavel rereads the saved stats and refills health in the stage
 * GUI. Update_Stun rolls a stun for each living enemy, and Update_Hp raises health one point at a
 * time until the GUI reports it is full, then triggers revival.
 */
using UnityEngine;

public partial class player_base : MonoBehaviour {

    /// <summary>
    /// Must run before the other methods here, because it creates stage_gui, the clone objects and
    /// the component links they use; most later steps also depend on fields set earlier in this
    /// method.
    /// </summary>
    public virtual void Init_Var() {
        fSpeed = 0.5f;

        fMoveAction_value = new float[14];
        fMoveAction_value[0] = 0.0038f;
        fMoveAction_value[1] = 0.0076f;
        fMoveAction_value[2] = 0.00874f;
        fMoveAction_value[3] = 0.0114f;
        fMoveAction_value[4] = 0.0152f;
        fMoveAction_value[5] = 0.019f;
        fMoveAction_value[6] = 0.0228f;
        fMoveAction_value[7] = 0.0266f;
        fMoveAction_value[8] = 0.0304f;
        fMoveAction_value[9] = -0.0342f;
        fMoveAction_value[10] = -0.0418f;
        fMoveAction_value[11] = -0.0456f;
        fMoveAction_value[12] = 0.0418f;
        fMoveAction_value[13] = 0.0456f;

        // Sets Unity's global clock to 2.5 times real time, so every time-scaled value in the
        // scene runs faster.
        Time.timeScale = 2.5f;

        Check_Start = true;

        player_motal = 0;

        // FirstPlayMod replaces each saved progression value in this method with a fixed preset;
        // otherwise the value is read from BinaryPref.
        if (FirstPlayMod)
            skill_level = 9;
        else
            skill_level = BinaryPref.GetInt("combo_level");

        sp_LV = BinaryPref.GetInt("sp_LV");

        jin_eff_side = new GameObject[3];
        jin_eff_side[0] = Resources.Load("parti_effect/particle/jin_eff_side1", typeof(GameObject)) as GameObject;
        jin_eff_side[1] = Resources.Load("parti_effect/particle/jin_eff_side2", typeof(GameObject)) as GameObject;
        jin_eff_side[2] = Resources.Load("parti_effect/particle/jin_eff_side3", typeof(GameObject)) as GameObject;

        jin_eff_updown = new GameObject[3];
        jin_eff_updown[0] = Resources.Load("parti_effect/particle/jin_eff_updown1", typeof(GameObject)) as GameObject;
        jin_eff_updown[1] = Resources.Load("parti_effect/particle/jin_eff_updown2", typeof(GameObject)) as GameObject;
        jin_eff_updown[2] = Resources.Load("parti_effect/particle/jin_eff_updown3", typeof(GameObject)) as GameObject;


        jin_eff_type = "none";
        jin_make_follow = false;

        // Both clones spawn at z = 100 with the player's rotation, are tagged so they can be found
        // by tag, and are parented under basic_ob.
        body_clone1 = Instantiate(Resources.Load("player/hitman/copy_body", typeof(GameObject)), new Vector3(0, 0, 100), transform.rotation) as GameObject;
        body_clone1.tag = "super_clone1";

        clone1_transform = body_clone1.transform;
        clone1_transform.parent = basic_ob;

        body_clone2 = Instantiate(Resources.Load("player/hitman/copy_body", typeof(GameObject)), new Vector3(0, 0, 100), transform.rotation) as GameObject;
        body_clone2.tag = "super_clone2";

        clone2_transform = body_clone2.transform;
        clone2_transform.parent = basic_ob;

        // Clears the game_ready, fade and Game_Speed preference values at the start of each stage.
        BinaryPref.SetInt("game_ready", 0);


        BinaryPref.SetInt("fade", 0);
        bFade = false;

        BinaryPref.SetFloat("Game_Speed", 0);

        txHitMan_Body = new Texture2D[3];
        // sHitMan_quality is joined straight onto the file name with no separator, so it acts as a
        // prefix on the sprite name.
        txHitMan_Body[0] = Resources.Load(c_type1 + "/" + c_type2 + "/skill/" + sHitMan_quality + "hitman_sprite1_1", typeof(Texture)) as Texture2D;
        txHitMan_Body[1] = Resources.Load(c_type1 + "/" + c_type2 + "/skill/" + sHitMan_quality + "hitman_sprite2_1", typeof(Texture)) as Texture2D;
        txHitMan_Body[2] = Resources.Load(c_type1 + "/" + c_type2 + "/skill/" + sHitMan_quality + "hitman_sprite3_1", typeof(Texture)) as Texture2D;

        // Derived step, for example fSpeed 0.5 with a gra_time of 0.02 gives 0.01.
        fSpeedTime = fSpeed * gra_time;


        my_transform = transform;
        // The player_base found on this object is passed to ani_player and to both clones'
        // change_copy scripts, so they all share one reference.
        main_script = ((player_base)transform.GetComponent(typeof(player_base))) as player_base;

        status_me = my_transform.Find("body_total/body_mover/body");
        myMaterial = status_me.renderer.material;
        turn_me = my_transform.Find("body_total");

        ch_camera = GameObject.Find("Camera_total");
        ch_camera_follow = (camera_follow)ch_camera.GetComponent(typeof(camera_follow));

        ani_payer_script = ((ani_player)my_transform.GetComponent(typeof(ani_player))) as ani_player;
        // ani_player keeps no lookups of its own here; every reference it needs is pushed in from
        // this method.
        ani_payer_script.main_script = main_script;

        ani_payer_script.my_transform = my_transform;


        ani_payer_script.ch_camera = ch_camera;
        ani_payer_script.ch_camera_follow = ch_camera_follow;
        ani_payer_script.sh_camera_script = ((shake_camera)ch_camera.GetComponent(typeof(shake_camera))) as shake_camera;


        ani_payer_script.body_clone1 = body_clone1;

        ani_payer_script.change_copy1 = body_clone1.GetComponent("change_copy") as change_copy;
        ani_payer_script.change_copy1.main_script = main_script;


        ani_payer_script.clone1_transform = clone1_transform;
        ani_payer_script.clone1_Material = body_clone1.renderer.material;


        ani_payer_script.body_clone2 = body_clone2;

        ani_payer_script.change_copy2 = body_clone2.GetComponent("change_copy") as change_copy;
        ani_payer_script.change_copy2.main_script = main_script;

        ani_payer_script.clone2_transform = clone2_transform;
        ani_payer_script.clone2_Material = body_clone2.renderer.material;


        rot_n = Quaternion.identity;
        // Fixed orientations shared with ani_player alongside rot_n.
        rot_r = new Quaternion(-3.09082E-08f, 0.7071068f, -0.7071069f, -3.090862E-08f);
        rot_l = new Quaternion(-0.7071069f, -6.181724E-08f, 6.181725E-08f, -0.7071068f);


        ani_payer_script.rot_n = rot_n;
        ani_payer_script.rot_r = rot_r;
        ani_payer_script.rot_l = rot_l;


        stage_total = GameObject.Find("stage_total").transform;

        ani_payer_script.stage_total = stage_total;

        ani_payer_script.status_me = status_me;
        ani_payer_script.myMaterial = status_me.renderer.material;
        ani_payer_script.my_mesh = ((MeshFilter)status_me.GetComponent(typeof(MeshFilter))).mesh;

        // Both colour buffers are sized from the main body's vertex count, including the one for
        // the clone meshes.
        ani_payer_script.my_mesh_vertices = ani_payer_script.my_mesh.vertices.Length;
        ani_payer_script.my_mesh_colors = new Color[ani_payer_script.my_mesh_vertices];

        ani_payer_script.clone_mesh1 = ((MeshFilter)clone1_transform.GetComponent(typeof(MeshFilter))).mesh;
        ani_payer_script.clone_mesh2 = ((MeshFilter)clone2_transform.GetComponent(typeof(MeshFilter))).mesh;
        ani_payer_script.clone_mesh_colors = new Color[ani_payer_script.my_mesh_vertices];

        ani_payer_script.status_me_mover = my_transform.Find("body_total/body_mover");

        ani_payer_script.my_gun1 = my_transform.Find("body_total/body_mover/gun1_mover/gun1");
        ani_payer_script.my_gun1_mover = my_transform.Find("body_total/body_mover/gun1_mover");
        ani_payer_script.my_gun1_Material = ani_payer_script.my_gun1.renderer.material;
        ani_payer_script.my_gun1_Renderer = ani_payer_script.my_gun1.renderer;

        ani_payer_script.my_gun2 = my_transform.Find("body_total/body_mover/gun2_mover/gun2");
        ani_payer_script.my_gun2_mover = my_transform.Find("body_total/body_mover/gun2_mover");
        ani_payer_script.my_gun2_Material = ani_payer_script.my_gun2.renderer.material;
        ani_payer_script.my_gun2_Renderer = ani_payer_script.my_gun2.renderer;

        //활용한 스테이지
        StageOb = GameObject.Find("stage");
        stage_gui = (s1_gui)(StageOb).GetComponent(typeof(s1_gui)) as s1_gui;

        hit_count = new int[5];
        // hit_count is allocated immediately before Hit_Reset is called.
        Hit_Reset();

        shake_player_script = ((shake_player)my_transform.GetComponent(typeof(shake_player))) as shake_player;

        shake_player_script.shake_me = turn_me;


        sp_recovery = BinaryPref.GetFloat("Sp_Recovery");

        Set_PlayerInit();

        //sp 관련 텍스트 읽습니다.
        sp_txt_reader();

        AI_Mod_Update();

        nLifeItem = BinaryPref.GetInt("current_health_num");
        // Saved item counts are capped at 999; smaller values pass through unchanged.
        if (nLifeItem > 999)
            nLifeItem = 999;

        nTimeItem = BinaryPref.GetInt("current_timer_num");
        if (nTimeItem > 999)
            nTimeItem = 999;

		if (FirstPlayMod) 
		{
			nShotgun_LvPow = 9;
			nMgun_LvPow = 9;

			AttackInfor.nShotgun_Pow = 270;
			AttackInfor.nMgun_Pow = 11;

			fShotgun_LvCoolTime = 0.6f;
			fMgun_LvCoolTime = 0.6f;
            Dash_CoolTime = 0.6f;
		} 
		else 
		{
            nShotgun_LvPow = BinaryPref.GetInt("shotgun_attack_level");
            nMgun_LvPow = BinaryPref.GetInt("machinegun_attack_level");

            Dash_CoolTime = BinaryPref.GetFloat("evasion_cooldown");

            AttackInfor.nShotgun_Pow = BinaryPref.GetFloat("shotgun_attack");
            AttackInfor.nMgun_Pow = BinaryPref.GetFloat("machinegun_attack");
            
            fShotgun_LvCoolTime = BinaryPref.GetFloat("shotgun_cooldown");
            fMgun_LvCoolTime = BinaryPref.GetFloat("machinegun_cooldown");
		}

        // Index 0 of each special-weapon array is the shotgun and index 1 is the machine gun. Both
        // start ready, and the two counter arrays start at zero.
        bCanSpWeapon = new bool[2];
        bCanSpWeapon[0] = true;
        bCanSpWeapon[1] = true;

        bCanDash = true;

        fSpWeapon_CoolTime = new float[2];
        fSpWeapon_CoolTime[0] = fShotgun_LvCoolTime;
        fSpWeapon_CoolTime[1] = fMgun_LvCoolTime;

        fSpWeapon_addCoolTime = new float[2];
        fSpWeapon_addCoolTime[0] = AttackInfor.fExtra_SC;
        fSpWeapon_addCoolTime[1] = AttackInfor.fExtra_MC;

        fSpWeapon_Count = new float[2];
        nSpWeapon_ctIndex = new int[2];

		if (FirstPlayMod) {
			nSkillTypeA_Lv = 6;
			nSkillTypeB_Lv = 6;
		} else {
            nSkillTypeA_Lv = BinaryPref.GetInt("nanmu_level");
            nSkillTypeB_Lv = BinaryPref.GetInt("nansa_level");
		}
		
		


        // Nine-entry tables; every entry of the chance table is 100.
        fStunChanceData = new float[] { 100, 100, 100, 100, 100, 100, 100, 100, 100 };

        fStunTimeData = new float[] { 3f, 5.5f, 6f, 7.5f, 9f, 10.5f, 12f, 13.5f, 15f };

		if (FirstPlayMod) {
			fShotgun_UPChance = 19;
			fMgun_StunChance  = 19;
			fMgun_StunTime = 2f;
			
			fStunChance =26;
			fStunTime	= 5;
		} else {
            fShotgun_UPChance = BinaryPref.GetFloat("shotgun_blowup");
            fMgun_StunChance = BinaryPref.GetFloat("machinegun_sturn");
            fMgun_StunTime = 2f;

            fStunChance = BinaryPref.GetFloat("nansa_sturn_rate");
            fStunTime = BinaryPref.GetFloat("nansa_sturn_time");
		}
		
		// Update_Extra runs after the stun values are set and before the attack and defence block
		// below.
		Update_Extra();

		
		
		if (FirstPlayMod) {
			AttackInfor.fLong_Attack	= 225;
			AttackInfor.fShort_Attack	= 470;
			fBaisc_Defence				= 11.8f;
			hp_total					= BinaryPref.GetFloat("hp_basic") + 128;
			hp_now						= hp_total;
			fCritacl					= 4.9f;
		} else {
            AttackInfor.fLong_Attack = BinaryPref.GetFloat("remote_attack");
            AttackInfor.fShort_Attack = BinaryPref.GetFloat("closed_attack");
            fBaisc_Defence = BinaryPref.GetFloat("closed_defense");
            // Total health is the base value plus the saved bonus; FirstPlayMod uses a bonus of
            // 128 instead.
            hp_total = BinaryPref.GetFloat("hp_basic") + BinaryPref.GetFloat("hp_total");
            hp_now = hp_total;
            fCritacl = BinaryPref.GetFloat("critical");
			
		}
                
        // Computed after Update_Extra and the defence branch, so it uses whatever fAddDefence
        // holds at that point.
        fHitman_Defence = fBaisc_Defence + fAddDefence;

        fShortAttack_Weight = 0.3f;
        fLongAttack_Weight = 0.2f;
        fMgunAttack_Weight = 0.1f;
        fSgunAttack_Weight = 0.1f;
        fSkill_AddValue = 5;
        fComboCheck = 10f;
        // Truncates fComboCheck, so 10f gives 10.
        fSpAddUpCount = (int)fComboCheck;
    }

    /// <summary>
    /// Unlike Init_Var, always reads the saved values and ignores FirstPlayMod, and it also refills
    /// current health.
    /// </summary>
    public virtual void Update_HitmanLavel()
    {

        AttackInfor.fLong_Attack = BinaryPref.GetFloat("remote_attack");
        AttackInfor.fShort_Attack = BinaryPref.GetFloat("closed_attack");
        fBaisc_Defence = BinaryPref.GetFloat("closed_defense");
        hp_total = BinaryPref.GetFloat("hp_basic") + BinaryPref.GetFloat("hp_total");
        fCritacl = BinaryPref.GetFloat("critical");

        fHitman_Defence = fBaisc_Defence + fAddDefence;
        fShotgun_UPChance = BinaryPref.GetFloat("shotgun_blowup");
        fMgun_StunChance = BinaryPref.GetFloat("machinegun_sturn");


        // Writes the bonus back as total minus base. With hp_basic 100 and a saved hp_total of 50,
        // the total is 150 and 50 is stored again.
        BinaryPref.SetFloat("hp_total", hp_total - BinaryPref.GetFloat("hp_basic"));

        hp_now = hp_total;
        stage_gui.hp_total = hp_total;
        stage_gui.hp_now = hp_total;

        // Passes 0 so the GUI redraws from the new totals without adding health.
        stage_gui.Update_Hp(0);
    }










    /// <summary>
    /// Uses the current fStunChance and fStunTime for every enemy in enemy_all_base.
    /// </summary>
    public virtual void Update_Stun()
    {
        int i;
        int nRate;

        for (i = 0; i < enemy_all_base.Length; i += 1)
        {
            if (!enemy_all_base[i].dead)
            {
                // Random.Range with integer bounds excludes the upper bound, so nRate is 1 to 100.
                // An fStunChance of 26 succeeds on rolls 1 to 26 (26 percent), 100 or more always
                // succeeds, and 0 never does.
                nRate = Random.Range(1, 101);
                if(fStunChance >= nRate)
                    enemy_all_base[i].Update_Stun(true, fStunTime);
            }
        }
    }


    /// <summary>
    /// Sets health and the GUI time to 1, then counts health back up to full before calling
    /// Payer_Revival.
    /// </summary>
    public virtual void Update_Hp()
    {
        hp_now = 1;
        stage_gui.hp_now = 1;

        bool okay;
        
        stage_gui.MyTime = 1;

        float t = 0.0f;

        // Each pass adds gra_time to t, and a point is added only when t goes past 1. With
        // gra_time 0.25, t is exactly 1.0 after four passes, so the fifth pass (1.25) adds the
        // point and resets t.
        for (;;) 
        {

            t += gra_time;

            if(t > 1)
            {
                t = 0;
                hp_now += 1;
                // The loop ends only when stage_gui.Update_Hp(1) returns true.
                okay = stage_gui.Update_Hp(1);

                if (okay)
                {
                    break;
                }
            }
        }


        // Runs once, after health is full.
        stage_gui.Payer_Revival();
    }


}

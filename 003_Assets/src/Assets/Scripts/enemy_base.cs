/*
 * Drives one enemy whose ground movement runs along the x axis. Start wires it to the stage, the
 * player and its animation component and loads its combo list, and FixedUpdate then runs it on
 * each physics tick once the BinaryPref gates and bCreate_me allow. Each tick handles wall timers,
 * the stun and death timers and the knockback arc (do_up, do_back). It then picks an action
 * through a per-type pattern when the player is within killground, or walks toward the player
 * otherwise, and finally runs EnemyAction, a state machine keyed by the string nowaction. Entering
 * a state loads its animation data from a text resource through skill_reader, and a finished state
 * sets Action_end so the pattern moves to the next combo step. Hits arrive through hurt_enemy or
 * hurt_enemy_week for damage and some_power for knockback, and meDead puts the enemy back at its
 * starting pose and takes it out of play.
 */
using UnityEngine;
using UnityScript.Lang;
using System.Globalization;

[System.Serializable]
public class enemy_base : MonoBehaviour
{
    /// <summary>
    /// When true, FixedUpdate skips pattern choice, the approach walk, the boss stage clamp and the
    /// target marker, so only EnemyAction keeps running the current state.
    /// </summary>
    public bool bIsStupid;
    string ani_script_name;
    public shake_body shake_body_player;
    public stageControl Stage_Control;
    /// <summary>
    /// Name of the skill file that skill_reader loaded last. A request for the same name returns at
    /// once, so a state's file is read only when the requested name changes.
    /// </summary>
    public string skill_reader_name;
    public ani_enemy ani_enemy_script;
    public s1_gui stage_gui;
    public GameObject whoplayer;
    public Transform whoplayer_transform;
    public player_base playerbase;
    /// <summary>
    /// The transform that all movement code reads and writes. Script_Init finds the body mesh under
    /// it at "body_total/body".
    /// </summary>
    public Transform my_transform;
    /// <summary>
    /// Child that gets flipped 180 degrees about Y to face the other way; zombie_awake puts its
    /// localPosition back to body_setting.
    /// </summary>
    public Transform body_total;
    /// <summary>
    /// do_back measures this transform's x distance from the enemy while Order is "true", to decide
    /// when a launched enemy bounces back.
    /// </summary>
    public Transform vCamera;
    public shadow_follow shadowfollow;
    public Transform shadow1;
    /// <summary>
    /// The "body_total/body" child found in Script_Init; its material and mesh are handed to the
    /// texture and animation code.
    /// </summary>
    public Transform status_me;
    public GameObject stageOb;
    /// <summary>
    /// Letter of the texture slot currently on the material. change_img skips a request for the
    /// letter already shown, and meDead sets "x" so the next request of any letter is applied.
    /// </summary>
    public string sprite_type;
    /// <summary>
    /// c_type1 and c_type2 are the first two folder parts of the Resources path used by the texture
    /// loaders.
    /// </summary>
    public string c_type1;
    public string c_type2;
    public string c_type3;
    /// <summary>
    /// Used in the combo and skill resource paths for elites and normal enemies, while boss skill
    /// paths use enemy_Name instead.
    /// </summary>
    public string id_Name;
    /// <summary>
    /// Besides naming boss skill files, the values "zombie_n_up", "zombie_d_up" and "zombie_r_up"
    /// give a longer attack reach and a forward lunge in the attack state.
    /// </summary>
    public string enemy_Name;
    /// <summary>
    /// Local position that zombie_awake puts body_total back to once the enemy has risen to ground
    /// level.
    /// </summary>
    public Vector3 body_setting;
    /// <summary>
    /// Facing flag. When true the movement helpers step toward +x, and when false toward -x;
    /// Checkshow and backshow rotate body_total whenever they change it.
    /// </summary>
    public bool showright;
    /// <summary>
    /// Amount passed to stage_gui.update_money when a hit drops fVital to zero or below.
    /// </summary>
    public int mymoney;
    /// <summary>
    /// Chooses the pattern method in FixedUpdate, the combo folder in Combo_reader and several
    /// per-type speed and timing branches in EnemyAction.
    /// </summary>
    public ENEMYTYPE Enemy_Type;
    public Material myMaterial;
    /// <summary>
    /// Per-step scale that turns speeds and knockback strengths into distances per movement step;
    /// the constructor sets it to 0.038.
    /// </summary>
    float gra_time;
    public int Sound_Lavel;
    /// <summary>
    /// Eight texture slots, indexed 0 to 7 by the letters "a" to "h" in change_img. Var_Init
    /// replaces the array with a fresh one holding only nulls.
    /// </summary>
    public Texture2D[] txMyBody_Texture;
    /// <summary>
    /// Set to "16bit_" in Start when the player script asks for 16-bit enemies; it is put in front
    /// of every texture name the loaders build.
    /// </summary>
    public string sEnemy_quality;
    /// <summary>
    /// Copied from BinaryPref "game_ready"; FixedUpdate does nothing at all unless it equals 1.
    /// </summary>
    public int game_ready;

    /// <summary>
    /// Spawn pose captured in Var_Init and written back in meDead.
    /// </summary>
    public Vector3 old_position;
    public Quaternion old_ratition;
    public int enemy_number;
    /// <summary>
    /// Copy of the player's position taken in some_power; comparing its x with the enemy's x tells
    /// which side a hit came from.
    /// </summary>
    public Vector3 movePosition;
    public bool check;

    /// <summary>
    /// Base speed from which fMove_value, fRun_value and fFast_Move_value are derived, and which
    /// also sets the rise speed in zombie_awake.
    /// </summary>
    public float fSpeed;
    /// <summary>
    /// Hit points. Every damage path checks for zero or below and then switches to the "dead"
    /// state.
    /// </summary>
    public float fVital;
    public int nLevel;
    public float fAttack;
    /// <summary>
    /// Subtracted from every incoming hit in hurt_enemy and hurt_enemy_week; a critical hit doubles
    /// the damage before the subtraction.
    /// </summary>
    public float fArmor;
    /// <summary>
    /// When true, turn_on never sets im_turn, the colour setters other than SetFastColor2 do
    /// nothing, and the knockback events send the enemy to hurt_long instead of a hurt_turn state.
    /// </summary>
    public bool bTturn_off_check;
    /// <summary>
    /// Percent threshold for the roll in hurt_turn2: a boss whose roll reaches this value gets
    /// defence back while it is down.
    /// </summary>
    public float fCanComboCancle;
    public bool bCanThrow;
    /// <summary>
    /// Percent chance, checked in SetSuper, that a boss gains super armour when guarding.
    /// </summary>
    public float fSuperArmorChance;
    public float fMoney;
    public bool bKeepMode;


    // 캐릭터에게 데미지를 주었을 경우 값을 보정해주는 변수
    public float fkeepground;
    // popED - 위로 올라가는 공중으로 뜨는
    public bool up_power_on;
    /// <summary>
    /// Vertical distance that do_up adds on each step; gravity lowers it step by step, and it is
    /// zeroed at the ceiling or on landing.
    /// </summary>
    public float up_power;
    /// <summary>
    /// back_power_on and back_power do the same for horizontal knockback in do_back, where the sign
    /// of back_power sets the direction relative to facing.
    /// </summary>
    public bool back_power_on;    
    public float back_power;
    /// <summary>
    /// up_p and back_p are raw knockback strengths chosen by attack type in some_power, and are
    /// multiplied by gra_time to give up_power and back_power.
    /// </summary>
    public float up_p;
    public float back_p;
    /// <summary>
    /// Height ceiling for the current arc; do_up clamps the enemy just below it and stops the rise.
    /// </summary>
    public float up_limit;
    // 뒤로 밀려가 정해진 지점에서 멈추게 하고 싶을때 키는 키값
    public bool back_limit_on;
    /// <summary>
    /// Half-width of the horizontal window around back_limit_basic. Once the enemy leaves the
    /// window, a positive back_power is zeroed.
    /// </summary>
    public float back_limit;
    /// <summary>
    /// Centre of that window; some_power sets it to the enemy's x at the moment of the hit.
    /// </summary>
    public float back_limit_basic;
    /// <summary>
    /// Earliest level time at which do_up and do_back may take their next step. Each step pushes it
    /// 0.07 s ahead, so the arc moves at most once per 0.07 s.
    /// </summary>
    public float up_power_check_time;
    public float back_power_check_time;
    /// <summary>
    /// Random horizontal strength for the entry pop and the press and limit events, later scaled by
    /// gra_time into back_power.
    /// </summary>
    public float random_p;
    // stat - 상태 모음
    public bool dead;
    /// <summary>
    /// Cleared means the next active FixedUpdate plays the one-time entry: a knockback pop for
    /// normal enemies or a delayed wall launch for bImWall enemies.
    /// </summary>
    public bool awake;
    public bool moving;
    // 일회적으로 취소되면 안되는 정보
    public string before_action;
    /// <summary>
    /// Key of the state that EnemyAction runs; a value that matches no branch, such as "null",
    /// leaves the enemy doing nothing.
    /// </summary>
    public string nowaction;    
    // 만약에 공격상태이거나 바쁠때 취소가 되면 안되는 정보를 다루게 될때
    public bool action_finish;
    /// <summary>
    /// While true, FixedUpdate chooses no new pattern and no approach walk; finished states and the
    /// awake path clear or set it.
    /// </summary>
    public bool busy;
    public bool relex;
    /// <summary>
    /// im_turn marks a knocked-over enemy. keep_turn makes the next hit while down use hurt_turn2
    /// instead of hurt_turn1.
    /// </summary>
    public bool im_turn;
    public bool keep_turn;
    public bool defence;
    /// <summary>
    /// 1 when SetColor last found no defensive state, 3 while it is blinking. The switch to 3 is
    /// what starts a new blink cycle.
    /// </summary>
    public int enemy_Defence;
    /// <summary>
    /// While true, some_power ignores hits from the side the enemy faces; a hit from behind clears
    /// it and turns the enemy around.
    /// </summary>
    public bool unbeatable;
    /// <summary>
    /// Pending knockback event read by do_back: "true" (bounce off the camera edge), "limit" (hit
    /// the stage edge) or "work" (already handled). do_up sets it back to null on landing.
    /// </summary>
    public string Order;
    public bool meBoss;
    public bool meElite;
    public bool far_defence;
    /// <summary>
    /// Super armour. While guarding it cuts damage to 20%, makes hits from the front cause only a
    /// small hop, and the colour setters blink red.
    /// </summary>
    public bool im_super;
    /// <summary>
    /// When true, Attack_move reverses its speed, so attack lunges move the other way;
    /// MoveObjectToString does not read it.
    /// </summary>
    public bool back_move_check;
    /// <summary>
    /// When true, a guarding enemy that is hit only turns toward the player and takes full damage,
    /// and some_power's guard branch clears it again.
    /// </summary>
    public bool guard_break;
    /// <summary>
    /// Holds the 0 to 99 roll made when a boss enters hurt_turn2.
    /// </summary>
    float fIm_ok;
    /// <summary>
    /// When true, the hurt_move state also steps forward at speed 3 each tick.
    /// </summary>
    bool week_moving;
    /// <summary>
    /// Set by SetFarDefence; true makes that method blink between blue and the normal colour.
    /// </summary>
    public bool far_col;
    /// <summary>
    /// defence_time is the level time of the next colour swap in the blink helpers, and
    /// defence_color is the colour that swap will apply next.
    /// </summary>
    public float defence_time;
    public string defence_color;
    /// <summary>
    /// Copied from BinaryPref "MyTime". FixedUpdate does nothing while it is 0, and turns 1 into 2
    /// on the first active tick.
    /// </summary>
    public int MyTime;
    /// <summary>
    /// FixedUpdate does nothing while this is false; meDead clears it when the enemy leaves play.
    /// </summary>
    public bool bCreate_me;

    // 이 캐릭터를 스턴 상태로 바꾸는 함수
    public bool bIsStun;
    // 시간을 재서 시간이 지나면 끝나는 타입으로 만들려고 함
    public float fStunTimeCount;
    /// <summary>
    /// Absolute level time at which the stun ends; FixedUpdate compares it with
    /// Time.timeSinceLevelLoad.
    /// </summary>
    public float bStunTime;

    /// <summary>
    /// Combo_finish true makes the next pattern call choose a new combo. Combo_NumMax is the step
    /// count parsed from the combo's first field, and Combo_Count is the step now being played.
    /// </summary>
    public bool Combo_finish;
    public int Combo_NumMax;
    public int Combo_Count;
    /// <summary>
    /// Lines from the combo file. Each is comma-separated, and its first field is the number of
    /// action steps that follow it.
    /// </summary>
    public string[] Combo;
    /// <summary>
    /// Index into Combo of the combo being played.
    /// </summary>
    public int Combo_index;
    /// <summary>
    /// Set by a state when it finishes, telling the pattern method to move to the next combo step.
    /// </summary>
    public bool Action_end;
    /// <summary>
    /// Horizontal distance inside which FixedUpdate runs the pattern. Beyond it the enemy walks
    /// toward the player, and some move states switch to attack once inside it.
    /// </summary>
    public float killground;
    /// <summary>
    /// Reach used by Normal_pattern and the Boss10 move state to start an attack.
    /// </summary>
    public float attack_ground;
    /// <summary>
    /// Walks with fastMove instead of MoveObjectToString and turns on red blinking in several
    /// states.
    /// </summary>
    public bool fast_mode;
    public Transform balloon; //스타폭렬 - 코인먹는 이펙트
    /// <summary>
    /// When true, dead_end spawns one balloon effect and then clears it.
    /// </summary>
    public bool balloon_check;
    /// <summary>
    /// Flying mode: the hurt states load the flying hurt animation and go to fly_off instead of
    /// idle, and a boss approaching from afar uses fly_fmove.
    /// </summary>
    public bool fly_mod_check;
    /// <summary>
    /// While true, the hurt states switch straight to end_music.
    /// </summary>
    public bool play_music;
    /// <summary>
    /// Once true, the boss is no longer held inside the player's stage limits; RunAway_Update sets
    /// it.
    /// </summary>
    public bool bRunAway_Check;
    /// <summary>
    /// Subtracted from the charge speed of 5 in attack_charge, then reset to 0 when the charge
    /// ends; for example 2 gives a step of 3 times fMove_value.
    /// </summary>
    public int charge_reduce;
    /// <summary>
    /// Both movement helpers return without moving while this is false.
    /// </summary>
    public bool attack_move_check;
    /// <summary>
    /// Makes a flying attack pick its lunge speed once from the distance at the start; the jump
    /// states set it back to true when they finish.
    /// </summary>
    public bool attack_distance_check;
    public int attack_move_speed;
    /// <summary>
    /// Set while a pressed enemy is flung back at the player: do_up then checks for contact with
    /// the player, and do_back reverses the direction of a positive push.
    /// </summary>
    public bool turn_attack;
    /// <summary>
    /// movetime_check and movetime form a timer for the timed move states and a flag for the
    /// blinking states.
    /// </summary>
    bool movetime_check;
    float movetime;
    /// <summary>
    /// Makes the entry pop or wall launch run only once per life; meDead clears it.
    /// </summary>
    public bool bFlag;
    /// <summary>
    /// One-shot guard for the elite spawn-limit update in meDead and the boss target count in the
    /// dead state; Awake and meDead arm it.
    /// </summary>
    public bool dead_check_flag;
    /// <summary>
    /// Slot this boss uses in stage_gui's target and HP arrays.
    /// </summary>
    public int targetIndex;
    /// <summary>
    /// Absolute x distance to the player, worked out in FixedUpdate only when the enemy may act;
    /// the boss marker code reads whatever value was stored last.
    /// </summary>
    public float vDistance;
    /// <summary>
    /// fMove_value is the base step that MoveObjectToString and Attack_move multiply. fRun_value is
    /// the runaway step, and fFast_Move_value is the fastMove step.
    /// </summary>
    public float fMove_value;
    public float fRun_value;
    public float fFast_Move_value;


    public int nDead_TimeCount;
    /// <summary>
    /// fDead_Time and bIsDead_TimeCount keep dead_end from calling meDead until 3 seconds after the
    /// dead state began.
    /// </summary>
    public float fDead_Time;
    public bool bIsDead_TimeCount;

    /// <summary>
    /// While true, do_back keeps the enemy on the far side of the player, just ahead of the
    /// player's facing. some_power copies it from the player.
    /// </summary>
    public bool jin_make_follow;

    /// <summary>
    /// Damage of the last hit cut to an int, set just before the damage effect is started.
    /// </summary>
    public int nMyDamage;
    /// <summary>
    /// my_buff_type and my_buff_num identify the player-side effect tied to a stun; when the stun
    /// expires, that effect's end_work is called and the type is set to "none".
    /// </summary>
    public string my_buff_type;
    public int my_buff_num;


    /// <summary>
    /// When set_mg_speed is true, mg_speed replaces the speed argument of both movement helpers.
    /// </summary>
    public bool set_mg_speed;
    public float mg_speed;
	
	/// <summary>
	/// Read from PlayerPrefs in Start; it selects the dead animation names and the slow-motion
	/// scale after a final boss kill.
	/// </summary>
	public bool gore;

    public bool bGameTestMod;

    /// <summary>
    /// Nonzero makes SetColor blink. A value of 1 blinks black, and other nonzero values blink
    /// blue.
    /// </summary>
    public int enemy_motal;

    /// <summary>
    /// jin_boss with jin_boss_hurt false makes both hurt methods return after showing the hit
    /// effects, so no damage is applied.
    /// </summary>
    public bool jin_boss;
    public bool jin_boss_hurt;



    /// <summary>
    /// Wall fields: bImWall marks a wall enemy, and bWallSpawn and bWallDeadTimeCheck mark pending
    /// spawn and death timers at the times in fWall_SpawnTime and fWall_DeadTime. bWall_FlagCheck
    /// records that the wall has risen above ground.
    /// </summary>
    public bool bImWall;
    public float fWall_SpawnTime;
    public float fWall_DeadTime;
    public bool bWallSpawn;
    public bool bWallDeadTimeCheck;
    public bool bWall_FlagCheck;
    public float fWall_lifeTime;
    public Vector3 fWall_Pos;

    /// <summary>
    /// Makes the stage memory set-up after a final boss kill run only once.
    /// </summary>
    public bool bMemory_int;
    public bool Testkk;

    /// <summary>
    /// Serialized inspector values for the public fields may overwrite these defaults once the
    /// component is deserialized.
    /// </summary>
    public enemy_base()
    {
        this.ani_script_name = "ani_enemy";
        this.skill_reader_name = "nothing";
        // Per-step scale used by every speed and knockback formula in the class.
        this.gra_time = 0.038f;
        this.back_limit = 0.6f;
        this.back_limit_basic = 0.6f;
        // Differs from the starting nowaction "idle", so the first EnemyAction tick runs the idle
        // entry and loads its skill file.
        this.before_action = "null";
        this.nowaction = "idle";
    }

    public virtual void Awake()
    {
        // A dead enemy only runs EnemyAction in FixedUpdate, so the enemy stays passive until
        // something marks it alive.
        this.dead = true;
       
        // Arms the one-shot counters used on death.
        this.dead_check_flag = true;
    }

    // 적들과 플레이어를 향한 포인터를 설정한다.
    // 호출을 통해서 각 스크립트에 적용시킨다.
    public virtual void Start()
    {
        // Any stored value other than 1, including the 0 PlayerPrefs returns for a missing key,
        // turns gore off.
        if(PlayerPrefs.GetInt("GORE_MODE") == 1)
            this.gore = true;
        else
            this.gore = false;

        

        // jin_make_follow starts off; some_power turns it on when the player's own flag is set.
        this.jin_make_follow = false;

        // playerbase must be assigned before Start runs, because it is read here without a check.
        if (playerbase.bIsEnemy_16bit)
            this.sEnemy_quality = "16bit_";

        // Component lookups come first, then the variable reset and combo load, then the two
        // BinaryPref gates that FixedUpdate checks on every tick.
        this.Script_Init();
        this.Var_Init();
        this.GameReady_Update();
        this.MyTime_Update();
    }
    
    // 변수 초기화
    public virtual void Var_Init()
    {
        // Eight slots match the letters "a" to "h" in change_img. The new array holds only nulls
        // until textures are stored in it.
        this.txMyBody_Texture = new Texture2D[8];
        // Pose saved here is the one meDead restores.
        this.old_position = transform.position;
        this.old_ratition = transform.rotation;
        // Starting with Combo_finish true makes the first pattern call choose a fresh combo.
        this.Combo_finish = true;

        this.Action_end = false;
        this.attack_distance_check = true;
        
        // Only bosses, elites, gun and shield normals read their combo file here; Combo_reader
        // needs id_Name to be set already.
        if(this.meBoss || this.meElite || 
            this.Enemy_Type == ENEMYTYPE.NormalGun || 
            this.Enemy_Type == ENEMYTYPE.NormalShield)
            this.Combo_reader();
    }

    // 스크립트적인 부분을 시작하는 곳
    public virtual void Script_Init()
    {
        // ani_enemy_script and stageOb must already be assigned, since both are read here without
        // checks.
        this.shake_body_player = this.gameObject.GetComponent(typeof(shake_body)) as shake_body;
        this.stage_gui = stageOb.GetComponent(typeof(s1_gui)) as s1_gui;
        this.ani_enemy_script.stage_gui = this.stage_gui;
        this.Stage_Control = stageOb.GetComponent(typeof(stageControl)) as stageControl;
        // If the child is missing, status_me is null and the next line throws.
        this.status_me = this.my_transform.Find("body_total/body");
        // Renderer.material gives this renderer its own material instance, so later texture swaps
        // affect only this enemy.
        this.myMaterial = this.status_me.renderer.material;
        // MeshFilter.mesh also gives an instance; the colour array is sized to its vertex count so
        // each vertex can be tinted.
        this.ani_enemy_script.my_mesh = (status_me.GetComponent(typeof(MeshFilter)) as MeshFilter).mesh;
        this.ani_enemy_script.my_mesh_vertices = this.ani_enemy_script.my_mesh.vertices.Length;
        this.ani_enemy_script.my_mesh_colors = new Color[this.ani_enemy_script.my_mesh_vertices];
    }

    /// <summary>
    /// Puts the enemy out of play and resets it. Elites update the spawn limit once, guarded by
    /// dead_check_flag, while bosses lower spawn_limit by one on every call. Then the names, flags,
    /// combo cursor, pose, wall timers, shadow and pref gates are reset, the stage is told a slot
    /// is ready, and bCreate_me is cleared so FixedUpdate stops.
    /// </summary>
    public virtual void meDead()
    {
        if (meElite)
        {
            if (this.dead_check_flag == true)
            {
                this.Stage_Control.Spawn_limit_Update();
                this.dead_check_flag = false;
            }
        }
        else if (meBoss)
            this.Stage_Control.spawn_limit = Stage_Control.spawn_limit - 1;

        // Clearing bFlag lets the entry pop run again the next time the enemy is used.
        bFlag = false;

        this.before_action = "null";
        // "null" matches no EnemyAction branch, so the enemy stays inactive until it is given a
        // new state.
        this.nowaction = "null";
        this.enemy_Name = "null";
        this.c_type3 = "null";

        this.dead_check_flag = true;
        this.meElite = false;
        this.meBoss = false;

        this.bTturn_off_check = false;
        this.fly_mod_check = false;
        this.balloon_check = false;
        this.play_music = false;
        this.bRunAway_Check = false;
        // "x" matches no letter, so the next change_img call always assigns its texture.
        this.sprite_type = "x";
        this.transform.position = this.old_position;
        this.transform.rotation = this.old_ratition;
        this.Combo_NumMax = 0;
        this.Combo_Count = 0;
        this.Combo_index = 0;
        
        // Wall timers and the wall flag are cleared only for wall enemies.
        if(this.bImWall)
            InitWall();
        
        this.shadowUpdate(false);

        this.MyTime_Update();
        this.GameReady_Update();
        this.Stage_Control.spawn_ready_numberUpdate();
        // With bCreate_me false, FixedUpdate returns at once until something sets it again.
        this.bCreate_me = false;
    }

    /// <summary>
    /// Shows or hides the shadow by setting the follower's flag.
    /// </summary>
    public virtual void shadowUpdate(bool show)
    {
        this.shadowfollow.bShow_Shadow = show;
    }
    
    

    /// <summary>
    /// Resets the combo cursor so the next pattern call starts a new combo. Only bosses and elites
    /// reload their combo file, and the others keep their current Combo array.
    /// </summary>
    public virtual void ReSetUp()
    {
        attack_distance_check = true;
        ///////////////////////////////////
        // 적 조합 만들기
        this.Combo_Count = 0;
        this.Combo_NumMax = 0;
        this.Combo_finish = true;
        this.Action_end = false;
        attack_distance_check = true;
        this.Combo_index = 0;
        if (this.meBoss || this.meElite)
            this.Combo_reader();

       

    }

    // 보스의 경우 보스가 가까이 왔을때 호출하는 이속보정치
    public virtual void FastMove_value_Update()
    {
        // Faster walk step. With fSpeed 10 it is 10 × 0.038 × 1.1 = 0.418 per call.
        this.fFast_Move_value = this.gra_time * this.fSpeed * 1.1f;
    }

    // 캐릭터의 이속 보정치
    public virtual void Move_vlaue_Update()
    {
        // Base step for both movement helpers. With fSpeed 10 it is 10 × 0.038 × 0.5 = 0.19, so
        // MoveObjectToString(1, 2) moves 0.38.
        this.fMove_value = (this.fSpeed * this.gra_time * 0.5f);
    }

    public virtual void Run_value_Update()
    {
        // Runaway step, three times fMove_value; with fSpeed 10 it is 0.57.
        this.fRun_value = (this.fSpeed * this.gra_time * 1.5f);
    }

    public virtual void RunAway_Update()
    {
        // Stops FixedUpdate from clamping a boss inside the stage limits, so runaway can carry it
        // off the stage.
        this.bRunAway_Check = true;
    }

    /// <summary>
    /// Starts or clears a stun. A living enemy told to stun gets bIsStun, a zeroed counter, an end
    /// time of _time seconds from now and the "stun" state; for example _time 2 at level time 10
    /// ends at 12. A dead enemy, or _check false, only clears the flag and counter.
    /// </summary>
    public virtual void Update_Stun(bool _check, float _time)
    {
        if (_check == true)
        {
            if (this.dead == false)
            {
                if (this.my_buff_type == "stun")
                {
                    this.bIsStun = true;
                    this.fStunTimeCount = 0;
                    this.bStunTime = _time + Time.timeSinceLevelLoad;
                    this.nowaction = "stun";
                }
                else
                {
                    this.bIsStun = true;
                    this.fStunTimeCount = 0;
                    this.bStunTime = _time + Time.timeSinceLevelLoad;
                    this.nowaction = "stun";
                }
            }
            else
            {
                this.bIsStun = false;
                this.fStunTimeCount = 0;
            }
        }
        else
        {
            this.bIsStun = false;
            this.fStunTimeCount = 0;
        }
    }

    public virtual void GameReady_Update()
    {
        // FixedUpdate acts only when this stored value is 1.
        this.game_ready = BinaryPref.GetInt("game_ready");
    }

    public virtual void MyTime_Update()
    {
        // 0 keeps FixedUpdate idle; 1 is turned into 2 on the first active tick.
        this.MyTime = BinaryPref.GetInt("MyTime");
    }

    /// <summary>
    /// Clears all wall timers and flags, including bImWall itself, so the enemy is no longer
    /// treated as a wall.
    /// </summary>
    public virtual void InitWall()
    {
        this.fWall_SpawnTime = 0;
        this.fWall_DeadTime = 0;
        this.bWallSpawn = false;
        this.bWallDeadTimeCheck = false;
        this.bWall_FlagCheck = false;
        this.bImWall = false;
    }


    ////////////////////////////////////////////////////////////////////
    // PoppED 이펙트가 사라지고 나 이제 살았어! 하는 부분에 대해서 그리고 이펙트도 뿌리는 부분
    // battle
    public virtual void FixedUpdate()
    {
        // These gates stop everything, even EnemyAction: MyTime 0, an enemy not created, or
        // game_ready not 1.
        if (this.MyTime == 0)
            return;

        if (this.bCreate_me == false)
            return;
        
        if (this.game_ready != 1)
            return;

        // MyTime moves from 1 to 2 on the first active tick.
        if (this.MyTime == 1)
        {
            this.MyTime = 2;
        }

        // 이쪽 부분은 벽
        if (bImWall == true)
        {
            // 나타나기전 지정된 시간이 지나면 작용
            if(this.bWallSpawn == true)
            {
                // When the spawn delay set in the awake path runs out, the wall is launched and
                // given 100 seconds to live. some_power returns at once for the Wall type, so the
                // launch takes effect only when the type is something else.
                if(Time.timeSinceLevelLoad > this.fWall_SpawnTime)
                {
                    this.bWallSpawn = false;
                    this.some_power("Wall");
                    this.bWallDeadTimeCheck = true;
                    this.fWall_DeadTime = Time.timeSinceLevelLoad + 100;
                }
            }

            // 벽의 수명이 다되면 죽게 되는 부분
            if(bWallDeadTimeCheck == true)
            {
                // Setting hit points to 1 before a 1000-damage hit ends the wall through the
                // normal hurt and death path.
                if(Time.timeSinceLevelLoad > this.fWall_DeadTime)
                {
                    this.fVital = 1;
                    this.hurt_enemy(1000);
                    this.bWallDeadTimeCheck = false;
                }
            }

            // 한번쓰고 가버리는 경우의 벽 부분
            if(bWallSpawn == false && bWallDeadTimeCheck == false)
            {
                // Runs whenever neither timer is pending and the spawn time has passed, for
                // example on the tick after the lifetime kill clears bWallDeadTimeCheck. It
                // relaunches the wall with a 10-second lifetime.
                if(Time.timeSinceLevelLoad > this.fWall_SpawnTime)
                {
                    this.bWallDeadTimeCheck = true;
                    this.fWall_DeadTime = Time.timeSinceLevelLoad + 10;
                    this.some_power("Wall");
                }
            }
        }
        
        if (bIsDead_TimeCount == true)
        {
            // Three seconds after the dead state began, this clears the timer, which lets dead_end
            // call meDead.
            if (fDead_Time < Time.timeSinceLevelLoad)
            {
                fDead_Time = 0;
                bIsDead_TimeCount = false;
            }
        }

        // 이 캐릭터에게 스턴을 걸어두는 방법
        if (bIsStun == true)
        {
            // When the stun time passes, busy is dropped and the tied player effect ends in any
            // case, but only a living enemy goes back to "move".
            if (Time.timeSinceLevelLoad > bStunTime)
            {
                bStunTime = 0;
                // 스턴이 끝나는 타이밍에
                // 스턴을 어떤 상황이든 풀어준다.

                this.bIsStun = false;
                this.busy = false;
                my_buff_type = "none";
                // Uses my_buff_num as an index into the player's effect array, so it must point at
                // a valid slot.
                playerbase.new_eff0_ani[my_buff_num].end_work();

                if (this.dead == false)
                    this.nowaction = "move";
            }
        }

        // First active tick of a life: marks the enemy busy and awake, and runs the entry only if
        // bFlag is still clear and the state is not already hurt_turn1.
        if (!awake)
        {
            busy = true;
            awake = true;

            if ((this.nowaction != "hurt_turn1") && (bFlag == false))
            {
                if (bImWall == true)
                {
                    bFlag = true;
                    // Walls get no physics here; they sit in hurt_turn1 and turn into a wall 1.5
                    // seconds later through the timers above.
                    this.random_p = UnityEngine.Random.Range(-1.1f, (-0.45f));
                    this.keep_turn = false;
                    this.nowaction = "hurt_turn1";

                    // 지정된 시간이 지나면 벽으로 전환해준다.
                    bWallSpawn = true;
                    fWall_SpawnTime = Time.timeSinceLevelLoad + 1.5f;
                }
                else
                {
                    bFlag = true;
                    this.random_p = UnityEngine.Random.Range(-1.1f, (-0.45f));
                    this.up_power_on = true;
                    // Entry pop: a rise of 1.2 × 0.038 = 0.0456 per step, with a backward step of
                    // random_p × 0.038, between about -0.042 and -0.017.
                    this.up_power = (1.2f * this.gra_time);
                    this.back_power_on = true;
                    this.back_power = (this.random_p * this.gra_time);
                    this.turn_on();
                    this.keep_turn = true;
                    this.nowaction = "hurt_turn1";
                }
            }
        }
        else
        {
            // hurt한 대상이 뒤집어지는 상황이 발생했을때의 옵션들 
            if (this.up_power_on == true)
            {
                // The knockback arc moves only after the entry tick, once awake is already true.
                this.do_up();
            }

            if (this.back_power_on == true)
            {
                this.do_back();
            }
        }

        // 상황별로 적절한 action이 나오게 하기
        if (this.dead == true)
        {
            // Dead enemies only run their current state, so the death animations keep playing.
            this.EnemyAction();
        }
        else
        {            
            // New choices are made only when the enemy is not stupid, not busy, not guarding
            // (shield enemies choose while guarding) and not stunned.
            if (this.bIsStupid == false)
            {
                if (this.busy == false)
                {
                    if (this.defence == false || Enemy_Type == ENEMYTYPE.NormalShield)
                    {
                        if (this.bIsStun == false)
                        {
                            // vDistance holds the absolute horizontal gap to the player.
                            this.vDistance = this.whoplayer_transform.position.x - this.my_transform.position.x;

                            if (this.vDistance < 0)
                                this.vDistance = this.vDistance * (-1);

                            // Inside killground the type's pattern picks the next action; every
                            // type not listed, such as the boss types, falls to Boss_pattern.
                            if (this.vDistance < this.killground)
                            {
                                switch (Enemy_Type)
                                {
                                    case ENEMYTYPE.normalType:
                                        this.Normal_pattern();
                                        break;
                                    case ENEMYTYPE.Dog:
                                        this.Dog_pattern();
                                        break;
                                    case ENEMYTYPE.NormalGun:
                                        this.NormalGun_pattern();
                                        break;
                                    case ENEMYTYPE.Wall:
                                        this.Wall_pattern();
                                        break;
                                    case ENEMYTYPE.Bird:
                                        this.Bird_pattern();
                                        break;
                                    case ENEMYTYPE.NormalShield:
                                        this.NormalShield_pattern();
                                        break;
                                    case ENEMYTYPE.Elite:
                                        this.Elite_pattern();
                                        break;
                                    default:
                                        this.Boss_pattern();
                                        break;
                                }
                            }
                            else
                            {
                                // Outside killground a non-wall enemy on the ground walks toward
                                // the player. This sets the state and also takes one direct step;
                                // EnemyAction later in the same tick runs the state's own movement
                                // as well.
                                if (this.bImWall == false)
                                {
                                    if (this.up_power_on == false)
                                    {
                                        this.moving = true;

                                        if (this.meBoss)
                                        {
                                            if (this.fly_mod_check == true)
                                            {
                                                this.nowaction = "fly_fmove";
                                                this.MoveObjectToString(1, 4);
                                            }
                                            else
                                            {
                                                this.nowaction = "fmovef";
                                                this.MoveObjectToString(1, 4);
                                            }
                                        }
                                        else if (this.meElite)
                                        {
                                            this.nowaction = "fmoves";
                                            this.MoveObjectToString(1, 40);
                                        }
                                        else
                                        {
                                            this.nowaction = "move";
                                            this.MoveObjectToString(1, 40);
                                        }

                                        // Walking drops the guard, except for shield enemies, and
                                        // clears unbeatable.
                                        if (Enemy_Type != ENEMYTYPE.NormalShield)
                                            this.defence = false;

                                        this.unbeatable = false;
                                    }
                                }
                            }
                        }
                    }
                }

                // A boss is held 0.01 inside the player's stage limits until it starts running
                // away. Leaving them also sets Order to "limit" when no order is pending, which
                // do_back turns into a knockback event. For example, with leftlimit -3 and x at
                // -3.2, x becomes -2.99.
                if (this.meBoss)
                {
                    if (this.bRunAway_Check == false)
                    {
                        if (this.my_transform.position.x < this.playerbase.leftlimit)
                        {
                            float Limit = this.playerbase.leftlimit + 0.01f;
                            Vector3 _position = this.my_transform.position;
                            _position.x = Limit;
                            this.my_transform.position = _position;

                            if (this.Order == null)
                                this.Order = "limit";
                        }
                        else if (this.my_transform.position.x > this.playerbase.rightlimit)
                        {
                            float Limit = this.playerbase.rightlimit - 0.01f;
                            Vector3 _position = this.my_transform.position;
                            _position.x = Limit;
                            this.my_transform.position = _position;

                            if (this.Order == null)
                                this.Order = "limit";
                        }
                    }

                    // Beyond 1.55 the boss's off-screen marker is shown; bTarget_Left is true when
                    // the boss is left of the player.
                    if (this.vDistance > 1.55f)
                    {
                        if (this.whoplayer_transform.position.x - this.my_transform.position.x > 0)
                        {
                            this.stage_gui.bTarget_event = true;
                            this.stage_gui.bTarget_show[this.targetIndex] = true;
                            this.stage_gui.bTarget_Left[this.targetIndex] = true;
                        }
                        else
                        {
                            this.stage_gui.bTarget_event = true;
                            this.stage_gui.bTarget_show[this.targetIndex] = true;
                            this.stage_gui.bTarget_Left[this.targetIndex] = false;
                        }
                    }
                    else
                    {
                        this.stage_gui.bTarget_event = false;
                        this.stage_gui.bTarget_show[this.targetIndex] = false;
                    }
                }
            }

            // Living enemies run their state after any pattern or approach step has changed it.
            this.EnemyAction();
        }
    }



    // 좀비의 행동패턴 부분
    // 패턴부분

    public virtual void Normal_pattern()
    {
        // Sets the enemy to attack when the player is within reach, or walks toward it otherwise.
        // The three "_up" zombies reach 0.5 further; with attack_ground 0.6 they attack within
        // 1.1.
        float attack_check;

        if (this.enemy_Name == "zombie_n_up" || 
            this.enemy_Name == "zombie_d_up" ||
            this.enemy_Name == "zombie_r_up")
        {
            attack_check = this.attack_ground + 0.5f;
        }
        else
        {
            attack_check = this.attack_ground;
        }

        if (Mathf.Abs(this.whoplayer_transform.position.x - this.my_transform.position.x) < attack_check)
        {
            // Attacking sets busy, so FixedUpdate makes no new choice until the attack state
            // finishes and clears it.
            this.busy = true;
            this.moving = false;
            this.nowaction = "attack";
        }
        else
        {
            if (this.moving == false || this.busy == false)
            {
                this.moving = true;
                this.nowaction = "move";
                this.MoveObjectToString(1, 1);
            }

            // Turns to face the player while walking.
            this.Checkshow();
        }

    }

    /// <summary>
    /// Steps through Combo one entry at a time. Picking a combo sets nowaction to its first field,
    /// a count that matches no state, and sets Action_end so the next call moves on at once. For
    /// "3,move,attack,idle" the calls give "3", then "move", "attack" and "idle", each after the
    /// last one finished. After "idle" finishes, a new combo is picked.
    /// </summary>
    public virtual void NormalGun_pattern()
    {
        string[] temp = null;

        if (this.Combo_finish == true)
        {
            // Random.Range with int bounds excludes the upper bound, so every index is valid; an
            // empty Combo would make the next line throw.
            this.Combo_index = UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(this.Combo));
            this.Combo_Count = 0;
            temp = this.Combo[this.Combo_index].Split(","[0]);
            this.nowaction = temp[this.Combo_Count];
            // The count field is parsed once when the combo is chosen; steps 1 to that count are
            // then played.
            this.Combo_NumMax = UnityBuiltins.parseInt(temp[0]);
            this.Combo_finish = false;
            this.Action_end = true;
        }
        else if (this.Action_end == true)
        {
            if (this.Combo_index > UnityScript.Lang.Extensions.get_length(this.Combo))
                this.Combo_index = UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(this.Combo));

            temp = this.Combo[this.Combo_index].Split(","[0]);

            // Moves to the next step only after the current state has set Action_end; the flag is
            // cleared below so one finish advances exactly one step.
            if (this.Combo_NumMax > this.Combo_Count)
            {
                this.Combo_Count = this.Combo_Count + 1;
                this.nowaction = temp[this.Combo_Count];
            }
            else
            {
                // Past the last step a new combo is chosen at once, and its count string becomes
                // nowaction.
                this.Combo_finish = true;
                this.Combo_index = UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(this.Combo));
                this.Combo_Count = 0;
                temp = this.Combo[this.Combo_index].Split(","[0]);
                this.nowaction = temp[this.Combo_Count];
                this.Combo_NumMax = UnityBuiltins.parseInt(temp[0]);
            }

            this.Action_end = false;
        }
    }

    /// <summary>
    /// Walls just stand idle and keep facing the player whenever they are not busy.
    /// </summary>
    public virtual void Wall_pattern()
    {
        if (this.busy == false)
        {
            this.Checkshow();
            this.nowaction = "idle";
        }
    }

    /// <summary>
    /// Same combo stepping as NormalGun_pattern, except that a "move" step counts as already
    /// finished, so walking lasts only until the next call.
    /// </summary>
    public virtual void Bird_pattern()
    {
        string[] temp = null;

        if (this.nowaction == "move")
            this.Action_end = true;

        if (this.Combo_finish == true)
        {
            this.Combo_index = UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(this.Combo));
            this.Combo_Count = 0;
            temp = this.Combo[this.Combo_index].Split(","[0]);
            this.nowaction = temp[this.Combo_Count];
            this.Combo_NumMax = UnityBuiltins.parseInt(temp[0]);
            this.Combo_finish = false;
            this.Action_end = true;
        }
        else if (this.Action_end == true)
        {
            if (this.Combo_index > UnityScript.Lang.Extensions.get_length(this.Combo))
                this.Combo_index = UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(this.Combo));

            temp = this.Combo[this.Combo_index].Split(","[0]);

            if (this.Combo_NumMax > this.Combo_Count)
            {
                this.Combo_Count = this.Combo_Count + 1;
                this.nowaction = temp[this.Combo_Count];
            }
            else
            {
                this.Combo_finish = true;
                this.Combo_index = UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(this.Combo));
                this.Combo_Count = 0;
                temp = this.Combo[this.Combo_index].Split(","[0]);
                this.nowaction = temp[this.Combo_Count];
                this.Combo_NumMax = UnityBuiltins.parseInt(temp[0]);
            }

            this.Action_end = false;
        }
    }

    /// <summary>
    /// Same as Bird_pattern: combo stepping in which a "move" step ends on the next call.
    /// </summary>
    public virtual void Dog_pattern()
    {
        string[] temp = null;

        if (this.nowaction == "move")
            this.Action_end = true;

        if (this.Combo_finish == true)
        {
            this.Combo_index = UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(this.Combo));
            this.Combo_Count = 0;
            temp = this.Combo[this.Combo_index].Split(","[0]);
            this.nowaction = temp[this.Combo_Count];
            this.Combo_NumMax = UnityBuiltins.parseInt(temp[0]);
            this.Combo_finish = false;
            this.Action_end = true;
        }
        else if (this.Action_end == true)
        {
            if (this.Combo_index > UnityScript.Lang.Extensions.get_length(this.Combo))
                this.Combo_index = UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(this.Combo));

            temp = this.Combo[this.Combo_index].Split(","[0]);

            if (this.Combo_NumMax > this.Combo_Count)
            {
                this.Combo_Count = this.Combo_Count + 1;
                this.nowaction = temp[this.Combo_Count];
            }
            else
            {
                this.Combo_finish = true;
                this.Combo_index = UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(this.Combo));
                this.Combo_Count = 0;
                temp = this.Combo[this.Combo_index].Split(","[0]);
                this.nowaction = temp[this.Combo_Count];
                this.Combo_NumMax = UnityBuiltins.parseInt(temp[0]);
            }

            this.Action_end = false;
        }
    }
    /// <summary>
    /// Same combo stepping as NormalGun_pattern, for shield enemies, which FixedUpdate calls even
    /// while they guard.
    /// </summary>
    public virtual void NormalShield_pattern()
    {
        string[] temp = null;

        if (this.Combo_finish == true)
        {
            this.Combo_index = UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(this.Combo));
            this.Combo_Count = 0;
            temp = this.Combo[this.Combo_index].Split(","[0]);
            this.nowaction = temp[this.Combo_Count];
            this.Combo_NumMax = UnityBuiltins.parseInt(temp[0]);
            this.Combo_finish = false;
            this.Action_end = true;
        }
        else if (this.Action_end == true)
        {
            if (this.Combo_index > UnityScript.Lang.Extensions.get_length(this.Combo))
                this.Combo_index = UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(this.Combo));

            temp = this.Combo[this.Combo_index].Split(","[0]);

            if (this.Combo_NumMax > this.Combo_Count)
            {
                this.Combo_Count = this.Combo_Count + 1;
                this.nowaction = temp[this.Combo_Count];
            }
            else
            {
                this.Combo_finish = true;
                this.Combo_index = UnityEngine.Random.Range(0, UnityScript.Lang.Extensions.get_length(this.Combo));
                this.Combo_Count = 0;
                temp = this.Combo[this.Combo_index].Split(","[0]);
                this.nowaction = temp[this.Combo_Count];
                this.Combo_NumMax = UnityBuiltins.parseInt(temp[0]);
            }

            this.Action_end = false;
        }
    }

    /// <summary>
    /// Combo stepping as in NormalGun_pattern, without the index re-roll before reading the current
    /// combo.
    /// </summary>
    public virtual void Elite_pattern()
    {
        string[] temp = null;

        if (this.Combo_finish == true)
        {
            this.Combo_index = UnityEngine.Random.Range(0, Extensions.get_length(this.Combo));
            this.Combo_Count = 0;
            temp = this.Combo[this.Combo_index].Split(","[0]);
            this.nowaction = temp[this.Combo_Count];
            this.Combo_NumMax = UnityBuiltins.parseInt(temp[0]);
            this.Combo_finish = false;
            this.Action_end = true;
        }
        else if (this.Action_end == true)
        {
            temp = this.Combo[this.Combo_index].Split(","[0]);

            if (this.Combo_NumMax > this.Combo_Count)
            {
                this.Combo_Count = this.Combo_Count + 1;
                this.nowaction = temp[this.Combo_Count];
            }
            else
            {
                this.Combo_finish = true;
                this.Combo_index = UnityEngine.Random.Range(0, Extensions.get_length(this.Combo));
                this.Combo_Count = 0;
                temp = this.Combo[this.Combo_index].Split(","[0]);
                this.nowaction = temp[this.Combo_Count];
                this.Combo_NumMax = UnityBuiltins.parseInt(temp[0]);
            }

            this.Action_end = false;
        }
    }

    /// <summary>
    /// Same stepping as Elite_pattern; FixedUpdate uses it for every enemy type without its own
    /// case.
    /// </summary>
    public virtual void Boss_pattern()
    {
        string[] temp = null;

        if (this.Combo_finish == true)
        {
            this.Combo_index = UnityEngine.Random.Range(0, Extensions.get_length(this.Combo));
            this.Combo_Count = 0;
            temp = this.Combo[this.Combo_index].Split(","[0]);
            this.nowaction = temp[this.Combo_Count];
            this.Combo_NumMax = UnityBuiltins.parseInt(temp[0]);
            this.Combo_finish = false;
            this.Action_end = true;
        }
        else if (this.Action_end == true)
        {
            temp = this.Combo[this.Combo_index].Split(","[0]);

            if (this.Combo_NumMax > this.Combo_Count)
            {
                this.Combo_Count = this.Combo_Count + 1;
                this.nowaction = temp[this.Combo_Count];
            }
            else
            {
                this.Combo_finish = true;
                this.Combo_index = UnityEngine.Random.Range(0, Extensions.get_length(this.Combo));
                this.Combo_Count = 0;
                temp = this.Combo[this.Combo_index].Split(","[0]);
                this.nowaction = temp[this.Combo_Count];
                this.Combo_NumMax = UnityBuiltins.parseInt(temp[0]);
            }

            this.Action_end = false;
        }
    }


    /// <summary>
    /// Runs one tick of the state named by nowaction. Each branch runs an entry block when
    /// before_action differs from nowaction, usually loading its skill file, then plays the
    /// animation and applies the state's movement or colour. When action_finish is set, it clears
    /// the flags and sets Action_end or chains to a follow-up state.
    /// </summary>
    public virtual void EnemyAction()
    {
        // Branches test this snapshot, so a state change made inside a branch takes effect on the
        // next tick.
        string livingAction = this.nowaction;

        if (livingAction == "idle")
        {
            // skill_reader also returns early for the file it loaded last, so repeated entry
            // checks do not reread the file.
            if (this.before_action != this.nowaction)
                this.skill_reader("idle");

            // Idle drops the guard, except for shield enemies.
            if (this.Enemy_Type != ENEMYTYPE.NormalShield)
                this.defence = false;

            this.ani_enemy_script.ani_play("nomal");                        

            if (this.action_finish == true)
            {
                this.action_finish = false;

                this.Action_end = true;
            }
        }
        else if (livingAction == "stun")
        {
            // A stunned enemy plays its stun animation in place; FixedUpdate ends the stun by
            // time.
            if (this.before_action != this.nowaction)
                this.skill_reader("stun");

            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.action_finish = false;

                this.Action_end = true;
            }
        }

        // 실제 이동하는 함수들
        else if (livingAction == "move")
        {
            // 이동하는 액션은 무조건 앞으로 이동하는 것
            // 다른 움직임이 있다고 하면 다른 action_script를 만들어 주세요
            // ani_play는 이 스크립트에 관계없이 계속 작동하는 것이니
            // 그걸 생각해서 배치해주시는 것이 좋을 듯 합니다. 
            // 후퇴에 대한 문제두 마찬 가집니다.

            if (this.Enemy_Type == ENEMYTYPE.Boss10)
            {
                // Boss10 walks with Attack_move at 0.7, so back_move_check can reverse its walk,
                // and it starts an attack once within attack_ground.
                if (this.before_action != this.nowaction)
                    this.skill_reader("move");

                Checkshow();

                // Attack_move, unlike MoveObjectToString, reverses direction when back_move_check
                // is set.
                this.Attack_move(1, 0.7f);
                this.ani_enemy_script.ani_play("nomal");

                // Reaching attack range jumps straight to "attack" with busy set, so the pattern
                // waits for that attack to finish.
                if (Mathf.Abs(this.whoplayer_transform.position.x - this.my_transform.position.x) < this.attack_ground)
                {
                    this.action_finish = false;
                    this.busy = true;
                    this.moving = false;
                    this.Action_end = true;
                    this.nowaction = "attack";
                }

                if (this.action_finish == true)
                {
                    this.action_finish = false;
                    this.moving = false;
                    this.busy = false;
                    this.Action_end = true;
                }
            }
            else
            {
                // Other enemies walk with fastMove in fast mode or a normal step otherwise;
                // bosses, elites, gun and shield enemies switch to attack once within killground.
                if (this.before_action != this.nowaction)
                    this.skill_reader("move");

                Checkshow();

                if (this.fast_mode)
                {
                    // Fast walkers blink red while moving.
                    this.SetFastColor();
                    this.fastMove();
                }
                else
                    this.MoveObjectToString(1, 1);


                this.ani_enemy_script.ani_play("nomal");

                if (this.meBoss || this.meElite ||
                    this.Enemy_Type == ENEMYTYPE.NormalShield ||
                    this.Enemy_Type == ENEMYTYPE.NormalGun)
                {
                    if (Mathf.Abs(this.whoplayer_transform.position.x - this.my_transform.position.x) < this.killground)
                    {
                        this.action_finish = false;
                        this.busy = true;
                        this.moving = false;
                        this.Action_end = true;
                        this.nowaction = "attack";
                    }
                }

                if (this.action_finish == true)
                {
                    this.action_finish = false;
                    this.moving = false;
                    this.busy = false;
                    this.Action_end = true;
                }
            }
        }
        // 떠나는 행동 
        // 잠깐 머무거리는 부분
        else if (livingAction == "hurt_move")
        {
            // Flying enemies load the flying hurt animation on entry and mark the combo finished,
            // so they pick a new combo after recovering.
            if (this.fly_mod_check == true)
            {
                if (this.before_action != this.nowaction)
                {
                    this.Checkshow();
                    this.skill_reader("fly_hurt_long");
                    this.movetime_check = true;
                    this.Combo_finish = true;
                }
            }
            else
            {
                if (this.before_action != this.nowaction)
                {
                    this.Checkshow();

                    // Bosses and elites have their own hurt_move animation; others reuse
                    // hurt_long.
                    if (this.meBoss || this.meElite)
                        this.skill_reader("hurt_move");
                    else
                        this.skill_reader("hurt_long");

                    // Entering the hurt drops far defence, except for shield enemies.
                    if (this.Enemy_Type != ENEMYTYPE.NormalShield)
                        this.SetFarDefence(false);

                    this.ani_enemy_script.change_color("nomal");

                    // Only bosses blink red while reeling here.
                    if (this.meBoss)
                        this.movetime_check = true;
                    else
                        this.movetime_check = false;
                }

                if (this.movetime_check)
                    this.SetFastColor2();

                // A hit during the music routine sends the enemy to end_music instead.
                if (this.play_music)
                    this.nowaction = "end_music";

                if (this.week_moving)
                    this.MoveObjectToString(1, 3);

                this.ani_enemy_script.ani_play("nomal");
                this.shake_body_player.doshake();

                if (this.action_finish == true)
                {
                    // A time-stamped before_action makes the next state's entry block run even if
                    // its name matches the previous state.
                    this.before_action = "none" + Time.timeSinceLevelLoad;
                    this.ani_enemy_script.change_color("nomal");
                    // 보스가 공격이 끝났을 경우 random 값으로 포지션을 변환시켜주는 상황
                    int living_num = UnityEngine.Random.Range(1, 3);

                    // Flying enemies leave through fly_off.
                    if (this.fly_mod_check == true)
                    {
                        this.movetime_check = false;
                        this.nowaction = "fly_off";
                    }
                    else
                    {
                        this.action_finish = false;
                        this.movetime_check = false;

                        if (this.meBoss)
                        {
                            if (living_num == 1)
                                this.nowaction = "bmovef";
                            else
                                this.nowaction = "fmovef";

                            this.busy = true;
                            this.relex = false;
                            this.ani_enemy_script.change_color("nomal");
                        }
                        else if (this.meElite)
                        {
                            if (living_num == 1)
                                this.nowaction = "bmoves";
                            else
                                this.nowaction = "fmoves";

                            this.busy = true;
                            this.relex = false;
                            this.ani_enemy_script.change_color("nomal");
                        }
                        else
                        {
                            this.busy = false;
                            this.relex = false;
                            this.ani_enemy_script.change_color("nomal");
                        }
                    }
                }
            }
        }
        else if (livingAction == "fmovef")
        {
            // Timed forward dash: 1.5 seconds for Boss10, 0.6 seconds for others, moving with
            // Attack_move at speed 2 or 4 each tick.
            if (this.before_action != this.nowaction)
            {
                this.Checkshow();
                this.skill_reader("move2");

                if (this.Enemy_Type == ENEMYTYPE.Boss10)
                {
                    // movetime is an absolute level time; the check below sets action_finish once
                    // it has passed.
                    this.movetime = Time.timeSinceLevelLoad + 1.5f;
                    this.movetime_check = true;
                }
                else
                {
                    this.movetime = Time.timeSinceLevelLoad + 0.6f;
                    this.movetime_check = true;
                }
            }

            // Guarding enemies blink while dashing.
            if (this.defence)
                this.SetColor();

            if (this.movetime_check)
                this.ani_enemy_script.ani_play("nomal");

            // 일정부분 앞으로 이속에 따라서 이동을 시켜준다.
            if (this.Enemy_Type == ENEMYTYPE.Boss10)
                this.Attack_move(1, 2);
            else
                this.Attack_move(1, 4);

            if (this.movetime_check)
            {
                // The dash ends itself when its time runs out, by setting action_finish and
                // restoring the colour.
                if (this.movetime < Time.timeSinceLevelLoad)
                {
                    this.movetime_check = false;
                    this.action_finish = true;
                    this.ani_enemy_script.change_color("nomal");
                }
            }

            // When finished, it faces the player again, drops the guard except for shields,
            // signals the pattern and clears the speed override.
            if (this.action_finish == true)
            {
                this.Checkshow();

                if (this.Enemy_Type != ENEMYTYPE.NormalShield)
                    this.defence = false;

                this.action_finish = false;
                this.moving = false;
                this.busy = false;
                this.Action_end = true;
                this.before_action = "none" + Time.timeSinceLevelLoad;
                this.set_mg_speed = false;
            }
        }
        else if (livingAction == "fmoves")
        {
            // Slower forward walk: 2 seconds for Boss10, 1.8 seconds for others, moving with
            // MoveObjectToString at speed 1 or 2.
            if (this.before_action != this.nowaction)
            {
                this.Checkshow();
                this.skill_reader("move");

                if (this.Enemy_Type != ENEMYTYPE.NormalShield)
                    this.defence = false;

                if (this.Enemy_Type == ENEMYTYPE.Boss10)
                {
                    this.movetime = Time.timeSinceLevelLoad + 2f;
                    this.movetime_check = true;
                }
                else
                {
                    this.movetime = Time.timeSinceLevelLoad + 1.8f;
                    this.movetime_check = true;
                }
            }

            if (this.defence)
                this.SetColor();

            if (this.movetime_check)
                this.ani_enemy_script.ani_play("nomal");

            // 일정부분 앞으로 이속에 따라서 이동을 시켜준다.
            if (this.Enemy_Type == ENEMYTYPE.Boss10)
                this.MoveObjectToString(1, 1);
            else
                this.MoveObjectToString(1, 2);

            // Ends itself when the time passes, as the dash does.
            if (this.movetime_check)
            {
                if (this.movetime < Time.timeSinceLevelLoad)
                {
                    this.movetime_check = false;
                    this.action_finish = true;
                    this.ani_enemy_script.change_color("nomal");
                }
            }

            if (this.action_finish == true)
            {
                this.Checkshow();

                if (this.Enemy_Type != ENEMYTYPE.NormalShield)
                    this.defence = false;

                this.action_finish = false;
                this.moving = false;
                this.busy = false;
                this.Action_end = true;
                this.before_action = "none" + Time.timeSinceLevelLoad;
            }
        }
        else if (livingAction == "Running")
        {
            // Runs away opposite to its facing at fRun_value each tick until the state finishes.
            if (this.before_action != this.nowaction)
                this.skill_reader("move");

            this.runaway();
            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.action_finish = false;
                this.moving = false;
                this.busy = false;
                this.Action_end = true;
            }
        }
        else if (livingAction == "bmove")
        {
            // Walks backward for one second with MoveObjectToString(-1, 1), turning to face the
            // player every tick.
            if (this.before_action != this.nowaction)
            {
                this.skill_reader("move2");
                this.movetime = Time.timeSinceLevelLoad + 1;
                this.movetime_check = true;
            }

            this.Checkshow();
            this.MoveObjectToString(-1, 1);
            this.ani_enemy_script.ani_play("nomal");

            if (this.movetime_check)
            {
                if (this.movetime < Time.timeSinceLevelLoad)
                {
                    this.movetime_check = false;
                    this.action_finish = true;
                }
            }

            if (this.action_finish == true)
            {
                this.action_finish = false;
                this.moving = false;
                this.busy = false;
                this.Action_end = true;
            }
        }
        else if (livingAction == "bmoves")
        {
            // Timed backward walk, mirror of fmoves: 2 or 1.8 seconds, at speed 1 or 2.
            if (this.before_action != this.nowaction)
            {
                this.Checkshow();
                this.skill_reader("move");

                if (this.Enemy_Type != ENEMYTYPE.NormalShield)
                    this.defence = false;

                if (this.Enemy_Type == ENEMYTYPE.Boss10)
                {
                    this.movetime = Time.timeSinceLevelLoad + 2f;
                    this.movetime_check = true;
                }
                else
                {
                    this.movetime = Time.timeSinceLevelLoad + 1.8f;
                    this.movetime_check = true;
                }
            }

            if (this.defence)
                this.SetColor();

            if (this.movetime_check)
                this.ani_enemy_script.ani_play("nomal");

            if (this.Enemy_Type == ENEMYTYPE.Boss10)
                this.MoveObjectToString(-1, 1);
            else
                this.MoveObjectToString(-1, 2);

            if (this.movetime_check)
            {
                if (this.movetime < Time.timeSinceLevelLoad)
                {
                    this.movetime_check = false;
                    this.action_finish = true;
                    this.ani_enemy_script.change_color("nomal");
                }
            }

            if (this.action_finish == true)
            {
                if (this.Enemy_Type != ENEMYTYPE.NormalShield)
                    this.defence = false;

                this.action_finish = false;
                this.moving = false;
                this.busy = false;
                this.Action_end = true;
                this.before_action = "none" + Time.timeSinceLevelLoad;
                this.Checkshow();
            }
        }
        else if (livingAction == "bmovef")
        {
            // Timed backward dash, mirror of fmovef: 1.5 or 0.6 seconds with Attack_move at -2 or
            // -4.
            if (this.before_action != this.nowaction)
            {
                this.Checkshow();
                this.skill_reader("move2");

                if (this.Enemy_Type == ENEMYTYPE.Boss10)
                {
                    this.movetime = Time.timeSinceLevelLoad + 1.5f;
                    this.movetime_check = true;
                }
                else
                {
                    this.movetime = Time.timeSinceLevelLoad + 0.6f;
                    this.movetime_check = true;
                }
            }

            if (this.movetime_check)
                this.ani_enemy_script.ani_play("nomal");

            if (this.Enemy_Type == ENEMYTYPE.Boss10)
                this.Attack_move(-1, 2);
            else
                this.Attack_move(-1, 4);

            if (this.movetime_check)
            {
                if (this.movetime < Time.timeSinceLevelLoad)
                {
                    this.movetime_check = false;
                    this.action_finish = true;
                    this.ani_enemy_script.change_color("nomal");
                }
            }

            if (this.action_finish == true)
            {
                if (this.Enemy_Type != ENEMYTYPE.NormalShield)
                    this.defence = false;

                this.action_finish = false;
                this.moving = false;
                this.busy = false;
                this.Action_end = true;
                this.before_action = "none" + Time.timeSinceLevelLoad;
                this.Checkshow();
                this.set_mg_speed = false;
            }

        }
        else if (livingAction == "heavy_move")
        {
            // Slow lunge at 0.7 until the state finishes.
            if (this.before_action != this.nowaction)
                this.skill_reader("move");

            this.Attack_move(1, 0.7f);
            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.action_finish = false;
                this.moving = false;
                this.busy = false;
                this.Action_end = true;
            }
        }
        else if (livingAction == "defence")
        {
            // Guard walk: creeps forward at 0.5, blinking while guarding, and when finished faces
            // the player and updates the colour once more.
            if (this.before_action != this.nowaction)
                this.skill_reader("defence");

            if (this.defence)
                this.SetColor();

            this.Attack_move(1, 0.5f);
            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.action_finish = false;
                this.moving = false;
                this.busy = false;
                this.Action_end = true;
                this.Checkshow();
                this.SetColor();
            }
        }
        else if (livingAction == "fardefence")
        {
            // Far guard held in place, blinking while guarding.
            if (this.before_action != this.nowaction)
                this.skill_reader("fardefence");

            if (this.defence)
                this.SetColor();

            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.Checkshow();
                this.SetColor();

                this.action_finish = false;
                this.moving = false;
                this.busy = false;
                this.Action_end = true;
            }
        }
        else if (livingAction == "jump" || livingAction == "jump2" ||
                livingAction == "jump3" || livingAction == "jump4" ||
                livingAction == "jump5" || livingAction == "jump6" ||
                livingAction == "jump7" || livingAction == "jump8" ||
                livingAction == "jump9" || livingAction == "jump10" ||
                livingAction == "jump11" || livingAction == "jump12" ||
                livingAction == "jump13" || livingAction == "jump14" ||
                livingAction == "jump15" || livingAction == "jump16" ||
                livingAction == "jump17" || livingAction == "jump18" ||
                livingAction == "jump19" || livingAction == "jump20")
        {
            // The jump states load a file named after the state itself. Non-elites flag
            // movetime_check on entry, which lets super armour blink during the jump.
            if (this.before_action != this.nowaction)
            {
                this.skill_reader(this.nowaction);
                this.Checkshow();

                if (this.meElite == false)
                    this.movetime_check = true;
                else
                    this.movetime_check = false;
            }

            // jump4 lunges at 7; every other jump uses 3.
            if (this.nowaction == "jump4")
                this.attack_move_speed = 7;
            else if (this.nowaction == "jump2" || this.nowaction == "jump5")
                this.attack_move_speed = 3;
            else if (this.meElite == false)
                this.attack_move_speed = 3;
            else
                this.attack_move_speed = 3;

            // Blinking red needs both movetime_check and super armour; otherwise a nonzero
            // enemy_motal, or a guard without super armour, blinks through SetColor.
            if (this.movetime_check && this.im_super)
                this.SetSuperColor();
            else if (this.enemy_motal != 0 || (this.defence && !this.im_super))
                this.SetColor();

            // mg_speed overrides the jump speed while set_mg_speed is on.
            if (this.set_mg_speed)
                this.Attack_move(1, this.mg_speed);
            else
                this.Attack_move(1, this.attack_move_speed);

            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                // On finish the flags reset, and attack_distance_check is re-armed so the next
                // flying attack picks its speed again.
                this.before_action = "null" + Time.timeSinceLevelLoad;
                this.movetime_check = false;
                this.attack_distance_check = true;
                this.action_finish = false;
                this.moving = false;
                this.busy = false;
                this.Action_end = true;
                this.set_mg_speed = false;
            }
        }
        else if (livingAction == "press_attack")
        {
            // Loads the press_attack file on entry and blinks like the other attacks.
            if (this.before_action != this.nowaction)
                this.skill_reader(this.nowaction);

            if (this.im_super)
                this.SetSuperColor();
            else if (this.defence)
                this.SetColor();

            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                // If before_action still reads "press_attack", the windup chains into press with
                // turn_attack set; otherwise the enemy goes back to idle.
                if (this.before_action == "press_attack")
                {
                    this.nowaction = "press";
                    this.turn_attack = true;
                    this.action_finish = false;
                }
                else
                {
                    this.Checkshow();
                    this.nowaction = "idle";
                    this.turn_attack = false;
                    this.busy = false;
                    this.relex = false;
                    this.action_finish = false;
                    this.Action_end = true;
                }
            }
        }
        else if (livingAction == "press")
        {
            // Entry launches the enemy: a rise of 4.2 × 0.038 = 0.1596 per step under a random
            // ceiling of 0.3 to 1, a random backward push of strength 1.4 to 2.45, no push window,
            // and a turn-over.
            if (this.before_action != this.nowaction)
            {
                this.back_limit_on = false;
                this.random_p = UnityEngine.Random.Range(-1.4f, (-2.45f));
                this.up_power_on = true;
                this.up_limit = UnityEngine.Random.Range(0.3f, 1f);
                this.up_power = (4.2f * this.gra_time);
                this.back_power_on = true;
                this.back_power = (this.random_p * this.gra_time);
                this.keep_turn = true;
                this.movetime_check = true;
                this.turn_on();
                this.skill_reader(this.nowaction);

                if (this.Enemy_Type != ENEMYTYPE.NormalShield)
                    this.SetFarDefence(false);
            }

            this.ani_enemy_script.ani_play("nomal");

            // Super armour blinks first, then the flung state, then the guard.
            if (this.im_super)
                this.SetSuperColor();
            else if (this.turn_attack)
                this.SetFastColor();
            else if (this.defence)
                this.SetColor();

            this.shake_body_player.doshake();

            // Landing is detected once do_up has stopped the rise and set y to exactly 0; the
            // enemy then goes to hurt_turn_end and loses super armour.
            if (this.up_power_on == false)
            {
                if (this.my_transform.position.y == 0)
                {
                    this.nowaction = "hurt_turn_end";
                    this.busy = true;
                    this.relex = false;
                    this.action_finish = false;
                    this.im_turn = false;
                    this.keep_turn = false;
                    this.SetSuper(false);
                }
            }
        }
        else if (livingAction == "attack")
        {
            // Loads the attack file once and blinks by super armour, guard or fast mode, in that
            // order of priority.
            if (this.before_action != this.nowaction)
                this.skill_reader("attack");

            if (this.im_super)
                this.SetSuperColor();
            else if (this.defence)
                this.SetColor();
            else if (this.fast_mode)
                this.SetFastColor();

            // The three "_up" zombies lunge at 5, bosses at 2, and others attack in place.
            if (
                this.enemy_Name == "zombie_n_up" ||
                this.enemy_Name == "zombie_d_up" ||
                this.enemy_Name == "zombie_r_up")
            {
                this.Attack_move(1, 5);
            }
            else if (this.meBoss)
                this.Attack_move(1, 2);

            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.Checkshow();
                // On finish a time-stamped before_action makes the next state's entry block run,
                // busy drops, and the pattern is told to advance.
                this.before_action = "null" + Time.timeSinceLevelLoad;
                this.busy = false;
                this.action_finish = false;

                this.Action_end = true;
            }
        }
        else if (livingAction == "attack2")
        {
            // Second attack: like attack but always lunging at 2.
            if (this.before_action != this.nowaction)
                this.skill_reader("attack2");

            if (this.im_super)
                this.SetSuperColor();
            else if (this.defence)
                this.SetColor();
            else if (this.fast_mode)
                this.SetFastColor();

            this.Attack_move(1, 2);
            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.Checkshow();
                this.before_action = "null" + Time.timeSinceLevelLoad;
                this.busy = false;
                this.action_finish = false;
                this.Action_end = true;
            }
        }
        else if (livingAction == "attack3")
        {
            // Third attack: same lunge and finish as attack2.
            if (this.before_action != this.nowaction)
                this.skill_reader("attack3");

            if (this.im_super)
                this.SetSuperColor();
            else if (this.defence)
                this.SetColor();
            else if (this.fast_mode)
                this.SetFastColor();

            this.Attack_move(1, 2);
            this.ani_enemy_script.ani_play("nomal");
            if (this.action_finish == true)
            {
                this.Checkshow();
                this.before_action = "null" + Time.timeSinceLevelLoad;
                this.busy = false;
                this.action_finish = false;
                this.Action_end = true;
            }
        }
        else if (livingAction == "attack_music")
        {
            // Plays the music intro; when it finishes it chains to play_music with busy kept on.
            if (this.before_action != this.nowaction)
                this.skill_reader("attack_music");

            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.Checkshow();
                this.nowaction = "play_music";
                this.busy = true;
            }
        }
        else if (livingAction == "play_music")
        {
            // play_music has no finish handling of its own; the hurt states leave it through
            // end_music when the play_music flag is set.
            if (this.before_action != this.nowaction)
            {
                this.skill_reader("play_music");
                this.movetime_check = true;
            }

            if (this.movetime_check)
                this.SetFastColor2();

            this.ani_enemy_script.ani_play("nomal");
        }
        else if (livingAction == "end_music")
        {
            // Ends the music routine, then frees the enemy and signals the pattern.
            if (this.before_action != this.nowaction)
                this.skill_reader("end_music");

            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.Checkshow();
                this.before_action = "idle";
                this.busy = false;
                this.action_finish = false;
                this.Action_end = true;
            }
        }
        else if (livingAction == "attack_hit_enemy")
        {
            // Hits nearby enemies; it returns to idle when finished.
            if (this.before_action != this.nowaction)
                this.skill_reader("attack_hit_enemy");

            if (this.im_super)
                this.SetSuperColor();

            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.Checkshow();
                this.nowaction = "idle";
                this.busy = false;
                this.action_finish = false;
                this.Action_end = true;
            }
        }
        else if (livingAction == "attack_gun")
        {
            // Ranged attacks (gun, recall, bottle, throw, poison) share one shape: load the file,
            // play the animation, and go back to idle with busy and relex cleared and Action_end
            // set.
            if (this.before_action != this.nowaction)
                this.skill_reader("attack_gun");

            if (this.im_super)
                this.SetSuperColor();

            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.Checkshow();
                this.nowaction = "idle";
                this.busy = false;
                this.relex = false;
                this.action_finish = false;
                this.Action_end = true;
            }
        }
        else if (livingAction == "recall")
        {
            if (this.before_action != this.nowaction)
                this.skill_reader("recall");

            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.Checkshow();
                this.nowaction = "idle";
                this.busy = false;
                this.relex = false;
                this.action_finish = false;
                this.Action_end = true;
            }
        }
        else if (livingAction == "attack_bottle")
        {
            if (this.before_action != this.nowaction)
                this.skill_reader("attack_bottle");

            if (this.im_super)
                this.SetSuperColor();

            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.Checkshow();
                this.nowaction = "idle";
                this.busy = false;
                this.relex = false;
                this.action_finish = false;
                this.Action_end = true;
            }
        }
        else if (livingAction == "attack_throw")
        {
            if (this.before_action != this.nowaction)
                this.skill_reader("attack_throw");

            if (this.im_super)
                this.SetSuperColor();

            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.Checkshow();

                this.nowaction = "idle";
                this.busy = false;
                this.relex = false;
                this.action_finish = false;
                this.Action_end = true;
            }
        }
        else if (livingAction == "attack_poison")
        {
            if (this.before_action != this.nowaction)
                this.skill_reader("attack_poison");

            if (this.im_super)
                this.SetSuperColor();

            else if (this.defence)
                this.SetColor();

            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.Checkshow();

                this.nowaction = "idle";
                this.busy = false;
                this.relex = false;
                this.action_finish = false;
                this.Action_end = true;
            }
        }
        else if (livingAction == "attack_charge_start")
        {
            // Charge windup. On finish a boss charges only if it still has super armour and
            // otherwise drops to idle; other enemies always charge.
            if (this.before_action != this.nowaction)
                this.skill_reader("attack_charge_start");

            if (this.im_super)
                this.SetSuperColor();

            else if (this.defence)
                this.SetColor();

            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                if (this.meBoss)
                {
                    if (this.im_super)
                    {
                        this.nowaction = "attack_charge";
                        this.action_finish = false;
                    }
                    else
                    {
                        this.Checkshow();
                        this.nowaction = "idle";
                        this.busy = false;
                        this.relex = false;
                        this.action_finish = false;
                        this.Action_end = true;
                    }
                }
                else
                {
                    this.nowaction = "attack_charge";
                    this.action_finish = false;
                }
            }
        }
        else if (livingAction == "attack_charge")
        {
            // Charges forward at 5 minus charge_reduce. When finished, it resets charge_reduce and
            // moves on to attack_charge_end.
            if (this.before_action != this.nowaction)
            {
                this.skill_reader("attack_charge");
                this.movetime_check = true;
            }

            if (this.im_super)
                this.SetSuperColor();
            else if (this.defence)
                this.SetColor();

            if (this.meElite)
                this.MoveObjectToString(1, 5 - this.charge_reduce);
            else
                this.MoveObjectToString(1, 5 - this.charge_reduce);

            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.movetime_check = false;
                this.charge_reduce = 0;
                this.nowaction = "attack_charge_end";

                this.action_finish = false;
            }
        }
        else if (livingAction == "attack_charge_end")
        {
            // Charge recovery, ending in idle.
            if (this.before_action != this.nowaction)
                this.skill_reader("attack_charge_end");

            if (this.im_super)
                this.SetSuperColor();
            else if (this.defence)
                this.SetColor();

            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.Checkshow();

                this.nowaction = "idle";
                this.busy = false;
                this.relex = false;
                this.action_finish = false;
                this.Action_end = true;
            }
        }
        else if (livingAction == "attack_uppercut")
        {
            // Uppercut lunge: Boss10 at 5 (and flagged movetime_check on entry), elites at 3,
            // others at 4.
            if (this.before_action != this.nowaction)
            {
                this.Checkshow();
                this.skill_reader("attack_uppercut");

                if (this.Enemy_Type == ENEMYTYPE.Boss10)
                    this.movetime_check = true;
            }

            if (this.im_super)
                this.SetSuperColor();
            else if (this.defence)
                this.SetColor();

            this.ani_enemy_script.ani_play("nomal");

            if (this.Enemy_Type == ENEMYTYPE.Boss10)
                this.Attack_move(1, 5);
            else if (this.meElite)
                this.Attack_move(1, 3);
            else
                this.Attack_move(1, 4);

            if (this.action_finish == true)
            {
                this.Checkshow();
                this.movetime_check = false;
                this.before_action = "idle";
                this.busy = false;
                this.action_finish = false;
                this.Action_end = true;
            }
        }
        else if (livingAction == "attack_uppercut2")
        {
            // Second uppercut moves with MoveObjectToString at 4, so back_move_check does not
            // reverse it.
            if (this.before_action != this.nowaction)
                this.skill_reader("attack_uppercut2");

            if (this.im_super)
                this.SetSuperColor();
            else if (this.defence)
                this.SetColor();

            this.ani_enemy_script.ani_play("nomal");
            this.MoveObjectToString(1, 4);

            if (this.action_finish == true)
            {
                this.Checkshow();

                this.before_action = "idle";
                this.busy = false;
                this.action_finish = false;
                this.Action_end = true;
            }
        }
        else if (livingAction == "attack_straight1")
        {
            // Straight punches lunge at 2 and face the player on entry and on finish.
            if (this.before_action != this.nowaction)
            {
                this.Checkshow();
                this.skill_reader("attack_straight1");
            }

            if (this.im_super)
                this.SetSuperColor();
            else if (this.defence)
                this.SetColor();

            this.Attack_move(1, 2);
            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.Checkshow();

                this.before_action = "idle";
                this.busy = false;
                this.action_finish = false;
                this.Action_end = true;
            }
        }
        else if (livingAction == "attack_straight2")
        {
            if (this.before_action != this.nowaction)
            {
                this.Checkshow();
                this.skill_reader("attack_straight2");
            }

            if (this.im_super)
                this.SetSuperColor();
            else if (this.defence)
                this.SetColor();

            this.Attack_move(1, 2);
            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.Checkshow();

                this.before_action = "idle";
                this.busy = false;
                this.action_finish = false;
                this.Action_end = true;
            }
        }
        else if (livingAction == "defence_ducking")
        {
            // Keeps far defence on for the whole duck and turns it off when the duck ends.
            if (this.before_action != this.nowaction)
                this.skill_reader("defence_ducking");

            this.SetFarDefence(true);
            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.SetFarDefence(false);
                this.Checkshow();

                this.nowaction = "idle";
                this.busy = false;
                this.action_finish = false;
                this.Action_end = true;
            }
        }
        else if (livingAction == "shield")
        {
            // Guards every tick of the shield animation while blinking red. When finished, only
            // shield enemies keep the guard.
            if (this.before_action != this.nowaction)
            {
                this.skill_reader("shield");
                this.movetime_check = true;
            }

            if (this.movetime_check)
                this.SetFastColor2();

            this.SetDefence(true);
            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.movetime_check = false;
                this.before_action = "idle";
                this.busy = false;
                this.action_finish = false;
                this.Action_end = true;

                if (this.Enemy_Type != ENEMYTYPE.NormalShield)
                    this.SetDefence(false);

                this.Checkshow();
            }
        }
        else if (livingAction == "back_step2" ||
            livingAction == "back_step")
        {
            // Both back steps move with Attack_move(-1, 4). At the end non-elites drop far
            // defence, except for shield enemies.
            if (this.before_action != this.nowaction)
                this.skill_reader(this.nowaction);

            if (this.im_super)
                this.SetSuperColor();
            else if (this.defence)
                this.SetColor();

            this.Attack_move(-1, 4);
            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.Checkshow();

                this.before_action = "idle";
                this.busy = false;
                this.action_finish = false;
                this.Action_end = true;

                if (this.meElite == false)
                {
                    if (this.Enemy_Type != ENEMYTYPE.NormalShield)
                        this.SetFarDefence(false);
                }
            }
        }
        else if (livingAction == "fly_on")
        {
            // Take-off, landing and hovering clear busy and set Action_end when finished, but
            // leave action_finish set.
            if (this.before_action != this.nowaction)
                this.skill_reader("fly_on");

            this.ani_enemy_script.ani_play("nomal");

            if (this.im_super)
                this.SetSuperColor();
            else if (this.defence)
                this.SetColor();

            if (this.action_finish == true)
            {
                this.busy = false;
                this.relex = false;
                this.Action_end = true;
            }
        }
        else if (livingAction == "fly_off")
        {
            if (this.before_action != this.nowaction)
                this.skill_reader("fly_off");

            this.ani_enemy_script.ani_play("nomal");

            if (this.im_super)
                this.SetSuperColor();
            else if (this.defence)
                this.SetColor();

            if (this.action_finish == true)
            {
                this.busy = false;
                this.relex = false;
                this.Action_end = true;
            }
        }
        else if (livingAction == "fly_idle")
        {
            if (this.before_action != this.nowaction)
                this.skill_reader("fly_idle");

            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.busy = false;
                this.relex = false;
                this.Action_end = true;
            }
        }
        else if (livingAction == "fly_attack" ||
            livingAction == "fly_attack2" ||
            livingAction == "fly_attack3")
        {
            // The lunge speed is picked once from the starting distance: 1.5 or more gives 8, 1.3
            // or more gives 6, 1.2 or more gives 5, and less gives 3. For example, 1.25 gives 5.
            if (this.before_action != this.nowaction)
                this.skill_reader(this.nowaction);

            if (this.attack_distance_check == true)
            {
                float Distance = Mathf.Abs(this.whoplayer_transform.position.x - this.my_transform.position.x);

                if (Distance >= 1.5f)
                    this.attack_move_speed = 8;
                else if (Distance >= 1.3f)
                    this.attack_move_speed = 6;
                else if (Distance >= 1.2f)
                    this.attack_move_speed = 5;
                else
                    this.attack_move_speed = 3;

                this.attack_distance_check = false;
            }

            if (this.im_super)
                this.SetSuperColor();
            else if (this.defence)
                this.SetColor();

            this.Attack_move(1, this.attack_move_speed);
            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.Checkshow();
                this.busy = false;
                this.action_finish = false;
                this.Action_end = true;
            }
        }
        else if (livingAction == "fly_fmove")
        {
            // Flying approach: sets flying mode, moves with fastMove or at 3, and on finish stores
            // a time-stamped before_action so the next state's entry block runs.
            if (this.before_action != this.nowaction)
                this.skill_reader("fly_fmove");

            this.fly_mod_check = true;
            this.Checkshow();

            if (this.fast_mode)
                this.fastMove();
            else
                this.MoveObjectToString(1, 3);

            if (this.im_super)
                this.SetSuperColor();
            else if (this.defence)
                this.SetColor();

            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.before_action = "none" + Time.timeSinceLevelLoad;
                this.action_finish = false;
                this.moving = false;
                this.busy = false;
                this.Action_end = true;
            }
        }
        else if (livingAction == "fly_fmovef")
        {
            // Flying moves at fixed speeds: fly_fmovef forward at 2, fly_fmoves at 0.5, fly_bmove
            // back at 3 (also setting flying mode), fly_bmoves back at 0.5 and fly_bmovef back at
            // 2.
            if (this.before_action != this.nowaction)
                this.skill_reader("fly_fmove");

            this.Checkshow();
            this.MoveObjectToString(1, 2);
            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.action_finish = false;
                this.moving = false;
                this.busy = false;
                this.Action_end = true;
            }
        }
        else if (livingAction == "fly_fmoves")
        {
            if (this.before_action != this.nowaction)
                this.skill_reader("fly_fmove");

            this.Checkshow();
            this.MoveObjectToString(1, 0.5f);
            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.action_finish = false;
                this.moving = false;
                this.busy = false;
                this.Action_end = true;
            }
        }
        else if (livingAction == "fly_bmove")
        {
            if (this.before_action != this.nowaction)
                this.skill_reader("fly_bmove");

            if (this.im_super)
                this.SetSuperColor();
            else if (this.defence)
                this.SetColor();

            this.fly_mod_check = true;
            this.Checkshow();
            this.MoveObjectToString(-1, 3);
            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.action_finish = false;
                this.moving = false;
                this.busy = false;
                this.Action_end = true;
            }
        }
        else if (livingAction == "fly_bmoves")
        {
            if (this.before_action != this.nowaction)
                this.skill_reader("fly_bmove");

            this.Checkshow();
            this.MoveObjectToString(-1, 0.5f);
            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.action_finish = false;
                this.moving = false;
                this.busy = false;
                this.Action_end = true;
            }
        }
        else if (livingAction == "fly_bmovef")
        {
            if (this.before_action != this.nowaction)
                this.skill_reader("fly_bmove");

            this.Checkshow();
            this.MoveObjectToString(-1, 2);
            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.action_finish = false;
                this.moving = false;
                this.busy = false;
                this.Action_end = true;
            }
        }
        else if (livingAction == "hurt_long")
        {
            // Plain stagger. On entry it stops the move timer and, on the ground, faces the
            // player, drops far defence (except shields) and resets the colour; fliers mark their
            // combo finished.
            if (this.fly_mod_check == true)
            {
                if (this.before_action != this.nowaction)
                {
                    this.movetime_check = false;
                    this.Combo_finish = true;
                    this.skill_reader("fly_hurt_long");
                }
            }
            else
            {
                if (this.before_action != this.nowaction)
                {
                    this.movetime_check = false;
                    this.Checkshow();

                    this.skill_reader("hurt_long");

                    if (this.Enemy_Type != ENEMYTYPE.NormalShield)
                        this.SetFarDefence(false);

                    this.ani_enemy_script.change_color("nomal");
                }
            }

            if (this.fast_mode)
                this.SetFastColor();

            if (this.play_music)
                this.nowaction = "end_music";

            this.ani_enemy_script.ani_play("nomal");
            this.shake_body_player.doshake();

            // On finish fliers leave through fly_off with busy still set, and grounded enemies go
            // to idle and become free.
            if (this.action_finish == true)
            {
                if (this.fly_mod_check == true)
                {
                    this.nowaction = "fly_off";
                    this.busy = true;
                }
                else
                {
                    this.nowaction = "idle";
                    this.busy = false;
                    this.relex = false;
                }
            }
        }
        else if (livingAction == "hurt_turn1")
        {
            // First knock-over: it plays the fall until do_up has ended the arc and set y to
            // exactly 0, then moves on to hurt_turn_end.
            if (this.before_action != this.nowaction)
            {
                this.movetime_check = false;
                this.skill_reader("hurt_turn1");

                if (this.Enemy_Type != ENEMYTYPE.NormalShield)
                    this.SetFarDefence(false);

                this.ani_enemy_script.change_color("nomal");
            }

            this.ani_enemy_script.ani_play("nomal");

            // A flung or fast enemy blinks red while falling.
            if (this.turn_attack || this.fast_mode)
                this.SetFastColor();

            this.shake_body_player.doshake();

            if (this.up_power_on == false)
            {
                if (this.my_transform.position.y == 0)
                {
                    this.nowaction = "hurt_turn_end";
                    this.busy = true;
                    this.relex = false;
                    this.action_finish = false;
                    this.im_turn = false;
                    this.keep_turn = false;
                }
            }
        }
        else if (livingAction == "hurt_turn2")
        {
            if (this.before_action != this.nowaction)
            {
                // A boss hit while down rolls 0 to 99 and gets its guard back when the roll
                // reaches fCanComboCancle, unless player_motal is 2. With a value of 70, rolls 70
                // to 99 restore the guard.
                if (this.meBoss)
                {
                    this.fIm_ok = UnityEngine.Random.Range(0, 100);

                    if (this.fIm_ok >= this.fCanComboCancle)
                    {
                        if (playerbase.player_motal != 2)
                            this.defence = true;
                    }
                }

                this.movetime_check = false;
                this.turn_attack = false;
                this.skill_reader("hurt_turn2");

                if (this.Enemy_Type != ENEMYTYPE.NormalShield)
                    this.SetFarDefence(false);

                this.ani_enemy_script.change_color("nomal");
            }

            if (this.fast_mode)
                this.SetFastColor();
            else if (this.defence)
                this.SetColor();


            this.ani_enemy_script.ani_play("nomal");
            this.shake_body_player.doshake();

            // Lands the same way as hurt_turn1.
            if (this.up_power_on == false)
            {
                if (this.my_transform.position.y == 0)
                {
                    if (this.fast_mode)
                        this.SetFastColor();

                    this.nowaction = "hurt_turn_end";
                    this.busy = true;
                    this.relex = false;
                    this.action_finish = false;
                    this.im_turn = false;
                    this.keep_turn = false;
                }
            }
        }
        else if (livingAction == "hurt_turn_end")
        {
            // Getting up; turn_attack is cleared so the enemy no longer hurts the player on
            // contact.
            if (this.before_action != this.nowaction)
            {
                this.movetime_check = false;
                this.turn_attack = false;
                this.skill_reader("hurt_turn_end");
                this.ani_enemy_script.change_color("nomal");
            }

            if (this.defence)
                this.SetColor();

            this.ani_enemy_script.ani_play("nomal");
            this.shake_body_player.doshake();

            // 마지막 이벤트로 이동이 가능한 항목이 반드시 있어야 될 것이다.
            // 아니면 defence가 지속적으로 들어가버리는 경우가 벌어지게 된다. 
            if (this.action_finish == true)
            {
                this.nowaction = "idle";
                this.busy = false;
                this.relex = false;
                this.action_finish = false;
                this.Action_end = true;
            }
        }
        else if (livingAction == "dead")
        {
            // On entry it picks the gore or clean death animation, drops far defence, stops the
            // flung attack and starts the 3-second timer that dead_end waits for.
            if (this.before_action != this.nowaction)
            {
                if (this.gore)
                    this.skill_reader("dead");
                else
                    this.skill_reader("dead_ng");

                this.SetFarDefence(false);
                this.turn_attack = false;

                this.bIsDead_TimeCount = true;
                this.fDead_Time = Time.timeSinceLevelLoad + 3f;
                
            }

            if (this.meBoss)
            {
                // Each boss lowers the stage's target count once and hides its marker.
                if (this.dead_check_flag == true)
                {
                    this.Stage_Control.TargetCount_Update();
                    this.dead_check_flag = false;

                    this.stage_gui.bTarget_show[this.targetIndex] = false;
                }

                // When no targets remain, time slows, the stage memory is set up once, and every
                // living enemy is killed. This check runs on every tick this boss stays in "dead".
                if (Stage_Control.count_Target_num <= 0)
                {
                    enemy_base[] zombieList = null;
                    //1 -> 타임 조절

					if (gore) 
						Time.timeScale = .15f;
					else
						Time.timeScale = .95f;

                    if (!bMemory_int)
                    {
                        bMemory_int = true;
                        stage_gui.Memory_Init();
                        stage_gui.ClerarTexture_ImageLoad();
                    }
                    zombieList = playerbase.enemy_all_base;

                    // Each enemy gets hp -1, no guard and a hit equal to its own armour, so after
                    // armour the damage is 0 (or equal to the armour on a critical hit). The
                    // common hurt path then leaves fVital at or below zero, which kills it.
                    for (int i = 0, n = zombieList.Length; i < n; i++)
                    {
                        enemy_base myScript = zombieList[i];

                        // Unity's bool check on the object skips destroyed entries; dead ones,
                        // including this boss, are skipped too.
                        if (myScript && !myScript.dead)
                        {
                            myScript.defence = false;
                            myScript.fVital = -1;
                            myScript.hurt_enemy(myScript.fArmor);
                        }
                    }
                }
            }

            this.shake_body_player.doshake();
            this.ani_enemy_script.ani_play("nomal");

            if (this.action_finish == true)
            {
                this.nowaction = "dead_end";
                this.action_finish = false;

                // On finish a boss speeds time to 2.5 and Boss5 starts running away; the normal
                // types add one to the stage's kill count.
                if (this.meBoss)
                {
                    if (Enemy_Type == ENEMYTYPE.Boss5)
                        RunAway_Update();


                    Time.timeScale = 2.5f;
                }
                else if (Enemy_Type == ENEMYTYPE.normalType ||
                    Enemy_Type == ENEMYTYPE.NormalGun ||
                    Enemy_Type == ENEMYTYPE.NormalShield)
                {
                    this.Stage_Control.normal_dead_num = this.Stage_Control.normal_dead_num + 1;
                }
            }
        }

        else if (livingAction == "dead_end")
        {
            // Spawns the balloon effect once, 0.3 above the enemy, tinted with the enemy's normal
            // colour.
            if (this.balloon_check)
            {
                Vector3 _position = this.my_transform.position;
                _position.y = _position.y + 0.3f;
                Transform prefab = UnityEngine.Object.Instantiate(this.balloon, _position, this.balloon.transform.rotation) as Transform;
                balloon_effect script = prefab.GetComponent(typeof(balloon_effect)) as balloon_effect;
                script.my_color = this.ani_enemy_script.nomal_color;
                script.color_changer = true;
                script.meTransform = prefab;
                this.balloon_check = false;
            }

            if (this.before_action != this.nowaction)
            {
                if (this.gore)
                    this.skill_reader("dead_end");
                else
                    this.skill_reader("dead_end_ng");

            }

            this.ani_enemy_script.ani_play("nomal");

            // Boss5 keeps running and never calls meDead here, Boss10 stays where it is, and every
            // other type calls meDead once the 3-second timer has cleared.
            if (Enemy_Type == ENEMYTYPE.Boss5)
            {
                this.runaway();
            }
            else if (Enemy_Type != ENEMYTYPE.Boss10)
            {
                if (this.bIsDead_TimeCount == false)
                {
                    this.meDead();
                }
            }
        }
        else if (livingAction == "zombie_awake")
        {
            // Rises from below ground by fSpeed × 8 × 0.038 per tick (0.304 with fSpeed 1). Once y
            // is no longer negative it snaps to 0, marks the enemy awake and free, and resets the
            // body offset.
            if (this.before_action != this.nowaction)
                this.skill_reader("zombie_awake");

            this.Checkshow();

            this.ani_enemy_script.ani_play("nomal");

            if (this.transform.position.y < 0)
            {
                float up_speed = this.fSpeed * 8 * this.gra_time;
                float _y = this.my_transform.position.y + up_speed;
                Vector3 _position = this.my_transform.position;
                _position.y = _y;
                this.my_transform.position = _position;
            }
            else
            {
                this.awake = true;
                this.busy = false;
                this.nowaction = "idle";
                int _y = 0;
                Vector3 _position = this.my_transform.position;
                _position.y = _y;
                this.my_transform.position = _position;
                Transform tempC = this.body_total;
                tempC.localPosition = this.body_setting;
            }
        }
    }


    // 캐릭터가 어디를 바라보고 움직이고 있는지를 정해주는 변수
    public virtual void Checkshow()
    {
        // Turns toward the player. While walking, the player must be more than 0.5 past the
        // enemy's x before it flips, which keeps it from turning back and forth at close range.
        // For example, a left-facing walker at x 0 ignores a player at 0.3 but turns for one at
        // 0.6. In other states any crossing turns it.
        if (this.nowaction == "move")
        {
            if (this.showright == false)
            {
                if (this.whoplayer_transform.position.x > this.my_transform.position.x + 0.5f)
                {
                    this.body_total.Rotate(0, 180, 0);
                    showright = true;
                }
            }
            else
            {
                if (this.whoplayer_transform.position.x < this.my_transform.position.x - 0.5f)
                {
                    this.body_total.Rotate(0, 180, 0);
                    showright = false;
                }
            }
        }
        else
        {
            if (this.showright == false)
            {
                if (this.whoplayer_transform.position.x > this.my_transform.position.x)
                {
                    this.body_total.Rotate(0, 180, 0);
                    showright = true;
                }
            }
            else
            {
                if (this.whoplayer_transform.position.x < this.my_transform.position.x)
                {
                    this.body_total.Rotate(0, 180, 0);
                    showright = false;
                }
            }
        }
    }

    /// <summary>
    /// Always flips to the opposite facing, whatever the player's position.
    /// </summary>
    public virtual void backshow()
    {
        if (this.showright == false)
        {
            this.body_total.Rotate(0, 180, 0);
            showright = true;
        }
        else
        {
            this.body_total.Rotate(0, 180, 0);
            showright = false;
        }
    }

    /// <summary>
    /// Blinks between red and normal every 0.3 seconds while super-armoured, fast or flung, and
    /// shows the normal colour otherwise. Nothing happens while bTturn_off_check is set.
    /// </summary>
    public virtual void SetFastColor()
    {
        if(this.bTturn_off_check == false)
        {
            if(this.im_super)
            {
                if (this.defence_time < Time.timeSinceLevelLoad)
                {
                    if (this.defence_color == "red")
                    {
                        this.ani_enemy_script.change_color("red");
                        this.defence_color = "nomal";
                    }
                    else
                    {
                        this.ani_enemy_script.change_color("nomal");
                        this.defence_color = "red";
                    }
                    // Swaps happen only after defence_time passes, so calling this on every tick
                    // still blinks at 0.3-second intervals.
                    this.defence_time = Time.timeSinceLevelLoad + 0.3f;
                }
            }
            else if(this.fast_mode || this.turn_attack)
            {
                if (this.defence_time < Time.timeSinceLevelLoad)
                {
                    if (this.defence_color == "red")
                    {
                        this.ani_enemy_script.change_color("red");
                        this.defence_color = "nomal";
                    }
                    else
                    {
                        this.ani_enemy_script.change_color("nomal");
                        this.defence_color = "red";
                    }
                    this.defence_time = Time.timeSinceLevelLoad + 0.3f;
                }
            }
            else
                this.ani_enemy_script.change_color("nomal");
        }
    }

    /// <summary>
    /// Red blink like SetFastColor, but driven by movetime_check alone and not turned off by
    /// bTturn_off_check.
    /// </summary>
    public virtual void SetFastColor2()
    {
        if (movetime_check == true)
        {
            if (this.defence_time < Time.timeSinceLevelLoad)
            {
                if (this.defence_color == "red")
                {
                    this.ani_enemy_script.change_color("red");
                    this.defence_color = "nomal";
                }
                else
                {
                    this.ani_enemy_script.change_color("nomal");
                    this.defence_color = "red";
                }
                this.defence_time = Time.timeSinceLevelLoad + 0.3f;
            }
        }
        else
        {
            this.ani_enemy_script.change_color("nomal");
        }
    }

    /// <summary>
    /// Red blink only for super armour; without it the normal colour is shown.
    /// </summary>
    public virtual void SetSuperColor()
    {
        if (this.bTturn_off_check == false)
        {
            if (this.im_super)
            {
                if (this.defence_time < Time.timeSinceLevelLoad)
                {
                    if (this.defence_color == "red")
                    {
                        this.ani_enemy_script.change_color("red");
                        this.defence_color = "nomal";
                    }
                    else
                    {
                        this.ani_enemy_script.change_color("nomal");
                        this.defence_color = "red";
                    }
                    this.defence_time = Time.timeSinceLevelLoad + 0.3f;
                }
            }
            else
            {
                this.ani_enemy_script.change_color("nomal");
            }
        }
    }

    /// <summary>
    /// Blinks while guarding, far-guarding, unbeatable or with a nonzero enemy_motal, and shows the
    /// normal colour otherwise. The first call in a defensive state sets enemy_Defence to 3 and
    /// picks black for enemy_motal 1 or blue otherwise. defence_time starts at the current time, so
    /// the first swap comes on a later call, and after that the colours swap every 0.3 seconds.
    /// </summary>
    public virtual void SetColor()
    {
        if (this.bTturn_off_check == false)
        {
            if (this.defence == false && this.far_defence == false &&
                this.unbeatable == false && this.enemy_motal == 0)
            {
                this.enemy_Defence = 1;
                this.ani_enemy_script.change_color("nomal");
            }
            else
            {
                if (this.enemy_Defence != 3)
                {
                    this.enemy_Defence = 3;
                    this.defence_time = Time.timeSinceLevelLoad;

                    if (this.enemy_motal == 1)
                        this.defence_color = "black";
                    else
                        this.defence_color = "blue";
                }

                if (this.defence_time < Time.timeSinceLevelLoad)
                {
                    if (this.defence_color == "blue")
                    {
                        this.ani_enemy_script.change_color("blue");
                        this.defence_color = "nomal";
                    }
                    else if (this.defence_color == "black")
                    {
                        this.ani_enemy_script.change_color("black");
                        this.defence_color = "nomal";
                    }
                    else
                    {
                        this.ani_enemy_script.change_color("nomal");

                        if (this.enemy_motal == 1)
                            this.defence_color = "black";
                        else
                            this.defence_color = "blue";
                    }

                    this.defence_time = Time.timeSinceLevelLoad + 0.3f;
                }
            }
        }
    }

    /// <summary>
    /// Sets the guard directly, with no roll and no colour change.
    /// </summary>
    public virtual void SetDefence(bool _boolean)
    {
        this.defence = _boolean;
    }

    /// <summary>
    /// Turning on always sets the guard, but only a boss whose roll of 0 to 99 is below
    /// fSuperArmorChance also gets super armour. For example, a chance of 30 succeeds on rolls 0 to
    /// 29. Turning off clears both.
    /// </summary>
    public virtual void SetSuper(bool _boolean)
    {
        if (_boolean == true)
        {
            float im_super_ok = UnityEngine.Random.Range(0, 100);
            
            if (this.meBoss && !(this.fSuperArmorChance <= im_super_ok))
            {
                this.im_super = _boolean;
                this.defence = _boolean;
            }
            else
            {
                this.defence = _boolean;
            }
        }
        else
        {
            this.im_super = _boolean;
            this.defence = _boolean;
        }
    }

    /// <summary>
    /// Off restores the normal colour right away; on blinks blue every 0.3 seconds on each call.
    /// </summary>
    public virtual void SetFarDefence(bool _boolean)
    {
        this.far_col = _boolean;

        if (this.far_col == false)
        {
            this.ani_enemy_script.change_color("nomal");
           
        }            
        else
        {
            if (this.defence_time < Time.timeSinceLevelLoad)
            {
                if (this.defence_color == "blue")
                {
                    this.ani_enemy_script.change_color("blue");
                    this.defence_color = "nomal";
                }
                else
                {
                    this.ani_enemy_script.change_color("nomal");
                    this.defence_color = "blue";
                }
                this.defence_time = Time.timeSinceLevelLoad + 0.3f;
            }
        }
    }

    /// <summary>
    /// Steps fFast_Move_value toward the facing side, ignoring attack_move_check.
    /// </summary>
    public virtual void fastMove()
    {
        if (!this.showright)
        {

            float _x = this.my_transform.position.x - this.fFast_Move_value;
            Vector3 _position = this.my_transform.position;
            _position.x = _x;
            this.my_transform.position = _position;
        }
        else
        {
            float _x = this.my_transform.position.x + this.fFast_Move_value;
            Vector3 _position = this.my_transform.position;
            _position.x = _x;
            this.my_transform.position = _position;
        }

    }

    // 캐릭터 이동 함수
    public virtual void MoveObjectToString(int Direct, float fast)
    {
        if (this.attack_move_check == false)
            return;

        float fFast;

        if (this.set_mg_speed)
            fFast = fMove_value * Direct * mg_speed;
        else
            fFast = fMove_value * Direct * fast;

        if (!this.showright)
        {
            float _x = this.my_transform.position.x - fFast;

            Vector3 _position = this.my_transform.position;
            _position.x = _x;
            this.my_transform.position = _position;
        }
        else
        {
            float _x = this.my_transform.position.x + fFast;

            Vector3 _position = this.my_transform.position;
            _position.x = _x;
            this.my_transform.position = _position;
        }
    }

    /// <summary>
    /// Steps fRun_value away from the facing side.
    /// </summary>
    public virtual void runaway()
    {
        if (!this.showright)
        {
            float _x = this.my_transform.position.x + this.fRun_value;

            Vector3 _position = this.my_transform.position;
            _position.x = _x;
            this.my_transform.position = _position;
        }
        else
        {
            float _x = this.my_transform.position.x - this.fRun_value;

            Vector3 _position = this.my_transform.position;
            _position.x = _x;
            this.my_transform.position = _position;
        }


    }

    //팝ED,회피한 적의 반응을 출력하는 함수
    public virtual void miss_enemy()
    {
        // Shows the miss effect through the animation script.
        ani_enemy_script.new_eff1(0, 102, 10, "eff_miss", true);
    }

    ////////////////////////////////////////////////////////////////////
    // PoppED 적이 피격당했을때 일어나는 부분
    // 주먹에서 나오는 이펙트도 여기 있습니다.
    public virtual void hurt_enemy(float damage)
    {
        // 진동
        this.ani_enemy_script.sh_camera_script.very_small_shaketime = 0.25f;

        Vector3 _position;
        _position = new Vector3();

        // Random.Range with int bounds gives 0 to 99, so an fCritacl of 25 lands criticals on
        // rolls 0 to 25.
        float Critical = UnityEngine.Random.Range(0, 100);

        // 치명타에 걸렸을 경우 데미지를 두배 주는 영역
        if (this.playerbase.fCritacl >= Critical)
        {
            // 치명타 이펙트
            ani_enemy_script.new_eff1(0, 102, 10, "eff_critical", true);
            // With damage 30 and armour 10, a critical gives 30 × 2 - 10 = 50, and a normal hit 30
            // - 10 = 20.
            damage = damage*2 - fArmor;
        }
        else
        {
            // 방어력을 기반으로 데미지가 변한다.
            damage = damage - this.fArmor;// 얻은 데미지 리포트
        }

        if(damage != 0)
        {
            nMyDamage = (int)damage;
            ani_enemy_script.new_eff1(0, 103, 10, "eff_damage", true);
        }

        // Any hit ends a stun at once.
        if (bIsStun == true)
        {
            this.Update_Stun(false, 0);
        }

        // While locked, the boss shows the hit effects but takes no damage or knockback.
        if (jin_boss == true)
        {
            if (jin_boss_hurt == false)
                return;
        }

        if (this.defence == true)
        {
            // With super armour, hits take 20% of the damage (20 becomes 4), and damage is then
            // zeroed so the common path below adds no more. When player_motal is 2 this block is
            // skipped and the full damage falls through to the common path.
            if (this.im_super == true)
            {
                // 데미지를 80%감소해서 받는 파트!!
                if (playerbase.player_motal != 2)
                {
                    this.playerbase.Hit_Update();

                    if (damage > 0)
                    {
                        this.fVital = this.fVital - damage * 0.2f;

                        if (meBoss == true)
                            stage_gui.Update_targetHp(this.targetIndex, fVital);



                        // A hit on an enemy still rising from the ground wakes it and snaps it to
                        // ground level.
                        if (this.awake == false)
                        {
                            this.awake = true;
                            int _y = 0;

                            Vector3 _position2 = this.my_transform.position;
                            _position2.y = _y;
                            this.my_transform.position = _position2;
                        }

                        damage = 0;

                        // Killing through the reduced hit clears super armour, pays out the money
                        // and marks the enemy dead, so the common path is skipped.
                        if (this.fVital <= 0)
                        {
                            this.SetSuper(false);
                            this.busy = true;
                            this.moving = false;

                            this.nowaction = "dead";
                            this.stage_gui.update_money(this.mymoney);

                            if (this.Enemy_Type == ENEMYTYPE.Boss5)
                                playerbase.sound_manager.PlayFxM("boss5_dead");

                            this.dead = true;
                        }
                    }
                }
            }
            else
            {
                // A plain guard (no super armour, not broken) blocks only hits from the side the
                // enemy faces: the guard drops and 20% of the damage is taken. A hit from behind
                // turns the enemy and the full damage applies below. The right-facing case also
                // drops the guard, except for shields.
                if (this.guard_break == false)
                {
                    _position = this.whoplayer_transform.position;

                    if (!this.showright)
                    {
                        if (_position.x < this.my_transform.position.x)
                        {
                            if (playerbase.player_motal != 2)
                            {
                                this.SetDefence(false);
                                
                                this.playerbase.Hit_Update();

                                if (damage > 0)
                                {
                                    this.fVital = this.fVital - damage * 0.2f;

                                    if (meBoss == true)
                                        stage_gui.Update_targetHp(this.targetIndex, fVital);



                                    if (this.awake == false)
                                    {
                                        this.awake = true;
                                        int _y = 0;

                                        Vector3 _position2 = this.my_transform.position;
                                        _position2.y = _y;
                                        this.my_transform.position = _position2;
                                    }

                                    damage = 0;

                                    if (this.fVital <= 0)
                                    {
                                        this.SetSuper(false);

                                        this.busy = true;
                                        this.moving = false;
                                        
                                        this.nowaction = "dead";
                                        this.stage_gui.update_money(this.mymoney);

                                        if (this.Enemy_Type == ENEMYTYPE.Boss5)
                                            playerbase.sound_manager.PlayFxM("boss5_dead");

                                        this.dead = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            this.Checkshow();
                        }
                    }
                    else if (_position.x > this.my_transform.position.x)
                    {
                        if (playerbase.player_motal != 2)
                        {
                            this.SetDefence(false);
                        
                            this.playerbase.Hit_Update();

                            if (damage > 0)
                            {
                                this.fVital = this.fVital - damage * 0.2f;

                                if (meBoss == true)
                                    stage_gui.Update_targetHp(this.targetIndex, fVital);



                                if (this.awake == false)
                                {
                                    this.awake = true;
                                    int _y = 0;

                                    Vector3 _position2 = this.my_transform.position;
                                    _position2.y = _y;
                                    this.my_transform.position = _position2;
                                }

                                damage = 0;

                                if (this.fVital <= 0)
                                {
                                    this.SetSuper(false);

                                    this.busy = true;
                                    this.moving = false;

                                    this.nowaction = "dead";
                                    this.stage_gui.update_money(this.mymoney);

                                    if (this.Enemy_Type == ENEMYTYPE.Boss5)
                                        playerbase.sound_manager.PlayFxM("boss5_dead");

                                    this.dead = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (Enemy_Type != ENEMYTYPE.NormalShield)
                            this.SetDefence(false);

                        this.Checkshow();
                    }
                }
                else
                {
                    // A broken guard only turns the enemy; the full damage applies below.
                    this.Checkshow();
                }
            }
        }
        else
        {
            // Without a guard, super armour is cleared and the enemy turns to face the player.
            this.SetSuper(false);
            this.Checkshow();
        }

        // Common path: zero damage (already used up by the guard code) still makes the enemy busy
        // and starts a hurt state.
        if (this.dead == false)
        {
            if(damage != 0)
                this.playerbase.Hit_Update();

            this.busy = true;
            this.moving = false;
            this.fVital = this.fVital - damage;


            if (meBoss == true)
                stage_gui.Update_targetHp(this.targetIndex, fVital);


            if (this.awake == false)
            {
                this.awake = true;
                int _y = 0;

                Vector3 _position2 = this.my_transform.position;
                _position2.y = _y;
                this.my_transform.position = _position2;
            }

            // Death pays the money and, for Boss5, plays its death sound.
            if (this.fVital <= 0)
            {
                this.nowaction = "dead";


                this.stage_gui.update_money(this.mymoney);

                if (this.Enemy_Type == ENEMYTYPE.Boss5)
                    playerbase.sound_manager.PlayFxM("boss5_dead");

                this.dead = true;
            }
            else if (this.im_turn == true)
            {
                // 다운되는 공격이 들어왔을 경우
                if (this.keep_turn == true)
                {
                    this.before_action = "null";
                    this.nowaction = "hurt_turn2";
                }
                else
                {
                    this.before_action = "null";
                    this.nowaction = "hurt_turn1";

                    this.keep_turn = true;
                }
            }
            else
            {
                // The time-stamped before_action makes hurt_long's entry block run again even when
                // the enemy is already in hurt_long.
                this.before_action = "null" + Time.timeSinceLevelLoad;
                this.nowaction = "hurt_long";
            }
        }
    }


    /// <summary>
    /// Lighter version of hurt_enemy. A guarded hit from the front keeps the guard up, the
    /// unguarded path only turns the enemy without clearing super armour, and the common path
    /// neither updates the boss HP bar nor plays the Boss5 death sound.
    /// </summary>
    public virtual void hurt_enemy_week(float damage)
    {
        // 진동
        this.ani_enemy_script.sh_camera_script.very_small_shaketime = 0.25f;

        Vector3 _position;
        _position = new Vector3();

        float Critical = UnityEngine.Random.Range(0, 100);

        // 치명타에 걸렸을 경우 데미지를 두배 주는 영역
        if (this.playerbase.fCritacl >= Critical)
        {
            // 치명타 이펙트
            ani_enemy_script.new_eff1(0, 102, 10, "eff_critical", true);
            damage = damage*2 - fArmor;
        }
        else
        {
            // 방어력을 기반으로 데미지가 변한다.
            damage = damage - this.fArmor;// 얻은 데미지 리포트
        }


        if (damage != 0)
        {
            nMyDamage = (int)damage;
            ani_enemy_script.new_eff1(0, 103, 10, "eff_damage", true);
        }

        if (bIsStun == true)
        {
            this.Update_Stun(false, 0);
        }

        if (jin_boss == true)
        {
            if (jin_boss_hurt == false)
                return;
        }

        // Super armour and guards handle damage as in hurt_enemy.
        if (this.defence == true)
        {
            if (this.im_super == true)
            {
                // 데미지를 80%감소해서 받는 파트!!
                if (playerbase.player_motal != 2)
                {
                    this.playerbase.Hit_Update();

                    if (damage > 0)
                    {
                        this.fVital = this.fVital - damage * 0.2f;
                        if (meBoss == true)
                            stage_gui.Update_targetHp(this.targetIndex, fVital);



                        if (this.awake == false)
                        {
                            this.awake = true;
                            int _y = 0;

                            Vector3 _position2 = this.my_transform.position;
                            _position2.y = _y;
                            this.my_transform.position = _position2;
                        }

                        damage = 0;

                        if (this.fVital <= 0)
                        {
                            this.busy = true;
                            this.moving = false;
                            this.nowaction = "dead";
                            this.dead = true;
                            this.SetSuper(false);
                            this.stage_gui.update_money(this.mymoney);

                            if (this.Enemy_Type == ENEMYTYPE.Boss5)
                                playerbase.sound_manager.PlayFxM("boss5_dead");
                        }
                    }
                }
            }
            else
            {
                // Guard handling as in hurt_enemy, except that a hit from the front does not lower
                // the guard.
                if (this.guard_break == false)
                {
                    _position = this.whoplayer_transform.position;

                    if (!this.showright)
                    {
                        if (_position.x < this.my_transform.position.x)
                        {
                            if (playerbase.player_motal != 2)
                            {
                                this.playerbase.Hit_Update();

                                if (damage > 0)
                                {
                                    this.fVital = this.fVital - damage * 0.2f;

                                    if (meBoss == true)
                                        stage_gui.Update_targetHp(this.targetIndex, fVital);



                                    if (this.awake == false)
                                    {
                                        this.awake = true;
                                        int _y = 0;

                                        Vector3 _position2 = this.my_transform.position;
                                        _position2.y = _y;
                                        this.my_transform.position = _position2;
                                    }

                                    damage = 0;

                                    if (this.fVital <= 0)
                                    {
                                        this.busy = true;
                                        this.moving = false;
                                        this.nowaction = "dead";
                                        this.dead = true;
                                        this.SetSuper(false);
                                        this.stage_gui.update_money(this.mymoney);

                                        if (this.Enemy_Type == ENEMYTYPE.Boss5)
                                            playerbase.sound_manager.PlayFxM("boss5_dead");
                                    }
                                }
                            }
                        }
                        else
                        {
                            this.Checkshow();
                        }
                    }
                    else if (_position.x > this.my_transform.position.x)
                    {
                        if (playerbase.player_motal != 2)
                        {
                            this.playerbase.Hit_Update();

                            if (damage > 0)
                            {
                                this.fVital = this.fVital - damage * 0.2f;

                                if (meBoss == true)
                                    stage_gui.Update_targetHp(this.targetIndex, fVital);



                                if (this.awake == false)
                                {
                                    this.awake = true;
                                    int _y = 0;

                                    Vector3 _position2 = this.my_transform.position;
                                    _position2.y = _y;
                                    this.my_transform.position = _position2;
                                }

                                damage = 0;

                                if (this.fVital <= 0)
                                {
                                    this.busy = true;
                                    this.moving = false;
                                    this.nowaction = "dead";
                                    this.dead = true;
                                    this.SetSuper(false);
                                    this.stage_gui.update_money(this.mymoney);

                                    if (this.Enemy_Type == ENEMYTYPE.Boss5)
                                        playerbase.sound_manager.PlayFxM("boss5_dead");
                                }
                            }
                        }
                    }
                    else
                    {
                        if (Enemy_Type != ENEMYTYPE.NormalShield)
                            this.SetDefence(false);

                        this.Checkshow();
                    }
                }
                else
                {
                    this.Checkshow();
                }
            }
        }
        else
        {
            this.Checkshow();
        }

        // Common path without the boss HP bar update.
        if (this.dead == false)
        {
            if (damage != 0)
                this.playerbase.Hit_Update();

            this.busy = true;
            this.moving = false;
            this.fVital = this.fVital - damage;

            if (this.awake == false)
            {
                this.awake = true;
                int _y = 0;

                Vector3 _position2 = this.my_transform.position;
                _position2.y = _y;
                this.my_transform.position = _position2;
            }

            if (this.fVital <= 0)
            {
                this.nowaction = "dead";
                this.dead = true;


                this.stage_gui.update_money(this.mymoney);
            }
            else if (this.im_turn == true)
            {
                if (this.keep_turn == true)
                {
                    this.before_action = "null";
                    this.nowaction = "hurt_turn2";
                }
                else
                {
                    this.before_action = "null";
                    this.nowaction = "hurt_turn1";

                    this.keep_turn = true;
                }
            }
            else
            {
                this.before_action = "null" + Time.timeSinceLevelLoad;
                this.nowaction = "hurt_long";
            }
        }

    }
    
    // 적이 어떠한 타입이냐에 따른 피해를 가신 순간이나 팝ED 정했을시 변환시켜주는 구간
    // 필요한 변수를 정해준다.
    // pop_ED
    public virtual void some_power(string attack_type)
    {
        // 벽이 나간에는 더이상 체크가 필요하지 않게 된다.
        if (Enemy_Type == ENEMYTYPE.Wall)
            return;

        // Follow mode is copied from the player the first time it is on.
        if (playerbase.jin_make_follow == true)
        {
            if (this.jin_make_follow == false)
                this.jin_make_follow = true;
        }

        // up_special marks attacks strong enough to break a super-armoured enemy hit from behind;
        // the two speed factors scale the rise for bosses (1.2) and for enemies with
        // bTturn_off_check set (0.7).
        bool up_special = false;
        float up_speed2 = 1.2f;
        float up_speed_f = 0.7f;

        // 공격의 종류에 따라서 적의 반응을 어떻게 할지 정한다.
        // 캐릭터가 보는 방향에 항상 보정 수치가 적어져야 원래의 포션으로 돌아오게 될것으로 보인다.
        // 어디에 배치하느냐가 문제가 될 것으로 보인다.
        switch (attack_type)
        {
            //기본 오토건 공격일 경우
            case "nomal_autogun":
                // pop_ED bullet 날라가기
                this.up_p = 0.4f;
                // Autogun hits have no push window; an enemy already in the air gets a weaker
                // push, for example 0.4 × 0.8 = 0.32.
                this.back_p = 0.4f;
                this.up_limit = 0.8f;
                this.back_limit_on = false;

                if (this.up_power_on == true)
                    this.back_p = this.back_p * 0.8f;

                break;

            //기본 오토건 이후 강화(연타)공격_날라가기
            case "up_autogun":
                // pop_ED bullet 날라가기
                this.up_p = 1f;
                this.back_p = 0.5f;
                this.up_limit = 0.8f;
                this.back_limit_on = false;

                if (this.up_power_on == true)
                    this.back_p = this.back_p * 0.4f;

                break;

            //기본 샷건 발사_줄이기
            case "shotgun1":
                if (this.im_super == false)
                {
                    this.up_p = 0.8f;
                    this.back_p = 4.5f;
                    this.up_limit = 0.6f;
                    this.back_limit_on = true;
                    // The push window is centred on the current x with a half-width of 0.35, so a
                    // positive push stops once the enemy has moved more than 0.35 from where it
                    // was hit.
                    this.back_limit_basic = this.my_transform.position.x;
                    this.back_limit = 0.35f;

                    if (this.up_power_on == true)
                        this.back_p = this.back_p * 0.6f;
                }
                else
                {
                    this.up_p = 0.8f;
                    this.back_p = 4.5f;
                    this.up_limit = 0.6f;
                    this.back_limit_on = true;
                    this.back_limit_basic = this.my_transform.position.x;
                    this.back_limit = 0.35f;

                    if (this.up_power_on == true)
                        this.back_p = this.back_p * 0.6f;
                }

                up_special = true;
                break;

            //강화(연타)샷건
            case "shotgun_up":
                // Only an unguarded, unarmoured enemy gets the big launch and Order "true"; a
                // guarding one gets a small push with a 0.6 window.
                if (this.im_super == false && this.defence == false)
                {
                    this.up_p = 1.5f;
                    this.back_p = 7.5f;
                    this.up_limit = 1f;
                    this.back_limit_on = true;
                    this.back_limit_basic = this.my_transform.position.x;
                    this.back_limit = 2f;
                    up_special = true;
                    this.Order = "true";
                }
                else
                {
                    this.up_p = 1.5f;
                    this.back_p = 1.2f;
                    this.up_limit = 0.6f;
                    this.back_limit_on = true;
                    this.back_limit_basic = this.my_transform.position.x;
                    this.back_limit = 0.6f;
                }
                break;

            case "shotgun_up_week":
                this.up_p = 1.2f;
                this.back_p = 1;
                this.up_limit = 0.6f;
                this.back_limit_on = true;
                this.back_limit_basic = this.my_transform.position.x;
                this.back_limit = 0.22f;
                up_special = true;
                break;

            case "shotgun_up_week2":
                this.up_p = 1.2f;
                this.back_p = 1;
                this.up_limit = 0.6f;
                this.back_limit_on = true;
                this.back_limit_basic = this.my_transform.position.x;
                this.back_limit = 0.05f;
                up_special = true;
                break;

            //적을 맞고 있는 상태에서 추가타
            case "fast_kick":
                this.up_p = 0.5f;
                this.back_p = 2;
                this.up_limit = 1.5f;
                this.back_limit_on = true;
                this.back_limit_basic = this.my_transform.position.x;
                this.back_limit = 0.5f;
                // Kick cases play the "hit2" sound; most of them weaken the push by 0.8 when the
                // enemy is already airborne.
                playerbase.sound_manager.PlayFxM("hit2");

                if (up_power_on == true) //공중콤보2타딜레이2  -> 힘조절
                    this.back_p = back_p * 0.8f;

                break;

            //기본 연타이1이_차징
            case "kick_three1":
                this.up_p = 0.5f;
                this.back_p = 4;
                this.up_limit = 0.3f;
                this.back_limit_on = true;
                this.back_limit_basic = this.my_transform.position.x;
                this.back_limit = 0.2f;
                playerbase.sound_manager.PlayFxM("hit2");

                if (this.up_power_on == true)
                    this.back_p = back_p * 0.8f;

                break;

            //기본 연타이1-1이
            case "kick_three1-2":
                this.up_p = 0.5f;
                this.back_p = 4;
                this.up_limit = 0.3f;
                this.back_limit_on = true;
                this.back_limit_basic = this.my_transform.position.x;
                this.back_limit = 0.15f;
                playerbase.sound_manager.PlayFxM("hit2");

                if (this.up_power_on == true)
                    this.back_p = back_p * 0.8f;

                break;

            //기본 연타이2이
            case "kick_three2":
                this.up_p = 0.5f;
                this.back_p = 4;
                this.up_limit = 0.3f;
                this.back_limit_on = true;
                this.back_limit_basic = this.my_transform.position.x;
                this.back_limit = 0.2f;
                playerbase.sound_manager.PlayFxM("hit2");
                up_special = true;

                if (this.up_power_on == true)
                    this.back_p = back_p * 0.8f;

                break;

            //기본 연타삼 이차징
            case "kick_three3":
                this.up_p = 0.7f;
                this.back_p = 7;
                this.up_limit = 0.3f;
                this.back_limit_on = true;
                this.back_limit_basic = this.my_transform.position.x;
                this.back_limit = 0.7f;
                playerbase.sound_manager.PlayFxM("hit2");
                up_special = true;
                break;

            //차지 이후 다운킥
            case "kick_down1":
                this.up_p = 0.5f;
                this.back_p = 4;
                this.up_limit = 0.3f;
                this.back_limit_on = true;
                this.back_limit_basic = this.my_transform.position.x;
                this.back_limit = 0.1f;
                playerbase.sound_manager.PlayFxM("hit2");

                if (up_power_on == true)
                    this.back_p = back_p * 0.8f;

                break;

            //차지 이후 다운킥 앞으로 가는 뒤로쳐지는
            case "kick_down2":
                this.up_p = 0.5f;
                this.back_p = 4;
                this.up_limit = 0.3f;
                this.back_limit_on = true;
                this.back_limit_basic = this.my_transform.position.x;
                this.back_limit = 0.1f;
                playerbase.sound_manager.PlayFxM("hit2");

                if (up_power_on == true)
                    this.back_p = back_p * 0.8f;

                break;

            //차지 다운킥 앞으로 가는 keep hit
            case "kick_down3":
                this.up_p = 0.5f;
                this.back_p = 4;
                this.up_limit = 0.3f;
                this.back_limit_on = true;
                this.back_limit_basic = this.my_transform.position.x;
                this.back_limit = 0;
                playerbase.sound_manager.PlayFxM("hit2");
                up_special = true;

                if (this.up_power_on == true)
                    this.back_p = back_p * 0.8f;

                break;

            case "kick_down4":
                this.up_p = 1.2f;
                this.back_p = 0.3f;
                this.up_limit = 0.6f;
                this.back_limit_on = true;
                this.back_limit_basic = this.my_transform.position.x;
                this.back_limit = 0;
                playerbase.sound_manager.PlayFxM("hit2");
                up_special = true;

                // kick_down4 instead strengthens the rise by 1.5 when the enemy is airborne: 1.2
                // becomes 1.8.
                if (this.up_power_on == true)
                    this.up_p = this.up_p * 1.5f;

                break;

            case "kick_summer1":
                this.up_p = 0.5f;
                this.back_p = 2;
                this.up_limit = 0.3f;
                this.back_limit_on = true;
                this.back_limit_basic = this.my_transform.position.x;
                this.back_limit = 0.2f;
                playerbase.sound_manager.PlayFxM("hit2");

                if (this.up_power_on == true)
                    this.back_p = back_p * 0.8f;

                break;

            case "kick_summer2":
                this.up_p = 0.5f;
                this.back_p = 2;
                this.up_limit = 0.3f;
                this.back_limit_on = true;
                this.back_limit_basic = this.my_transform.position.x;
                this.back_limit = 0.2f;
                playerbase.sound_manager.PlayFxM("hit2");

                if (this.up_power_on == true)
                    this.back_p = back_p * 0.8f;

                break;

            case "kick_summer3":
                this.up_p = 0.5f;
                this.back_p = 2;
                this.up_limit = 0.3f;
                this.back_limit_on = true;
                this.back_limit_basic = this.my_transform.position.x;
                this.back_limit = 0.2f;
                playerbase.sound_manager.PlayFxM("hit2");
                up_special = true;

                if (this.up_power_on == true)
                    this.back_p = back_p * 0.8f;

                break;

            case "kick_summer4":
                this.up_p = 1f;
                this.back_p = 0.3f;
                this.up_limit = 0.95f;
                this.back_limit_on = true;
                this.back_limit_basic = this.my_transform.position.x;
                // A window half-width of 5 leaves the push effectively unbounded.
                this.back_limit = 5;
                playerbase.sound_manager.PlayFxM("hit2");
                up_special = true;
                break;

            //기본 공격에서 죽을 경우
            case "dead":
                this.up_p = 1.5f;
                this.back_p = 2.5f;
                this.up_limit = 0.6f;
                this.back_limit_on = true;
                this.back_limit_basic = this.my_transform.position.x;
                this.back_limit = 1.8f;
                break;

            //방어 타입 제압할 경우
            case "turn_end":
                this.up_p = 1.5f;
                this.back_p = 0.3f;
                this.up_limit = 1.6f;
                this.back_limit_on = true;
                this.back_limit_basic = this.my_transform.position.x;
                this.back_limit = 0.9f;
                break;

            //앞으로 날라가는 파워 펀치
            case "power_punch":
                this.up_p = 1.5f;
                this.back_p = 7.5f;
                this.up_limit = 1f;
                this.back_limit_on = true;
                this.back_limit_basic = this.my_transform.position.x;
                this.back_limit = 2f;
                // Order "true" makes do_back bounce the enemy once it is more than 1.2 from the
                // camera's x.
                this.Order = "true";
                playerbase.sound_manager.PlayFxM("hit2");
                playerbase.sound_manager.PlayFxM("hit3");
                up_special = true;
                break;

            //스킬 발동
            case "power_punch_strong":
                this.up_p = 1.5f;
                this.back_p = 7.5f;
                this.up_limit = 1f;
                this.back_limit_on = true;
                this.back_limit_basic = this.my_transform.position.x;
                this.back_limit = 2f;
                this.Order = "true";
                playerbase.sound_manager.PlayFxM("hit2");
                playerbase.sound_manager.PlayFxM("hit3");
                up_special = true;
                break;

            //핵심 타격
            case "power_punch_strong_strong":
                this.up_p = 1.5f;
                this.back_p = 7.5f;
                this.up_limit = 1f;
                this.back_limit_on = true;
                this.back_limit_basic = this.my_transform.position.x;
                this.back_limit = 2f;
                this.Order = "true";
                playerbase.sound_manager.PlayFxM("hit2");
                playerbase.sound_manager.PlayFxM("hit3");
                up_special = true;
                break;

            //회피나 초월자 타격
            case "power_punch_week":
                // A weaker punch knocks back only an unguarded, unarmoured enemy; otherwise it
                // gives a small push and plays the guard sound twice.
                if (this.defence == false && this.im_super == false)
                {
                    this.up_p = 1.2f;
                    this.back_p = 6.5f;
                    this.up_limit = 1f;
                    this.back_limit_on = true;
                    this.back_limit_basic = this.my_transform.position.x;
                    this.back_limit = 2f;
                    this.Order = "true";
                    playerbase.sound_manager.PlayFxM("hit2");
                    playerbase.sound_manager.PlayFxM("hit3");
                    up_special = true;
                }
                else
                {
                    this.up_p = 1.5f;
                    this.back_p = 1.2f;
                    this.up_limit = 0.6f;
                    this.back_limit_on = true;
                    this.back_limit_basic = this.my_transform.position.x;
                    this.back_limit = 0.6f;
                    playerbase.sound_manager.PlayFxM("boss4_hit_defence");
                    playerbase.sound_manager.PlayFxM("boss4_hit_defence");
                }
                break;

            //기본 파워펀치
            case "power_punch_nomal":
                this.up_p = 1f;
                this.back_p = 1.5f;
                this.up_limit = 1f;
                this.back_limit_on = true;
                this.back_limit_basic = this.my_transform.position.x;
                this.back_limit = 2f;
                playerbase.sound_manager.PlayFxM("hit2");
                playerbase.sound_manager.PlayFxM("hit3");
                up_special = true;
                break;

            //강제 powerpunch
            case "dragon_punch":
                this.up_p = 1f;
                this.back_p = 0.5f;
                this.up_limit = 1.5f;
                this.back_limit_on = true;
                this.back_limit_basic = this.my_transform.position.x;
                this.back_limit = 0.1f;
                playerbase.sound_manager.PlayFxM("hit2");
                up_special = true;

                if (this.up_power_on == true)
                    this.back_p = back_p * 0.8f;

                break;

            //남무
            case "nanmu":
                this.up_p = 1f;
                this.back_p = 0.5f;
                this.up_limit = 0.2f;
                this.back_limit_on = true;
                this.back_limit_basic = this.my_transform.position.x;
                this.back_limit = 0.5f;
                playerbase.sound_manager.PlayFxM("hit2");
                up_special = true;

                if (this.up_power_on == true)
                    this.back_p = back_p * 0.8f;

                break;

            //강권
            case "muhan_punch":
                this.up_p = 1f;
                // muhan_punch and kick_down leave back_limit_on as it was, and with back_p at 0
                // there is no push.
                this.back_p = 0;
                this.up_limit = 0.25f;
                this.back_limit_basic = this.my_transform.position.x;
                playerbase.sound_manager.PlayFxM("hit2");
                up_special = true;

                if (this.up_power_on == true)
                    this.back_p = back_p * 0.8f;

                break;

            //다운킥
            case "kick_down":
                // A negative rise strength skips the launch below, since only up_p above zero
                // starts a rise.
                this.up_p = -1.8f;
                this.back_p = 0;
                this.up_limit = 1.5f;
                this.back_limit_basic = this.my_transform.position.x;
                playerbase.sound_manager.PlayFxM("hit2");
                up_special = true;

                if (this.up_power_on == true)
                    this.back_p = back_p * 0.8f;

                break;

            //fly 공격
            case "fly_attack":
                this.up_p = 2.8f;
                this.back_p = 1.3f;
                this.up_limit = 0.95f;
                this.back_limit_on = true;
                this.back_limit_basic = this.my_transform.position.x;
                this.back_limit = 5;
                // The fly attack and the wall launch also knock the enemy over when turning is
                // allowed.
                this.turn_on();
                break;

            //벽으로 갈경우의 경우
            //좀비쪽이 무조건 벽한테 방어를 해도 무조건 벽으로 갈 수 있게 한다.
            case "Wall":
                this.up_p = 4.8f;
                this.back_p = 1;
                this.up_limit = 0.35f;
                this.back_limit_on = true;
                this.back_limit_basic = this.my_transform.position.x;
                this.back_limit = 0;
                this.turn_on();
                break;
        }



        // An unbeatable enemy ignores hits from the side it faces, using the last stored
        // movePosition. A hit from behind clears unbeatable and turns it, with no knockback this
        // time.
        if (this.unbeatable == true)
        {
            // 무적의 경우 반대편에 맞는 경우 역시 개의치 않고 파워를 인정해준다.
            if (this.showright == false)
            {
                if (this.movePosition.x < this.my_transform.position.x)
                {
                    return;
                }
                else
                {
                    this.unbeatable = false;
                    this.Checkshow();
                }
            }
            else
            {
                if (this.movePosition.x > this.my_transform.position.x)
                {
                    return;
                }
                else
                {
                    this.unbeatable = false;
                    this.Checkshow();
                }
            }
        }
        else
        {
            // Super armour (unless player_motal is 2). A hit from the front causes only a hop with
            // a 0.3 ceiling, and none at all during press.
            if (im_super == true && playerbase.player_motal != 2)
            {
                //정확한 위치를 잡기 위해서 movePosition에 정확한 XY 좌표를 집어넣어 준다.
                this.movePosition = whoplayer_transform.position;

                if (this.showright == false)
                {
                    if (this.movePosition.x < this.my_transform.position.x)
                    {
                        if (this.nowaction != "press")
                            this.up_limit = 0.3f;
                        else
                            return;

                        if (this.up_p > 0)
                        {
                            if (this.my_transform.position.y <= 0)
                            {
                                // The enemy is lifted 0.01 (or to 0.01 from the ground) before the
                                // rise starts.
                                float temp_y = 0.01f;
                                Vector3 _position = this.my_transform.position;
                                _position.y = temp_y;
                                this.my_transform.position = _position;
                            }
                            else
                            {
                                float temp_y = this.my_transform.position.y + 0.01f;
                                Vector3 _position = this.my_transform.position;
                                _position.y = temp_y;
                                this.my_transform.position = _position;
                            }

                            // Rise speed: up_p × 0.038, times 0.7 for non-bosses with
                            // bTturn_off_check or times 1.2 for bosses. For example, up_p 1.5 on a
                            // boss gives 0.0684 per step.
                            if (this.bTturn_off_check == true && this.meBoss == false &&
                                playerbase.player_motal != 2)
                                this.up_power = this.up_p * this.gra_time * up_speed_f;
                            else if (this.meBoss == true && playerbase.player_motal != 2)
                                this.up_power = this.up_p * this.gra_time * up_speed2;
                            else
                                this.up_power = this.up_p * this.gra_time;

                            this.up_power_on = true;
                        }

                        if (this.back_p > 0)
                        {
                            this.back_power = this.back_p * this.gra_time;
                            this.back_power_on = true;
                        }

                        return;
                    }
                }
                else
                {
                    if (this.movePosition.x > this.my_transform.position.x)
                    {
                        if (this.nowaction != "press")
                            this.up_limit = 0.3f;
                        else
                            return;

                        if (this.up_p > 0)
                        {
                            if (this.my_transform.position.y <= 0)
                            {
                                float temp_y = 0.01f;
                                Vector3 _position = this.my_transform.position;
                                _position.y = temp_y;
                                this.my_transform.position = _position;
                            }
                            else
                            {
                                float temp_y = this.my_transform.position.y + 0.01f;
                                Vector3 _position = this.my_transform.position;
                                _position.y = temp_y;
                                this.my_transform.position = _position;
                            }

                            if (this.bTturn_off_check == true && this.meBoss == false &&
                                playerbase.player_motal != 2)
                                this.up_power = this.up_p * this.gra_time * up_speed_f;
                            else if (this.meBoss == true && playerbase.player_motal != 2)
                                this.up_power = this.up_p * this.gra_time * up_speed2;
                            else
                                this.up_power = this.up_p * this.gra_time;

                            this.up_power_on = true;
                        }

                        if (this.back_p > 0)
                        {
                            this.back_power = this.back_p * this.gra_time;
                            this.back_power_on = true;
                        }

                        return;
                    }
                }

                // From behind, a weak attack makes a 0.3 hop with the push sign reversed, so
                // do_back moves the enemy along its own facing, away from the player behind it.
                if (up_special == false)
                {
                    if (this.nowaction != "press")
                        this.up_limit = 0.3f;
                    else
                        return;

                    this.back_p = -this.back_p;

                    if (this.up_p > 0)
                    {
                        if (this.my_transform.position.y <= 0)
                        {
                            float temp_y = 0.01f;
                            Vector3 _position = this.my_transform.position;
                            _position.y = temp_y;
                            this.my_transform.position = _position;
                        }
                        else
                        {
                            float temp_y = this.my_transform.position.y + 0.01f;
                            Vector3 _position = this.my_transform.position;
                            _position.y = temp_y;
                            this.my_transform.position = _position;
                        }

                        if (this.bTturn_off_check == true && this.meBoss == false &&
                            playerbase.player_motal != 2)
                            this.up_power = this.up_p * this.gra_time * up_speed_f;
                        else if (this.meBoss == true && playerbase.player_motal != 2)
                            this.up_power = this.up_p * this.gra_time * up_speed2;
                        else
                            this.up_power = this.up_p * this.gra_time;

                        this.up_power_on = true;
                    }

                    if (this.back_p < 0)
                    {
                        this.back_power = this.back_p * this.gra_time;
                        this.back_power_on = true;
                    }

                    return;
                }
                else
                {
					// A strong attack from behind breaks the super armour and deals a token 0.01
					// hit through hurt_enemy. With gore on, guard_break is left set, so that hit
					// only turns the enemy.
					if (gore) 
					{
						this.guard_break = true;
						this.Checkshow();
						this.SetSuper(false);
						this.hurt_enemy (0.01f);
						return;
					}

                    this.guard_break = false;
                    this.Checkshow();
                    this.SetSuper(false);
                    this.hurt_enemy(0.01f);
                }

                return;
            }
            // 방어에 성공했다 가장 방어력이 강한 객체에서 타는 루틴
            else if (defence == true && playerbase.player_motal != 2)
            {
				// A guarding enemy that is not broken hops from a hit in front, just as super
				// armour does. A hit from behind drops the guard (except shields) with no push,
				// and a broken guard is only reset.
				if (guard_break == false) 
				{
					this.movePosition   = whoplayer_transform.position;

					if (this.showright == false)
					{

						if (this.movePosition.x < this.my_transform.position.x)
						{
							if (this.nowaction != "press")
								this.up_limit = 0.3f;
							else
								return;

							if (this.up_p > 0)
							{
								if (this.my_transform.position.y <= 0)
								{
									float temp_y = 0.01f;
									Vector3 _position = this.my_transform.position;
									_position.y = temp_y;
									this.my_transform.position = _position;
								}
								else
								{
									float temp_y = this.my_transform.position.y + 0.01f;
									Vector3 _position = this.my_transform.position;
									_position.y = temp_y;
									this.my_transform.position = _position;
								}

								if (this.bTturn_off_check == true && this.meBoss == false &&
								    playerbase.player_motal != 2)
									this.up_power = this.up_p * this.gra_time * up_speed_f;
								else if (this.meBoss == true && playerbase.player_motal != 2)
									this.up_power = this.up_p * this.gra_time * up_speed2;
								else
									this.up_power = this.up_p * this.gra_time;

								this.up_power_on = true;
							}

							if (this.back_p > 0)
							{
								this.back_power = this.back_p * this.gra_time;
								this.back_power_on = true;
							}

							return;
						}
					}
					else
					{
						if (this.movePosition.x > this.my_transform.position.x)
						{
							if (this.nowaction != "press")
								this.up_limit = 0.3f;
							else
								return;

							if (this.up_p > 0)
							{
								if (this.my_transform.position.y <= 0)
								{
									float temp_y = 0.01f;
									Vector3 _position = this.my_transform.position;
									_position.y = temp_y;
									this.my_transform.position = _position;
								}
								else
								{
									float temp_y = this.my_transform.position.y + 0.01f;
									Vector3 _position = this.my_transform.position;
									_position.y = temp_y;
									this.my_transform.position = _position;
								}

								if (this.bTturn_off_check == true && this.meBoss == false &&
								    playerbase.player_motal != 2)
									this.up_power = this.up_p * this.gra_time * up_speed_f;
								else if (this.meBoss == true && playerbase.player_motal != 2)
									this.up_power = this.up_p * this.gra_time * up_speed2;
								else
									this.up_power = this.up_p * this.gra_time;

								this.up_power_on = true;
							}

							if (this.back_p > 0)
							{
								this.back_power = this.back_p * this.gra_time;
								this.back_power_on = true;
							}

							return;
						}
					}
					if (Enemy_Type != ENEMYTYPE.NormalShield)
						this.SetDefence(false);
				}
				else 
				{
					this.guard_break = false;
				}
            }
            else
            {
                // Ordinary enemies, and any enemy while player_motal is 2, get the full launch and
                // push.
                if (this.up_p > 0)
                {
                    if (this.my_transform.position.y <= 0)
                    {
                        float temp_y = 0.01f;
                        Vector3 _position = this.my_transform.position;
                        _position.y = temp_y;
                        this.my_transform.position = _position;
                    }
                    else
                    {
                        float temp_y = this.my_transform.position.y + 0.01f;
                        Vector3 _position = this.my_transform.position;
                        _position.y = temp_y;
                        this.my_transform.position = _position;
                    }


                    if (this.bTturn_off_check == true && this.meBoss == false &&
                        playerbase.player_motal != 2)
                        this.up_power = this.up_p * this.gra_time * up_speed_f;
                    else if (this.meBoss == true && playerbase.player_motal != 2)
                        this.up_power = this.up_p * this.gra_time * up_speed2;
                    else
                        this.up_power = this.up_p * this.gra_time;

                    this.up_power_on = true;
                }

                if (this.back_p > 0)
                {
                    this.back_power = this.back_p * this.gra_time;
                    this.back_power_on = true;
                }
            }
        }
    }


    /// <summary>
    /// Runs one step of the vertical arc, at most every 0.07 seconds. It moves y by up_power,
    /// clamps just under up_limit and lands at ground level, and applies gravity once above 0.02.
    /// While flung, it also hurts the player on contact.
    /// </summary>
    public virtual void do_up()
    {
        int player_mo = playerbase.player_motal;

        // A flung enemy within 0.35 of the player and below 0.25 turns the player to face it,
        // damages the player once and clears turn_attack. The value passed is (fAttack +
        // fSkill_Dam) / (fHitman_Defence × first frame time); for example (10 + 5) / (2 × 0.5) =
        // 15.
        if (this.turn_attack == true && player_mo == 0)
            {
				if (Mathf.Abs(this.whoplayer_transform.position.x - this.my_transform.position.x) < 0.35f)
				{
					if (this.my_transform.position.y < 0.25f)
					{
						if (this.showright == true)
							playerbase.Checkshow("left");
						else
							playerbase.Checkshow("right");


						this.stage_gui.Update_Hp((this.ani_enemy_script.fAttack +
						this.ani_enemy_script.fSkill_Dam) /
							(this.playerbase.fHitman_Defence * this.ani_enemy_script.ani_frame_time[0]));

						this.playerbase.hurt_little();
						this.playerbase.some_power("charge");
						this.ani_enemy_script.show_blood(this.showright);
						this.turn_attack = false;
					}
				}
            }

        // Walls must first rise above 0 (bWall_FlagCheck) before coming back to 0 or below counts
        // as a landing, so the launch is not cut short at ground level.
        if (this.bImWall == true)
        {
            if(this.up_power_check_time < Time.timeSinceLevelLoad)
            {
                float temp_y = this.my_transform.position.y + this.up_power;
                Vector3 _position = this.my_transform.position;
                _position.y = temp_y;
                this.my_transform.position = _position;

                // Reaching the ceiling zeroes the rise and holds the enemy 0.001 below up_limit,
                // so gravity then brings it down.
                if (this.my_transform.position.y >= this.up_limit)
                {
                    this.up_power = 0;

                    float temp_y2 = this.up_limit - 0.001f;
                    Vector3 _position2 = this.my_transform.position;
                    _position2.y = temp_y2;
                    this.my_transform.position = _position2;
                }
                else
                {
                    // 어떠한 방법으로 0 이상으로 올라가는지 체크
                    if (bWall_FlagCheck == false)
                    {
                        if (my_transform.position.y > 0)
                            bWall_FlagCheck = true;
                    }

                    // 최종적으로 bWall_FlagCheck가 True로 바꼈는지 체크
                    if (bWall_FlagCheck == true)
                    {
                        // 0이상 올라갔다 다시 내려오는지 확인하는 함수
                        if (my_transform.position.y <= 0)
                        {
                            int _y = 0;
                            Vector3 _position2 = this.my_transform.position;
                            _position2.y = _y;
                            this.my_transform.position = _position2;

                            this.up_power_on = false;
                            this.up_power = 0;
                            this.back_power_on = false;
                            this.back_power = 0;
                            this.Order = null;
                        }
                    }
                }

                // Walls only feel gravity after they have risen, with rates depending on turn,
                // guard and type.
                if (bWall_FlagCheck == true)
                {
                    if (this.my_transform.position.y > 0.02f)
                    {
                        if (this.im_turn == true)
                        {
                            if (this.defence == true)
                                this.up_power = this.up_power - this.gra_time * 0.9f;
                            else
                                this.up_power = this.up_power - this.gra_time * 0.75f;
                        }
                        else if (this.bTturn_off_check == true && this.meBoss == false)
                        {
                            if (Enemy_Type == ENEMYTYPE.Wall)
                                this.up_power = this.up_power - this.gra_time * 1f;
                            else
                                this.up_power = this.up_power - this.gra_time * 0.18f;
                        }
                        else if (this.meBoss == true && playerbase.player_motal != 2)
                            this.up_power = this.up_power - this.gra_time * 0.2f;
                        else
                            this.up_power = this.up_power - this.gra_time * 0.18f;
                    }
                }

                this.up_power_check_time = Time.timeSinceLevelLoad + 0.07f;
            }
        }
        else
        {
            if (this.up_power_check_time < Time.timeSinceLevelLoad)
            {
                float temp_y = this.my_transform.position.y + this.up_power;
                Vector3 _position = this.my_transform.position;
                _position.y = temp_y;
                this.my_transform.position = _position;

                if (this.my_transform.position.y >= this.up_limit)
                {
                    this.up_power = 0;

                    float temp_y2 = this.up_limit - 0.001f;
                    Vector3 _position2 = this.my_transform.position;
                    _position2.y = temp_y2;
                    this.my_transform.position = _position2;
                }
                else if (this.my_transform.position.y < 0)
                {
                    int _y = 0;
                    Vector3 _position2 = this.my_transform.position;
                    _position2.y = _y;
                    this.my_transform.position = _position2;

                    this.up_power_on = false;
                    this.up_power = 0;
                    this.back_power_on = false;
                    this.back_power = 0;
                    this.Order = null;
                }

                // Gravity per step is gra_time times 0.45 (down and guarding), 0.15 (down), 0.8
                // (boss) or 0.18 (others, or 1 for Wall-type enemies with bTturn_off_check). For
                // example, the entry pop's 0.0456 against down gravity of 0.0057 keeps rising for
                // about 8 steps.
                if (this.my_transform.position.y > 0.02f)
                {
                    if (this.im_turn == true)
                    {
                        if (this.defence == true)
                            this.up_power = this.up_power - this.gra_time * 0.45f;
                        else
                            this.up_power = this.up_power - this.gra_time * 0.15f;
                    }
                    else if (this.meBoss == true)
                        this.up_power = this.up_power - this.gra_time * 0.8f;
                    else if (this.bTturn_off_check == true && this.meBoss == false)
                    {
                        if (Enemy_Type == ENEMYTYPE.Wall)
                            this.up_power = this.up_power - this.gra_time * 1f;
                        else
                            this.up_power = this.up_power - this.gra_time * 0.18f;
                    }
                    else if (this.meBoss == true && playerbase.player_motal != 2)
                        this.up_power = this.up_power - this.gra_time * 0.2f;
                    else
                        this.up_power = this.up_power - this.gra_time* 0.18f;
                }

                this.up_power_check_time = Time.timeSinceLevelLoad + 0.07f;
            }
        }
    }

    // hurt효과로 뒤로 끌려가는 부분을 제어하는 부분
    public virtual void do_back()
    {
        if (this.jin_make_follow == true)
        {
		
            if (playerbase.showright == true)
            {
                if (playerbase.my_transform.position.x > this.my_transform.position.x)
                {
                    this.my_transform.position = new Vector3
                    (playerbase.my_transform.position.x + 0.2f,
                    this.my_transform.position.y, this.my_transform.position.z);
                }
            }
            else
            {
                if (playerbase.my_transform.position.x < this.my_transform.position.x)
                {
                    this.my_transform.position = new Vector3
                    (playerbase.my_transform.position.x - 0.2f,
                    this.my_transform.position.y, this.my_transform.position.z);
                }
            }
        }

        if (this.back_power_check_time < Time.timeSinceLevelLoad)
        {
            float attack_check = 0;

            // Once more than 1.2 from the camera's x, a launched enemy is bounced back up with a 3
            // ceiling and a push of -0.7 × 0.038. It loses its guard (except shields) and super
            // armour and goes to hurt_turn1 or hurt_long; Order "work" makes this happen only
            // once.
            if (Order == "true")
            {
                attack_check = Mathf.Abs(this.vCamera.position.x - this.my_transform.position.x);

                if (attack_check > 1.2f)
                {
                    this.busy = true;
                    this.random_p = -0.7f;
                    this.up_power_on = true;
                    this.up_power = (1.7f * this.gra_time);
                    this.up_limit = 3f;
                    this.back_power_on = true;
                    this.back_power = (this.random_p * this.gra_time);

                    if (this.Enemy_Type != ENEMYTYPE.NormalShield)
                        this.defence = false;

                    this.im_super = false;

                    this.Checkshow();

                    if (this.dead == false)
                    {
                        if (this.bTturn_off_check == false)
                        {
                            this.turn_on();
                            this.before_action = "null" + Time.timeSinceLevelLoad;
                            this.nowaction = "hurt_turn1";
                        }
                        else
                        {
                            this.before_action = "null" + Time.timeSinceLevelLoad;
                            this.nowaction = "hurt_long";
                        }
                    }

                    this.ani_enemy_script.sh_camera_script.small_shaketime = 0.25f;
                    this.Order = "work";
                }
            }
            else if (this.Order == "limit")
            {
                if (this.turn_attack == true)
                {
                    this.busy = true;
                    this.random_p = UnityEngine.Random.Range(-0.9f, (-1f));
                    this.keep_turn = true;
                    this.unbeatable = false;

                    if (Enemy_Type != ENEMYTYPE.NormalShield)
                        this.defence = false;

                    this.im_super = false;
                    this.before_action = "null" + Time.timeSinceLevelLoad;

                    if (this.bTturn_off_check == false)
                        this.nowaction = "hurt_turn2";
                    else
                        this.nowaction = "hurt_long";

                    this.turn_on();
                    this.Checkshow();

                    this.ani_enemy_script.sh_camera_script.small_shaketime = 0.25f;
                }
                else
                {
                    this.busy = true;
                    this.unbeatable = false;

                    if (Enemy_Type != ENEMYTYPE.NormalShield)
                        this.defence = false;

                    this.im_super = false;
                    this.random_p = UnityEngine.Random.Range(-1.5f, (-1.25f));
                    this.up_power_on = true;
                    this.up_power = (0.7f * this.gra_time); //일반적
                    this.up_limit = 3f;
                    this.back_power_on = true;
                    this.back_power = (this.random_p * this.gra_time);

                    this.Checkshow();

                    if (this.dead == false)
                    {
                        this.turn_on();
                        this.before_action = "null" + Time.timeSinceLevelLoad;

                        if (this.meBoss)
                        {
                            if (this.Enemy_Type != ENEMYTYPE.Boss5 &&
                                this.Enemy_Type != ENEMYTYPE.Boss9 &&
                                this.Enemy_Type != ENEMYTYPE.Boss10)
                            {
                                this.nowaction = "press";
                            }
                        }
                        else if (this.bTturn_off_check == false)
                            this.nowaction = "hurt_turn1";
                        else
                            this.nowaction = "hurt_long";
                    }

                    this.ani_enemy_script.sh_camera_script.small_shaketime = 0.25f;
                }

                this.Order = "work";
            }

            // A zero or negative back_power moves the enemy along its facing by its size; for
            // example, facing left with back_power -0.03 moves x by -0.03.
            if (this.back_power <= 0)
            {
                if (!this.showright)
                {
                    float temp_x = this.my_transform.position.x + this.back_power;

                    Vector3 _position = this.my_transform.position;
                    _position.x = temp_x;
                    this.my_transform.position = _position;
                }
                else
                {
                    float temp_x = this.my_transform.position.x - this.back_power;

                    Vector3 _position = this.my_transform.position;
                    _position.x = temp_x;
                    this.my_transform.position = _position;
                }
            }
            else
            {
                if (!this.showright)
                {
                    // A positive push stops at zero once x leaves the window back_limit_basic ±
                    // back_limit.
                    if (this.back_limit_on == true)
                    {
                        if (this.back_limit_basic - this.back_limit > this.my_transform.position.x ||
                            this.back_limit_basic + this.back_limit < this.my_transform.position.x)
                        {
                            this.back_power = 0;
                        }
                    }

                    // A positive push moves against the facing, or along it while the enemy is
                    // flung.
                    if (!this.turn_attack)
                    {
                        float temp_x = this.my_transform.position.x + this.back_power;
                        Vector3 _position = this.my_transform.position;
                        _position.x = temp_x;
                        this.my_transform.position = _position;
                    }
                    else
                    {
                        float temp_x = this.my_transform.position.x - this.back_power;
                        Vector3 _position = this.my_transform.position;
                        _position.x = temp_x;
                        this.my_transform.position = _position;
                    }
                }
                else
                {
                    if (this.back_limit_on == true)
                    {
                        if (this.back_limit_basic - this.back_limit > this.my_transform.position.x ||
                            this.back_limit_basic + this.back_limit < this.my_transform.position.x)
                        {
                            this.back_power = 0;
                        }
                    }

                    if (!this.turn_attack)
                    {
                        float temp_x = this.my_transform.position.x - this.back_power;
                        Vector3 _position = this.my_transform.position;
                        _position.x = temp_x;
                        this.my_transform.position = _position;
                    }
                    else
                    {
                        float temp_x = this.my_transform.position.x + this.back_power;
                        Vector3 _position = this.my_transform.position;
                        _position.x = temp_x;
                        this.my_transform.position = _position;
                    }
                }
            }

            this.back_power_check_time = Time.timeSinceLevelLoad + 0.07f;
        }
    }

    /// <summary>
    /// Marks the enemy as knocked over unless turning is turned off.
    /// </summary>
    public virtual void turn_on()
    {
        if (this.bTturn_off_check == false)
            this.im_turn = true;
    }

    /// <summary>
    /// Empties the texture slots and the material, then asks Unity to unload assets no longer
    /// referenced.
    /// </summary>
    public virtual void Delete_Texture()
    {
        int i;
        for (i = 0; i < this.txMyBody_Texture.Length; i++)
        {
            this.txMyBody_Texture[i] = null;
        }

        this.myMaterial.mainTexture = null;
        Resources.UnloadUnusedAssets();
    }

   

    /// <summary>
    /// Shows texture slot 0 to 7 for the letters "a" to "h", skipping the letter already shown; any
    /// other string changes nothing.
    /// </summary>
    public virtual void change_img(string d_num)
    {
        Texture txMyTexture2 = null;

        if (d_num == "a" && this.sprite_type != "a")
        {
            txMyTexture2 = txMyBody_Texture[0];
            this.myMaterial.mainTexture = txMyTexture2;
            this.sprite_type = "a";
        }
        else if (d_num == "b" && this.sprite_type != "b")
        {
            txMyTexture2 = txMyBody_Texture[1];
            this.myMaterial.mainTexture = txMyTexture2;
            this.sprite_type = "b";
        }
        else if (d_num == "c" && this.sprite_type != "c")
        {
            txMyTexture2 = txMyBody_Texture[2];
            this.myMaterial.mainTexture = txMyTexture2;
            this.sprite_type = "c";
        }
        else if (d_num == "d" && this.sprite_type != "d")
        {
            txMyTexture2 = txMyBody_Texture[3];
            this.myMaterial.mainTexture = txMyTexture2;
            this.sprite_type = "d";
        }
        else if (d_num == "e" && this.sprite_type != "e")
        {
            txMyTexture2 = txMyBody_Texture[4];
            this.myMaterial.mainTexture = txMyTexture2;
            this.sprite_type = "e";
        }
        else if (d_num == "f" && this.sprite_type != "f")
        {
            txMyTexture2 = txMyBody_Texture[5];
            this.myMaterial.mainTexture = txMyTexture2;
            this.sprite_type = "f";
        }
        else if (d_num == "g" && this.sprite_type != "g")
        {
            txMyTexture2 = txMyBody_Texture[6];
            this.myMaterial.mainTexture = txMyTexture2;
            this.sprite_type = "g";
        }
        else if (d_num == "h" && this.sprite_type != "h")
        {
            txMyTexture2 = txMyBody_Texture[7];
            this.myMaterial.mainTexture = txMyTexture2;
            this.sprite_type = "h";
        }
    }

    /// <summary>
    /// Sets the type used by the pattern switch and the per-type branches.
    /// </summary>
    public virtual void SetEnemyType(ENEMYTYPE _set)
    {
        this.Enemy_Type = _set;
    }

    public virtual void Combo_reader()
    {
        TextAsset Length = null;
        string str = null;
        int i = 0;
        int j;
        string[] temp = null;
        int number = 0;

        // Types other than those listed leave the asset null, and the read of its text below then
        // throws.
        if (this.meBoss)
            Length = Resources.Load("enemy/zombie_boss/combo_text/" + this.id_Name +
                "_combo_txt") as TextAsset;
        else if (this.meElite)
            Length = Resources.Load("enemy/zombie_elite/combo_text/" + this.id_Name +
                "_combo_txt") as TextAsset;
        else if (this.Enemy_Type == ENEMYTYPE.NormalShield)
            Length = Resources.Load("enemy/zombie_normal/combo_text/" + this.id_Name +
                "_combo_txt") as TextAsset;
        else if (this.Enemy_Type == ENEMYTYPE.NormalGun)
            Length = Resources.Load("enemy/zombie_normal/combo_text/" + this.id_Name +
                "_combo_txt") as TextAsset;
        else if (this.Enemy_Type == ENEMYTYPE.Bird)
            Length = Resources.Load("enemy/zombie_normal/combo_text/" + this.id_Name +
                "_combo_txt") as TextAsset;
        else if (this.Enemy_Type == ENEMYTYPE.Dog)
            Length = Resources.Load("enemy/zombie_normal/combo_text/" + this.id_Name +
                "_combo_txt") as TextAsset;

        str = Length.text;
        string[] strArr = str.Split("\n"[0]);

        number = number + 2;

        if (strArr[number] != "combo_kind")
            print("combo_kind error!!");

        number = number + 1;


        this.Combo = new string[int.Parse(strArr[number])];
        number = number + 2;

        if (strArr[number] != "combo_element")
            print("combo_element error!!");

        number = number + 1;
        for (i = 0; i < Extensions.get_length(this.Combo); i++)
        {
            this.Combo[i] = strArr[number];
            number = number + 1;
        }
    }

    public virtual void skill_reader(string skill_name)
    {        
        if (this.skill_reader_name == skill_name)
            return;

        // The name is stored before loading, so a later request for the same name returns even if
        // this load stops early.
        this.skill_reader_name = skill_name;

        TextAsset Length = null;
        string str = null;
        string[] temp = null;

        if (this.meBoss)
            Length = Resources.Load("enemy/zombie_boss/skill_text/" + this.enemy_Name + "_" +
                skill_name + "_txt") as TextAsset;
        else if (this.meElite)
            Length = Resources.Load("enemy/zombie_elite/skill_text/" + this.id_Name + "_" +
                skill_name + "_txt") as TextAsset;
        else
            Length = Resources.Load("enemy/zombie_normal/skill_text/" + this.id_Name + "_" +
                skill_name + "_txt") as TextAsset;

        str = Length.text;
        string[] strArr = str.Split("\n"[0]);
        temp = strArr;

        int bye_skill_reader = strArr.Length;
        int j = 0;

        string skill_reader_type = "base";

        int skill_reader_number = 3;

        for (int i = 0; i < bye_skill_reader; i++)
        {
            if (skill_reader_type == "base")
            {
                if (skill_reader_number == 3)
                {
                    // If the animation is already playing under this name, reading stops and the
                    // loop flag, frames and types stay as they were.
                    if (ani_enemy_script.ani_name == strArr[i])
                    {
                        break;
                        // 스킬 상태 이미 그렇다면 바로 리드 작업 취소!
                    }
                    else
                    {
                        ani_enemy_script.ani_name = strArr[i];
                        skill_reader_number -= 1;
                    }


                }
                else if (skill_reader_number == 2)
                {
                    if (strArr[i] == "roop_true")
                        ani_enemy_script.ani_roop = true;
                    else
                        ani_enemy_script.ani_roop = false;

                    skill_reader_number -= 1;
                }
                else if (skill_reader_number == 1)
                {
                    // InvariantCulture lets values such as "0.05" parse the same whatever the
                    // device's locale; fractions are cut to an int.
                    ani_enemy_script.ani_total = (int)float.Parse(strArr[i], CultureInfo.InvariantCulture);
                    skill_reader_type = "frame_time";
                    skill_reader_number = -1;
                }
            }
            else if (skill_reader_type == "frame_time")
            {
                if (skill_reader_number == -1)
                {
                    skill_reader_number -= 1;
                }
                else if (skill_reader_number == -2)
                {
                    ani_enemy_script.ani_frame_time
                        = new float[(int)float.Parse(strArr[i], CultureInfo.InvariantCulture)];
                    j = (int)float.Parse(strArr[i], CultureInfo.InvariantCulture);
                    skill_reader_number = 0;
                }
                else if (skill_reader_number >= 0)
                {
                    // The line reached when the counter equals the count is consumed as the
                    // section break and not stored.
                    if (skill_reader_number == j)
                    {
                        skill_reader_type = "frame_data";
                        skill_reader_number = -1;
                    }
                    else
                    {
                        if (skill_reader_number == 0)
                        {
                            // The first frame time is capped at 1; a value of 1.5 is stored as 1.
                            if (float.Parse(strArr[i], CultureInfo.InvariantCulture) >= 1)
                                ani_enemy_script.ani_frame_time[skill_reader_number] = 1;
                            else
                                ani_enemy_script.ani_frame_time[skill_reader_number]
                                      = float.Parse(strArr[i], CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            ani_enemy_script.ani_frame_time[skill_reader_number]
                                  = float.Parse(strArr[i], CultureInfo.InvariantCulture);
                        }

                        skill_reader_number = skill_reader_number + 1;
                    }
                }
            }
            else if (skill_reader_type == "frame_data")
            {
                if (skill_reader_number == -1)
                {
                    ani_enemy_script.ani_frame_data
                        = new string[(int)float.Parse(strArr[i], CultureInfo.InvariantCulture)];
                    j = (int)float.Parse(strArr[i], CultureInfo.InvariantCulture);
                    skill_reader_number = 0;
                }
                else if (skill_reader_number >= 0)
                {
                    if (skill_reader_number == j)
                    {
                        skill_reader_type = "end";
                        skill_reader_number = 0;
                    }
                    else
                    {
                        ani_enemy_script.ani_frame_data[skill_reader_number]
                              = strArr[i];
                        skill_reader_number = skill_reader_number + 1;
                    }
                }
            }
            else if (skill_reader_type == "end")
            {
                if (skill_reader_number == 0)
                {
                    // After the frame data come the animation type, the bullet type and whether a
                    // next action follows; reading stops after these three.
                    ani_enemy_script.ani_type = strArr[i];
                    skill_reader_number++;
                }
                else if (skill_reader_number == 1)
                {
                    ani_enemy_script.bullet_type = strArr[i];
                    skill_reader_number++;
                }
                else if (skill_reader_number == 2)
                {
                    if (strArr[i] == "next_true")
                        ani_enemy_script.next_action = true;
                    else
                        ani_enemy_script.next_action = false;

                    break;// End
                }
            }
        }
    }

    // 캐릭터 이동 함수
    public virtual void Attack_move(int Direct, float fast)
    {
        if (this.attack_move_check == false)
            return;

        if (this.back_move_check == true)
        {
            fast = fast * -1;
        }

        float fFast;

        if (this.set_mg_speed)
            fFast = fMove_value * Direct * mg_speed;
        else
            fFast = fMove_value * Direct * fast;

        if (!this.showright)
        {
            float _x = this.my_transform.position.x - fFast;
            Vector3 _position = this.my_transform.position;
            _position.x = _x;
            this.my_transform.position = _position;
        }
        else
        {
            float _x = this.my_transform.position.x + fFast;
            Vector3 _position = this.my_transform.position;
            _position.x = _x;
            this.my_transform.position = _position;
        }
    }

    // 텍스처 불러오기 핵심 부분
    public virtual void NomalEnemy_Texture_ChacheLoad()
    {
        Texture temp = null;
        temp = Resources.Load(c_type1 + "/" + c_type2 + "/" +
                                this.sEnemy_quality +
                                "zombie_sprite1_1",
                                typeof(Texture)) as Texture2D;
        myMaterial.mainTexture = temp;

        sprite_type = "a";
    }

    /// <summary>
    /// Loads two sheets for the first group of names and three for the second, each one put on the
    /// material in turn, so the last one loaded stays applied; other names change nothing.
    /// </summary>
    public virtual void EliteEnemy_Texture_ChacheLoad(string _name)
    {
        Texture temp = null;
        // 웨스턴 종류
        if (_name == "boss1_sprite_" || _name == "boss2_sprite_" ||
            _name == "boss3_sprite_" || _name == "boss8_sprite_")
        {
            temp = Resources.Load(c_type1 + "/" + c_type2 + "/" +
                                this.sEnemy_quality + _name +
                                "1",
                                typeof(Texture)) as Texture2D;
            myMaterial.mainTexture = temp;

            temp = Resources.Load(c_type1 + "/" + c_type2 + "/" +
                                this.sEnemy_quality + _name +
                                "2",
                                typeof(Texture)) as Texture2D;
            myMaterial.mainTexture = temp;
        }
        // 보스 종류
        else if (_name == "boss4_sprite_" || _name == "boss6_sprite_" ||
            _name == "boss7_sprite_" || _name == "boss9_sprite_")
        {
            temp = Resources.Load(c_type1 + "/" + c_type2 + "/" +
                                this.sEnemy_quality + _name +
                                "1",
                                typeof(Texture)) as Texture2D;
            myMaterial.mainTexture = temp;

            temp = Resources.Load(c_type1 + "/" + c_type2 + "/" +
                                this.sEnemy_quality + _name +
                                "2",
                                typeof(Texture)) as Texture2D;
            myMaterial.mainTexture = temp;

            temp = Resources.Load(c_type1 + "/" + c_type2 + "/" +
                                this.sEnemy_quality + _name +
                                "3",
                                typeof(Texture)) as Texture2D;
            myMaterial.mainTexture = temp;
        }
    }

    /// <summary>
    /// Locks the boss against damage once and starts its aura; later calls change nothing.
    /// </summary>
    public virtual void set_jin_boss(string type)
    {
        if (jin_boss == false)
        {
            jin_boss = true;
            jin_boss_hurt = false;

            this.set_jin_boss_eff("a100_1");
        }
    }

    /// <summary>
    /// Borrows the player's first slot of the third effect pool for a purple aura that follows this
    /// enemy and never stops on its own. A busy slot is ended first, and the first lock of the
    /// first effect pool is set. Only "a100_1" is handled.
    /// </summary>
    public virtual void set_jin_boss_eff(string type)
    {
        Vector3 _position = this.my_transform.position;
        Quaternion _rotation;
        _rotation = new Quaternion();
        Transform tr = null;
        follow_eff hit_ef = null;
        new_ani_effect new_ani = null;
        new_drop_sound sound_script = null;

        if (this.showright == true)
            _rotation = this.ani_enemy_script.rot_r;
        else
            _rotation = this.ani_enemy_script.rot_l;

        switch (type)
        {
            case "a100_1":
                tr = this.playerbase.new_eff3[0];
                hit_ef = this.playerbase.new_eff3_flw[0];
                new_ani = this.playerbase.new_eff3_ani[0];
                sound_script = this.playerbase.new_eff3_drop[0];

                if (new_ani.im_work == true ||
                    hit_ef.im_work == true ||
                    sound_script.im_work == true)
                {
                    new_ani.end_work();
                }

                this.playerbase.new_eff1_lock[0] = true;
                tr.position = _position;
                tr.rotation = _rotation;
                hit_ef.zombie_right = this.showright;
                hit_ef.jin_boss_mode = true;
                hit_ef.whotarget = this.my_transform;
                hit_ef.whotarget2 = this.status_me;
                hit_ef.eff_p_z = 0.01f;
                hit_ef.eff_p_y = 0;
                hit_ef.eff_p_x = 0;
                new_ani.now_ani_name = "eff_boss_aura_1";
                new_ani.zom_base = this.ani_enemy_script.main_script;
                new_ani.check_zom_side = true;
                new_ani.never_stop = true;
                new_ani.set_limit = 4f;
                new_ani.now_color = "purple";
                new_ani.zombie = true;
                new_ani.im_ready = false;
                new_ani.im_work = true;
                break;
        }
    }

    /// <summary>
    /// Empty method.
    /// </summary>
    public virtual void Main()
    {
    }
}

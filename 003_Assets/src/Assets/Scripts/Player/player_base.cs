using UnityEngine;
using System;

[System.Serializable]
public partial class player_base : MonoBehaviour
{
	public string tempStr;
	public bool bCanDashGun;
	public Attack_Information AttackInfor;
	//캐릭터 정보 모음
	public bool mon_data_check;
	public bool player_data_check;
	public bool com_play = false;
	public bool auto_mode = false;
	//캐릭터 정보 모음
	public string c_type1 = "player";
	public string c_type2 = "hitman";
	
	public GameObject body_clone1;
	public GameObject body_clone2;
	public bool ani_load_check;
	
	public bool press_left;
	public bool press_right;
	public bool press_a;
	public bool press_b;
	public bool press_c;
	public bool press_d;
	public bool press_e;
	public bool press_f;
	
	public bool press_super_check = false;
	
	private int arrow_id = -1;   
	private int attack_id = -1;
	private int super_id = -1;
	
	
	
	private float press_fire1_time = 0.0f;
	private float press_fire2_time = 0.0f;
	private float press_left_time = 0.0f;
	private float press_right_time = 0.0f;
	
	private bool arrow_down = false;
	private bool attack_down = false;
	private bool super_down = false;	
	private Vector2 super_first_touch = new Vector2(0,0);
	private Vector2 super_last_touch = new Vector2(0,0);
	
	public float fSpeed = 0f; // 속도, 앞으로 가는 거리 속도
	
	public bool showright = false; //닷지보여줄때 어느쪽으로 돌아야 하는지
	public float leftlimit; //왼쪽 이동제한
	public float rightlimit; //오른쪽 이동제한
	public float comepoint = -7f; //등장시작 위치
	public float outpoint = 7.7f; //등장종료 위치(사실 오른쪽에서 밀려오기 때문에 약간 지나서 등장종료 해야한다. 의미적인 것 외엔 별로 중요치 않음)
	public string nowaction = "null"; //기본 캐릭터 상태
	public string before_action = "null";
	public string readyaction1 = "null"; //캐릭터 출격하는 상태
	public string readyaction2 = "null"; //캐릭터 출격하는 상태
	public string readyaction3 = "null"; //캐릭터 출격하는 상태
	public string next_action = "null"; //staus이동 체크하기위해
	
	public string shotgun_next_action = "null"; //캐릭터 연속공격을 하기위해 (기본공격에서 사용중)
	
	public bool action_finish = false; //애니메이션 끝나는지 체크해주는 bool값 (명령을 보낸 후에 체크하고 명령을 보내며 같은 명령이 들어올때까지 대기한다)
	
	public bool busy = false; //명령을 다른 큰 명령이 끼어들지 못하게 막는 bool값 (필요한 action에만 소스(trun off))
	
	public bool relex; //키입력을 다른 것이 캡쳐하지 못하게 막는 bool값 (trun off ex - dash, 비율상승시)
	
	public string ani_script_name = "ani_player"; //에니메이션 스크립트의 이름 (ani_player || ani_char1 || ani_char2)
	
	public bool fire1 = false; //첫번째 공격버튼
	public bool fire2 = false; //두번째 공격버튼
	public bool fire3 = false; //몬스터는 사용하고 있지 않는 세번째 버튼 (점프 등으로 사용)
	public bool fire4 = false; //확장 버튼
	public bool fire5 = false; //확장 버튼
	public bool fire6 = false; //확장 버튼
	
	public string sprite_type = "b"; //이미지 타입
	
	public player_base main_script; //플레이어게임 mod base 스크립트
	public ani_player ani_payer_script; //에니메이션 base 스크립트

	public string skill_reader_name = "nothing";
	public float back_power;
	public bool back_power_on = false;	
	
	public bool up_power_on;
	public float up_power;
	public float up_p;
	public float back_p;
	
	public float up_limit = 0.6f;	
	public bool back_limit_on = false;	
	public float back_limit = 0.6f;
	public float back_limit_basic = 0.6f;
	
	
	public bool im_turn = false;
	
	
	public float reduce = 1.0f;
	
		//---변수
	private const float gra_time = 0.038f;
	
	
	//필요한 오브젝트,클래스등(파일 자체에 삽입)
	public Transform my_transform;
	public Transform status_me;
	public Transform turn_me;
	
	public Transform clone1_transform;
	public Transform clone2_transform;
	
	public GameObject ch_camera;
	public camera_follow ch_camera_follow;
	
	public s1_gui stage_gui; //맞으면 생명과 탄약이 다는 UI를 다루기 위해
	
	public Transform[] enemy_all; //적들
	public enemy_base[] enemy_all_base;
	public ani_enemy[] enemy_all_ani;
	
	public Quaternion rot_n;
	public Quaternion rot_r;
	public Quaternion rot_l;	
	//빈 스테이지 오브젝트
	public Transform stage_total;
	public GameObject StageOb;
	
	//--스킬 정보--
	
	public int skill_level = 0; //스킬 1~5단계
	
	public int[] hit_count; //연타수
	
	public float hp_total; //체력
	public float hp_now; //현재 체력
	public bool stage_clear = false; //스테이지 완료여부 : s1마지막 움직임 멈출때 사용중
	
	//---
	
	//--컴퓨터 플레이용--
	public bool position_RightCheck = false;
	//---
	
	public bool attack_move_check; //스킬 전방이동 체크
	public bool attack_backmove_check = false; //스킬 후방이동 체크
	public bool sp_recovery_check = true;
	public bool stop_action = false;
	
	
	//skill
	
	private float skill06_sp;
	private float skill07_sp;
	private float skill08_sp;
	private float skill09_sp;
	private float skill10_sp;
	private float skill11_sp;
	private float skill12_sp;
	private float skill13_sp;
	private float skill14_sp;
	private float skill15_sp;
	private float skill16_sp;
	private float skill17_sp;
	private float skill18_sp;
	private float skill19_sp;
	private float skill20_sp;
	private float skill21_sp;
	private float skill22_sp;
	private float skill23_sp;
	
	private string else_sk = "idle";	//AI에서 사용중
	//--
	
	//--------기본 공격 구역(특수 관련 제외)--------
	//피격체크
	public bool Hit_check = false; //피격체크(1프레임)
	public float Hit_check_Time=0; //피격 후 기술 시작이 가능해질때 까지의 시간(무적시간 + 후딜)
	//에니메이션 초기화
	public bool clear_check = false; //debug
	//생명체인지 체크하는 항목
	public int player_motal; //상호작용할 때 생명체인지 체크함

	public Transform basic_ob; //debug
	
	//총 부분
	//---CD 스파이크 부분(2011/10/24)---
	public bool qualityLow = false;
	
	public Transform[] auto_bullet;//총알 발사
	public drop_sound[] auto_drop;
	public int auto_bullet_num;
	public int auto_bullet_max = 5;
	
	public Transform[] shotgun_bullet;//총알 발사
	public drop_sound[] shotgun_drop;
	public int shot_bullet_num;
	public int shot_bullet_max = 3;
	
	public Transform[] skill_effect0;
	public ani_effect[] skill_effect0_ani;
	public follow_eff[] skill_effect0_flw;
	
	public Transform[] skill_effect1;
	public ani_effect[] skill_effect1_ani;
	public follow_eff[] skill_effect1_flw;
	
	public Transform[] skill_effect2;
	public ani_effect[] skill_effect2_ani;
	public follow_eff[] skill_effect2_flw;
	
	public Transform[] skill_effect3;
	public ani_effect[] skill_effect3_ani;
	public follow_eff[] skill_effect3_flw;
	public int	skill_effect3_num=0;
	public int	skill_effect3_max = 5;	
	
	public Transform blood_effect;
	public ani_effect blood_effect_ani;
	
	
	public Transform[] thrown; //다발 발사
	public drop_sound[] thrown_drop;
	public bottle_Effect[] thrown_effect;
	public eff_boss_eli[] thrown_data;	
	public Material[] thrown_mat;
	public int[] thrown_type;
	public int thrown_num=0;
	public int thrown_max = 10;
	public Mesh[] thrown_mesh;
	public Vector2[] thrown_uv;
	public Texture2D[] eff_img;
	public Texture2D[] bullet_img;
	
	public Transform[] bossGun;//총알 발사
	public bullet_Effect[] bossGun_effect;
	public int	bossGun_num=0;
	public int	bossGun_max = 5;
	
	public Transform[] shield;
	public Shield_effect[] shield_effect;
	public int shield_num=0;
	public int shield_max = 2;
	
	public Transform[] poison;
	public poison_Effect[] poison_effect;
	public int	poison_num=0;
	public int	poison_max = 2;	
	
	public Transform[] laser1;
	public laser_effect[] laser1_effect;
	public int	laser1_num=0;
	public int	laser1_max = 3;	
	
	public Transform laser2;
	public laser_effect laser2_effect;	
	
	
	public Transform[] new_eff0;
	public GameObject[] new_eff0_obj;
	public new_ani_effect[] new_eff0_ani;
	public follow_eff[] new_eff0_flw;
	public new_drop_sound[] new_eff0_drop;
	public bool[] new_eff0_lock;
	
	public int new_eff0_num=0;
	public int new_eff0_max = 6;
	
	public Transform[] new_eff4;
	public GameObject[] new_eff4_obj;
	public new_ani_effect[] new_eff4_ani;
	public follow_eff[] new_eff4_flw;
	public new_drop_sound[] new_eff4_drop;
	public bool[] new_eff4_lock;	
	public int new_eff4_num=0;
	public int new_eff4_max = 6;
	public DamageShow[] new_eff4_Damage;
	
	public Transform[] new_eff1;
	public GameObject[] new_eff1_obj;
	public new_ani_effect[] new_eff1_ani;
	public follow_eff[] new_eff1_flw;
	public new_drop_sound[] new_eff1_drop;
	public bool[] new_eff1_lock;
	public int new_eff1_num=0;
	public int new_eff1_max = 2;
	
	public Transform[] new_eff2;
	public GameObject[] new_eff2_obj;
	public new_ani_effect[] new_eff2_ani;
	public follow_eff[] new_eff2_flw;
	public new_drop_sound[] new_eff2_drop;
	public bool[] new_eff2_lock;
	public int new_eff2_num=0;
	public int new_eff2_max = 6;
	
	public Transform[] new_eff3;
	public GameObject[] new_eff3_obj;
	public new_ani_effect[] new_eff3_ani;
	public follow_eff[] new_eff3_flw;
	public new_drop_sound[] new_eff3_drop;
	public bool[] new_eff3_lock;
	public int new_eff3_num=0;
	public int new_eff3_max = 2;	
	//---CD 스파이크 부분(2011/10/24)---
		
	//---------------사운드---------------//
	public AudioPoolManager sound_manager; //sound_manager라는 script(기본 base인듯)
	
	
	public bool Check_Start = false; // 시작체크
	public bool Check_End =false; //시작체크
	public bool position_LeftCheck = false;
	//--
	
	//게임시작 카운트다운
	public int game_ready = 0;
	
	
	public int MyTime=0;
	
	
	//몬스터는 쓰이지 않음
	public float moving_input = 0;
	
	public float attack_speed;
	
	public GUITexture guiObject; //debug
	
	
	public float fadeTime = 1.0f;
	public int fade;
	public bool bFade=false;
	
	
	public shake_player shake_player_script;
	
	//dodge skill
	public Material myMaterial; //debug
	public float dodge_time=0;
	public string dodge_color;
	
	public bool atuo_attack = true;
	
	public float fSpeedTime;
	public float fMoveTime;
	public float[] fMoveAction_value;
	
	//AI 관련 변수들
	public bool AI_mod = false;
	public bool bIs_not_Input = false;
	public bool bIsHitMan_16bit = false;
	public bool bIsEnemy_16bit = false;
	public string sHitMan_quality;
	public float fAI_If_time = 0.5f;
	public float fAI_Time_Count = 0;
	
	public bool bDgaeTest = false;
	
	//debug, 몬스터에서 사용중
	public Texture2D[] txHitMan_Body;
	
	//---movestep_player의 특수 공격 관련---
	//스킬공격 업데이트 체크용
	public bool[] bCanSpWeapon;
	//스킬 남은 시간 보는듯
	public float[] fSpWeapon_CoolTime;	
	
	//스킬 재사용 쿨타임 지지난 바뀐 시간
	public float[] fSpWeapon_addCoolTime;	
	
	//스킬 카운트
	public float[] fSpWeapon_Count;	
	
	//playdata_controller에서 적용된 재사용 쿨타임이 결과로 여기로 옴
	public int[] nSpWeapon_ctIndex;	
	//---movestep_player의 특수 공격 관련---
	
	//슬롯에서 꺼낸 또는 업그레이드에서 애드온한 공격 효율때문에 알맞는 대입을 하는 임시공간
	//또한 호밍 상태바(포획 상태바)에 필요해서 있다.
	public float fShotgun_UPChance = 0;	
	public float fMgun_StunChance = 0;
	public float fMgun_StunTime = 0;
	
	public int nShotgun_LvPow;	
	public int nMgun_LvPow;
	
	public float fShotgun_LvCoolTime;	
	public float fMgun_LvCoolTime;
	
	
	public float sp_total;
	public float sp_now;
	public float sp_recovery;
	
	//필요한 스킬Lamp의 갯수
	public int sp_LV;	
	
	//sp자동감소/자동증가관련
	public float time_check = 0; //debug
	public int[] nSp_recovery;
	
	
	//스킬 쿨타임에 사용중
	public int nSS_GageNum = 0;
	
	//몬스터에서 shotgun 스턴 확률
	public float[] fStunChanceData;
	public float[] fStunTimeData;
	
	public float fStunChance = 0.0f;
	public float fStunTime = 0.0f;	
	
	public int nTimeItem = 0;
	public int nLifeItem = 0;
	public int nSkillTypeA_Lv = 0;
	public int nSkillTypeB_Lv = 0;

	
	public string my_gun_name = "n1";
	public string weapon_type1 = "shotgun";
	public string weapon_type2 = "mgun";
	public string special_type1 = "nanmu";
	public string special_type2 = "nansa";
	
	
	//clone 관련
	public GameObject[] jin_eff_side;
	public GameObject[] jin_eff_updown;

	private string jin_eff_type = "none";
	public bool jin_make_follow;
	
	public string CURRENT_LEVEL = "current_level"; //debug
	
	public float fGun_Data;
	public float fGlove_Data;
	public float fWear_Data;
	public float fShoes_Data;
	public float fGoggle_Data;
	public float fBaisc_Defence;
	public float fCritacl;
	public float fAddAttack;
	public float fAddDefence;
	public float fHitman_attack;
	public float fHitman_Defence;
	public int fSpAddUpCount;
	public bool bShortAttack;
	public bool bLongAttack;
	public bool bMgunAttack;
	public bool bSgunAttack;
	public float fShortAttack_Weight;
	public float fLongAttack_Weight;
	public float fMgunAttack_Weight;
	public float fSgunAttack_Weight;
	public float fSkill_Weight;
	public float fSkill_AddValue;
	public float fComboCheck;
	public bool bIs_AD;
	public REFORT_SKILL RefortSkill;
	public bool bFireButton;
	public bool bIsSpSkill;
	public bool bIaPad;
	public Vector2 screenScale;
	public int nExtra_LD;
	public int nExtra_FLY;
	public int nExtra_STURN;
	public int nExtra_AVOID;
	public int nExtra_MFTI;
	public int nExtra_SGD;
	public Vector2 fIPadSacle;
	public Vector2 Resolution_Pos;
	public Vector3 MoveKey;
	public Vector2 AttackKey;
	public Vector2 Button_A;
	public Vector2 Button_B;
	public Vector2 Button_SGun;
	public Vector2 Button_MGun;
	public bool FirstPlayMod;
	public bool bCanDash;
	public float fDash_Count;
	public float Dash_CoolTime;
	public int nCanDash_ctIndex;
	public Vector2 AdSp_Check1;
	public Vector2 AdSp_Check2;
	public Vector2 AdSp_Check3;
	public Vector2 AdSp_Check4;
	public bool readyEscapeShot;
	public int AI_Target_Num;
	public int[] AI_Target_Index;
	public int AI_Target_count;
	public bool bTestL;
	public string tempStr2;
	
	public virtual void Update_Extra()
	{
		//-----------------추가 옵션효과 ----------------//
		AttackInfor.nExtra_SF   = BinaryPref.GetInt("EXTRA_SF");    // 샷건러의 분노
		nExtra_LD               = BinaryPref.GetInt("EXTRA_LD");
		nExtra_FLY              = BinaryPref.GetInt("EXTRA_FLY");
		nExtra_STURN            = BinaryPref.GetInt("EXTRA_STURN");
		nExtra_AVOID            = BinaryPref.GetInt("EXTRA_AVOID");
		AttackInfor.nExtra_LB   = BinaryPref.GetInt("EXTRA_LB");    // 악성 부패
		AttackInfor.nExtra_SPI  = BinaryPref.GetInt("EXTRA_SPI");
		AttackInfor.nExtra_MS   = BinaryPref.GetInt("EXTRA_MS");    //<저격수>
		nExtra_MFTI             = BinaryPref.GetInt("EXTRA_MFTI");
		AttackInfor.fExtra_MC   = BinaryPref.GetFloat("EXTRA_MC");  // 기관총 치명타 추가
		AttackInfor.fExtra_SC   = BinaryPref.GetFloat("EXTRA_SC");  // 샷건   
		AttackInfor.fExtra_MD   = BinaryPref.GetFloat("EXTRA_MD");  // 기관총 공격력 증가
		AttackInfor.fExtra_SD   = BinaryPref.GetFloat("EXTRA_SD");  // 샷건
		AttackInfor.fExtre_CI   = BinaryPref.GetInt("EXTRA_CI");
		AttackInfor.nExtra_SGD  = BinaryPref.GetInt("EXTRA_SGD");         // 숨겨진 샷건 히트  	
	}
	//---game_mod와 player를 연결시키는 부분
	public virtual void GameMod_Update()
	{
		if(BinaryPref.GetInt("ChallengeMod") == 0)
		{
			if(BinaryPref.GetInt("NowStage") == 1)
				FirstPlayMod = true;
		}
		else
			FirstPlayMod = false;		
	}	
	//---
	
	//---start가 다른 object의 초기화 시점보다 늦어서 awake로 바꿈
	public virtual void Awake()
	{
		bCanDashGun = true;
		Camera main_cam = GameObject.Find("Main Camera").camera;
		rightlimit = ( 10 - Mathf.Tan( main_cam.fieldOfView*0.5f*Mathf.Deg2Rad ) * 3.7f * ( (float)Screen.width / Screen.height ) ) * 2/3.7f - 0.3f;//10-7
		leftlimit = -10 + Mathf.Tan( main_cam.fieldOfView*0.5f*Mathf.Deg2Rad ) * 3.7f * ( (float)Screen.width / Screen.height ) * 2/3.7f + 0.3f;//10-7
		comepoint = leftlimit + 0.8f;//등장시작 위치
		outpoint = rightlimit + 0.8f;//등장종료 위치(사실 오른쪽에서 밀려오기 때문에 약간 지나서 등장종료 해야한다. 의미적인 것 외엔 별로 중요치 않음)
		bIs_AD = true;
		float iPadWidth, iPadHeight;

		iPadWidth = Screen.width;
		
		if(iPadWidth > 480)
		{
			fIPadSacle.x = Screen.width/480.0f;
			iPadHeight = 320 * fIPadSacle.x;
			bIaPad = true;	
			if(iPadHeight > Screen.height)
			{
				fIPadSacle.y = Screen.height/320.0f;
				iPadHeight = 480.0f*fIPadSacle.y;
				Resolution_Pos.x = (Screen.width - iPadHeight)/2;
				Resolution_Pos.y = 0;
				fIPadSacle.x = Screen.height/320.0f;
			}
			else
			{
				Resolution_Pos.y = (Screen.height - iPadHeight)/2;
				Resolution_Pos.x = 0;
				fIPadSacle.y = Screen.width/480.0f;
			}			
		}
		else
		{	
			bIaPad = false;
			fIPadSacle.x = 1;
			fIPadSacle.y = 1;
		}
		
		MoveKey.x = 100 * fIPadSacle.x + 100;
		MoveKey.y = 80 * fIPadSacle.y + 50;
		MoveKey.z = (100 * fIPadSacle.x)/2 + 15 * fIPadSacle.x;
		AttackKey.x = Screen.width - 200 * fIPadSacle.x - 50;
		AttackKey.y = 200 * fIPadSacle.y + 50;
		
		Button_A.x = Screen.width - (115 * fIPadSacle.x + 10 *fIPadSacle.y) + 65*fIPadSacle.x/2;
		Button_A.y = 110.4f * fIPadSacle.y + 20 * fIPadSacle.y - 65 * fIPadSacle.y/2;
		Button_B.x = Screen.width - (135 * fIPadSacle.x + 10 *fIPadSacle.y) + 65*fIPadSacle.x/2;
		Button_B.y = 65.4f * fIPadSacle.y + 10 * fIPadSacle.y - 65 * fIPadSacle.y/2;
		Button_SGun.x = Screen.width - (60 * fIPadSacle.x) + 65*fIPadSacle.x/2;
		Button_SGun.y = 110.4f * fIPadSacle.y + 20 * fIPadSacle.y - 65 * fIPadSacle.y/2;
		Button_MGun.x = Screen.width - (80 * fIPadSacle.x) + 65*fIPadSacle.x/2;
		Button_MGun.y = 65.4f * fIPadSacle.x + 10 * fIPadSacle.y - 65 * fIPadSacle.y/2;
				
		AdSp_Check1.x = Screen.width;
		AdSp_Check1.y = Screen.height * 0.38f;
		AdSp_Check2.x = Screen.width * 0.94f;
		AdSp_Check2.y = Screen.width * 0.791f;
		AdSp_Check3.x = Screen.height * 0.78f;
		AdSp_Check3.y = Screen.height * 0.47f;
		AdSp_Check4.x = Screen.height * 0.53f;

		Debug.Log("MoveKey : " +MoveKey);
		Debug.Log("AttackKey : " +AttackKey);
		Debug.Log("Button_A : " +Button_A);
		Debug.Log("Button_B : " +Button_B);
	}
}

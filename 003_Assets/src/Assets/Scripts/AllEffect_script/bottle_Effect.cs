/*
 * Drives a thrown boss projectile (bottle, knife, stone or bomb, chosen by flags) while im_work is
 * set and the player's MyTime is nonzero. Each physics step first checks for a hit on the player,
 * dealing damage, placing the shared blood effect and playing a sound. It then checks whether
 * trans has reached y 0 and, if so, plays a landing sound. In bomb mode, both a hit and a landing
 * launch the next effect from playerbase's bossGun pool. Either outcome clears im_work to stop the
 * projectile.
 */
using UnityEngine;
 

[System.Serializable]
public class bottle_Effect : MonoBehaviour 
{
	public GameObject	whoplayer ;
	public int			check_motal ;
	public bool			check_right ;
	public drop_sound	Drop_Sound ;
	public float		attack_ground = 0.3f;
	public s1_gui		stage_gui ; 
	public player_base	playerbase ;
	public shake_camera	sh_camera_script ; 
	public Transform	trans ;
	public Transform	eff;
	public ani_effect	eff_ani;
	public Transform	bom_eff;
	public bool			bomber ;
	public bool			im_work ;
	public bool			im_ready ;
	public bool			knife ;
	public bool			stone ;
	public Vector3 			eff_p1;
	public Quaternion		eff_ro;
	public Transform		myTransform;
	public Transform		WhoTransform; 
	public shake_player		shake_player_script;
	public bool				bHitCheck;
	public float			attack_power;
	
	void Start () 
	{
		Drop_Sound 		= gameObject.GetComponent(typeof(drop_sound)) as drop_sound;
		myTransform	=	transform;
		WhoTransform = whoplayer.transform;
		shake_player_script = whoplayer.GetComponent(typeof(shake_player)) as shake_player;
	}

	void FixedUpdate () 
	{  	
		if((im_work ==false)||playerbase.MyTime == 0)
			return;

		int i ;
		check_motal = playerbase.player_motal ;
					
		// A hit needs player_motal 0, a live player object and bHitCheck clear; this class sets
		// bHitCheck on the first hit and never clears it, so each instance damages at most once
		// until something else resets it.
		if(check_motal == 0 &&  (whoplayer)  &&  !bHitCheck)
		{
			if(Vector3.Distance(WhoTransform.position, myTransform.position) < attack_ground)
			{

			stage_gui.Update_Hp (-attack_power) ;
			playerbase.hurt_little() ;
			bHitCheck =true;
			eff_p1 = myTransform.position;
			eff_p1.y = eff_p1.y + 0.4f;
			// The blood effect sits 0.4 above the projectile, shifted 0.15 toward check_right's
			// side and 0.01 nearer in z, then jittered; for example, x ends between +0.11 and
			// +0.19 when check_right is true.
			if(check_right == true)
				eff_p1.x =eff_p1.x +0.15f;
			else
				eff_p1.x =eff_p1.x -0.15f;
			eff_p1.z = eff_p1.z -0.01f;
			eff_p1.x = eff_p1.x + Random.Range(-0.04f,0.04f);
			eff_p1.y = eff_p1.y + Random.Range(-0.08f,0.15f);
			eff_ro =transform.rotation;
			eff =playerbase.blood_effect ; 
			eff.position =eff_p1;
			eff.rotation =eff_ro;
			eff_ani =playerbase.blood_effect_ani ;
			eff_ani.im_ready =false;
			eff_ani.im_work =true;

			if(bomber == true)
			{
				playerbase.sound_manager.PlayFxM("boss8_fire");
				i = playerbase.bossGun_num;
				playerbase.bossGun[i].position =eff_p1;
				float fRes1 = playerbase.bossGun[i].position.y + 0.2f ;
				Vector3 pos = playerbase.bossGun[i].position;
				pos.y = fRes1;
				playerbase.bossGun[i].position = pos;
				playerbase.bossGun_effect[i].attack_power = attack_power ;
				playerbase.bossGun_effect[i].im_ready =false;
				playerbase.bossGun_effect[i].im_work =true;

				// The pool index advances round-robin: with bossGun_max 3 it goes 0, 1, 2, 0.
				if(playerbase.bossGun_num == (playerbase.bossGun_max-1))
					playerbase.bossGun_num = 0;
				else
					playerbase.bossGun_num = playerbase.bossGun_num+1;
			}
			else if(knife == true)
				playerbase.sound_manager.PlayFxM("boss6_knife_hit");
			else if(stone == true)
				playerbase.sound_manager.PlayFxM("boss7_rock_bound");
			else
				playerbase.sound_manager.PlayFxM("boss3_bottle_hit");
			
			shake_player_script.shaketime =0.1f;
			sh_camera_script.small_shaketime =0.25f;
			im_work = false;

			}
		}			


	
		if(bomber == true)
		{
			if(trans.position.y <=0)
			{
				// A landing counts only when z is not exactly 100; the bomb's pool effect is
				// placed at the projectile's x and z, with y fixed at 0.2.
				if(trans.position.z != 100)
				{
					i = playerbase.bossGun_num;
					playerbase.bossGun[i].position =trans.position;
					float fRes1 = 0.2f;
					Vector3 pos = playerbase.bossGun[i].position;
					pos.y = fRes1;
					playerbase.bossGun[i].position = pos;
					playerbase.bossGun_effect[i].attack_power = attack_power ;
					playerbase.bossGun_effect[i].im_work =true;
					playerbase.bossGun_effect[i].im_ready =false;
						
					if(playerbase.bossGun_num == (playerbase.bossGun_max-1))
						playerbase.bossGun_num = 0;
					else
						playerbase.bossGun_num = playerbase.bossGun_num+1;
			
					playerbase.sound_manager.PlayFxM("boss8_fire");
										
					im_work = false;
				}
			}
		}
		else
		{
			if(trans.position.y <=0)
				if(trans.position.z != 100)
			{
				if(stone == true)
					playerbase.sound_manager.PlayFxM("boss7_rock_bound");
				else if(knife == true)
					playerbase.sound_manager.PlayFxM("boss6_knife_hit");
				else
					playerbase.sound_manager.PlayFxM("boss3_bottle_hit");

				im_work = false;
			}
		}
	}
	public void Main() {}
}

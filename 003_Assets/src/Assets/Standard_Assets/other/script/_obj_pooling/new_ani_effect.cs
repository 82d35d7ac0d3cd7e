/*
 * Runs one pooled, frame-by-frame sprite effect that can deal damage, driven by a script text file
 * loaded from Resources. While im_work is set and player time is not stopped, FixedUpdate first
 * parses the script with skill_reader, applies the tint and turns on the paired follow slot and
 * attack settings, then sets im_ready. After that, each tick calls ani_play. ani_play steps
 * through the frames, switching texture, scale, UV and sounds, and can arm attack_effect, which
 * hurts the player and uses eff_charge to knock nearby enemies. end_work clears this instance's
 * slot in the player_base pool arrays, chosen by my_type (0-4) and my_num, and parks the object.
 */
using System;
using System.Globalization;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class new_ani_effect : MonoBehaviour
{
	//=============
	public bool ani_start;
	/// <summary>
	/// Holds the time at which the current frame was reached; ani_play also uses it to schedule the
	/// next one.
	/// </summary>
	public float playtime = 0.0f;
	public float decreaseFactor = 1.0f;
	public float before_time=0.0f;
	public float next_time=0.0f;
	/// <summary>
	/// Current frame index; frames are counted from 1 up to ani_total.
	/// </summary>
	public int now_number=1;
	public bool change=false;
	public string now_ani_name="null";
	/// <summary>
	/// Name of the last script parsed by skill_reader, so that replaying the same effect skips
	/// reloading the file.
	/// </summary>
	public string before_ani_name="null";
	
	public Transform status_me;
	public int Sound_Lavel=0;
	public player_base player_base;
	
	//--
	public bool follow=false;
	public bool im_work=false;
	public bool im_ready=false;
	public bool zombie=false;
	
	public Material myMaterial;
	
	//=========	
	public string c_type1="other";
	public string c_type2="effect";
	
	
	/// <summary>
	/// When set, the frames repeat until max_time passes, unless never_stop is also set.
	/// </summary>
	public bool ani_roop=false;
	public int ani_total=0;
	public float[] ani_frame_time;
	public string[] ani_frame_data;
	public string ani_type="null";
	public bool next_action=false;
	public string now_tex="x";
	
	/// <summary>
	/// Seconds a looping effect may run, counted from setup or from the end of a pause; e.g. 4
	/// means it ends 4 s later.
	/// </summary>
	public float set_limit=4;
	public float max_time;
	/// <summary>
	/// Set while paused, so that on resume max_time is pushed forward instead of letting paused
	/// time count toward the limit.
	/// </summary>
	public bool reset_limit = false;
	
	public Renderer my_rend;
	public GameObject my_object;
	/// <summary>
	/// Selects which player_base pool family (new_eff0 to new_eff4 and their _flw/_drop/_lock
	/// arrays) this instance belongs to; my_num is the index inside it.
	/// </summary>
	public int my_type=0;
	public int my_num=0;
	
	//==============
	//attack
	public string attack_type = "null";
	public bool never_stop = false;
	/// <summary>
	/// When set, the follow slot's rotation is kept in step with zom_base whenever that enemy's
	/// facing changes.
	/// </summary>
	public bool check_zom_side = false;
	public enemy_base zom_base;
	
	//=========	
	public string before_color="white";
	public string now_color="white";
	public Color set_color;
	
	//--
	public bool attack_mode = false;
	public string[] attack_data;
	public string a_d1;
	public string a_d2;
	public float a_d3;
	public float a_d4;
	public string a_d5;
	public float attack_power=1;
	public bool attack_on=false;
	public bool attack_on2=false;
	public float attack_check_time;
	/// <summary>
	/// Marks an instance that has no renderer or material of its own; every texture, UV and
	/// visibility step is skipped for it.
	/// </summary>
	public bool bIsDamage = false;
	
	public virtual void Start () 
	{
		status_me = transform;
		my_object = gameObject;
		reset_limit = false;
		
		// Only renderer-backed instances cache their material and start hidden; they appear on the
		// first frame that is drawn.
		if(!bIsDamage)
		{
			my_rend = renderer;
			myMaterial = status_me.renderer.material;
			my_rend.enabled = false;
		}
	}
	
	
	public virtual void FixedUpdate ()
	{
		// Idle or paused (MyTime 0): nothing advances, and a looping effect requests a limit reset
		// for when play resumes.
		if(im_work==false || this.player_base.MyTime==0)
		{
			if(ani_roop==true&&reset_limit==false)
				reset_limit=true;
			
			return;
		}
		
		// Setup pass, done once per activation; the first frame plays on the following tick.
		if(im_ready == false)
		{
			// color_change records before_color, so the tint is applied again only when now_color
			// was changed from outside.
			if(now_color!=before_color)
				color_change(now_color);
			
			// Without an effect name the activation is dropped by clearing im_work.
			if(now_ani_name!="null")
			{
				skill_reader(now_ani_name);
				if(ani_roop==true)
					max_time=Time.timeSinceLevelLoad+set_limit;
				
				//==
				if(follow)
				{
					if(my_type==0)
					{
						if(zombie==true)
						this.player_base.new_eff0_flw[my_num].zombie=true;
						this.player_base.new_eff0_flw[my_num].im_work=true;
						
					}
					else if(my_type==1)
					{
						if(zombie==true)
						this.player_base.new_eff1_flw[my_num].zombie=true;
						this.player_base.new_eff1_flw[my_num].im_work=true;
					}
					else if(my_type==2)
					{
						if(zombie==true)
						this.player_base.new_eff2_flw[my_num].zombie=true;
						this.player_base.new_eff2_flw[my_num].im_work=true;
					}
					else if(my_type==3)
					{
						if(zombie==true)
						this.player_base.new_eff3_flw[my_num].zombie=true;
						this.player_base.new_eff3_flw[my_num].im_work=true;
					}
					else if(my_type==4)
					{
						if(zombie==true)
						this.player_base.new_eff4_flw[my_num].zombie=true;
						this.player_base.new_eff4_flw[my_num].im_work=true;
					}
				}
				
				//==
				if(attack_type!="null")
				{
					// Splits the spec into five fields, which must all be present. For example
					// "block_attack,many,0.5,1.2,hit" gives type block_attack, repeat mode many, a
					// 0.5 s interval, a 1.2 radius and sound "hit".
					attack_data= attack_type.Split(","[0]);
					attack_check_time = 0;
					attack_on = false;
					attack_on2 = false;
					a_d1 = attack_data[0];
					a_d2 = attack_data[1];
					a_d3 = float.Parse(attack_data[2], CultureInfo.InvariantCulture);
					a_d4 = float.Parse(attack_data[3], CultureInfo.InvariantCulture);
					a_d5 = attack_data[4];
					attack_mode=true;
				}
				
				//===
				
				im_ready = true;
				// Clearing ani_start makes ani_play reset the frame counters on its first call.
				ani_start=false;
			}
			else
				im_work=false;
		
			return;
		}
		
		
		if(reset_limit==true)
		{
			max_time=Time.timeSinceLevelLoad+set_limit;
			reset_limit=false;
		}
			
		
		ani_play();
	}
	
	
	public virtual void ani_play()
	{
		string[] split = null;
		float time;
		
		//roop ani check!!
		if(ani_roop==true&&max_time<=Time.timeSinceLevelLoad&&never_stop==false)
		{
			end_work();
			return;
		}
		
		
		if(check_zom_side==true)
		{
			if(my_type==0)
			{
				if(zom_base.showright!=this.player_base.new_eff0_flw[my_num].zombie_right)
				{
					this.player_base.new_eff0_flw[my_num].zombie_right=zom_base.showright;
					this.player_base.new_eff0[my_num].rotation = zom_base.status_me.rotation;
				}
			}
			else if(my_type==1)
			{
				if(zom_base.showright!=this.player_base.new_eff1_flw[my_num].zombie_right)
				{
					this.player_base.new_eff1_flw[my_num].zombie_right=zom_base.showright;
					this.player_base.new_eff1[my_num].rotation = zom_base.status_me.rotation;
				}
			}
			else if(my_type==2)
			{
				if(zom_base.showright!=this.player_base.new_eff2_flw[my_num].zombie_right)
				{
					this.player_base.new_eff2_flw[my_num].zombie_right=zom_base.showright;
					this.player_base.new_eff2[my_num].rotation = zom_base.status_me.rotation;
				}
			}
			else if(my_type==3)
			{
				if(zom_base.showright!=this.player_base.new_eff3_flw[my_num].zombie_right)
				{
					this.player_base.new_eff3_flw[my_num].zombie_right=zom_base.showright;
					this.player_base.new_eff3[my_num].rotation = zom_base.status_me.rotation;
				}
			}
			else if(my_type==4)
			{
				if(zom_base.showright!=this.player_base.new_eff4_flw[my_num].zombie_right)
				{
					this.player_base.new_eff4_flw[my_num].zombie_right=zom_base.showright;
					this.player_base.new_eff4[my_num].rotation = zom_base.status_me.rotation;
				}
			}
				
		}
		
		if(attack_mode==true)
		{
			attack_effect();
		}
		
		
		if(ani_start==false)
		{
			ani_start = true;
			now_number = 1;
			before_time=0.0f;
			next_time=0.0f;
			playtime = 0.0f;
		}
		
		
		// Frame numbers from 1 to ani_total are visited. Only frames below ani_total apply data
		// and set a delay, so frame ani_total only increments the counter, and the pass after it
		// loops or ends. With ani_total 3, frames 1 and 2 draw, frame 3 is passed, and then the
		// effect ends.
		if(now_number<=ani_total)
		{
			playtime = Time.timeSinceLevelLoad;
			
			if(playtime >= next_time)
			{
				// Frame fields: texture key, x/z scale, UV scale x/y, UV offset x/y, an optional
				// sound tag ("n" means none), and an optional "attack" marker.
				split=ani_frame_data[now_number].Split(","[0]);
				
				
				
				if(now_number < ani_total)
				{
					// The delay comes from ani_frame_time at the same index; e.g. 0.1 at frame 1
					// holds frame 1 for 0.1 s.
					time = ani_frame_time[now_number];
					next_time=playtime+time;
					
					//tex change
					if(bIsDamage == false)
					{
						// now_tex keeps the same texture from being assigned again on consecutive
						// frames.
						if(split[0]=="a" && now_tex!="a")
						{
							now_tex="a";
							myMaterial.mainTexture = this.player_base.eff_img[0];
						}
						else if(split[0]=="b" && now_tex!="b")
						{
							now_tex="b";
							myMaterial.mainTexture = this.player_base.eff_img[1];
						}
						else if(split[0]=="bu1" && now_tex!="bu1")
						{
							now_tex="bu1";
							myMaterial.mainTexture = this.player_base.bullet_img[0];
						}
						else if(split[0]=="bu2" && now_tex!="bu2")
						{
							now_tex="bu2";
							myMaterial.mainTexture = this.player_base.bullet_img[1];
						}		
					}
					
					//size
					status_me.localScale = new Vector3(float.Parse(split[1], CultureInfo.InvariantCulture),1,float.Parse(split[2], CultureInfo.InvariantCulture));
					
					
					if(bIsDamage == false)
					{
						myMaterial.mainTextureScale = new Vector2(float.Parse(split[3], CultureInfo.InvariantCulture),float.Parse(split[4], CultureInfo.InvariantCulture));
						myMaterial.mainTextureOffset = new Vector2(float.Parse(split[5], CultureInfo.InvariantCulture),float.Parse(split[6], CultureInfo.InvariantCulture));
					}
					
					
					//plus effect
					if(split.Length >= 8)
					{
						// The tags s0 and s1 play a fixed sound, which is replaced by "angry" when
						// the zombie flag is set; any other tag apart from "n" is played as a
						// sound name.
						if(split[7]=="s0")
						{
							if(zombie==true)
								this.player_base.sound_manager.PlayFxM("angry");
							else
								this.player_base.sound_manager.PlayFxM("zetwind");
						}
						else if(split[7]=="s1")
						{
							if(zombie==true)
								this.player_base.sound_manager.PlayFxM("angry");
							else
								this.player_base.sound_manager.PlayFxM("superarts");	
						}
						else if(split[7]!="n")
							this.player_base.sound_manager.PlayFxM(split[7]);
						
						if(split.Length >= 9)
						{
							// Arms the hit check in attack_effect from this frame onward.
							if(split[8]=="attack")
								attack_on = true;
						}
					}
					
					
					//renderer showing
					if(bIsDamage == false)
					{
						if(my_rend.enabled==false)
							my_rend.enabled = true;
					}
					
				}
				
				now_number++;
			}
		}else
		{
			// At the end of the frames a loop restarts from frame 1, and a one-shot effect is
			// released.
			if(ani_roop==true)
				ani_start = false;
			else
				end_work();
		}
	}
	
	
	public virtual void skill_reader (string skill_name)
	{
		if(before_ani_name == skill_name)
			return;
		
        // Loads the file by name from the Resources folder.
        var ani_txt = Resources.Load("other/effect/new_eff/eff_txt/" + skill_name) as TextAsset;
		var line = ani_txt.text;
		var split = line.Split("\n"[0]);
		
		int all = split.Length;
		
		string step = "base";
		int step_count=3;
		
		int i= 0;
		
		
		for(int c=0;c<all;c++)
		{
			//base        		
			if(step == "base")
			{
				if(step_count==3)
					step_count--;
				else if(step_count==2)
				{
					if(split[c]=="roop_true")
						ani_roop = true;
					else
						ani_roop = false;
					
					step_count--;
				}
				else if(step_count==1)
				{
					// The value is parsed as a float and truncated, so "3.0" gives 3.
					ani_total = (int)float.Parse(split[c], CultureInfo.InvariantCulture);
					step = "frame_time";
					step_count=-1;
				}
			}
       		 //frame_time
			else if(step=="frame_time")
			{
				if(step_count==-1)
					step_count--;
				else if(step_count==-2)
				{
					ani_frame_time = new float[(int)float.Parse(split[c], CultureInfo.InvariantCulture)];
					i = (int)float.Parse(split[c], CultureInfo.InvariantCulture);
					
					step_count=0;
				}
				else if(step_count>=0)
				{
					// When step_count reaches the count, the current line is only used to change
					// state, and its content is not read.
					if(step_count!=i)
					{
						ani_frame_time[step_count]=float.Parse(split[c], CultureInfo.InvariantCulture);
						step_count++;
					}
					else
					{
						step = "frame_data";
						step_count=-1;
					}
				}
			}
       		
       		 //frame_data
			else if(step=="frame_data")
			{
				if(step_count==-1)
				{
					ani_frame_data = new string[(int)float.Parse(split[c], CultureInfo.InvariantCulture)];
					i = (int)float.Parse(split[c], CultureInfo.InvariantCulture);
					step_count=0;
				}
				else if(step_count>=0)
				{
					if(step_count!=i)
					{
						ani_frame_data[step_count]=split[c];
						step_count++;
					}
					else
					{
						step = "end";
						step_count=0;
					}
				}
			}
			else if(step=="end")
			{
				if(step_count==0)
				{
					ani_type=split[c];
					step_count++;
				}
				else if(step_count==1)
				{
					attack_type=split[c];
					step_count++;
				}
				else if(step_count==2)
				{
					if(split[c]=="follow_true")
						follow = true;
					else
						follow = false;
					
					break;
				}
			}
		}
		
		before_ani_name = skill_name;
	}
	
	
	/// <summary>
	/// Frees this instance's pool slot so it can be picked again. It clears the drop slot's state,
	/// the lock flag and the follow slot's extra fields, and turns off the follow slot only when
	/// this effect used one.
	/// </summary>
	public virtual void end_work ()
	{
		if(my_type==0)
		{
			if(follow==true)
				this.player_base.new_eff0_flw[my_num].im_work=false;
			this.player_base.new_eff0_drop[my_num].im_work=false;
			this.player_base.new_eff0_drop[my_num].im_ready=false;
			this.player_base.new_eff0_drop[my_num].drop=false;
			this.player_base.new_eff0_lock[my_num]=false;
			this.player_base.new_eff0_flw[my_num].zombie=false;
			this.player_base.new_eff0_flw[my_num].bIsCrital = false;
			this.player_base.new_eff0_flw[my_num].fUpPos = 0;

		}
		else if(my_type==1)
		{
			if(follow==true)
				this.player_base.new_eff1_flw[my_num].im_work=false;
			this.player_base.new_eff1_drop[my_num].im_work=false;
			this.player_base.new_eff1_drop[my_num].im_ready=false;
			this.player_base.new_eff1_drop[my_num].drop=false;
			this.player_base.new_eff1_lock[my_num]=false;
			this.player_base.new_eff1_flw[my_num].zombie=false;
		
			this.player_base.new_eff1_flw[my_num].bIsCrital = false;
			this.player_base.new_eff1_flw[my_num].fUpPos = 0;
		}
		else if(my_type==2)
		{
			if(follow==true)
				this.player_base.new_eff2_flw[my_num].im_work=false;
			this.player_base.new_eff2_drop[my_num].im_work=false;
			this.player_base.new_eff2_drop[my_num].im_ready=false;
			this.player_base.new_eff2_drop[my_num].drop=false;
			this.player_base.new_eff2_lock[my_num]=false;
			this.player_base.new_eff2_flw[my_num].zombie=false;
		
			this.player_base.new_eff2_flw[my_num].bIsCrital = false;
			this.player_base.new_eff2_flw[my_num].fUpPos = 0;
		}
		else if(my_type==3)
		{
			if(follow==true)
				this.player_base.new_eff3_flw[my_num].im_work=false;
			this.player_base.new_eff3_drop[my_num].im_work=false;
			this.player_base.new_eff3_drop[my_num].im_ready=false;
			this.player_base.new_eff3_drop[my_num].drop=false;
			this.player_base.new_eff3_lock[my_num]=false;
			this.player_base.new_eff3_flw[my_num].zombie=false;
		
			this.player_base.new_eff3_flw[my_num].bIsCrital = false;
			this.player_base.new_eff3_flw[my_num].fUpPos = 0;
		}
		else if(my_type==4)
		{
			if(follow==true)
				this.player_base.new_eff4_flw[my_num].im_work=false;
			this.player_base.new_eff4_drop[my_num].im_work=false;
			this.player_base.new_eff4_drop[my_num].im_ready=false;
			this.player_base.new_eff4_drop[my_num].drop=false;
			this.player_base.new_eff4_lock[my_num]=false;
			this.player_base.new_eff4_flw[my_num].zombie=false;
		
			this.player_base.new_eff4_flw[my_num].bIsCrital = false;
			this.player_base.new_eff4_flw[my_num].fUpPos = 0;
		}
		
		ani_type="null";
		
		//=============
		attack_mode = false;
		attack_on = false;
		attack_on2 = false;
		
		//==================
		zombie=false;
		im_work=false;
		im_ready=false;
		
		if(bIsDamage == false)
			my_rend.enabled = false;
		
		// Parks the object at (0,0,100) until it is reused.
		status_me.position = new Vector3(0,0,100);
	}
	
	
	/// <summary>
	/// Sets the shader's _TintColor from a named preset, taken from the player's power colour
	/// tables or from fixed values. An unknown name uses set_color, so a caller can give a custom
	/// tint through set_color and any unlisted name.
	/// </summary>
	public virtual void color_change(string col)
	{
		switch (col) 
		{
			case "white": myMaterial.SetColor ("_TintColor",this.player_base.ani_payer_script.power_color_lv3[2]); break;
			case "zombie" : myMaterial.SetColor ("_TintColor",new Color(1f,0.1f,0.1f,1)); break;
			case "purple" : myMaterial.SetColor ("_TintColor",new Color(0.384f,0f,1f,1)); break;
			case "light_purple" : myMaterial.SetColor ("_TintColor",new Color(0.659f,0.44f,1f,1)); break;
			case "z_orange" : myMaterial.SetColor ("_TintColor",new Color(1f,0.42f,0.102f,1)); break;
			
			//hitman
			case "hitman" : myMaterial.SetColor ("_TintColor",this.player_base.ani_payer_script.power_color_lv9[0]); break;
			case "hitman_2" : myMaterial.SetColor ("_TintColor",this.player_base.ani_payer_script.power_color_lv9[4]); break;
			
			//others
			default : myMaterial.SetColor ("_TintColor",set_color); break;
		}
		
		before_color = col;
	}
	
	
	
	/// <summary>
	/// Handles the "block_attack" type only. A hit needs attack_on, set by a frame marked "attack",
	/// and attack_on2. In "once" mode attack_on2 is set on every call. In "many" mode it is set
	/// only after attack_check_time passes, so with a 0.5 interval a hit at t=10 allows the next
	/// check at t=10.5.
	/// </summary>
	public virtual void attack_effect()
	{
		float attack_ground = a_d4;
		bool attack_s=false;
		
		//show?
        if (a_d2 == "many" && attack_check_time < Time.timeSinceLevelLoad && attack_on2 == false)
            attack_on2 = true;
        else if (a_d2 == "once")
            attack_on2 = true;
		
		
		//====
		int n=this.player_base.player_motal;
		Transform pos;
		ani_effect ani_ef;
		Vector3 eff_pos;
		Quaternion eff_rot;
		
		
		//type
		switch (a_d1) 
		{
		case "block_attack": 
			if(attack_on==true && attack_on2==true)
			{
				// Attacks resolve only while player_motal is 0 or 1.
				if(n==0||n==1)
				{
					// Nearby enemies are knocked first, whether or not the player is then reached.
					eff_charge(attack_ground);
					
					if(Vector3.Distance(this.player_base.my_transform.position,status_me.position) < attack_ground)
					{
						// The player is pushed away from the effect's side. When both x values are
						// equal, no damage is dealt but the cooldown still runs.
						if(this.player_base.my_transform.position.x > status_me.position.x)
						{
							this.player_base.stage_gui.Update_Hp(- attack_power);
							this.player_base.Checkshow("left");
							attack_s=true;
						} else if(this.player_base.my_transform.position.x < status_me.position.x)
						{
							this.player_base.stage_gui.Update_Hp(- attack_power);
							this.player_base.Checkshow("right");
							attack_s=true;
						}

						if(attack_s==true)
						{
							//effect
							this.player_base.hurt_little();
							this.player_base.some_power("attack");

                            // The blood effect is placed 0.4 above the effect, shifted 0.15 on the
                            // player's facing side and slightly toward the camera, plus a small
                            // random jitter.
                            eff_pos = status_me.position;
                            eff_pos.y = eff_pos.y + 0.4f;
                            if(this.player_base.showright)
                                eff_pos.x = eff_pos.x - 0.15f;
                            else
                                eff_pos.x = eff_pos.x + 0.15f;
                            eff_pos.z = eff_pos.z - 0.01f;
                            eff_pos.x = eff_pos.x + UnityEngine.Random.Range(-0.04f,0.04f);
                            eff_pos.y = eff_pos.y + UnityEngine.Random.Range(-0.08f,0.15f);
                            eff_rot = status_me.rotation;

                            pos = this.player_base.blood_effect;
                            pos.position = eff_pos;
                            pos.rotation = eff_rot;

                            ani_ef = this.player_base.blood_effect_ani;
                            ani_ef.im_ready = false;
                            ani_ef.im_work = true;
							
							
							//sound
							this.player_base.shake_player_script.shaketime = 0.1f;

                            this.player_base.sound_manager.PlayFxM(a_d5);
							
							this.player_base.ani_payer_script.sh_camera_script.small_shaketime=0.25f;
							
							
							// Only "many" attacks stay armed after hitting; every outcome within
							// range starts the a_d3 cooldown.
							if(a_d2!="many")
								attack_on = false;
							if(attack_on2==true || a_d2=="many")
							{
								attack_on2=false;
								attack_check_time=Time.timeSinceLevelLoad+a_d3;
							}
						}else
						{
							if(a_d2!="many")
								attack_on = false;
							if(attack_on2==true || a_d2=="many")
							{
								attack_on2=false;
								attack_check_time=Time.timeSinceLevelLoad+a_d3;
							}
						}
					}
				}
			}
			
			break;
		}
	}
	
	
	/// <summary>
	/// Checks the enemy slots 9 down to 0, skipping empty ones. Each live enemy that can be thrown,
	/// has no turn-off flag and is within attack_ground gets a zero-damage hurt, the fly_attack
	/// power and turn_attack. im_turn stops one enemy from being triggered twice.
	/// </summary>
	public virtual void eff_charge (float attack_ground)
	{
		//turn off
		int i=9;
		Transform _enemy_all;
		enemy_base _enemy_all_base;
		
		for(;i>-1;i--)
		{
			_enemy_all = this.player_base.enemy_all[i];
			_enemy_all_base = this.player_base.enemy_all_base[i];
			
			if(_enemy_all)
			{
				if(_enemy_all_base.dead==false)
				{
					if(_enemy_all_base.bCanThrow==true)
					{
						if(_enemy_all_base.bTturn_off_check==false)
						{
							if(Vector3.Distance(_enemy_all.position,status_me.position) < attack_ground)
							{
								if(_enemy_all_base.im_turn==false)
								{
									_enemy_all_base.im_turn=true;
									_enemy_all_base.hurt_enemy(0);
									_enemy_all_base.some_power("fly_attack");
									
									_enemy_all_base.turn_attack=true;
								}
							}
						}
					}
				}
			}
		}
	}
}

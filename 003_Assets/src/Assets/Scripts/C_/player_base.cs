/*
 * Turns player input into action requests each frame. Update either runs the timed AI routine or
 * reads touches through IAD_Controler, plus keyboard and axis input when com_play is set. That
 * input becomes the press_* flags, which are then turned into nowaction, busy and the fire*
 * latches. A double tap left or right triggers a dash, timed through press_left_time and
 * press_right_time, which are shared by the touch and keyboard paths. The cooldown methods count
 * special weapons and the dash back to ready and report each step to stage_gui, while the small
 * Update methods copy values from BinaryPref into fields.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using System.Collections;



	public partial class player_base : MonoBehaviour
	{
		/// <summary>
		/// Makes a decision only once fAI_Time_Count has built up fAI_If_time seconds. The target
		/// is enemy_all[AI_Target_Index[AI_Target_count]], and enemy_all_base is read at the same
		/// index. There are three cases: a target with im_super set, a target within 1.5 units, or
		/// otherwise a close-range check followed by walking.
		/// </summary>
		public virtual void AI_Mod ()
		{
			fAI_Time_Count += Time.deltaTime;
			if(fAI_Time_Count >= fAI_If_time)
			{
				// Resets to zero rather than subtracting, so any time left over past fAI_If_time
				// is dropped.
				fAI_Time_Count = 0;
				if (enemy_all_base [AI_Target_Index [AI_Target_count]].im_super) {
					// bDgaeTest flips on every decision, so against an im_super target the AI
					// alternates between AI_Attack_Select(1) and starting "f3_s".
					if (bDgaeTest) {
						bDgaeTest = false;
						AI_Attack_Select (1);
					} else {
						bDgaeTest = true;
						nowaction = "f3_s";
						busy = true;
						fire3 = true;
						if (my_transform.position.x <= enemy_all [AI_Target_Index [AI_Target_count]].position.x) {
							press_left = true;
							press_right = false;
						} else {
							press_left = false;
							press_right = true;
						}
					}
				} else if (Vector3.Distance (my_transform.position, enemy_all [AI_Target_Index [AI_Target_count]].position) <= 1.5f) {
					// The integer Random.Range excludes its upper bound: full sp (100 or more)
					// picks 3 to 7, otherwise 3 to 5, so 6 and 7 need full sp.
					int aa = 0;
					if (sp_now >= 100f)
						aa = UnityEngine.Random.Range (3, 8);
					else
						aa = UnityEngine.Random.Range (3, 6);
					// The press direction is the opposite of the target's showright flag.
					if (enemy_all_base [AI_Target_Index [AI_Target_count]].showright) {
						press_right = false;
						press_left = true;
					} else {
						press_left = false;
						press_right = true;
					}
					AI_Attack_Select (aa);
				} else {
					bool attackcheck = false;
					// Scans every enemy, not just the target; the lowest index within 0.8 units
					// gets AI_Attack_Select(5) and stops the scan.
					for (int i = 0; i < enemy_all.Length; i++) {
						if (Vector3.Distance (my_transform.position, enemy_all [i].position) <= 0.8f) {
							if (enemy_all_base [i].showright) {
								press_right = false;
								press_left = true;
							} else {
								press_left = false;
								press_right = true;
							}
							AI_Attack_Select (5);
							attackcheck = true;
							break;
						}
					}
				
					if (!attackcheck) {
						// Because the first test uses <=, an equal x is taken by this branch, and
						// the else-if only runs when this object is strictly to the right.
						if (my_transform.position.x <= enemy_all [AI_Target_Index [AI_Target_count]].position.x) {
							press_left = true;
							press_right = false;
							nowaction = "f3_s";
						} else if (my_transform.position.x >= enemy_all [AI_Target_Index [AI_Target_count]].position.x) {
							press_right = true;
							press_left = false;
							nowaction = "f3_s";
						}
					}
				}
			
			}
		}
		public virtual void AI_Mod_Update()
		{
			// Any stored value other than 1 turns AI mode off and writes 0 to "Store_Check".
			if(BinaryPref.GetInt("AIMod") == 1)
			{
				BinaryPref.SetInt("Store_Check",1);
				AI_mod = true;
			}
			else
			{
				BinaryPref.SetInt("Store_Check",0);
				AI_mod = false;	
			}
		}
	
		//아이패드 모양 컨트롤러
		public virtual void IAD_Controler()
		{
			// Handles every touch of this frame by its phase. The movement zone lies at or below
			// MoveKey.y and at or left of MoveKey.x, and MoveKey.z splits it into left and right
			// halves. arrow_id, attack_id and super_id remember finger ids, so later phases only
			// act on the finger that opened each control.
			int i = 0;
			int aa = iPhoneInput.touchCount;
			float pp = 0;
			float pp2 = 0;
			bool bb = true;
			
				while (i < aa) {
					iPhoneTouch itouch = iPhoneInput.GetTouch(i);
			
					if(itouch.phase == iPhoneTouchPhase.Began)
					{
						// Recorded for every new touch in any zone, so a swipe is measured from
						// the most recent touch that began.
						super_first_touch = itouch.position;
						//왼쪽 버튼
						if(arrow_down == false && itouch.position.y <= MoveKey.y && itouch.position.x <= MoveKey.x)
						{
							arrow_down = true;
							arrow_id = itouch.fingerId;
						
						
							print(1);
						
							if(itouch.position.x <= MoveKey.z)
							{
								print(2);
								press_left = true;
								press_right = false;
							
							
								// Double-tap dash: press_left_time is set when the move finger
								// lifts while pressing left. For example, a lift at 10.0 and a new
								// press at 10.3 gives 10.3 < 10.5, which sets "dash1". A bCanDash
								// charge is spent only when bCanDashGun is false. The timestamp is
								// cleared either way, so a third tap needs a fresh release.
								if(press_left_time != 0)
								{
									if(Time.timeSinceLevelLoad < press_left_time+0.5f)
									{
										if(!bCanDashGun && bCanDash == true)
										{
											next_action = "dash1";
											bCanDash = false;
											stage_gui.Update_CanDash(false);//대쉬여부 UI 업데이트
										}
										else
										{
											if(bCanDashGun)
												next_action = "dash1";
										}
									}
									press_left_time = 0;
								}
							}
							else
							{
								print(3);
							
								press_left = false;
								press_right = true;
							
							
								if(press_right_time != 0)
								{
									if(Time.timeSinceLevelLoad < press_right_time + 0.5f)
									{
										if(!bCanDashGun && bCanDash == true)
										{
											next_action = "dash1";
											bCanDash = false;
											stage_gui.Update_CanDash(false);//대쉬여부 UI 업데이트
										}
										else
										{
											if(bCanDashGun)
												next_action = "dash1";

										}
									}
									press_right_time = 0;
								}
												
							}
							
						}
						//오른쪽버튼
						if(attack_down == false && itouch.position.y <= AttackKey.y && itouch.position.x >= AttackKey.x)
						{
							attack_down = true;
							attack_id = itouch.fingerId;
							
							// Buttons are tested in this order and the first one within 40 pixels
							// wins. A touch in the attack zone that is near no button still sets
							// attack_down but leaves the press flags unchanged.
							if(Vector2.Distance(new Vector2(Button_SGun.x,Button_SGun.y),itouch.position) < 40)
							{//샷건
								press_a = false;
								press_b = false;
								press_c = true;
								press_d = false;
								
							}
							else if(Vector2.Distance(new Vector2(Button_MGun.x,Button_MGun.y),itouch.position) < 40)
							{//기관총
								press_a = false;
								press_b = false;
								press_c = false;
								press_d = true;
							}
							else if(Vector2.Distance(new Vector2(Button_A.x,Button_A.y),itouch.position) < 40)
							{//A
								press_a = true;
								press_b = false;
								press_c = false;
								press_d = false;
							}
							else if(Vector2.Distance(new Vector2(Button_B.x,Button_B.y),itouch.position) < 40)
							{//b
								press_a = false;
								press_b = true;
								press_c = false;
								press_d = false;
							}
						}
					}
					else if(itouch.phase == iPhoneTouchPhase.Moved || itouch.phase == iPhoneTouchPhase.Stationary)
					{
						if(press_super_check == true && !super_down)
						{
							// A swipe may start unless the touch is in one of two guarded areas.
							// The first is x between AdSp_Check1.x and AdSp_Check2.x and y at or
							// below AdSp_Check1.y, where y must also lie between AdSp_Check3.x and
							// AdSp_Check3.y. The second is x at or below AdSp_Check2.y, where y
							// must be at or below AdSp_Check4.x.
							if(itouch.position.y <= AdSp_Check1.y 
						   && itouch.position.x >= AdSp_Check1.x 
						   && itouch.position.x <= AdSp_Check2.x)
							{
								if(itouch.position.y >= AdSp_Check3.x && itouch.position.y <= AdSp_Check3.y)
								{
									super_down = true;
									super_id = itouch.fingerId;
								}
							}
							else if(itouch.position.x <= AdSp_Check2.y )
							{
								if(itouch.position.y <= AdSp_Check4.x )
								{
									super_down = true;
									super_id = itouch.fingerId;
								}
							}
							else
							{
								super_down = true;
								super_id = itouch.fingerId;
							}
						}
						else if(press_super_check == true && super_down && super_id == itouch.fingerId)
						{
							super_last_touch = itouch.position;
							
							// A squared distance above 3.5 means the finger moved about 1.87
							// pixels or more. Setting super_id to -1 makes the swipe fire once,
							// while super_down stays true until a touch ends.
							pp = (super_first_touch - super_last_touch).sqrMagnitude;
							if(pp > 3.5)
							{
								super_id = -1;
								

								if(super_first_touch.x < super_last_touch.x)
								{
									pp = (super_last_touch.x - super_first_touch.x);
									bb = true;	
								}
								else
								{
									pp = (super_first_touch.x - super_last_touch.x);
									bb = false;
								}
								
								if(super_first_touch.y < super_last_touch.y)
								{
									pp2 = (super_last_touch.y - super_first_touch.y);
								}
								else
								{
									pp2 = (super_first_touch.y - super_last_touch.y);
								}
								
								// The larger axis decides and ties count as horizontal. For
								// example, a swipe from (100,100) to (130,110) gives pp=30 and
								// pp2=10, so it faces right and sets press_e; a mostly vertical
								// swipe sets press_f.
								if(pp >= pp2)
								{
									if(bb)
										Checkshow ("right");
									else
										Checkshow ("left");
									
									press_e = true; 
								}
								else
								{
									press_f = true;
								}
							}
						}
						
						if(arrow_down == true && arrow_id == itouch.fingerId)
						{
							// Dragging out of the zone clears both directions but keeps
							// arrow_down, so sliding back in resumes movement without a new touch.
							if(itouch.position.y <= MoveKey.y && itouch.position.x <= MoveKey.x)
							{
								if(itouch.position.x <= MoveKey.z)
								{
									press_left = true;
									press_right = false;
								}
								else
								{
									press_left = false;
									press_right = true;
								}
							}
							else
							{
								press_left = false;
								press_right = false;
							}
						}
					}
					else if(itouch.phase == iPhoneTouchPhase.Canceled || itouch.phase == iPhoneTouchPhase.Ended)
					{
						if(arrow_down == true && arrow_id == itouch.fingerId)
						{
							arrow_down = false;
							arrow_id = -1;

							// Stores the release time that the double-tap checks above compare
							// against.
							if(press_left)
								press_left_time = Time.timeSinceLevelLoad;
							else if(press_right)
								press_right_time = Time.timeSinceLevelLoad;

							press_left = false;
							press_right = false;
						}

						// Unlike the other two controls, this does not compare super_id, so any
						// touch ending clears the swipe state.
						if(press_super_check == true && super_down == true)
						{
							super_down = false;
							super_id = -1;
						}

						if(attack_down == true && attack_id == itouch.fingerId)
						{
							attack_down = false;
							attack_id = -1;
							press_a = false;
							press_b = false;
							press_c = false;
							press_d = false;
						}
					}
					i ++;
				}
		}
		public virtual void IPhone_Controler()
		{
		
		}
		public virtual void IPad_Controler()
		{
		
		}
		/// <summary>
		/// Order matters. AI mode skips all input, and a tooltip or pause menu stops it before
		/// touches are read. The com_play block runs after the touch handler, and the
		/// auto_mode/player_motal/bIs_not_Input check clears flags before they are turned into
		/// actions.
		/// </summary>
		public virtual void Update ()
		{
			//보스처럼 AI모드가 가능한 몬스터에게만 적용
			if(AI_mod)
			{
				AI_Mod ();
				return;
			}
			//pause 상태라면
			if(stage_gui.bIsShowTooltip || stage_gui.bShowPauseMenu)
				return;
			IAD_Controler ();
			

			// In com_play mode touch_Check also runs again below, so a click is handled twice.
			if(Input.GetMouseButtonDown(0))
				touch_Check ();


			if(com_play == true)
			{
				if(Input.GetKeyDown("1"))
				{
					if(mon_data_check == true)
						mon_data_check = false;
					else
						mon_data_check = true;
				}

				if(Input.GetKeyDown("2"))
				{
					if(player_data_check == true)
						player_data_check = false;
					else
						player_data_check = true;
				}
				float f1 = Input.GetAxis("Fire1");
				float f2 = Input.GetAxis("Fire2");
				float f3 = Input.GetAxis("Fire3");
				float f4 = Input.GetAxis("Fire4");
				float f5 = Input.GetAxis("Fire5");
				float f6 = Input.GetAxis("Fire6");
			
				float o;
				// Each axis writes its flag every frame in com_play mode, overriding whatever the
				// touch handler set.
				if(f1 != 0)
				{
					press_a = true;
					bTestL = false;
				}
				else
				{
					press_a = false;
					bTestL = false;
				}

				if(f2 != 0)
				{
					press_b = true;
					bTestL = false;
				}
				else
				{
					press_b = false;
					bTestL = false;
				}

				if(f3 != 0)
				{
					press_c = true;
					bTestL = false;
				}
				else
				{
					press_c = false;
					bTestL = false;
				}

				if(f4 != 0)
				{
					press_d = true;
					bTestL = false;
				}
				else
				{
					press_d = false;
					bTestL = false;
				}
				if(f5 != 0)
				{
					press_e = true;
					bTestL = false;
				}
				else
					press_e = false;

				if(f6 != 0)
				{
					press_f = true;
					bTestL = false;
				}
				else
					press_f = false;

				// Keyboard version of the double-tap dash; the timestamps are set in the
				// GetButtonUp block below.
				if(Input.GetButton("Horizontal"))
				{
					o = Input.GetAxis("Horizontal");
					if(o > 0.1f)
					{
						press_right = true;
						if(press_right_time != 0)
						{

							if(Time.timeSinceLevelLoad < press_right_time + 0.5f)
							{
								if(!bCanDashGun && bCanDash == true)
								{
									next_action = "dash1";
									bCanDash = false;
									stage_gui.Update_CanDash(false);//대쉬여부 UI 업데이트
								}
								else
								{
									if(bCanDashGun)
										next_action = "dash1";
								}
							}
							press_right_time = 0;
						}
					}
					else
						press_right = false;

					if(o < -0.1f)
					{
						press_left = true;
						if(press_left_time != 0)
						{
							if(Time.timeSinceLevelLoad < press_left_time + 0.5f)
							{
								if(!bCanDashGun && bCanDash == true)
								{
									next_action = "dash1";
									bCanDash = false;
									stage_gui.Update_CanDash(false);//대쉬여부 UI 업데이트
								}
								else
								{
									if(bCanDashGun)
										next_action = "dash1";
								}
							}
							press_left_time = 0;
						}
					}
					else
						press_left = false;
				}

				if(Input.GetButtonUp("Horizontal"))
				{
					if(press_left)
						press_left_time = Time.timeSinceLevelLoad;
					
					if(press_right)
						press_right_time = Time.timeSinceLevelLoad;

					press_right = false;
					press_left = false;
				}


				
				if(Input.GetMouseButtonDown(0))
				{
					print (Input.mousePosition.x + "," + Input.mousePosition.y);
					touch_Check();
					

				}
			}
			
			if(auto_mode == true || player_motal == 2  || bIs_not_Input)
			{
				press_left = false;
				press_right = false;
				press_f = false;
				press_e = false;
				press_d = false;
				press_c = false;
				press_b = false;
				press_a = false;
				
			}
			else
			{
				// Tap and hold for the long attack. From "idle" or "move", "f1_s" starts at once
				// and readyaction1 becomes "fast_attack". During another action, holding more than
				// 0.3 s starts "f1_h" and sets fire1. A shorter press queues "f1_s" in
				// readyaction1, which is started on release. For example, pressing at 5.0 and
				// releasing at 5.2 queues it.
				if(press_a)
				{
					bShortAttack = false;
					bLongAttack = true;
					bMgunAttack = false;
					bSgunAttack = false;
					
					if(nowaction == "idle" || nowaction == "move")
					{
						if(readyaction1 != "fast_attack" && !fire1)
						{
							nowaction = "f1_s";
							busy = true;
							readyaction1 = "fast_attack";
							press_fire1_time = 0;
						}
					}
					else
					{
						if(press_fire1_time == 0)
							press_fire1_time = Time.timeSinceLevelLoad;
						
						if(Time.timeSinceLevelLoad > press_fire1_time + 0.3f)
						{
							if(!fire1)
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
							if(readyaction1 != "fast_attack")
								readyaction1 = "f1_s";
						}
					}
				}
				else
				{
					// On release a queued action starts. Otherwise the hold latch or the
					// fast-attack marker is reset so the next press starts fresh.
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
		
				// Same tap and hold scheme as press_a, using the f2 actions, readyaction2,
				// press_fire2_time and fire2.
				if(press_b)
				{
					bShortAttack = true;
					bLongAttack = false;
					bMgunAttack = false;
					bSgunAttack = false;
					if(nowaction == "idle" || nowaction == "move")
					{
						if(readyaction2 != "fast_attack" && !fire2)
						{
							nowaction = "f2_s";
							busy = true;
							readyaction2 = "fast_attack";
							press_fire2_time = 0;
						}
					}
					else
					{
						if(press_fire2_time == 0)
							press_fire2_time = Time.timeSinceLevelLoad;
						
						if(Time.timeSinceLevelLoad > press_fire2_time + 0.3f)
						{
							if(!fire2)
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
							if(readyaction2 != "fast_attack")
								readyaction2 = "f2_s";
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
		
				// Usable only while bCanSpWeapon[0] is true; fire3 latches so holding starts
				// "f3_s" only once, and releasing resets it.
				if(press_c && bCanSpWeapon[0])
				{
					bShortAttack = false;
					bLongAttack = false;
					bMgunAttack = false;
					bSgunAttack = true;
					if(!fire3)
					{
						nowaction = "f3_s";
						busy = true;
						fire3 = true;
							
					}
				}
				else
					fire3 = false;

				// Same latch for the second special weapon, gated by bCanSpWeapon[1].
				if(press_d && bCanSpWeapon[1])
				{
					if(!fire4)
					{
						
						nowaction = "f4_s";
						busy = true;
						fire4 = true;
									
					}
				}
				else
					fire4 = false;
				
				
				// Blocked while bIsSpSkill is set; fire5 and fire6 latch like fire3.
				if(press_e && !bIsSpSkill)
				{
					bShortAttack = false;
					bLongAttack = false;
					bMgunAttack = true;
					bSgunAttack = false;

					if(!fire5)
					{
						
						nowaction = "f5_s";
						busy = true;
						fire5 = true;
						//스킬 연속시전이 아니라면 계속 refresh 해줌으로 누르고
					    //있어도 한번만 시전하고 collect 가 계산된다.
						if(!com_play)
							press_e = false;
					}


				}

				else
				{
					fire5 = false;
				}
				if(press_f && !bIsSpSkill)
				{

					if(!fire6)
					{
						
						nowaction = "f6_s";
						busy = true;
						fire6 = true;
						//스킬 연속시전이 아니라면 계속 refresh 해줌으로 누르고
					    //있어도 한번만 시전하고 collect 가 계산된다.
						if(!com_play)
							press_f = false;
					}
				
				}
				else
				{
					fire6 = false;
				}
			}
		}

		/// <summary>
		/// Only prints a label when the mouse is within 45 pixels of one of four fixed screen
		/// points; it sets no input flags, and overlapping circles print more than one label.
		/// </summary>
		public virtual void touch_Check()
		{
			if(Vector2.Distance(new Vector2(914,110),Input.mousePosition) < 45)
			{
				print ("원거리");
			}
		
			if(Vector2.Distance(new Vector2(985,140),Input.mousePosition) < 45)
			{
				print ("근거리");
			}
		
			if(Vector2.Distance(new Vector2(854,160),Input.mousePosition) < 45)
			{
				print ("샷건");
			}
		
			if(Vector2.Distance(new Vector2(934,200),Input.mousePosition) < 45)
			{
				print ("기관총");
			}
		}
	
		public virtual void GameReady_Update()
		{
			game_ready = BinaryPref.GetInt("game_ready");
		}

		public virtual void MyTime_Update()
		{
			MyTime = BinaryPref.GetInt("MyTime");
		}

		public virtual IEnumerator FadeGUITexture(GUITexture guiObject, float timer, Fade fadeType)
		{
			// Fade.In goes from 0 to 1 and any other value goes from 1 to 0.
			float start = fadeType == Fade.In ? 0.0f : 1.0f;
			float end = fadeType == Fade.In ? 1.0f : 0.0f;
			
			for (float i = 0.0f; i < 1.0f;) 
			{
				// i grows by deltaTime/timer, so the fade lasts about timer seconds. For example,
				// timer 2 at 0.02 s per frame adds 0.01 per frame, about 100 frames.
				i += ((1.0f / timer) * Time.deltaTime);
				// The halving caps alpha at 0.5.
				float alpha = Mathf.Lerp(start,end,i) * 0.5f;	
				Color newColour = guiObject.color;
				newColour.a = alpha;
				guiObject.color = newColour;
				yield return null;
			}
			// Runs only after the loop finishes, marking the fade done in preferences and in
			// bFade.
			BinaryPref.SetInt("fade", 3);
			bFade = false;
		}
		
		/// <summary>
		/// One cooldown step for special weapon _nIndex, taken once the time stored in
		/// fSpWeapon_Count is reached. The next step comes fSpWeapon_CoolTime minus
		/// fSpWeapon_addCoolTime later. The weapon becomes usable on the 11th step, when the
		/// counter passes 10 and resets. For example, 1.0 - 0.2 gives one step every 0.8 s, about
		/// 8.8 s in all. bCanSpWeapon is not checked here.
		/// </summary>
		public virtual void Update_WeaponTime(int _nIndex)
		{
			//현재 시간이 끝낼시간보다 클 경우
			if(Time.timeSinceLevelLoad >= fSpWeapon_Count[_nIndex])
			{
				fSpWeapon_Count[_nIndex] = Time.timeSinceLevelLoad + 
					fSpWeapon_CoolTime[_nIndex]-
					fSpWeapon_addCoolTime[_nIndex];
				
				nSpWeapon_ctIndex[_nIndex]++;
				
				stage_gui.Update_WeaponAlpha(_nIndex,
					nSpWeapon_ctIndex[_nIndex]);
				
				if(nSpWeapon_ctIndex[_nIndex] > 10)
				{
					nSpWeapon_ctIndex[_nIndex] = 0;
					bCanSpWeapon[_nIndex] = true;
					stage_gui.Update_CanWeapon(_nIndex,true);
				}
			}
		}
		
		/// <summary>
		/// Dash version of the same stepping: one step every Dash_CoolTime seconds, and bCanDash is
		/// restored once nCanDash_ctIndex passes 10.
		/// </summary>
		public virtual void Update_DashTime()
		{
			//현재 시간이 끝낼시간보다 클 경우
			if(Time.timeSinceLevelLoad >= fDash_Count)
			{
				fDash_Count = Time.timeSinceLevelLoad + Dash_CoolTime;
				nCanDash_ctIndex ++;
				stage_gui.Update_DashAlpha(nCanDash_ctIndex);
				
				if(nCanDash_ctIndex > 10)
				{
					nCanDash_ctIndex = 0;
					bCanDash = true;
					stage_gui.Update_CanDash(true);
					
				}
				
			}
		}
	}

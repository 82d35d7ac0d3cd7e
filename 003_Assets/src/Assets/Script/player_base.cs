/*
 * Drives the player character's action state machine through the string fields nowaction and
 * next_action plus the busy and relex flags. Facing is tracked by showright and changed by
 * rotating turn_me 180 degrees. Movement is bounded by leftlimit and rightlimit. The stage entry,
 * clear and exit sequences write game_ready to BinaryPref and then call GameReady_Update on this
 * object, on stage_gui and on ten enemies. The file also keeps a digit-array combo counter that
 * feeds SP, and skill_reader parses a text resource into the fields of ani_payer_script.
 */
using UnityEngine;
using System.Globalization;

public partial class player_base : MonoBehaviour {

	/// <summary>
	/// Maps "left" to -1 and "right" to 1; any other string gives 0 and never turns. The model only
	/// rotates when its facing disagrees with the request, so repeated calls in the same direction
	/// do nothing.
	/// </summary>
	public virtual void Checkshow(string check){
		int num = 0;
		if(check == "left") num = -1;
		else if(check == "right") num = 1;
		if(showright == true && num < -0.1f){turn_me.Rotate(0, 180, 0);showright = false;}
		else if(showright == false && num > 0.1f){turn_me.Rotate(0, 180, 0);showright = true;}
	}//end checkshow
	
	/// <summary>
	/// Acts only while action_finish is true and clears it on both paths, so a second call does
	/// nothing until something sets it again. When an action is queued, the skillname and mode
	/// arguments are ignored and the queued action runs as busy.
	/// </summary>
	public virtual void after_skill(string skillname, int mode){
		//mode1 = relex
		//mode2 = busy
		//mode3 = neither
		//mode4 = death
		//check if skill me is action_finished
		if(action_finish == true){
			
				if(jin_make_follow == true){
					// Walks slots 9 down to 0, so enemy_all and enemy_all_base need at least ten
					// entries; slots whose enemy_all entry tests false are skipped.
					for(var i = 9; i > -1; i--){
						var temp_jin = enemy_all[i];
						if(temp_jin){
							enemy_all_base[i].jin_make_follow = false;
						}
					}
					jin_make_follow = false;
				}
			
			// "null" here is a string sentinel meaning nothing is queued, not a C# null reference.
			if(next_action == "null"){
				nowaction = skillname;
				
				if(mode == 1){//relex
					busy = false;
					relex = true;
				}
				else if(mode == 2){//busy
					busy = true;
					relex = false;
				}
				else if(mode == 3){//neither
					busy = false;
					relex = false;
				}
				else if(mode == 4){//death
					busy = false;
					relex = false;
				}
			
				action_finish = false;
			}
			else{
				// Turns the model toward a held direction before the queued action starts.
				if(press_left == true)Checkshow("left");
				else if(press_right == true)Checkshow("right");
				nowaction = next_action;
				next_action = "null";
				busy = true;
				relex = false;
			
				action_finish = false;
			}
		}
	}//end after_skill
	
	/// <summary>
	/// Uses object.Equals, so a string argument is compared by value. Promotes the queued action
	/// only when it matches the given name, and does not check action_finish.
	/// </summary>
	public virtual void just_do(object skillname){
		if(Equals(next_action, skillname)){
			nowaction = next_action;
			next_action = "null";
			busy = true;
			relex = false;
			action_finish = false;
		}
	}
	
	public virtual void hurt_little(){
		busy = true;
		nowaction = "hurt_little";
	}
	
	/// <summary>
	/// For "super" only the local temp_time is set and no state changes. For any other name,
	/// before_action is stamped with "none" plus the level time, so check_clear's "move"/"idle"
	/// tests fail until before_action is set to one of those again.
	/// </summary>
	public virtual void sp_check(string sk_name){
		var temp_time = 0.0f;
		if(sk_name == "super")temp_time = 100;
		else{		
			before_action = "none" + Time.timeSinceLevelLoad;
			if(else_sk == "idle"){
				if(press_left == true || press_right == true){
					skill_reader("move_skill");
					nowaction = "move";
					busy = false;
					relex = false;
				}
				else {
					skill_reader("idle_skill");
					nowaction = "idle";
					busy = false;
					relex = false;
				}
			}
			else{	
				// next_action is cleared and action_finish is set first so that after_skill takes
				// its no-queue branch and applies mode 2 (busy) to the named action.
				next_action = "null";
				action_finish = true;
				if(else_sk == "mgun1_end"){
					after_skill("mgun1_end", 2);
					nowaction = "mgun1_end";
				}
				else if(else_sk == "shotgun_reload"){
					after_skill("shotgun_reload", 2);
					nowaction = "shotgun_reload";
				}
				else if(else_sk == "shot_relex"){
					skill_reader("shot_relex_skill");
					nowaction = "shot_relex";
					busy = false;
					relex = true;
				}
				else if(else_sk == "kick_relex"){
					skill_reader("idle_relex_skill");
					nowaction = "kick_relex";
					busy = false;
					relex = true;
				}
				else {
					skill_reader("idle_skill");
					nowaction = "idle";
					busy = false;
					relex = false;
				}
				// Resets else_sk so the next call falls back to the idle/move branch.
				else_sk = "idle";
			}
			stop_action = true;
			// The global time scale is left at 2.5 after either branch.
			Time.timeScale = 2.5f;
		}
	}
	
	/// <summary>
	/// Returns at once unless attack_move_check is set. The step is applied per call with no
	/// deltaTime factor. Example for mode 1: move_speed 0.05 while facing left gives attack_speed
	/// -0.05; with attack_backmove_check true, x then grows by 0.05.
	/// </summary>
	public virtual void move_action(float move_speed, int mode){
		if(attack_move_check == false)return;
		if(mode == 1){
			if(showright == true)	attack_speed = move_speed;
			else					attack_speed = -move_speed;
			
			//	움직임 제한
			if(game_ready == 1) {
				// The clamp only runs while the field game_ready is 1. It snaps the position 0.01
				// inside the limit and zeroes the push. Because it runs before the step, one call
				// can end past a limit; the next call pulls it back.
				if(my_transform.position.x <= leftlimit) {
					my_transform.position = new Vector3 (leftlimit + 0.01f, my_transform.position.y, my_transform.position.z);
					attack_speed = 0;
				}
				if(my_transform.position.x >= rightlimit) {
					my_transform.position = new Vector3 (rightlimit - 0.01f, my_transform.position.y, my_transform.position.z);
					attack_speed = 0;
				}
			}
			
			// Publishes the current push speed to the "Game_Speed" pref on every mode 1 call.
			BinaryPref.SetFloat("Game_Speed", attack_speed);
			
			if(attack_backmove_check == false)
			my_transform.position = new Vector3(my_transform.position.x + attack_speed, my_transform.position.y, my_transform.position.z);
			
			else if(attack_backmove_check == true)
			my_transform.position = new Vector3(my_transform.position.x - attack_speed, my_transform.position.y, my_transform.position.z);
			
		}
		else if(mode == 2){
			// Mode 2 is input-driven walking: the held direction sets both the sign of the step
			// and the facing.
			if(press_left == true){moving_input = -1;Checkshow("left");}
			else if(press_right == true){moving_input = 1;Checkshow("right");}
			else moving_input = 0;
			
			attack_speed = moving_input * move_speed;

			//	움직임 제한
			if(game_ready == 1) {
				// Unlike mode 1, this snap keeps attack_speed, so the step is still applied after
				// snapping.
				if(my_transform.position.x <= leftlimit) my_transform.position = new Vector3 (leftlimit + 0.01f, my_transform.position.y, my_transform.position.z);
				if(my_transform.position.x >= rightlimit) my_transform.position = new Vector3 (rightlimit - 0.01f, my_transform.position.y, my_transform.position.z);
			}
			my_transform.position = new Vector3(my_transform.position.x + attack_speed, my_transform.position.y, my_transform.position.z);
		}
	}//end move_action
	
	/// <summary>
	/// Promotes any queued action unconditionally, unlike just_do.
	/// </summary>
	public virtual void just_do_all(){
		if(next_action != "null"){
			nowaction = next_action;
			next_action = "null";
			busy = true;
			relex = false;
			action_finish = false;
		}
	}
	
	/// <summary>
	/// The parameter shadows the game_ready field. While it is 0, the player faces right and walks
	/// right at fSpeed per second. From leftlimit - 0.1 onward, every call rewrites the fade and
	/// Next_Stage prefs. At comepoint the state is set to 1 and every listener is told, which needs
	/// ten non-null enemy_all_base entries.
	/// </summary>
	public virtual void check_start(int game_ready){
		var temp_speed = 0.0f;
		if(game_ready == 0){
			bIs_not_Input = true;
			busy = true;
			nowaction = "move";
			playercoming();
			temp_speed = fSpeed * Time.deltaTime;
			my_transform.position = new Vector3(my_transform.position.x + temp_speed, my_transform.position.y, my_transform.position.z);
			if(my_transform.position.x >= leftlimit - 0.1f) {
				// 페이드
				BinaryPref.SetInt("fade", 1);
				bFade = true;
				
				// 여기서 넘길 스테이지를 정해주면 된다.
				BinaryPref.SetInt("Next_Stage", 3);
			}
			if(my_transform.position.x >= comepoint) {
				nowaction = "idle2";
				BinaryPref.SetInt("game_ready", 1);
				GameReady_Update();
				stage_gui.GameReady_Update();
				for(var i = 0; i < 10; i++)	enemy_all_base[i].GameReady_Update();
			}
		}
		else{
			busy = false;
			Check_Start = false;
		}
	}//end check_start
	
	/// <summary>
	/// Does nothing unless stage_clear is set. On each path clear_check makes sure
	/// Update_MainStageClear runs only once per clear. "win" is only chosen when before_action is
	/// "move" or "idle".
	/// </summary>
	public virtual void check_clear(){
		var temp_speed = 0.0f;
		if(stage_clear == true){
			busy = true;
			
			if(position_RightCheck == true) {
				if(my_transform.position.x <= rightlimit) {
					nowaction = "move";
					temp_speed = fSpeed * Time.deltaTime;
					my_transform.position = new Vector3(my_transform.position.x - temp_speed, my_transform.position.y, my_transform.position.z);
				}				
				else {
					if(before_action == "move" || before_action == "idle")nowaction = "win";
					if(clear_check == false) {
						stage_gui.Update_MainStageClear(true);
						clear_check = true;
						
						
					}
				}
			}
			
			else if(position_LeftCheck == true) {
				if(my_transform.position.x >= leftlimit) {
					nowaction = "move";
					temp_speed = fSpeed * Time.deltaTime;
					my_transform.position = new Vector3(my_transform.position.x + temp_speed, my_transform.position.y, my_transform.position.z);
				}				
				else {
					if(before_action == "move" || before_action == "idle")nowaction = "win";
					if(clear_check == false) {
						stage_gui.Update_MainStageClear(true);
						clear_check = true;
					}
				}
			}
			
			else {
				if(before_action == "move" || before_action == "idle")nowaction = "win";
				if(clear_check == false) {
						stage_gui.Update_MainStageClear(true);
						clear_check = true;
				}
			}
		}
	}//end check_clear
	
	/// <summary>
	/// game_ready is boxed, so Equals(game_ready, 5) only matches an int 5. Value 5 jumps straight
	/// to state 2 and map 2. For values other than 3, the exit only starts once x passes outpoint
	/// while moving.
	/// </summary>
	public virtual void check_end(object game_ready){
		var temp_speed = 0.0f;
		
		stageControl stage_setting = (stageControl)StageOb.GetComponent(typeof(stageControl));
			
			if(Equals(game_ready, 5)){
				BinaryPref.SetInt("game_ready", 2);
				GameReady_Update();
				stage_gui.GameReady_Update();				
				for(var i = 0; i < 10; i++) enemy_all_base[i].GameReady_Update();
				BinaryPref.Flush();
				stage_setting.setChangeMap(2);
			}
		
		else{
			if(!Equals(game_ready, 3)){
				if(my_transform.position.x > outpoint && nowaction == "move"){
					
					busy = true;
					
					// When Next_Stage is 1, the player walks on, state 2 and fade 2 are written,
					// and at outpoint + 0.3 state 3 is saved and the map changes. For any other
					// Next_Stage value the player is held at outpoint.
					if(1 == BinaryPref.GetInt("Next_Stage")) {
						
						BinaryPref.SetInt("game_ready", 2);		
						
						GameReady_Update();
						stage_gui.GameReady_Update();
						
						for(var i = 0; i < 10; i++)	enemy_all_base[i].GameReady_Update();
						
						busy = true;
						nowaction = "move";
						playercoming();
						temp_speed = fSpeed * Time.deltaTime;
						my_transform.position = new Vector3(my_transform.position.x + temp_speed, my_transform.position.y, my_transform.position.z);
						
						// 페이드
						BinaryPref.SetInt("fade", 2);
						bFade = true;
						
						if(my_transform.position.x >= outpoint + 0.3f) {
							busy = true;
							nowaction = "idle";
							BinaryPref.SetInt("game_ready", 3);
							GameReady_Update();
							stage_gui.GameReady_Update();
							for(var i = 0; i < 10; i++)	
								enemy_all_base[i].GameReady_Update();
							
							BinaryPref.Flush();
					        stage_setting.setChangeMap(2);
						}
					}
					
					else {
						my_transform.position = new Vector3(outpoint, my_transform.position.y, my_transform.position.z);
					}
				}
			}
			else{
				// In state 3 the player is parked just beyond the exit point.
				my_transform.position = new Vector3(outpoint + 0.5f, my_transform.position.y, my_transform.position.z);
			}
		}
	}//end check_end
	
	/// <summary>
	/// Forces the model to face right, rotating only if it currently faces left.
	/// </summary>
	public virtual void playercoming(){
		if(showright == false){turn_me.Rotate(0, 180, 0);showright = true;}
	}
	
	/// <summary>
	/// "a" selects txHitMan_Body[0], "b" selects [1], and any other value selects [2] under the tag
	/// "c", so the array needs three textures. sprite_type skips reassigning a texture that is
	/// already shown.
	/// </summary>
	public virtual void change_img(string d_num){
		Texture2D temp_tex = null;
		if(d_num == "a"){
			if(sprite_type != "a"){
				temp_tex = txHitMan_Body[0];
				myMaterial.mainTexture = temp_tex;
				sprite_type = "a";
			}
		}
		else if(d_num == "b"){
			if(sprite_type != "b"){
				temp_tex = txHitMan_Body[1];
				myMaterial.mainTexture = temp_tex;
				sprite_type = "b";
			}
		}
		else{
			if(sprite_type != "c"){
				temp_tex = txHitMan_Body[2];
				myMaterial.mainTexture = temp_tex;
				sprite_type = "c";
			}
		}
	}//end change_img
	
	/// <summary>
	/// An unknown attack_type leaves up_p and back_p from the previous call, and the blocks below
	/// reuse them. If up_power_on is already set, back_p is cut by 20%; for example, charge gives
	/// 1.2 * 0.8 = 0.96. The 0.01 lift in y is applied whenever up_p is positive.
	/// </summary>
	public virtual void some_power(string attack_type){
		if(attack_type == "charge"){
			up_p = 0.5f;
			back_p = 1.2f;
			up_limit = 0.3f;
			back_limit_on = true;
			back_limit_basic = my_transform.position.x;
			back_limit = 0.3f;
			if(up_power_on == true)back_p *= 0.8f;
		}
		else if(attack_type == "shield"){
			up_p = 0.1f;
			back_p = 0.8f;
			up_limit = 0.1f;
			back_limit_on = true;
			back_limit_basic = my_transform.position.x;
			back_limit = 0.6f;
			if(up_power_on == true)back_p *= 0.8f;
		}
		else if(attack_type == "attack"){
			up_p = 0.4f;
			back_p = 0.4f;
			up_limit = 0.1f;
			back_limit_on = true;
			back_limit_basic = my_transform.position.x;
			back_limit = 0.6f;
			if(up_power_on == true)back_p *= 0.8f;
		}
		
		if(up_p > 0){
			up_power_on = true;
			up_power = up_p * gra_time;
			my_transform.position = new Vector3(my_transform.position.x, my_transform.position.y + 0.01f, my_transform.position.z);
		}
		
		if(back_p > 0){
			back_power_on = true;
			back_power = back_p * gra_time; 
		}
	}//end power
	
	
	public virtual void setlimit(float left, float right){
		leftlimit = left;
		rightlimit = right;
	}
	
	public virtual void setlimitRight(float right) {
		rightlimit = right;
	}
	
	public virtual void setlimitLeft(float left) {
		leftlimit = left;
	}
	
	/// <summary>
	/// hit_count holds decimal digits in the slots before the last, least significant first, with
	/// -1 for a blank digit; the last slot holds the total. This code reads [4] as the total and
	/// sets [0] to [3], so the array is five long.
	/// </summary>
	public virtual void Hit_Reset() {								//	콤보 초기화
		stage_gui.Update_MaxHit(hit_count[4]);		// 맥스 히트값 비교해서 그래픽업뎃 하기
		
		for(var i = 0; i < hit_count.Length - 1; i++) {			// XXXX에 들어있는 숫자 다 지우고
			hit_count[i] = -1;
		}
		hit_count[hit_count.Length - 1] = 0;					// YYYY만 0으로 리셋
		
		// The next SP bonus threshold restarts at one combo step.
		fSpAddUpCount = (int)fComboCheck;							// SP   회수형 콤보 카운터 리셋
		
		bShortAttack = false;
		bLongAttack = false;
		bMgunAttack = false;
		bSgunAttack = false;
	}
	
	public virtual void Delete_object() {							// 에너미 삭제
		for(var i = 0; i < enemy_all.Length; i++) {
			Destroy(enemy_all[i].gameObject);
		}
	}
	
	public virtual void Hit_Update() {								// 콤보 히트 업체크
		Hit_check = true;
		Hit_check_Time = Time.timeSinceLevelLoad + 5.0f;
		
		Hit_count();

	}//end Hit_Update
	
	/// <summary>
	/// Increments the digits with ripple carry. Example: [9,9,-1,-1] with total 99 becomes
	/// [0,0,1,-1] with total 100. The total is capped at 9999, with all four digits forced to 9.
	/// </summary>
	public virtual void Hit_count() {
		// 콤보 올리기
		for(var i = 0; i <= hit_count.Length - 2; i++) {
			if(hit_count[i] == -1) hit_count[i] = 0;			// -1은 빈 숫자이다
			hit_count[i]++;
			if(hit_count[i] > 9) {
				hit_count[i] = 0;
			} else {
				break;
			}
		}
		hit_count[hit_count.Length - 1]++;
		
		if(hit_count[hit_count.Length - 1] > 9999) {
			hit_count[hit_count.Length - 1] = 9999;
			hit_count[0] = 9;
			hit_count[1] = 9;
			hit_count[2] = 9;
			hit_count[3] = 9;
		}
		
		// Hits award SP only when player_motal is not 2. The weight comes from the first attack
		// flag that is set.
		if(player_motal != 2) {
			if(bShortAttack == true) 		fSkill_Weight = fShortAttack_Weight;
			else if(bLongAttack == true) 	fSkill_Weight = fLongAttack_Weight;
			else if(bMgunAttack == true) 	fSkill_Weight = fMgunAttack_Weight;
			else if(bSgunAttack == true) 	fSkill_Weight = fSgunAttack_Weight;
			else 							fSkill_Weight = 0;
			
			Update_SpData (fSkill_Weight);
			
			// 회수형 콤보 SP 자동 추가
			if(hit_count[4] > fSpAddUpCount)
				{
					Update_SpData (fSkill_AddValue);
					fSpAddUpCount = (int)(fSpAddUpCount + fComboCheck);
				}
		}
		
		// Array assignment shares the same array, so stage_gui sees later changes without another
		// assignment.
		stage_gui.hit_count = hit_count;
		stage_gui.update_HitNum();
		
	}//end Hit_count
	
	// SP 올리기
	public virtual void Update_SpData (float _spData) {
		// Every call also adds AttackInfor.nExtra_SPI. The result is capped at sp_total, and there
		// is no lower bound.
		sp_now += (_spData + AttackInfor.nExtra_SPI);
		if(sp_now >= sp_total)	sp_now = sp_total;
		stage_gui.Update_Sp (sp_now);
	}
	
	public virtual void setDead() {
		nowaction = "dead";
	}
	
	/// <summary>
	/// Returns early when the same skill was the last one read. The escape_shot reset below
	/// therefore only runs on a change of skill.
	/// </summary>
	public virtual void skill_reader(string skill_name){
			if(skill_reader_name == skill_name)return;
		// 애기 샷 발사 상태 초기화
		if (skill_name.IndexOf("escape_shot") >= 0)
			readyEscapeShot = false;
			
		TextAsset setting_file = null;
		string skill_detail = null;
		var parts = new string[] { null };
		setting_file = Resources.Load("player/hitman/skill_text/"+ skill_name +"_txt") as TextAsset;
		skill_detail = setting_file.text;
		// Splits on '\n' alone. The file's line order is: animation name, loop flag, total, a
		// skipped line, count N, N frame times, a skipped line, count M, M frame data lines, a
		// skipped line, then ani_type, bullet_type and the next flag.
		parts = skill_detail.Split("\n"[0]);
		int mat_length = parts.Length;
		var reampart_num = 0;
		var datatype = "base";
		var templength = 3;
	//---------------------------------------------------------
		for(var i = 0; i < mat_length; i++){
			if(datatype == "base") {
				
				if(templength == 3){
					// If the animation already has this name, parsing stops and the remaining
					// ani_payer_script fields keep their old values.
					if(ani_payer_script.ani_name == parts[i])break;
					
					ani_payer_script.ani_name = parts[i];
					templength -= 1;
				}
				else if(templength == 2){
					if(parts[i] == "roop_true")ani_payer_script.ani_roop = true;
					else ani_payer_script.ani_roop = false;
					templength -= 1;
				}
				else if(templength == 1){
					// Parsed as a float with the invariant culture and then truncated, so "12.0"
					// gives 12.
					ani_payer_script.ani_total = (int)float.Parse(parts[i], CultureInfo.InvariantCulture);
					datatype = "frame_time";
					templength = -1;
				}
			}//end of base
			
			else if(datatype == "frame_time") {
				// Consumes one line without reading it.
				if(templength == -1)templength -= 1;
				else if(templength == -2){
					ani_payer_script.ani_frame_time = new float[(int)float.Parse(parts[i], CultureInfo.InvariantCulture)];
					reampart_num = (int)float.Parse(parts[i], CultureInfo.InvariantCulture);
					templength = 0;
				}
				else if(templength >= 0){
					// The line found once N entries are stored is consumed as the separator; it is
					// not read as data.
					if(templength != reampart_num){
						if(templength == 0){
							// Only the first frame time is capped at 1; for example, 1.5 is stored
							// as 1.
							if(float.Parse(parts[i], CultureInfo.InvariantCulture) >= 1){
								ani_payer_script.ani_frame_time[templength] = 1;
							}
							else{
								ani_payer_script.ani_frame_time[templength] = float.Parse(parts[i], CultureInfo.InvariantCulture);
							}
						}
						else ani_payer_script.ani_frame_time[templength] = float.Parse(parts[i], CultureInfo.InvariantCulture);
						templength += 1;
					}
					else{
						datatype = "frame_data";
						templength = -1;
					}
				}
			}//end of frame_time
			
			else if(datatype == "frame_data") {
				if(templength == -1){
					ani_payer_script.ani_frame_data = new string[(int)float.Parse(parts[i], CultureInfo.InvariantCulture)];
					reampart_num = (int)float.Parse(parts[i], CultureInfo.InvariantCulture);
					templength = 0;
				}
				else if(templength >= 0){
					if(templength != reampart_num){
						ani_payer_script.ani_frame_data[templength] = parts[i];
						templength += 1;
					}
					else{
						datatype = "end";
						templength = 0;
					}
				}
			}//end of frame_data
			
			else if(datatype == "end"){
				if(templength == 0){
					ani_payer_script.ani_type = parts[i];
					templength += 1;
				}
				else if(templength == 1){
					ani_payer_script.bullet_type = parts[i];
					templength += 1;
				}
				else if(templength == 2){
					if(parts[i] == "next_true")ani_payer_script.next_action = true;
					else ani_payer_script.next_action = false;
					break;
				}
			}//end of end
		}//end of for
		// Recorded even after an early break, so the same name is never re-read.
		skill_reader_name = skill_name;
	}//end of skill_reader
}

/*
 * Runs the player character's whole per-physics-tick logic as one FixedUpdate of a partial class:
 * fade requests, cooldown and hit timers, vertical and knockback motion, left/right input, and a
 * long dispatch keyed on the action name in nowaction. When MyTime is 0 it only zeroes every live
 * enemy's MyTime. Otherwise it advances timers, skips one tick to set ani_load_check, then handles
 * death, Auoto_play, the start and end checks, motion and input before dispatching. Each action
 * branch compares before_action with nowaction to run its setup (player_motal, skill_reader,
 * else_sk, sp_check, cooldowns) only while the two differ. It then plays the animation, applies
 * move_action, offers follow-up names to just_do and passes a follow-up action name to
 * after_skill. State is shared through fields such as busy, relex, stop_action, next_action and
 * the fSpWeapon and fMoveAction_value arrays.
 */
using UnityEngine;

public partial class player_base : MonoBehaviour {

	/// <summary>
	/// Virtual, so a subclass can replace the whole tick, and Unity calls it on the fixed timestep.
	/// Despite the indentation, everything after the MyTime test is nested inside two else blocks,
	/// including skill_input_checker and the action dispatch. So no action runs while MyTime is 0,
	/// and none runs on the tick ani_load_check is first set.
	/// </summary>
	public virtual void FixedUpdate() {
        // hl is only read as (int)hl in the down_kick branch, where the cast truncates 6.5f to 6
        // and so selects fMoveAction_value[6].
        float hl = 6.5f;
        // Loop counter shared by the enemy loop and the weapon loop; each resets it to 0 before
        // use.
        int i = 0;

        // While bFade is set, the stored fade value is read again from BinaryPref on every tick,
        // not cached.
        if (bFade) {
            fade = BinaryPref.GetInt("fade");

            // A value of 1 starts a fade-out coroutine on guiObject and 2 a fade-in, both over
            // fadeTime; any other value starts nothing. A new coroutine is started on each tick
            // the stored value stays 1 or 2.
            if (fade == 1 /* Out */) StartCoroutine(FadeGUITexture(guiObject, fadeTime, Fade.Out));
            else if (fade == 2 /* In */) StartCoroutine(FadeGUITexture(guiObject, fadeTime, Fade.In));
        }

        // A MyTime of 0 freezes this tick: it pushes 0 into every enemy's MyTime and skips timers,
        // motion, input and the action dispatch entirely.
        if (MyTime == 0) {
            i = 0;

            // The Unity object truth test skips empty and destroyed entries, so a null slot in
            // enemy_all_base does not throw here.
            for (; i < enemy_all_base.Length; i++)
                if (enemy_all_base[i]) enemy_all_base[i].MyTime = 0;
        } else {
            i = 0;
            // Cooldowns only advance while a slot is unavailable: each index whose bCanSpWeapon is
            // false gets Update_WeaponTime. The shotgun branches set slot 0 and mgun_skill sets
            // slot 1 to false when they fire.
            for (; i < bCanSpWeapon.Length; i++)
                if (!bCanSpWeapon[i]) Update_WeaponTime(i);

            // The dash cooldown advances only while bCanDash is false.
            if (!bCanDash) Update_DashTime();

            if (Hit_check) {
                // Hit_check_Time holds an absolute time on the level clock. Example: with
                // Hit_check_Time 12.0, the reset happens on the first tick after 12.0 seconds
                // since the level loaded.
                if (Hit_check_Time < Time.timeSinceLevelLoad) {
                    // The time is zeroed and the flag cleared around Hit_Reset, so the reset runs
                    // once per hit window and not on every later tick.
                    Hit_check_Time = 0;
                    Hit_Reset();
                    Hit_check = false;
                }
            }

            // The first running tick only sets ani_load_check and skips the rest of the body. From
            // the next tick on, the else block runs every tick while ani_load_check stays true.
            if (!ani_load_check) ani_load_check = true;
            else {
                // Zero or negative hp forces dead and busy on every tick, which also blocks the
                // movement input below. The dispatch reads nowaction after skill_input_checker, so
                // dead is handled in this same tick unless that call changes nowaction.
                if (hp_now <= 0) {
                    busy = true;
                    nowaction = "dead";
                }

                // Auto play runs if either the auto_mode field is set or the stored AutoMod value
                // is 1, and never once stage_clear is set.
                if (auto_mode || BinaryPref.GetInt("AutoMod") == 1)
                    if (!stage_clear) Auoto_play();

                // Both checks take game_ready. On the end path, check_clear follows check_end
                // within the same tick, in that order.
                if (Check_Start) check_start(game_ready);

                if (Check_End) {
                    check_end(game_ready);
                    check_clear();
                }

                // a_move is only assigned in the input branch, and action_name is filled later
                // from nowaction.
                float a_move;
                string action_name;
                // Vertical motion: while up_power_on is set, up_power is added to y each tick,
                // then reduced by a fixed step that works as gravity.
                if (up_power_on) {
                    my_transform.position = new Vector3(my_transform.position.x, my_transform.position.y + up_power, my_transform.position.z);
                    // At or above up_limit, up_power is zeroed and y is set 0.001 below the limit.
                    // From there, movement comes only from the decrement further down.
                    if (my_transform.position.y >= up_limit) {
                        up_power = 0;
                        my_transform.position = new Vector3(my_transform.position.x, up_limit - 0.001f, my_transform.position.z);
                    } else if (my_transform.position.y < 0) {
                        my_transform.position = new Vector3(my_transform.position.x, 0, my_transform.position.z);
                        up_power_on = false;
                        up_power = 0;
                        back_power_on = false;
                        back_power = 0;
                    }

                    // The decrement applies only above 0.05, so on or near the ground a positive
                    // up_power lifts without slowing. im_turn selects the lighter pull. Example:
                    // from up_power 0.1, a step of 0.00342 reaches zero after about 29 ticks and
                    // 0.00266 after about 38.
                    if (my_transform.position.y > 0.05f) {
                        if (im_turn) up_power = up_power - 0.00266f;
                        else up_power = up_power - 0.00342f;
                    }
                }

                // Horizontal knockback. When showright is false the push is added to x; when it is
                // set, the push is subtracted.
                if (back_power_on) {
                    // A zero or negative back_power is applied with no limit or wall checks.
                    // Example: back_power -0.05 with showright false moves x by -0.05 on each
                    // tick.
                    if (back_power <= 0) {
                        if (!showright) {
                            my_transform.position = new Vector3(my_transform.position.x + back_power,
                                                                my_transform.position.y,
                                                                my_transform.position.z);
                        } else {
                            my_transform.position = new Vector3(my_transform.position.x - back_power,
                                                                my_transform.position.y,
                                                                my_transform.position.z);
                        }
                    } else {
                        if (!showright) {
                            if (back_limit_on) {
                                // With back_limit_on, the push stops once x - 1 passes
                                // back_limit_basic + back_limit. Example: basic 2, limit 3 and x
                                // 6.5 give 5 < 5.5, so back_power becomes 0 and this and later
                                // ticks add nothing.
                                if (back_limit_basic + back_limit < (my_transform.position.x - 1)) back_power = 0;
                            }

                            // The clamp runs before the push is added. A tick that starts at the
                            // wall therefore moves from rightlimit - 0.01 by the full back_power.
                            if (my_transform.position.x >= rightlimit)
                                my_transform.position = new Vector3(rightlimit - 0.01f,
                                                                    my_transform.position.y,
                                                                    my_transform.position.z);

                            // With back_power positive and showright false, x grows each tick
                            // until the back limit zeroes the power or landing clears it.
                            my_transform.position = new Vector3(my_transform.position.x + back_power,
                                                                my_transform.position.y,
                                                                my_transform.position.z);
                        } else {
                            if (back_limit_on) {
                                // Mirror of the other side. The push stops once x + 1 drops below
                                // back_limit_basic - back_limit, and the leftlimit clamp also runs
                                // before the push.
                                if (back_limit_basic - back_limit > (my_transform.position.x + 1)) back_power = 0;
                            }

                            if (my_transform.position.x <= leftlimit)
                                my_transform.position = new Vector3(leftlimit + 0.01f,
                                       my_transform.position.y,
                                       my_transform.position.z);

                            // With showright set, the positive push lowers x each tick.
                            my_transform.position = new Vector3(my_transform.position.x - back_power,
                                                                my_transform.position.y,
                                                                my_transform.position.z);
                        }
                    }
                }

                // SetDarkColor is called on every running tick, before input and dispatch.
                SetDarkColor();

                // Input is read only when not busy. The idle, move, hurt_little and fallback
                // branches below set busy to false, which reopens input on later ticks.
                if (!busy) {
                    // input checker
                    if (press_left || press_right) {
                        // A held direction makes this tick a move and clears relex.
                        relex = false;
                        busy = false;
                        nowaction = "move";

                        // Left takes priority when both keys are held. moving_input becomes -1 or
                        // 1, and Checkshow is told the side.
                        if (press_left) {
                            moving_input = -1;
                            Checkshow("left");
                        } else if (press_right) {
                            moving_input = 1;
                            Checkshow("right");
                        } else {
                            moving_input = 0;
                        }

                        // The screen limits are enforced only when game_ready is 1. For any other
                        // value the player can walk past leftlimit and rightlimit.
                        if (game_ready == 1) //clear 상태면 화면밖을 나갈수있게.
                        {
                            // At the left wall the position is pulled 0.01 inside. Only leftward
                            // input is cancelled, so pressing right still moves away from the
                            // wall.
                            if (my_transform.position.x <= leftlimit) {
                                my_transform.position = new Vector3(leftlimit + 0.01f,
                                       my_transform.position.y,
                                       my_transform.position.z);
                                if (moving_input < 0) moving_input = 0;
                            }

                            // Same rule at the right wall: the position is held 0.01 inside, and
                            // only rightward input is zeroed.
                            if (my_transform.position.x >= rightlimit) {
                                my_transform.position = new Vector3(rightlimit - 0.01f,
                                                                    my_transform.position.y,
                                                                    my_transform.position.z);
                                if (moving_input > 0) moving_input = 0;
                            }
                        }

                        // The step per tick is speed times direction times reduce. Example:
                        // fSpeedTime 0.1, moving_input -1 and reduce 0.5 give a_move -0.05.
                        a_move = fSpeedTime * moving_input * reduce;
                        my_transform.position = new Vector3(my_transform.position.x + a_move,
                                                            my_transform.position.y,
                                                            my_transform.position.z);
                    } else if (!relex) {
                        // With no key held, idle is chosen only if relex is false; a true relex
                        // keeps the current action unchanged.
                        nowaction = "idle";
                    }
                }

        // action check
        skill_input_checker(skill_level);

        // Dispatch on the name copied here. Most branches share one shape: setup guarded by
        // before_action != nowaction, then per-tick animation, motion, just_do offers and
        // after_skill. The f1_s through f6_s, f1_h and f2_h names only restore nowaction to
        // before_action. Names not matched fall through to the final else.
        action_name = nowaction;
        // hurt_little resets hit state and sets player_motal 1 on every tick it is current. Its
        // two sub-branches differ only in the input handling that follows after_skill.
        if (action_name == "hurt_little") {
            Hit_Reset();
            player_motal = 1;
            // When the previous action was not move, no next action is chosen here, and nowaction
            // is left as the calls below leave it.
            if (before_action != "move") {
                /* action */
                clone1_transform.position = new Vector3(0, 0, 100);
                clone2_transform.position = new Vector3(0, 0, 100);

                // hurt_1_skill is loaded only while before_action differs from nowaction.
                if (before_action != nowaction) skill_reader("hurt_1_skill");

                ani_payer_script.ani_play("nomal");

                // dash1 is the only follow-up offered from a hurt.
                just_do("dash1");
                after_skill("idle", 4);
            } else {
                clone1_transform.position = new Vector3(0, 0, 100);
                clone2_transform.position = new Vector3(0, 0, 100);

                if (before_action != nowaction) skill_reader("hurt_1_skill");

                ani_payer_script.ani_play("nomal");

                just_do("dash1");
                after_skill("idle", 4);

                // next action setter, busy, relax
                if (press_right) {
                    // When the previous action was move, a held direction queues dash1 and clears
                    // busy. The f3_s test reads nowaction as the calls above left it.
                    next_action = "dash1";
                    busy = false;
                } else if (press_left) {
                    next_action = "dash1";
                    busy = false;
                } else if (nowaction == "f3_s") {
                    next_action = "dash1";
                    busy = false;
                } else {
                    // This assignment comes last, so idle replaces whatever after_skill or just_do
                    // left in nowaction on this tick.
                    nowaction = "idle";
                }
            }
        } else if (action_name == "f1_s") nowaction = before_action;
        else if (action_name == "f1_h") nowaction = before_action;
        else if (action_name == "f2_s") nowaction = before_action;
        else if (action_name == "f2_h") nowaction = before_action;
        else if (action_name == "f3_s") nowaction = before_action;
        else if (action_name == "f4_s") nowaction = before_action;
        else if (action_name == "f5_s") nowaction = before_action;
        else if (action_name == "f6_s") nowaction = before_action;
        else if (action_name == "idle") {
            /* action */
            if (before_action != nowaction) {
                // On entry, idle sets player_motal 0, loads idle_skill and makes idle the else_sk.
                player_motal = 0;
                skill_reader("idle_skill");
                else_sk = "idle";
            }

            // The animation is played on every tick, not only on entry.
            ani_payer_script.ani_play("nomal");

            // next action setter, busy, relax
            busy = false;
            relex = false;
            // Idle reopens input on every tick: busy and relex go false and SP recovery is
            // allowed.
            sp_recovery_check = true;

            // Each name is offered to just_do in this fixed order. The list matches the move
            // branch except that it also includes nanmu_l1.
            just_do("shot");
            just_do("shotgun");
            just_do("kick");
            just_do("dash1");
            just_do("kick_summer2");
            just_do("mgun1_l1");
            just_do("mgun1_l2");
            just_do("mgun1_l3");
            just_do("kick_two");
            just_do("mgun");
            just_do("nanmu_l1");
            just_do("shotgun_Skill");
            just_do("mgun_skill");
            just_do("jin_nanmu_lv1");
            just_do("jin_nanmu_lv2");
            just_do("jin_nanmu_lv3");
            just_do("jin_nanmu_lv4");
            just_do("jin_nanmu_lv5");
            just_do("jin_nanmu_lv6");
            just_do("jin_nanmu_lv7");
            just_do("jin_nanmu_lv8");
            just_do("jin_nanmu_lv9");
            just_do("jin_nansa_lv1");
            just_do("jin_nansa_lv2");
            just_do("jin_nansa_lv3");
            just_do("jin_nansa_lv4");
            just_do("jin_nansa_lv5");
            just_do("jin_nansa_lv6");
            just_do("jin_nansa_lv7");
            just_do("jin_nansa_lv8");
            just_do("jin_nansa_lv9");
        } else if (action_name == "idle2") {
            /* action */
            if (before_action != nowaction) {
                // idle2 does only entry setup and plays the animation. It leaves busy, relex,
                // else_sk and sp_recovery_check untouched and offers no follow-ups.
                player_motal = 0;
                skill_reader("idle_skill");
            }

            ani_payer_script.ani_play("nomal");
        } else if (action_name == "move") {
            /* action */
            if (before_action != nowaction) {
                // Same as idle apart from loading move_skill on entry and leaving nanmu_l1 out of
                // the just_do list.
                player_motal = 0;
                skill_reader("move_skill");
                else_sk = "idle";
            }

            ani_payer_script.ani_play("nomal");

            // next action setter, busy, relax
            busy = false;
            relex = false;
            sp_recovery_check = true;

            just_do("shot");
            just_do("shotgun");
            just_do("kick");
            just_do("dash1");
            just_do("kick_summer2");
            just_do("mgun1_l1");
            just_do("mgun1_l2");
            just_do("mgun1_l3");
            just_do("kick_two");
            just_do("mgun");
            just_do("shotgun_Skill");
            just_do("mgun_skill");
            just_do("jin_nanmu_lv1");
            just_do("jin_nanmu_lv2");
            just_do("jin_nanmu_lv3");
            just_do("jin_nanmu_lv4");
            just_do("jin_nanmu_lv5");
            just_do("jin_nanmu_lv6");
            just_do("jin_nanmu_lv7");
            just_do("jin_nanmu_lv8");
            just_do("jin_nanmu_lv9");
            just_do("jin_nansa_lv1");
            just_do("jin_nansa_lv2");
            just_do("jin_nansa_lv3");
            just_do("jin_nansa_lv4");
            just_do("jin_nansa_lv5");
            just_do("jin_nansa_lv6");
            just_do("jin_nansa_lv7");
            just_do("jin_nansa_lv8");
            just_do("jin_nansa_lv9");
        } else if (action_name == "mgun_skill") {
            if (before_action != nowaction) {
                // mgun_skill is the weapon in slot 1. On entry the facing is reset to rot_n and
                // turned 180 degrees about y when showright is set.
                player_motal = 1;
                turn_me.rotation = ani_payer_script.rot_n;
                if (showright) turn_me.Rotate(0, 180, 0);
                // The skill name carries the power level. Example: nMgun_LvPow 2 reads
                // mgun_lv2_skill.
                skill_reader("mgun_lv" + nMgun_LvPow + "_skill");
                else_sk = "idle";

                // Firing stores now plus the base cooldown minus the bonus. Example: at 30 s with
                // a 10 s base and a 2 s bonus, fSpWeapon_Count[1] becomes 38. Update_WeaponTime(1)
                // then runs each tick while the slot stays false.
                bCanSpWeapon[1] = false;
                fSpWeapon_Count[1] =
                Time.timeSinceLevelLoad + fSpWeapon_CoolTime[1] - fSpWeapon_addCoolTime[1];
                // The GUI is told slot 1 is unavailable and is given nSpWeapon_ctIndex[1] for its
                // alpha.
                stage_gui.Update_CanWeapon(1, false);
                stage_gui.Update_WeaponAlpha(1, nSpWeapon_ctIndex[1]);
            }

            // A set stop_action skips the animation call on this tick and is cleared here, so it
            // affects a single read.
            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            // The follow-ups leave out mgun_skill itself but include dash1, shotgun_Skill and both
            // jin families.
            just_do("dash1");
            just_do("shotgun_Skill");
            just_do("jin_nanmu_lv1");
            just_do("jin_nanmu_lv2");
            just_do("jin_nanmu_lv3");
            just_do("jin_nanmu_lv4");
            just_do("jin_nanmu_lv5");
            just_do("jin_nanmu_lv6");
            just_do("jin_nanmu_lv7");
            just_do("jin_nanmu_lv8");
            just_do("jin_nanmu_lv9");
            just_do("jin_nansa_lv1");
            just_do("jin_nansa_lv2");
            just_do("jin_nansa_lv3");
            just_do("jin_nansa_lv4");
            just_do("jin_nansa_lv5");
            just_do("jin_nansa_lv6");
            just_do("jin_nansa_lv7");
            just_do("jin_nansa_lv8");
            just_do("jin_nansa_lv9");

            sp_recovery_check = true;
            // In this branch just_do runs before after_skill. Several later branches call
            // after_skill first, so the order within each branch is kept as written.
            after_skill("idle", 4);
        } else if (action_name == "mgun3_0"
                || action_name == "mgun3"
                || action_name == "mgun2_0"
                || action_name == "mgun2"
                || action_name == "mgun") {
            /* action */
            if (before_action != nowaction) {
                // The mgun variants share one branch. Unlike mgun_skill, they set player_motal 0
                // and start no cooldown.
                turn_me.rotation = ani_payer_script.rot_n;
                if (showright) turn_me.Rotate(0, 180, 0);
                player_motal = 0;
                // The skill file is nowaction plus _skill. Example: mgun2_0 loads mgun2_0_skill.
                skill_reader(nowaction + "_skill");
                else_sk = "idle";
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            // dash1 is the only follow-up offered from these.
            just_do("dash1");

            sp_recovery_check = true;
            after_skill("idle", 4);
        } else if (action_name == "shotgun_2_next") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                // shotgun_2_next sets player_motal 0 and loads the shared reload skill, with
                // shotgun_reload as its else_sk.
                skill_reader("shotgun_reload_super_skill");
                else_sk = "shotgun_reload";
            }

            ani_payer_script.ani_play("nomal");
            sp_recovery_check = true;
            // The follow-up is read from shotgun_next_action on every tick, so changing that field
            // changes where this action leads.
            after_skill(shotgun_next_action, 2);
        } else if (action_name == "shotgun_2_shot_jump") {
            /* action */
            if (before_action != nowaction) {
                // This entry block leaves player_motal at its previous value; only the skill and
                // else_sk are set.
                skill_reader("shotgun_reload_super_skill");
                else_sk = "shotgun_reload";
            }

            ani_payer_script.ani_play("nomal");
            sp_recovery_check = true;
            // Chains into shot_jump with mode 2.
            after_skill("shot_jump", 2);
        } else if (action_name == "jump_shot_lv1"
                || action_name == "jump_shot_lv2"
                || action_name == "jump_shot_lv3") {
            /* action */
            if (before_action != nowaction) {
                // The jump_shot levels share a branch and load nowaction plus _skill.
                player_motal = 1;
                skill_reader(nowaction + "_skill");
                else_sk = "idle";
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            // Motion uses fMoveAction_value[0] with mode 1, the same slot as the shot_jump
            // branches.
            move_action(fMoveAction_value[0], 1);

            sp_recovery_check = true;

            // after_skill is called before the just_do offers in this branch.
            after_skill("idle", 4);

            just_do("shotgun_Skill");
            just_do("mgun_skill");
            just_do("jin_nanmu_lv1");
            just_do("jin_nanmu_lv2");
            just_do("jin_nanmu_lv3");
            just_do("jin_nanmu_lv4");
            just_do("jin_nanmu_lv5");
            just_do("jin_nanmu_lv6");
            just_do("jin_nanmu_lv7");
            just_do("jin_nanmu_lv8");
            just_do("jin_nanmu_lv9");
            just_do("jin_nansa_lv1");
            just_do("jin_nansa_lv2");
            just_do("jin_nansa_lv3");
            just_do("jin_nansa_lv4");
            just_do("jin_nansa_lv5");
            just_do("jin_nansa_lv6");
            just_do("jin_nansa_lv7");
            just_do("jin_nansa_lv8");
            just_do("jin_nansa_lv9");
        } else if (action_name == "shot_jump_l3") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 1;
                // shot_jump_l3 and shot_jump below differ only in the skill file. Neither offers
                // any follow-up through just_do.
                skill_reader("shot_jump_l3_skill");
                else_sk = "idle";
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            move_action(fMoveAction_value[0], 1);

            sp_recovery_check = true;

            after_skill("idle", 4);
        } else if (action_name == "shot_jump") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 1;
                skill_reader("shot_jump_skill");
                else_sk = "idle";
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            move_action(fMoveAction_value[0], 1);

            sp_recovery_check = true;

            after_skill("idle", 4);
        } else if (action_name == "punch_dragon0") {
            /* action */
            if (before_action != nowaction) {
                // punch_dragon0 moves with fMoveAction_value[1] and offers no follow-ups.
                player_motal = 1;
                skill_reader("punch_dragon0_skill");
                else_sk = "idle";
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            move_action(fMoveAction_value[1], 1);

            sp_recovery_check = true;

            after_skill("idle", 4);
        } else if (action_name == "upper_punch_lv1"
                || action_name == "upper_punch_lv2"
                || action_name == "upper_punch_lv3") {
            /* action */
            if (before_action != nowaction) {
                // The upper_punch levels set player_motal 0 and load nowaction plus _skill. They
                // offer dash1 before the motion and the weapon and jin names after after_skill.
                player_motal = 0;
                skill_reader(nowaction + "_skill");
                else_sk = "idle";
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            just_do("dash1");

            move_action(fMoveAction_value[1], 1);

            sp_recovery_check = true;

            after_skill("idle", 4);

            just_do("shotgun_Skill");
            just_do("mgun_skill");
            just_do("jin_nanmu_lv1");
            just_do("jin_nanmu_lv2");
            just_do("jin_nanmu_lv3");
            just_do("jin_nanmu_lv4");
            just_do("jin_nanmu_lv5");
            just_do("jin_nanmu_lv6");
            just_do("jin_nanmu_lv7");
            just_do("jin_nanmu_lv8");
            just_do("jin_nanmu_lv9");
            just_do("jin_nansa_lv1");
            just_do("jin_nansa_lv2");
            just_do("jin_nansa_lv3");
            just_do("jin_nansa_lv4");
            just_do("jin_nansa_lv5");
            just_do("jin_nansa_lv6");
            just_do("jin_nansa_lv7");
            just_do("jin_nansa_lv8");
            just_do("jin_nansa_lv9");
        } else if (action_name == "punch_dragon2") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 1;
                // punch_dragon2 and punch_dragon3 are identical apart from the skill file; both
                // move on slot 1.
                skill_reader("punch_dragon2_skill");
                else_sk = "idle";
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            move_action(fMoveAction_value[1], 1);

            sp_recovery_check = true;

            after_skill("idle", 4);
        } else if (action_name == "punch_dragon3") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 1;
                skill_reader("punch_dragon3_skill");
                else_sk = "idle";
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            move_action(fMoveAction_value[1], 1);

            sp_recovery_check = true;

            after_skill("idle", 4);
        } else if (action_name == "super_upper_punch_lv1") {
            /* action */
            if (before_action != nowaction) {
                // The super_upper_punch levels are reached from upper_nanmu at skill_level 7, 8
                // and 9. They block SP recovery and move with fMoveAction_value[0].
                player_motal = 1;
                skill_reader(nowaction + "_skill");
                else_sk = "idle";
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            move_action(fMoveAction_value[0], 1);

            sp_recovery_check = false;

            after_skill("idle", 4);
        } else if (action_name == "super_upper_punch_lv2") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 1;
                skill_reader(nowaction + "_skill");
                else_sk = "idle";
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            move_action(fMoveAction_value[0], 1);

            sp_recovery_check = false;

            after_skill("idle", 4);
        } else if (action_name == "super_upper_punch_lv3") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 1;
                skill_reader(nowaction + "_skill");
                else_sk = "idle";
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            move_action(fMoveAction_value[0], 1);

            sp_recovery_check = false;

            after_skill("idle", 4);
        } else if (action_name == "punch_dragon_super3_free") {
            /* action */
            if (before_action != nowaction) {
                // This _free variant loads punch_dragon_super3_skill without calling sp_check.
                // rush_l5 and dash4 chain into it.
                player_motal = 2;
                skill_reader("punch_dragon_super3_skill");
                else_sk = "idle";
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            move_action(fMoveAction_value[1], 1);

            sp_recovery_check = false;

            after_skill("idle", 4);
        } else if (action_name == "punch_dragon_super4") {
            /* action */
            if (before_action != nowaction) {
                // punch_dragon_super4 moves on slot 1 and hands over to punch_dragon_free with
                // mode 2.
                player_motal = 1;
                skill_reader("punch_dragon_super4_skill");
                else_sk = "idle";
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            move_action(fMoveAction_value[1], 1);

            sp_recovery_check = false;

            after_skill("punch_dragon_free", 2);
        } else if (action_name == "punch_dragon") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 2;
                skill_reader("punch_dragon_skill");
                // punch_dragon calls sp_check("super") on entry. punch_dragon_free below loads the
                // same skill without that call.
                sp_check("super");
                else_sk = "idle";
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            move_action(fMoveAction_value[0], 1);

            sp_recovery_check = false;
            after_skill("idle", 4);
        } else if (action_name == "punch_dragon_free") {
            /* action */
            if (before_action != nowaction) {
                // punch_dragon_free is the target of punch_dragon_super4, nanmu_l2, nanmu and
                // rush_l4.
                player_motal = 2;
                skill_reader("punch_dragon_skill");
                else_sk = "idle";
            }

            // The animation plays on every tick regardless of stop_action. The flag stays set for
            // whichever branch reads it next.
            ani_payer_script.ani_play("nomal");

            move_action(fMoveAction_value[0], 1);

            sp_recovery_check = false;
            after_skill("idle", 4);
        } else if (action_name == "many_punch") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                skill_reader("many_punch_skill");
                else_sk = "idle";
            }

            // many_punch applies its motion before the animation call, the reverse of most
            // branches.
            move_action(fMoveAction_value[0], 1);

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            just_do("dash1");

            sp_recovery_check = true;
            after_skill("idle", 4);
            just_do("shotgun_Skill");
            just_do("mgun_skill");
            just_do("jin_nanmu_lv1");
            just_do("jin_nanmu_lv2");
            just_do("jin_nanmu_lv3");
            just_do("jin_nanmu_lv4");
            just_do("jin_nanmu_lv5");
            just_do("jin_nanmu_lv6");
            just_do("jin_nanmu_lv7");
            just_do("jin_nanmu_lv8");
            just_do("jin_nanmu_lv9");
            just_do("jin_nansa_lv1");
            just_do("jin_nansa_lv2");
            just_do("jin_nansa_lv3");
            just_do("jin_nansa_lv4");
            just_do("jin_nansa_lv5");
            just_do("jin_nansa_lv6");
            just_do("jin_nansa_lv7");
            just_do("jin_nansa_lv8");
            just_do("jin_nansa_lv9");
        } else if (action_name == "punch_punch2") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 1;
                // punch_punch2 loads punch_muhan2_skill, whose name differs from the action name,
                // and moves with fMoveAction_value[3].
                skill_reader("punch_muhan2_skill");
                else_sk = "idle";
            }

            move_action(fMoveAction_value[3], 1);

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            sp_recovery_check = true;

            after_skill("idle", 4);
        } else if (action_name == "punch_up") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                skill_reader("punch_up_skill");
                else_sk = "idle";
            }

            // punch_up moves nothing and offers only dash1.
            ani_payer_script.ani_play("nomal");

            just_do("dash1");

            sp_recovery_check = true;
            after_skill("idle", 4);
        } else if (action_name == "power_punch_lv1"
                || action_name == "power_punch_lv2"
                || action_name == "power_punch_lv3") {
            /* action */
            if (before_action != nowaction) {
                // The power_punch levels block SP recovery and load nowaction plus _skill.
                player_motal = 1;
                skill_reader(nowaction + "_skill");
                else_sk = "idle";
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            sp_recovery_check = false;

            just_do("dash1");

            // The motion slot depends on the level: lv2 uses index 4 and lv3 index 3. lv1, like
            // any other name reaching this branch, uses index 2.
            if (nowaction == "power_punch_lv2") move_action(fMoveAction_value[4], 1);
            else if (nowaction == "power_punch_lv3") move_action(fMoveAction_value[3], 1);
            else move_action(fMoveAction_value[2], 1);

            after_skill("idle", 4);

            just_do("shotgun_Skill");
            just_do("mgun_skill");
            just_do("jin_nanmu_lv1");
            just_do("jin_nanmu_lv2");
            just_do("jin_nanmu_lv3");
            just_do("jin_nanmu_lv4");
            just_do("jin_nanmu_lv5");
            just_do("jin_nanmu_lv6");
            just_do("jin_nanmu_lv7");
            just_do("jin_nanmu_lv8");
            just_do("jin_nanmu_lv9");
            just_do("jin_nansa_lv1");
            just_do("jin_nansa_lv2");
            just_do("jin_nansa_lv3");
            just_do("jin_nansa_lv4");
            just_do("jin_nansa_lv5");
            just_do("jin_nansa_lv6");
            just_do("jin_nansa_lv7");
            just_do("jin_nansa_lv8");
            just_do("jin_nansa_lv9");
        } else if (action_name == "punch_power_l2") {
            /* action */
            if (before_action != nowaction) {
                // punch_power_l2 to l4 and punch_power share the SP charge, player_motal 2 and
                // fMoveAction_value[5]; only the skill file differs.
                player_motal = 2;
                skill_reader("punch_power_l2_skill");
                sp_check("super");
                else_sk = "idle";
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            sp_recovery_check = false;
            move_action(fMoveAction_value[5], 1);

            after_skill("idle", 4);
        } else if (action_name == "punch_power_l3") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 2;
                skill_reader("punch_power_l3_skill");
                sp_check("super");
                else_sk = "idle";
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            sp_recovery_check = false;
            move_action(fMoveAction_value[5], 1);

            after_skill("idle", 4);
        } else if (action_name == "punch_power_l4") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 2;
                skill_reader("punch_power_l4_skill");
                sp_check("super");
                else_sk = "idle";
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            sp_recovery_check = false;
            move_action(fMoveAction_value[5], 1);

            after_skill("idle", 4);
        } else if (action_name == "punch_power") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 2;
                skill_reader("punch_power_skill");
                sp_check("super");
                else_sk = "idle";
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            sp_recovery_check = false;
            move_action(fMoveAction_value[5], 1);

            after_skill("idle", 4);
        } else if (action_name == "combo_punch_lv1"
                || action_name == "combo_punch_lv2"
                || action_name == "combo_punch_lv3") {
            /* action */
            if (before_action != nowaction) {
                // The combo_punch levels and the weak_nanmu levels below share one body: motal 0,
                // motion slot 2, dash1 before after_skill and the full follow-up list after it.
                player_motal = 0;
                skill_reader(nowaction + "_skill");
                else_sk = "idle";
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            just_do("dash1");
            sp_recovery_check = true;
            move_action(fMoveAction_value[2], 1);
            after_skill("idle", 4);
            just_do("shotgun_Skill");
            just_do("mgun_skill");
            just_do("jin_nanmu_lv1");
            just_do("jin_nanmu_lv2");
            just_do("jin_nanmu_lv3");
            just_do("jin_nanmu_lv4");
            just_do("jin_nanmu_lv5");
            just_do("jin_nanmu_lv6");
            just_do("jin_nanmu_lv7");
            just_do("jin_nanmu_lv8");
            just_do("jin_nanmu_lv9");
            just_do("jin_nansa_lv1");
            just_do("jin_nansa_lv2");
            just_do("jin_nansa_lv3");
            just_do("jin_nansa_lv4");
            just_do("jin_nansa_lv5");
            just_do("jin_nansa_lv6");
            just_do("jin_nansa_lv7");
            just_do("jin_nansa_lv8");
            just_do("jin_nansa_lv9");
        } else if (action_name == "weak_nanmu_lv1"
                || action_name == "weak_nanmu_lv2"
                || action_name == "weak_nanmu_lv3") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                skill_reader(nowaction + "_skill");
                else_sk = "idle";
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            just_do("dash1");
            sp_recovery_check = true;
            move_action(fMoveAction_value[2], 1);
            after_skill("idle", 4);
            just_do("shotgun_Skill");
            just_do("mgun_skill");
            just_do("jin_nanmu_lv1");
            just_do("jin_nanmu_lv2");
            just_do("jin_nanmu_lv3");
            just_do("jin_nanmu_lv4");
            just_do("jin_nanmu_lv5");
            just_do("jin_nanmu_lv6");
            just_do("jin_nanmu_lv7");
            just_do("jin_nanmu_lv8");
            just_do("jin_nanmu_lv9");
            just_do("jin_nansa_lv1");
            just_do("jin_nansa_lv2");
            just_do("jin_nansa_lv3");
            just_do("jin_nansa_lv4");
            just_do("jin_nansa_lv5");
            just_do("jin_nansa_lv6");
            just_do("jin_nansa_lv7");
            just_do("jin_nansa_lv8");
            just_do("jin_nansa_lv9");
        } else if (action_name == "nanmu_l1") {
            /* action */
            if (before_action != nowaction) {
                // nanmu_l1 ends in idle, while nanmu_l2 and nanmu chain into punch_dragon_free.
                player_motal = 2;
                skill_reader("nanmu_l1_skill");
                sp_check("super");
                else_sk = "idle";
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            sp_recovery_check = false;
            move_action(fMoveAction_value[2], 1);

            after_skill("idle", 4);
        } else if (action_name == "nanmu_l2") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 2;
                skill_reader("nanmu_l2_skill");
                sp_check("super");
                else_sk = "idle";
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            sp_recovery_check = false;
            // nanmu_l2 moves with slot 3, while nanmu moves with slot 2.
            move_action(fMoveAction_value[3], 1);

            after_skill("punch_dragon_free", 2);
        } else if (action_name == "nanmu") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 2;
                skill_reader("nanmu_skill");
                sp_check("super");
                else_sk = "idle";
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            sp_recovery_check = false;
            move_action(fMoveAction_value[2], 1);

            after_skill("punch_dragon_free", 2);
        } else if (action_name == "kick_two") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 2;
                skill_reader("kick_two_skill");
                sp_check("super");
                else_sk = "idle";

                // On entry, kick_two turns to the side opposite showright unless stop_action is
                // set. The else pairs with the inner showright test.
                if (!stop_action)
                    if (showright) Checkshow("left");
                    else Checkshow("right");
            }

            // While stop_action is set, neither the animation nor the motion runs for that tick,
            // and the flag is cleared.
            if (!stop_action) {
                ani_payer_script.ani_play("nomal");
                move_action(fMoveAction_value[10], 1);
            } else {
                stop_action = false;
            }

            sp_recovery_check = true;

            // kick_two chains into mgun1_2 with mode 2.
            after_skill("mgun1_2", 2);
        } else if (action_name == "shotgun_up2"
                || action_name == "shotgun_up") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                skill_reader(nowaction + "_skill");
                // The shotgun_up variants use shotgun_reload as their else_sk, move on slot 0 and
                // end with after_skill mode 3.
                else_sk = "shotgun_reload";
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            just_do("dash1");

            sp_recovery_check = true;
            move_action(fMoveAction_value[0], 1);

            after_skill("idle", 3);
        } else if (action_name == "shot") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                skill_reader("shot_skill");
                // shot uses shot_relex both as its else_sk and as its mode 1 follow-up.
                else_sk = "shot_relex";
            }

            ani_payer_script.ani_play("nomal");

            sp_recovery_check = true;
            // dash1 is offered before after_skill, and the weapon and jin names after it.
            just_do("dash1");
            after_skill("shot_relex", 1);

            just_do("shotgun_Skill");
            just_do("mgun_skill");
            just_do("jin_nanmu_lv1");
            just_do("jin_nanmu_lv2");
            just_do("jin_nanmu_lv3");
            just_do("jin_nanmu_lv4");
            just_do("jin_nanmu_lv5");
            just_do("jin_nanmu_lv6");
            just_do("jin_nanmu_lv7");
            just_do("jin_nanmu_lv8");
            just_do("jin_nanmu_lv9");
            just_do("jin_nansa_lv1");
            just_do("jin_nansa_lv2");
            just_do("jin_nansa_lv3");
            just_do("jin_nansa_lv4");
            just_do("jin_nansa_lv5");
            just_do("jin_nansa_lv6");
            just_do("jin_nansa_lv7");
            just_do("jin_nansa_lv8");
            just_do("jin_nansa_lv9");
        } else if (action_name == "zip_shot_lv1") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                else_sk = "idle";

                // The zip_shot levels go to shot_relex2 rather than shot_relex. Otherwise they
                // match the shot branch.
                skill_reader("zip_shot_lv1_skill");
            }

            ani_payer_script.ani_play("nomal");

            sp_recovery_check = true;
            just_do("dash1");
            after_skill("shot_relex2", 1);

            just_do("shotgun_Skill");
            just_do("mgun_skill");
            just_do("jin_nanmu_lv1");
            just_do("jin_nanmu_lv2");
            just_do("jin_nanmu_lv3");
            just_do("jin_nanmu_lv4");
            just_do("jin_nanmu_lv5");
            just_do("jin_nanmu_lv6");
            just_do("jin_nanmu_lv7");
            just_do("jin_nanmu_lv8");
            just_do("jin_nanmu_lv9");
            just_do("jin_nansa_lv1");
            just_do("jin_nansa_lv2");
            just_do("jin_nansa_lv3");
            just_do("jin_nansa_lv4");
            just_do("jin_nansa_lv5");
            just_do("jin_nansa_lv6");
            just_do("jin_nansa_lv7");
            just_do("jin_nansa_lv8");
            just_do("jin_nansa_lv9");
        } else if (action_name == "zip_shot_lv2") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                else_sk = "idle";

                skill_reader("zip_shot_lv2_skill");
            }

            ani_payer_script.ani_play("nomal");

            sp_recovery_check = true;
            just_do("dash1");
            after_skill("shot_relex2", 1);

            just_do("shotgun_Skill");
            just_do("mgun_skill");
            just_do("jin_nanmu_lv1");
            just_do("jin_nanmu_lv2");
            just_do("jin_nanmu_lv3");
            just_do("jin_nanmu_lv4");
            just_do("jin_nanmu_lv5");
            just_do("jin_nanmu_lv6");
            just_do("jin_nanmu_lv7");
            just_do("jin_nanmu_lv8");
            just_do("jin_nanmu_lv9");
            just_do("jin_nansa_lv1");
            just_do("jin_nansa_lv2");
            just_do("jin_nansa_lv3");
            just_do("jin_nansa_lv4");
            just_do("jin_nansa_lv5");
            just_do("jin_nansa_lv6");
            just_do("jin_nansa_lv7");
            just_do("jin_nansa_lv8");
            just_do("jin_nansa_lv9");
        } else if (action_name == "dead") {
            /* action */
            if (before_action != nowaction) {
                // dead has no follow-up. It stays current until nowaction is changed, and the hp
                // check above keeps setting it while hp_now is zero or below.
                else_sk = "idle";
                skill_reader("dead_skill");
            }

            ani_payer_script.ani_play("nomal");

            sp_recovery_check = false;
            // player_motal 2 and no SP recovery are forced on every tick the player is dead.
            player_motal = 2;
        } else if (action_name == "win") {
            /* action */
            if (before_action != nowaction) {
                // win uses win as its else_sk and moves on to win_idle with mode 2.
                else_sk = "win";
                skill_reader("win_skill");
            }

            ani_payer_script.ani_play("nomal");

            sp_recovery_check = true;
            player_motal = 1;
            after_skill("win_idle", 2);
        } else if (action_name == "win_idle") {
            /* action */
            skill_reader("idle_skill");

            // win_idle has no entry guard, so idle_skill is passed to skill_reader on every tick
            // it stays current. It has no follow-up.
            ani_payer_script.ani_play("nomal");

            sp_recovery_check = true;
            player_motal = 1;
        } else if (action_name == "side_shot_lv1") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                else_sk = "idle";
                // side_shot_lv1 moves nothing and returns to idle with mode 3.
                skill_reader("side_shot_lv1_skill");
            }

            ani_payer_script.ani_play("nomal");

            sp_recovery_check = true;
            just_do("dash1");
            after_skill("idle", 3);

            just_do("shotgun_Skill");
            just_do("mgun_skill");
            just_do("jin_nanmu_lv1");
            just_do("jin_nanmu_lv2");
            just_do("jin_nanmu_lv3");
            just_do("jin_nanmu_lv4");
            just_do("jin_nanmu_lv5");
            just_do("jin_nanmu_lv6");
            just_do("jin_nanmu_lv7");
            just_do("jin_nanmu_lv8");
            just_do("jin_nanmu_lv9");
            just_do("jin_nansa_lv1");
            just_do("jin_nansa_lv2");
            just_do("jin_nansa_lv3");
            just_do("jin_nansa_lv4");
            just_do("jin_nansa_lv5");
            just_do("jin_nansa_lv6");
            just_do("jin_nansa_lv7");
            just_do("jin_nansa_lv8");
            just_do("jin_nansa_lv9");
        } else if (action_name == "shot_side2"
                || action_name == "side_shot_lv2") {
            /* action */
            if (before_action != nowaction) {
                // shot_side2 and side_shot_lv2 share a branch. On entry, shot_side2 gets
                // player_motal 1 and side_shot_lv2 gets 0.
                if (nowaction == "shot_side2") player_motal = 1;
                else player_motal = 0; // side_shot_lv2
                else_sk = "idle";
                skill_reader(nowaction + "_skill");
            }

            ani_payer_script.ani_play("nomal");

            sp_recovery_check = true;
            // Motion uses slot 4, followed by dash1, after_skill and then the rest of the
            // follow-ups.
            move_action(fMoveAction_value[4], 1);
            just_do("dash1");
            after_skill("idle", 3);

            just_do("shotgun_Skill");
            just_do("mgun_skill");
            just_do("jin_nanmu_lv1");
            just_do("jin_nanmu_lv2");
            just_do("jin_nanmu_lv3");
            just_do("jin_nanmu_lv4");
            just_do("jin_nanmu_lv5");
            just_do("jin_nanmu_lv6");
            just_do("jin_nanmu_lv7");
            just_do("jin_nanmu_lv8");
            just_do("jin_nanmu_lv9");
            just_do("jin_nansa_lv1");
            just_do("jin_nansa_lv2");
            just_do("jin_nansa_lv3");
            just_do("jin_nansa_lv4");
            just_do("jin_nansa_lv5");
            just_do("jin_nansa_lv6");
            just_do("jin_nansa_lv7");
            just_do("jin_nansa_lv8");
            just_do("jin_nansa_lv9");
        } else if (action_name == "shot_relex2") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                else_sk = "idle";
                // shot_relex2 and shot_relex below are identical. Both load shot_relex_skill and
                // call just_do_all instead of a named list.
                skill_reader("shot_relex_skill");
            }

            ani_payer_script.ani_play("nomal");

            sp_recovery_check = true;

            just_do_all();

            after_skill("idle", 3);
        } else if (action_name == "shot_relex") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                else_sk = "idle";
                skill_reader("shot_relex_skill");
            }

            ani_payer_script.ani_play("nomal");

            sp_recovery_check = true;

            just_do_all();

            after_skill("idle", 3);
        } else if (action_name == "shotgun_2_nansa") {
            /* action */
            if (before_action != nowaction) {
                else_sk = "idle";
                // shotgun_2_nansa sets no player_motal and blocks SP recovery while it leads into
                // nansa.
                skill_reader("shotgun_reload_super_skill");
            }

            ani_payer_script.ani_play("nomal");

            sp_recovery_check = false;

            after_skill("nansa", 2);
        } else if (action_name == "auto_nansa") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 2;
                else_sk = "idle";
                // auto_nansa loads nansa_skill without sp_check and keeps SP recovery on. nansa,
                // by contrast, calls sp_check and blocks recovery.
                skill_reader("nansa_skill");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            sp_recovery_check = true;

            after_skill("idle", 4);
        } else if (action_name == "nansa") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 2;
                else_sk = "idle";
                skill_reader("nansa_skill");
                sp_check("super");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            sp_recovery_check = false;

            after_skill("idle", 4);
        } else if (action_name == "nansa_free") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 2;
                else_sk = "idle";
                // nansa_free is the form without sp_check, reached from mgun1_l3 and mgun1_2. It
                // plays its animation regardless of stop_action.
                skill_reader("nansa_skill");
            }

            ani_payer_script.ani_play("nomal");

            sp_recovery_check = true;

            after_skill("idle", 4);
        } else if (action_name == "many_shot_lv1") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 1;
                else_sk = "idle";
                // many_shot_lv1 and many_shot_lv2 are identical apart from the skill file and
                // offer only dash1.
                skill_reader("many_shot_lv1_skill");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            just_do("dash1");

            sp_recovery_check = true;
            after_skill("idle", 4);
        } else if (action_name == "many_shot_lv2") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 1;
                else_sk = "idle";
                skill_reader("many_shot_lv2_skill");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            just_do("dash1");

            sp_recovery_check = true;
            after_skill("idle", 4);
        } else if (action_name == "shotgun1") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                // shotgun1 hands over to shotgun_reload, which is also its else_sk.
                else_sk = "shotgun_reload";
                skill_reader("shotgun1_skill");
            }

            ani_payer_script.ani_play("nomal");

            just_do("dash1");

            sp_recovery_check = true;
            after_skill("shotgun_reload", 2);
        } else if (action_name == "shotgun2_ready") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                else_sk = "idle";
                // The two ready actions reuse the reload skill and chain into shotgun2 and
                // shotgun2_l1 respectively.
                skill_reader("shotgun_reload_super_skill");
            }

            ani_payer_script.ani_play("nomal");

            sp_recovery_check = true;

            after_skill("shotgun2", 2);
        } else if (action_name == "shotgun2_l1_ready") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                else_sk = "idle";
                skill_reader("shotgun_reload_super_skill");
            }

            ani_payer_script.ani_play("nomal");

            sp_recovery_check = true;

            after_skill("shotgun2_l1", 2);
        } else if (action_name == "shotgun2_l1") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 1;
                else_sk = "idle";
                // shotgun2_l1 and shotgun2_l2 move on slot 7, while shotgun2_l3 and shotgun2_l4
                // below use slot 5.
                skill_reader("shotgun2_l1_skill");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            just_do("dash1");

            sp_recovery_check = true;
            move_action(fMoveAction_value[7], 1);
            after_skill("idle", 4);
        } else if (action_name == "shotgun2_l2") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 1;
                else_sk = "idle";
                skill_reader("shotgun2_l2_skill");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            just_do("dash1");

            sp_recovery_check = true;
            move_action(fMoveAction_value[7], 1);
            after_skill("idle", 4);
        } else if (action_name == "shotgun2_l3") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 1;
                else_sk = "idle";
                skill_reader("shotgun2_l3_skill");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            just_do("dash1");

            sp_recovery_check = true;
            move_action(fMoveAction_value[5], 1);
            after_skill("idle", 4);
        } else if (action_name == "shotgun2_l4") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 1;
                else_sk = "idle";
                skill_reader("shotgun2_l4_skill");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            just_do("dash1");

            sp_recovery_check = true;
            move_action(fMoveAction_value[5], 1);
            after_skill("idle", 4);
        } else if (action_name == "shotgun"
                || action_name == "shotgun_Skill") {
            if (before_action != nowaction) {
                // shotgun and shotgun_Skill are the slot 0 weapon and turn like mgun_skill on
                // entry.
                player_motal = 1;
                turn_me.rotation = ani_payer_script.rot_n;
                if (showright) turn_me.Rotate(0, 180, 0);
                else_sk = "idle";

                // The skill depends on AttackInfor.nExtra_SGD. 0 gives shotgun_lv{n}_skill; any
                // other value gives shotgun2_lv{n}_skill plus an extra move_action on slot 7.
                // Example: nShotgun_LvPow 3 with nExtra_SGD 1 loads shotgun2_lv3_skill.
                if (AttackInfor.nExtra_SGD == 0)
                    skill_reader("shotgun_lv" + nShotgun_LvPow + "_skill");
                else {
                    skill_reader("shotgun2_lv" + nShotgun_LvPow + "_skill");
                    move_action(fMoveAction_value[7], 1);
                }
                // The slot 0 cooldown uses the same formula as slot 1: now plus
                // fSpWeapon_CoolTime[0] minus fSpWeapon_addCoolTime[0].
                bCanSpWeapon[0] = false;
                fSpWeapon_Count[0] =
                Time.timeSinceLevelLoad + fSpWeapon_CoolTime[0] - fSpWeapon_addCoolTime[0];
                stage_gui.Update_CanWeapon(0, false);
                stage_gui.Update_WeaponAlpha(0, nSpWeapon_ctIndex[0]);
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            // The follow-ups leave out shotgun_Skill itself.
            just_do("dash1");
            just_do("mgun_skill");
            just_do("jin_nanmu_lv1");
            just_do("jin_nanmu_lv2");
            just_do("jin_nanmu_lv3");
            just_do("jin_nanmu_lv4");
            just_do("jin_nanmu_lv5");
            just_do("jin_nanmu_lv6");
            just_do("jin_nanmu_lv7");
            just_do("jin_nanmu_lv8");
            just_do("jin_nanmu_lv9");
            just_do("jin_nansa_lv1");
            just_do("jin_nansa_lv2");
            just_do("jin_nansa_lv3");
            just_do("jin_nansa_lv4");
            just_do("jin_nansa_lv5");
            just_do("jin_nansa_lv6");
            just_do("jin_nansa_lv7");
            just_do("jin_nansa_lv8");
            just_do("jin_nansa_lv9");

            sp_recovery_check = true;
            // The per-tick motion on slot 3 also runs on the entry tick, after the slot 7 call in
            // the extra case.
            move_action(fMoveAction_value[3], 1);
            after_skill("idle", 4);
        } else if (action_name == "shotgun_backup") {
            /* action */
            if (before_action != nowaction) {
                turn_me.rotation = ani_payer_script.rot_n;
                if (showright) turn_me.Rotate(0, 180, 0);
                // shotgun_backup turns like shotgun but loads shotgun_skill, starts no cooldown
                // and offers only dash1.
                player_motal = 0;
                else_sk = "idle";
                skill_reader("shotgun_skill");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            just_do("dash1");

            sp_recovery_check = true;
            move_action(fMoveAction_value[3], 1);
            after_skill("idle", 4);
        } else if (action_name == "shotgun2_2") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                else_sk = "idle";
                // shotgun2_2 loads shotgun2_skill and moves on slot 7.
                skill_reader("shotgun2_skill");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            just_do("dash1");

            sp_recovery_check = true;
            move_action(fMoveAction_value[7], 1);
            after_skill("idle", 4);
        } else if (action_name == "shotgun_reload") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                else_sk = "idle";
                // shotgun_reload and shotgun_reload_2 differ only in the after_skill mode, 4
                // versus 3.
                skill_reader("shotgun_reload_skill");
            }

            ani_payer_script.ani_play("nomal");

            just_do("dash1");

            sp_recovery_check = true;
            after_skill("idle", 4);
        } else if (action_name == "shotgun_reload_2") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                else_sk = "idle";
                skill_reader("shotgun_reload_skill");
            }

            ani_payer_script.ani_play("nomal");

            just_do("dash1");

            sp_recovery_check = true;
            after_skill("idle", 3);
        } else if (action_name == "shotgun_2_mgun1") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                else_sk = "idle";
                // The mgun1 chain runs shotgun_2_mgun1, mgun1_start, mgun1_1, mgun1_end and then
                // idle, each step naming the next in its after_skill call.
                skill_reader("shotgun_reload_super_skill");
            }

            ani_payer_script.ani_play("nomal");

            sp_recovery_check = true;

            after_skill("mgun1_start", 2);
        } else if (action_name == "mgun1_start") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                else_sk = "idle";
                skill_reader("mgun1_start_skill");
            }

            ani_payer_script.ani_play("nomal");

            sp_recovery_check = true;
            after_skill("mgun1_1", 2);
        } else if (action_name == "mgun1_l1") {
            /* action */
            if (before_action != nowaction) {
                // mgun1_l1 to mgun1_l3 call sp_check and move on slot 11, yet keep SP recovery on.
                // mgun1_l3 continues into nansa_free.
                player_motal = 2;
                skill_reader("mgun1_l1_skill");
                else_sk = "idle";
                sp_check("super");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            move_action(fMoveAction_value[11], 1);

            sp_recovery_check = true;
            after_skill("idle", 3);
        } else if (action_name == "mgun1_l2") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 2;
                skill_reader("mgun1_l2_skill");
                else_sk = "idle";
                sp_check("super");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            move_action(fMoveAction_value[11], 1);

            sp_recovery_check = true;
            // When action_finish is set, mgun1_l2 calls Update_Stun before after_skill.
            if (action_finish) Update_Stun();
            after_skill("idle", 3);
        } else if (action_name == "mgun1_l3") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 2;
                skill_reader("mgun1_l3_skill");
                else_sk = "idle";
                sp_check("super");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            move_action(fMoveAction_value[11], 1);

            sp_recovery_check = true;
            after_skill("nansa_free", 2);
        } else if (action_name == "mgun1_1") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                // mgun1_1 uses mgun1_end both as its else_sk and as its follow-up.
                else_sk = "mgun1_end";
                skill_reader("mgun1_1_skill");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            sp_recovery_check = true;
            after_skill("mgun1_end", 2);
        } else if (action_name == "mgun1_2") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 2;
                else_sk = "idle";
                skill_reader("mgun1_2_skill");
            }

            ani_payer_script.ani_play("nomal");

            sp_recovery_check = true;
            after_skill("nansa_free", 2);
        } else if (action_name == "mgun1_end") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                else_sk = "idle";
                skill_reader("mgun1_end_skill");
            }

            ani_payer_script.ani_play("nomal");
            sp_recovery_check = true;
            after_skill("idle", 4);
        } else if (action_name == "jin_nanmu_lv1"
                || action_name == "jin_nanmu_lv2"
                || action_name == "jin_nanmu_lv3"
                || action_name == "jin_nanmu_lv4"
                || action_name == "jin_nanmu_lv5"
                || action_name == "jin_nanmu_lv6"
                || action_name == "jin_nanmu_lv7"
                || action_name == "jin_nanmu_lv8"
                || action_name == "jin_nanmu_lv9") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 2;
                // On entry, every jin_nanmu level sets jin_make_follow, loads nowaction plus
                // _skill and calls sp_check("super").
                jin_make_follow = true;
                skill_reader(nowaction + "_skill");
                sp_check("super");
                else_sk = "idle";
            }

            if (!stop_action) {
                // While not stopped, a side or updown jin_eff_type is reset to none before the
                // animation; any other value is left alone.
                if (jin_eff_type == "side") {
                    jin_eff_type = "none";
                } else if (jin_eff_type == "updown") {
                    jin_eff_type = "none";
                }
                ani_payer_script.ani_play("nomal");
            } else stop_action = false;

            sp_recovery_check = false;
            move_action(fMoveAction_value[2], 1);
            after_skill("idle", 4);
        } else if (action_name == "jin_nansa_lv1"
                || action_name == "jin_nansa_lv2"
                || action_name == "jin_nansa_lv3"
                || action_name == "jin_nansa_lv4"
                || action_name == "jin_nansa_lv5"
                || action_name == "jin_nansa_lv6"
                || action_name == "jin_nansa_lv7"
                || action_name == "jin_nansa_lv8"
                || action_name == "jin_nansa_lv9") {
            if (before_action != nowaction) {
                // The jin_nansa levels match jin_nanmu except for four points. They do not set
                // jin_make_follow, they move on slot 11, they call Update_Stun when action_finish
                // is set, and they end with mode 3.
                player_motal = 2;
                skill_reader(nowaction + "_skill");
                sp_check("super");
                else_sk = "idle";
            }

            if (!stop_action) {
                if (jin_eff_type == "side") {
                    jin_eff_type = "none";
                } else if (jin_eff_type == "updown") {
                    jin_eff_type = "none";
                }
                ani_payer_script.ani_play("nomal");
            } else stop_action = false;

            move_action(fMoveAction_value[11], 1);
            sp_recovery_check = false;
            if (action_finish) Update_Stun();
            after_skill("idle", 3);
        } else if (action_name == "kick") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                else_sk = "kick_relex";
                // kick uses kick_relex both as its else_sk and as its mode 1 follow-up.
                skill_reader("kick_skill");
            }

            ani_payer_script.ani_play("nomal");

            just_do("dash1");

            sp_recovery_check = true;
            after_skill("kick_relex", 1);

            just_do("shotgun_Skill");
            just_do("mgun_skill");
            just_do("jin_nanmu_lv1");
            just_do("jin_nanmu_lv2");
            just_do("jin_nanmu_lv3");
            just_do("jin_nanmu_lv4");
            just_do("jin_nanmu_lv5");
            just_do("jin_nanmu_lv6");
            just_do("jin_nanmu_lv7");
            just_do("jin_nanmu_lv8");
            just_do("jin_nanmu_lv9");
            just_do("jin_nansa_lv1");
            just_do("jin_nansa_lv2");
            just_do("jin_nansa_lv3");
            just_do("jin_nansa_lv4");
            just_do("jin_nansa_lv5");
            just_do("jin_nansa_lv6");
            just_do("jin_nansa_lv7");
            just_do("jin_nansa_lv8");
            just_do("jin_nansa_lv9");
        } else if (action_name == "kick_relex") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                else_sk = "idle";

                // kick_relex loads idle_relex_skill and, like the shot_relex actions, offers
                // follow-ups through just_do_all.
                skill_reader("idle_relex_skill");
            }

            ani_payer_script.ani_play("nomal");

            sp_recovery_check = true;

            just_do_all();

            after_skill("idle", 3);
        } else if (action_name == "shotgun_2_kick_summer1") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                // shotgun_2_kick_summer1 sets no else_sk, moves on slot 13 and offers only dash1.
                skill_reader("shotgun_2_kick_summer1_skill");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            move_action(fMoveAction_value[13], 1);

            sp_recovery_check = true;

            just_do("dash1");
            after_skill("idle", 4);
        } else if (action_name == "summer_long_kick") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                else_sk = "idle";
                // summer_long_kick and summer_short_kick load the same summer_kick_skill and
                // differ in motion slot, 13 versus 7.
                skill_reader("summer_kick_skill");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            sp_recovery_check = true;

            just_do("dash1");
            move_action(fMoveAction_value[13], 1);

            after_skill("idle", 4);
            just_do("shotgun_Skill");
            just_do("mgun_skill");
            just_do("jin_nanmu_lv1");
            just_do("jin_nanmu_lv2");
            just_do("jin_nanmu_lv3");
            just_do("jin_nanmu_lv4");
            just_do("jin_nanmu_lv5");
            just_do("jin_nanmu_lv6");
            just_do("jin_nanmu_lv7");
            just_do("jin_nanmu_lv8");
            just_do("jin_nanmu_lv9");
            just_do("jin_nansa_lv1");
            just_do("jin_nansa_lv2");
            just_do("jin_nansa_lv3");
            just_do("jin_nansa_lv4");
            just_do("jin_nansa_lv5");
            just_do("jin_nansa_lv6");
            just_do("jin_nansa_lv7");
            just_do("jin_nansa_lv8");
            just_do("jin_nansa_lv9");
        } else if (action_name == "summer_short_kick") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                else_sk = "idle";

                skill_reader("summer_kick_skill");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            sp_recovery_check = true;

            just_do("dash1");

            move_action(fMoveAction_value[7], 1);

            after_skill("idle", 4);
            just_do("shotgun_Skill");
            just_do("mgun_skill");
            just_do("jin_nanmu_lv1");
            just_do("jin_nanmu_lv2");
            just_do("jin_nanmu_lv3");
            just_do("jin_nanmu_lv4");
            just_do("jin_nanmu_lv5");
            just_do("jin_nanmu_lv6");
            just_do("jin_nanmu_lv7");
            just_do("jin_nanmu_lv8");
            just_do("jin_nanmu_lv9");
            just_do("jin_nansa_lv1");
            just_do("jin_nansa_lv2");
            just_do("jin_nansa_lv3");
            just_do("jin_nansa_lv4");
            just_do("jin_nansa_lv5");
            just_do("jin_nansa_lv6");
            just_do("jin_nansa_lv7");
            just_do("jin_nansa_lv8");
            just_do("jin_nansa_lv9");
        } else if (action_name == "kick_summer_shot_l1") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 1;
                else_sk = "idle";
                // The four kick_summer_shot levels share motion slot 5 and differ only in the
                // skill file.
                skill_reader("kick_summer_shot_l1_skill");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            just_do("dash1");

            sp_recovery_check = true;
            move_action(fMoveAction_value[5], 1);
            after_skill("idle", 4);
        } else if (action_name == "kick_summer_shot_l2") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 1;
                else_sk = "idle";
                skill_reader("kick_summer_shot_l2_skill");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            just_do("dash1");

            sp_recovery_check = true;
            move_action(fMoveAction_value[5], 1);
            after_skill("idle", 4);
        } else if (action_name == "kick_summer_shot_l3") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 1;
                else_sk = "idle";
                skill_reader("kick_summer_shot_l3_skill");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            just_do("dash1");

            sp_recovery_check = true;
            move_action(fMoveAction_value[5], 1);
            after_skill("idle", 4);
        } else if (action_name == "kick_summer_shot_l4") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 1;
                else_sk = "idle";
                skill_reader("kick_summer_shot_l4_skill");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            just_do("dash1");

            sp_recovery_check = true;
            move_action(fMoveAction_value[5], 1);
            after_skill("idle", 4);
        } else if (action_name == "kick_summer_end") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                else_sk = "idle";
                // kick_summer_end passes its own action name to skill_reader, without the _skill
                // suffix the other calls add, and moves on slot 1.
                skill_reader("kick_summer_end");
            }

            ani_payer_script.ani_play("nomal");

            sp_recovery_check = true;
            move_action(fMoveAction_value[1], 1);
            after_skill("idle", 4);
        } else if (action_name == "shotgun_2_kick_three") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                // shotgun_2_kick_three sets no else_sk and chains into kick_three.
                skill_reader("shotgun_reload_super_skill");
            }

            ani_payer_script.ani_play("nomal");

            just_do("dash1");

            sp_recovery_check = true;
            after_skill("kick_three", 2);
        } else if (action_name == "kick_three") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                else_sk = "idle";
                // kick_three and the combo_kick levels move on slot 8. Only the combo_kick levels
                // also offer the weapon and jin follow-ups.
                skill_reader("kick_three_skill");
            }

            sp_recovery_check = true;

            ani_payer_script.ani_play("nomal");

            just_do("dash1");

            move_action(fMoveAction_value[8], 1);

            after_skill("idle", 4);
        } else if (action_name == "combo_kick_lv1") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                else_sk = "idle";
                skill_reader("combo_kick_lv1_skill");
            }

            sp_recovery_check = true;

            ani_payer_script.ani_play("nomal");

            just_do("dash1");

            move_action(fMoveAction_value[8], 1);

            after_skill("idle", 4);
            just_do("shotgun_Skill");
            just_do("mgun_skill");
            just_do("jin_nanmu_lv1");
            just_do("jin_nanmu_lv2");
            just_do("jin_nanmu_lv3");
            just_do("jin_nanmu_lv4");
            just_do("jin_nanmu_lv5");
            just_do("jin_nanmu_lv6");
            just_do("jin_nanmu_lv7");
            just_do("jin_nanmu_lv8");
            just_do("jin_nanmu_lv9");
            just_do("jin_nansa_lv1");
            just_do("jin_nansa_lv2");
            just_do("jin_nansa_lv3");
            just_do("jin_nansa_lv4");
            just_do("jin_nansa_lv5");
            just_do("jin_nansa_lv6");
            just_do("jin_nansa_lv7");
            just_do("jin_nansa_lv8");
            just_do("jin_nansa_lv9");
        } else if (action_name == "combo_kick_lv2") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                else_sk = "idle";
                skill_reader("combo_kick_lv2_skill");
            }

            sp_recovery_check = true;

            ani_payer_script.ani_play("nomal");

            just_do("dash1");

            move_action(fMoveAction_value[8], 1);

            after_skill("idle", 4);
            just_do("shotgun_Skill");
            just_do("mgun_skill");
            just_do("jin_nanmu_lv1");
            just_do("jin_nanmu_lv2");
            just_do("jin_nanmu_lv3");
            just_do("jin_nanmu_lv4");
            just_do("jin_nanmu_lv5");
            just_do("jin_nanmu_lv6");
            just_do("jin_nanmu_lv7");
            just_do("jin_nanmu_lv8");
            just_do("jin_nanmu_lv9");
            just_do("jin_nansa_lv1");
            just_do("jin_nansa_lv2");
            just_do("jin_nansa_lv3");
            just_do("jin_nansa_lv4");
            just_do("jin_nansa_lv5");
            just_do("jin_nansa_lv6");
            just_do("jin_nansa_lv7");
            just_do("jin_nansa_lv8");
            just_do("jin_nansa_lv9");
        } else if (action_name == "combo_kick_lv3") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                else_sk = "idle";
                skill_reader("combo_kick_lv3_skill");
            }

            sp_recovery_check = true;

            ani_payer_script.ani_play("nomal");

            just_do("dash1");

            move_action(fMoveAction_value[8], 1);

            after_skill("idle", 4);
            just_do("shotgun_Skill");
            just_do("mgun_skill");
            just_do("jin_nanmu_lv1");
            just_do("jin_nanmu_lv2");
            just_do("jin_nanmu_lv3");
            just_do("jin_nanmu_lv4");
            just_do("jin_nanmu_lv5");
            just_do("jin_nanmu_lv6");
            just_do("jin_nanmu_lv7");
            just_do("jin_nanmu_lv8");
            just_do("jin_nanmu_lv9");
            just_do("jin_nansa_lv1");
            just_do("jin_nansa_lv2");
            just_do("jin_nansa_lv3");
            just_do("jin_nansa_lv4");
            just_do("jin_nansa_lv5");
            just_do("jin_nansa_lv6");
            just_do("jin_nansa_lv7");
            just_do("jin_nansa_lv8");
            just_do("jin_nansa_lv9");
        } else if (action_name == "shotgun_2_kickdown") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 0;
                // shotgun_2_kickdown sets no else_sk, moves on slot 8 and returns to idle with
                // mode 3.
                skill_reader("shotgun_2_kickdown_skill");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            move_action(fMoveAction_value[8], 1);

            sp_recovery_check = true;

            just_do("dash1");

            after_skill("idle", 3);
        } else if (action_name == "turning_x_shot_lv1"
                || action_name == "turning_x_shot_lv2"
                || action_name == "turning_x_shot_lv3") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 1;
                else_sk = "idle";
                // The turning_x_shot levels and mix_nanmu_lv1 move on slot 6, while mix_nanmu_lv2
                // to lv5 use slot 4. Each calls after_skill before offering follow-ups.
                skill_reader(nowaction + "_skill");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            sp_recovery_check = true;
            move_action(fMoveAction_value[6], 1);
            after_skill("idle", 3);

            just_do("dash1");
            just_do("shotgun_Skill");
            just_do("mgun_skill");
            just_do("jin_nanmu_lv1");
            just_do("jin_nanmu_lv2");
            just_do("jin_nanmu_lv3");
            just_do("jin_nanmu_lv4");
            just_do("jin_nanmu_lv5");
            just_do("jin_nanmu_lv6");
            just_do("jin_nanmu_lv7");
            just_do("jin_nanmu_lv8");
            just_do("jin_nanmu_lv9");
            just_do("jin_nansa_lv1");
            just_do("jin_nansa_lv2");
            just_do("jin_nansa_lv3");
            just_do("jin_nansa_lv4");
            just_do("jin_nansa_lv5");
            just_do("jin_nansa_lv6");
            just_do("jin_nansa_lv7");
            just_do("jin_nansa_lv8");
            just_do("jin_nansa_lv9");
        } else if (action_name == "mix_nanmu_lv1") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 1;
                else_sk = "idle";
                skill_reader("mix_nanmu_lv1_skill");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            sp_recovery_check = true;
            move_action(fMoveAction_value[6], 1);
            after_skill("idle", 3);

            just_do("dash1");
            just_do("shotgun_Skill");
            just_do("mgun_skill");
            just_do("jin_nanmu_lv1");
            just_do("jin_nanmu_lv2");
            just_do("jin_nanmu_lv3");
            just_do("jin_nanmu_lv4");
            just_do("jin_nanmu_lv5");
            just_do("jin_nanmu_lv6");
            just_do("jin_nanmu_lv7");
            just_do("jin_nanmu_lv8");
            just_do("jin_nanmu_lv9");
            just_do("jin_nansa_lv1");
            just_do("jin_nansa_lv2");
            just_do("jin_nansa_lv3");
            just_do("jin_nansa_lv4");
            just_do("jin_nansa_lv5");
            just_do("jin_nansa_lv6");
            just_do("jin_nansa_lv7");
            just_do("jin_nansa_lv8");
            just_do("jin_nansa_lv9");
        } else if (action_name == "mix_nanmu_lv2") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 1;
                else_sk = "idle";
                skill_reader("mix_nanmu_lv2_skill");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            sp_recovery_check = true;
            move_action(fMoveAction_value[4], 1);
            after_skill("idle", 3);

            just_do("dash1");
            just_do("shotgun_Skill");
            just_do("mgun_skill");
            just_do("jin_nanmu_lv1");
            just_do("jin_nanmu_lv2");
            just_do("jin_nanmu_lv3");
            just_do("jin_nanmu_lv4");
            just_do("jin_nanmu_lv5");
            just_do("jin_nanmu_lv6");
            just_do("jin_nanmu_lv7");
            just_do("jin_nanmu_lv8");
            just_do("jin_nanmu_lv9");
            just_do("jin_nansa_lv1");
            just_do("jin_nansa_lv2");
            just_do("jin_nansa_lv3");
            just_do("jin_nansa_lv4");
            just_do("jin_nansa_lv5");
            just_do("jin_nansa_lv6");
            just_do("jin_nansa_lv7");
            just_do("jin_nansa_lv8");
            just_do("jin_nansa_lv9");
        } else if (action_name == "mix_nanmu_lv3") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 1;
                else_sk = "idle";
                skill_reader("mix_nanmu_lv3_skill");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            sp_recovery_check = true;
            move_action(fMoveAction_value[4], 1);
            after_skill("idle", 3);

            just_do("dash1");
            just_do("shotgun_Skill");
            just_do("mgun_skill");
            just_do("jin_nanmu_lv1");
            just_do("jin_nanmu_lv2");
            just_do("jin_nanmu_lv3");
            just_do("jin_nanmu_lv4");
            just_do("jin_nanmu_lv5");
            just_do("jin_nanmu_lv6");
            just_do("jin_nanmu_lv7");
            just_do("jin_nanmu_lv8");
            just_do("jin_nanmu_lv9");
            just_do("jin_nansa_lv1");
            just_do("jin_nansa_lv2");
            just_do("jin_nansa_lv3");
            just_do("jin_nansa_lv4");
            just_do("jin_nansa_lv5");
            just_do("jin_nansa_lv6");
            just_do("jin_nansa_lv7");
            just_do("jin_nansa_lv8");
            just_do("jin_nansa_lv9");
        } else if (action_name == "mix_nanmu_lv4") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 1;
                else_sk = "idle";
                skill_reader("mix_nanmu_lv4_skill");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            sp_recovery_check = true;
            move_action(fMoveAction_value[4], 1);
            after_skill("idle", 3);

            just_do("dash1");
            just_do("shotgun_Skill");
            just_do("mgun_skill");
            just_do("jin_nanmu_lv1");
            just_do("jin_nanmu_lv2");
            just_do("jin_nanmu_lv3");
            just_do("jin_nanmu_lv4");
            just_do("jin_nanmu_lv5");
            just_do("jin_nanmu_lv6");
            just_do("jin_nanmu_lv7");
            just_do("jin_nanmu_lv8");
            just_do("jin_nanmu_lv9");
            just_do("jin_nansa_lv1");
            just_do("jin_nansa_lv2");
            just_do("jin_nansa_lv3");
            just_do("jin_nansa_lv4");
            just_do("jin_nansa_lv5");
            just_do("jin_nansa_lv6");
            just_do("jin_nansa_lv7");
            just_do("jin_nansa_lv8");
            just_do("jin_nansa_lv9");
        } else if (action_name == "mix_nanmu_lv5") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 1;
                else_sk = "idle";
                skill_reader("mix_nanmu_lv5_skill");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            sp_recovery_check = true;
            move_action(fMoveAction_value[4], 1);
            after_skill("idle", 3);

            just_do("dash1");
            just_do("shotgun_Skill");
            just_do("mgun_skill");
            just_do("jin_nanmu_lv1");
            just_do("jin_nanmu_lv2");
            just_do("jin_nanmu_lv3");
            just_do("jin_nanmu_lv4");
            just_do("jin_nanmu_lv5");
            just_do("jin_nanmu_lv6");
            just_do("jin_nanmu_lv7");
            just_do("jin_nanmu_lv8");
            just_do("jin_nanmu_lv9");
            just_do("jin_nansa_lv1");
            just_do("jin_nansa_lv2");
            just_do("jin_nansa_lv3");
            just_do("jin_nansa_lv4");
            just_do("jin_nansa_lv5");
            just_do("jin_nansa_lv6");
            just_do("jin_nansa_lv7");
            just_do("jin_nansa_lv8");
            just_do("jin_nansa_lv9");
        } else if (action_name == "down_kick_lv1"
                || action_name == "down_kick_lv2") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 1;
                else_sk = "idle";
                // The two down_kick levels share a branch and load nowaction plus _skill.
                skill_reader(nowaction + "_skill");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            sp_recovery_check = true;

            just_do("dash1");

            // (int)hl truncates 6.5f to 6, so down_kick moves on fMoveAction_value[6], the same
            // slot as turning_x_shot.
            move_action(fMoveAction_value[(int)hl], 1);

            after_skill("idle", 3);
            just_do("shotgun_Skill");
            just_do("mgun_skill");
            just_do("jin_nanmu_lv1");
            just_do("jin_nanmu_lv2");
            just_do("jin_nanmu_lv3");
            just_do("jin_nanmu_lv4");
            just_do("jin_nanmu_lv5");
            just_do("jin_nanmu_lv6");
            just_do("jin_nanmu_lv7");
            just_do("jin_nanmu_lv8");
            just_do("jin_nanmu_lv9");
            just_do("jin_nansa_lv1");
            just_do("jin_nansa_lv2");
            just_do("jin_nansa_lv3");
            just_do("jin_nansa_lv4");
            just_do("jin_nansa_lv5");
            just_do("jin_nansa_lv6");
            just_do("jin_nansa_lv7");
            just_do("jin_nansa_lv8");
            just_do("jin_nansa_lv9");
        } else if (action_name == "rush_l1") {
            /* action */
            if (before_action != nowaction) {
                // rush_l1 to rush_l3 return to idle with mode 3. rush_l4 chains into
                // punch_dragon_free and rush_l5 into punch_dragon_super3_free.
                player_motal = 2;
                else_sk = "idle";
                skill_reader("rush_l1_skill");
                sp_check("super");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            sp_recovery_check = false;
            move_action(fMoveAction_value[3], 1);

            after_skill("idle", 3);
        } else if (action_name == "rush_l2") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 2;
                else_sk = "idle";
                skill_reader("rush_l2_skill");
                sp_check("super");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            sp_recovery_check = false;
            move_action(fMoveAction_value[3], 1);

            after_skill("idle", 3);
        } else if (action_name == "rush_l3") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 2;
                else_sk = "idle";
                skill_reader("rush_l3_skill");
                sp_check("super");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            sp_recovery_check = false;
            move_action(fMoveAction_value[3], 1);

            after_skill("idle", 3);
        } else if (action_name == "rush_l4") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 2;
                else_sk = "idle";
                skill_reader("rush_l4_skill");
                sp_check("super");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            sp_recovery_check = false;
            move_action(fMoveAction_value[3], 1);

            after_skill("punch_dragon_free", 2);
        } else if (action_name == "rush_l5") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 2;
                else_sk = "idle";
                skill_reader("rush_l5_skill");
                sp_check("super");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            sp_recovery_check = false;
            move_action(fMoveAction_value[3], 1);

            after_skill("punch_dragon_super3_free", 2);
        } else if (action_name == "dash1") {
            /* action */
            if (before_action != nowaction) {
                // dash1 sets player_motal 1 on entry and uses idle as its else_sk.
                player_motal = 1;
                else_sk = "idle";
                skill_reader("dash1_skill");
            }

            ani_payer_script.ani_play("nomal");

            sp_recovery_check = true;

            // dash1 faces toward a held key on every tick, with left taking priority.
            if (press_left) Checkshow("left");
            else if (press_right) Checkshow("right");

            // dash1 is the only branch that calls move_action with mode 2, on slot 12.
            move_action(fMoveAction_value[12], 2);

            after_skill("idle", 4);
        } else if (action_name == "escape_shot_lv1") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 1;
                else_sk = "idle";
                skill_reader("escape_shot_lv1_skill");
                // On entry, escape_shot turns away from showright unless next_action is idle. The
                // else pairs with the inner showright test.
                if (next_action != "idle")
                    if (showright) Checkshow("left");
                    else Checkshow("right");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            sp_recovery_check = true;

            // Both escape_shot levels move on slot 9 and return to idle with mode 4.
            move_action(fMoveAction_value[9], 1);

            after_skill("idle", 4);
        } else if (action_name == "escape_shot_lv2") {
            /* action */
            if (before_action != nowaction) {
                player_motal = 1;
                else_sk = "idle";
                skill_reader("escape_shot_lv2_skill");
                if (next_action != "idle")
                    if (showright) Checkshow("left");
                    else Checkshow("right");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            sp_recovery_check = true;
            move_action(fMoveAction_value[9], 1);

            after_skill("idle", 4);
        } else if (action_name == "upper_nanmu") {
            /* action */
            if (before_action != nowaction) {
                // upper_nanmu blocks SP recovery and moves on slot 0.
                player_motal = 1;
                else_sk = "idle";
                skill_reader("upper_nanmu_skill");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            sp_recovery_check = false;

            move_action(fMoveAction_value[0], 1);

            // skill_level picks the follow-up. Levels 7, 8 and 9 lead to super_upper_punch_lv1,
            // lv2 and lv3 with mode 2; any other level returns to idle with mode 4.
            if (skill_level == 7) after_skill("super_upper_punch_lv1", 2);
            else if (skill_level == 8) after_skill("super_upper_punch_lv2", 2);
            else if (skill_level == 9) after_skill("super_upper_punch_lv3", 2);
            else after_skill("idle", 4);
        } else if (action_name == "dash4") {
            /* action */
            if (before_action != nowaction) {
                // dash4 calls sp_check, moves on slot 0 and chains into punch_dragon_super3_free.
                player_motal = 2;
                else_sk = "idle";
                skill_reader("dash4_skill");
                sp_check("super");
            }

            if (!stop_action) ani_payer_script.ani_play("nomal");
            else stop_action = false;

            sp_recovery_check = false;
            move_action(fMoveAction_value[0], 1);

            after_skill("punch_dragon_super3_free", 2);
        } else {
            // Fallback for any name without its own branch, such as kick_summer2 from the just_do
            // lists. It has no entry guard, so idle_skill is passed to skill_reader on every tick.
            player_motal = 1;
            else_sk = "idle";
            skill_reader("idle_skill");
            ani_payer_script.ani_play("nomal");

            // next action setter, busy, relax
            busy = false;
            // Like idle, it reopens input. Its follow-up set is shorter and includes shotgun1,
            // which the idle and move lists lack.
            relex = false;
            sp_recovery_check = true;

            just_do("shot");
            just_do("shotgun1");
            just_do("shotgun_Skill");
            just_do("kick");
            just_do("dash1");
            just_do("kick_summer2");
            just_do("mgun_skill");
        }
            }
        }
    }
}

/*
 * Slows a nearby player while this object is active. Within attack_ground of whoplayer, a dashing
 * or moving player gets reduce set to 0.5, one move step and a forced idle, and Time_Check is
 * raised. Leaving range, changing action or passing my_time restores reduce to 1 and clears the
 * flag. A z of 100 deactivates the object, and a single bounce sound plays when it lands at y = 0.
 */
using System;
using UnityEngine;

[Serializable]
public class trap_effect : MonoBehaviour
{
	public GameObject whoplayer;
	public float power = 1;
	public bool check_right;
	public float attack_ground = 0.3f;
	public GameObject body_clone1;
	public GameObject body_clone2;
	public bool Time_Check;
	public player_base playerbase;
	public float my_time;
	public bool im_work;
	public bool im_ready;
	public int sound_check;
	public Transform MyTransform;
	public Transform WhoTransform;

	public virtual void Start()
	{
		MyTransform = transform;
		WhoTransform = whoplayer.transform;
	}

	public virtual void FixedUpdate()
	{
		// Nothing runs while the player's MyTime is zero.
		if (!im_work || playerbase.MyTime == 0)
		{
			return;
		}

		float Move_Speed = power;

		if (Vector3.Distance(WhoTransform.position, MyTransform.position) <= attack_ground)
		{
			if (playerbase.nowaction == "dash1" || playerbase.nowaction == "move")
			{

				Time.timeScale = 2.5f;

				playerbase.reduce = 0.5f;

				playerbase.move_action(Time.deltaTime, 0);

				playerbase.nowaction = "idle";

				Time_Check = true;
			}
			else
			{
				if (Time_Check)
				{
					Time.timeScale = 2.5f;

					Time_Check = false;

					playerbase.reduce = 1;
				}
			}
		}
		else
		{
			if (Time_Check)
			{
				playerbase.reduce = 1;

				Time.timeScale = 2.5f;

				Time_Check = false;
			}
		}

		// my_time is an absolute level-time deadline; once it passes, the slowdown is undone and
		// the effect stops.
		if (my_time < Time.timeSinceLevelLoad)
		{
			if (Time_Check)
			{
				playerbase.reduce = 1;

				Time.timeScale = 2.5f;

				Time_Check = false;
			}

			im_work = false;

			sound_check = 0;
		}

		// z = 100 marks the object as parked, which stops it the same way.
		if (transform.position.z == 100)
		{
			im_work = false;

			sound_check = 0;
		}
		else
		{
			// Moving sound_check from 1 to 2 lets the bounce sound play only once per arming.
			if ((MyTransform.position.y == 0) && (sound_check == 1))
			{
				sound_check = 2;
				playerbase.sound_manager.PlayFxM("boss7_rock_bound");
			}
		}
	}
}

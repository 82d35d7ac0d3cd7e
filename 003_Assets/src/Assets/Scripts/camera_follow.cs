/*
 * Moves only the camera's x and keeps its y and z; nothing moves until setlimit has given the
 * bounds, and the hitman is looked up by name once, on the first frame after that.
 */
using UnityEngine;
using System;

// The camera rig of the fight: follows the hitman's x within the stage's limits.
[Serializable]
public class camera_follow : MonoBehaviour
{
	public Transform my_transform;
	private Transform target;
	private float left_limit, right_limit;
	private bool limited;

	void Awake()
	{
		my_transform = transform;
	}

	public void setlimit(float left, float right)
	{
		left_limit = left;
		right_limit = right;
		limited = true;
	}

	void LateUpdate()
	{
		if (!limited) return;
		if (target == null)
		{
			GameObject hitman = GameObject.Find("hitman");
			if (hitman == null) return;
			target = hitman.transform;
		}
		Vector3 pos = my_transform.position;
		// With limits 0 and 100, a hitman at x -20 puts the camera at 0, and one at 150 puts it at
		// 100.
		pos.x = Mathf.Clamp(target.position.x, left_limit, right_limit);
		my_transform.position = pos;
	}
}

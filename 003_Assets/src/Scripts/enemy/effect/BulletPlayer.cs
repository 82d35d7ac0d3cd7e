/*
 * Flings a bullet sprite along a random arc. Each enable rerolls horizontal speed, upward speed
 * and spin. About every 0.1 s of level time, FixedUpdate moves it by those speeds, spins it and
 * lowers the upward speed by 0.5 so it falls. Once below y 0 it is snapped to the ground, and the
 * component and renderer switch off.
 */
using System;
using UnityEngine;

[Serializable]
public class BulletPlayer : MonoBehaviour
{
	public bool isGround;
	public BulletType type;
	private Transform hitTransform;
	public float force1;
	public float force2;
	public float force3;
	public Transform myTransform;
	public bool isRight;
	private Renderer myRenderer;
	private float up_back_power_check_time;
	private float deltaTime;
	private float fixClock = 0.1f;

	public virtual void OnEnable()
	{
		up_back_power_check_time = Time.timeSinceLevelLoad + fixClock;

		myRenderer.enabled = true;

		if (BulletType.ShotGun == type)
		{
			force1 = UnityEngine.Random.Range(0.5f, 1.45f);
			force2 = UnityEngine.Random.Range(0.05f, 0.9f);

			// The int overload of Random.Range excludes its max, so the spin is a whole number of
			// degrees from -50 to 49 per tick.
			force3 = UnityEngine.Random.Range(-50, 50);
		}
		else
		{
			force1 = UnityEngine.Random.Range(0.5f, 1.45f);
			force2 = UnityEngine.Random.Range(1.8f, 2.65f);

			force3 = UnityEngine.Random.Range(-50, 50);
		}
	}

	public virtual void Awake()
	{
		myTransform = transform;
		myRenderer = renderer;
		hitTransform = GameObject.Find("HitmanPanel").transform;
		deltaTime = Time.fixedDeltaTime;
	}

	public virtual void FixedUpdate()
	{
		if (myTransform.position.y < 0)
		{
			enabled = false;
			renderer.enabled = false;
		}

		if (up_back_power_check_time < Time.timeSinceLevelLoad)
		{
			if (myTransform.position.y < 0)
			{
				int result = 0;
				var save = myTransform.position;
				save.y = result;
				myTransform.position = save;
				force2 = 0;
			}
			else
			{
				var result2 = myTransform.position.x + (force1 * deltaTime);
				var save = myTransform.position;
				save.x = result2;
				myTransform.position = save;
				var result3 = myTransform.position.y + (force2 * Time.deltaTime);
				var save2 = myTransform.position;
				save2.y = result3;
				myTransform.position = save2;
				myTransform.Rotate(0, force3, 0);
			}

			// Example: starting at 2.0, the upward speed runs 1.5, 1.0, 0.5, 0 and then turns
			// negative, so the rise peaks after four ticks.
			force2 = force2 - 0.5f;
			up_back_power_check_time = Time.timeSinceLevelLoad + fixClock;
		}
	}
}

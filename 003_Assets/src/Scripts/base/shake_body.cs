/*
 * Jitters an enemy's body sideways: each doshake call sets body_total's local x to a random value
 * between -shakeAmount and shakeAmount, replacing the previous x.
 */
using System;
using UnityEngine;

[Serializable]
public class shake_body : MonoBehaviour
{
	public float shake = 1;
	public float shakeAmount = 0.1f;

	public virtual void doshake()
	{
		var me = this.gameObject.GetComponent<enemy_base>() as enemy_base;
		float result = UnityEngine.Random.insideUnitSphere.x * shakeAmount;

		var save = me.body_total.localPosition;
		save.x = result;
		me.body_total.localPosition = save;
	}
}
